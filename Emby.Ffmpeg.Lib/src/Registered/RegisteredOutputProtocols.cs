/*
 * Pairs each ffmpeg output-protocol key with a number from 1 to 24 and with the class that
 * implements it. It does so through the enum and a private table in the extension class that is
 * filled once before first use. The first five members, rtmpt to tee, map to classes named apart
 * from their keys; the rest map to classes with the member's own name. A value without a table
 * entry, such as the default 0 or a number above 24, gets null from GetFeatureImplementationType.
 */
using System;
using System.Collections.Generic;
using MediaBrowser.Model.Attributes;

namespace Emby.Ffmpeg.Lib
{
    /// <summary>
    /// The features of this library that FeatureFactory creates by name: one member per feature, named
    /// after its ffmpeg key (the key itself is the alias where it is no C# name). Generated from the
    /// feature classes' keys.
    /// </summary>
    public enum RegisteredOutputProtocols
    {
        /// <summary>
        /// Values begin at 1. rtmpt here maps to RtmpTunnelOutput, while among input protocols the
        /// class RtmpTunnelInputProtocol belongs to rtmpts instead.
        /// </summary>
        rtmpt = 1,

        rtp = 2,

        srtp = 3,

        tcp = 4,

        tee = 5,

        /// <summary>
        /// The @ only makes file a verbatim identifier; the member's name is file.
        /// </summary>
        @file = 6,

        ftp = 7,

        gopher = 8,

        gophers = 9,

        http = 10,

        httpproxy = 11,

        /// <summary>
        /// https, icecast, md5, prompeg and tee have no member in RegisteredInputProtocols, which
        /// lists http but not https.
        /// </summary>
        https = 12,

        icecast = 13,

        md5 = 14,

        pipe = 15,

        prompeg = 16,

        rtmp = 17,

        rtmpe = 18,

        rtmps = 19,

        rtmpte = 20,

        rtmpts = 21,

        tls = 22,

        udp = 23,

        udplite = 24,
    }

    /// <summary>
    /// For example, RegisteredOutputProtocols.tcp.GetFeatureImplementationType() returns
    /// typeof(OutputProtocols.TcpOutputProtocol), and a value such as 0 returns null.
    /// </summary>
    public static class RegisteredOutputProtocolsExtensions
    {
        /// <summary>
        /// Index assignments fill the table, so a repeated key would replace an earlier class
        /// without error; the lookup below reads it with TryGetValue and returns null on a miss.
        /// </summary>
        private static readonly Dictionary<RegisteredOutputProtocols, Type> Types = new Dictionary<RegisteredOutputProtocols, Type>
        {
            [RegisteredOutputProtocols.rtmpt] = typeof(global::Emby.Ffmpeg.Lib.OutputProtocols.RtmpTunnelOutput),
            [RegisteredOutputProtocols.rtp] = typeof(global::Emby.Ffmpeg.Lib.OutputProtocols.RtpOutputProtocol),
            [RegisteredOutputProtocols.srtp] = typeof(global::Emby.Ffmpeg.Lib.OutputProtocols.SrtpOutputProtocol),
            [RegisteredOutputProtocols.tcp] = typeof(global::Emby.Ffmpeg.Lib.OutputProtocols.TcpOutputProtocol),
            [RegisteredOutputProtocols.tee] = typeof(global::Emby.Ffmpeg.Lib.OutputProtocols.TeeOutputProtocol),
            [RegisteredOutputProtocols.@file] = typeof(global::Emby.Ffmpeg.Lib.OutputProtocols.@file),
            [RegisteredOutputProtocols.ftp] = typeof(global::Emby.Ffmpeg.Lib.OutputProtocols.ftp),
            [RegisteredOutputProtocols.gopher] = typeof(global::Emby.Ffmpeg.Lib.OutputProtocols.gopher),
            [RegisteredOutputProtocols.gophers] = typeof(global::Emby.Ffmpeg.Lib.OutputProtocols.gophers),
            [RegisteredOutputProtocols.http] = typeof(global::Emby.Ffmpeg.Lib.OutputProtocols.http),
            [RegisteredOutputProtocols.httpproxy] = typeof(global::Emby.Ffmpeg.Lib.OutputProtocols.httpproxy),
            [RegisteredOutputProtocols.https] = typeof(global::Emby.Ffmpeg.Lib.OutputProtocols.https),
            [RegisteredOutputProtocols.icecast] = typeof(global::Emby.Ffmpeg.Lib.OutputProtocols.icecast),
            [RegisteredOutputProtocols.md5] = typeof(global::Emby.Ffmpeg.Lib.OutputProtocols.md5),
            [RegisteredOutputProtocols.pipe] = typeof(global::Emby.Ffmpeg.Lib.OutputProtocols.pipe),
            [RegisteredOutputProtocols.prompeg] = typeof(global::Emby.Ffmpeg.Lib.OutputProtocols.prompeg),
            [RegisteredOutputProtocols.rtmp] = typeof(global::Emby.Ffmpeg.Lib.OutputProtocols.rtmp),
            [RegisteredOutputProtocols.rtmpe] = typeof(global::Emby.Ffmpeg.Lib.OutputProtocols.rtmpe),
            [RegisteredOutputProtocols.rtmps] = typeof(global::Emby.Ffmpeg.Lib.OutputProtocols.rtmps),
            [RegisteredOutputProtocols.rtmpte] = typeof(global::Emby.Ffmpeg.Lib.OutputProtocols.rtmpte),
            [RegisteredOutputProtocols.rtmpts] = typeof(global::Emby.Ffmpeg.Lib.OutputProtocols.rtmpts),
            [RegisteredOutputProtocols.tls] = typeof(global::Emby.Ffmpeg.Lib.OutputProtocols.tls),
            [RegisteredOutputProtocols.udp] = typeof(global::Emby.Ffmpeg.Lib.OutputProtocols.udp),
            [RegisteredOutputProtocols.udplite] = typeof(global::Emby.Ffmpeg.Lib.OutputProtocols.udplite),
        };

        /// <summary>
        /// The class of the feature, or null for a value that names none.
        /// </summary>
        public static Type GetFeatureImplementationType(this RegisteredOutputProtocols value) => Types.TryGetValue(value, out var type) ? type : null;
    }
}
