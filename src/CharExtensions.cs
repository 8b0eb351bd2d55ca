/*
 * Classifies characters as hexadecimal digits and normalises them to uppercase. All the letter
 * checks rest on one unsigned range test.
 */
using System;

namespace IDEA.Extensions;

public static class CharExtensions
{
    public static bool IsHex(this char c) => Char.IsDigit(c) || c.IsHexLetter();
    
    /// <summary>
    /// On failure hex is set to a space. Char.IsDigit accepts any Unicode decimal digit, so such
    /// digits also pass through unchanged.
    /// </summary>
    public static bool TryGetUppercaseHex(this char c, out char hex)
    {
        if(Char.IsDigit(c) || c.IsUpperHexLetter())
        {
            hex = c;
            return true;
        }
        else if (c.IsLowerHexLetter())
        {
            hex = Char.ToUpper(c);
            return true;
        }
        else
        {
            hex = ' ';
            return false;
        }
    }
    
    public static bool IsHexLetter(this char c) => c.IsLowerHexLetter() || c.IsUpperHexLetter();
    public static bool IsLowerHexLetter(this char c) => c.IsInRange('a', 'f');
    public static bool IsUpperHexLetter(this char c) => c.IsInRange('A', 'F');
    /// <summary>
    /// Subtracting min and casting to uint makes characters below min wrap to large values, so one
    /// comparison covers both bounds. 'c' gives 2 &lt;= 5, while '0' wraps far above 5.
    /// </summary>
    private static bool IsInRange(this char c, char min, char max) => (uint) (c - min) <= (uint) (max - min);
}
