using System;

namespace NewInsManager.RENSANEX.Crypto
{
    /// <summary>
    /// 16진수 문자열 변환 유틸리티
    /// </summary>
    public static class HexUtility
    {
        /// <summary>
        /// 16진수 문자열을 바이트 배열로 변환한다. (예: "0A1b" → { 0x0A, 0x1B })
        /// </summary>
        /// <param name="hex">16진수 문자열 (대소문자 구분 없음, 짝수 길이)</param>
        /// <returns>바이트 배열</returns>
        public static byte[] GetBytes(string hex)
        {
            if (hex == null)
                throw new ArgumentNullException("hex");

            if (hex.Length % 2 != 0)
                throw new ArgumentException("16진수 문자열의 길이가 짝수가 아닙니다.", "hex");

            byte[] arrBytes = new byte[hex.Length / 2];
            for (int n = 0; n < arrBytes.Length; n++)
            {
                arrBytes[n] = (byte)((ToNibble(hex[n * 2]) << 4) | ToNibble(hex[n * 2 + 1]));
            }
            return arrBytes;
        }

        /// <summary>
        /// 16진수 한 글자를 0~15 값으로 변환한다.
        /// </summary>
        private static int ToNibble(char c)
        {
            if (c >= '0' && c <= '9') return c - '0';
            if (c >= 'a' && c <= 'f') return c - 'a' + 10;
            if (c >= 'A' && c <= 'F') return c - 'A' + 10;
            throw new FormatException("16진수 문자가 아닙니다: '" + c + "'");
        }
    }
}
