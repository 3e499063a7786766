/*
 * Registers the "encoding_diagnostics" configuration section with type EncodingDiagnosticOptions.
 * Validate only casts both objects, so it throws InvalidCastException when either one is another
 * type and otherwise accepts the change.
 */
using MediaBrowser.Common.Configuration;
using MediaBrowser.Model.IO;

namespace Emby.Server.MediaEncoding.Configuration
{
    public class DiagnosticsConfigurationStore : ConfigurationStore, IValidatingConfiguration
    {
        private readonly IFileSystem _fileSystem;

        public DiagnosticsConfigurationStore(IFileSystem fileSystem)
        {
            ConfigurationType = typeof(EncodingDiagnosticOptions);
            Key = "encoding_diagnostics";
            _fileSystem = fileSystem;
        }

        public void Validate(object oldConfig, object newConfig)
        {
            _ = (EncodingDiagnosticOptions)oldConfig;
            _ = (EncodingDiagnosticOptions)newConfig;
        }
    }
}
