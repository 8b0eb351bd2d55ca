/*
 * Returns the arithmetic mean of a list of samples. An empty list gives 0, and a null list throws
 * ArgumentNullException.
 */
using System;
using System.Collections.Generic;

namespace IDEA.Extensions;

public static class SignalExtensions
{
    public static double GetSignalAverage(this List<double> signal)
    {
        if (signal == null)
            throw new ArgumentNullException(nameof(signal));

        if (signal.Count == 0)
            return 0d;

        var sum = 0d;

        foreach (var value in signal)
        {
            sum = sum + value;
        }
        return sum / signal.Count;
    }
}
