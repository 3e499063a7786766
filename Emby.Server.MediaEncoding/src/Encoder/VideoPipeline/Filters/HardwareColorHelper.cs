using Emby.Ffmpeg.Common;
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using System;
using System.Linq;
using System.Text;

namespace Emby.Server.MediaEncoding.Encoder.Pipelines.FilterBuilder
{
    /// <summary>
    /// Helper class for managing hardware color formats in filter chains.
    /// </summary>
    public static class HardwareColorHelper
    {
        /// <summary>
        /// Determines whether one hardware context can be derived from another.
        /// </summary>
        /// <param name="source">
        /// The source <see cref="HardwareContexts"/>.
        /// </param>
        /// <param name="target">
        /// The target <see cref="HardwareContexts"/>.
        /// </param>
        /// <returns>
        /// A value indicating whether the target <see cref="HardwareContexts"/> can be derived from
        /// the other; otherwise, <b>false</b>.
        /// </returns>
        public static bool CanDeriveHardwareContext(HardwareContexts source, HardwareContexts target)
        {
            // Lists only the source and target pairs that hwmap can derive directly. Every other
            // pair returns false, and the caller then downloads and uploads instead. The same
            // context as source and target also returns false.
            return target switch
            {
                HardwareContexts.QSV => source is HardwareContexts.VAAPI or HardwareContexts.DXVA2 or HardwareContexts.D3D11VA,
                HardwareContexts.OPENCL => source is HardwareContexts.VAAPI or HardwareContexts.DXVA2 or HardwareContexts.D3D11VA or HardwareContexts.DRM,
                HardwareContexts.VAAPI => source is HardwareContexts.DRM,
                _ => false,
            };
        }

        /// <summary>
        /// Gets the hardware <see cref="ColorFormats"/> from the specified
        /// <see cref="HardwareContexts"/>.
        /// </summary>
        /// <param name="hardwareContext">
        /// The <see cref="HardwareContexts"/> to retrieve the hardware color format from.
        /// </param>
        /// <returns>
        /// The hardware <see cref="ColorFormats"/> corresponding to the specified
        /// <see cref="HardwareContexts"/>.
        /// </returns>
        public static ColorFormats GetHwPixelFormatFromHwContext(HardwareContexts hardwareContext)
        {
            // Maps a context to the opaque pixel format that frames carry while they are in that
            // context. Contexts not listed throw, so new contexts must be added here.
            return hardwareContext switch
            {
                HardwareContexts.None => ColorFormats.Unknown,
                HardwareContexts.CUDA => ColorFormats.cuda,
                HardwareContexts.D3D11VA => ColorFormats.d3d11,
                HardwareContexts.DRM => ColorFormats.drm_prime,
                HardwareContexts.DXVA2 => ColorFormats.dxva2_vld,
                HardwareContexts.MEDIACODEC => ColorFormats.mediacodec,
                HardwareContexts.OPENCL => ColorFormats.opencl,
                HardwareContexts.QSV => ColorFormats.qsv,
                HardwareContexts.VAAPI => ColorFormats.vaapi_vld,
                HardwareContexts.VDPAU => ColorFormats.vdpau,
                HardwareContexts.VIDEOTOOLBOX => ColorFormats.videotoolbox_vld,
                _ => throw new ArgumentOutOfRangeException(nameof(hardwareContext), hardwareContext, null)
            } ;
        }

        /// <summary>
        /// Gets the software <see cref="ColorFormats"/> from the specified software
        /// <see cref="ColorFormats"/> and <see cref="HardwareContexts"/>.
        /// </summary>
        /// <param name="hardwareContext">
        /// The <see cref="HardwareContexts"/> to retrieve the hardware color format from.
        /// </param>
        /// <param name="pixelFormat">
        /// The <see cref="ColorFormats"/> of the input.
        /// </param>
        /// <param name="log">
        /// The <see cref="ValidationLog"/> to log messages to.
        /// </param>
        /// <returns>
        /// The <see cref="ColorFormats"/> to convert the software frames to for the hardware
        /// context.
        /// </returns>
        public static ColorFormats GetSwPixelFormatInHwContext(HardwareContexts hardwareContext, ColorFormats pixelFormat, ValidationLog? log)
        {
            // Only cuda, vaapi and qsv remap formats; every other context returns the input format
            // unchanged.
            if (hardwareContext == HardwareContexts.CUDA)
            {
                switch (pixelFormat)
                {
                    case ColorFormats.yuv420p:
                    case ColorFormats.yuvj420p:
                    case ColorFormats.nv12:
                        return ColorFormats.nv12;

                    case ColorFormats.yuv420p10:
                    case ColorFormats.p010:
                        return ColorFormats.yuv420p10;

                    case ColorFormats.yuv420p16:
                    case ColorFormats.p016:
                        return ColorFormats.yuv420p16;

                    // 4:2:2 input is widened to yuv444p for cuda. 10-bit 4:2:2 input is not listed
                    // here, so it falls to the default case.
                    case ColorFormats.yuv422p:
                    case ColorFormats.yuv444p:
                    case ColorFormats.yuvj422p:
                    case ColorFormats.yuvj444p:
                        return ColorFormats.yuv444p;

                    // Unknown or unmapped input is logged and then falls through to the nv12
                    // default after the switch.
                    case ColorFormats.Unknown:
                        log?.AddWarning("{0}: Pixel format of the input stream is unknown, assuming default", nameof(GetSwPixelFormatInHwContext));
                        break;

                    default:
                        log?.AddWarning("{0}: Unable to map video color format '{1}' to codec format", nameof(GetSwPixelFormatInHwContext), pixelFormat);
                        break;
                }

                return ColorFormats.nv12;
            }

            if (hardwareContext == HardwareContexts.VAAPI)
            {
                switch (pixelFormat)
                {
                    case ColorFormats.yuv420p:
                    case ColorFormats.yuvj420p:
                    case ColorFormats.nv12:
                        return ColorFormats.nv12;

                    case ColorFormats.yuv420p10:
                    case ColorFormats.p010:
                        // Unlike qsv, vaapi reports planar yuv420p10le here, not p010le.
                        return ColorFormats.yuv420p10;

                    case ColorFormats.yuv420p16:
                    case ColorFormats.p016:
                        return ColorFormats.yuv420p16;

                    case ColorFormats.Unknown:
                        log?.AddWarning("{0}: Pixel format of the input stream is unknown, assuming default", nameof(GetSwPixelFormatInHwContext));
                        break;

                    default:
                        log?.AddWarning("{0}: Unable to map video color format '{1}' to codec format", nameof(GetSwPixelFormatInHwContext), pixelFormat);
                        break;
                }

                return ColorFormats.nv12;
            }

            if (hardwareContext == HardwareContexts.QSV)
            {
                switch (pixelFormat)
                {
                    case ColorFormats.yuv420p:
                    case ColorFormats.yuvj420p:
                    case ColorFormats.nv12:
                        return ColorFormats.nv12;

                    case ColorFormats.yuv420p10:
                    case ColorFormats.p010:
                        // qsv keeps semi-planar p010le and p016le, and it also accepts bgra as is.
                        return ColorFormats.p010;

                    case ColorFormats.yuv420p16:
                    case ColorFormats.p016:
                        return ColorFormats.p016;

                    case ColorFormats.bgra:
                        return ColorFormats.bgra;

                    case ColorFormats.Unknown:
                        log?.AddWarning("{0}: Pixel format of the input stream is unknown, assuming default", nameof(GetSwPixelFormatInHwContext));
                        break;

                    default:
                        log?.AddWarning("{0}: Unable to map video color format '{1}' to codec format", nameof(GetSwPixelFormatInHwContext), pixelFormat);
                        break;
                }

                return ColorFormats.nv12;
            }

            // For other contexts and for None, the software format is the input format unchanged.
            return pixelFormat;
        }
    }
}
