using System;
using System.Diagnostics;
using System.Windows.Forms;
using DRADEREX.Common.Application;
using NewInsManager.Screen.Base;

namespace NewInsManager.RENSANEX.Global
{
    /// <summary>
    /// 애플리케이션 전역 기능 (화면 열기, 메시지, 상태 표시)
    /// </summary>
    public static class GApplication
    {
        #region 속성 정의
        /// <summary>
        /// 메인 화면
        /// </summary>
        public static Form MainForm { get; set; }

        /// <summary>
        /// 메인 화면 제목
        /// </summary>
        public static string Title
        {
            get { return "NewInsManager Ver " + GVersion.AppVersion; }
        }

        /// <summary>
        /// 화면이 탭으로 열리는 컨테이너
        /// </summary>
        public static MDIControl MDIControl { get; set; }

        /// <summary>
        /// 쿼리 화면(3001)이 열리는 컨테이너
        /// </summary>
        public static MDIControl QueryMDIControl { get; set; }
        #endregion

        #region Function part
        /// <summary>
        /// 애플리케이션을 초기화한다.
        /// </summary>
        /// <returns>0:성공 --:실패</returns>
        public static int Initialize()
        {
            try
            {
                // InsConfigure 는 "\Client" 로 끝나는 실행 위치를 기대한다.
                InsConfigure.Initialize(Application.StartupPath.Replace('/', '\\'));
                return GConfigure.Initialize();
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
                MessageBoxStop(ex.Message);
                return -1;
            }
        }

        /// <summary>
        /// 화면을 연다.
        /// </summary>
        /// <returns>0:성공 그외:SCREEN_RCODE</returns>
        public static int LoadScreen(int nCode, ScreenOption option, out ScreenResult result)
        {
            return (int)GContainer.M_SCR.Load(nCode.ToString(), option, out result);
        }

        /// <summary>
        /// 메인 화면의 상태 표시줄에 문자열을 표시한다.
        /// </summary>
        public static void SetStatusText(Form screen, string szText)
        {
            MainForm mainForm = MainForm as MainForm;
            if (mainForm == null || mainForm.IsDisposed) { return; }

            if (mainForm.InvokeRequired)
            {
                mainForm.BeginInvoke(new Action<string>(mainForm.SetStatusText), szText);
            }
            else
            {
                mainForm.SetStatusText(szText);
            }
        }
        #endregion

        #region 메시지
        public static void MessageBox(string szText)
        {
            System.Windows.Forms.MessageBox.Show(szText, Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void MessageBoxStop(string szText)
        {
            MessageBoxStop(Title, szText);
        }

        public static void MessageBoxStop(string szCaption, string szText)
        {
            System.Windows.Forms.MessageBox.Show(szText, szCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }

        public static DialogResult MessageBoxYn(string szText)
        {
            return System.Windows.Forms.MessageBox.Show(szText, Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
        #endregion
    }
}
