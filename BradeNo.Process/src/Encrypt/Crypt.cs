/*
 * Encrypts strings to Base64 and decrypts them back with a symmetric cipher picked at
 * construction, always in CBC mode. Before each Encrypt or Decrypt, GetKey trims or pads the Key
 * string to a length the algorithm accepts and derives key bytes from it with PasswordDeriveBytes.
 * SetIV then loads a fixed IV sized to the algorithm's block. The derived key and IV depend only
 * on Key and the provider, so text encrypted by one instance decrypts with any instance built the
 * same way.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace BradeNo.Process.Encrypt
{
    /// <summary>
    /// Chooses the SymmetricAlgorithm the constructor creates; SetIV gives Rijndael a 16-byte IV
    /// and the others an 8-byte one.
    /// </summary>
    public enum CryptProvider
    {
        Rijndael,
        RC2,
        DES,
        TripleDES
    }

    /// <summary>
    /// Implements cryptography routines for encrypting and decrypting data.
    /// </summary>
    public class Crypt
    {
        #region Fields

        /// <summary>
        /// Read by SetIV to pick the IV length that matches the block size.
        /// </summary>
        private CryptProvider _cryptProvider;

        /// <summary>
        /// GetKey overwrites this with the trimmed or padded form, so after the first Encrypt or
        /// Decrypt the Key getter returns the adjusted string.
        /// </summary>
        private string _key = string.Empty;

        /// <summary>
        /// Reused by every call; its Key and IV are reassigned each time before a transform is
        /// built.
        /// </summary>
        private SymmetricAlgorithm _algorithm;

        #endregion Fields

        /// <summary>
        /// The IV length must equal the block size in bytes: 16 for Rijndael's default 128-bit
        /// block, and 8 for the 64-bit block of RC2, DES and TripleDES.
        /// </summary>
        private void SetIV()
        {
            switch (_cryptProvider)
            {
                case CryptProvider.Rijndael:
                    _algorithm.IV = new byte[]
                    {
                        0x0f,
                        0x5f,
                        0x12,
                        0x1e,
                        0x34,
                        0xc1,
                        0xcd,
                        0xf8,
                        0x05,
                        0x46,
                        0x9c,
                        0xea,
                        0xa8,
                        0x4b,
                        0x73,
                        0xcc
                    };
                    return;
                default:
                    _algorithm.IV = new byte[]
                    {
                        0x0f,
                        0x5f,
                        0x12,
                        0x1e,
                        0x34,
                        0xc1,
                        0xcd,
                        0xf8
                    };
                    return;
            }
        }

        #region Properties

        /// <summary>
        /// Use this to set the encryption key string that will be used in the 
        /// encryption/decryption methods.
        /// </summary>
        /// <value>
        /// The encryption key.
        /// </value>
        public string Key
        {
            get { return _key; }
            set { _key = value; }
        }

        #endregion Properties
           
        #region Constructors

        /// <summary>
        /// Empty contructor. Uses Rijndael as algorithm for encryption/decryption.
        /// </summary>
        public Crypt()
        {
            _algorithm = new RijndaelManaged();
            _algorithm.Mode = CipherMode.CBC;
            _cryptProvider = CryptProvider.Rijndael;
        }

        /// <summary>
        /// Contructor.
        /// </summary>
        /// <param name="cryptProvider">The encryption algorithm.</param>
        public Crypt(CryptProvider cryptProvider)
        {

            // A value outside the four members matches no case, so _algorithm stays null and the
            // Mode assignment below throws.
            switch (cryptProvider)
            {
                case CryptProvider.Rijndael:
                    _algorithm = new RijndaelManaged();
                    _cryptProvider = CryptProvider.Rijndael;
                    break;

                case CryptProvider.RC2:
                    _algorithm = new RC2CryptoServiceProvider();
                    _cryptProvider = CryptProvider.RC2;
                    break;

                case CryptProvider.DES:
                    _algorithm = new DESCryptoServiceProvider();
                    _cryptProvider = CryptProvider.DES;
                    break;

                case CryptProvider.TripleDES:
                    _algorithm = new TripleDESCryptoServiceProvider();
                    _cryptProvider = CryptProvider.TripleDES;
                    break;
            }

            _algorithm.Mode = CipherMode.CBC;
        }
        #endregion Constructors

        #region Methods

        /// <summary>
        /// Retrieves the encryption key.        
        /// </summary>
        /// <returns>Encryption key.</returns>
        public virtual byte[] GetKey()
        {
            string passphrase = string.Empty;

            // Adjust the key to have the valid length.
            if (_algorithm.LegalKeySizes.Length > 0)
            {
                // Key length in bits at 8 per character; only the first LegalKeySizes entry is
                // consulted.
                int keySize = _key.Length * 8;
                int minSize = _algorithm.LegalKeySizes[0].MinSize;
                int maxSize = _algorithm.LegalKeySizes[0].MaxSize;
                int skipSize = _algorithm.LegalKeySizes[0].SkipSize;

                if (keySize > maxSize)
                {
                    // With a 256-bit maximum, a 40-character key is cut to 32 characters.
                    _key = _key.Substring(0, maxSize / 8);
                }
                else if (keySize < maxSize)
                {
                    // Short keys rise to the minimum, others to the next skip step. With min 128,
                    // max 256, skip 64: 10 characters (80 bits) become 128 bits, so 16 characters;
                    // 20 characters (160 bits) give 160 - 32 + 64 = 192 bits, padded with '*' to
                    // 24.
                    int validSize = (keySize <= minSize) ? minSize : (keySize - keySize % skipSize) + skipSize;
                    if (keySize < validSize)
                    {
                        _key = _key.PadRight(validSize / 8, '*');
                    }
                }
            }

            PasswordDeriveBytes passwordKey =
           new PasswordDeriveBytes(_key, Encoding.ASCII.GetBytes(passphrase));

            // Requests one derived byte per adjusted character, so the 24-character case yields a
            // 192-bit key.
            return passwordKey.GetBytes(_key.Length);
        }

        /// <summary>
        /// Encrypts a string.
        /// </summary>
        /// <param name="plainText">Text to be encrypted.</param>
        /// <returns>The encrypted string.</returns>
        public virtual string Encrypt(string plainText)
        {
            // Translate the text into a byte array using ASCII encoding
            byte[] plainBytes = Encoding.ASCII.GetBytes(plainText);

            // Set the key
            byte[] key = GetKey();
            // Key and IV must be set before CreateEncryptor, which uses them for the transform it
            // returns.
            _algorithm.Key = key;

            SetIV();

            // Create the encryptor
            ICryptoTransform encryptor = _algorithm.CreateEncryptor();

            // Encrypt the string 
            MemoryStream memoryStream = new MemoryStream();
            CryptoStream cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write);
            cryptoStream.Write(plainBytes, 0, plainBytes.Length);
            // Writes the final padded block; without it the ciphertext in memoryStream would lack
            // its tail.
            cryptoStream.FlushFinalBlock();
            byte[] cipherBytes = memoryStream.ToArray();

            // Convert to string
            return Convert.ToBase64String(cipherBytes, 0, cipherBytes.GetLength(0));
        }

        /// <summary>
        /// Decrypts the string.
        /// </summary>
        /// <param name="cryptoText">encrypted text.</param>
        /// <returns>
        /// Plain text.
        /// </returns>
        public virtual string Decrypt(string cryptoText)
        {
            // Translate the text into a byte array 
            byte[] cipherBytes = Convert.FromBase64String(cryptoText);

            // Set the key
            byte[] key = GetKey();
            _algorithm.Key = key;

            SetIV();

            // Create the decryptor
            ICryptoTransform decryptor = _algorithm.CreateDecryptor();

            // Decrypt the string
            try
            {
                // Malformed Base64 throws from FromBase64String above, outside this try, and
                // reaches the caller; failures while reading, such as bad padding from a wrong
                // key, return null.
                MemoryStream memoryStream = new MemoryStream(cipherBytes, 0, cipherBytes.Length);
                CryptoStream cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read);
                StreamReader streamReader = new StreamReader(cryptoStream);

                // StreamReader's default UTF-8 decoding reads the ASCII bytes that Encrypt wrote
                // back unchanged.
                return streamReader.ReadToEnd();
            }
            catch
            {
                return null;
            }
        }

        #endregion Methods
    }
}
