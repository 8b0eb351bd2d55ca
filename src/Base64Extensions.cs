/*
 * Wraps Convert's base64 methods and treats strings as UTF-8 text on the way in and after
 * decoding.
 */
using System;
using System.Text;

namespace IDEA.Extensions;

public static class Base64Extensions
{
    public static string Base64Encode(this string plainText) => 
        Convert.ToBase64String(Encoding.UTF8.GetBytes(plainText));
    
    public static string Base64Encode(this byte[] payload) => 
        Convert.ToBase64String(payload);
    
    /// <summary>
    /// Input that is not valid base64 makes FromBase64String throw FormatException. Decoded bytes
    /// that are not valid UTF-8 are replaced, not rejected.
    /// </summary>
    public static string Base64Decode(this string base64EncodedData)
    {
        var base64EncodedBytes = Convert.FromBase64String(base64EncodedData);
        return Encoding.UTF8.GetString(base64EncodedBytes);
    }
}
