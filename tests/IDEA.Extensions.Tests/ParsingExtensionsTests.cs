/*
 * Checks the string parsing helpers that go through a type converter, their bool fallback for
 * integer text, and the Try forms that report failure instead of throwing.
 */
namespace IDEA.Extensions.Tests;

public class ParsingExtensionsTests
{
    [Fact]
    public void ParsesThroughTheTypeConverter()
    {
        Assert.Equal(42, "42".Parse(typeof(int)));
        Assert.Equal(TimeSpan.FromMinutes(90), "01:30:00".Parse<TimeSpan>());
        Assert.Throws<ArgumentNullException>(() => "1".Parse(null!));
        // An empty string for a nullable int is expected to throw InvalidOperationException rather
        // than give null.
        Assert.Throws<InvalidOperationException>(() => "".Parse(typeof(int?)));
    }

    [Fact]
    public void BoolFallsBackToIntegerText()
    {
        Assert.True("True".Parse<bool>());
        // Text that is not True or False is read as an integer, with any nonzero value being true.
        Assert.True("1".Parse<bool>());
        Assert.False("0".Parse<bool>());
        Assert.Throws<ArgumentException>(() => "maybe".Parse<bool>());
    }

    [Fact]
    public void TryParseReportsFailureInsteadOfThrowing()
    {
        Assert.True("7".TryParse<int>(out var number));
        Assert.Equal(7, number);
        Assert.False("x".TryParse<int>(out number));
        // On failure the generic form leaves the default, 0 here, while the Type form leaves null.
        Assert.Equal(0, number);
        Assert.True("7".TryParse(typeof(int), out var boxed));
        Assert.Equal(7, boxed);
        Assert.False("x".TryParse(typeof(int), out boxed));
        Assert.Null(boxed);
        Assert.Throws<ArgumentNullException>(() => "7".TryParse(null!, out _));
    }

    [Fact]
    public void IntegerTextToBool()
    {
        Assert.False("0".ParseIntToBool());
        Assert.True("-5".ParseIntToBool());
        Assert.True("2".TryParseIntToBool(out var value));
        Assert.True(value);
        Assert.False("abc".TryParseIntToBool(out value));
        Assert.False(value);
    }
}
