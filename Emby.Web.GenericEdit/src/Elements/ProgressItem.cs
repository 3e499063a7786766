namespace Emby.Web.GenericEdit.Elements
{
    /// <summary>
    /// Progress item for UI display.
    /// </summary>
    public class ProgressItem
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ProgressItem()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ProgressItem(int currentValue, int maxValue, string progressText)
        {
            // No check ties these values together. currentValue is not clamped to the range 0 to
            // maxValue, and maxValue may be zero or negative, so callers keep them consistent; for
            // example, 25 of 100 is one quarter done.
            CurrentValue = currentValue;
            MaxValue = maxValue;
            ProgressText = progressText;
        }

        /// <summary>
        /// Gets or sets the current value.
        /// </summary>
        public int CurrentValue { get; set; }

        /// <summary>
        /// Gets or sets the maximum value.
        /// </summary>
        public int MaxValue { get; set; }

        /// <summary>
        /// Gets or sets the progress text (optional).
        /// </summary>
        public string ProgressText { get; set; }
    }
}
