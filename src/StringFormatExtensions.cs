/*
 * String formatting and hex-text helpers: changing the case of the first character, spacing hex
 * digit pairs, engineering notation with SI prefixes, and parsing loosely formatted hex text into
 * bytes. HexStringToByteArray relies on ConvertToHexFormatString to normalise its input into
 * space-separated pairs before splitting.
 */
using System;
using System.Linq;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace IDEA.Extensions;

public static class StringFormatExtensions
{
    public static string FirstCharToUpper(this string input) => input.ForceFirstCharCase(true);
    public static string FirstCharToLower(this string input) => input.ForceFirstCharCase(false);

    /// <summary>
    /// Null and empty input throw. Only the first character changes case, using the current
    /// culture's ToUpper or ToLower.
    /// </summary>
    private static string ForceFirstCharCase(this string input, bool isUpper)
    {
        switch (input)
        {
            case null:
                throw new ArgumentNullException(nameof(input));
            case "":
                throw new ArgumentException($"{nameof(input)} cannot be empty", nameof(input));
            default:
                return input.First().ToString()
                            .When(isUpper, letter => letter.ToUpper(), letter => letter.ToLower())
                       + input[1..];
        }
    }

    /// <summary>
    /// Drops existing spaces and inserts one before every second kept character, so "0A0B 0C"
    /// becomes "0A 0B 0C". Characters are not checked for being hex, and a trailing odd character
    /// stays.
    /// </summary>
    public static string AddSpaceBetweenHexBytes(this string payload)
    {
        payload = payload.Trim();

        var builder = new StringBuilder();
        var count = 0;
        for (var index = 0; index < payload.Length; index++)
        {
            if (payload[index] == ' ')
                continue;

            if (count % 2 == 0 && count != 0)
                builder.Append(' ');

            builder.Append(payload[index]);
            count++;
        }

        return builder.ToString();
    }

    public static string ToEngineering(this double value, string unitName)
    {
        // Zero returns "0.0" with no unit, since Log10 of zero is negative infinity.
        if (value == 0d)
            return "0.0";

        var negValue = false;
        if (value < 0)
        {
            value = value * -1;
            negValue = true;
        }
        
        // The exponent is the power of ten rounded down to a multiple of 3. For 12345, log10 is
        // 4.09, so the exponent is 3 and the mantissa 12.345, printed as "12.345 K" followed by
        // the unit.
        var exponent = (int)(Math.Floor(Math.Log10(value) / 3) * 3);
        var mantissa = value * Math.Pow(10, -exponent);
        
        // Handles mantissas that would print as 1000.000. For 999999.9 the mantissa is 999.9999,
        // so it becomes 0.9999999 with exponent 6 and prints as "1.000 M".
        if (Math.Round(mantissa, 3) >= 1000)
        {
            mantissa = mantissa / 1000;
            exponent = exponent + 3;
        }
        
        // Exponents below -12 or above 12 throw. The message shows the value after its sign was
        // removed.
        var prefix = exponent switch
        {
            -12 => "p",
             -9 => "n",
             -6 => "μ",
             -3 => "m",
              0 => "",
              3 => "K",
              6 => "M",
              9 => "G",
             12 => "T",
            _ => throw new ArgumentOutOfRangeException(nameof(value), $"Exponent multiple of 3 not defined: {exponent}. Value: {value}")
        };

        if (negValue)
            mantissa = mantissa * -1;
        
        return String.Format("{0:##0.000} {1}{2}", mantissa, prefix, unitName);
    }

    /// <summary>
    /// Input such as "1a-2b-3" normalises to "1A 2B" and gives {0x1A, 0x2B}. With reverseArray set,
    /// the bytes come back last-first.
    /// </summary>
    public static byte[] HexStringToByteArray(this string str, bool reverseArray)
    {
        if (String.IsNullOrWhiteSpace(str))
            throw new ArgumentException($"'{nameof(str)}' cannot be null or whitespace.", nameof(str));
        
        var convertedString = ConvertToHexFormatString(str);
        if (String.IsNullOrEmpty(convertedString))
            throw new InvalidOperationException("Hex parsing resulted in an empty string.");
        
        var byteArray = Array.ConvertAll<string, byte>(Regex.Split(convertedString, " "),
            s => Byte.Parse(s, NumberStyles.HexNumber));
        
        return reverseArray ? Enumerable.Reverse(byteArray).ToArray() : byteArray;
    }
    
    public static string ConvertToHexFormatString(this string str)
    {
        if (String.IsNullOrEmpty(str))
            return String.Empty;
        
        // Uppercases the text, then deletes everything except A-F and digits. Separators vanish,
        // and the next step drops a lone trailing digit.
        str = Regex.Replace(str.ToUpper(), "[^A-F\\d]","");
        
        if (str.Length % 2 != 0)
            str = str.Remove(str.Length - 1);
        
        // The negative lookahead stops a space from being added after the final pair.
        return Regex.Replace(str, @"(?<Byte>((.){2}))(?!$)", "${Byte} ");
    }

    public static string RemoveAllWhiteSpaces(this string str) => str.Replace(" ", "");
    
}
