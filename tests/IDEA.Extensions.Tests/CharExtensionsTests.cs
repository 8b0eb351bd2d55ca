/*
 * Checks the char helpers that classify hex digits and letters by case and convert a hex character
 * to its uppercase form.
 */
namespace IDEA.Extensions.Tests;

public class CharExtensionsTests
{
    [Fact]
    public void ChecksHexCharacters()
    {
        Assert.True('7'.IsHex());
        Assert.True('f'.IsHex());
        Assert.False('g'.IsHex());
        Assert.True('A'.IsHexLetter());
        Assert.False('1'.IsHexLetter());
        Assert.True('a'.IsLowerHexLetter());
        Assert.False('A'.IsLowerHexLetter());
        Assert.True('F'.IsUpperHexLetter());
        Assert.False('f'.IsUpperHexLetter());
    }

    [Fact]
    public void RangeChecksRejectNeighboursOnBothSides()
    {
        // '`' and '@' sit just below 'a' and 'A', and 'g' and 'G' just above 'f' and 'F', so these
        // probe both ends of each range.
        Assert.False('`'.IsLowerHexLetter());
        Assert.False('g'.IsLowerHexLetter());
        Assert.False('@'.IsUpperHexLetter());
        Assert.False('G'.IsUpperHexLetter());
    }

    [Fact]
    public void TryGetUppercaseHexUppercasesLettersAndRejectsOthers()
    {
        Assert.True('b'.TryGetUppercaseHex(out var letter));
        Assert.Equal('B', letter);
        Assert.True('5'.TryGetUppercaseHex(out var digit));
        Assert.Equal('5', digit);
        // Any character outside 0-9, a-f and A-F returns false.
        Assert.False('z'.TryGetUppercaseHex(out _));
    }
}
