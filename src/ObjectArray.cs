/*
 * Wraps a growable list of arbitrary objects for COM callers. The typed Values overload lets .NET
 * code read the contents back as a specific type.
 */
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System;
using System.Linq;
using System.Collections;

[ClassInterface(ClassInterfaceType.AutoDual)]
[ComVisible(true)]
public class ObjectArray {

    private readonly List<object> list = new List<object>();

    public ObjectArray() {}

    public ObjectArray(IEnumerable values) : this() {
        foreach (var val in values) {
            list.Add(val);
        }
    }

    public void Add(object value) {
        list.Add(value);
    }

    public int Count() {
        return list.Count();
    }

    public object[] Values() {
        // Returns a new array, so changes to it do not reach the list.
        return list.ToArray();
    }

    public T[] Values<T>() {
        // Cast throws InvalidCastException if any element is not a T.
        return list.Cast<T>().ToArray();
    }
}
