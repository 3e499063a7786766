/*
 * Abstract base for a media stream description, with attributes that group members into Stream,
 * Timing, Tags and Other categories and hide some from display. Subclasses supply CodecName, the
 * parts of the short description and a typed copy. Clone routes through CloneCore so each subclass
 * returns its own type. Each subclass copy constructor chains to the protected copy constructor
 * here, which copies the shared members before the subclass copies its own.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Types;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.Serialization;

namespace Emby.Media.Model.Streams {
	public abstract class StreamBase : ICloneable
	{
		private const string CatStream = "Stream";
		private const string CatTiming = "Timing";
		private const string CatTags = "Tags";

		/// <summary>
		/// StreamType and OriginalStream are get-only, so a constructor is the only place they can
		/// be set.
		/// </summary>
		protected StreamBase(MediaStreamType streamType, MediaStream originalStream) {
			StreamType = streamType;
			OriginalStream = originalStream;
		}

		/// <summary>
		/// Copies shared members. OriginalStream and SideDataJson are shared references, but tags
		/// are rebuilt as new MediaTag objects so that editing the copy's tag entries leaves the
		/// source's untouched.
		/// </summary>
		protected StreamBase(StreamBase source) {
			StreamType = source.StreamType;
			OriginalStream = source.OriginalStream;

			Index = source.Index;
			
			Id = source.Id;
			CodecTag = source.CodecTag;
			Pid = source.Pid;
			TimeBase = source.TimeBase;
			StartTime = source.StartTime;
			Duration = source.Duration;
			StartPts = source.StartPts;
			DurationTs = source.DurationTs;
			IsDefault = source.IsDefault;
			IsForced = source.IsForced;
			IsHearingImpaired = source.IsHearingImpaired;
			Title = source.Title;
			DisplayTitle = source.DisplayTitle;
			Language = source.Language;
			Comment = source.Comment;
			ParsingErrors = source.ParsingErrors;
			SideDataJson = source.SideDataJson;
			IsExternal = source.IsExternal;
			// AllTags already holds the empty list from its initializer when this body runs, so
			// Add is safe here.
			foreach (var tag in source.AllTags) {
				AllTags.Add(new MediaTagList.MediaTag(tag.Tag, tag.Value));
			}
		}
		
		[Category(CatStream), DisplayAttribute(Name = "Index", Description = "Index of the stream in the container")]
		public int Index { get; set; }

		[Category(CatStream), DisplayAttribute(Name = "ID", Description = "Stream ID")]
		public string Id { get; set; }
		
		[Category(CatStream), DisplayAttribute(Name = "Stream Type", Description = "Type of the stream")]
		public MediaStreamType StreamType { get; }
		
		[Category(CatStream), DisplayAttribute(Name = "Codec", Description = "Name of the stream Codec")]
		public abstract string CodecName { get; }

		[Category(CatStream), DisplayAttribute(Name = "Codec Tag", Description = "4CC codec tag string")]
		public string CodecTag { get; set; }

		[Category(CatStream), DisplayAttribute(Name = "PID", Description = "MPEG Program ID")]
		public string Pid { get; set; }

		/// <summary>
		/// Browsable(false) hides it from attribute-driven display, and any use of it raises an
		/// obsolete warning at compile time.
		/// </summary>
		[Category(CatTiming), Browsable(false), Obsolete("ffprobe doeesn't provide this anymore."), DisplayAttribute(Name = "Codec Time Base", Description = "The codec time base")]
		public Rational? CodecTimeBase { get; set; }
		
		[Category(CatTiming), DisplayAttribute(Name = "Stream Time Base", Description = "The time base of the stream")]
		public Rational? TimeBase { get; set; }

		[Category(CatTiming), DisplayAttribute(Name = "Start Time", Description = "The start time of the stream")]
		public TimeSpan? StartTime { get; set; }
		
		[Category(CatTiming), DisplayAttribute(Name = "Duration", Description = "The duration of the stream")]
		public TimeSpan? Duration { get; set; }
		
		[Category(CatTiming), DisplayAttribute(Name = "Start PTS", Description = "The start PTS (Presentation Time Stamp)")]
		public long? StartPts { get; set; }
		
		[Category(CatTiming), DisplayAttribute(Name = "Duration PTS", Description = "The duration in PTS (Presentation Time Stamp)")]
		public long? DurationTs { get; set; }

		[Category(CatTags), DisplayAttribute(Name = "Is Default", Description = "Indicates the default stream")]
		public bool IsDefault { get; set; }

		[Category(CatTags), DisplayAttribute(Name = "Is Forced", Description = "Indicates whether the stream should be forced")]
		public bool IsForced { get; set; }

		[Category(CatTags), DisplayAttribute(Name = "Is Hearing Impaired", Description = "Indicates whether the stream is Hearing Impaired")]
		public bool IsHearingImpaired { get; set; }

		[Category(CatTags), DisplayAttribute(Name = "Title", Description = "Value of the title tag")]
		public string Title { get; set; }

		public string DisplayTitle { get; set; }

		[Category(CatTags), DisplayAttribute(Name = "Language", Description = "Value of the language tag")]
		public string Language { get; set; }

		[Category(CatTags), DisplayAttribute(Name = "Comment", Description = "Value of the comment tag")]
		public string Comment { get; set; }

		[Category(CatTags), DisplayAttribute(Name = "All Tags", Description = "All tags of the media stream")]
		public MediaTagList AllTags { get; set; } = new MediaTagList();
		
		[Category("Other")]
		public JsonString SideDataJson { get; set; }

		[Category("Other")]
		public string ParsingErrors { get; set; }

		[Browsable(false)]
		public bool IsExternal { get; set; }
		
		[Browsable(false)]
		public MediaStream OriginalStream { get; }

		/// <summary>
		/// Keeps only the parts that pass IsNotEmpty and joins them with ", ". It returns null
		/// rather than an empty string when none remain. For example, parts "Type: Text" and
		/// "720x480" give "Type: Text, 720x480".
		/// </summary>
		public virtual string GetShortDescription()
		{
			var bits = GetShortDescriptionBits().Where(e => e.IsNotEmpty()).ToList();
			return bits.Count > 0 ? string.Join(", ", bits) : null;
		}
		
		/// <summary>
		/// Raw parts for GetShortDescription. They may include empty entries, which are dropped
		/// there.
		/// </summary>
		public abstract List<string> GetShortDescriptionBits();
		
		protected abstract StreamBase CloneCore();

		/// <summary>
		/// Implements ICloneable. The result is typed as object, so callers cast it back to the
		/// subclass that CloneCore produced.
		/// </summary>
		public object Clone() {
			return CloneCore();
		}
	}
}
