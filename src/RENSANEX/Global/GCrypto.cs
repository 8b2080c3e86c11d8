using NewInsManager.RENSANEX.Crypto;
using System;
using System.Diagnostics;

namespace NewInsManager.RENSANEX.Global
{
    public static class GCrypto
    {
        /// <summary>
        /// M_CRYPTO
        /// </summary>
        private static BlowfishX _blowfishX;

        /// <summary>
        /// M_CRYPTO
        /// </summary>
        public static BlowfishX M_CRYPTO
        {
            get { return _blowfishX; }
        }

        /// <summary>
        /// 키 조각
        /// </summary>
        private static string KeyPart1
        {
            get { return "<CRYPTO_KEY_PART_1>"; }
        }

        /// <summary>
        /// 키 조각
        /// </summary>
        private static string KeyPart2
        {
            get { return "<CRYPTO_KEY_PART_2>"; }
        }

        /// <summary>
        /// 키 조각
        /// </summary>
        private static string KeyPart3
        {
            get { return "<CRYPTO_KEY_PART_3>"; }
        }

        /// <summary>
        /// 키 조각
        /// </summary>
        private static string KeyPart4
        {
            get { return "<CRYPTO_KEY_PART_4>"; }
        }

        /// <summary>
        /// 키 조각
        /// </summary>
        private static string KeyPart5
        {
            get { return "<CRYPTO_KEY_PART_5>"; }
        }

        /// <summary>
        /// 키 조각
        /// </summary>
        private static string KeyPart6
        {
            get { return "<CRYPTO_KEY_PART_6>"; }
        }

        /// <summary>
        /// 키 조각
        /// </summary>
        private static string KeyPart7
        {
            get { return "<CRYPTO_KEY_PART_7>"; }
        }

        /// <summary>
        /// 키 조각
        /// </summary>
        private static string KeyPart8
        {
            get { return "<CRYPTO_KEY_PART_8>"; }
        }

        /// <summary>
        /// The key is set once, at first use of GCrypto. Every later Encrypt and Decrypt call
        /// shares this single BlowfishX instance.
        /// </summary>
        static GCrypto()
        {
            _blowfishX = new BlowfishX();
            // The key is the eight parts joined in this exact order. Reordering or changing any
            // part changes the key, and text encrypted earlier would no longer decrypt to the
            // original.
            _blowfishX.SetKey(KeyPart1 + KeyPart2 + KeyPart3 + KeyPart4 + KeyPart5 + KeyPart6 + KeyPart7 + KeyPart8);
        }

        /// <summary>
        /// 문자열을 암호화 한다.
        /// </summary>
        /// <param name="szIn">원본 문자열</param>
        /// <returns>암호화된 문자열</returns>
        public static string EncryptString(string szIn)
        {
            try
            {
                // On an exception the input is returned unchanged and only logged to Trace. A
                // caller cannot tell a failed encryption from a result, and the plain text may
                // then be stored as if encrypted.
                return _blowfishX.EncryptString(szIn);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
                return szIn;
            }
        }

        /// <summary>
        /// 암호화된 문자열을 복화화 한다.
        /// </summary>
        /// <param name="szIn">암호화된 문자열</param>
        /// <returns>복호화된 문자열</returns>
        public static string DecryptString(string szIn)
        {
            try
            {
                // On an exception the input is returned unchanged, so text that is not valid
                // ciphertext (for example, a plain value stored earlier) passes through as is, and
                // the failure is only logged.
                return _blowfishX.DecryptString(szIn);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
                return szIn;
            }
        }
    }
}
