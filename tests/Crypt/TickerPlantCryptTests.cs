using System.Text;
using Crypt;
using Xunit;

namespace Tests.CryptPart
{
    public class TickerPlantCryptTests
    {
        [Fact]
        public void EncryptedBytesDifferFromInputAndDecryptBackToIt()
        {
            byte[] btInput = Encoding.ASCII.GetBytes("UserName=demo;Password=secret");
            byte[] btCipher = TickerPlantCrypt.Encrypt(btInput);
            // TripleDES in CBC mode with PKCS7 padding: whole 8-byte blocks
            Assert.Equal(32, btCipher.Length);
            Assert.NotEqual(btInput, btCipher);
            Assert.Equal(btInput, TickerPlantCrypt.Decrypt(btCipher));
        }

        [Fact]
        public void SameInputGivesSameCipherSoAStoredCipherDecryptsLater()
        {
            // the key and IV are held fixed, so bytes written encrypted in one run decrypt in the next
            byte[] btFirst = TickerPlantCrypt.Encrypt(Encoding.ASCII.GetBytes("abc"));
            Assert.Equal(8, btFirst.Length);
            Assert.Equal(btFirst, TickerPlantCrypt.Encrypt(Encoding.ASCII.GetBytes("abc")));
            Assert.NotEqual(btFirst, TickerPlantCrypt.Encrypt(Encoding.ASCII.GetBytes("abd")));
        }
    }
}
