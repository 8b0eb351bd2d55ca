/*
 * Checks the string formatting helpers: changing the case of the first letter, formatting hex
 * strings and parsing them into bytes, engineering notation with SI prefixes, and removing spaces.
 */
using System.Globalization;

namespace IDEA.Extensions.Tests;

public class StringFormatExtensionsTests
{
    [Fact]
    public void ChangesOnlyTheFirstCharCase()
    {
        Assert.Equal("HeLLO", "heLLO".FirstCharToUpper());
        Assert.Equal("hELLO", "HELLO".FirstCharToLower());
        Assert.Throws<ArgumentException>(() => "".FirstCharToUpper());
        Assert.Throws<ArgumentNullException>(() => ((string)null!).FirstCharToLower());
    }

    [Fact]
    public void FormatsHexByteStrings()
    {
        // Spaces are dropped first, then the digits are grouped in pairs; the lone trailing 2
        // stays as its own group.
        Assert.Equal("0A 1B 2", " 0A1B 2 ".AddSpaceBetweenHexBytes());
        // The non-hex x and the dashes are dropped, leaving 01a2BcD; this is uppercased and
        // paired, and the unpaired trailing D is left out.
        Assert.Equal("01 A2 BC", "0x1a-2B-cD".ConvertToHexFormatString());
        Assert.Equal("", "".ConvertToHexFormatString());
    }

    [Fact]
    public void HexStringToByteArrayPairsDigitsAndCanReverse()
    {
        Assert.Equal(new byte[] { 0x12, 0x34, 0xAB }, "12-34-ab".HexStringToByteArray(false));
        Assert.Equal(new byte[] { 0xAB, 0x34, 0x12 }, "12-34-AB".HexStringToByteArray(true));
        Assert.Throws<ArgumentException>(() => " \t".HexStringToByteArray(false));
        Assert.Throws<InvalidOperationException>(() => "Z1".HexStringToByteArray(false));
    }

    [Fact]
    public void ToEngineeringPicksTheSiPrefix()
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        // 0.0047 is 4.7 thousandths, so it shows as 4.700 with the m prefix; the invariant culture
        // set above fixes the dot.
        Assert.Equal("4.700 mA", 0.0047.ToEngineering("A"));
        Assert.Equal("-2.500 KV", (-2500d).ToEngineering("V"));
        Assert.Equal("0.0", 0d.ToEngineering("V"));
        Assert.Throws<ArgumentOutOfRangeException>(() => 1e15.ToEngineering("V"));
        Assert.Throws<ArgumentOutOfRangeException>(() => 1e-13.ToEngineering("V"));
    }

    [Fact]
    public void RemoveAllWhiteSpacesRemovesOnlySpaces() =>
        Assert.Equal("ab\tc", " a b\tc ".RemoveAllWhiteSpaces());
}
