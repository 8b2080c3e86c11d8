/*
 * Registers an assembly-resolve handler when constructed, then Execute initializes the
 * application, shows the login screen and runs the main form only after an OK login. When the
 * runtime cannot find an assembly, the handler loads the BouncyCastle.Cryptography library from an
 * install directory read from the registry, and loads any other assembly from a matching embedded
 * resource. Create this object before code that needs those assemblies runs.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using NewInsManager.RENSANEX.Global;
using NewInsManager.Screen.Base;

namespace NewInsManager
{
    public class InsManagerProvider
    {
        public InsManagerProvider()
        {
            // The handler is attached per instance, so constructing a second provider registers it
            // twice.
            AppDomain.CurrentDomain.AssemblyResolve += ResolveAssembly;
        }

        private static Assembly ResolveAssembly(object sender, ResolveEventArgs args)
        {
            try
            {
                Assembly assembly = Assembly.GetExecutingAssembly();

                string assemblyName = args.Name.Substring(0, args.Name.IndexOf(',')) + ".dll";

                if (assemblyName.Equals("BouncyCastle.Cryptography.dll"))
                {
                    var sInsAppPath = GetInsAppDirectory();

                    if (string.IsNullOrEmpty(sInsAppPath)) return null;

                    var sInsLibPath = Path.Combine(sInsAppPath + "\\Lib\\", assemblyName);

                    if (File.Exists(sInsLibPath))
                    {
                        return Assembly.LoadFrom(sInsLibPath);
                    }
                    
                    // Fallback: every "Client" in the directory becomes "Service" (C:\App\Client
                    // to C:\App\Service), and the file is looked for there without the Lib folder.
                    sInsLibPath = Path.Combine(sInsAppPath.Replace("Client", "Service") + "\\", assemblyName);

                    if (File.Exists(sInsLibPath))
                    {
                        return Assembly.LoadFrom(sInsLibPath);
                    }

                    return null;
                }

                // Matching is by suffix, so when several resource names end with the file name,
                // the first one is loaded.
                var names = assembly.GetManifestResourceNames().Where(s => s.EndsWith(assemblyName)).ToList();

                if (!names.Any()) return null;

                using (var stream = assembly.GetManifestResourceStream(names.First()))
                {
                    if (stream == null) return null;
                    var assemblyData = new byte[stream.Length];
                    stream.Read(assemblyData, 0, assemblyData.Length);
                    return Assembly.Load(assemblyData);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
            
            return null;
        }

        private static string GetInsAppDirectory()
        {
            RegistryKey userKey = Registry.CurrentUser;
            RegistryKey localMachineKey = Registry.LocalMachine;

            var sAppDirectoryKey = "AppDirectory";

            try
            {
                userKey = userKey.OpenSubKey("Software\\BelbevexBank\\InsideBankNew");
                localMachineKey = localMachineKey.OpenSubKey("Software\\BelbevexBank\\InsideBankNew");

                // The per-user value wins over the machine-wide one; if neither exists or reading
                // fails, an empty string is returned, which the resolver treats as no directory.
                if (userKey != null && userKey.GetValue(sAppDirectoryKey) != null)
                {
                    return Convert.ToString(userKey.GetValue(sAppDirectoryKey));
                }

                if (localMachineKey != null && localMachineKey.GetValue(sAppDirectoryKey) != null)
                {
                    return Convert.ToString(localMachineKey.GetValue(sAppDirectoryKey));
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
            finally
            {
                userKey?.Close();
                localMachineKey?.Close();
            }

            return "";
        }

        public void Execute(string sGbn)
        {
            // Each initializer reports success as 0; any other value ends startup without a
            // message.
            if (GApplication.Initialize() != 0) { return; }

            if (GContainer.Initialize() != 0) { return; }

            ScreenOption option = new ScreenOption();
            ScreenResult outParams;

            // 로그인 화면
            if (GApplication.LoadScreen(1000, option, out outParams) != 0)
            {
                GApplication.MessageBoxStop(outParams.ScreenName, "로그인 초기화 중 오류가 발생했습니다.\n실행 환경을 확인한 후 다시 시도해 주십시오.");
                return;
            }

            // 로그인 취소
            if (outParams.DialogResult != DialogResult.OK) { return; }

            // Stored only after a successful login, so the login screen never sees this value.
            GConfigure.ExeGbn = sGbn;

            GApplication.MainForm = new MainForm();
            GApplication.MainForm.Text = GApplication.Title;

            // Blocks in the message loop until the main form closes.
            Application.Run(GApplication.MainForm);
        }
    }
}
