/*
 * Picks a transformation by a boolean instead of an if statement, so calls can stay in one
 * expression chain.
 */
using System;

namespace IDEA.Extensions;

public static class ConditionalExtensions
{
    /// <summary>
    /// When predicate is false the value comes back unchanged and success is not called.
    /// </summary>
    public static T When<T>(this T value, bool predicate, Func<T, T> success)
    {
        if (predicate == false) 
            return value;

        return success(value);
    }

    public static TOut When<TIn, TOut>(this TIn value, bool predicate, Func<TIn, TOut> success, Func<TIn, TOut> fail)
    {
        if (predicate == false) 
            return fail(value);

        return success(value);
    }
}
