/*
 * Attaches a single integer, NbCount, to a field; the value is stored exactly as passed, with no
 * range check.
 */
using System;

namespace Emby.Server.MediaEncoding.Codecs.Common.Attributes
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class NbCountAttribute : Attribute
    {
        public NbCountAttribute(int count)
        {
            NbCount = count;
        }

        public int NbCount { get; }
    }
}
