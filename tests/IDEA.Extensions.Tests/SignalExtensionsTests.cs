/*
 * Checks GetSignalAverage: (1 + 2 + 6) / 3 = 3, an empty list averages to 0, and a null list
 * throws.
 */
namespace IDEA.Extensions.Tests;

public class SignalExtensionsTests
{
    [Fact]
    public void AveragesAndHandlesEmptyAndNull()
    {
        Assert.Equal(3d, new List<double> { 1, 2, 6 }.GetSignalAverage());
        Assert.Equal(0d, new List<double>().GetSignalAverage());
        Assert.Throws<ArgumentNullException>(() => ((List<double>)null!).GetSignalAverage());
    }
}
