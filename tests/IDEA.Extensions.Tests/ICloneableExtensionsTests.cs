/*
 * Checks the cloning helpers, which copy each item of a sequence, or a single object, through
 * ICloneable.Clone.
 */
namespace IDEA.Extensions.Tests;

public class ICloneableExtensionsTests
{
    private class Box(int value) : ICloneable
    {
        public int Value { get; } = value;
        /// <summary>
        /// Negative values make Clone return a string, to test a clone of the wrong type.
        /// </summary>
        public object Clone() => Value < 0 ? "not a box" : new Box(Value);
    }

    [Fact]
    public void GetCopyClonesEachItem()
    {
        var source = new[] { new Box(1), new Box(2) };
        var copies = source.GetCopy().ToArray();
        Assert.Equal(new[] { 1, 2 }, copies.Select(b => b.Value));
        // Box does not override Equals, so Contains compares references, and this shows each copy
        // is a new instance.
        Assert.DoesNotContain(copies, source.Contains);
        Assert.Empty(((Box[]?)null).GetCopy());
    }

    [Fact]
    public void GetCopyOrDefaultGivesNullForNullOrForeignClone()
    {
        var box = new Box(3);
        Assert.NotSame(box, box.GetCopyOrDefault());
        Assert.Equal(3, box.GetCopyOrDefault()!.Value);
        Assert.Null(((Box?)null).GetCopyOrDefault());
        Assert.Null(new Box(-1).GetCopyOrDefault());
    }
}
