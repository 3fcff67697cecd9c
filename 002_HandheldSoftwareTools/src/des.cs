/*
 * Turns a string into uppercase hex ciphertext with DES and back. DesEncrypt encodes the text with
 * the platform default encoding, encrypts it with the ASCII bytes of sKey as both key and IV, and
 * hex-encodes the result; DesDecrypt reverses each step. A round trip needs the same sKey and the
 * same default encoding on both sides.
 */
using System; 
using System.IO; 
using System.Text; 
using System.Security.Cryptography; 

namespace Handheld_Software_Tools
{
    class des
    {
        public des()
        {
        }

        public string DesEncrypt(string pToEncrypt, string sKey) 
        {    
            //Use DES to encrypt 
            DESCryptoServiceProvider des = new DESCryptoServiceProvider(); 

            //Convert the input string to bytes with the default encoding
            byte[] inputByteArray = Encoding.Default.GetBytes(pToEncrypt); 

            // DES takes an 8-byte key and IV, so sKey must give exactly 8 ASCII bytes; other
            // lengths make these setters throw.
            des.Key = Encoding.ASCII.GetBytes(sKey); 
            des.IV = Encoding.ASCII.GetBytes(sKey);

            //Instantiate a memory stream
            MemoryStream ms = new MemoryStream();

            // Instantiate a encryption flow
            CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write);

            // Encrypt the array of bytes into the encryption flow
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            // FlushFinalBlock writes the padded last block, so the ciphertext is a whole number of
            // 8-byte blocks, e.g. 3 input bytes give 8 bytes and 16 hex characters.
            cs.FlushFinalBlock();

            // Convert the encrypted result into a string
            StringBuilder ret = new StringBuilder();
            foreach (byte b in ms.ToArray())
            {
                // X2 writes two uppercase hex digits per byte, e.g. 10 becomes 0A, so the string
                // is twice the byte count.
                ret.AppendFormat("{0:X2}", b);
            }

            //Release the resource and return the encrypted data

            ms.Close();
            cs.Close();

            return ret.ToString();
        }

        public string DesDecrypt(string pToDecrypt, string sKey) 
        { 

            //Use DES to decrypt
            DESCryptoServiceProvider des = new DESCryptoServiceProvider(); 

            //creat an store a temporary byte array with proper length
            byte[] inputByteArray = new byte[pToDecrypt.Length / 2]; 

            //Store the string data from pToDecrypt into the array 
            for (int x = 0; x < pToDecrypt.Length / 2; x++) 
            { 
                // Each pair of hex characters becomes one byte; integer division drops an odd
                // final character, e.g. a 17-character string yields 8 bytes.
                inputByteArray[x] = (byte)Convert.ToInt32(pToDecrypt.Substring(x * 2, 2), 16); 
            } 

            // The same 8-byte ASCII rule on sKey applies here as in DesEncrypt.
            des.Key = Encoding.ASCII.GetBytes(sKey); 
            des.IV = Encoding.ASCII.GetBytes(sKey); 

            //Instantiate a memory stream
            MemoryStream ms = new MemoryStream(); 

            // Instantiate a decryption flow
            CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(),CryptoStreamMode.Write);

            // Decrypt the array of bytes from the memory stream into the decryption stream
            cs.Write(inputByteArray, 0, inputByteArray.Length); 
            // Removes the padding written by DesEncrypt; it throws when the input is not a whole
            // number of 8-byte blocks.
            cs.FlushFinalBlock(); 

            // Convert decrypted array of bytes to a string
            String retString = Encoding.Default.GetString(ms.ToArray());

            //Release the resource and return the decrypted result
            ms.Close();
            cs.Close();

            return retString;
        }
    }
}
