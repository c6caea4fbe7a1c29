using System;
using System.IO;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Text;

namespace SimpleMemo
{
    class Encrypt
    {
        /// <summary>
        /// 입력받은 텍스트를 암호화해주는 메서드
        /// </summary>
        /// <param name="InputText">암호화 할 텍스트</param>
        /// <param name="Password">암호화 할 때 사용할 비밀번호</param>
        /// <returns>암호화 된 텍스트</returns>
        public static string EncryptString(string InputText, string Password)
        {
            string result = "";
            try
            {
                RijndaelManaged RijndaelCipher = new RijndaelManaged();

                // Unicode here is UTF-16, two bytes per character. DecryptString must decode with
                // the same encoding.
                byte[] PlainText = System.Text.Encoding.Unicode.GetBytes(InputText);
                // The salt is the ASCII digits of the password length, so an 8-character password
                // gives the single byte of "8". DecryptString rebuilds it the same way, so both
                // methods must keep this rule.
                byte[] Salt = Encoding.ASCII.GetBytes(Password.Length.ToString());

                // Key and IV come from one derivation stream in sequence: the first 32 bytes are
                // the key and the next 16 the IV. Asking in another order or size derives
                // different values.
                PasswordDeriveBytes SecretKey = new PasswordDeriveBytes(Password, Salt);

                // Create a encryptor from the existing SecretKey bytes.

                // We use 32 bytes for the secret key
                // (the default Rijndael key length is 256 bit = 32 bytes) and
                // then 16 bytes for the initialization vector (IV)
                // (the default Rijndael IV length is 128 bit = 16 bytes)

                ICryptoTransform Encryptor = RijndaelCipher.CreateEncryptor(SecretKey.GetBytes(32), SecretKey.GetBytes(16));



                MemoryStream memoryStream = new MemoryStream();
                CryptoStream cryptoStream = new CryptoStream(memoryStream, Encryptor, CryptoStreamMode.Write);


                cryptoStream.Write(PlainText, 0, PlainText.Length);

                // This writes the final padded block. Without it the last block never reaches
                // memoryStream and ToArray returns short ciphertext.
                cryptoStream.FlushFinalBlock();


                byte[] CipherBytes = memoryStream.ToArray();


                memoryStream.Close();
                cryptoStream.Close();


                result = Convert.ToBase64String(CipherBytes);
            }
            catch
            {
                MessageBox.Show("암호화에 실패했습니다.");

                // On any failure the user sees a message and the input comes back unchanged
                // instead of an exception.
                return InputText;
            }
            return result;
        }
        

        /// <summary>
        /// 입력받은 텍스트를 복호화해주는 메서드
        /// </summary>
        /// <param name="InputText">복호화 할 텍스트</param>
        /// <param name="Password">복호화 할 때 사용할 비밀번호</param>
        /// <returns>복호화 된 텍스트</returns>
        public static string DecryptString(string InputText, string Password)
        {
            string result = "";
            try
            {
                RijndaelManaged RijndaelCipher = new RijndaelManaged();


                // Input that is not valid Base64 throws here and ends in the catch below.
                byte[] EncryptedData = Convert.FromBase64String(InputText);
                byte[] Salt = Encoding.ASCII.GetBytes(Password.Length.ToString());

                PasswordDeriveBytes SecretKey = new PasswordDeriveBytes(Password, Salt);

                // Create a decryptor from the existing SecretKey bytes.

                // We use 32 bytes for the secret key
                // (the default Rijndael key length is 256 bit = 32 bytes) and
                // then 16 bytes for the initialization vector (IV)
                // (the default Rijndael IV length is 128 bit = 16 bytes)

                ICryptoTransform Decryptor = RijndaelCipher.CreateDecryptor(SecretKey.GetBytes(32), SecretKey.GetBytes(16));

                MemoryStream memoryStream = new MemoryStream(EncryptedData);
                CryptoStream cryptoStream = new CryptoStream(memoryStream, Decryptor, CryptoStreamMode.Read);

                // Padding removal means the plaintext is never longer than the ciphertext, so this
                // buffer is large enough.
                byte[] PlainText = new byte[EncryptedData.Length];


                // DecryptedCount, not the buffer length, bounds the decoded text below.
                int DecryptedCount = cryptoStream.Read(PlainText, 0, PlainText.Length);

                memoryStream.Close();
                cryptoStream.Close();

                // Convert decrypted data into a string. 
                result = System.Text.Encoding.Unicode.GetString(PlainText, 0, DecryptedCount);
            }
            catch
            {
                MessageBox.Show("복호화에 실패했습니다.");

                return InputText;
            }
            return result;
        }
    }
}
