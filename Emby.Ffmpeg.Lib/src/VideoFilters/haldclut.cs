/*
 * Describes ffmpeg's haldclut filter to the option model. A static constructor builds the option
 * definitions and the pin layout once, and each instance passes them to VideoFilterBase along with
 * a fixed key, a description and capability flags. The two typed properties read and write the
 * per-instance Options.Int store under the keys the definitions declare, converting between stored
 * integers and the nested enums. The definitions' choice values are cast from the same enums, so a
 * choice name and the matching property value always refer to the same number.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Lib.VideoFilters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    [Serializable]
    public sealed class haldclut : Emby.Ffmpeg.Model.Features.Filters.VideoFilterBase
    {
        /// <summary>
        /// Every option defined below carries both the video-parameter and the filtering flag.
        /// </summary>
        const Emby.Ffmpeg.Model.Enums.AvOptionFlags ConstFlags1 = Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering;
        
        const string ConstKey = "haldclut";
        
        const string ConstDescription = "Adjust colors using a Hald CLUT";
        
        /// <summary>
        /// Assigned in the static constructor, which finishes before the first instance constructor
        /// reads this field.
        /// </summary>
        static readonly InputPin[] ConstInputs;
        
        static readonly OutputPin[] ConstOutputs;
        
        const bool ConstSliceThreading = true;
        
        const bool ConstTimeline = false;
        
        const bool ConstCommands = false;
        
        /// <summary>
        /// Every instance hands its base the same static pin arrays and option collection; only the
        /// Options values differ between instances.
        /// </summary>
        public haldclut() : 
                base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }
        
        /// <summary>
        /// Sets OptionDefinitions first and then the pins, so all three are in place before any
        /// instance can be built.
        /// </summary>
        static haldclut() {
            // Neither option has a Min or Max, so only the choice lists limit the accepted values.
            // clut defaults to all (1) and interp defaults to tetrahedral (2).
            OptionDefinitions = new OptionDefCollection(new Emby.Ffmpeg.Model.Options.Definition.IntOptionDef[] {
                        new Emby.Ffmpeg.Model.Options.Definition.IntOptionDef("clut", "When to process CLUT", ConstFlags1, ((int)(clutEnum.all)), Min: null, Max: null, Choices: new BaseChoice[] {
                                    new ConstChoice<int>("first", "Process only first CLUT, ignore rest", ((int)(clutEnum.first)), Const: true), 
                                    new ConstChoice<int>("all", "Process all CLUTs", ((int)(clutEnum.all)), Const: true)}), 
                        new Emby.Ffmpeg.Model.Options.Definition.IntOptionDef("interp", "Select interpolation mode", ConstFlags1, ((int)(interpEnum.tetrahedral)), Min: null, Max: null, Choices: new BaseChoice[] {
                                    new ConstChoice<int>("nearest", "Use values from the nearest defined points", ((int)(interpEnum.nearest)), Const: true), 
                                    new ConstChoice<int>("trilinear", "Interpolate values using the 8 points defining a cube", ((int)(interpEnum.trilinear)), Const: true), 
                                    new ConstChoice<int>("tetrahedral", "Interpolate values using a tetrahedron", ((int)(interpEnum.tetrahedral)), Const: true), 
                                    new ConstChoice<int>("pyramid", "Interpolate values using a pyramid", ((int)(interpEnum.pyramid)), Const: true), 
                        new ConstChoice<int>("prism", "Interpolate values using a prism", ((int)(interpEnum.prism)), Const: true)})});
            // MinInputs and MaxInputs are both 2, so this single pin requires exactly two video
            // streams: the video to adjust and the Hald CLUT stream.
            ConstInputs = new InputPin[] {
                    new InputPin("default", "Input video stream", Emby.Ffmpeg.Model.Enums.AVMediaType.AVMEDIA_TYPE_VIDEO, MinInputs: 2, MaxInputs: 2)};
            ConstOutputs = new OutputPin[] {
                    new OutputPin("default", "Output video stream", Emby.Ffmpeg.Model.Enums.AVMediaType.AVMEDIA_TYPE_VIDEO, null)};
        }
        
        public static Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection OptionDefinitions {
            get;
        }
        
        [Description("When to process CLUT")]
        [DefaultValue(clutEnum.all)]
        public clutEnum? clut {
            // Returns null when no clut value is stored, and otherwise casts the stored integer;
            // for example, a stored 0 yields clutEnum.first. The cast does not check that the
            // number is a defined member.
            get {
                int? setValue = this.Options.Int["clut"];
                if ((setValue.HasValue == false)) {
                    return null;
                }
                else {
                    return ((clutEnum)(setValue.GetValueOrDefault()));
                }
            }
            set {
                // Writes the enum's integer value, or null, into the same Options.Int slot that
                // the getter reads.
                this.Options.Int["clut"] = ((int?)(value));
            }
        }
        
        [Description("Select interpolation mode")]
        [DefaultValue(interpEnum.tetrahedral)]
        public interpEnum? interp {
            // Follows the same pattern as clut: a stored 4 becomes interpEnum.prism, and an absent
            // value becomes null.
            get {
                int? setValue = this.Options.Int["interp"];
                if ((setValue.HasValue == false)) {
                    return null;
                }
                else {
                    return ((interpEnum)(setValue.GetValueOrDefault()));
                }
            }
            set {
                this.Options.Int["interp"] = ((int?)(value));
            }
        }
        
        /// <summary>
        /// These member values also serve as the choice values in OptionDefinitions, so renumbering
        /// them changes what the clut definition accepts.
        /// </summary>
        public enum clutEnum {
            
            [Description("Process only first CLUT, ignore rest")]
            first = 0,
            
            [Description("Process all CLUTs")]
            all = 1,
        }
        
        /// <summary>
        /// nearest through prism are numbered 0 to 4, in the same order as the interp choice list,
        /// which casts its values from these members.
        /// </summary>
        public enum interpEnum {
            
            [Description("Use values from the nearest defined points")]
            nearest = 0,
            
            [Description("Interpolate values using the 8 points defining a cube")]
            trilinear = 1,
            
            [Description("Interpolate values using a tetrahedron")]
            tetrahedral = 2,
            
            [Description("Interpolate values using a pyramid")]
            pyramid = 3,
            
            [Description("Interpolate values using a prism")]
            prism = 4,
        }
    }
}
