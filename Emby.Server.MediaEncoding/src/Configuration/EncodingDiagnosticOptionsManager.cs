/*
 * Keeps a single EncodingDiagnosticOptions instance in memory. The constructor creates it with
 * defaults, GetOptions returns that same object, and SetOptions replaces it. Nothing here persists
 * the options, so a new manager starts again from defaults.
 */
namespace Emby.Server.MediaEncoding.Configuration
{
    using MediaBrowser.Controller.MediaEncoding;
    using System;
    using MediaBrowser.Model.GenericEdit;

    public sealed class EncodingDiagnosticOptionsManager : IEncodingDiagnosticOptionsManager
    {
        private EncodingDiagnosticOptions options;

        public EncodingDiagnosticOptionsManager()
        {
            options = new EncodingDiagnosticOptions();
        }
        
        public IEditableObject GetOptions()
        {
            return options;
        }

        /// <summary>
        /// Rejects null. A non-null object of any other type throws InvalidCastException at the
        /// cast.
        /// </summary>
        public void SetOptions(IEditableObject options)
        {
            if (options == null)
            {
                throw new ArgumentNullException(nameof(options), nameof(SetOptions));
            }

            this.options = (EncodingDiagnosticOptions)options;
        }
    }
}
