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
            Assert.Equal("过磅单 No.42", DSSEC.Jiemi(cipher, Key).TrimEnd('\0'));
        }

        [Fact]
        public void AKeyOfALengthRijndaelRefusesFails()
        {
            Assert.ThrowsAny<Exception>(() => DSSEC.StartDemo("text", new byte[5]));
        }
    }
}
