/*
 * Provides enum helpers that read AliasesAttribute and DescriptionAttribute from enum fields
 * through reflection. It also offers small string helpers, a reflection-based property comparer
 * for sorting bound lists, and a null-tolerant join. Alias lookups match case-insensitively and
 * scan every enum value on each call. CreateAliasMap builds a dictionary once for repeated lookups
 * and rejects duplicate aliases.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using MediaBrowser.Model.Attributes;
using MediaBrowser.Model.Extensions;

namespace Emby.TV.Dtv.Model.Common;

public static class Extensions
{
    /// <summary>
    /// Returns null for null or whitespace input and for an unknown alias. If several values
    /// declare the same alias, the first in Enum.GetValues order wins.
    /// </summary>
    public static T? EnumFromAlias<T>(string value) where T : struct, Enum
    {
        if (string.IsNullOrWhiteSpace(value))
            return null;
        var names = FindByAlias<T>(value);

        return names.Any() ? names.First() : (T?)null;
    }

    /// <summary>
    /// Aliases take precedence over member names. Enum.TryParse ignores case and also accepts
    /// numeric strings, so "5" yields (T)5 even when no member has that value.
    /// </summary>
    public static T? EnumFromStringOrAlias<T>(string value) where T : struct, Enum
    {
        if (string.IsNullOrWhiteSpace(value))
            return null;

        var names = FindByAlias<T>(value);
        if (names.Any())
        {
            return names.First();
        }

        if (Enum.TryParse(value, true, out T result))
        {
            return result;
        }

        return null;
    }

    /// <summary>
    /// Looks up the enum field named by ToString. Returns null when that field has no
    /// AliasesAttribute.
    /// </summary>
    public static IList<string>? GetAliases(this Enum enumValue)
    {
        var attribute = GetFirstAttribute<AliasesAttribute>(
            enumValue.GetType().GetField(enumValue.ToString() ?? string.Empty)
            );

        return attribute?.Aliases?.ToList();
    }

    /// <summary>
    /// Keys compare case-insensitively, so "Sat" and "SAT" on different values, or on the same
    /// value, throw the duplicate ArgumentException. Null and empty aliases are skipped.
    /// </summary>
    public static Dictionary<string, T> CreateAliasMap<T>() where T : Enum
    {
        var map = new Dictionary<string, T>(StringComparer.OrdinalIgnoreCase);

        foreach (T value in Enum.GetValues(typeof(T)))
        {
            var aliases = value.GetAliases();
            if (aliases != null)
            {
                foreach (var alias in aliases)
                {
                    if (!string.IsNullOrEmpty(alias))
                    {
                        if (map.ContainsKey(alias))
                        {
                            throw new ArgumentException($"CreateAliasMap: Duplicate alias found: {alias}");
                        }
                        map.Add(alias, value);
                    }
                }
            }
        }

        return map;
    }

    public static string GetDescription(this Enum enumValue)
    {
        // Falls back to the enum name when the field has no DescriptionAttribute.
        return GetFirstAttribute<DescriptionAttribute>(enumValue.GetType().GetField(enumValue.ToString() ?? string.Empty))?.Description ?? enumValue.ToString() ?? string.Empty;
    }

    /// <summary>
    /// Follows only the InnerException chain and returns ex itself when there is none.
    /// </summary>
    public static Exception GetInnermost(this Exception ex)
    {
        while (ex.InnerException != null)
        {
            ex = ex.InnerException;
        }

        return ex;
    }

    /// <summary>
    /// Works on a null receiver, because extension methods allow it and IsNullOrEmpty treats null
    /// as empty.
    /// </summary>
    public static bool IsNotEmpty(this string value)
    {
        return !string.IsNullOrEmpty(value);
    }

    public static bool IsEmpty(this string value)
    {
        return string.IsNullOrEmpty(value);
    }

    public static bool IsEmptyOrEquals(this string value, string compareTo)
    {
        // Null or empty counts as a match for any compareTo.
        return string.IsNullOrEmpty(value) || value.EqualsIgnoreCase(compareTo);
    }

    /// <summary>
    /// For example, "abc".PrefixWith("-") gives "-abc". Null or empty input gives an empty string,
    /// not the bare prefix.
    /// </summary>
    public static string PrefixWith(this string value, string prefix)
    {
        if (!string.IsNullOrEmpty(value))
            return $"{prefix}{value}";
        return string.Empty;
    }

    private static IList<T> FindByAlias<T>(string aliasName) where T : Enum
    {
        var result = new List<T>();
        foreach (Enum type in Enum.GetValues(typeof(T)))
        {
            if (type.GetAliases()?.Contains(aliasName, StringComparer.OrdinalIgnoreCase) == true)
            {
                // Parses the member name back into T to turn the non-generic Enum into the generic
                // type.
                result.Add((T)Enum.Parse(typeof(T), type.ToString()));
            }
        }
        return result;
    }

    private static T? GetFirstAttribute<T>(MemberInfo type) where T : Attribute
    {
        // Inherited attributes are ignored, and only the first match is returned.
        var attribs = type.GetCustomAttributes(typeof(T), false);
        return attribs.Length > 0 ? (T)attribs[0] : null;
    }
}

/// <summary>
/// Sorts by a property through Comparer&lt;PropertyType&gt;.Default, resolved by reflection from
/// the type of the current sort property.
/// </summary>
public class PropertyComparer<T> : IComparer<T>
{
    /// <summary>
    /// Comparer&lt;PropertyType&gt;.Default, used through the non-generic interface so that boxed
    /// values from PropertyDescriptor can be passed in.
    /// </summary>
    private System.Collections.IComparer comparer;
    private PropertyDescriptor propertyDescriptor;
    /// <summary>
    /// Holds 1 for ascending and -1 for descending. It multiplies each comparison result.
    /// </summary>
    private int reverse;

    public PropertyComparer(PropertyDescriptor property, ListSortDirection direction)
    {
        this.propertyDescriptor = property;
        Type comparerForPropertyType = typeof(Comparer<>).MakeGenericType(property.PropertyType);
        this.comparer = (System.Collections.IComparer)comparerForPropertyType.InvokeMember("Default", BindingFlags.Static | BindingFlags.Public | BindingFlags.GetProperty, null, null, null);
        this.SetListSortDirection(direction);
    }

    public int Compare(T? x, T? y)
    {
        // The comparison result is multiplied by reverse. For example, property values 3 and 5
        // compare negative when ascending and positive when descending. A property type that is
        // not comparable makes the default comparer throw here, not in the constructor.
        return this.reverse * this.comparer.Compare(this.propertyDescriptor.GetValue(x), this.propertyDescriptor.GetValue(y));
    }

    /// <summary>
    /// Lets one comparer instance be reused when the sort column or direction changes.
    /// </summary>
    public void SetPropertyAndDirection(PropertyDescriptor descriptor, ListSortDirection direction)
    {
        this.SetPropertyDescriptor(descriptor);
        this.SetListSortDirection(direction);
    }

    private void SetPropertyDescriptor(PropertyDescriptor descriptor)
    {
        this.propertyDescriptor = descriptor;
        Type comparerForPropertyType = typeof(Comparer<>).MakeGenericType(descriptor.PropertyType);
        this.comparer = (System.Collections.IComparer)comparerForPropertyType.InvokeMember("Default", BindingFlags.Static | BindingFlags.Public | BindingFlags.GetProperty, null, null, null);
    }

    private void SetListSortDirection(ListSortDirection direction)
    {
        this.reverse = direction == ListSortDirection.Ascending ? 1 : -1;
    }
}

public static class StringExtensions
{
    public static string JoinToString<T>(this IEnumerable<T>? list, string delimiter = ", ")
    {
        if (list == null)
            return string.Empty;

        // Null elements are dropped. For example, [1, null, 3] gives "1, 3". A null list gives an
        // empty string.
        var stringList = list.Where(e => e != null).Select(e => e.ToString());

        return string.Join(delimiter, stringList);
    }
}
