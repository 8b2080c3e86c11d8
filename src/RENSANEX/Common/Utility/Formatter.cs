using System.Globalization;

namespace NewInsManager.RENSANEX.Common.Utility
{
    /// <summary>
    /// 화면 표시용 문자열 형식 변환
    /// </summary>
    public static class Formatter
    {
        /// <summary>
        /// yyyyMMdd → yyyy-MM-dd (8자리가 아니면 그대로)
        /// </summary>
        public static string Date(string szDate)
        {
            if (szDate == null || szDate.Length != 8) { return szDate; }
            return szDate.Substring(0, 4) + "-" + szDate.Substring(4, 2) + "-" + szDate.Substring(6, 2);
        }

        /// <summary>
        /// HHmmss → HH:mm:ss (6자리가 아니면 그대로)
        /// </summary>
        public static string Time(string szTime)
        {
            if (szTime == null || szTime.Length != 6) { return szTime; }
            return szTime.Substring(0, 2) + ":" + szTime.Substring(2, 2) + ":" + szTime.Substring(4, 2);
        }

        /// <summary>
        /// 금액에 천 단위 구분 기호를 넣는다. (숫자가 아니면 그대로)
        /// </summary>
        public static string Currency(string szAmount)
        {
            decimal dAmount;
            if (!decimal.TryParse(szAmount, NumberStyles.Number, CultureInfo.InvariantCulture, out dAmount)) { return szAmount; }
            return dAmount.ToString("#,##0.##", CultureInfo.InvariantCulture);
        }
    }
}
