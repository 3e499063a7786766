/*
 * Captures one codec detection run: provider name, standard error, exit code, and standard output
 * held as JSON text.
 */
using MediaBrowser.Model.Serialization;

namespace Emby.Media.Model.DiagnosticsModel
{
    public sealed class CodecDetectionOutput
    {
        public CodecDetectionOutput(string codecProviderName, string standardError, string standardOutput, int? exitCode)
        {
            CodecProviderName = codecProviderName;
            StandardError = standardError;
            // Standard output goes through JsonString's explicit conversion, so Result is typed as
            // JSON rather than as a plain string.
            Result = (JsonString)standardOutput;
            ExitCode = exitCode;
        }

        public string CodecProviderName { get; set; }
        public string StandardError { get; set; }
        public JsonString Result { get; set; }
        public int? ExitCode { get; set; }
    }
}
