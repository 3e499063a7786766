/*
 * Turns a feature name or a registered-feature enum value into a new instance of the matching
 * decoder, encoder, filter, demuxer, muxer or protocol class. Each category has a pair of methods.
 * The string overload resolves the name or alias with EnumFromStringOrAlias, returns null on no
 * match, and otherwise hands the value to the enum overload. The enum overload asks the value for
 * its implementation type, throws InvalidEnumArgumentException when there is none, and builds the
 * object with Activator.CreateInstance. Video decoders, encoders and filters search several
 * platform enums in a fixed order.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Features.Protocols;

namespace Emby.Ffmpeg.Lib.Factories
{
    /// <summary>
    /// Holds no state, so calls need no setup and may come in any order; each call allocates a new
    /// feature object instead of reusing one.
    /// </summary>
    public static class FeatureFactory
    {
        /// <summary>
        /// A name that matches no member or alias of RegisteredAudioDecoders gives null rather than
        /// an exception; a match is passed on to the enum overload, which can still throw.
        /// </summary>
        public static AudioDecoderBase CreateAudioDecoder(string featureName)
        {
            var enumFromString = EnumExtensions.EnumFromStringOrAlias<RegisteredAudioDecoders>(featureName);
            return !enumFromString.HasValue
                ? null
                : CreateAudioDecoder(enumFromString.Value);
        }

        /// <summary>
        /// Unlike the string overload, a value with no implementation type is treated as an error
        /// rather than returning null.
        /// </summary>
        public static AudioDecoderBase CreateAudioDecoder(RegisteredAudioDecoders featureEnum)
        {
            var impType = featureEnum.GetFeatureImplementationType();
            // A null type means no class is attached to this value. This exception constructor
            // takes a message, so the text carried is just the parameter name.
            if (impType == null)
            {
                throw new InvalidEnumArgumentException(nameof(featureEnum));
            }
            // CreateInstance needs a public parameterless constructor on the type. If the type
            // does not derive from AudioDecoderBase, the cast throws InvalidCastException.
            return (AudioDecoderBase) Activator.CreateInstance(impType);
        }
        /// <summary>
        /// Same pattern as the decoder lookup: an unknown name returns null, and a known one is
        /// forwarded to the enum overload.
        /// </summary>
        public static AudioEncoderBase CreateAudioEncoder(string featureName)
        {
            var enumFromString = EnumExtensions.EnumFromStringOrAlias<RegisteredAudioEncoders>(featureName);
            return !enumFromString.HasValue
                ? null
                : CreateAudioEncoder(enumFromString.Value);
        }

        /// <summary>
        /// Throws InvalidEnumArgumentException when the encoder value has no implementation type;
        /// otherwise it creates the type and casts it to AudioEncoderBase.
        /// </summary>
        public static AudioEncoderBase CreateAudioEncoder(RegisteredAudioEncoders featureEnum)
        {
            var impType = featureEnum.GetFeatureImplementationType();
            if (impType == null)
            {
                throw new InvalidEnumArgumentException(nameof(featureEnum));
            }
            return (AudioEncoderBase) Activator.CreateInstance(impType);
        }
        /// <summary>
        /// Resolves against RegisteredAudioFilters only and returns null when the name is not
        /// found.
        /// </summary>
        public static AudioFilterBase CreateAudioFilter(string featureName)
        {
            var enumFromString = EnumExtensions.EnumFromStringOrAlias<RegisteredAudioFilters>(featureName);
            return !enumFromString.HasValue
                ? null
                : CreateAudioFilter(enumFromString.Value);
        }

        /// <summary>
        /// Creation goes through reflection, so the filter type needs a public parameterless
        /// constructor, and its cast to AudioFilterBase must succeed.
        /// </summary>
        public static AudioFilterBase CreateAudioFilter(RegisteredAudioFilters featureEnum)
        {
            var impType = featureEnum.GetFeatureImplementationType();
            if (impType == null)
            {
                throw new InvalidEnumArgumentException(nameof(featureEnum));
            }
            return (AudioFilterBase) Activator.CreateInstance(impType);
        }
        /// <summary>
        /// The literal name "generic" is tested first and yields a DemuxerGeneric directly. That
        /// case therefore never goes through the enum lookup or GetFeatureImplementationType.
        /// </summary>
        public static DemuxerBase CreateDemuxer(string featureName)
        {
            if (MediaBrowser.Model.Extensions.StringHelper.EqualsIgnoreCase(featureName, "generic")) 
            {
                return new DemuxerGeneric();
            }

            // Any other name must resolve in RegisteredDemuxers; if it does not, the method
            // returns null.
            var enumFromString = EnumExtensions.EnumFromStringOrAlias<RegisteredDemuxers>(featureName);
            return !enumFromString.HasValue
                ? null
                : CreateDemuxer(enumFromString.Value);
        }

        /// <summary>
        /// This path cannot produce DemuxerGeneric; only the string overload's special name does.
        /// </summary>
        public static DemuxerBase CreateDemuxer(RegisteredDemuxers featureEnum)
        {
            var impType = featureEnum.GetFeatureImplementationType();
            if (impType == null)
            {
                throw new InvalidEnumArgumentException(nameof(featureEnum));
            }
            return (DemuxerBase) Activator.CreateInstance(impType);
        }
        /// <summary>
        /// Looks the name up in RegisteredInputProtocols only, so an output-protocol name returns
        /// null here.
        /// </summary>
        public static InputProtocolBase CreateInputProtocol(string featureName)
        {
            var enumFromString = EnumExtensions.EnumFromStringOrAlias<RegisteredInputProtocols>(featureName);
            return !enumFromString.HasValue
                ? null
                : CreateInputProtocol(enumFromString.Value);
        }

        /// <summary>
        /// Throws when the protocol value has no implementation type; otherwise it returns a new
        /// instance cast to InputProtocolBase.
        /// </summary>
        public static InputProtocolBase CreateInputProtocol(RegisteredInputProtocols featureEnum)
        {
            var impType = featureEnum.GetFeatureImplementationType();
            if (impType == null)
            {
                throw new InvalidEnumArgumentException(nameof(featureEnum));
            }
            return (InputProtocolBase) Activator.CreateInstance(impType);
        }
        /// <summary>
        /// Unknown muxer names give null, and resolved ones are forwarded to the enum overload
        /// below.
        /// </summary>
        public static MuxerBase CreateMuxer(string featureName)
        {
            var enumFromString = EnumExtensions.EnumFromStringOrAlias<RegisteredMuxers>(featureName);
            return !enumFromString.HasValue
                ? null
                : CreateMuxer(enumFromString.Value);
        }

        /// <summary>
        /// Creates the muxer from the value's implementation type, and throws
        /// InvalidEnumArgumentException when that type is null.
        /// </summary>
        public static MuxerBase CreateMuxer(RegisteredMuxers featureEnum)
        {
            var impType = featureEnum.GetFeatureImplementationType();
            if (impType == null)
            {
                throw new InvalidEnumArgumentException(nameof(featureEnum));
            }
            return (MuxerBase) Activator.CreateInstance(impType);
        }
        /// <summary>
        /// Mirrors the input-protocol lookup but uses RegisteredOutputProtocols, so names for the
        /// two directions are resolved separately.
        /// </summary>
        public static OutputProtocolBase CreateOutputProtocol(string featureName)
        {
            var enumFromString = EnumExtensions.EnumFromStringOrAlias<RegisteredOutputProtocols>(featureName);
            return !enumFromString.HasValue
                ? null
                : CreateOutputProtocol(enumFromString.Value);
        }

        /// <summary>
        /// A null implementation type raises InvalidEnumArgumentException; otherwise the new object
        /// is cast to OutputProtocolBase.
        /// </summary>
        public static OutputProtocolBase CreateOutputProtocol(RegisteredOutputProtocols featureEnum)
        {
            var impType = featureEnum.GetFeatureImplementationType();
            if (impType == null)
            {
                throw new InvalidEnumArgumentException(nameof(featureEnum));
            }
            return (OutputProtocolBase) Activator.CreateInstance(impType);
        }
        /// <summary>
        /// Searches RegisteredSubtitleDecoders by name or alias and returns null on a miss.
        /// </summary>
        public static SubtitleDecoderBase CreateSubtitleDecoder(string featureName)
        {
            var enumFromString = EnumExtensions.EnumFromStringOrAlias<RegisteredSubtitleDecoders>(featureName);
            return !enumFromString.HasValue
                ? null
                : CreateSubtitleDecoder(enumFromString.Value);
        }

        /// <summary>
        /// Instantiates the subtitle decoder type by reflection and throws when the value maps to
        /// no type.
        /// </summary>
        public static SubtitleDecoderBase CreateSubtitleDecoder(RegisteredSubtitleDecoders featureEnum)
        {
            var impType = featureEnum.GetFeatureImplementationType();
            if (impType == null)
            {
                throw new InvalidEnumArgumentException(nameof(featureEnum));
            }
            return (SubtitleDecoderBase) Activator.CreateInstance(impType);
        }
        /// <summary>
        /// Unknown subtitle encoder names return null instead of throwing.
        /// </summary>
        public static SubtitleEncoderBase CreateSubtitleEncoder(string featureName)
        {
            var enumFromString = EnumExtensions.EnumFromStringOrAlias<RegisteredSubtitleEncoders>(featureName);
            return !enumFromString.HasValue
                ? null
                : CreateSubtitleEncoder(enumFromString.Value);
        }

        /// <summary>
        /// Throws InvalidEnumArgumentException for a value without an implementation type, then
        /// creates and casts the result to SubtitleEncoderBase.
        /// </summary>
        public static SubtitleEncoderBase CreateSubtitleEncoder(RegisteredSubtitleEncoders featureEnum)
        {
            var impType = featureEnum.GetFeatureImplementationType();
            if (impType == null)
            {
                throw new InvalidEnumArgumentException(nameof(featureEnum));
            }
            return (SubtitleEncoderBase) Activator.CreateInstance(impType);
        }
        /// <summary>
        /// Resolves the name against RegisteredSubtitleFilters and returns null if it is absent.
        /// </summary>
        public static SubtitleFilterBase CreateSubtitleFilter(string featureName)
        {
            var enumFromString = EnumExtensions.EnumFromStringOrAlias<RegisteredSubtitleFilters>(featureName);
            return !enumFromString.HasValue
                ? null
                : CreateSubtitleFilter(enumFromString.Value);
        }

        /// <summary>
        /// Creates the subtitle filter by reflection; a null implementation type is rejected with
        /// InvalidEnumArgumentException.
        /// </summary>
        public static SubtitleFilterBase CreateSubtitleFilter(RegisteredSubtitleFilters featureEnum)
        {
            var impType = featureEnum.GetFeatureImplementationType();
            if (impType == null)
            {
                throw new InvalidEnumArgumentException(nameof(featureEnum));
            }
            return (SubtitleFilterBase) Activator.CreateInstance(impType);
        }
        /// <summary>
        /// Tries four enums in a fixed order (RegisteredVideoDecoders, then the Android, Linux and
        /// Rpi sets) and returns from the first that resolves the name. For example, a name matched
        /// by both the general and the Linux enum yields the general decoder, and the Linux set is
        /// never consulted. The method returns null only after all four miss.
        /// </summary>
        public static VideoDecoderBase CreateVideoDecoder(string featureName)
        {
            var enumFromString = EnumExtensions.EnumFromStringOrAlias<RegisteredVideoDecoders>(featureName);
            if (enumFromString.HasValue)
            {
                return CreateVideoDecoder(enumFromString.Value);
            }

            var androidEnumFromString = EnumExtensions.EnumFromStringOrAlias<RegisteredVideoDecodersAndroid>(featureName);
            if (androidEnumFromString.HasValue)
            {
                // The value has type RegisteredVideoDecodersAndroid, so overload resolution picks
                // the Android-specific method below.
                return CreateVideoDecoder(androidEnumFromString.Value);
            }

            var linuxEnumFromString = EnumExtensions.EnumFromStringOrAlias<RegisteredVideoDecodersLinux>(featureName);
            if (linuxEnumFromString.HasValue)
            {
                // Reached only when neither the general nor the Android enum matched.
                return CreateVideoDecoder(linuxEnumFromString.Value);
            }

            // The Rpi set is the last one tried; a miss here is what produces null.
            var rpiEnumFromString = EnumExtensions.EnumFromStringOrAlias<RegisteredVideoDecodersRpi>(featureName);
            return !rpiEnumFromString.HasValue
                ? null
                : CreateVideoDecoder(rpiEnumFromString.Value);
        }

        /// <summary>
        /// Handles the general decoder enum; each platform enum has its own overload with the same
        /// body.
        /// </summary>
        public static VideoDecoderBase CreateVideoDecoder(RegisteredVideoDecoders featureEnum)
        {
            var impType = featureEnum.GetFeatureImplementationType();
            if (impType == null)
            {
                throw new InvalidEnumArgumentException(nameof(featureEnum));
            }
            return (VideoDecoderBase) Activator.CreateInstance(impType);
        }

        /// <summary>
        /// Android overload: same checks as the general one, and the result is cast to the shared
        /// VideoDecoderBase.
        /// </summary>
        public static VideoDecoderBase CreateVideoDecoder(RegisteredVideoDecodersAndroid featureEnum)
        {
            var impType = featureEnum.GetFeatureImplementationType();
            if (impType == null)
            {
                throw new InvalidEnumArgumentException(nameof(featureEnum));
            }
            return (VideoDecoderBase) Activator.CreateInstance(impType);
        }

        /// <summary>
        /// Linux overload: it throws on a missing implementation type and otherwise creates the
        /// decoder by reflection.
        /// </summary>
        public static VideoDecoderBase CreateVideoDecoder(RegisteredVideoDecodersLinux featureEnum)
        {
            var impType = featureEnum.GetFeatureImplementationType();
            if (impType == null)
            {
                throw new InvalidEnumArgumentException(nameof(featureEnum));
            }
            return (VideoDecoderBase) Activator.CreateInstance(impType);
        }

        /// <summary>
        /// Rpi overload: the final fallback target of the string lookup, with the same null-type
        /// check.
        /// </summary>
        public static VideoDecoderBase CreateVideoDecoder(RegisteredVideoDecodersRpi featureEnum)
        {
            var impType = featureEnum.GetFeatureImplementationType();
            if (impType == null)
            {
                throw new InvalidEnumArgumentException(nameof(featureEnum));
            }
            return (VideoDecoderBase) Activator.CreateInstance(impType);
        }
        /// <summary>
        /// Searches three enums in order: general, Android, then Linux. The first match wins, and
        /// the method returns null only if all three fail. Unlike decoders, there is no Rpi set
        /// here.
        /// </summary>
        public static VideoEncoderBase CreateVideoEncoder(string featureName)
        {
            var enumFromString = EnumExtensions.EnumFromStringOrAlias<RegisteredVideoEncoders>(featureName);
            if (enumFromString.HasValue)
            {
                return CreateVideoEncoder(enumFromString.Value);
            }

            var androidEnumFromString = EnumExtensions.EnumFromStringOrAlias<RegisteredVideoEncodersAndroid>(featureName);
            if (androidEnumFromString.HasValue)
            {
                return CreateVideoEncoder(androidEnumFromString.Value);
            }

            var linuxEnumFromString = EnumExtensions.EnumFromStringOrAlias<RegisteredVideoEncodersLinux>(featureName);
            return !linuxEnumFromString.HasValue
                ? null
                : CreateVideoEncoder(linuxEnumFromString.Value);
        }

        /// <summary>
        /// Creates an encoder from the general enum; a value with no implementation type throws.
        /// </summary>
        public static VideoEncoderBase CreateVideoEncoder(RegisteredVideoEncoders featureEnum)
        {
            var impType = featureEnum.GetFeatureImplementationType();
            if (impType == null)
            {
                throw new InvalidEnumArgumentException(nameof(featureEnum));
            }
            return (VideoEncoderBase) Activator.CreateInstance(impType);
        }

        /// <summary>
        /// Android overload; its result is cast to the same VideoEncoderBase as the other encoder
        /// overloads.
        /// </summary>
        public static VideoEncoderBase CreateVideoEncoder(RegisteredVideoEncodersAndroid featureEnum)
        {
            var impType = featureEnum.GetFeatureImplementationType();
            if (impType == null)
            {
                throw new InvalidEnumArgumentException(nameof(featureEnum));
            }
            return (VideoEncoderBase) Activator.CreateInstance(impType);
        }

        /// <summary>
        /// Linux overload, reached by the string lookup only after the general and Android enums
        /// miss.
        /// </summary>
        public static VideoEncoderBase CreateVideoEncoder(RegisteredVideoEncodersLinux featureEnum)
        {
            var impType = featureEnum.GetFeatureImplementationType();
            if (impType == null)
            {
                throw new InvalidEnumArgumentException(nameof(featureEnum));
            }
            return (VideoEncoderBase) Activator.CreateInstance(impType);
        }
        /// <summary>
        /// Checks RegisteredVideoFilters first and then RegisteredVideoFiltersLinux. A name in both
        /// resolves to the general filter, and a name in neither returns null.
        /// </summary>
        public static VideoFilterBase CreateVideoFilter(string featureName)
        {
            var enumFromString = EnumExtensions.EnumFromStringOrAlias<RegisteredVideoFilters>(featureName);
            if (enumFromString.HasValue)
            {
                return CreateVideoFilter(enumFromString.Value);
            }

            var linuxEnumFromString = EnumExtensions.EnumFromStringOrAlias<RegisteredVideoFiltersLinux>(featureName);
            return !linuxEnumFromString.HasValue
                ? null
                : CreateVideoFilter(linuxEnumFromString.Value);
        }

        /// <summary>
        /// Creates a general video filter, throwing InvalidEnumArgumentException when the value has
        /// no implementation type.
        /// </summary>
        public static VideoFilterBase CreateVideoFilter(RegisteredVideoFilters featureEnum)
        {
            var impType = featureEnum.GetFeatureImplementationType();
            if (impType == null)
            {
                throw new InvalidEnumArgumentException(nameof(featureEnum));
            }
            return (VideoFilterBase) Activator.CreateInstance(impType);
        }

        /// <summary>
        /// Linux filter overload; it needs a public parameterless constructor on the type, like
        /// every other creation path here.
        /// </summary>
        public static VideoFilterBase CreateVideoFilter(RegisteredVideoFiltersLinux featureEnum)
        {
            var impType = featureEnum.GetFeatureImplementationType();
            if (impType == null)
            {
                throw new InvalidEnumArgumentException(nameof(featureEnum));
            }
            return (VideoFilterBase) Activator.CreateInstance(impType);
        }
    }
}
