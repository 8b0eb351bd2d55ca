/*
 * Checks that DeCRLF removes any run of trailing \r and \n characters but keeps line breaks inside
 * the text.
 */
namespace IDEA.Extensions.Tests;

public class CRLFExtensionsTests
{
    [Fact]
    public void StripsEveryTrailingLineBreakOnly() =>
        Assert.Equal("a\r\nb", "a\r\nb\r\n\n\r".DeCRLF());
}
