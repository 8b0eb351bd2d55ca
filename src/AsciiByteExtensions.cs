/*
 * Converts between the ASCII codes of hexadecimal digit characters and the 4-bit values they stand
 * for, one byte at a time. Each method is the inverse of the other over its sixteen accepted
 * inputs.
 */
using System;

namespace IDEA.Extensions;

public static class AsciiByteExtensions
{
    /// <summary>
    /// Accepts only the codes for '0'-'9' and uppercase 'A'-'F'. Lowercase letters and every other
    /// byte throw ArgumentException, with the byte shown as two hex digits. Example: 0x41 ('A')
    /// gives 0xA.
    /// </summary>
    public static byte AsciiToHex(this byte intVal)
    {
        return intVal switch
        {
            0x30 => 0x0,
            0x31 => 0x1,
            0x32 => 0x2,
            0x33 => 0x3,
            0x34 => 0x4,
            0x35 => 0x5,
            0x36 => 0x6,
            0x37 => 0x7,
            0x38 => 0x8,
            0x39 => 0x9,
            0x41 => 0xA,
            0x42 => 0xB,
            0x43 => 0xC,
            0x44 => 0xD,
            0x45 => 0xE,
            0x46 => 0xF,
            _    => throw new ArgumentException($"Cannot convert from ASCII to Hex. '{intVal:X2}'.", nameof(intVal))
        };
    }

    /// <summary>
    /// Accepts only 0x0 to 0xF and always produces uppercase letters, so 0xB gives 0x42 ('B'). Any
    /// larger value throws.
    /// </summary>
    public static byte HextoAscii(this byte hexValue)
    {
        return hexValue switch
        {
            0x0 => 0x30,
            0x1 => 0x31,
            0x2 => 0x32,
            0x3 => 0x33,
            0x4 => 0x34,
            0x5 => 0x35,
            0x6 => 0x36,
            0x7 => 0x37,
            0x8 => 0x38,
            0x9 => 0x39,
            0xA => 0x41,
            0xB => 0x42,
            0xC => 0x43,
            0xD => 0x44,
            0xE => 0x45,
            0xF => 0x46,
            _   => throw new ArgumentException($"Cannot convert from Hex to ASCII. '{hexValue:X2}'.", nameof(hexValue))
        };
    }
}
