/*
 * Serves the ffmpeg options over HTTP. Get wraps the manager's current configuration in an edit
 * container. Post buffers the JSON body and deserializes it, using the stored options as the
 * template. It then fills host-specific defaults, saves the result under the "ffmpeg" key and
 * finally installs it on the manager. Post depends on the concrete FfmpegManager type, and Get on
 * FfmpegConfiguration.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Emby.Server.MediaEncoding.Configuration;
using Emby.Server.MediaEncoding.Unified.Ffmpeg;
using Emby.Web.GenericEdit;
using MediaBrowser.Common.Configuration;
using MediaBrowser.Controller.Configuration;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Controller.Net;
using MediaBrowser.Model.Serialization;
using MediaBrowser.Model.Services;
using MediaBrowser.Model.System;

namespace Emby.Server.MediaEncoding.Api.Ffmpeg
{
    [Route("/Encoding/FfmpegOptions", "GET", Summary = "Gets the ffmpeg options")]
    [Authenticated]
    public sealed class GetFfmpegOptions : IReturn<EditObjectContainer>
    {
    }

    /// <summary>
    /// Writing the options is restricted to the Admin role, unlike the plain authenticated GET
    /// route.
    /// </summary>
    [Route("/Encoding/FfmpegOptions", "POST", Summary = "Updates the ffmpeg options")]
    [Authenticated(Roles = "Admin")]
    public sealed class UpdateFfmpegOptions : IRequiresRequestStream, IReturnVoid
    {
        /// <summary>
        /// The raw JSON body, read to its end once by Post.
        /// </summary>
        public Stream RequestStream { get; set; }
    }

    [Authenticated(Roles = "Admin")]
    public sealed class FfmpegOptionsService : IService, IRequiresRequest
    {
        private readonly IServerConfigurationManager configurationManager;
        private readonly IFfmpegManager ffmpegManager;
        private readonly IHttpResultFactory resultFactory;
        private readonly IJsonSerializer serializer;
        private readonly IEnvironmentInfo environmentInfo;

        public FfmpegOptionsService(
            IServerConfigurationManager configurationManager,
            IFfmpegManager ffmpegManager,
            IHttpResultFactory resultFactory,
            IJsonSerializer serializer,
            IEnvironmentInfo environmentInfo)
        {
            this.configurationManager = configurationManager;
            this.ffmpegManager = ffmpegManager;
            this.resultFactory = resultFactory;
            this.serializer = serializer;
            this.environmentInfo = environmentInfo;
        }

        /// <summary>
        /// Must be assigned before Get runs, since GetResult receives it to shape the response.
        /// </summary>
        public IRequest Request { get; set; } = default!;

        public object Get(GetFfmpegOptions request)
        {
            // The cast assumes the manager holds a FfmpegConfiguration; any other type makes this
            // throw.
            var cfgContainer = (ffmpegManager.FfmpegConfiguration as FfmpegConfiguration)!.CreateEditContainer();

            return resultFactory.GetResult(Request, cfgContainer);
        }

        public async Task Post(UpdateFfmpegOptions request)
        {
            // This rejects only a null request; a null RequestStream would fail in CopyToAsync.
            ArgumentNullException.ThrowIfNull(request);

            // The whole body is buffered in memory before deserialization.
            using var ms = new MemoryStream();
            await request.RequestStream.CopyToAsync(ms).ConfigureAwait(false);
            // Rewinding is required because the copy leaves the position at the end, where the
            // deserializer would read nothing.
            ms.Position = 0;
            // The stored options serve both as the deserialization template and as the source of
            // defaults.
            var defaultCfg = configurationManager.GetFfmpegOptions();

            // The current options act as the template for the posted JSON. Defaults are then
            // filled in for the host OS.
            var ffmpegConfig = (FfmpegConfiguration)defaultCfg.DeserializeFromJsonStream(ms, serializer);
            // On hosts that are neither Linux nor Windows, both flags are false.
            ffmpegConfig.SetDefaults(
                defaultCfg.GetDefaults(),
                environmentInfo.OperatingSystem == MediaBrowser.Model.System.OperatingSystem.Linux,
                environmentInfo.OperatingSystem == MediaBrowser.Model.System.OperatingSystem.Windows);

            // The options are saved before they go live, so a failed save leaves the running
            // configuration unchanged.
            configurationManager.SaveConfiguration("ffmpeg", ffmpegConfig);
            ((FfmpegManager)ffmpegManager).FfmpegConfiguration = ffmpegConfig;
        }
    }
}
