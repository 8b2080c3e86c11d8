using System;

namespace NewInsManager.Screen.Base
{
    public enum SCREEN_TYPE
    {
        FORM,
        DIALOG,
        GLOBAL
    }

    public enum SCREEN_RCODE
    {
        SUCCESS = 0,
        UNSUPPORTED_CODE,
        UNSUPPORTED_TYPE,
        EXCEPTION
    }

    public delegate void ScreenEventHandler_Send(object sender, ScreenEventArgs e);

    public delegate void ScreenEventHandler_Recv(object sender, ScreenEventArgs e);

    /// <summary>
    /// 화면 간 이벤트 데이터
    /// </summary>
    public class ScreenEventArgs : EventArgs
    {
        /// <summary>
        /// 수신 화면 코드 (빈 문자열이면 모든 화면)
        /// </summary>
        public string TargetScreenCode { get; set; } = string.Empty;
    }
}
