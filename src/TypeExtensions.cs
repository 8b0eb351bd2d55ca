using System;

namespace IDEA.Extensions;

public static class TypeExtensions
{
    /// <summary>
    /// True for reference types and for Nullable&lt;T&gt;.
    /// </summary>
    public static bool IsOfNullableType(this Type type)
    {
        return type.IsValueType == false || Nullable.GetUnderlyingType(type) != default;
    }
    
    /// <summary>
    /// Requires an exact runtime type match, so subclasses and interface implementations give
    /// false. A Nullable&lt;T&gt; type accepts a boxed T.
    /// </summary>
    public static bool AcceptsValue(this Type type, object? value)
    {
        if (value == default)
            return type.IsOfNullableType();
        
        return value.GetType() == (Nullable.GetUnderlyingType(type) ?? type);
    }
}
