/*
 * Checks IsOfNullableType and AcceptsValue, which test whether a type can hold null and whether it
 * takes a given value.
 */
namespace IDEA.Extensions.Tests;

public class TypeExtensionsTests
{
    [Fact]
    public void IsOfNullableTypeForReferenceAndNullable()
    {
        Assert.True(typeof(string).IsOfNullableType());
        Assert.True(typeof(int?).IsOfNullableType());
        Assert.False(typeof(int).IsOfNullableType());
    }

    [Fact]
    public void AcceptsValueNeedsAnExactTypeOrANullableForNull()
    {
        Assert.True(typeof(string).AcceptsValue("s"));
        // object rejects a string, so assignability is not enough; a boxed 5 is an int, which int?
        // takes.
        Assert.False(typeof(object).AcceptsValue("s"));
        Assert.True(typeof(int?).AcceptsValue(5));
        Assert.True(typeof(string).AcceptsValue(null));
        Assert.False(typeof(int).AcceptsValue(null));
    }
}
