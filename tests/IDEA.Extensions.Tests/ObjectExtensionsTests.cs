/*
 * Checks that GetObject calls the constructor matching the given parameter types, here new
 * string('x', 3).
 */
namespace IDEA.Extensions.Tests;

public class ObjectExtensionsTests
{
    [Fact]
    public void GetObjectCallsTheMatchingConstructor() =>
        Assert.Equal("xxx", typeof(string).GetObject(new[] { typeof(char), typeof(int) }, new object[] { 'x', 3 }));
}
