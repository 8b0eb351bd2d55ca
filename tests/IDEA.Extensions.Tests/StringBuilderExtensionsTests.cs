/*
 * Checks the StringBuilder helpers: a suffix test, an emptiness test, and appending bytes as
 * two-digit uppercase hex.
 */
using System.Text;

namespace IDEA.Extensions.Tests;

public class StringBuilderExtensionsTests
{
    [Fact]
    public void EndsWithComparesFromTheEnd()
    {
        var builder = new StringBuilder("hello");
        Assert.True(builder.EndsWith("llo"));
        Assert.False(builder.EndsWith("xlo"));
        Assert.False(builder.EndsWith("hhello"));
        // An empty suffix is expected to count as no match.
        Assert.False(builder.EndsWith(""));
        Assert.Throws<ArgumentNullException>(() => builder.EndsWith(null!));
    }

    [Fact]
    public void IsEmptyAndAppendByteContent()
    {
        var builder = new StringBuilder();
        Assert.True(builder.IsEmpty());
        builder.AppendByteContent(new byte[] { 0x0A, 0xFF });
        // A null array adds nothing, so the output holds only the other two calls: 0AFF then 0B.
        builder.AppendByteContent(null);
        builder.AppendByteContent((byte)0x0B);
        Assert.Equal("0AFF0B", builder.ToString());
        Assert.False(builder.IsEmpty());
    }
}
