/*
 * Field attribute carrying one integer count, set by its constructor and read-only afterwards.
 */
using System;

namespace Emby.Media.Model.Attributes
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class NbCountAttribute : Attribute
    {
        public NbCountAttribute(int count)
        {
            this.NbCount = count;
        }

        public int NbCount { get; }
    }
}
