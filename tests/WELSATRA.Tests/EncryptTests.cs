/*
 * Round-trips text through DSSEC.StartDemo and Jiemi with a 16-byte ASCII key. It checks for
 * block-aligned cipher length, the padding left after decryption, a long input, and a refused
 * 5-byte key.
 */
using System;
using System.Text;
using Encrypt;
using Xunit;

namespace WELSATRA.Tests
{
    public class EncryptTests
    {
        static readonly byte[] Key = Encoding.ASCII.GetBytes("0123456789abcdef");

        [Fact]
        public void TextEncryptedWithAKeyComesBackWithIt()
        {
            byte[] cipher = DSSEC.StartDemo("过磅单 No.42", Key);
            Assert.Equal(0, cipher.Length % 16);
            Assert.NotEqual(Encoding.UTF8.GetBytes("过磅单 No.42"), cipher);
            // 15 bytes of text: the one NUL of the zero padding comes back, no more.
            Assert.Equal("过磅单 No.42\0", DSSEC.Jiemi(cipher, Key));
            string longText = new string('磅', 400000);
            // 400000 characters check that long input survives the round trip intact.
            Assert.Equal(longText, DSSEC.Jiemi(DSSEC.StartDemo(longText, Key), Key));
        }

        [Fact]
        public void AKeyOfALengthRijndaelRefusesFails()
        {
            Assert.ThrowsAny<Exception>(() => DSSEC.StartDemo("text", new byte[5]));
        }
    }
}
