/*
 * Describes an attachment stream of a media file: its type, size in bytes, file name and MIME
 * type, on top of the shared fields in StreamBase. Each constructor fixes the stream kind to
 * Attachment. The copy constructor backs CloneCore. The display text is built from the attachment
 * type plus the inherited Language.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using MediaBrowser.Model.Entities;

namespace Emby.Media.Model.Streams
{
	public class AttachmentStream : StreamBase
	{
		private const string CatAttachment = "Attachment";

		public AttachmentStream()
			: base(MediaStreamType.Attachment, null)
		{
		}

		/// <summary>
		/// Passes the source MediaStream to the base along with the fixed Attachment kind; the
		/// parameterless form passes null instead.
		/// </summary>
		public AttachmentStream(MediaStream originalStream)
			: base(MediaStreamType.Attachment, originalStream)
		{
		}

		/// <summary>
		/// The base copies the shared fields, and the attachment fields are copied here.
		/// </summary>
		public AttachmentStream(AttachmentStream source)
			: base(source)
		{
			AttachmentType = source.AttachmentType;
			AttachmentSize = source.AttachmentSize;
			FileName = source.FileName;
			MimeType = source.MimeType;
		}

		/// <summary>
		/// Uses the enum member name as written, unlike AudioStream, which upper-cases its codec
		/// name.
		/// </summary>
		public override string CodecName => AttachmentType.ToString();

		[Category(CatAttachment), Display(Name = "Attachment Type", Description = "Attachment Type")]
		public AttachmentTypes AttachmentType { get; set; }

		[Category(CatAttachment), Display(Name = "Attachment Size", Description = "The size of the attachment in bytes.")]
		public int? AttachmentSize { get; set; }

		[Category(CatAttachment), Display(Name = "File Name", Description = "The attachment file name.")]
		public string FileName { get; set; }

		[Category(CatAttachment), Display(Name = "Mime Type", Description = "The attachment mime type.")]
		public string MimeType { get; set; }


		public override string ToString()
		{
			return Language.IsNotEmpty() ? $"{CodecName}: {Language}" : CodecName;
		}

		/// <summary>
		/// Attachments add nothing to the short description, so callers get an empty list rather
		/// than null.
		/// </summary>
		public override List<string> GetShortDescriptionBits()
		{
			var bits = new List<string>();
			return bits;
		}

		protected override StreamBase CloneCore()
		{
			return new AttachmentStream(this);
		}
	}
}
