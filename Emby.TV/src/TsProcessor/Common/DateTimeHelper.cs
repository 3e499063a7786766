/*
 * Decodes broadcast time fields from raw big-endian bytes into DateTime and TimeSpan values. Each
 * decoder has a bool form that reports failure through its return value, and a wrapper that turns
 * failure into DateTime.MinValue or null. The ATSC forms read plain binary counts, while the
 * others read a day number followed by BCD time digits.
 */
using System;
using System.Buffers.Binary;

namespace Emby.TV.TsProcessor.Common {
	public class DateTimeHelper {
		public static DateTime DecodeDateTimeAtsc(ReadOnlySpan<byte> data) {
			if (DecodeDateTimeAtsc(data, out var dt)) {
				return dt;
			}
			return DateTime.MinValue;
		}

		public static bool DecodeDateTimeAtsc(ReadOnlySpan<byte> data, out DateTime result) {
			result = DateTime.MinValue;
			if (data.Length != 4) {
				return false;
			}
			// The four bytes are a big-endian seconds count from the base date set below, and 18
			// seconds are taken off before it is added.
			uint timeSeconds = BinaryPrimitives.ReadUInt32BigEndian(data[..4]);
			                                                                    // Time is measured from "1980-Jan-6"
			timeSeconds -= 18;
			result = new DateTime(1980, 1, 6, 0, 0, 0, DateTimeKind.Utc);
			result = result.AddSeconds((double)timeSeconds);
			return true;
		}

		public static DateTime DecodeDateTime(ReadOnlySpan<byte> data) {
			if (DecodeDateTime(data, out var dt)) {
				return dt;
			}
			return DateTime.MinValue;
		}

		public static bool DecodeDateTime(ReadOnlySpan<byte> data, out DateTime result) {
			result = DateTime.MinValue;
			// Accepts a two-byte day number plus up to three BCD bytes for hour, minute and
			// second; any missing part stays zero.
			if (data.Length < 2 || data.Length > 5) {
				return false;
			}
			var dayCount = BinaryPrimitives.ReadUInt16BigEndian(data[..2]);
			// A day field of 0xFFFF is rejected.
			var isValid = dayCount != 0xffff;
			if (!isValid) {
				return false;
			}
			// FromOADate counts days from 1899-12-30, so a day number of 15020 gives OLE date 2,
			// which is 1900-01-01.
			var date = DateTime.FromOADate(dayCount - 15018);
			int hour = 0, minute = 0, second = 0;

			// Once a byte fails the BCD check, isValid stays false, the later bytes are skipped,
			// and the whole decode fails.
			if (data.Length >= 3 & isValid) {
				isValid = IsValidBCD(data[2]);
				hour = DecodeBCD(data[2]);
			}
			if (data.Length >= 4 & isValid) {
				isValid = IsValidBCD(data[3]);
				minute = DecodeBCD(data[3]);
			}
			if (data.Length >= 5 & isValid) {
				isValid = IsValidBCD(data[4]);
				second = DecodeBCD(data[4]);
			}
			if (!isValid) {
				return false;
			}
			var timeOfDay = new TimeSpan(hour, minute, second);

			result = date.Add(timeOfDay);
			return true;
		}

		public static TimeSpan? DecodeDurationAtsc(ReadOnlySpan<byte> data) {
			if (DecodeDurationAtsc(data, out var duration)) {
				return duration;
			}
			return null;
		}

		public static bool DecodeDurationAtsc(ReadOnlySpan<byte> data, out TimeSpan result) {
			result = default;
			if (data.Length != 3) {
				return false;
			}

			// Builds a 20-bit seconds count from the low nibble of the first byte and the next two
			// bytes; 0x00 0x0E 0x10 gives 3600 seconds, or one hour.
			int duration = data[2];
			duration += data[1] << 8;
			duration += (data[0] & 0x0f) << 16;
			result = TimeSpan.FromSeconds(duration);
			return true;
		}

		public static TimeSpan? DecodeDuration(ReadOnlySpan<byte> data) {
			if (DecodeDuration(data, out var duration)) {
				return duration;
			}
			return null;
		}

		public static bool DecodeDuration(ReadOnlySpan<byte> data, out TimeSpan result) {
			result = default;
			if (data.Length != 3) {
				return false;
			}
			// Each byte holds two BCD digits, so 0x01 0x30 0x45 decodes to 1:30:45.
			if (!IsValidBCD(data[0]) || !IsValidBCD(data[1]) || !IsValidBCD(data[2])) {
				return false;
			}

			int hour = DecodeBCD(data[0]);
			int minute = DecodeBCD(data[1]);
			int second = DecodeBCD(data[2]);

			result = new TimeSpan(hour, minute, second);
			return true;
		}

		public static bool DecodeBcdHoursAndMinutes(ReadOnlySpan<byte> data, out TimeSpan result) {
			result = default;
			if (data.Length != 2) {
				return false;
			}
			if (!IsValidBCD(data[0]) || !IsValidBCD(data[1])) {
				return false;
			}
			int hour = DecodeBCD(data[0]);
			int minute = DecodeBCD(data[1]);
			result = new TimeSpan(hour, minute, 0);
			return true;
		}

		/// <summary>
		/// Both nibbles must be 0 to 9; 0x5A fails because its low nibble is 10.
		/// </summary>
		private static bool IsValidBCD(byte b) => ((b & 0xF0) < 0xA0) && ((b & 0x0F) < 0x0A);

		/// <summary>
		/// The high nibble gives the tens and the low nibble the units, so 0x59 gives 59.
		/// </summary>
		private static int DecodeBCD(byte b) => (10 * (b >> 4)) + (b & 0x0F);

		/// <summary>
		/// Millisecond counts for one second, minute, hour and day, computed as 64-bit values.
		/// </summary>
		public const Int64 MilliSecPerSec = (Int64)1000;
		public const Int64 MilliSecPerMin = (Int64)60 * (Int64)1000;
		public const Int64 MilliSecPerHour = (Int64)3600 * (Int64)1000;
		public const Int64 MilliSecPerDay = (Int64)24 * (Int64)3600 * (Int64)1000;
	}
}
