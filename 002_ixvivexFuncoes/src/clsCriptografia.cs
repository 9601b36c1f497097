/*
 * Encrypts and decrypts text with TripleDES through one shared helper. Text becomes UTF-8 bytes,
 * is encrypted with the fixed key and IV, and is returned as Base64; decryption reverses those
 * steps in the opposite order.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace _ixvivex.Funcoes
{
    #region <<< Criptografia >>>

    /// <summary>
    /// Criptografia simétrica (TripleDES) de textos. O resultado sai em Base64, para poder ser
    /// gravado em arquivos .config e XML.
    /// </summary>
    public class clsCriptografia
    {
        private static readonly byte[] chave = Encoding.ASCII.GetBytes("ixvivex#Funcoes$Chave.24");
        private static readonly byte[] vetor = Encoding.ASCII.GetBytes("Vetor.08");

        public string _ixvivexCriptografa(string texto)
        {
            // A null input returns null instead of being encrypted, and decryption does the same.
            if (texto == null)
                return null;

            byte[] dados = Encoding.UTF8.GetBytes(texto);
            return Convert.ToBase64String(Transformar(dados, true));
        }

        public string _ixvivexDescriptografa(string texto)
        {
            if (texto == null)
                return null;

            byte[] dados = Convert.FromBase64String(texto);
            return Encoding.UTF8.GetString(Transformar(dados, false));
        }

        private static byte[] Transformar(byte[] dados, bool criptografar)
        {
            using (TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider())
            {
                ICryptoTransform transformador = criptografar ? des.CreateEncryptor(chave, vetor) : des.CreateDecryptor(chave, vetor);
                // TransformFinalBlock processes the whole buffer in one call, adding padding when
                // encrypting and removing it when decrypting.
                return transformador.TransformFinalBlock(dados, 0, dados.Length);
            }
        }
    }

    #endregion
}
