/*
 * Opens program screens by code through reflection and relays events between open screens. Load
 * builds the screen from the first type found among D, G and F plus the code, showing a shared
 * wait screen only before the F lookup and closing it on every exit. FORM screens are embedded in
 * the MDI area, DIALOG screens are shown with an owner, and GLOBAL screens are returned unshown
 * for the caller to place. Each loaded screen's send event is wired to
 * GContainer.M_SCR.OnScreen_Send, which walks the main form, owned forms and the control tree and
 * hands the event to each matching screen asynchronously.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using NewInsManager.RENSANEX.Global;
using NewInsManager.Screen.Base;

namespace NewInsManager.Screen
{
    public class ScreenManager
    {
        public delegate void CloseWaitScreen();

        protected static string _szAssembly        = "NewInsManager";
        /// <summary>
        /// Namespace prefix for the type lookup; Type.GetType with no assembly name searches only
        /// the calling assembly and the core library.
        /// </summary>
        protected static string _szScreenTypeName  = "NewInsManager.Screen";

        protected static Assembly       _asmScreen          = null;
        /// <summary>
        /// Static, so every ScreenManager instance shares one wait screen.
        /// </summary>
        protected static ScreenWait     _waitScreen         = null;

        public ScreenManager()
        {

        }

        public void ShowWaitScreen()
        {
            try
            {
                // Any earlier wait screen is torn down first, so at most one exists at a time.
                HideWaitScreen();

                // 대기 화면은 화면을 여는 스레드에서 모달 없이 띄우고 한 번 그린다. 자기 스레드의 ShowDialog 는
                // Mono 에서 열린 모든 창을 사용 안 함으로 두었다가, 그 루프가 Interrupt 나 스레드 사이의 X 이벤트
                // 처리 예외로 끝나면 되살리지 않아 화면이 닫히지도 눌리지도 않았다.
                _waitScreen = new ScreenWait();
                _waitScreen.Show();
                _waitScreen.Update();
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
        }

        public void HideWaitScreen()
        {
            try
            {
                // The field is cleared before the form is closed, so a later call finds null and
                // does nothing.
                ScreenWait wfBack   = _waitScreen;
                _waitScreen         = null;
                if(wfBack != null)
                {
                    // The form belongs to the thread that opened it, so closing it from another
                    // thread must go through Invoke.
                    if(wfBack.InvokeRequired)
                    {
                        CloseWaitScreen cws = new CloseWaitScreen(wfBack.Exit);
                        wfBack.Invoke(cws);
                    }
                    else
                    {
                        wfBack.Exit();
                    }
                }
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Codes are tried as D, then G, then F: for "1201" the lookup is
        /// NewInsManager.Screen.D1201, then G1201, then F1201, with UNSUPPORTED_CODE only if none
        /// exists. The return value reports the outcome; screenResult carries the screen and, for
        /// modal dialogs, its DialogResult.
        /// </summary>
        public SCREEN_RCODE Load(string szCode, ScreenOption screenOption, out ScreenResult screenResult)
        {
            ScreenBase      objScreen   = null;
            // Filled before the try so the out value is set on every return path, unsupported
            // codes included.
            screenResult = new ScreenResult();
            screenResult.DialogResult   = DialogResult.None;
            screenResult.ScreenName     = "[NONE]";
            screenResult.ScreenBase     = null;

            try
            {
                Type tScreen = Type.GetType(_szScreenTypeName + ".D" + szCode);
                if (tScreen == null)
                {
                    tScreen = Type.GetType(_szScreenTypeName + ".G" + szCode);
                    if (tScreen == null)
                    {
                        ShowWaitScreen();
                        tScreen = Type.GetType(_szScreenTypeName + ".F" + szCode);
                        if (tScreen == null)
                        {
                            Trace.WriteLine("SCRM : Load() - UNSUPPORTED_CODE");
                            return SCREEN_RCODE.UNSUPPORTED_CODE;
                        }
                    }
                }

                // A found type that is not a ScreenBase yields null here, so the next call throws
                // and the catch returns EXCEPTION.
                objScreen = Activator.CreateInstance(tScreen) as ScreenBase;

                SCREEN_TYPE type = objScreen.GetScreenType();
                if (type != SCREEN_TYPE.FORM && type != SCREEN_TYPE.DIALOG && type != SCREEN_TYPE.GLOBAL)
                {
                    Console.WriteLine("흐름 체크3");
                    Trace.WriteLine("SCRM : Load() - UNSUPPORTED_TYPE");
                    return SCREEN_RCODE.UNSUPPORTED_TYPE;
                }

                screenResult.ScreenName = objScreen.GetScreenName();
                screenResult.ScreenBase = objScreen;

                objScreen.Text          = objScreen.GetScreenName();
                objScreen.Options       = screenOption;

                if (type == SCREEN_TYPE.FORM)
                {
                    objScreen.OnScreenEventHandler_Send += GContainer.M_SCR.OnScreen_Send;

                    // A form must stop being top-level before it can be placed inside another
                    // control such as the MDI area.
                    objScreen.TopLevel  = false;
                    objScreen.Dock      = DockStyle.Fill;

                    // Code 3001 goes to QueryMDIControl and skips the open-form check below.
                    if (objScreen.GetScreenCode() == "3001")
                    {
                        GApplication.QueryMDIControl.Add(objScreen);
                    }
                    else
                    {
                        // An already open form is looked up by type letter plus code, e.g. FORM
                        // with code 1201 gives "F1201". When found, the existing form is focused
                        // and handed back, and the new instance is left unused.
                        ScreenBase objOpen = Application.OpenForms[type.ToString().Substring(0, 1) + szCode] as ScreenBase;
                        if (objOpen != null)
                        {
                            screenResult.ScreenBase = objOpen;
                            GApplication.MDIControl.FocusForm(objOpen);
                            return SCREEN_RCODE.SUCCESS;
                        }

                        GApplication.MDIControl.Add(objScreen);
                    }
                }
                else if (type == SCREEN_TYPE.DIALOG)
                {
                    Form mdiParent = GApplication.MainForm;

                    objScreen.OnScreenEventHandler_Send += GContainer.M_SCR.OnScreen_Send;
                    objScreen.Owner                     = ((screenOption.Owner == null) ? GApplication.MainForm : screenOption.Owner);

                    // With no usable owner the dialog is shown unowned instead of with a disposed
                    // form as parent.
                    if (objScreen.Owner == null || objScreen.Owner.IsDisposed)
                    {
                        if (screenOption.DoModal)
                        {
                            // ShowDialog blocks until the dialog closes, so Load returns only
                            // afterwards; a modeless dialog leaves DialogResult as None.
                            screenResult.DialogResult = objScreen.ShowDialog();
                        }
                        else
                        {
                            objScreen.Show();
                        }
                    }
                    else
                    {
                        if (screenOption.DoModal)
                        {
                            screenResult.DialogResult = objScreen.ShowDialog(objScreen.Owner);
                        }
                        else
                        {
                            objScreen.Show(objScreen.Owner);
                        }
                    }
                }
                else if (type == SCREEN_TYPE.GLOBAL)
                {
                    // A GLOBAL screen is neither shown nor added anywhere here; the caller gets it
                    // from screenResult.ScreenBase.
                    objScreen.OnScreenEventHandler_Send += GContainer.M_SCR.OnScreen_Send;
                    objScreen.Owner = ((screenOption.Owner == null) ? GApplication.MainForm : screenOption.Owner);

                    objScreen.TopLevel = false;
                    objScreen.Dock = DockStyle.Fill;
                }

                return SCREEN_RCODE.SUCCESS;
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex.ToString());

                // ScreenBase keeps whatever was set before the throw; only the return code tells
                // success.
                screenResult.ScreenName = "[EXCEPTION]";
                Trace.WriteLine("SCRM : Load() - EXCEPTION");
                return SCREEN_RCODE.EXCEPTION;
            }
            finally
            {
                // Runs on every exit, early returns included, so a wait screen shown for an F
                // lookup is always closed.
                HideWaitScreen();
            }
        }

        /// <summary>
        /// Shared handler that every loaded screen's send event is wired to; the sender is passed
        /// on unchanged.
        /// </summary>
        public void OnScreen_Send(object sender, ScreenEventArgs e)
        {
            BroadcastEvent(sender, e);
        }

        protected void BroadcastEvent(object sender, ScreenEventArgs e)
        {
            try
            {
                // Serializes walks on this instance; because delivery is asynchronous, the lock
                // covers only the dispatch, not the handlers.
                Monitor.Enter(this);
                Form mainForm   = GApplication.MainForm;
                if (mainForm == null ||
                    mainForm.IsDisposed)
                {
                    return;
                }

                // The main form is cast to ScreenBase; if it is not one, the cast throws, the catch
                // logs it and no screen receives the event.
                InvokeEvent((ScreenBase)mainForm, sender, e);
                // Owned forms include dialogs that Load showed with the main form as their owner.
                for (int i = 0; i < mainForm.OwnedForms.Length; i++)
                {
                    if (mainForm.OwnedForms[i] is ScreenBase)
                    {
                        InvokeEvent((ScreenBase)mainForm.OwnedForms[i], sender, e);
                    }
                }

                // Screens placed inside controls, such as non-top-level FORM screens, are reached
                // only by this recursive walk.
                FindScreenAndInvoke(mainForm.Controls, sender, e);
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Depth-first: a screen gets the event, then its owned screens, then its child controls;
        /// other controls are only searched. Each screen has its own try, so a failure skips that
        /// screen's subtree but not its siblings.
        /// </summary>
        protected void FindScreenAndInvoke(Control.ControlCollection ctrls, object sender, ScreenEventArgs e)
        {
            foreach (Control cCtrl in ctrls)
            {
                if (cCtrl is ScreenBase)
                {
                    try
                    {
                        InvokeEvent((ScreenBase)cCtrl, sender, e);
                        Form frmCtrl = (Form)cCtrl;
                        for (int i = 0; i < frmCtrl.OwnedForms.Length; i++)
                        {
                            if (frmCtrl.OwnedForms[i] is ScreenBase)
                            {
                                InvokeEvent((ScreenBase)frmCtrl.OwnedForms[i], sender, e);
                            }
                        }
                        FindScreenAndInvoke(cCtrl.Controls, sender, e);
                    }
                    catch (System.Exception ex)
                    {
                        Trace.WriteLine(ex.ToString());
                        Trace.WriteLine("SCRM : FindScreenAndInvoke() - EXCEPTION");
                    }
                }
                else
                {
                    FindScreenAndInvoke(cCtrl.Controls, sender, e);
                }
            }
        }

        protected void InvokeEvent(ScreenBase SB, object sender, ScreenEventArgs e)
        {
            // An empty TargetScreenCode reaches every screen; otherwise only matching ones, e.g.
            // "1201" reaches only screens whose GetScreenCode returns "1201".
            if (e.TargetScreenCode.Length > 0 && SB.GetScreenCode() != e.TargetScreenCode)
            {
                return;
            }

            // Screens that return false from UseScreenEvent are skipped even when targeted.
            if (SB.UseScreenEvent())
            {
                ScreenEventHandler_Recv selector = new ScreenEventHandler_Recv(SB.D_OnScreen_Recv);
                // Delegate BeginInvoke runs the handler on a thread-pool thread, not the screen's
                // UI thread, and with no EndInvoke the caller neither waits nor sees handler
                // exceptions; Sleep(0) then yields the rest of the time slice.
                selector.BeginInvoke(sender, e, null, null);
                Thread.Sleep(0);
            }
        }
    }
}
