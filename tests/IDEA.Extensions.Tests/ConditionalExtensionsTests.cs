/*
 * Checks When, which applies a function only if the flag is true, or picks one of two functions,
 * whose result may differ in type from the input.
 */
namespace IDEA.Extensions.Tests;

public class ConditionalExtensionsTests
{
    [Fact]
    public void WhenTransformsOnlyIfPredicateHolds()
    {
        Assert.Equal(10, 5.When(true, x => x * 2));
        Assert.Equal(5, 5.When(false, x => x * 2));
    }

    [Fact]
    public void WhenWithFailRunsTheChosenFunction()
    {
        Assert.Equal("yes", 1.When(true, x => "yes", x => "no"));
        Assert.Equal("no", 1.When(false, x => "yes", x => "no"));
    }
}
