namespace NewInsManager.RENSANEX.Cypto.Interface
{
    /// <summary>
    /// 암호화 방식별 문자열 암복호화
    /// <br>mode : "X" None, "0" Blowfish, "1" Seed, "2" Aria, "3" Aes256</br>
    /// </summary>
    public interface ICryptoProvider
    {
        /// <summary>
        /// 문자열을 암호화 한다.
        /// </summary>
        /// <param name="plain">원본 문자열</param>
        /// <param name="mode">암호화 방식</param>
        /// <returns>암호화된 문자열</returns>
        string EncryptString(string plain, string mode);

        /// <summary>
        /// 암호화된 문자열을 복호화 한다.
        /// </summary>
        /// <param name="cipher">암호화된 문자열</param>
        /// <param name="mode">암호화 방식</param>
        /// <returns>복호화된 문자열</returns>
        string DecryptString(string cipher, string mode);
    }
}
