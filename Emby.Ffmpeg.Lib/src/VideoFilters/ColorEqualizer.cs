/*
 * Describes the "eq" video filter to the filter model: its key and description, one video input
 * pin and one output pin that accept the same eleven color formats, its threading, timeline and
 * command switches, and its option schema. The static constructor builds OptionDefinitions once,
 * and each instance hands that shared collection to VideoFilterBase, so all instances share one
 * schema. The typed properties read and write the per-instance Options store under the same keys
 * the schema declares. The schema has eight string options and one enum option that is stored as
 * an integer.
 */
using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using System;
using System.ComponentModel;
using Emby.Media.Model.Enums;
using Emby.Ffmpeg.Model.Options.Indexers;
namespace Emby.Ffmpeg.Lib.VideoFilters {
    [Serializable]
    public sealed class ColorEqualizer : VideoFilterBase {
        /// <summary>
        /// One flag set is attached to every option definition and enum value below, marking each
        /// as a video filtering parameter.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam|AvOptionFlags.Filtering;
        private const string ConstKey = "eq";
        private const string ConstDescription = "Adjust brightness, contrast, gamma, and saturation";
        /// <summary>
        /// The input and output pins list the same eleven formats, so whatever format enters is
        /// also an accepted output; a format added to only one array would make the two pins
        /// disagree.
        /// </summary>
        private static readonly InputPin[] ConstInputs = new InputPin[]{new VideoInputPin("default", 0, new[]{ColorFormats.rgb24,ColorFormats.bgr24,ColorFormats.yuv420p,ColorFormats.yuv411p,ColorFormats.yuv422p,ColorFormats.gray,ColorFormats.yuv444p,ColorFormats.yuv410p,ColorFormats.yuv440p,ColorFormats.yuvj420p,ColorFormats.yuvj444p,})};
        private static readonly OutputPin[] ConstOutputs = new OutputPin[]{new VideoOutputPin("default", 0, new[]{ColorFormats.rgb24,ColorFormats.bgr24,ColorFormats.yuv420p,ColorFormats.yuv411p,ColorFormats.yuv422p,ColorFormats.gray,ColorFormats.yuv444p,ColorFormats.yuv410p,ColorFormats.yuv440p,ColorFormats.yuvj420p,ColorFormats.yuvj444p,})};
        /// <summary>
        /// Capability switches for the base constructor: no slice threading, timeline support on,
        /// no runtime commands.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;
        /// <summary>
        /// C# runs the static constructor before this body, so OptionDefinitions is already filled
        /// when it is passed to the base.
        /// </summary>
        public ColorEqualizer():base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions){}
        /// <summary>
        /// The values must equal the integers registered for the "eval" option, because Eval casts
        /// between them directly; renumbering a member would break that mapping.
        /// </summary>
        public enum evalEnum {
            /// <summary>Eval expressions once during initialization</summary>
            [Description("Eval expressions once during initialization")]
            init = 0,
            /// <summary>Eval expressions per-frame</summary>
            [Description("Eval expressions per-frame")]
            frame = 1,
        }
        #region Properties

        /// <summary>
        /// Set only in the static constructor and shared by every instance.
        /// </summary>
        public static OptionDefCollection OptionDefinitions {get;}

        /// <summary>Set the contrast adjustment, negative values give a negative image</summary>
        [DefaultValue(null)]
        [Description("Set the contrast adjustment, negative values give a negative image")]
        public string contrast {
            // The value is kept as raw text, so an expression is stored without parsing; the
            // schema declares no default (null) for any of the eight string options.
            get => Options.String[nameof(contrast)];
            set => Options.String[nameof(contrast)] = value;
        }

        /// <summary>Set the brightness adjustment</summary>
        [DefaultValue(null)]
        [Description("Set the brightness adjustment")]
        public string brightness {
            get => Options.String[nameof(brightness)];
            set => Options.String[nameof(brightness)] = value;
        }

        /// <summary>Set the saturation adjustment</summary>
        [DefaultValue(null)]
        [Description("Set the saturation adjustment")]
        public string saturation {
            get => Options.String[nameof(saturation)];
            set => Options.String[nameof(saturation)] = value;
        }

        /// <summary>Set the initial gamma value</summary>
        [DefaultValue(null)]
        [Description("Set the initial gamma value")]
        public string gamma {
            get => Options.String[nameof(gamma)];
            set => Options.String[nameof(gamma)] = value;
        }

        /// <summary>Gamma value for red</summary>
        [DefaultValue(null)]
        [Description("Gamma value for red")]
        public string gamma_r {
            get => Options.String[nameof(gamma_r)];
            set => Options.String[nameof(gamma_r)] = value;
        }

        /// <summary>Gamma value for green</summary>
        [DefaultValue(null)]
        [Description("Gamma value for green")]
        public string gamma_g {
            get => Options.String[nameof(gamma_g)];
            set => Options.String[nameof(gamma_g)] = value;
        }

        /// <summary>Gamma value for blue</summary>
        [DefaultValue(null)]
        [Description("Gamma value for blue")]
        public string gamma_b {
            get => Options.String[nameof(gamma_b)];
            set => Options.String[nameof(gamma_b)] = value;
        }

        /// <summary>Set the gamma weight which reduces the effect of gamma on bright areas</summary>
        [DefaultValue(null)]
        [Description("Set the gamma weight which reduces the effect of gamma on bright areas")]
        public string gamma_weight {
            get => Options.String[nameof(gamma_weight)];
            set => Options.String[nameof(gamma_weight)] = value;
        }

        /// <summary>Specify when to evaluate expressions</summary>
        [DefaultValue(0)]
        [Description("Specify when to evaluate expressions")]
        public ColorEqualizer.evalEnum? Eval {
            // The property name differs from the stored key "eval". A null in the store stays null
            // after the cast, and an integer outside 0–1 casts without error to an undefined enum
            // value.
            get => (ColorEqualizer.evalEnum?)Options.Int["eval"];
            set => Options.Int["eval"] = (int?)value;
        }

        #endregion
        static ColorEqualizer() {
            // The order of the Add calls is the schema order; each key must match the string the
            // matching property uses.
            var list_7460649=new OptionDefCollection();
            list_7460649.Add(new OptionDefString("contrast", "set the contrast adjustment, negative values give a negative image",  null,  ConstFlags1));
            list_7460649.Add(new OptionDefString("brightness", "set the brightness adjustment",  null,  ConstFlags1));
            list_7460649.Add(new OptionDefString("saturation", "set the saturation adjustment",  null,  ConstFlags1));
            list_7460649.Add(new OptionDefString("gamma", "set the initial gamma value",  null,  ConstFlags1));
            list_7460649.Add(new OptionDefString("gamma_r", "gamma value for red",  null,  ConstFlags1));
            list_7460649.Add(new OptionDefString("gamma_g", "gamma value for green",  null,  ConstFlags1));
            list_7460649.Add(new OptionDefString("gamma_b", "gamma value for blue",  null,  ConstFlags1));
            list_7460649.Add(new OptionDefString("gamma_weight", "set the gamma weight which reduces the effect of gamma on bright areas",  null,  ConstFlags1));
            // Default 0 (init), allowed range 0 to 1, and each entry pairs an integer with its
            // token, description and flags.
            list_7460649.Add(new OptionDefEnum("eval", "specify when to evaluate expressions", (0),  ConstFlags1, (0), (1), null, new EnumValueCollection(){ { 0, "init", "eval expressions once during initialization", ConstFlags1 }, { 1, "frame", "eval expressions per-frame", ConstFlags1 }, }));
            // Assigned only after every definition is added, so the property never exposes a
            // partly built collection.
            OptionDefinitions=list_7460649;
        }
    }
}
