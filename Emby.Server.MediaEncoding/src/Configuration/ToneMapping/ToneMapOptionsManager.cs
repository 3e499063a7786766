/*
 * Serves the tone-mapping options to the editor and saves them back. The two enable switches live
 * in EncodingOptions under "encoding", while the remaining settings are stored separately under
 * "tonemapping". GetOptions copies the switches in, and SetOptions writes them out before saving
 * the rest. Before returning options, the manager asks the codec and ffmpeg managers what the
 * machine supports. It then turns off or downgrades choices that cannot run and attaches that
 * visibility for the editor. The options object is cached after the first load and changed in
 * place on later calls.
 */
namespace Emby.Server.MediaEncoding.Configuration.ToneMapping
{
    using System;
    using Emby.Resources;
    using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
    using MediaBrowser.Controller.Configuration;
    using MediaBrowser.Controller.MediaEncoding;
    using MediaBrowser.Model.Configuration;
    using MediaBrowser.Model.GenericEdit;
    using MediaBrowser.Model.System;

    public sealed class ToneMapOptionsManager : IEncodingToneMapOptionsManager
    {
        private readonly IServerConfigurationManager serverConfigurationManager;
        private readonly ICodecManager codecManager;
        private readonly IFfmpegManager ffmpegManager;
        private readonly IEnvironmentInfo environmentInfo;
        private ToneMapOptions options;

        public ToneMapOptionsManager(IServerConfigurationManager serverConfigurationManager, ICodecManager codecManager, IFfmpegManager ffmpegManager, IEnvironmentInfo environmentInfo)
        {
            this.serverConfigurationManager = serverConfigurationManager;
            this.codecManager = codecManager;
            this.ffmpegManager = ffmpegManager;
            this.environmentInfo = environmentInfo;
        }

        public IEditableObject GetOptions()
        {
            // Loads once and caches the result; later calls reuse and mutate the same instance
            // instead of reading the store again.
            if (this.options == null)
            {
                this.options = this.LoadToneMapOptions();
            }

            // The switches are copied from the encoding options on every call, so they override
            // whatever the cached or stored tone-map options hold.
            var encodingOptions = this.serverConfigurationManager.GetEncodingOptions();

            // A bit of aggregation
            this.options.EnableHardwareToneMapping = encodingOptions.EnableHardwareToneMapping;
            this.options.EnableSoftwareToneMapping = encodingOptions.EnableSoftwareToneMapping;

            // Throws ApplicationException while codec initialization is unfinished. At that point
            // the cache is already filled and the switches copied, but no coercion has run.
            var visibility = this.GetToneMapOptionsVisibility();

            // coerce features out of unwanted values
            this.CoerceOptionValues(visibility, this.options);
            // The coercion and visibility apply only to the cached object; nothing is saved by
            // GetOptions.
            this.options.SetVisibility(visibility);
            return this.options;
        }

        /// <summary>
        /// Clears the enable switches and resets variants that the current visibility rules out.
        /// The order matters for QuickSync: SuperT is first downgraded to ExtraT, and the later
        /// OpenCL check then clears ExtraT. For example, with no OpenCL, SuperT becomes ExtraT and
        /// then None. With OpenCL present but no SuperT support, SuperT becomes ExtraT and stays
        /// there.
        /// </summary>
        private void CoerceOptionValues(ToneMapOptionsVisibility optionsVisibility, ToneMapOptions toneMapOptions)
        {
            if (!optionsVisibility.IsSoftwareToneMappingAvailable)
            {
                // disallow sw tone mapping selection
                toneMapOptions.EnableSoftwareToneMapping = false;
            }

            // no hw tone mapping available?
            if (!optionsVisibility.IsAnyHardwareToneMappingAvailable)
            {
                // disallow hw tone mapping selection
                toneMapOptions.EnableHardwareToneMapping = false;
            }

            // Handles the two VAAPI variants separately: ExtraT needs OpenCL and Native needs
            // native VAAPI, and both fall back to None.
            var vaapiOptions = toneMapOptions.HardwareToneMapOptions.VaapiToneMapOptions;
            if ((!optionsVisibility.IsOpenClAvailable)
                && vaapiOptions.VaapiToneMapVariant == Vaapi.VaapiToneMapVariants.ExtraT)
            {
                vaapiOptions.VaapiToneMapVariant = Vaapi.VaapiToneMapVariants.None;
            }

            if ((!optionsVisibility.IsVaapiNativeAvailable)
                && vaapiOptions.VaapiToneMapVariant == Vaapi.VaapiToneMapVariants.Native)
            {
                vaapiOptions.VaapiToneMapVariant = Vaapi.VaapiToneMapVariants.None;
            }

            var quickSyncOptions = toneMapOptions.HardwareToneMapOptions.QuickSyncToneMapOptions;
            if ((!optionsVisibility.IsOpenClSuperTAvailable)
                && quickSyncOptions.QuickSyncToneMapVariant == QuickSync.QuickSyncToneMapVariants.SuperT)
            {
                quickSyncOptions.QuickSyncToneMapVariant = QuickSync.QuickSyncToneMapVariants.ExtraT;
            }

            if (!optionsVisibility.IsOpenClAvailable)
            {
                // no opencl support
                if (quickSyncOptions.QuickSyncToneMapVariant == QuickSync.QuickSyncToneMapVariants.ExtraT
                    || quickSyncOptions.QuickSyncToneMapVariant == QuickSync.QuickSyncToneMapVariants.SuperT)
                {
                    // non-capable selected
                    quickSyncOptions.QuickSyncToneMapVariant = QuickSync.QuickSyncToneMapVariants.None;
                }
            }
        }

        /// <summary>
        /// Builds a new visibility snapshot on each call from the current codec, ffmpeg and
        /// environment state.
        /// </summary>
        public ToneMapOptionsVisibility GetToneMapOptionsVisibility()
        {
            // indicate if we are not initialized
            if (!this.codecManager.IsInitializationCompleted)
            {
                throw new ApplicationException(Resources.ToneMapOptionsManager_GetToneMapOptionsVisibility_Please_wait__Codec_Initialization_is_not_completed_yet_);
            }

            return new ToneMapOptionsVisibility(this.codecManager, this.ffmpegManager, this.environmentInfo);
        }

        /// <summary>
        /// Rejects null, and casts, so an object of another type throws InvalidCastException. The
        /// new object becomes the cached instance that GetOptions hands out later.
        /// </summary>
        public void SetOptions(IEditableObject toneMapOptions)
        {
            if (toneMapOptions == null)
            {
                throw new ArgumentNullException(nameof(toneMapOptions), nameof(SetOptions));
            }

            this.options = (ToneMapOptions)toneMapOptions;

            // also push out options into encodingoptions
            var encodingOptions = this.serverConfigurationManager.GetEncodingOptions();
            encodingOptions.EnableHardwareToneMapping = this.options.EnableHardwareToneMapping;
            encodingOptions.EnableSoftwareToneMapping = this.options.EnableSoftwareToneMapping;

            // The encoding options are saved first and the tone-map options second, so the
            // switches reach their real store before the rest is written.
            this.serverConfigurationManager.SaveConfiguration("encoding", encodingOptions);

            // get this in sequence
            this.SaveToneMapOptions(this.options);
        }

        private ToneMapOptions LoadToneMapOptions()
        {
            // The literal equals ToneMapOptionsKey. The as operator turns a stored object of
            // another type into null, which is then replaced by defaults.
            return (this.serverConfigurationManager.GetConfiguration("tonemapping") as ToneMapOptions) ?? new ToneMapOptions();
        }

        private void SaveToneMapOptions(ToneMapOptions toneMapOptions)
        {
            this.serverConfigurationManager.SaveConfiguration(ToneMapOptionsStore.ToneMapOptionsKey, toneMapOptions);
        }
    }
}
