using System.Windows.Forms;
using NewInsManager.RENSANEX.Global;

namespace NewInsManager.Screen.Base
{
    /// <summary>
    /// 모든 화면의 기본 클래스
    /// </summary>
    public class ScreenBase : Form
    {
        /// <summary>
        /// 화면 간 이벤트 전송
        /// </summary>
        public event ScreenEventHandler_Send OnScreenEventHandler_Send;

        #region 속성 정의
        /// <summary>
        /// 화면을 열 때 전달된 옵션
        /// </summary>
        public ScreenOption Options { get; set; }
        #endregion

        #region 화면 정보
        public virtual string GetScreenCode()
        {
            return string.Empty;
        }

        public virtual string GetScreenName()
        {
            return string.Empty;
        }

        public virtual string GetScreenDescription()
        {
            return string.Empty;
        }

        public virtual SCREEN_TYPE GetScreenType()
        {
            return SCREEN_TYPE.DIALOG;
        }
        #endregion

        #region 화면 이벤트
        /// <summary>
        /// 화면 이벤트 수신 여부 (수신하는 화면이 재정의한다)
        /// </summary>
        public virtual bool UseScreenEvent()
        {
            return false;
        }

        /// <summary>
        /// 수신한 화면 이벤트를 처리한다.
        /// </summary>
        public virtual void D_OnScreen_Recv(object sender, ScreenEventArgs e)
        {
        }
        #endregion

        #region 메시지
        protected void MessageBox(string szText)
        {
            GApplication.MessageBox(szText);
        }

        protected DialogResult MessageBoxYn(string szText)
        {
            return GApplication.MessageBoxYn(szText);
        }
        #endregion
    }
}
