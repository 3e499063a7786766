/*
 * Holds the entries of an HLS master playlist and builds them by parsing loaded text lines. Parse
 * walks LoadedContent once and collects tags and their attributes into a pending entry made by
 * CreateNewEntry. Each URI line completes that entry, which AddEntry stores before a fresh one is
 * started. IsValid is set once the header check passes and is cleared by malformed lines, but
 * parsing carries on, so the result covers the whole file. Reset prepares an empty list tied to a
 * local file, so entries added afterwards have their URIs passed through Helpers.RelativeFilePath
 * against its directory.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using Emby.TV.Dtv.Hls.Common;
using Emby.TV.Dtv.Hls.PlayLists.Encryption;
using Emby.TV.Dtv.Hls.PlayLists.Entries;
using Emby.TV.Dtv.Hls.PlayLists.Enums;
using Emby.TV.Dtv.Hls.PlayLists.Properties;
using Emby.TV.Dtv.Hls.PlayLists.Tags;
using MediaBrowser.Model.Logging;

namespace Emby.TV.Dtv.Hls.PlayLists
{
    public class MasterPlayList : PlayListBase
    {
        /// <summary>
        /// Backing store, reached by subclasses through the virtual Entries property.
        /// </summary>
        readonly List<PlaylistEntryBase> entries;

        public MasterPlayList(HttpClient httpClient, ILogger logger, bool useStrictParsing = false) : base(httpClient, logger, useStrictParsing)
        {
            entries = new List<PlaylistEntryBase>();
        }

        public int EntryCount => Entries.Count;

        /// <inheritdoc />
        public override PlayListType Type => PlayListType.MASTER_PLAYLIST;
        
        /// <summary>
        /// Non-generic view of the entry store that subclasses may override; EntryCount, AddEntry,
        /// Clear, both DeleteEntry overloads, EntryFromIndex and ToStringCore all go through it.
        /// </summary>
        protected virtual IList Entries => entries;

        /// <summary>
        /// Adds an entry into playlist
        /// returns false if entry does not have content
        /// </summary>
        /// <param name="pl"></param>
        public virtual bool AddEntry(PlaylistEntryBase pl)
        {
            // Null or empty URIs are rejected before anything is stored: an error is logged, the
            // list is left unchanged and false is returned.
            if (String.IsNullOrEmpty(pl.Uri)) //Empty URI is not a valid state
            {
                Logger.Error("Empty URI");
                return false;
            }

            // The entry is stored first and its URI rewritten afterwards; both act on the same
            // reference-type object, so the stored entry sees the rewritten value.
            Entries.Add(pl);
            // The URI goes through Helpers.RelativeFilePath with UrlBase only for lists loaded
            // from a file path (IsURL false and Url set, as after Reset); URL-based lists keep
            // URIs as given.
            if (!IsURL && !String.IsNullOrEmpty(Url)) // IF list is from a file and have valid path
                pl.Uri = Helpers.RelativeFilePath(pl.Uri, UrlBase);
            return true;
        }
        
        public List<PlaylistEntryBase> GetEntryList()
        {
            // Returns a new list, so callers can change it without affecting the playlist.
            return entries.ToList();
        }
        
        public override void Clear()
        {
            // Base state is cleared first, then the list is marked invalid, not URL-based and
            // empty; Reset relies on this before it sets its own values.
            base.Clear();
            IsValid = false;
            IsURL = false;
            Entries.Clear();
        }

        public void DeleteEntry(int index)
        {
            // Indexes at or beyond the count are ignored rather than throwing.
            if (index < Entries.Count)
                Entries.RemoveAt(index);
        }

        public void DeleteEntry(PlaylistEntryBase playList)
        {
            Entries.Remove(playList);
        }

        public PlaylistEntryBase EntryFromIndex(int index)
        {
            // An index past the end returns null instead of throwing.
            if (index >= Entries.Count)
                return null;
            return Entries[index] as PlaylistEntryBase;
        }

        public void Reset(string filename, int version = 3)
        {
            // Starts an empty, valid playlist for a local file. For a relative "lists/a.m3u8", Url
            // becomes the file's absolute path and UrlBase its directory with a trailing
            // separator, e.g. ".../lists/", which AddEntry then uses for its path handling.
            Clear();
            IsValid = true;
            Version = version;
            var file = new FileInfo(filename);
            Url = file.FullName;
            UrlBase = $"{file.DirectoryName}{Path.DirectorySeparatorChar}";
        }

        /// <summary>
        /// Factory for the pending entry in Parse; overriding it to return a PlaylistEntryVariant
        /// is what lets STREAM_INF attributes be stored.
        /// </summary>
        protected virtual PlaylistEntryBase CreateNewEntry()
        {
            return new PlaylistEntry();
        }

        //Source RFC8216 4.1 Playlist File (https://tools.ietf.org/html/rfc8216)
        protected override bool Parse(bool logPlayList)
        {
            // The pending entry gathers tags until the next URI line.
            PlaylistEntryBase newEntry = CreateNewEntry();
            Tag engTag = Tag.EXTM3U;
            int idx = 0;
            //Playlist MUST start with correct tag
            if ((LoadedContent.Count == 0 || !GetTag(LoadedContent[0].AsSpan(), ref engTag, ref idx)) || engTag != Tag.EXTM3U)
            {
                // The first line is checked untrimmed, even in non-strict mode; empty content or
                // any other first tag fails before IsValid is ever set.
                Logger.Error("Invalid HLS playlist, does not start with #EXTM3U");
                return false;
            }

            // Valid from here on; later malformed lines clear the flag but do not stop the loop.
            IsValid = true;
            DownloadUTC = DateTimeOffset.UtcNow; //We've just processed playlist acquired from DownloadURL
            // urlStart marks the first raw line belonging to the pending entry, so ParsedText can
            // be rebuilt from it.
            var urlStart = 0;
            for (var lineIndex = 0; lineIndex < LoadedContent.Count; lineIndex++)
            {
                ReadOnlySpan<char> span = LoadedContent[lineIndex];
                // Non-strict mode trims each line before it is classified; the raw line is still
                // what gets logged and stored in Uri and ParsedText.
                if(!Strict)
                    span = span.Trim();

                if (logPlayList)
                    Logger.Info("Playlist: {0}", LoadedContent[lineIndex]); //Spit file in log

                // A URI line completes the pending entry; lines that are neither URIs nor
                // recognised tags, such as comments or blank lines, are skipped.
                if (IsURI(span))
                {//Must indicate whit variant playlist this URI belongs to (must have STREAM_INF). RFC8216 4.3.4.2
                    newEntry.Uri = LoadedContent[lineIndex];
                    try
                    {
                        var uri = new Uri(newEntry.Uri, UriKind.RelativeOrAbsolute);
                        if (uri.IsAbsoluteUri)
                        {//We care about the links only
                            // For absolute URIs only, digits from the last path segment go into
                            // UrlStreamId; a malformed URI is logged and the entry is still added.
                            newEntry.UrlStreamId = PropertyParser.ParseFileNameDigits(uri.Segments?.LastOrDefault());
                        }
                    }
                    catch (Exception e)
                    {
                        Logger.ErrorException("Error parsing 'UrlStreamId'", e);
                    }
                    
                    switch (lineIndex - urlStart)
                    {
                        case 0:
                            newEntry.ParsedText = LoadedContent[urlStart];
                            break;
                        case 1:
                            newEntry.ParsedText = LoadedContent[urlStart] + "\r\n" + LoadedContent[urlStart + 1];
                            break;
                        case 2:
                            newEntry.ParsedText = LoadedContent[urlStart] + "\r\n" + LoadedContent[urlStart + 1] + "\r\n" + LoadedContent[urlStart+2];
                            break;
                        default:
                            newEntry.ParsedText = string.Join("\r\n", LoadedContent.Skip(urlStart).Take(lineIndex - urlStart + 1));
                            break;
                    }

                    AddEntry(newEntry);
                    // A fresh entry, and urlStart just past this line, begin the next block, so
                    // tags never carry over between entries.
                    newEntry = CreateNewEntry();
                    urlStart = lineIndex + 1;
                }
                else if (GetTag(span, ref engTag, ref idx))
                {
                    // HasTags records each tag kind once per entry, wherever it appears.
                    if (!newEntry.HasTags.Contains(engTag))
                        newEntry.HasTags.Add(engTag);
                    // idx, set by GetTag, is where the tag's data begins.
                    var data = span.Slice(idx).Trim(); // Remove leading white spaces to the first data character and trailing spas from the remaining tag data
                    switch (engTag)
                    {           
                        case Tag.EXTM3U: //HLS playlist must start with this tag _only_ on the first playlist line
                            // A repeated EXTM3U is tolerated unless strict mode is on and it is
                            // not on the first line.
                            if (!Strict || lineIndex == 0)
                                break; 
                            Logger.Error("Misplaced: {0}", LoadedContent[lineIndex]);
                            IsValid = false;
                            break;
                        case Tag.VERSION:
                        { //EXT-X-VERSION:<n> MUST quote "this tag" as {#EXT-X-VERSION:<n>}//For single variant stream (without alternate video / subtitle) emit only with 3 or higher. 
                            // A parsable value always updates Version; an unparsable one
                            // invalidates the list only in strict mode.
                            var parsed = int.TryParse(data.ToString(), out var ver);
                            if (parsed)
                                Version = ver;
                            if (!Strict || parsed)
                                break; //Tag has valid version specified
                            Logger.Error("Invalid HLS playlist version: {0}", LoadedContent[lineIndex]);
                            IsValid = false;
                            break;
                        }
                        case Tag.EXTINF:
                        {//EXTINF:<DURATION>,[<TITLE>]
                            // Duration ends at the first comma or at an earlier space; the text
                            // from there up to the comma holds properties, and the text after the
                            // comma is the title. Example: "-1 tvg-id=\"x\",News" gives comma 13,
                            // space 2, duration 2, titleStart 14, properties " tvg-id=\"x\"" (11
                            // chars) and title "News".
                            var indexDelimiter = data.IndexOf(',');
                            var indexWhiteSpace = data.IndexOf(' ');

                            var duration = indexDelimiter > 0 ? indexDelimiter : data.Length;
                            if (indexWhiteSpace > 0 && indexWhiteSpace < duration)
                                duration = indexWhiteSpace;
                        
                            var titleStart = 0;
                            if(indexDelimiter != -1)
                                titleStart = indexDelimiter + 1;
                            else if (indexWhiteSpace != -1)
                                titleStart = indexWhiteSpace + 1;

                            // Stops when nothing follows the duration: no comma or space leaves
                            // titleStart at 0, and a leading comma leaves duration at the full
                            // length. For "10.0,Live", duration 4 and titleStart 5 pass, giving
                            // empty properties and the title "Live".
                            if (titleStart <= duration)
                                break;

                            var properties = data.Slice(duration, titleStart - duration - 1);
                            newEntry.ParseProperties(properties, Logger);
                            newEntry.Title = data.Slice(titleStart).Trim().ToString();
                            break;
                        }
                        case Tag.EXTGRP:
                            // An empty group name invalidates the list whether or not strict mode
                            // is on.
                            if (!data.IsEmpty)
                            {
                                newEntry.Group = data.ToString();
                            }
                            else
                            {
                                Logger.Error("Invalid EXTGRP line {0}", LoadedContent[lineIndex]);
                                IsValid = false;
                            }
                            break;
                        case Tag.STREAM_INF:
                            {
                                // Variant attributes are stored only when CreateNewEntry produced
                                // a PlaylistEntryVariant; otherwise the tag is only recorded in
                                // HasTags.
                                if (!(newEntry is PlaylistEntryVariant entryVariant))
                                    break;

                                var attributes = new TagAttributes(data);
                                entryVariant.Bandwidth = attributes.GetUIntValue("BANDWIDTH");
                                entryVariant.AverageBandwidth = attributes.GetUIntValue("AVERAGE-BANDWIDTH");
                                // FRAME-RATE is kept in thousandths, e.g. 29.97 becomes 29970; the
                                // int cast drops any further fraction.
                                entryVariant.FrameRate = (int)(attributes.GetDoubleValue("FRAME-RATE") * 1000);
                                // RESOLUTION is split on x of either case, e.g. "1920x1080" sets
                                // Width 1920 and Height 1080; a missing value, or one that does
                                // not give exactly two parts, leaves both unchanged.
                                var resolution = attributes.Value("RESOLUTION", string.Empty).Split(new []{'x', 'X'}, StringSplitOptions.RemoveEmptyEntries);
                                if (resolution.Length == 2)
                                {
                                    if (int.TryParse(resolution[0], out var width))
                                        entryVariant.Width = width;
                                    if (int.TryParse(resolution[1], out var height))
                                        entryVariant.Height = height;
                                }
                                entryVariant.Codecs = attributes.Value("CODECS");
                                entryVariant.Hdcp = attributes.Value("HDCP-LEVEL");
                                entryVariant.VideoRange = attributes.Value("VIDEO-RANGE");
                                entryVariant.Video = attributes.Value("VIDEO");
                                entryVariant.Audio = attributes.Value("AUDIO");
                                entryVariant.Subtitles = attributes.Value("SUBTITLES");
                                entryVariant.ClosedCaptions = attributes.Value("CLOSED-CAPTIONS");
                                break;
                            }
                        case Tag.KEY:
                        {
                            var attributes = new TagAttributes(data);
                            // A missing METHOD counts as NONE. Any other method than NONE or
                            // AES-128, or AES-128 without a URI, throws ArgumentException out of
                            // Parse instead of only invalidating the list.
                            var method = attributes.Value("METHOD", "NONE");
                            EncryptionInfo ei;
                            switch (method)
                            {
                                case "NONE":
                                    ei = null;
                                    break;
                                case "AES-128":
                                    ei = new EncryptionInfo { Method = EncryptionMethod.Aes128 };
                                    break;
                                default:
                                    throw new ArgumentException($"Unsupported HLS Encryption: {method}");
                            }
                            if (ei == null)
                                break;
                            ei.Uri = attributes.Value("URI");
                            if(String.IsNullOrEmpty(ei.Uri))
                                throw new ArgumentException("HLS Encryption: Missing URI");
                            ei.IV = attributes.Value("IV");
                            ei.KeyFormat = attributes.Value("KEYFORMAT");
                            ei.KeyFormatVersions = attributes.Value("KEYFORMATVERSIONS");
                            break;
                        }
                        // Known tags are only recorded in HasTags and unknown ones get a warning;
                        // neither affects IsValid.
                        case Tag.BYTERANGE:
                        case Tag.DISCONTINUITY:
                        case Tag.MAP:
                        case Tag.PROGRAM_DATE_TIME:
                        case Tag.DATERANGE:
                        case Tag.DISCONTINUITY_SEQUENCE:
                        case Tag.I_FRAMES_ONLY:
                        case Tag.MEDIA:
                        case Tag.I_FRAME_STREAM_INF:
                        case Tag.SESSION_DATA:
                        case Tag.SESSION_KEY:
                        case Tag.INDEPENDENT_SEGMENTS:
                        case Tag.START:
                        case Tag.DEFINE:
                            break; //These are known tags that are ignored here
                        default:
                            Logger.Warn("MasterPlayList: Unexpected Tag: "+engTag); // Validate that we don't miss something and include it later.
                            break;
                    }
                }
            }
            return IsValid;
        }

        protected override void ToStringCore(StringBuilder sb)
        {
            // Appends the entry count, e.g. ", 3 media playlists".
            sb.AppendFormat(", {0:D} media playlists", Entries.Count);
        }
    }
}
