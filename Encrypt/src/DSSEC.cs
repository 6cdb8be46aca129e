/*
 * Encrypts a UTF-8 string into bytes, and decrypts those bytes back into a string, using Rijndael
 * in ECB mode with zero padding and a key the caller supplies. Both methods reuse the shared
 * static ms and cs fields and replace them on each call.
 */
using System.Security.Cryptography;

using System.IO;

using System.Text;

namespace Encrypt

{
    public class DSSEC

    {

        private static CryptoStream cs;

	    private static byte[] cipherbytes=new byte[1];

        private static MemoryStream ms = new MemoryStream();

    	private static string plaintext = "";

    	private static byte[] plainbytes=System.Text.Encoding.UTF8.GetBytes(plaintext);

	    private static byte[] finalbytes;

 


        public static byte[] StartDemo(string XuJiaMi, byte[] _mykey)

        {

            // Rijndael

            SymmetricAlgorithm s = System.Security.Cryptography.Rijndael.Create();

            s.Key = _mykey;

            plaintext = XuJiaMi;

            s.Mode = CipherMode.ECB;

            // Zero padding fills the last 16-byte block with zero bytes, so a 5-byte string gives
            // 16 bytes of ciphertext.
            s.Padding = PaddingMode.Zeros;

            byte[] data = System.Text.Encoding.UTF8.GetBytes(plaintext);


            ms = new MemoryStream();

            cs = new CryptoStream(ms, s.CreateEncryptor(), CryptoStreamMode.Write);


            cs.Write(data, 0, data.Length);

            // Closing the stream flushes the final padded block into ms, so ms must be read only
            // after this.
            cs.Close();

            cipherbytes = ms.ToArray();
            ms.Close();

            return cipherbytes;

        }



        public static string Jiemi(byte[] xjiemi, byte[] _mykey)

        {

            SymmetricAlgorithm s = System.Security.Cryptography.Rijndael.Create();

            s.Key = _mykey;

            s.Mode = CipherMode.ECB;

            // Mode and padding must match StartDemo's settings for the original bytes to come
            // back.
            s.Padding = PaddingMode.Zeros;



	        // Decrypt bytes
		
            ms = new MemoryStream(xjiemi);
            cs = new CryptoStream(ms, s.CreateDecryptor(), CryptoStreamMode.Read);



	        // Read the decrypted bytes from the decrypting stream
           MemoryStream plain = new MemoryStream();
            cs.CopyTo(plain);
            cs.Close();
            ms.Close();
            s.Clear();
            finalbytes = plain.ToArray();

            // Zero padding is not removed, so trailing NUL characters can end the returned string.
            return System.Text.Encoding.UTF8.GetString(finalbytes);
        }

    }

}
