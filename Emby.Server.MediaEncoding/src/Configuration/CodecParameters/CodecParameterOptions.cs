/*
 * Holds per-codec setting strings in a list keyed by codec id and gives dictionary-like lookup by
 * id. Ids are matched with ordinal, case-sensitive string equality.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Emby.Server.MediaEncoding.Configuration.CodecParameters
{
    public sealed class CodecParameterOptions
    {
        public CodecParameterOptions()
        {
            CodecPlaybackParameters = [];
        }

        public List<CodecParameterSetting> CodecPlaybackParameters { get; set; }

        /// <summary>
        /// Check if the specified codec id exists.
        /// </summary>
        /// <param name="key"> The codec id. </param>
        /// <returns> True if exists. </returns>
        // ReSharper disable once UnusedMember.Global
        public bool ContainsKey(string key)
        {
            return CodecPlaybackParameters.Any(e => e.CodecId == key);
        }

        public CodecParameterSetting? this[string key]
        {
            get => CodecPlaybackParameters.FirstOrDefault(e => e.CodecId == key);
            set
            {
                // The setter replaces rather than appends. A value whose id differs from the key
                // throws. Otherwise every entry with that id is removed, so afterwards the list
                // holds exactly one entry for it, placed at the end.
                if (value!.CodecId != key)
                {
                    throw new InvalidOperationException("Indexer key does not match codec id");
                }

                CodecPlaybackParameters.RemoveAll(e => e.CodecId == key);
                CodecPlaybackParameters.Add(value);
            }
        }

        public class CodecParameterSetting
        {
            public string CodecId { get; set; }

            public string SettingString { get; set; }
        }
    }
}
