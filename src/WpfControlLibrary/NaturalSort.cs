/*
 * Replaces a DataGrid column's built-in sort with a natural, digit-aware string sort, turned on
 * per DataGridTextColumn by the attached IsEnabled property. Turning the flag on hooks the owning
 * grid's Sorting event. Each header click then flips the column's direction and installs a
 * comparer chain as the view's CustomSort. The chain reads the SortMemberPath property of every
 * row as a string, compares the strings with the Windows logical comparison, adapts them to the
 * non-generic IComparer the view needs, and reverses them for descending order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;

namespace WpfControlLibrary
{
    public static class NaturalSort
    {
        /// <summary>
        /// Defaults to false; only a change to true on a DataGridTextColumn does anything.
        /// </summary>
        public static readonly DependencyProperty IsEnabledProperty =
            DependencyProperty.RegisterAttached("IsEnabled", typeof(bool), typeof(NaturalSort),
            new PropertyMetadata(false, OnIsEnabledChanged));

        public static void SetIsEnabled(DependencyObject element, bool value)
        {
            element.SetValue(IsEnabledProperty, value);
        }

        public static bool GetIsEnabled(DependencyObject element)
        {
            return (bool)element.GetValue(IsEnabledProperty);
        }

        private static void OnIsEnabledChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var column = d as DataGridTextColumn;
            if (column is null) { return; }

            if ((bool)e.NewValue == true)
            {
                // The grid lookup is queued on the dispatcher instead of running inline, so it
                // happens after the current work, when the column can already have an owning grid;
                // if none is found, the column stays unhooked.
                column.Dispatcher.BeginInvoke(new Action(() =>
                {
                    var dataGrid = GetParentDataGrid(column);
                    if (dataGrid != null)
                    {
                        // Removing the handler before adding it keeps exactly one subscription per
                        // grid when several columns enable the flag. Setting the flag back to
                        // false never unhooks, so the handler rechecks the flag on every click.
                        dataGrid.Sorting -= OnDataGridSorting;
                        dataGrid.Sorting += OnDataGridSorting;
                    }
                }));
            }
        }

        private static DataGrid GetParentDataGrid(DataGridColumn column)
        {
            // Reads DataGridColumn's non-public owner field by reflection; the result is null if
            // the field is absent or unset.
            var fieldInfo = typeof(DataGridColumn).GetField("_dataGridOwner", BindingFlags.NonPublic | BindingFlags.Instance);
            if (fieldInfo == null) return null;
            return fieldInfo.GetValue(column) as DataGrid;
        }

        private static void OnDataGridSorting(object sender, DataGridSortingEventArgs e)
        {
            var dataGrid = sender as DataGrid;
            if (e.Column is not DataGridTextColumn column) { return; }
            if (!GetIsEnabled(column)) { return; }

            // Marking the event handled stops the grid's default sort from also running.
            e.Handled = true;

            var view = CollectionViewSource.GetDefaultView(dataGrid.ItemsSource) as ListCollectionView;
            if (view == null) { return; }

            // Any state other than Ascending, including the unsorted null, becomes Ascending: the
            // first click gives Ascending, the second Descending, the third Ascending again.
            var direction = e.Column.SortDirection == ListSortDirection.Ascending
                ? ListSortDirection.Descending
                : ListSortDirection.Ascending;

            e.Column.SortDirection = direction;

            var naturalComparer = new NaturalComparer<object>(obj => GetPropertyValueAsString(obj, column.SortMemberPath));
            var comparer = new ObjectComparerWrapper(naturalComparer);
            // Descending order reuses the same comparer with its arguments swapped; assigning
            // CustomSort makes the ListCollectionView sort through it.
            if (direction == ListSortDirection.Ascending)
                view.CustomSort = comparer;
            else
                view.CustomSort = new ReverseComparer(comparer);
        }

        private static string GetPropertyValueAsString(object obj, string name)
        {
            // Only a plain public instance property name is looked up, so a dotted path such as
            // Address.City finds nothing; a missing property and a null value both give an empty
            // string.
            var propInfo = obj.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance);

            if (propInfo == null) { return string.Empty; }

            var value = propInfo.GetValue(obj, null);
            return value?.ToString() ?? string.Empty;
        }
    }

    public sealed class NaturalComparer<T> : System.Collections.Generic.IComparer<T>
    {
        private readonly Func<T, string> _selector;
        private readonly System.Collections.Generic.IComparer<string> _stringComparer;

        public NaturalComparer(Func<T, string> selector)
            : this(selector, NaturalStringComparer.Instance)
        {
        }

        public NaturalComparer(Func<T, string> selector, System.Collections.Generic.IComparer<string> stringComparer)
        {
            if (selector == null) throw new ArgumentNullException(nameof(selector));
            _selector = selector;
            _stringComparer = stringComparer ?? NaturalStringComparer.Instance;
        }

        public int Compare(T x, T y)
        {
            // A null row yields a null string without calling the selector.
            var sx = x is not null ? _selector(x) : null;
            var sy = y is not null ? _selector(y) : null;
            return _stringComparer.Compare(sx, sy);
        }
    }

    internal class ReverseComparer : IComparer
    {
        private readonly IComparer _inner;
        public ReverseComparer(IComparer inner) { _inner = inner; }
        public int Compare(object x, object y) => _inner.Compare(y, x);
    }

    public class NaturalStringComparer : IComparer<string>
    {
        public static readonly NaturalStringComparer Instance = new NaturalStringComparer();

        [System.Runtime.InteropServices.DllImport("shlwapi.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern int StrCmpLogicalW(string psz1, string psz2);

        public int Compare(string x, string y)
        {
            // With a null on either side the culture comparison decides, which puts null before
            // any string; otherwise StrCmpLogicalW compares digit runs as numbers, so item2 sorts
            // before item10.
            if (x == null || y == null) return string.Compare(x, y, StringComparison.CurrentCulture);
            return StrCmpLogicalW(x, y);
        }
    }

    /// <summary>
    /// Wraps a generic comparer so it can be used where an IComparer (non-generic)
    /// is required (for example WPF's CustomSort).
    /// </summary>
    public class ObjectComparerWrapper : IComparer
    {
        private readonly IComparer<object> _inner;

        public ObjectComparerWrapper(IComparer<object> inner)
        {
            if (inner == null) throw new ArgumentNullException(nameof(inner));
            _inner = inner;
        }

        public int Compare(object x, object y) => _inner.Compare(x, y);
    }
}
