/*
 * Checks the byte helpers that convert a value from 0 to 0xF to its uppercase ASCII hex character
 * and back.
 */
namespace IDEA.Extensions.Tests;

public class AsciiByteExtensionsTests
{
    [Fact]
    public void HexDigitsMapToUppercaseAsciiAndBack()
    {
        Assert.Equal(0xB, ((byte)'B').AsciiToHex());
        Assert.Equal((byte)'B', ((byte)0xB).HextoAscii());
        for (byte value = 0; value <= 0xF; value++)
            Assert.Equal(value, value.HextoAscii().AsciiToHex());
    }

    [Fact]
    public void LowercaseOrOutOfRangeThrows()
    {
        // Only uppercase letters are accepted, and values above 0xF have no character.
        Assert.Throws<ArgumentException>(() => ((byte)'b').AsciiToHex());
        Assert.Throws<ArgumentException>(() => ((byte)0x10).HextoAscii());
    }
}
