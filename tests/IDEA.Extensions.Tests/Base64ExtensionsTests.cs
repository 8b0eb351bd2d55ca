/*
 * Checks Base64 encoding of UTF-8 text and of raw bytes, decoding back to text, and that malformed
 * input raises FormatException.
 */
namespace IDEA.Extensions.Tests;

public class Base64ExtensionsTests
{
    [Fact]
    public void EncodesUtf8TextAndBytesAndDecodes()
    {
        Assert.Equal("w6k=", "é".Base64Encode());
        Assert.Equal("/wA=", new byte[] { 0xFF, 0x00 }.Base64Encode());
        Assert.Equal("é", "w6k=".Base64Decode());
    }

    [Fact]
    public void InvalidBase64Throws() =>
        Assert.Throws<FormatException>(() => "not base64!".Base64Decode());
}
