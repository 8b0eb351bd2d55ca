/*
 * Runs a short demo of the IDEA.Extensions helpers, printing one result per line from a string
 * dictionary, a hex string, a number, a list and a word array.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using IDEA.Extensions;

// The invariant culture makes the printed numbers use a dot as the decimal separator, whatever the
// machine's culture is.
CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;

var settings = new Dictionary<string, string> { ["mac"] = "00:1a:2B:3c:4D:5e", ["port"] = "8080", ["enabled"] = "1" };

Console.WriteLine($"mac bytes:  {settings.GetByteArrayValue("mac")!.Base64Encode()} (Base64)");
Console.WriteLine($"port:       {settings.GetValue<int, string>("port")}");
Console.WriteLine($"enabled:    {settings.GetValue<bool, string>("enabled")}");
Console.WriteLine($"hex pairs:  {"001a2b3c4d5e".AddSpaceBetweenHexBytes()}");
Console.WriteLine($"current:    {0.0047.ToEngineering("A")}");
Console.WriteLine($"average:    {new List<double> { 1.5, 2.5, 5 }.GetSignalAverage()}");
Console.WriteLine($"longest:    {QueryExtensions.MaxBy(new[] { "pear", "banana", "fig" }, s => s.Length)}");
Console.WriteLine($"title:      {"extensions".FirstCharToUpper()}");
