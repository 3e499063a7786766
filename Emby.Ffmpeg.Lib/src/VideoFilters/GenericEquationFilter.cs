/*
 * Describes a video filter registered under the key geq, with one video input and one video
 * output, and exposes its per-channel expression options as typed properties. The constructor
 * hands fixed metadata (key, description, pins, threading, timeline and command flags) plus the
 * static option definitions to VideoFilterBase, so every instance carries the same description.
 * Each property is a thin accessor over the inherited Options collection: expressions go through
 * Options.String and the interpolation choices through Options.Int, keyed by the option's name.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;

using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    [Serializable]
    public sealed class GenericEquationFilter : VideoFilterBase
    {
        #region Static Properties

        /// <summary>
        /// Video plus Filtering, shared by both pins so input and output advertise identical flags.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Video | AvOptionFlags.Filtering;

        private const string ConstKey = "geq";

        private const string ConstDescription = "Apply generic equation to each pixel";

        /// <summary>
        /// A single input labelled default; together with ConstOutputs this makes the filter one
        /// video stream in, one video stream out.
        /// </summary>
        private static readonly InputPin[] ConstInputs = {
              new InputPin(AvMediaType.Video,"default",ConstFlags1),
        };

        private static readonly OutputPin[] ConstOutputs = {
              new OutputPin(AvMediaType.Video,"default",ConstFlags1),
        };

        /// <summary>
        /// Slice threading and timeline support on, runtime commands off; these three values go to
        /// the base constructor in this order, right after the pin arrays.
        /// </summary>
        private const bool ConstSliceThreading = true;

        private const bool ConstTimeline = true;

        private const bool ConstCommands = false;

        #endregion

        /// <summary>
        /// Argument order must match the base constructor's parameter list; swapping two of the
        /// bool constants would still compile and would mislabel the filter's capabilities.
        /// </summary>
        public GenericEquationFilter():base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }
    
        #region OptionDef implementation

        /// <summary>
        /// Static, so one collection is shared by every instance and passed to the base constructor
        /// on each construction.
        /// </summary>
        public static OptionDefCollection OptionDefinitions {get;}

        /// <summary>
        /// Each expression property reads and writes Options.String under its own key; lum_expr and
        /// lum share a description but use separate keys, and this class never copies one into the
        /// other.
        /// </summary>
        [Description("Set luminance expression")]
        public string lum_expr
        {
            get { return Options.String["lum_expr"]; }
            set { Options.String["lum_expr"] = value; }
        }

        [Description("Set luminance expression")]
        public string lum
        {
            get { return Options.String["lum"]; }
            set { Options.String["lum"] = value; }
        }

        [Description("Set chroma blue expression")]
        public string cb_expr
        {
            get { return Options.String["cb_expr"]; }
            set { Options.String["cb_expr"] = value; }
        }

        [Description("Set chroma blue expression")]
        public string cb
        {
            get { return Options.String["cb"]; }
            set { Options.String["cb"] = value; }
        }

        [Description("Set chroma red expression")]
        public string cr_expr
        {
            get { return Options.String["cr_expr"]; }
            set { Options.String["cr_expr"] = value; }
        }

        [Description("Set chroma red expression")]
        public string cr
        {
            get { return Options.String["cr"]; }
            set { Options.String["cr"] = value; }
        }

        [Description("Set alpha expression")]
        public string alpha_expr
        {
            get { return Options.String["alpha_expr"]; }
            set { Options.String["alpha_expr"] = value; }
        }

        /// <summary>
        /// Named AlphaAlias in C# but keyed by the short option name a, as RedAlias, GreenAlias and
        /// BlueAlias are keyed by r, g and b.
        /// </summary>
        [Description("Set alpha expression")]
        public string AlphaAlias
        {
            get { return Options.String["a"]; }
            set { Options.String["a"] = value; }
        }

        [Description("Set red expression")]
        public string red_expr
        {
            get { return Options.String["red_expr"]; }
            set { Options.String["red_expr"] = value; }
        }

        [Description("Set red expression")]
        public string RedAlias
        {
            get { return Options.String["r"]; }
            set { Options.String["r"] = value; }
        }

        [Description("Set green expression")]
        public string green_expr
        {
            get { return Options.String["green_expr"]; }
            set { Options.String["green_expr"] = value; }
        }

        [Description("Set green expression")]
        public string GreenAlias
        {
            get { return Options.String["g"]; }
            set { Options.String["g"] = value; }
        }

        [Description("Set blue expression")]
        public string blue_expr
        {
            get { return Options.String["blue_expr"]; }
            set { Options.String["blue_expr"] = value; }
        }

        [Description("Set blue expression")]
        public string BlueAlias
        {
            get { return Options.String["b"]; }
            set { Options.String["b"] = value; }
        }

        /// <summary>
        /// Long and short names share values, so n equals nearest (0) and b equals bilinear (1); a
        /// value read back cannot tell which name was used.
        /// </summary>
        public enum interpolationEnum
        {
            [Description("Nearest interpolation")]
            nearest = 0,
            [Description("Nearest interpolation")]
            n = 0,
            [Description("Bilinear interpolation")]
            bilinear = 1,
            [Description("Bilinear interpolation")]
            b = 1,
        }

        /// <summary>
        /// DefaultValue(1) names bilinear but is only attribute metadata; it assigns nothing, so an
        /// unset option reads back as whatever Options.Int yields for that key.
        /// </summary>
        [Description("Set interpolation method")]
        [DefaultValue(1)]
        public interpolationEnum? interpolation
        {
            // Nullable casts carry null through unchanged; otherwise an int such as 1 becomes
            // bilinear (the same value as b), and an int with no named member still casts without
            // error.
            get { return (interpolationEnum?) Options.Int["interpolation"]; }
            set { Options.Int["interpolation"] = (int?) value; }
        }

        /// <summary>
        /// Mirrors interpolationEnum for the short key i, with the one-letter names replaced by
        /// NearestAlias and BilinearAlias; the two enums are distinct types, so moving a value
        /// between them needs a cast.
        /// </summary>
        public enum iEnum
        {
            [Description("Nearest interpolation")]
            nearest = 0,
            [Description("Nearest interpolation")]
            NearestAlias = 0,
            [Description("Bilinear interpolation")]
            bilinear = 1,
            [Description("Bilinear interpolation")]
            BilinearAlias = 1,
        }

        /// <summary>
        /// Stored under i, separate from interpolation, so setting both writes two keys that this
        /// class does not reconcile.
        /// </summary>
        [Description("Set interpolation method")]
        [DefaultValue(1)]
        public iEnum? ShortInterpolation
        {
            get { return (iEnum?) Options.Int["i"]; }
            set { Options.Int["i"] = (int?) value; }
        }

        #endregion
    }
}
