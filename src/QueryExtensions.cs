using System;
using System.Collections.Generic;
using System.Linq;

namespace IDEA.Extensions;

/// <summary>
/// Finds the element with the largest or smallest key, and returns default for a null or empty
/// collection.
/// </summary>
public static class QueryExtensions
{
    public static T? MaxBy<T>(this IEnumerable<T> collection, Func<T, IComparable> expression)
    {
        if (collection == null || collection.Any() == false) 
            return default;

        if (collection.Count() == 1) 
            return collection.First();

        // The strict > keeps the earlier element on ties. The key selector runs twice per
        // comparison. The source may be enumerated by Any, Count and Aggregate.
        return collection.Aggregate(
            (max, current) => 
                expression(current).CompareTo(expression(max)) > 0 ? current : max);
    }

    public static T? MinBy<T>(this IEnumerable<T> collection, Func<T, IComparable> expression)
    {
        if (collection == null || collection.Any() == false) 
            return default;

        if (collection.Count() == 1) 
            return collection.First();

        // The strict < likewise keeps the first of several equal minima.
        return collection.Aggregate(
            (min, current) =>
                expression(current).CompareTo(expression(min)) < 0 ? current : min);
    }
}
