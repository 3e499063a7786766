/*
 * Extends the response reader by appending each standard error line, plus a newline, to a buffer
 * before the base match check runs. ErrorOutput returns the text collected so far. Both sides lock
 * the same builder, because lines arrive from the output reading task while ErrorOutput may be
 * read from another thread.
 */
using System;
using System.Text;

namespace Emby.ProcessRun.Common
{
    /// <summary>
    /// A response reader that also keeps the standard error lines that came while it listened.
    /// </summary>
    public class RecordingResponseReader : ResponseReader
    {
        private readonly StringBuilder errorOutput = new StringBuilder();

        public RecordingResponseReader(InteractiveCommandHandler handler, string outputResponse, string errorResponse)
            : base(handler, outputResponse, errorResponse)
        {
        }

        public string ErrorOutput
        {
            get
            {
                lock (errorOutput)
                {
                    return errorOutput.ToString();
                }
            }
        }

        internal override void OnErrorDataReceived(ReadOnlySpan<char> data)
        {
            lock (errorOutput)
            {
                errorOutput.Append(data).Append('\n');
            }

            base.OnErrorDataReceived(data);
        }
    }
}
