using System;
using System.Collections.Generic;
using System.Linq;
using Emby.Web.GenericEdit.Common;

namespace Emby.WinInteropPlayer.Options.Core;

/// <summary>
/// SelectOptionsList class.
/// </summary>
public class SelectOptionsList : List<EditorSelectOption>, IEquatable<SelectOptionsList>
{
    #region Constructors and Destructors

    public SelectOptionsList()
    {
    }

    public SelectOptionsList(IEnumerable<EditorSelectOption> collection)
        : base(collection)
    {
    }

    #endregion

    #region Operators and Interface Members

    /// <summary>The ==.</summary>
    /// <param name="left">The left.</param>
    /// <param name="right">The right.</param>
    /// <returns>The ==.</returns>
    public static bool operator == (
        SelectOptionsList left,
        SelectOptionsList right)
    {
        // Static Equals handles null on either side before reaching the virtual Equals.
        return Equals(left, right);
    }

    /// <summary>The !=.</summary>
    /// <param name="left">The left.</param>
    /// <param name="right">The right.</param>
    /// <returns>The !=.</returns>
    public static bool operator != (
        SelectOptionsList left,
        SelectOptionsList right)
    {
        return !Equals(left, right);
    }

    /// <summary>
    /// The equals.
    /// </summary>
    /// <param name="other">
    /// The other.
    /// </param>
    /// <returns>
    /// The equals.
    /// </returns>
    public bool Equals(SelectOptionsList other)
    {
        // Lists are equal only when they have the same length and equal items in the same order.
        if (other == null
            || this.Count != other.Count)
        {
            return false;
        }

        for (var index = 0; index < this.Count; index++)
        {
            if (!this[index].Equals(other[index]))
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// The equals.
    /// </summary>
    /// <param name="obj">
    /// The obj.
    /// </param>
    /// <returns>
    /// The equals.
    /// </returns>
    public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }

        if (ReferenceEquals(this, obj))
        {
            return true;
        }

        // Requires the exact runtime type, so a subclass instance never equals a base instance.
        if (obj.GetType() != this.GetType())
        {
            return false;
        }
        return this.Equals((SelectOptionsList)obj);
    }

    /// <summary>
    /// Order-sensitive hash, for example items hashing 1 then 2 give (17*31+1)*31+2 = 16366. The
    /// arithmetic may overflow silently. Mutating the list changes the hash.
    /// </summary>
    public override int GetHashCode()
    {
        var hashCode = 17;

        foreach (var item in this)
        {
            hashCode = (hashCode * 31) + item.GetHashCode();
        }

        return hashCode;
    }

    #endregion
}
