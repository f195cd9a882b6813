/*
 * Holds a string array for COM callers. Every change replaces Value with a new array.
 */
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System;
using System.Linq;

[ClassInterface(ClassInterfaceType.AutoDual)]
[ComVisible(true)]
public class StringArray {
    /// <summary>
    /// Starts as an empty array, so Count, Join and the other methods work before anything is
    /// added.
    /// </summary>
    public string[] Value { get; set; } = new string[]{};

    public StringArray() {
    }

    public StringArray(IEnumerable<string> value) {
        Value = value.ToArray();
    }

    public string Get(int index) {
        return Value[index];
    }

    /// <summary>
    /// Add and Prepend copy the whole array and return this, so calls can be chained.
    /// </summary>
    public StringArray Add(string value) {
        Value = Value.Append(value).ToArray();
        return this;
    }

    public StringArray Prepend(string value) {
        Value = Value.Prepend(value).ToArray();
        return this;
    }

    /// <summary>
    /// Appends in place, unlike Distinct, Skip and Take, which return new instances and leave this
    /// one unchanged.
    /// </summary>
    public void AddArray(StringArray array) {
        Value = Value.Concat(array.Value).ToArray();
    }

    public string Join(string separator) {
        return string.Join(separator, Value);
    }

    public int Count() {
        return Value.Count();
    }

    public bool Contains(string value) {
        return Value.Contains(value);
    }

    public override string ToString() {
        return string.Join(" ", Value);
    }

    public StringArray Distinct() {
        return new StringArray(Value.Distinct());
    }

    public StringArray Skip(int count) {
        return new StringArray(Value.Skip(count));
    }

    public StringArray Take(int count) {
        return new StringArray(Value.Take(count));
    }

    public void Clear() {
        Value = new string[]{};
    }

    public bool HasIntersection(StringArray arr) {
        // True if any element of this array also appears in arr. It scans arr once for each
        // element.
        return Value.Any(x => arr.Contains(x));
    }
}
