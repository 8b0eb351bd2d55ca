/*
 * Null-checked dictionary helpers. One writes a value whether or not the key exists. The others
 * read a string value and convert it, either from hex text to bytes or through the converter-based
 * Parse in ParsingExtensions.
 */
using System;
using System.Collections.Generic;

namespace IDEA.Extensions;

public static class DictionaryExtensions
{
    public static void AddOrReplace<T, U>(this IDictionary<T, U> dictionary, T key, U value)
    {
        if(dictionary == null)
            throw new ArgumentNullException(nameof(dictionary), $"Dictionary is null.");

        if (dictionary.ContainsKey(key) == true)
            dictionary[key] = value;
        else
            dictionary.Add(key, value);
    }
    
    /// <summary>
    /// throwOnError only covers a missing key. A value that is present but blank still throws from
    /// HexStringToByteArray. The bytes keep the order they have in the string.
    /// </summary>
    public static byte[]? GetByteArrayValue(this IDictionary<string, string> keyValues, 
        string key, 
        bool throwOnError = true)
    {
        if(keyValues == default)
            throw new ArgumentNullException(nameof(keyValues), "Dictionary is null.");
        
        if(keyValues.TryGetValue(key, out var keyValue) == false)
        {
            if(throwOnError == true)
                throw new ArgumentException($"'{key}' not found in dictionary.");
            
            return default;
        }
            
        return keyValue.HexStringToByteArray(false);
    }
    
    /// <summary>
    /// T cannot be inferred from the arguments, so callers must name both type arguments. With
    /// throwOnError false, a missing key returns default for T, but a value that fails to parse
    /// still throws.
    /// </summary>
    public static T? GetValue<T, U>(this IDictionary<U, string> keyValues, 
        U key, 
        bool throwOnError = true)
    {
        if(keyValues == default)
            throw new ArgumentNullException(nameof(keyValues), "Dictionary is null.");
        
        if(keyValues.TryGetValue(key, out var keyValue) == false)
        {
            if(throwOnError == true)
                throw new ArgumentException($"'{key}' not found in dictionary.");
            
            return default;
        }
            
        return keyValue.Parse<T>();
    }
}
