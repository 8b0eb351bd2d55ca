/*
 * Checks AddOrReplace, which overwrites an existing key, and the getters that turn a stored string
 * into bytes or into a typed value.
 */
namespace IDEA.Extensions.Tests;

public class DictionaryExtensionsTests
{
    /// <summary>
    /// xUnit builds a new test class instance for each test, so this data starts fresh every time.
    /// </summary>
    private readonly Dictionary<string, string> values = new() { ["mac"] = "0A FF", ["port"] = "42", ["bad"] = "zz" };

    [Fact]
    public void AddOrReplaceAddsThenOverwrites()
    {
        var dictionary = new Dictionary<string, int>();
        dictionary.AddOrReplace("a", 1);
        dictionary.AddOrReplace("a", 2);
        Assert.Equal(2, dictionary["a"]);
        Assert.Throws<ArgumentNullException>(() => ((IDictionary<string, int>)null!).AddOrReplace("a", 1));
    }

    [Fact]
    public void GetByteArrayValueReadsHexInOrder()
    {
        Assert.Equal(new byte[] { 0x0A, 0xFF }, values.GetByteArrayValue("mac"));
        Assert.Throws<ArgumentException>(() => values.GetByteArrayValue("none"));
        Assert.Null(values.GetByteArrayValue("none", false));
        // The false argument only softens a missing key; text that is not hex still throws.
        Assert.Throws<InvalidOperationException>(() => values.GetByteArrayValue("bad", false));
    }

    [Fact]
    public void GetValueParsesToTheRequestedType()
    {
        Assert.Equal(42, values.GetValue<int, string>("port"));
        Assert.Throws<ArgumentException>(() => values.GetValue<int, string>("none"));
        Assert.Equal(0, values.GetValue<int, string>("none", false));
        // As with the byte getter, an unparsable value throws even with the missing-key check
        // turned off.
        Assert.Throws<ArgumentException>(() => values.GetValue<int, string>("bad", false));
    }
}
