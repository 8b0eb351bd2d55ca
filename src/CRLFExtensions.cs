/*
 * Strips any run of trailing carriage returns and line feeds, in any order, from a string.
 */
using System;

namespace IDEA.Extensions;

public static class CRLFExtensions
{
    public static string? DeCRLF(this string str) => str.TrimEnd(new[] { '\r', '\n' });
}
