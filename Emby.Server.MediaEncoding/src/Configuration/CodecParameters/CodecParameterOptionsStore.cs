/*
 * Registers CodecParameterOptions as the configuration section stored under the key
 * "codecparameters".
 */
using MediaBrowser.Common.Configuration;

namespace Emby.Server.MediaEncoding.Configuration.CodecParameters
{
    public sealed class CodecParameterOptionsStore : ConfigurationStore
    {
        public const string CodecParameterOptionsKey = "codecparameters";

        public CodecParameterOptionsStore()
        {
            ConfigurationType = typeof(CodecParameterOptions);
            Key = CodecParameterOptionsKey;
        }
    }
}
