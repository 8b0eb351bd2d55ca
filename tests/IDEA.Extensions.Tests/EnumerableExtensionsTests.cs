/*
 * Checks the sequence helpers: pairwise iteration of two sequences, depth-first flattening of a
 * tree, chunking into fixed-size groups, and testing whether all elements are equal.
 */
using System.Collections;

namespace IDEA.Extensions.Tests;

public class EnumerableExtensionsTests
{
    private class Node(string name, params Node[] children)
    {
        public string Name { get; } = name;
        /// <summary>
        /// A leaf stores null rather than an empty array, so the flattening test also covers a
        /// selector that returns null.
        /// </summary>
        public Node[]? Children { get; } = children.Length == 0 ? null : children;
    }

    private class NeverEqual : IEqualityComparer
    {
        /// <summary>
        /// new hides the static object.Equals(object, object); this comparer calls no pair equal,
        /// so even identical elements fail.
        /// </summary>
        public new bool Equals(object? x, object? y) => false;
        public int GetHashCode(object obj) => 0;
    }

    [Fact]
    public void IterateActionPairsUpToTheShorterSequence()
    {
        var pairs = new List<string>();
        new[] { 1, 2, 3 }.IterateAction(new[] { "a", "b" }, (n, s) => pairs.Add($"{n}{s}"));
        Assert.Equal(new[] { "1a", "2b" }, pairs);
    }

    [Fact]
    public void ToRecursiveOrderListPutsChildrenAfterTheirParent()
    {
        var tree = new[]
        {
            new Node("A", new Node("a1", new Node("aa1"), new Node("aa2")), new Node("a2")),
            new Node("B", new Node("b1", new Node("bb1"))),
            new Node("C"),
        };
        // Each node is followed by its whole subtree before its next sibling, as in a preorder
        // walk.
        var order = tree.ToRecursiveOrderList(n => n.Children!).Select(n => n.Name);
        Assert.Equal("A a1 aa1 aa2 a2 B b1 bb1 C", string.Join(" ", order));
        // The helper is expected to throw InvalidCastException when the selector gives a reversed
        // sequence instead of the node's array.
        Assert.Throws<InvalidCastException>(() => tree.ToRecursiveOrderList(n => n.Children!.Reverse()));
    }

    [Fact]
    public void ChunkByGroupsByIndexAndThrowsLazilyOnZero()
    {
        var chunks = Enumerable.Range(1, 7).ChunkBy(3).Select(c => c.ToArray()).ToArray();
        Assert.Equal(new[] { new[] { 1, 2, 3 }, new[] { 4, 5, 6 }, new[] { 7 } }, chunks);
        // Nothing is thrown here; the zero size fails only once ToList enumerates the chunks.
        var zero = Enumerable.Range(1, 2).ChunkBy(0);
        Assert.Throws<DivideByZeroException>(() => zero.ToList());
    }

    [Fact]
    public void HasEqualElementsComparesWithTheFirst()
    {
        Assert.True(Array.Empty<int>().HasEqualElements());
        Assert.True(new[] { 2, 2, 2 }.HasEqualElements());
        Assert.False(new[] { 2, 2, 3 }.HasEqualElements());
        Assert.True(new[] { 2, 2 }.HasEqualElements(EqualityComparer<int>.Default));
        Assert.False(new[] { 2, 2 }.HasEqualElements(new NeverEqual()));
    }
}
