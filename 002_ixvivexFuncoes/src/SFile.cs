using System.Text;
using System.IO;
using System.Security;
using System.Security.Cryptography;

namespace _ixvivex.Funcoes
{
    #region <<< Encrypting Files >>>
    public class SFile
    {
        public static string GenerateKey()
        {
            //Create DES crypt service provider, automatically generates key and IV.
            DESCryptoServiceProvider desCrypt = (DESCryptoServiceProvider)DESCryptoServiceProvider.Create();
            //ASCII turns a byte above 127 into '?': each byte is kept to its 7 low bits.
            byte[] chave = desCrypt.Key;
            for (int i = 0; i < chave.Length; i++)
                chave[i] &= 0x7F;
            // Every byte is below 128, so ASCII.GetBytes in EF and DF turns this string back into
            // the same 8 key bytes.
            return System.Text.Encoding.ASCII.GetString(chave);
        }
        /// <summary>
        /// Encrypt a File
        /// </summary>
        /// <param name="sInputFilename">File to encrypt</param>
        /// <param name="sOutputFilename">Resulting encrypted file</param>
        /// <param name="sKey">Encrypting Key</param>
        public static void EF(string sInputFilename, string sOutputFilename, string sKey)
        {
            using (FileStream fsInput = new FileStream(sInputFilename, FileMode.Open, FileAccess.Read))
            using (FileStream fsEncrypted = new FileStream(sOutputFilename, FileMode.Create, FileAccess.Write))
            {
                DESCryptoServiceProvider DES = new DESCryptoServiceProvider();

                // sKey must encode to exactly 8 ASCII bytes, because DES keys and IVs are 8 bytes
                // and the setters throw on any other length.
                DES.Key = System.Text.Encoding.ASCII.GetBytes(sKey);
                DES.IV = System.Text.Encoding.ASCII.GetBytes(sKey);

                ICryptoTransform desencrypt = DES.CreateEncryptor();
                CryptoStream cryptostream = new CryptoStream(fsEncrypted, desencrypt, CryptoStreamMode.Write);

                // The whole input file is buffered in memory before encryption.
                byte[] bytearrayinput = new byte[fsInput.Length];
                fsInput.Read(bytearrayinput, 0, bytearrayinput.Length);
                cryptostream.Write(bytearrayinput, 0, bytearrayinput.Length);
                // Closing writes the final padded block; without it the last block is missing and
                // decryption fails.
                cryptostream.Close();
            }
        }
        /// <summary>
        /// Decrypt a File
        /// </summary>
        /// <param name="sInputFilename">File to Decrypt</param>
        /// <param name="sOutputFilename">Decrypted File</param>
        /// <param name="sKey">Key</param>
        public static void DF(string sInputFilename, string sOutputFilename, string sKey)
        {
            // The decryptor is built before any file is opened, so a key of the wrong length fails
            // before the output file is created.
            ICryptoTransform desdecrypt = Descriptografador(sKey);

            using (FileStream fsread = new FileStream(sInputFilename, FileMode.Open, FileAccess.Read))
            {
                CryptoStream cryptostreamDecr = new CryptoStream(fsread, desdecrypt, CryptoStreamMode.Read);

                using (FileStream fsDecrypted = new FileStream(sOutputFilename, FileMode.Create, FileAccess.Write))
                {
                    // A wrong key or damaged input throws a padding CryptographicException here,
                    // after the output file has already been created.
                    cryptostreamDecr.CopyTo(fsDecrypted);
                }
            }
        }
        /// <summary>
        /// Decrypt a File e retorna a string descriptografada.
        /// </summary>
        /// <param name="sInputFilename">File to Decrypt</param>
        /// <param name="sKey">Key</param>
        /// <returns></returns>
        public static string DFM(string sInputFilename, string sKey)
        {
            ICryptoTransform desdecrypt = Descriptografador(sKey);

            using (FileStream fsread = new FileStream(sInputFilename, FileMode.Open, FileAccess.Read))
            {
                CryptoStream cryptostreamDecr = new CryptoStream(fsread, desdecrypt, CryptoStreamMode.Read);

                // The plain text is decoded as UTF-8 unless a byte order mark says otherwise.
                using (StreamReader ssr = new StreamReader(cryptostreamDecr))
                {
                    return ssr.ReadToEnd();
                }
            }
        }
        /// <summary>
        /// Decryptor DES da chave, o mesmo para DF e DFM.
        /// </summary>
        /// <param name="sKey">Key</param>
        private static ICryptoTransform Descriptografador(string sKey)
        {
            DESCryptoServiceProvider DES = new DESCryptoServiceProvider();

            DES.Key = System.Text.Encoding.ASCII.GetBytes(sKey);
            DES.IV = System.Text.Encoding.ASCII.GetBytes(sKey);

            return DES.CreateDecryptor();
        }
    }
    #endregion
}
