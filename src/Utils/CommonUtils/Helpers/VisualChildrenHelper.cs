/*
 * Searches a WPF visual tree depth-first and yields descendants of a given type lazily.
 * FindVisualChild returns the first one in that order. A SortedList extension also looks for a key
 * that matches within a tolerance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;

public static class VisualChildrenHelper
    {
        public static IEnumerable<T> FindVisualChildren<T>(DependencyObject depObj) where T : DependencyObject
        {
            if (depObj != null)
            {
                // Pre-order: each child is yielded before its own descendants, and depObj itself
                // is never yielded.
                for (int i = 0; i < VisualTreeHelper.GetChildrenCount(depObj); i++)
                {
                    DependencyObject child = VisualTreeHelper.GetChild(depObj, i);
                    if (child != null && child is T)
                    {
                        yield return (T)child;
                    }

                    // Every level adds a nested iterator, so deep trees cost more per item
                    // returned.
                    foreach (T childOfChild in FindVisualChildren<T>(child))
                    {
                        yield return childOfChild;
                    }
                }
            }
        }

        public static childItem FindVisualChild<childItem>(DependencyObject obj) where childItem : DependencyObject
        {
            // Because the search is lazy, it stops at the first match and returns null when the
            // subtree has none.
            foreach (childItem child in FindVisualChildren<childItem>(obj))
            {

                return child;
            }
            return null;
        }
    }
    public static class SortedListExtensions
    {
        public static bool ContainsKeyApproximately<TValue>(this SortedList<Double, TValue> list
                                            , double key
                                            , double tolerance
                                            , out double tolerantKey)
        {
            // An exact match is tried first by binary search, and it is returned as it is.
            if (list.ContainsKey(key))
            {
                tolerantKey = key;
                return true;
            }
            else
            {
                // Keys are scanned in ascending order, so the smallest key in the tolerance window
                // wins, not the nearest: with keys 1.0 and 1.05, key 1.04 and tolerance 0.1, the
                // result is 1.0.
                var closeKeys = list.Keys.Where(x => Math.Abs(x - key) <= tolerance);
                if (closeKeys.Any())
                {
                    tolerantKey = closeKeys.First();
                    return true;
                }
            }
            // NaN marks that no key fell within the tolerance.
            tolerantKey = Double.NaN;
            return false;
        }
    }
