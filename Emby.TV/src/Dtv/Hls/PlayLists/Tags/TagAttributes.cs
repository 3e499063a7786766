using System;
using System.Collections.Generic;
using System.Globalization;

namespace Emby.TV.Dtv.Hls.PlayLists.Tags
{
  /// <summary>
  /// Stores key/value tag attributes and provides utility methods for these.
  /// </summary>
  public class TagAttributes
  {
    /// <summary>
    /// Keys are compared case-sensitively. When a key appears more than once, the last occurrence
    /// wins, because values are set through the indexer.
    /// </summary>
    private readonly SortedDictionary<string, string> map;

    /// <summary>
    /// Creates a new instance of the TagAttributes class
    /// by parsing the given M3U tag parameter string.
    /// </summary>
    /// <param name="paramSpan">M3U tag parameter string.</param>
    public TagAttributes(ReadOnlySpan<char> paramSpan)
    {
      map = new SortedDictionary<string, string>();
      Reload(paramSpan);
    }

    #region Methods

    /// <summary>
    /// Clears stored attribute dictionary.
    /// </summary>
    public void Clear()
    {
      map.Clear();
    }

    /// <summary>
    /// Gets a double typed value.
    /// </summary>
    /// <param name="name">The attribute name.</param>
    /// <param name="defValue">The default value of none is present.</param>
    /// <returns>The attribute value.</returns>
    public double GetDoubleValue(string name, double defValue)
    {
      // Parsing uses the invariant culture, so "29.970" reads the same on every locale. A missing
      // or unparsable value returns defValue.
      if (map.ContainsKey(name) &&
          double.TryParse(map[name], NumberStyles.Float, CultureInfo.InvariantCulture, out var value))
        return value;

      return defValue;
    }

    /// <summary>
    /// Gets a uint typed value.
    /// </summary>
    /// <param name="name">The attribute name.</param>
    /// <param name="defValue">The default value of none is present.</param>
    /// <returns>The attribute value.</returns>
    public uint GetUIntValue(string name, uint defValue)
    {
      // Negative, fractional or overflowing text fails to parse and returns defValue.
      if (map.ContainsKey(name) && uint.TryParse(map[name], out var value))
        return value;

      return defValue;
    }


    /// <summary>
    /// Checks for presence of the specified attribute name.
    /// </summary>
    /// <param name="name">The attribute name.</param>
    /// <returns>True, if the attribute is present.</returns>
    public bool IsPresent(string name)
    {
      return map.ContainsKey(name);
    }

    /// <summary>
    /// Reloads (and parses) the attribute dictionary.
    /// </summary>
    /// <param name="paramSpan">M3U tag parameter string.</param>
    public void Reload(ReadOnlySpan<char> paramSpan)
    {
      // Any earlier content is discarded, so a Reload replaces the map rather than merging into
      // it.
      map.Clear();

      // parse the key value pairs
      for (int pos = 0, len = paramSpan.Length; pos < len;)
      {
        // Example: BANDWIDTH=1280000,CODECS="avc1,mp4a",NAME gives BANDWIDTH→1280000,
        // CODECS→avc1,mp4a and NAME→"" (a key with no '=' gets an empty value).
        int keyPos = pos;
        int keyLen;

        // Get key substring for identifier
        while (pos < len && paramSpan[pos] != '=' && paramSpan[pos] != ',')
          pos++;
        keyLen = pos - keyPos;

        // Get value substring
        int valPos = pos, valLen = 0;
        if (pos < len && paramSpan[pos] == '=')
        {
          // Skip equal sign
          valPos++;
          pos++;

          // Find start position (skip quotes, if used)
          var insideQuotes = pos < len && paramSpan[pos] == '"';
          // Inside quotes a comma belongs to the value. An unclosed quote makes the value run to
          // the end of the input.
          if (insideQuotes)
          {
            valPos++;
            pos++;
          }

          // Find end position and identifier length
          while (pos < len && (insideQuotes && paramSpan[pos] != '"' || !insideQuotes && paramSpan[pos] != ','))
            pos++;
          valLen = pos - valPos;
          // Steps past the closing quote. Any text between that quote and the next comma is then
          // skipped and not stored.
          if (pos < len && insideQuotes && paramSpan[pos] == '"')
            pos++;

          // Find next field (skip comma)
          for (; pos < len; pos++)
            if (paramSpan[pos] == ',')
              break;
          // Runs of commas are consumed together, so empty fields never produce a key.
          for (; pos < len && paramSpan[pos] == ','; pos++)
          {
          };
        }
        else
        {
          // Skip separating commas of attributes without value
          for (; pos < len && paramSpan[pos] == ','; pos++)
          {
          }
        }

        // Add valid attribute mapping
        if (keyLen > 0)
          map[paramSpan.Slice(keyPos, keyLen).ToString()] = paramSpan.Slice(valPos, valLen).ToString();
      }
    }

    /// <summary>
    /// Gets a string typed value.
    /// </summary>
    /// <param name="name">The attribute name.</param>
    /// <param name="defValue">The default value of none is present.</param>
    /// <returns>The attribute value.</returns>
    public string Value(string name, string defValue)
    {
      if (map.ContainsKey(name))
        return map[name];
      return defValue;
    }

    #endregion
  }
}
