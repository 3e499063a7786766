/*
 * Registers EncodingOptions under the key "encoding" and checks a proposed change before it is
 * accepted: a newly chosen transcoding temp folder must already exist.
 */
namespace Emby.Server.MediaEncoding.Configuration
{
    using System.Globalization;

    using MediaBrowser.Common.Configuration;
    using MediaBrowser.Controller;
    using MediaBrowser.Model.Configuration;
    using MediaBrowser.Model.IO;
    using System.IO;

    public sealed class EncodingConfigurationStore : ConfigurationStore, IValidatingConfiguration
    {
        private readonly IFileSystem _fileSystem;

        private readonly IServerApplicationHost applicationHost;

        public EncodingConfigurationStore(IFileSystem fileSystem, IServerApplicationHost applicationHost)
        {
            this.ConfigurationType = typeof(EncodingOptions);
            this.Key = "encoding";
            this._fileSystem = fileSystem;
            this.applicationHost = applicationHost;
        }

        /// <summary>
        /// Throws FileNotFoundException only when the new path is non-blank, differs from the old
        /// path and is not an existing directory. A blank path always passes, and an unchanged path
        /// is not checked again. The comparison is ordinal and case-sensitive: going from "D:\Temp"
        /// to "D:\temp" counts as a change and is checked. A null old path is compared as empty.
        /// </summary>
        public void Validate(object oldConfig, object newConfig)
        {
            var old = (EncodingOptions)oldConfig;

            var newPath = ((EncodingOptions)newConfig).TranscodingTempPath;
            if (!string.IsNullOrWhiteSpace(newPath))
            {
                if ((!string.Equals(old.TranscodingTempPath ?? string.Empty, newPath)) 
                    && (!this._fileSystem.DirectoryExists(newPath)))
                {
                    throw new FileNotFoundException(
                        string.Format(CultureInfo.InvariantCulture, "{0} does not exist.", newPath),
                        newPath);
                }
            }
        }
    }
}
