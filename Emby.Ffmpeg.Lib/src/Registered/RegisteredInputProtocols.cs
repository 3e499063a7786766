/*
 * Pairs each ffmpeg input-protocol key with a number from 1 to 33 and with the class that
 * implements it. The enum gives the keys typed values. The extension class turns a value into its
 * implementing Type through a private lookup table, which is built once before its first use. A
 * value with no table entry, such as the default 0 or any cast number above 33, yields null
 * instead of throwing, so callers must check the result before creating an instance. The numbers
 * belong to this enum alone and do not line up with the like-named members of the output-protocol
 * or muxer enums.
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
    public enum RegisteredInputProtocols
    {
        /// <summary>
        /// Numbering starts at 1, so default(RegisteredInputProtocols), which is 0, names no
        /// member, and GetFeatureImplementationType returns null for it.
        /// </summary>
        IPFS = 1,

        /// <summary>
        /// Numbers here are not shared with RegisteredOutputProtocols: tls is 2 here but 22 there,
        /// and casting this tls through int to the output enum gives rtp, whose value there is 2.
        /// </summary>
        tls = 2,

        udp = 3,

        /// <summary>
        /// The class for this key does not share its name: the table maps rtmpts to
        /// RtmpTunnelInputProtocol, while every other key in this enum maps to a class of its own
        /// name.
        /// </summary>
        rtmpts = 4,

        async = 5,

        bluray = 6,

        cache = 7,

        concat = 8,

        concatf = 9,

        crypto = 10,

        data = 11,

        ffrtmpcrypt = 12,

        ffrtmphttp = 13,

        /// <summary>
        /// The @ only marks a verbatim identifier, so the member's name, as Enum.ToString returns
        /// it, is file.
        /// </summary>
        @file = 14,

        ftp = 15,

        gopher = 16,

        gophers = 17,

        hls = 18,

        http = 19,

        httpproxy = 20,

        mmsh = 21,

        mmst = 22,

        pipe = 23,

        rtmp = 24,

        rtmpe = 25,

        rtmps = 26,

        rtmpt = 27,

        rtmpte = 28,

        rtp = 29,

        srtp = 30,

        subfile = 31,

        tcp = 32,

        udplite = 33,
    }

    /// <summary>
    /// Holds the value-to-class lookup as an extension method, so a caller writes
    /// value.GetFeatureImplementationType(); for example RegisteredInputProtocols.http gives
    /// typeof(InputProtocols.http).
    /// </summary>
    public static class RegisteredInputProtocolsExtensions
    {
        /// <summary>
        /// Filled with index assignments, which call the indexer setter, so a repeated key would
        /// silently replace the earlier class rather than throw as Add would. The table is private
        /// and nothing in this class writes to it after the initializer, so lookups only read it.
        /// </summary>
        private static readonly Dictionary<RegisteredInputProtocols, Type> Types = new Dictionary<RegisteredInputProtocols, Type>
        {
            [RegisteredInputProtocols.IPFS] = typeof(global::Emby.Ffmpeg.Lib.InputProtocols.IPFS),
            [RegisteredInputProtocols.tls] = typeof(global::Emby.Ffmpeg.Lib.InputProtocols.tls),
            [RegisteredInputProtocols.udp] = typeof(global::Emby.Ffmpeg.Lib.InputProtocols.udp),
            [RegisteredInputProtocols.rtmpts] = typeof(global::Emby.Ffmpeg.Lib.InputProtocols.RtmpTunnelInputProtocol),
            [RegisteredInputProtocols.async] = typeof(global::Emby.Ffmpeg.Lib.InputProtocols.async),
            [RegisteredInputProtocols.bluray] = typeof(global::Emby.Ffmpeg.Lib.InputProtocols.bluray),
            [RegisteredInputProtocols.cache] = typeof(global::Emby.Ffmpeg.Lib.InputProtocols.cache),
            [RegisteredInputProtocols.concat] = typeof(global::Emby.Ffmpeg.Lib.InputProtocols.concat),
            [RegisteredInputProtocols.concatf] = typeof(global::Emby.Ffmpeg.Lib.InputProtocols.concatf),
            [RegisteredInputProtocols.crypto] = typeof(global::Emby.Ffmpeg.Lib.InputProtocols.crypto),
            [RegisteredInputProtocols.data] = typeof(global::Emby.Ffmpeg.Lib.InputProtocols.data),
            [RegisteredInputProtocols.ffrtmpcrypt] = typeof(global::Emby.Ffmpeg.Lib.InputProtocols.ffrtmpcrypt),
            [RegisteredInputProtocols.ffrtmphttp] = typeof(global::Emby.Ffmpeg.Lib.InputProtocols.ffrtmphttp),
            [RegisteredInputProtocols.@file] = typeof(global::Emby.Ffmpeg.Lib.InputProtocols.@file),
            [RegisteredInputProtocols.ftp] = typeof(global::Emby.Ffmpeg.Lib.InputProtocols.ftp),
            [RegisteredInputProtocols.gopher] = typeof(global::Emby.Ffmpeg.Lib.InputProtocols.gopher),
            [RegisteredInputProtocols.gophers] = typeof(global::Emby.Ffmpeg.Lib.InputProtocols.gophers),
            [RegisteredInputProtocols.hls] = typeof(global::Emby.Ffmpeg.Lib.InputProtocols.hls),
            [RegisteredInputProtocols.http] = typeof(global::Emby.Ffmpeg.Lib.InputProtocols.http),
            [RegisteredInputProtocols.httpproxy] = typeof(global::Emby.Ffmpeg.Lib.InputProtocols.httpproxy),
            [RegisteredInputProtocols.mmsh] = typeof(global::Emby.Ffmpeg.Lib.InputProtocols.mmsh),
            [RegisteredInputProtocols.mmst] = typeof(global::Emby.Ffmpeg.Lib.InputProtocols.mmst),
            [RegisteredInputProtocols.pipe] = typeof(global::Emby.Ffmpeg.Lib.InputProtocols.pipe),
            [RegisteredInputProtocols.rtmp] = typeof(global::Emby.Ffmpeg.Lib.InputProtocols.rtmp),
            [RegisteredInputProtocols.rtmpe] = typeof(global::Emby.Ffmpeg.Lib.InputProtocols.rtmpe),
            [RegisteredInputProtocols.rtmps] = typeof(global::Emby.Ffmpeg.Lib.InputProtocols.rtmps),
            [RegisteredInputProtocols.rtmpt] = typeof(global::Emby.Ffmpeg.Lib.InputProtocols.rtmpt),
            [RegisteredInputProtocols.rtmpte] = typeof(global::Emby.Ffmpeg.Lib.InputProtocols.rtmpte),
            [RegisteredInputProtocols.rtp] = typeof(global::Emby.Ffmpeg.Lib.InputProtocols.rtp),
            [RegisteredInputProtocols.srtp] = typeof(global::Emby.Ffmpeg.Lib.InputProtocols.srtp),
            [RegisteredInputProtocols.subfile] = typeof(global::Emby.Ffmpeg.Lib.InputProtocols.subfile),
            [RegisteredInputProtocols.tcp] = typeof(global::Emby.Ffmpeg.Lib.InputProtocols.tcp),
            [RegisteredInputProtocols.udplite] = typeof(global::Emby.Ffmpeg.Lib.InputProtocols.udplite),
        };

        /// <summary>
        /// The class of the feature, or null for a value that names none.
        /// </summary>
        public static Type GetFeatureImplementationType(this RegisteredInputProtocols value) => Types.TryGetValue(value, out var type) ? type : null;
    }
}
