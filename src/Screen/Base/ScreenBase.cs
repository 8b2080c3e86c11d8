using System;
using System.Drawing;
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

        #region 대화상자 배치
        /// <summary>
        /// nRow 번째 줄에 항목 이름과 입력 컨트롤을 둔다. (컨트롤은 오른쪽 끝까지)
        /// </summary>
        protected void AddRow(int nRow, string szLabel, Control ctrl, string szName)
        {
            ctrl.Name = szName;
            Label lbl = new Label() { Text = szLabel, TextAlign = ContentAlignment.MiddleLeft };
            lbl.SetBounds(14, 14 + nRow * 33, 100, 24);
            ctrl.SetBounds(120, 14 + nRow * 33, ClientSize.Width - 134, 24);
            Controls.Add(lbl);
            Controls.Add(ctrl);
        }

        /// <summary>
        /// 오른쪽 아래(nTop)에 실행 버튼("btn"+문구)과 취소 버튼(btn취소)을 둔다.
        /// </summary>
        protected void AddDialogButtons(Button btnOk, string szOkText, EventHandler onOk, Button btnCancel, int nTop)
        {
            btnOk.Name = "btn" + szOkText;
            btnOk.Text = szOkText;
            btnOk.SetBounds(ClientSize.Width - 200, nTop, 90, 28);
            btnOk.Click += onOk;
            btnCancel.Name = "btn취소";
            btnCancel.Text = "취소";
            btnCancel.SetBounds(ClientSize.Width - 104, nTop, 90, 28);
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            CancelButton = btnCancel;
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
