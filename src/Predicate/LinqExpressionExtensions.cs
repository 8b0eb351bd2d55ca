/*
 * Combines predicate expressions into one expression tree. True and False act as seeds, and And
 * and Or join further predicates onto them.
 */
using System;
using System.Linq;
using System.Linq.Expressions;

namespace IDEA.Extensions.Predicate;

public static class LinqExpressionExtensions
{
    /// <summary>
    /// True suits And chains and False suits Or chains, because each seed leaves the combined
    /// result unchanged.
    /// </summary>
    public static Expression<Func<T, bool>> True<T>() { return (f => true); }
    public static Expression<Func<T, bool>> False<T>() { return (f => false); }

    public static Expression<Func<T, bool>> Or<T>(this Expression<Func<T, bool>> expr1, Expression<Func<T, bool>> expr2)
    {
        // Wraps expr2 in an invocation that receives expr1's parameter, so the result keeps a
        // single parameter without rewriting expr2's body. OrElse short-circuits, so expr2 is
        // skipped when expr1 is true.
        var invokedExpr = Expression.Invoke(expr2, expr1.Parameters.Cast<Expression>());
        return Expression.Lambda<Func<T, bool>>
            (Expression.OrElse(expr1.Body, invokedExpr), expr1.Parameters);
    }
    public static Expression<Func<T, bool>> And<T>(this Expression<Func<T, bool>> expr1, Expression<Func<T, bool>> expr2)
    {
        var invokedExpr = Expression.Invoke(expr2, expr1.Parameters.Cast<Expression>());
        return Expression.Lambda<Func<T, bool>>
            (Expression.AndAlso(expr1.Body, invokedExpr), expr1.Parameters);
    }
}
