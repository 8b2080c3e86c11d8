using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Modes;
using Org.BouncyCastle.Crypto.Paddings;
using Org.BouncyCastle.Crypto.Parameters;
using System;
using System.Security.Cryptography;
using System.Text;

namespace NewInsManager.RENSANEX.Crypto
{
    /// <summary>
    /// Blowfish 문자열 암복호화 (BouncyCastle BlowfishEngine)
    /// <br>- 평문 : UTF-8</br>
    /// <br>- 방식 : CBC, IV 는 0 으로 채운 8바이트 (같은 평문은 항상 같은 암호문)</br>
    /// <br>- 패딩 : PKCS7</br>
    /// <br>- 암호문 : Base64 문자열 (BCCrypto 와 같은 표기)</br>
    /// </summary>
    public class BlowfishX
    {
        /// <summary>
        /// 암호화 키
        /// </summary>
        private KeyParameter _keyParam;

        /// <summary>
        /// SetKey 로 지정한 키 문자열
        /// CryptHelper 가 같은 키로 Seed/Aria/Aes256 키를 만들 때 쓴다.
        /// </summary>
        internal string Key { get; private set; }

        /// <summary>
        /// 유효하지 않은 UTF-8 바이트에서 예외를 내는 인코딩 (복호화 결과 검사용)
        /// </summary>
        private static readonly Encoding _utf8Strict = new UTF8Encoding(false, true);

        public BlowfishX()
        {

        }

        /// <summary>
        /// 키를 지정한다.
        /// Blowfish 키 길이(4~56바이트)에 맞추기 위해 키 문자열(UTF-8)의 SHA-256 (32바이트)을 키로 쓴다.
        /// 키 문자열의 모든 글자가 키에 반영된다.
        /// </summary>
        /// <param name="szKey">키 문자열</param>
        public void SetKey(string szKey)
        {
            if (szKey == null)
                throw new ArgumentNullException("szKey");

            using (SHA256 sha = SHA256.Create())
            {
                _keyParam = new KeyParameter(sha.ComputeHash(Encoding.UTF8.GetBytes(szKey)));
            }
            this.Key = szKey;
        }

        /// <summary>
        /// 문자열을 암호화 한다.
        /// </summary>
        /// <param name="szPlain">원본 문자열</param>
        /// <returns>암호화된 문자열 (Base64), null 이나 빈 문자열은 그대로</returns>
        public string EncryptString(string szPlain)
        {
            if (string.IsNullOrEmpty(szPlain))
                return szPlain;

            byte[] arrOutput = ProcessCipher(true, Encoding.UTF8.GetBytes(szPlain));
            return Convert.ToBase64String(arrOutput);
        }

        /// <summary>
        /// 암호화된 문자열을 복호화 한다.
        /// 암호문이 아닌 문자열(Base64 아님, 블록 길이/패딩 오류, UTF-8 아님)은 그대로 돌려준다.
        /// (GCrypto, DatabaseService.ExecuteReader 는 평문으로 저장된 값도 이 함수로 읽는다.)
        /// </summary>
        /// <param name="szCipher">암호화된 문자열 (Base64)</param>
        /// <returns>복호화된 문자열</returns>
        public string DecryptString(string szCipher)
        {
            if (string.IsNullOrEmpty(szCipher))
                return szCipher;

            try
            {
                byte[] arrOutput = ProcessCipher(false, Convert.FromBase64String(szCipher));
                return _utf8Strict.GetString(arrOutput);
            }
            catch (FormatException)
            {
                // Base64 아님
                return szCipher;
            }
            catch (DecoderFallbackException)
            {
                // 복호화 결과가 UTF-8 아님 (다른 키나 방식의 암호문)
                return szCipher;
            }
            catch (CryptoException)
            {
                // 블록 길이 오류, 패딩 오류 (InvalidCipherTextException, DataLengthException)
                return szCipher;
            }
        }

        /// <summary>
        /// 암복호화 처리
        /// 호출마다 암호기를 새로 만든다. (GCrypto 의 인스턴스를 여러 스레드가 함께 쓴다)
        /// </summary>
        private byte[] ProcessCipher(bool bEncryption, byte[] arrInput)
        {
            if (_keyParam == null)
                throw new InvalidOperationException("SetKey 로 키를 먼저 지정해야 합니다.");

            BlowfishEngine engine = new BlowfishEngine();
            var cipher = new PaddedBufferedBlockCipher(new CbcBlockCipher(engine), new Pkcs7Padding());
            cipher.Init(bEncryption, new ParametersWithIV(_keyParam, new byte[engine.GetBlockSize()]));

            byte[] arrOutput = new byte[cipher.GetOutputSize(arrInput.Length)];
            int nLen = cipher.ProcessBytes(arrInput, 0, arrInput.Length, arrOutput, 0);
            nLen += cipher.DoFinal(arrOutput, nLen);
            Array.Resize(ref arrOutput, nLen);
            return arrOutput;
        }
    }
}
