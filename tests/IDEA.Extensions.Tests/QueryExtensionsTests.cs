/*
 * Checks MaxBy and MinBy, which pick an element by a key and return the default for a null or
 * empty source.
 */
namespace IDEA.Extensions.Tests;

public class QueryExtensionsTests
{
    private static readonly string[] Words = { "bb", "a", "cc", "d" };

    [Fact]
    public void MaxByAndMinByKeepTheEarliestOnTies()
    {
        // "bb" and "cc" both have length 2; the first one met wins.
        Assert.Equal("bb", QueryExtensions.MaxBy(Words, w => w.Length));
        Assert.Equal("a", QueryExtensions.MinBy(Words, w => w.Length));
    }

    [Fact]
    public void NullOrEmptyGivesDefault()
    {
        Assert.Null(QueryExtensions.MaxBy<string>(null!, w => w.Length));
        Assert.Null(QueryExtensions.MinBy(Array.Empty<string>(), w => w.Length));
    }
}
