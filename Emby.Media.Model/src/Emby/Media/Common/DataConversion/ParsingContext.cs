using System;
using System.Collections.Generic;
using Emby.Media.Model.Streams;
using MediaBrowser.Model.Entities;

namespace Emby.Media.Common.DataConversion
{
    /// <summary>
    /// Collects the values a parser could not understand; on Dispose they are written, one per
    /// line, into the target stream's ParsingErrors (left as it was when there are none).
    /// </summary>
    public sealed class ParsingContext : IDisposable
    {
        private readonly List<string> errors = new List<string>();
        private readonly StreamBase targetStream;

        public ParsingContext(StreamBase targetStream)
        {
            this.targetStream = targetStream;
        }

        public ParsingContext(MediaStream sourceStream, StreamBase targetStream)
            : this(targetStream)
        {
        }

        public bool HasParsingErrors => errors.Count > 0;

        public void AddParsingError(string propertyName, Type type, string value)
        {
            errors.Add($"{propertyName}: '{value}' is not a valid {type.Name}");
        }

        public void Dispose()
        {
            if (HasParsingErrors)
            {
                targetStream.ParsingErrors = string.Join(Environment.NewLine, errors);
            }
        }
    }
}
