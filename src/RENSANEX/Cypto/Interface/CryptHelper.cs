using NewInsManager.RENSANEX.Crypto;
using NewInsManager.RENSANEX.Global;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;

namespace NewInsManager.RENSANEX.Cypto.Interface
{
    /// <summary>
    /// 암호화 제공자 생성
    /// </summary>
    public static class CryptHelper
    {
        /// <summary>
        /// 암호화 제공자를 돌려준다.
        /// </summary>
        public static ICryptoProvider GetCryptoProvider()
        {
            return new CryptoProvider();
        }

        /// <summary>
        /// 암호화 방식별 암복호화
        /// <br>"X" None     : 문자열 그대로</br>
        /// <br>"0" Blowfish : GCrypto.M_CRYPTO (GCrypto 의 키)</br>
        /// <br>"1" Seed     : BCCrypto, GCrypto 키의 앞 16자</br>
        /// <br>"2" Aria     : BCCrypto, GCrypto 키(UTF-8)의 앞 32바이트를 16진수로 (ARIA-256)</br>
        /// <br>"3" Aes256   : BCCrypto, GCrypto 키의 앞 32자</br>
        /// <br>그 밖의 방식은 "X" 와 같이 문자열을 그대로 돌려준다.</br>
        /// </summary>
        private sealed class CryptoProvider : ICryptoProvider
        {
            /// <summary>
            /// 방식 코드별 BCCrypto ("1", "2", "3")
            /// </summary>
            private readonly Dictionary<string, BCCrypto> _dicBCCrypto = new Dictionary<string, BCCrypto>();

            public CryptoProvider()
            {
                // Blowfish 와 같은 키 문자열을 BCCrypto.Initialize 에 넘긴다.
                // Seed/Aes256 은 BCCrypto 가 키를 16자/32자로 자르거나 공백으로 채우고, IV 는 공백 16자가 된다.
                string szKey = GCrypto.M_CRYPTO.Key;

                _dicBCCrypto["1"] = CreateBCCrypto(BCCrypto.Engine.Seed, szKey);
                _dicBCCrypto["2"] = CreateBCCrypto(BCCrypto.Engine.Aria, ToAriaHexKey(szKey));
                _dicBCCrypto["3"] = CreateBCCrypto(BCCrypto.Engine.Aes256, szKey);
            }

            private static BCCrypto CreateBCCrypto(BCCrypto.Engine engine, string szKey)
            {
                BCCrypto bc = new BCCrypto();
                bc.Initialize(engine, szKey);
                return bc;
            }

            /// <summary>
            /// Aria 키 : 키 문자열(UTF-8)을 32바이트로 자르거나 공백으로 채워 16진수 문자열로 만든다.
            /// (BCCrypto 의 Seed/Aes256 키와 같은 방식, Aria 는 HexUtility 로 16진수 키를 받는다)
            /// </summary>
            private static string ToAriaHexKey(string szKey)
            {
                byte[] arrKey = new byte[32];
                for (int n = 0; n < arrKey.Length; n++)
                    arrKey[n] = (byte)' ';

                byte[] arrSrc = Encoding.UTF8.GetBytes(szKey);
                Array.Copy(arrSrc, arrKey, Math.Min(arrSrc.Length, arrKey.Length));

                return BitConverter.ToString(arrKey).Replace("-", string.Empty);
            }

            public string EncryptString(string plain, string mode)
            {
                if (string.IsNullOrEmpty(plain))
                    return plain;

                if (mode == "0")
                    return GCrypto.M_CRYPTO.EncryptString(plain);

                BCCrypto bc;
                if (mode != null && _dicBCCrypto.TryGetValue(mode, out bc))
                    return bc.EncryptString(plain);

                WarnUnknownMode(mode);
                return plain;
            }

            public string DecryptString(string cipher, string mode)
            {
                if (string.IsNullOrEmpty(cipher))
                    return cipher;

                // BlowfishX 는 암호문이 아닌 문자열을 그대로 돌려준다.
                if (mode == "0")
                    return GCrypto.M_CRYPTO.DecryptString(cipher);

                BCCrypto bc;
                if (mode != null && _dicBCCrypto.TryGetValue(mode, out bc))
                {
                    try
                    {
                        return bc.DecryptString(cipher);
                    }
                    catch (Exception ex)
                    {
                        // 암호문이 아닌 문자열(평문으로 저장된 값 등)은 GCrypto 와 같이 그대로 돌려준다.
                        Trace.WriteLine(ex.ToString());
                        return cipher;
                    }
                }

                WarnUnknownMode(mode);
                return cipher;
            }

            private static void WarnUnknownMode(string mode)
            {
                if (mode != "X")
                    Trace.WriteLine("[CryptHelper] 알 수 없는 암호화 방식 '" + mode + "' : 문자열을 그대로 사용합니다.");
            }
        }
    }
}
