/*
 * Creates an instance by reflection, using the public instance constructor whose parameters fit
 * the given types, with values passed in the same order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace IDEA.Extensions;

public static class ObjectExtensions
{
    public static object GetObject(this Type definedType,  
        IEnumerable<Type> parameterTypes, 
        IEnumerable<object> parameterValues)
    {
        // GetConstructor returns null when no constructor fits, and the Invoke call then throws
        // NullReferenceException.
        var constructor = definedType.GetConstructor(parameterTypes.ToArray());
        var parameters = parameterValues.ToArray();
        
        return constructor.Invoke(parameters);
    }
}
