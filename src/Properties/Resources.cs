using System.Drawing;

namespace NewInsManager.Properties
{
    /// <summary>
    /// 화면 이미지 리소스 (빈 자리 표시 이미지)
    /// </summary>
    internal static class Resources
    {
        private static Bitmap _blt제목;
        private static Bitmap _blt도움말상세;

        internal static Bitmap blt_제목
        {
            get { return _blt제목 ?? (_blt제목 = new Bitmap(8, 8)); }
        }

        internal static Bitmap blt_도움말상세
        {
            get { return _blt도움말상세 ?? (_blt도움말상세 = new Bitmap(8, 8)); }
        }
    }
}
