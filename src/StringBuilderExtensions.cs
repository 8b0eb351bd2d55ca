/*
 * StringBuilder helpers for suffix testing, checking emptiness, and appending bytes as uppercase
 * hex with no separators.
 */
using System;
using System.Text;

namespace IDEA.Extensions;

public static class StringBuilderExtensions
{
    /// <summary>
    /// An empty builder or empty value gives false. The last characters are compared before the
    /// lengths are checked. The loop then works backwards from the second-last character: builder
    /// "abc" with value "bc" checks 'c', then 'b', and returns true.
    /// </summary>
    public static bool EndsWith(this StringBuilder builder, string value)
    {
        if (value == null)
            throw new ArgumentNullException(nameof(value));

        if (builder.Length == 0 || value.Length == 0)
            return false;
        
        if (value[^1] != builder[^1])
            return false;

        if (builder.Length < value.Length)
            return false;
        
        for (var i = 2; i <= value.Length; i++)
        {
            if (value[^i] != builder[^i])
                return false;
        }
        
        return true;
    }
    
    public static bool IsEmpty(this StringBuilder builder) => 
        builder.Length == 0;
    
    public static void AppendByteContent(this StringBuilder builder, byte[]? data)
    {
        if(data == null || data.Length == 0)
            return;
        
        // BitConverter.ToString gives text such as "0A-FF". Removing the dashes appends "0AFF".
        builder.Append(BitConverter.ToString(data).Replace("-", String.Empty));
    }
    
    public static void AppendByteContent(this StringBuilder builder, byte data) => 
        builder.Append($"{data:X2}");
}
