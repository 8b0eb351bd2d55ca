/*
 * Checks that Sort reorders an ObservableCollection in place, raising only Move notifications, as
 * a stable sort by key.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using IDEA.Extensions.ObservableCollections;

namespace IDEA.Extensions.Tests;

public class ObservableCollectionExtensionsTests
{
    [Fact]
    public void SortMovesItemsInPlaceAndKeepsTiesInOrder()
    {
        var collection = new ObservableCollection<string> { "b1", "a0", "c1", "d0" };
        // Fails the test if any change is raised as anything other than a move, such as a reset.
        collection.CollectionChanged += (_, e) => Assert.Equal(NotifyCollectionChangedAction.Move, e.Action);
        collection.Sort(s => s[1]);
        Assert.Equal(new[] { "a0", "d0", "b1", "c1" }, collection);
        var numbers = new ObservableCollection<int> { 1, 0, 3, 0, 3 };
        numbers.Sort(n => n);
        Assert.Equal(new[] { 0, 0, 1, 3, 3 }, numbers);
    }
}
