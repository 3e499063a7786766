/*
 * Carries what one codec provider's detection run produced: its exit code, standard output as a
 * JSON string, standard error, and the provider's name.
 */
using Emby.ProcessRun.Common;
using MediaBrowser.Model.Serialization;

namespace Emby.Server.MediaEncoding.Codecs.Common.Types
{
    public sealed class CodecDetectionOutput
    {
        public string CodecProviderName { get; set; }
        public string StandardError { get; set; }

        public JsonString Result { get; set; }

        public int? ExitCode { get; set; }

        /// <summary>
        /// A null process result leaves ExitCode, Result and StandardError null, but
        /// CodecProviderName is still set.
        /// </summary>
        public static CodecDetectionOutput FromProcessResult(ProcessResult? processResult,
            string providerName)
        {
            CodecDetectionOutput ret = new();
            ret.ExitCode = processResult?.ExitCode;
            ret.Result = (JsonString)processResult?.StandardOutput;
            ret.StandardError = processResult?.StandardError;
            ret.CodecProviderName = providerName;
            return ret;
        }
    }
}
