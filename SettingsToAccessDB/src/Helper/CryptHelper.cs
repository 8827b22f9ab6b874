/*
 * Encrypts and decrypts strings with Rijndael, using a key and IV derived from a password. Both
 * methods derive the key and IV through GenerateKeyFromPassword, so a string encrypted with a
 * given password decrypts only with that same password. Encryption turns the UTF-8 bytes of the
 * text into Base64 ciphertext, and decryption reverses both steps. Null or empty input gives an
 * empty string.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace SettingsToAccessDB.Helper
{
    class CryptHelper
    {
        /// <summary>
        /// The text-box save and load code passes this value as the password to both methods.
        /// </summary>
        public const string cryptseed = "CRYPT_SEED_PLACEHOLDER";

        public static string EncryptString(string sourceString,string password)
        {
            //空またはからの場合は、空を返す
            if (string.IsNullOrEmpty(sourceString))
            {
                return "";
            }
            //RijndaelManagedオブジェクトを作成
            RijndaelManaged rijndael = new RijndaelManaged();
            byte[] key, iv;
            // With the RijndaelManaged defaults of a 256-bit key and a 128-bit block, this call
            // requests 32 key bytes and 16 IV bytes.
            GenerateKeyFromPassword(password, rijndael.KeySize, out key,
                rijndael.BlockSize, out iv);
            rijndael.Key = key;
            rijndael.IV = iv;

            //文字列をバイト型配列に変換する
            byte[] strBytes = Encoding.UTF8.GetBytes(sourceString);

            //対称暗号化オブジェクトの作成
            ICryptoTransform encryptor = rijndael.CreateEncryptor();
            byte[] encBytes = encryptor.TransformFinalBlock(strBytes, 0,
                strBytes.Length);
            //リソースを解放する
            encryptor.Dispose();

            //バイト型配列を文字列に変換して返す
            return Convert.ToBase64String(encBytes);
        }

        //文字列を復号化する
        public static string DecryptString(string sourceString,string password)
        {
            //空またはからの場合は、空を返す
            if (string.IsNullOrEmpty(sourceString))
            {
                return "";
            }
            //RijndaelManagedオブジェクトを作成
            RijndaelManaged rijndael = new RijndaelManaged();
            byte[] key, iv;
            GenerateKeyFromPassword(password, rijndael.KeySize, out key,
                rijndael.BlockSize, out iv);
            rijndael.Key = key;
            rijndael.IV = iv;
            //文字列をバイト型配列に変換する
            byte[] strBytes = System.Convert.FromBase64String(sourceString);

            //対称暗号化オブジェクトの作成
            ICryptoTransform decryptor = rijndael.CreateDecryptor();
            byte[] decBytes = decryptor.TransformFinalBlock(strBytes, 0,
                strBytes.Length);
            //リソースを解放する
            decryptor.Dispose();

            //バイト型配列を文字列に変換して返す
            return Encoding.UTF8.GetString(decBytes);
        }

        //パスワードから共有キーと初期化ベクタを生成する
        private static void GenerateKeyFromPassword(string password,
            int keySize, out byte[] key, int blockSize, out byte[] iv)
        {
            //パスワードから共有キーと初期化ベクタを作成する
            //saltを決める
            byte[] salt = Encoding.UTF8.GetBytes("saltは必ず8バイト以上");
            //Rfc2898DeriveBytesオブジェクトを作成する
            Rfc2898DeriveBytes deriveBytes =
                new Rfc2898DeriveBytes(password, salt);
            // The salt and iteration count must stay the same for encryption and decryption.
            // Otherwise the derived key and IV differ, and stored values no longer decrypt.
            deriveBytes.IterationCount = 1000;

            //共有キーと初期化ベクタを生成する
            key = deriveBytes.GetBytes(keySize / 8);
            // The IV is read from the same derived byte stream right after the key, so changing
            // the key size also changes the IV.
            iv = deriveBytes.GetBytes(blockSize / 8);
        }
    }
}
