/*
 * Ties each numbered audio filter member to the AudioFilters class that implements it, so a caller
 * holding only the enum value can obtain that class's Type. The enum states all 111 values
 * explicitly, starting at 1. RegisteredAudioFiltersExtensions holds a private static dictionary
 * from member to Type, which its field initializer builds on first use of the class and which only
 * the lookup method reads after that. GetFeatureImplementationType returns the Type on a hit and
 * null on a miss. Nothing links the enum to the table except the listed entries, so a new member
 * needs a matching line there or its lookup yields null.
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
    public enum RegisteredAudioFilters
    {
        /// <summary>
        /// Starting at 1 leaves 0, the enum's default, without a member; an unassigned
        /// RegisteredAudioFilters field therefore resolves to null through the lookup rather than
        /// to aderivative.
        /// </summary>
        aderivative = 1,

        /// <summary>
        /// Values are explicit, so appending a member after 111 leaves every existing number
        /// unchanged; renumbering one would change what any stored or cast integer refers to.
        /// </summary>
        adrawgraph = 2,

        aintegral = 3,

        alatency = 4,

        alimiter = 5,

        aloop = 6,

        ametadata = 7,

        amultiply = 8,

        /// <summary>
        /// anequalizer (9) closes the first run, 1 to 9, whose classes carry the key spelling; the
        /// next seven, 10 to 16, point at classes with descriptive names instead.
        /// </summary>
        anequalizer = 9,

        /// <summary>
        /// pan resolves to AudioFilters.ChannelPanner, not to a class called pan, so searching the
        /// code for the key will not find its implementation; this table line is the only link.
        /// </summary>
        pan = 10,

        /// <summary>
        /// acue resolves to CueDelayFilter; the class name does not contain the key, and only the
        /// table ties the two together.
        /// </summary>
        acue = 11,

        /// <summary>
        /// dynaudnorm (12) resolves to DynamicAudioNormalizer, another class whose name cannot be
        /// derived from its key.
        /// </summary>
        dynaudnorm = 12,

        /// <summary>
        /// anlmf (13) resolves to LeastMeanFourthFilter, while the similar key anlms (46) resolves
        /// to a class named anlms; despite the near-identical spelling, the two are unrelated
        /// entries.
        /// </summary>
        anlmf = 13,

        /// <summary>
        /// anlmdn resolves to NonLocalMeansDenoiseFilter, another entry in the descriptive-name
        /// block 10 to 16.
        /// </summary>
        anlmdn = 14,

        /// <summary>
        /// apad resolves to PadAudioFilter; the Filter suffix is not uniform across this block
        /// (ChannelPanner and DynamicAudioNormalizer lack it), so class names cannot be inferred
        /// from a pattern.
        /// </summary>
        apad = 15,

        /// <summary>
        /// afwtdn (16) resolves to WaveletDenoiseFilter and ends the descriptive block; from 17 up,
        /// every class is spelled exactly like its member.
        /// </summary>
        afwtdn = 16,

        /// <summary>
        /// a3dscope starts with a letter, so the key is already a legal identifier and needs no
        /// underscore prefix or alias, unlike keys that begin with a digit.
        /// </summary>
        a3dscope = 17,

        abitscope = 18,

        abuffersink = 19,

        acompressor = 20,

        acontrast = 21,

        acopy = 22,

        acrossfade = 23,

        acrossover = 24,

        acrusher = 25,

        adeclick = 26,

        adeclip = 27,

        adecorrelate = 28,

        adelay = 29,

        adenorm = 30,

        adynamicequalizer = 31,

        adynamicsmooth = 32,

        aecho = 33,

        aemphasis = 34,

        aeval = 35,

        aexciter = 36,

        /// <summary>
        /// afftdn (37) and afftfilt (38) are separate keys with separate classes; the lookup
        /// matches whole members only, so the shared prefix means nothing to it.
        /// </summary>
        afftdn = 37,

        afftfilt = 38,

        afifo = 39,

        aformat = 40,

        afreqshift = 41,

        agate = 42,

        agraphmonitor = 43,

        ahistogram = 44,

        aiir = 45,

        anlms = 46,

        /// <summary>
        /// anull (47) and anullsink (48) are neighbours in number only; each resolves to its own
        /// same-named class.
        /// </summary>
        anull = 47,

        anullsink = 48,

        aperms = 49,

        aphasemeter = 50,

        aphaseshift = 51,

        apsyclip = 52,

        apulsator = 53,

        arealtime = 54,

        /// <summary>
        /// aresample (55) resolves to AudioFilters.aresample; as with every member from 17 on, the
        /// class shares the member's spelling, so a rename on either side must be mirrored in the
        /// table.
        /// </summary>
        aresample = 55,

        areverse = 56,

        arnndn = 57,

        asdr = 58,

        asegment = 59,

        aselect = 60,

        asendcmd = 61,

        aspectralstats = 62,

        asplit = 63,

        asubboost = 64,

        asubcut = 65,

        asupercut = 66,

        asuperpass = 67,

        asuperstop = 68,

        atempo = 69,

        atilt = 70,

        atrim = 71,

        axcorrelate = 72,

        bandreject = 73,

        /// <summary>
        /// channelmap (74) and channelsplit (75) map to same-named classes, while pan at 10 maps to
        /// ChannelPanner, so a class whose name starts with Channel need not belong to a key
        /// starting with channel.
        /// </summary>
        channelmap = 74,

        channelsplit = 75,

        chorus = 76,

        compand = 77,

        compensationdelay = 78,

        crossfeed = 79,

        crystalizer = 80,

        dcshift = 81,

        deesser = 82,

        dialoguenhance = 83,

        drmeter = 84,

        earwax = 85,

        /// <summary>
        /// Digits after the first letter, as in ebur128, are legal in identifiers, so the member,
        /// the key and the class AudioFilters.ebur128 all share one spelling.
        /// </summary>
        ebur128 = 86,

        extrastereo = 87,

        firequalizer = 88,

        flanger = 89,

        haas = 90,

        highshelf = 91,

        loudnorm = 92,

        mcompand = 93,

        replaygain = 94,

        /// <summary>
        /// The show members 95 to 99 form one contiguous numeric run but are five independent
        /// entries; showwaves and showwavespic, for instance, resolve to different classes.
        /// </summary>
        showfreqs = 95,

        showspectrum = 96,

        showvolume = 97,

        showwaves = 98,

        showwavespic = 99,

        /// <summary>
        /// sidechaincompress (100) is the first three-digit value; with no base type declared, the
        /// enum's underlying type is int, so the numbering has room far beyond 111.
        /// </summary>
        sidechaincompress = 100,

        sofalizer = 101,

        stereotools = 102,

        stereowiden = 103,

        superequalizer = 104,

        surround = 105,

        treble = 106,

        tremolo = 107,

        vibrato = 108,

        virtualbass = 109,

        volume = 110,

        /// <summary>
        /// volumedetect holds the highest value, 111. C# does not require enum values to be unique,
        /// so a member given an existing number would compare equal to that member and, as a
        /// dictionary key, collide with its entry.
        /// </summary>
        volumedetect = 111,
    }

    /// <summary>
    /// Because these are extension methods, callers write
    /// RegisteredAudioFilters.pan.GetFeatureImplementationType(); the table is private, so that
    /// method is its only reader.
    /// </summary>
    public static class RegisteredAudioFiltersExtensions
    {
        /// <summary>
        /// One entry per member, 111 in all, listed in enum order, although the order has no effect
        /// on lookup. If a key repeats, the indexer initializer keeps the last Type without an
        /// exception. global:: anchors each typeof at the root namespace, and a removed or renamed
        /// class makes this initializer fail to compile. Example: pan (10) yields
        /// typeof(AudioFilters.ChannelPanner); (RegisteredAudioFilters)0 is absent and yields null.
        /// </summary>
        private static readonly Dictionary<RegisteredAudioFilters, Type> Types = new Dictionary<RegisteredAudioFilters, Type>
        {
            [RegisteredAudioFilters.aderivative] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.aderivative),
            [RegisteredAudioFilters.adrawgraph] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.adrawgraph),
            [RegisteredAudioFilters.aintegral] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.aintegral),
            [RegisteredAudioFilters.alatency] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.alatency),
            [RegisteredAudioFilters.alimiter] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.alimiter),
            [RegisteredAudioFilters.aloop] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.aloop),
            [RegisteredAudioFilters.ametadata] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.ametadata),
            [RegisteredAudioFilters.amultiply] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.amultiply),
            [RegisteredAudioFilters.anequalizer] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.anequalizer),
            [RegisteredAudioFilters.pan] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.ChannelPanner),
            [RegisteredAudioFilters.acue] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.CueDelayFilter),
            [RegisteredAudioFilters.dynaudnorm] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.DynamicAudioNormalizer),
            [RegisteredAudioFilters.anlmf] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.LeastMeanFourthFilter),
            [RegisteredAudioFilters.anlmdn] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.NonLocalMeansDenoiseFilter),
            [RegisteredAudioFilters.apad] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.PadAudioFilter),
            [RegisteredAudioFilters.afwtdn] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.WaveletDenoiseFilter),
            [RegisteredAudioFilters.a3dscope] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.a3dscope),
            [RegisteredAudioFilters.abitscope] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.abitscope),
            [RegisteredAudioFilters.abuffersink] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.abuffersink),
            [RegisteredAudioFilters.acompressor] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.acompressor),
            [RegisteredAudioFilters.acontrast] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.acontrast),
            [RegisteredAudioFilters.acopy] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.acopy),
            [RegisteredAudioFilters.acrossfade] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.acrossfade),
            [RegisteredAudioFilters.acrossover] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.acrossover),
            [RegisteredAudioFilters.acrusher] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.acrusher),
            [RegisteredAudioFilters.adeclick] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.adeclick),
            [RegisteredAudioFilters.adeclip] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.adeclip),
            [RegisteredAudioFilters.adecorrelate] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.adecorrelate),
            [RegisteredAudioFilters.adelay] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.adelay),
            [RegisteredAudioFilters.adenorm] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.adenorm),
            [RegisteredAudioFilters.adynamicequalizer] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.adynamicequalizer),
            [RegisteredAudioFilters.adynamicsmooth] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.adynamicsmooth),
            [RegisteredAudioFilters.aecho] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.aecho),
            [RegisteredAudioFilters.aemphasis] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.aemphasis),
            [RegisteredAudioFilters.aeval] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.aeval),
            [RegisteredAudioFilters.aexciter] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.aexciter),
            [RegisteredAudioFilters.afftdn] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.afftdn),
            [RegisteredAudioFilters.afftfilt] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.afftfilt),
            [RegisteredAudioFilters.afifo] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.afifo),
            [RegisteredAudioFilters.aformat] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.aformat),
            [RegisteredAudioFilters.afreqshift] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.afreqshift),
            [RegisteredAudioFilters.agate] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.agate),
            [RegisteredAudioFilters.agraphmonitor] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.agraphmonitor),
            [RegisteredAudioFilters.ahistogram] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.ahistogram),
            [RegisteredAudioFilters.aiir] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.aiir),
            [RegisteredAudioFilters.anlms] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.anlms),
            [RegisteredAudioFilters.anull] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.anull),
            [RegisteredAudioFilters.anullsink] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.anullsink),
            [RegisteredAudioFilters.aperms] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.aperms),
            [RegisteredAudioFilters.aphasemeter] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.aphasemeter),
            [RegisteredAudioFilters.aphaseshift] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.aphaseshift),
            [RegisteredAudioFilters.apsyclip] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.apsyclip),
            [RegisteredAudioFilters.apulsator] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.apulsator),
            [RegisteredAudioFilters.arealtime] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.arealtime),
            [RegisteredAudioFilters.aresample] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.aresample),
            [RegisteredAudioFilters.areverse] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.areverse),
            [RegisteredAudioFilters.arnndn] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.arnndn),
            [RegisteredAudioFilters.asdr] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.asdr),
            [RegisteredAudioFilters.asegment] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.asegment),
            [RegisteredAudioFilters.aselect] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.aselect),
            [RegisteredAudioFilters.asendcmd] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.asendcmd),
            [RegisteredAudioFilters.aspectralstats] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.aspectralstats),
            [RegisteredAudioFilters.asplit] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.asplit),
            [RegisteredAudioFilters.asubboost] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.asubboost),
            [RegisteredAudioFilters.asubcut] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.asubcut),
            [RegisteredAudioFilters.asupercut] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.asupercut),
            [RegisteredAudioFilters.asuperpass] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.asuperpass),
            [RegisteredAudioFilters.asuperstop] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.asuperstop),
            [RegisteredAudioFilters.atempo] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.atempo),
            [RegisteredAudioFilters.atilt] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.atilt),
            [RegisteredAudioFilters.atrim] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.atrim),
            [RegisteredAudioFilters.axcorrelate] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.axcorrelate),
            [RegisteredAudioFilters.bandreject] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.bandreject),
            [RegisteredAudioFilters.channelmap] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.channelmap),
            [RegisteredAudioFilters.channelsplit] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.channelsplit),
            [RegisteredAudioFilters.chorus] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.chorus),
            [RegisteredAudioFilters.compand] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.compand),
            [RegisteredAudioFilters.compensationdelay] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.compensationdelay),
            [RegisteredAudioFilters.crossfeed] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.crossfeed),
            [RegisteredAudioFilters.crystalizer] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.crystalizer),
            [RegisteredAudioFilters.dcshift] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.dcshift),
            [RegisteredAudioFilters.deesser] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.deesser),
            [RegisteredAudioFilters.dialoguenhance] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.dialoguenhance),
            [RegisteredAudioFilters.drmeter] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.drmeter),
            [RegisteredAudioFilters.earwax] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.earwax),
            [RegisteredAudioFilters.ebur128] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.ebur128),
            [RegisteredAudioFilters.extrastereo] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.extrastereo),
            [RegisteredAudioFilters.firequalizer] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.firequalizer),
            [RegisteredAudioFilters.flanger] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.flanger),
            [RegisteredAudioFilters.haas] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.haas),
            [RegisteredAudioFilters.highshelf] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.highshelf),
            [RegisteredAudioFilters.loudnorm] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.loudnorm),
            [RegisteredAudioFilters.mcompand] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.mcompand),
            [RegisteredAudioFilters.replaygain] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.replaygain),
            [RegisteredAudioFilters.showfreqs] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.showfreqs),
            [RegisteredAudioFilters.showspectrum] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.showspectrum),
            [RegisteredAudioFilters.showvolume] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.showvolume),
            [RegisteredAudioFilters.showwaves] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.showwaves),
            [RegisteredAudioFilters.showwavespic] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.showwavespic),
            [RegisteredAudioFilters.sidechaincompress] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.sidechaincompress),
            [RegisteredAudioFilters.sofalizer] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.sofalizer),
            [RegisteredAudioFilters.stereotools] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.stereotools),
            [RegisteredAudioFilters.stereowiden] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.stereowiden),
            [RegisteredAudioFilters.superequalizer] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.superequalizer),
            [RegisteredAudioFilters.surround] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.surround),
            [RegisteredAudioFilters.treble] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.treble),
            [RegisteredAudioFilters.tremolo] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.tremolo),
            [RegisteredAudioFilters.vibrato] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.vibrato),
            [RegisteredAudioFilters.virtualbass] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.virtualbass),
            [RegisteredAudioFilters.volume] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.volume),
            [RegisteredAudioFilters.volumedetect] = typeof(global::Emby.Ffmpeg.Lib.AudioFilters.volumedetect),
        };

        /// <summary>
        /// The class of the feature, or null for a value that names none.
        /// </summary>
        public static Type GetFeatureImplementationType(this RegisteredAudioFilters value) => Types.TryGetValue(value, out var type) ? type : null;
    }
}
