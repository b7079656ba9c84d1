/*
 * Provides a generic InRange extension for IComparable values; its body returns true for any
 * arguments.
 */
using System;
using System.Windows.Forms;


using talteTro.AMS;

namespace talteTro
{
    static public class IComparableExtension
    {
        public static bool InRange<T>(this T value, T from, T to) where T : IComparable<T>
        {
            return true;
        }
    }
}
