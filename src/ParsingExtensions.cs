/*
 * Converts strings to typed values through TypeDescriptor converters. Parse(string, Type) is the
 * core that the generic Parse, both TryParse methods and the integer-to-bool helpers all route
 * through. The Try variants turn any failure into false. A fallback lets integers be read as
 * booleans.
 */
using System;
using System.ComponentModel;

namespace IDEA.Extensions;

public static class ParsingExtensions
{
    public static object Parse(this string value, Type type)
    {
        if (type == default)
            throw new ArgumentNullException(nameof(type));
        
        var converter = TypeDescriptor.GetConverter(type);
        if (converter == null)
            throw new InvalidOperationException($"Could not get a valid converter for data type: {type}");

        // A null conversion result throws inside the try, so it reaches the same catch. For bool
        // targets any failure retries the text as an integer: "1" fails BooleanConverter, then
        // parses as 1 and gives true, while "0" gives false. If the retry also fails, its
        // exception replaces the original one.
        try
        {
            var convertedValue = converter.ConvertFromString(value);
            return convertedValue ?? throw new InvalidOperationException($"Could not convert read value with data type: {type}");
        }
        catch (Exception)
        {
            if (type == typeof(bool))
                return value.ParseIntToBool();
            
            throw;
        }
    }
    
    /// <summary>
    /// Casts the boxed result, so a converter that returns a different type causes
    /// InvalidCastException.
    /// </summary>
    public static T Parse<T>(this string value) => (T) value.Parse(typeof(T));
    
    public static bool TryParseIntToBool(this string value, out bool newValue)
    {
        if (value.TryParse<int>(out var newIntValue) == false)
        {
            newValue = false;
            return false;
        }
        
        // Any nonzero integer, including a negative one, counts as true.
        newValue = newIntValue != default;    
        return true;
    }
    
    public static bool ParseIntToBool(this string value) => value.Parse<int>() != default;
    
    /// <summary>
    /// Every exception is swallowed, so whenever false is returned, the out value is default for T.
    /// </summary>
    public static bool TryParse<T>(this string value, out T newValue)
    {
        try
        {
            newValue = value.Parse<T>();
            return true;
        }
        catch (Exception)
        {
            newValue = default;
            return false;
        }
    }
    
    public static bool TryParse(this string value, Type type, out object? newValue)
    {
        if (type == default)
            throw new ArgumentNullException(nameof(type));

        try
        {
            newValue = value.Parse(type);
            return true;
        }
        catch (Exception)
        {
            newValue = default;
            return false;

        }
    }
}
