/*
 * Merges detected decoder and encoder entries into one entry per codec name. The first entry seen
 * for a name is stored and then changed in place: it and every later entry with that name each add
 * one Profile holding their CodecProfile, and their ColorFormats, passed through PrefixWith(" "),
 * are appended to its ColorFormats text. Entries whose names fail IsNotEmpty are dropped. The
 * AddProfile overloads do the same array growth for encoders and decoders.
 */
using Emby.Codecs.Common.DetectModel;
using Emby.Media.Common.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Emby.Codecs.Vaapi.Detection
{
    /// <summary>
    /// Class CodecAggregator.
    /// </summary>
    static class CodecAggregator
    {
        /// <summary>
        /// Aggregates the decoders.
        /// </summary>
        /// <param name="sourceDecoders">The source decoders.</param>
        /// <returns>List&lt;Decoder&gt;.</returns>
        public static List<Decoder> AggregateDecoders(IEnumerable<Decoder> sourceDecoders)
        {
            Dictionary<string, Decoder> codecDictionary = new();
            foreach (Decoder d in sourceDecoders)
            {
                if (d.CodecName.IsNotEmpty())
                {

                    // The first entry for a name also goes through the profile and color-format
                    // steps below, so it contributes to itself. For example, entries named h264
                    // with profiles Main, High and Main give one decoder with three profiles:
                    // Main, High, Main. Duplicates are kept.
                    if (!codecDictionary.TryGetValue(d.CodecName, out Decoder existingDecoder))
                    {
                        codecDictionary.Add(d.CodecName, d);
                        existingDecoder = d;
                    }

                    AddProfile(existingDecoder, d.CodecProfile);

                    // The text is only concatenated, so repeated formats are kept.
                    existingDecoder.ColorFormats += d.ColorFormats.PrefixWith(" ");
                }
            }

            // Returns the first-seen objects, which now carry the merged data.
            return codecDictionary.Values.ToList();
        }

        /// <summary>
        /// Aggregates the encoders.
        /// </summary>
        /// <param name="sourceEncoders">The source encoders.</param>
        /// <returns>List&lt;Encoder&gt;.</returns>
        public static List<Encoder> AggregateEncoders(IEnumerable<Encoder> sourceEncoders)
        {
            Dictionary<string, Encoder> codecDictionary = new();
            foreach (Encoder e in sourceEncoders)
            { 
                if (e.CodecName.IsNotEmpty())
                {
                    // Mirrors the decoder path: the first encoder for a name is stored and
                    // receives every later profile and color format.
                    if (!codecDictionary.TryGetValue(e.CodecName, out Encoder existingEncoder))
                    {
                        codecDictionary.Add(e.CodecName, e);
                        existingEncoder = e;
                    }

                    AddProfile(existingEncoder, e.CodecProfile);

                    existingEncoder.ColorFormats += e.ColorFormats.PrefixWith(" ");
                }
            }

            return codecDictionary.Values.ToList();
        }

        /// <summary>
        /// Adds the profile.
        /// </summary>
        /// <param name="encoder">The encoder.</param>
        /// <param name="codecProfile">The codec profile.</param>
        private static void AddProfile(Encoder encoder, string codecProfile)
        {
            // A null Profiles array is replaced first so Concat has a source. Each call then
            // builds a new array one element longer.
            if (encoder.Profiles == null)
            {
                encoder.Profiles = System.Array.Empty<Profile>();
            }

            Profile p = new() { ProfileName = codecProfile };
            encoder.Profiles = encoder.Profiles.Concat(new[] { p }).ToArray();
        }

        /// <summary>
        /// Adds the profile.
        /// </summary>
        /// <param name="decoder">The decoder.</param>
        /// <param name="codecProfile">The codec profile.</param>
        private static void AddProfile(Decoder decoder, string codecProfile)
        {
            // Same null guard as the encoder overload.
            if (decoder.Profiles == null)
            {
                decoder.Profiles = Array.Empty<Profile>();
            }

            Profile p = new() { ProfileName = codecProfile };
            decoder.Profiles = decoder.Profiles.Concat(new[] { p }).ToArray();
        }
    }
}
