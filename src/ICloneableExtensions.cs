/*
 * Makes copies of cloneable reference objects, either one at a time or as a lazily evaluated
 * sequence.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace IDEA.Extensions;

public static class ICloneableExtensions
{
    /// <summary>
    /// As an iterator, this runs nothing until enumeration starts. Null or empty input yields
    /// nothing, and the source is enumerated twice. A Clone result that is not a T yields null.
    /// </summary>
    public static IEnumerable<T> GetCopy<T>(this IEnumerable<T>? srcList) where T : class, ICloneable
    {
        if(srcList == default)
            yield break;
        
        if(srcList.Any() == false)
            yield break;

        foreach (var item in srcList)
            yield return item.Clone() as T;
    }
    
    public static T? GetCopyOrDefault<T>(this T? copyableElement) where T : class, ICloneable
    {
        if (copyableElement == default)
            return default;
        
        return copyableElement.Clone() as T;
    }
}
