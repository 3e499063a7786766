/*
 * Gathers one transcoding diagnostics snapshot: application version and release info, environment,
 * GPU driver versions, detected video decoders and encoders, encoding options, raw detection and
 * tool outputs, and ffmpeg capabilities. Every member is settable with no default, so any
 * collection not assigned stays null.
 */
using System.Collections.Generic;
using MediaBrowser.Model.Configuration;
using MediaBrowser.Model.System;
using MediaBrowser.Model.Updates;

namespace Emby.Media.Model.DiagnosticsModel
{
    public sealed class TranscodingDiagnosticsInfo
    {
        public string ApplicationVersion { get; set; }
        public PackageVersionClass VersionType { get; set; }
        public string ReleaseCode { get; set; }
        public IEnvironmentInfo Environment { get; set; }
        public GpuDriverVersions DriverVersions { get; set; }
        public Dictionary<string, ICodecInfoBase> VideoDecoders { get; set; }
        public Dictionary<string, ICodecInfoBase> VideoEncoders { get; set; }
        public EncodingOptions EncodingOptions { get; set; }
        /// <summary>
        /// Each value keeps one detection run's provider name, standard error, exit code and JSON
        /// output.
        /// </summary>
        public Dictionary<string, CodecDetectionOutput> DetectionOutputs { get; set; }
        public DiagnosticsLogOutput FFmpegOpenCl { get; set; }
        public Dictionary<string, Dictionary<string, string>> ClInfo { get; set; }
        public DiagnosticsLogOutput VaInfo { get; set; }
        public Dictionary<string, DiagnosticsLogOutput> ExtraInfo { get; set; }
        public FfmpegCapabilities FfmpegCapabilities { get; set; }
    }
}
