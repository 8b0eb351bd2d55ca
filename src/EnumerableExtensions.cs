/*
 * Sequence helpers: walking two sequences in step, flattening a tree through a child-collection
 * property, fixed-size chunking, and an all-equal test.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace IDEA.Extensions;

public static class EnumerableExtensions
{
    /// <summary>
    /// Stops at the end of the shorter sequence. Once the first enumerator is exhausted, the second
    /// is not advanced.
    /// </summary>
    public static void IterateAction<T1, T2>(this IEnumerable<T1> first, IEnumerable<T2> second, Action<T1, T2> action)
    {
        using var one = first.GetEnumerator();
        using var two = second.GetEnumerator();
        
        while (one.MoveNext() && two.MoveNext())
        {
            action(one.Current, two.Current); 
        }
    } 
    
    /// <summary>
    /// childCollection must be a plain property access such as x =&gt; x.Children, or the casts
    /// throw. Items are dequeued breadth-first but inserted at computed positions. Example: roots A
    /// and B, where A has children A1 and A2. A goes to 0 and B to 1. A1 starts a new depth, which
    /// resets the sibling counter, so it goes to 1. A2 goes to 2. The result is A, A1, A2, B.
    /// </summary>
    public static List<T> ToRecursiveOrderList<T>(this IEnumerable<T> collection,
        Expression<Func<T, IEnumerable<T>>> childCollection)
    {
        var list = new List<T>();
        var queue = new Queue<(int Position, T Item, int Depth)>(collection.Select(i => (0, i, 0)));

        var siblingPosition = 0;
        var parentDepth = 0;
            
        var info = (PropertyInfo)((MemberExpression)childCollection.Body).Member;
        while (queue.Count > 0)
        {
            var (parentPosition, item, depth) = queue.Dequeue();

            if (depth != parentDepth) 
                siblingPosition = 0;

            var position = (parentPosition + siblingPosition++);
            list.Insert(position, item);

            // A null child collection is treated as empty.
            var value = info.GetValue(item, null) as IEnumerable<T> ?? Enumerable.Empty<T>();
            
            foreach (var innerItem in value)
                queue.Enqueue((position + 1, innerItem, depth + 1));
            parentDepth = depth;
        }
            
        return list;
    }
    
    /// <summary>
    /// Groups by index divided by chunkSize, so 5 items with size 2 give chunks of 2, 2 and 1.
    /// chunkSize must be positive. GroupBy reads the whole source when enumeration starts.
    /// </summary>
    public static IEnumerable<IEnumerable<T>> ChunkBy<T>(this IEnumerable<T> source, int chunkSize)
    {
        return source.Select((x, i) => new { Index = i, Value = x })
            .GroupBy(x => x.Index / chunkSize)
            .Select(x => x.Select(v => v.Value));
    }
    
    /// <summary>
    /// Empty and single-element sequences give true. Each later element is compared with the first.
    /// When a comparer is given, an element must match under both the comparer and Equals.
    /// </summary>
    public static bool HasEqualElements<T>(this IEnumerable<T> sequence, IEqualityComparer? comparer = default) where T : struct, IComparable
    {
        T? firstElement = default;

        foreach (var element in sequence)
        {
            if (firstElement.HasValue == false)
                firstElement = element;
            else
            {
                if (comparer != default && comparer.Equals(firstElement, element) == false)
                    return false;
                
                if (element.Equals(firstElement) == false)
                    return false;
            }
        }

        return true;
    }
}
