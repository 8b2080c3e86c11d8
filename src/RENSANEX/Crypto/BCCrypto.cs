/*
 * Encrypts and decrypts strings through BouncyCastle block ciphers with PKCS#7 padding: SEED or
 * AES-256 in CBC mode with an IV, or ARIA used without a chaining mode, so each 16-byte block is
 * enciphered on its own. There are two ways to use it. In the stateful way, Initialize or
 * InitializeB stores the engine, key and IV on the instance, and then the one-argument
 * EncryptString and DecryptString use them. In the stateless way, the other overloads take the
 * engine, key and IV on every call and keep the derived bytes in locals. Both ways run through a
 * ProcessCipher that UTF-8 encodes plaintext and returns Base64 ciphertext, and on decryption
 * reverses this and trims trailing NUL characters.
 */
using Newtonsoft.Json.Linq;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Modes;
using Org.BouncyCastle.Crypto.Paddings;
using Org.BouncyCastle.Crypto.Parameters;
using System;
using System.Dynamic;
using System.Text;
using System.Windows.Forms;

namespace NewInsManager.RENSANEX.Crypto
{
    public class BCCrypto
    {
        /// <summary>
        /// None matches no case in any switch here, so it sets no key and runs no cipher.
        /// </summary>
        public enum Engine
        {
            None,
            Seed,
            Aria,
            Aes256,
        }

        /// <summary>
        /// These three properties are assigned only by Initialize and InitializeB and are read by
        /// the two-argument ProcessCipher; IVBytes is never assigned for ARIA, which takes no IV.
        /// </summary>
        private BCCrypto.Engine CipherEngine { get; set; }
        private byte[] KeyBytes { get; set; }
        private byte[] IVBytes { get; set; }

        public BCCrypto()
        {

        }

        /// <summary>
        /// The empty IV passes through InternalSetKey, which turns it into 16 spaces for SEED and
        /// AES-256.
        /// </summary>
        public void Initialize(BCCrypto.Engine cipherEngine, string sKey)
        {
            this.Initialize(cipherEngine, sKey, string.Empty);
        }

        /// <summary>
        /// SEED keeps the first 16 characters of the key text and AES-256 keeps the first 32, which
        /// is 256 bits, each padded with spaces when shorter. ARIA takes its key bytes from
        /// HexUtility.GetBytes instead, so its length follows the input, and sIv is ignored.
        /// </summary>
        public void Initialize(BCCrypto.Engine cipherEngine, string sKey, string sIv)
        {
            this.CipherEngine = cipherEngine;

            switch (cipherEngine)
            {
                case Engine.Seed:
                    this.KeyBytes = InternalSetKey(sKey, 16);
                    this.IVBytes = InternalSetKey(sIv, 16);
                    break;
                case Engine.Aria:
                    this.KeyBytes = HexUtility.GetBytes(sKey);
                    break;
                case Engine.Aes256:
                    this.KeyBytes = InternalSetKey(sKey, 32);
                    this.IVBytes = InternalSetKey(sIv, 16);
                    break;
            }
        }

        /// <summary>
        /// Building the default as Base64 lets the three-argument overload decode it back to the
        /// same 16 space bytes that Initialize would use.
        /// </summary>
        public void InitializeB(BCCrypto.Engine cipherEngine, string sKey)
        {
            // IV 가 없으면 Initialize 와 같이 공백 16자
            this.InitializeB(cipherEngine, sKey, Convert.ToBase64String(this.InternalSetKey(string.Empty, 16)));
        }

        /// <summary>
        /// Key and IV are used at whatever length they decode to, with no padding or truncation, so
        /// they must already suit the cipher, for example a 16-byte IV for the CBC engines.
        /// Malformed Base64 makes Convert.FromBase64String throw a FormatException.
        /// </summary>
        public void InitializeB(BCCrypto.Engine cipherEngine, string sKey, string sIv)
        {
            this.CipherEngine = cipherEngine;

            switch (cipherEngine)
            {
                case Engine.Seed:
                    this.KeyBytes = Convert.FromBase64String(sKey);
                    this.IVBytes = Convert.FromBase64String(sIv);
                    break;
                case Engine.Aria:
                    this.KeyBytes = Convert.FromBase64String(sKey);
                    break;
                case Engine.Aes256:
                    this.KeyBytes = Convert.FromBase64String(sKey);
                    this.IVBytes = Convert.FromBase64String(sIv);
                    break;
            }
        }

        /// <summary>
        /// PadRight followed by Substring fixes the text at exactly nKeySize characters, so "abc"
        /// with 16 becomes "abc" plus 13 spaces. With one-byte characters this fills the zeroed
        /// array exactly. A character that needs more than one UTF-8 byte makes the output too long
        /// for the array, and GetBytes throws.
        /// </summary>
        private byte[] InternalSetKey(string sKey, int nKeySize)
        {
        byte[] arrBytes = new byte[nKeySize];
        sKey = sKey.PadRight(nKeySize, ' ').Substring(0, nKeySize);
        Encoding.UTF8.GetBytes(sKey, 0, sKey.Length, arrBytes, 0);
        return arrBytes;
    }

        /// <summary>
        /// Relies on the stored engine, key and IV, so Initialize or InitializeB must be called
        /// first.
        /// </summary>
        public string EncryptString(string sPlainText)
        {
            return this.ProcessCipher(true, sPlainText);
        }

        public string EncryptString(BCCrypto.Engine cipherEngine, string sPlainText, string sKey)
        {
            return this.EncryptString(cipherEngine, sPlainText, sKey, string.Empty);
        }

        /// <summary>
        /// Derives the key and IV the same way as Initialize, but keeps the results in locals and
        /// leaves the instance state untouched.
        /// </summary>
        public string EncryptString(BCCrypto.Engine cipherEngine, string sPlainText, string sKey, string sIv)
        {
            byte[] keyBytes = null;
            byte[] ivBytes = null;

            switch (cipherEngine)
            {
                case Engine.Seed:
                    keyBytes = InternalSetKey(sKey, 16);
                    ivBytes = InternalSetKey(sIv, 16);
                    break;
                case Engine.Aria:
                    keyBytes = HexUtility.GetBytes(sKey);
                    break;
                case Engine.Aes256:
                    keyBytes = InternalSetKey(sKey, 32);
                    ivBytes = InternalSetKey(sIv, 16);
                    break;
            }

            return this.ProcessCipher(cipherEngine, true, sPlainText, keyBytes, ivBytes);
        }

        /// <summary>
        /// Expects Base64 ciphertext made with the same engine, key and IV.
        /// </summary>
        public string DecryptString(string sCipherText)
        {
            return this.ProcessCipher(false, sCipherText);
        }

        public string DecryptString(BCCrypto.Engine cipherEngine, string sCipherText, string sKey)
        {
            return this.DecryptString(cipherEngine, sCipherText, sKey, string.Empty);
        }

        /// <summary>
        /// A wrong key or IV often shows up as an InvalidCipherTextException when DoFinal removes
        /// the padding, rather than as garbled text.
        /// </summary>
        public string DecryptString(BCCrypto.Engine cipherEngine, string sCipherText, string sKey, string sIv)
        {
            byte[] keyBytes = null;
            byte[] ivBytes = null;

            switch (cipherEngine)
            {
                case Engine.Seed:
                    keyBytes = InternalSetKey(sKey, 16);
                    ivBytes = InternalSetKey(sIv, 16);
                    break;
                case Engine.Aria:
                    keyBytes = HexUtility.GetBytes(sKey);
                    break;
                case Engine.Aes256:
                    keyBytes = InternalSetKey(sKey, 32);
                    ivBytes = InternalSetKey(sIv, 16);
                    break;
            }

            return this.ProcessCipher(cipherEngine, false, sCipherText, keyBytes, ivBytes);
        }

        private string ProcessCipher(bool bEncryption, string sInputText)
        {
            byte[] outputBytes = null;

            // Null or empty input comes back unchanged before any cipher runs; the five-argument
            // overload has no such guard.
            if (string.IsNullOrEmpty(sInputText))
                return sInputText;


            byte[] inputBytes;
            if (bEncryption)
            {
                inputBytes = Encoding.UTF8.GetBytes(sInputText);

            }
            else
            {
                // Text that is not valid Base64 throws a FormatException here.
                inputBytes = Convert.FromBase64String(sInputText);
            }


            switch (this.CipherEngine)
            {
                case Engine.Seed:
                    var seedciper = new PaddedBufferedBlockCipher(new CbcBlockCipher(new SeedEngine()), new Pkcs7Padding());
                    seedciper.Init(bEncryption, new ParametersWithIV(new KeyParameter(this.KeyBytes), this.IVBytes));
                    // GetOutputSize returns an upper bound that leaves room for padding;
                    // encrypting 20 bytes of text, for example, reserves 32.
                    outputBytes = new byte[seedciper.GetOutputSize(inputBytes.Length)];
                    int len1 = seedciper.ProcessBytes(inputBytes, 0, inputBytes.Length, outputBytes, 0);
                    seedciper.DoFinal(outputBytes, len1);
                    break;
                case Engine.Aria:
                    var ariaciper = new PaddedBufferedBlockCipher(new AriaEngine(), new Pkcs7Padding());
                    ariaciper.Init(bEncryption, new KeyParameter(this.KeyBytes));
                    outputBytes = new byte[ariaciper.GetOutputSize(inputBytes.Length)];
                    int len2 = ariaciper.ProcessBytes(inputBytes, 0, inputBytes.Length, outputBytes, 0);
                    // When encrypting, DoFinal writes the padding block, and when decrypting it
                    // strips the padding. Adding its count gives the true length, so decrypting 32
                    // bytes that held 20 bytes of text leaves len2 at 20.
                    len2 += ariaciper.DoFinal(outputBytes, len2);
                    // Resize cuts the buffer down to the bytes actually produced, so no spare tail
                    // reaches the output.
                    Array.Resize(ref outputBytes, len2);
                    break;
                case Engine.Aes256:
                    var ciper = new PaddedBufferedBlockCipher(new CbcBlockCipher(new AesEngine()), new Pkcs7Padding());
                    ciper.Init(bEncryption, new ParametersWithIV(new KeyParameter(this.KeyBytes), this.IVBytes));
                    outputBytes = new byte[ciper.GetOutputSize(inputBytes.Length)];
                    int len3 = ciper.ProcessBytes(inputBytes, 0, inputBytes.Length, outputBytes, 0);
                    len3 += ciper.DoFinal(outputBytes, len3);
                    Array.Resize(ref outputBytes, len3);
                    break;
            }


            if (bEncryption)
            {
                // The ciphertext is binary, so it is returned as Base64 text.
                return Convert.ToBase64String(outputBytes);
            }
            else
            {
                // TrimEnd removes NUL characters at the end, such as the unused tail of an output
                // buffer that is larger than the decrypted data.
                return Encoding.UTF8.GetString(outputBytes).TrimEnd('\0');
            }
        }

        /// <summary>
        /// Takes the key and IV as arguments instead of reading the properties. With no empty check
        /// here, a null input throws in GetBytes or FromBase64String, and an empty plaintext still
        /// encrypts to one full 16-byte padding block.
        /// </summary>
        private string ProcessCipher(BCCrypto.Engine chipherEngine, bool bEncryption, string sInputText, byte[] keyBytes, byte[] ivBytes)
        {
            byte[] outputBytes = null;

            byte[] inputBytes;
            if (bEncryption)
            {
                inputBytes = Encoding.UTF8.GetBytes(sInputText);
            }
            else
            {
                inputBytes = Convert.FromBase64String(sInputText);
            }

            switch (chipherEngine)
            {
                case Engine.Seed:
                    var seedciper = new PaddedBufferedBlockCipher(new CbcBlockCipher(new SeedEngine()), new Pkcs7Padding());
                    seedciper.Init(bEncryption, new ParametersWithIV(new KeyParameter(keyBytes), ivBytes));
                    outputBytes = new byte[seedciper.GetOutputSize(inputBytes.Length)];
                    int len1 = seedciper.ProcessBytes(inputBytes, 0, inputBytes.Length, outputBytes, 0);
                    seedciper.DoFinal(outputBytes, len1);
                    break;
                case Engine.Aria:
                    var ariaciper = new PaddedBufferedBlockCipher(new AriaEngine(), new Pkcs7Padding());
                    // ARIA gets a bare KeyParameter with no IV, which fits its engine being used
                    // without CbcBlockCipher.
                    ariaciper.Init(bEncryption, new KeyParameter(keyBytes));
                    outputBytes = new byte[ariaciper.GetOutputSize(inputBytes.Length)];
                    int len2 = ariaciper.ProcessBytes(inputBytes, 0, inputBytes.Length, outputBytes, 0);
                    len2 += ariaciper.DoFinal(outputBytes, len2);
                    Array.Resize(ref outputBytes, len2);
                    break;
                case Engine.Aes256:
                    var ciper = new PaddedBufferedBlockCipher(new CbcBlockCipher(new AesEngine()), new Pkcs7Padding());
                    ciper.Init(bEncryption, new ParametersWithIV(new KeyParameter(keyBytes), ivBytes));
                    outputBytes = new byte[ciper.GetOutputSize(inputBytes.Length)];
                    int len3 = ciper.ProcessBytes(inputBytes, 0, inputBytes.Length, outputBytes, 0);
                    // As in the stateful overload, the DoFinal count is added so that Resize keeps
                    // only the real output length.
                    len3 += ciper.DoFinal(outputBytes, len3);
                    Array.Resize(ref outputBytes, len3);
                    break;
            }

            if (bEncryption)
            {
                return Convert.ToBase64String(outputBytes);
            }
            else
            {
                // Gives the same NUL trimming as the stateful overload, so both paths return
                // identical plaintext.
                return Encoding.UTF8.GetString(outputBytes).TrimEnd('\0');
            }
        }
    }
}
