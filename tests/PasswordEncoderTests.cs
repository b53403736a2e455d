/*
 * Round trip in which Encode must change the text and yield valid Base64, and Decode must restore
 * the original.
 */
namespace Rendario.Services.Email
{
    public class PasswordEncoderTests
    {
        [Xunit.Fact]
        public void EncodesToBase64AndDecodesBack()
        {
            var encoded = PasswordEncoder.Encode("mail password");

            Xunit.Assert.NotEqual("mail password", encoded);
            // This throws FormatException if the output is not Base64, and the result is
            // discarded.
            System.Convert.FromBase64String(encoded);
            Xunit.Assert.Equal("mail password", PasswordEncoder.Decode(encoded));
        }
    }
}
