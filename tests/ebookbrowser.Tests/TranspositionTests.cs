using obmeNo;
using Xunit;

namespace ebookbrowser.Tests
{
    /// <summary>Transposition: encrypt and de-encrypt blocks, and the soft (character code) encoding.</summary>
    public class TranspositionTests
    {
        [Fact]
        public void EncryptMovesTheLettersOfEachKeyBlockAsTheKeyOrders()
        {
            // The key "dcba" in alphabetical order reads its letters back to front.
            Assert.Equal("dcbahgfelkjiponm", new Transposition().Encrypt("dcba", "abcdefghijklmnop",
                Transposition.EncodeTypes.Alphabetized, Transposition.EncryptType.Transposition, 1));
        }

        [Theory]
        [InlineData(Transposition.EncryptType.Transposition, Transposition.EncodeTypes.Alphabetized)]
        [InlineData(Transposition.EncryptType.Numerical, Transposition.EncodeTypes.Random)]
        [InlineData(Transposition.EncryptType.Substitution, Transposition.EncodeTypes.Alphabetized)]
        public void EncryptBlockIsReadBackByDeEncryptBlock(Transposition.EncryptType type, Transposition.EncodeTypes encode)
        {
            // 17 letters: EncryptBlock pads them to whole key blocks, DeEncryptBlock cuts the padding off.
            Transposition t = new Transposition { Key = "dcab", DeEncryptedText = "Hello World, hi!!", EncodeType = encode, EncryptionType = type, EncryptionLevel = 2 };
            string block = t.EncryptBlock();
            Assert.DoesNotContain("Hello", block);
            Transposition reader = new Transposition();
            Assert.Equal("Hello World, hi!!", reader.DeEncryptBlock(block));
            Assert.False(reader.HasErrors, reader.ErrorMessage);
            // Fewer letters than the key has blocks: padded to at least one block per key letter.
            t.DeEncryptedText = "Hello";
            Assert.Equal("Hello", reader.DeEncryptBlock(t.EncryptBlock()));
            Assert.False(reader.HasErrors, reader.ErrorMessage);
        }

        [Theory]
        [InlineData(Transposition.EncryptType.Transposition)]
        [InlineData(Transposition.EncryptType.Numerical)]
        [InlineData(Transposition.EncryptType.Substitution)]
        public void DeEncryptReadsBackWhatEncryptWrote(Transposition.EncryptType type)
        {
            // DeEncrypt takes the key's order as two digits per letter, times three: "dcab" alphabetized is 3,4,2,1.
            Transposition t = new Transposition { EncryptionLevel = 1 };
            string secret = t.Encrypt("dcab", "Hello World, hi!", Transposition.EncodeTypes.Alphabetized, type, 3);
            Assert.Equal(type == Transposition.EncryptType.Numerical ? 63 : 16, secret.Length);
            Assert.Equal("Hello World, hi!", t.DeEncrypt("09120603", secret, Transposition.EncodeTypes.Alphabetized, type, 3));
            Assert.False(t.HasErrors, t.ErrorMessage);
        }

        [Fact]
        public void SoftEncryptIsReadBackBySoftDeEncrypt()
        {
            Transposition t = new Transposition();
            Assert.Equal("72||105||", t.SoftEncrypt("Hi"));
            Assert.Equal("Hi there", t.SoftDeEncrypt(t.SoftEncrypt("Hi there"), "||", false, 0));
            Assert.Equal("072105", t.SoftEncrypt("Hi", "", true, 3));
            Assert.Equal("Hi", t.SoftDeEncrypt("072105", "", true, 3));
        }
    }
}
