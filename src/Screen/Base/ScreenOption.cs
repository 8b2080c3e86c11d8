using System.Windows.Forms;
using NewInsManager.RENSANEX.Common.Data;

namespace NewInsManager.Screen.Base
{
    /// <summary>
    /// 화면을 열 때 전달하는 옵션
    /// </summary>
    public class ScreenOption
    {
        /// <summary>
        /// 화면에 전달하는 데이터
        /// </summary>
        public ObjectDictionary Data { get; } = new ObjectDictionary();

        /// <summary>
        /// 대화상자의 소유 화면 (null 이면 메인 화면)
        /// </summary>
        public Form Owner { get; set; }

        /// <summary>
        /// 대화상자를 모달로 열지 여부
        /// </summary>
        public bool DoModal { get; set; } = true;
    }

    /// <summary>
    /// 화면을 연 결과
    /// </summary>
    public class ScreenResult
    {
        public DialogResult DialogResult { get; set; }

        public string ScreenName { get; set; }

        public ScreenBase ScreenBase { get; set; }
    }
}
