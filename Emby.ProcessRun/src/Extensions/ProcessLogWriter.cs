/*
 * Works as a runner extension. Output and error lines reach WriteLine through the data hooks when
 * their flags are set, and the runner's own text comes in through the public WriteLine. Each write
 * passes through the optional hook and runs under one lock, so lines from the two stream readers
 * never interleave. Process exit flushes the file. Dispose closes the file and nulls the writer,
 * and any write after that is dropped.
 */
using System;
using System.IO;

namespace Emby.ProcessRun.Extensions
{
    /// <summary>
    /// Writes a runner's log file: the lines the runner writes, and the process output it is set
    /// to copy. The file is appended to and stays open until the runner is disposed.
    /// </summary>
    public sealed class ProcessLogWriter : ProcessRunExtensionBase
    {
        private readonly object sync = new object();
        private readonly bool logStandardOutput;
        private readonly bool logStandardError;
        private StreamWriter writer;
        private IProcessLogWriterHook writerHook;

        public ProcessLogWriter(string logFilePath, bool logStandardOutput, bool logStandardError)
        {
            this.logStandardOutput = logStandardOutput;
            this.logStandardError = logStandardError;

            // GetFullPath keeps GetDirectoryName from returning an empty string for a bare file
            // name, which CreateDirectory would reject. Creating the folder first lets the file
            // open even when the folder is missing.
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(logFilePath)));
            // FileMode.Append adds to an existing log. FileShare.ReadWrite lets other readers and
            // writers open the file while it stays open here.
            writer = new StreamWriter(new FileStream(logFilePath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite));
        }

        public void SetWriterHook(IProcessLogWriterHook hook)
        {
            writerHook = hook;
        }

        /// <summary>
        /// Null writes an empty line.
        /// </summary>
        public void WriteLine(string text)
        {
            WriteLine(text.AsSpan());
        }

        public void Flush()
        {
            lock (sync)
            {
                writer?.Flush();
            }
        }

        public override void OnOutputDataReceived(ReadOnlySpan<char> data)
        {
            if (logStandardOutput)
            {
                WriteLine(data);
            }
        }

        public override void OnErrorDataReceived(ReadOnlySpan<char> data)
        {
            if (logStandardError)
            {
                WriteLine(data);
            }
        }

        public override void OnProcessExit(int exitCode)
        {
            Flush();
        }

        protected override void Dispose()
        {
            lock (sync)
            {
                writer?.Dispose();
                writer = null;
            }
        }

        private void WriteLine(ReadOnlySpan<char> text)
        {
            lock (sync)
            {
                // A writer of null means Dispose has run, so the line is dropped.
                if (writer == null)
                {
                    return;
                }

                var hook = writerHook;
                writer.WriteLine(hook == null ? text : hook.BeforeWrite(text));
            }
        }
    }
}
