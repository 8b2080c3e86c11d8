/*
 * Tests the provider from CryptHelper and the BCCrypto class. The first test checks that mode X
 * leaves text unchanged, and that modes 0 to 3 each round-trip Korean and ASCII text into cipher
 * texts that differ from the plain text and from one another. The second test checks that a key
 * given in Base64 through InitializeB encrypts the same as that key given directly to Initialize.
 */
using System;
using System.Collections.Generic;
using System.Text;
using NewInsManager.RENSANEX.Crypto;
using NewInsManager.RENSANEX.Cypto.Interface;
using Xunit;

namespace NewInsManager.Tests
{
    /// <summary>
    /// 암호화 제공자: 방식 X, 0 Blowfish, 1 Seed, 2 Aria, 3 Aes256
    /// </summary>
    public class CryptoTests
    {
        [Fact]
        public void 방식마다_한글과_영문이_왕복하고_암호문이_서로_다르다()
        {
            ICryptoProvider cp = CryptHelper.GetCryptoProvider();
            foreach (string szPlain in new[] { "홍길동 010-1234-5678", "acct-pwd 1234!" })
            {
                Assert.Equal(szPlain, cp.EncryptString(szPlain, "X"));
                HashSet<string> setCipher = new HashSet<string>();
                foreach (string szMode in new[] { "0", "1", "2", "3" })
                {
                    string szCipher = cp.EncryptString(szPlain, szMode);
                    Assert.NotEqual(szPlain, szCipher);
                    Assert.Equal(szPlain, cp.DecryptString(szCipher, szMode));
                    // HashSet.Add returns false on a repeat, so two modes giving the same cipher
                    // text fail here.
                    Assert.True(setCipher.Add(szCipher), "방식 " + szMode + " 의 암호문이 다른 방식과 같습니다.");
                }
            }
        }

        [Fact]
        public void InitializeB_는_IV_가_없으면_Initialize_와_같은_공백_IV_로_암복호화한다()
        {
            foreach (var engine in new[] { (BCCrypto.Engine.Seed, "0123456789abcdef"), (BCCrypto.Engine.Aes256, "0123456789abcdef0123456789abcdef") })
            {
                BCCrypto bcKey = new BCCrypto(), bcBase64 = new BCCrypto();
                bcKey.Initialize(engine.Item1, engine.Item2);
                // The Base64 string is built from the UTF-8 bytes of the same key, so both
                // instances should hold identical key bytes.
                bcBase64.InitializeB(engine.Item1, Convert.ToBase64String(Encoding.UTF8.GetBytes(engine.Item2)));
                string szCipher = bcBase64.EncryptString("홍길동 1234");
                // Equal cipher texts show that both paths use the same key and the same IV.
                Assert.Equal(bcKey.EncryptString("홍길동 1234"), szCipher);
                Assert.Equal("홍길동 1234", bcBase64.DecryptString(szCipher));
            }
        }
    }
}
