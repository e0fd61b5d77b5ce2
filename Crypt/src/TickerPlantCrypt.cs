/*
 * Encrypts and decrypts whole byte arrays with Triple DES under one fixed key and IV taken from
 * the constants' ASCII bytes, so Decrypt undoes Encrypt only when both use the same constants;
 * each call builds and disposes its own provider and transform.
 */
using System.Text;
using System.Security.Cryptography;

namespace Crypt
{
    public class TickerPlantCrypt
    {
        private const string KEY = "PLACEHOLDER_KEY_24_CHARS";
        private const string IV = "§╒▄æ⌠∞N↓";

        public static byte[] Encrypt(byte[] f_btInput)
        {
            using (TripleDESCryptoServiceProvider l_TripleDes = new TripleDESCryptoServiceProvider())
            {
            byte[] l_btOutput = null;

            // Setting Key throws unless the ASCII bytes number 16 or 24; IV must give 8.
            l_TripleDes.Key = System.Text.Encoding.ASCII.GetBytes(KEY);
            l_TripleDes.IV = System.Text.Encoding.ASCII.GetBytes(IV);
            using (ICryptoTransform l_TripleDesEncrypt = l_TripleDes.CreateEncryptor())
            {
                // One final-block call pads the input to a multiple of 8 bytes, so 10 bytes come
                // out as 16.
                l_btOutput = l_TripleDesEncrypt.TransformFinalBlock(f_btInput, 0, f_btInput.Length);
            }
            return l_btOutput;
            }
        }

        public static byte[] Decrypt(byte[] f_btInput)
        {
            using (TripleDESCryptoServiceProvider l_TripleDes = new TripleDESCryptoServiceProvider())
            {
            byte[] l_btOutput = null;

            l_TripleDes.Key = System.Text.Encoding.ASCII.GetBytes(KEY);
            l_TripleDes.IV = System.Text.Encoding.ASCII.GetBytes(IV);
            using (ICryptoTransform l_TripleDesDecrypt = l_TripleDes.CreateDecryptor())
            {
                // Input that is not a multiple of 8 bytes or was made under other key bytes throws
                // CryptographicException here.
                l_btOutput = l_TripleDesDecrypt.TransformFinalBlock(f_btInput, 0, f_btInput.Length);
            }
            return l_btOutput;
            }
        }
    }
}
