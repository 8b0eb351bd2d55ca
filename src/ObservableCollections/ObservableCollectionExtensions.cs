/*
 * Sorts an ObservableCollection in place through Move calls, so bound views see individual moves
 * instead of a reset.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace IDEA.Extensions.ObservableCollections;

public static class ObservableCollectionExtensions
{
    public static void Sort<T, U>(this ObservableCollection<T> collection, Func<T, U> sortCondition)
    {
        if (collection.Count == 0)
            return;
        
        var sortableList = collection.OrderBy(x => sortCondition(x)).ToList();
        for (var i = 0; i < sortableList.Count; i++)
        {
            // Searching from i skips positions already filled, so equal items are placed in their
            // stable OrderBy order. Each Move raises a CollectionChanged notification.
            collection.Move(collection.ToList().IndexOf(sortableList[i], i), i);
        }
    }
}
