/*
 * Checks building predicate expressions by chaining And and Or onto a True or False seed, then
 * compiling them and using them as filters.
 */
using IDEA.Extensions.Predicate;

namespace IDEA.Extensions.Tests;

public class LinqExpressionExtensionsTests
{
    [Fact]
    public void BuiltPredicatesFilter()
    {
        var outer = LinqExpressionExtensions.False<int>().Or(x => x < 2).Or(x => x > 8).Compile();
        var evenAboveFour = LinqExpressionExtensions.True<int>().And(x => x % 2 == 0).And(x => x > 4).Compile();
        Assert.Equal(new[] { 0, 1, 9 }, Enumerable.Range(0, 10).Where(outer));
        Assert.Equal(new[] { 6, 8 }, Enumerable.Range(0, 10).Where(evenAboveFour));
    }

    [Fact]
    public void SecondExpressionIsSkippedOnceTheFirstDecides()
    {
        // A null string would throw if s.Length ran, so passing shows that the second expression
        // is skipped once the seed decides the result.
        Assert.True(LinqExpressionExtensions.True<string>().Or(s => s.Length > 0).Compile()(null!));
        Assert.False(LinqExpressionExtensions.False<string>().And(s => s.Length > 0).Compile()(null!));
    }
}
