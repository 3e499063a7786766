/*
 * Stores one 40-character teletext row, initialised to '\0', with a flag that SetChar raises and
 * Clear resets. GetPlainRow drops control characters, so unset '\0' slots vanish and an untouched
 * row yields an empty string, while GetRowWithControlChars always returns all 40 characters.
 */
using System.Linq;

namespace Emby.TV.Dtv.Model.Teletext
{
    public class TeletextRow
    {
        private readonly char[] buffer = new char[40];

        private bool changed;

        public TeletextRow()
        {
            Clear();
        }

        public int RowNum { get; set; }

        public void Clear()
        {
            for (var t = 0; t < buffer.Length; t++)
                buffer[t] = '\0';
            changed = false;
        }

        public char GetChar(int x)
        {
            // x must be 0 to 39, or the array access throws.
            return buffer[x];
        }

        public string GetPlainRow()
        {
            return new string(buffer.Where(c => !char.IsControl(c)).ToArray());
        }

        public string GetRowWithControlChars()
        {
            return new string(buffer);
        }

        public bool IsChanged()
        {
            return changed;
        }

        public void SetChar(int x, char c)
        {
            buffer[x] = c;
            changed = true;
        }
    }
}
