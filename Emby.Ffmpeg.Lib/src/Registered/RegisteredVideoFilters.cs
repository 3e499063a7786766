/*
 * Maps every ffmpeg video filter key that the library exposes to the C# class that implements it.
 * Each key is an enum member with an explicit number from 1 to 223, and there are no gaps or
 * repeats. A static dictionary pairs each member with a Type. The extension method looks the
 * member up in that dictionary and returns null when it finds no entry. Nothing here creates an
 * instance; a caller gets the Type and decides what to do with it. No member has the value 0, so
 * default(RegisteredVideoFilters) has no class and the lookup returns null for it.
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
    public enum RegisteredVideoFilters
    {
        /// <summary>
        /// The first sixteen members, bbox through xbr with values 1 to 16, are not in alphabetical
        /// order, unlike the block that follows them. bbox maps to the class BoundingBox, so a
        /// search for a class named bbox finds nothing. Use the Types dictionary below to find the
        /// class for each key.
        /// </summary>
        bbox = 1,

        /// <summary>
        /// Maps to ColorEqualizer rather than to a class named eq. The value 2 is the number a
        /// caller gets from an integer cast, so renumbering the member changes which class that
        /// number resolves to.
        /// </summary>
        eq = 2,

        /// <summary>
        /// Maps to EpxScaler. Like most members of this leading block, the class name differs from
        /// the key.
        /// </summary>
        epx = 3,

        loop = 4,

        /// <summary>
        /// Maps to LookupTable.
        /// </summary>
        lut = 5,

        /// <summary>
        /// Maps to PsnrFilter.
        /// </summary>
        psnr = 6,

        /// <summary>
        /// Unlike its neighbours in the leading block, pullup maps to a class with the same name as
        /// the key, VideoFilters.pullup.
        /// </summary>
        pullup = 7,

        /// <summary>
        /// Maps to QpFilter.
        /// </summary>
        qp = 8,

        /// <summary>
        /// The key is used unchanged as both the member name and the class name, because random is
        /// not reserved in C#.
        /// </summary>
        random = 9,

        /// <summary>
        /// Maps to VideoFilters.readeia608. The class name is the key unchanged, as it is for
        /// readvitc, realtime and setparams that follow.
        /// </summary>
        readeia608 = 10,

        readvitc = 11,

        realtime = 12,

        setparams = 13,

        /// <summary>
        /// sab maps to ShapeAdaptiveBlurFilter. Its value 14 comes after setparams (13), so within
        /// the leading block the values do not follow the alphabetical order of the keys.
        /// </summary>
        sab = 14,

        /// <summary>
        /// Maps to TrimFilter.
        /// </summary>
        trim = 15,

        /// <summary>
        /// Maps to XbrScaleFilter. This is the last member of the leading block, with value 16.
        /// </summary>
        xbr = 16,

        /// <summary>
        /// From here to the end, the keys are in ordinal alphabetical order and the values rise by
        /// one each, from 17 to 223. Inserting a new key at its alphabetical place would shift
        /// every later value by one, so any integer stored from an earlier build would resolve to a
        /// different class. Appending the new key at 224 keeps the existing numbers.
        /// </summary>
        addroi = 17,

        alphaextract = 18,

        alphamerge = 19,

        amplify = 20,

        ass = 21,

        atadenoise = 22,

        avgblur = 23,

        /// <summary>
        /// A suffixed key is a separate member with its own value and its own class. avgblur (23)
        /// and avgblur_opencl (24) resolve independently, and nothing here falls back from one to
        /// the other.
        /// </summary>
        avgblur_opencl = 24,

        bench = 25,

        bilateral = 26,

        bitplanenoise = 27,

        blackdetect = 28,

        blockdetect = 29,

        blurdetect = 30,

        boxblur = 31,

        /// <summary>
        /// boxblur_opencl is the suffixed partner of boxblur (31). Each has its own entry in Types.
        /// </summary>
        boxblur_opencl = 32,

        buffersink = 33,

        /// <summary>
        /// chromakey_cuda has no unsuffixed chromakey member. Only the suffixed key exists here,
        /// and a lookup for any other spelling cannot reach this class.
        /// </summary>
        chromakey_cuda = 34,

        ciescope = 35,

        codecview = 36,

        colorbalance = 37,

        /// <summary>
        /// colorkey_opencl also appears without a plain colorkey member. In ordinal order it sorts
        /// before colorlevels, because k comes before l.
        /// </summary>
        colorkey_opencl = 38,

        colorlevels = 39,

        colormap = 40,

        colormatrix = 41,

        colorspace = 42,

        colortemperature = 43,

        convolution = 44,

        /// <summary>
        /// convolution_opencl sorts before convolve because the character u comes before v at the
        /// seventh position. The underscore does not decide the order here.
        /// </summary>
        convolution_opencl = 45,

        convolve = 46,

        copy = 47,

        cover_rect = 48,

        crop = 49,

        cue = 50,

        curves = 51,

        deflate = 52,

        deflicker = 53,

        /// <summary>
        /// deinterlace_qsv has no plain deinterlace member, so this suffixed key stands on its own.
        /// </summary>
        deinterlace_qsv = 54,

        dejudder = 55,

        delogo = 56,

        derain = 57,

        deshake = 58,

        deshake_opencl = 59,

        despill = 60,

        detelecine = 61,

        dilation = 62,

        /// <summary>
        /// dilation_opencl and erosion_opencl further down follow the same pattern: each sits
        /// directly after its unsuffixed key and takes the next value.
        /// </summary>
        dilation_opencl = 63,

        displace = 64,

        dnn_classify = 65,

        dnn_detect = 66,

        drawgrid = 67,

        drawtext = 68,

        edgedetect = 69,

        entropy = 70,

        erosion = 71,

        erosion_opencl = 72,

        estdif = 73,

        exposure = 74,

        extractplanes = 75,

        fieldhint = 76,

        fieldorder = 77,

        fifo = 78,

        fillborders = 79,

        find_rect = 80,

        floodfill = 81,

        /// <summary>
        /// format is not a C# keyword, so it needs no escape either as the member name or as the
        /// class name VideoFilters.format.
        /// </summary>
        format = 82,

        fps = 83,

        framepack = 84,

        framerate = 85,

        framestep = 86,

        freezedetect = 87,

        freezeframes = 88,

        fspp = 89,

        graphmonitor = 90,

        grayworld = 91,

        greyedge = 92,

        hflip = 93,

        histeq = 94,

        histogram = 95,

        hqdn3d = 96,

        hqx = 97,

        hsvhold = 98,

        hsvkey = 99,

        hue = 100,

        huesaturation = 101,

        hwdownload = 102,

        hwmap = 103,

        hwupload = 104,

        /// <summary>
        /// hwupload_cuda (105) follows hwupload (104). The two are distinct classes in Types.
        /// </summary>
        hwupload_cuda = 105,

        identity = 106,

        kerndeint = 107,

        kirsch = 108,

        lagfun = 109,

        latency = 110,

        lenscorrection = 111,

        limiter = 112,

        lumakey = 113,

        maskedthreshold = 114,

        maskfun = 115,

        mcdeint = 116,

        median = 117,

        mestimate = 118,

        metadata = 119,

        midequalizer = 120,

        minterpolate = 121,

        monochrome = 122,

        morpho = 123,

        mpdecimate = 124,

        msad = 125,

        multiply = 126,

        nlmeans = 127,

        nlmeans_opencl = 128,

        /// <summary>
        /// null is a C# keyword, so both the member and its class VideoFilters.@null need the
        /// verbatim @ prefix. The @ is not part of the name: Enum.ToString returns "null", and
        /// Enum.Parse accepts "null". This is the only escaped member in the enum.
        /// </summary>
        @null = 129,

        /// <summary>
        /// nullsink needs no escape, because only the exact word null is reserved.
        /// </summary>
        nullsink = 130,

        oscilloscope = 131,

        overlay = 132,

        overlay_cuda = 133,

        overlay_opencl = 134,

        /// <summary>
        /// overlay has four consecutive members, overlay, overlay_cuda, overlay_opencl and
        /// overlay_qsv, with values 132 to 135. overlay_qsv sorts before overlaygraphicsubs because
        /// the underscore's code is lower than the code of g.
        /// </summary>
        overlay_qsv = 135,

        overlaygraphicsubs = 136,

        overlaytextsubs = 137,

        /// <summary>
        /// pad_opencl has no plain pad member in this enum.
        /// </summary>
        pad_opencl = 138,

        palettegen = 139,

        paletteuse = 140,

        perms = 141,

        phase = 142,

        pixdesctest = 143,

        /// <summary>
        /// remap_opencl likewise has no unsuffixed remap member.
        /// </summary>
        remap_opencl = 144,

        removegrain = 145,

        removelogo = 146,

        repeatfields = 147,

        reverse = 148,

        rgbashift = 149,

        roberts = 150,

        roberts_opencl = 151,

        rotate = 152,

        /// <summary>
        /// Worked example: (RegisteredVideoFilters)153 is scale, and GetFeatureImplementationType
        /// returns typeof(VideoFilters.scale). The values 154 and 155 are scale_cuda and scale_qsv,
        /// each with its own class.
        /// </summary>
        scale = 153,

        scale_cuda = 154,

        scale_qsv = 155,

        scdet = 156,

        scharr = 157,

        scroll = 158,

        segment = 159,

        /// <summary>
        /// select is only a contextual keyword inside query expressions, so it is legal here as a
        /// plain member name and a plain class name without @.
        /// </summary>
        select = 160,

        selectivecolor = 161,

        sendcmd = 162,

        separatefields = 163,

        setdar = 164,

        setfield = 165,

        setpts = 166,

        setrange = 167,

        setsar = 168,

        settb = 169,

        shear = 170,

        showinfo = 171,

        showpalette = 172,

        shuffleframes = 173,

        shufflepixels = 174,

        shuffleplanes = 175,

        sidedata = 176,

        siti = 177,

        smartblur = 178,

        sobel = 179,

        sobel_opencl = 180,

        split = 181,

        splitcc = 182,

        spp = 183,

        sr = 184,

        ssim = 185,

        subtitles = 186,

        super2xsai = 187,

        /// <summary>
        /// superscale_cuda has no plain superscale member. supertonemap, by contrast, has both a
        /// plain member (189) and an _opencl member (190).
        /// </summary>
        superscale_cuda = 188,

        supertonemap = 189,

        supertonemap_opencl = 190,

        telecine = 191,

        thistogram = 192,

        threshold = 193,

        thumbnail = 194,

        /// <summary>
        /// thumbnail_cuda (195) directly follows thumbnail (194). Each maps to a different class.
        /// </summary>
        thumbnail_cuda = 195,

        tile = 196,

        tinterlace = 197,

        tlut2 = 198,

        tmedian = 199,

        tmidequalizer = 200,

        tmix = 201,

        /// <summary>
        /// tonemap, tonemap_cuda and tonemap_opencl occupy values 202 to 204. Each resolves to its
        /// own class.
        /// </summary>
        tonemap = 202,

        tonemap_cuda = 203,

        tonemap_opencl = 204,

        transpose = 205,

        transpose_opencl = 206,

        unsharp = 207,

        unsharp_opencl = 208,

        untile = 209,

        uspp = 210,

        vectorscope = 211,

        vflip = 212,

        vfrdet = 213,

        vmafmotion = 214,

        /// <summary>
        /// vpp_qsv has no plain vpp member.
        /// </summary>
        vpp_qsv = 215,

        w3fdif = 216,

        waveform = 217,

        weave = 218,

        xcorrelate = 219,

        xfade = 220,

        xfade_opencl = 221,

        yadif = 222,

        /// <summary>
        /// This is the last member and holds the highest value, 223. Casting 224 or any larger
        /// integer, or a negative one, to this enum compiles and runs. Because no such key is in
        /// Types, the lookup then returns null rather than throwing.
        /// </summary>
        yadif_cuda = 223,
    }

    /// <summary>
    /// Gives each enum member a lookup to its class through one extension method, which is backed
    /// by the private dictionary below. The lookup uses TryGetValue, so a value with no entry
    /// yields null instead of a KeyNotFoundException. A caller must therefore check for null before
    /// using the Type.
    /// </summary>
    public static class RegisteredVideoFiltersExtensions
    {
        /// <summary>
        /// Built once when the class is first used, and nothing in this class writes to it
        /// afterwards. It holds one entry for each of the 223 members. The initializer uses index
        /// assignment, so a duplicated key would silently overwrite the earlier entry instead of
        /// throwing, as Add would. When you add a member, add its row here too; without the row,
        /// the lookup returns null for that member.
        /// </summary>
        private static readonly Dictionary<RegisteredVideoFilters, Type> Types = new Dictionary<RegisteredVideoFilters, Type>
        {
            [RegisteredVideoFilters.bbox] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.BoundingBox),
            [RegisteredVideoFilters.eq] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.ColorEqualizer),
            [RegisteredVideoFilters.epx] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.EpxScaler),
            [RegisteredVideoFilters.loop] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.FrameLoop),
            [RegisteredVideoFilters.lut] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.LookupTable),
            [RegisteredVideoFilters.psnr] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.PsnrFilter),
            [RegisteredVideoFilters.pullup] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.pullup),
            [RegisteredVideoFilters.qp] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.QpFilter),
            [RegisteredVideoFilters.random] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.random),
            [RegisteredVideoFilters.readeia608] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.readeia608),
            [RegisteredVideoFilters.readvitc] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.readvitc),
            [RegisteredVideoFilters.realtime] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.realtime),
            [RegisteredVideoFilters.setparams] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.setparams),
            [RegisteredVideoFilters.sab] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.ShapeAdaptiveBlurFilter),
            [RegisteredVideoFilters.trim] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.TrimFilter),
            [RegisteredVideoFilters.xbr] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.XbrScaleFilter),
            [RegisteredVideoFilters.addroi] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.addroi),
            [RegisteredVideoFilters.alphaextract] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.alphaextract),
            [RegisteredVideoFilters.alphamerge] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.alphamerge),
            [RegisteredVideoFilters.amplify] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.amplify),
            [RegisteredVideoFilters.ass] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.ass),
            [RegisteredVideoFilters.atadenoise] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.atadenoise),
            [RegisteredVideoFilters.avgblur] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.avgblur),
            [RegisteredVideoFilters.avgblur_opencl] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.avgblur_opencl),
            [RegisteredVideoFilters.bench] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.bench),
            [RegisteredVideoFilters.bilateral] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.bilateral),
            [RegisteredVideoFilters.bitplanenoise] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.bitplanenoise),
            [RegisteredVideoFilters.blackdetect] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.blackdetect),
            [RegisteredVideoFilters.blockdetect] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.blockdetect),
            [RegisteredVideoFilters.blurdetect] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.blurdetect),
            [RegisteredVideoFilters.boxblur] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.boxblur),
            [RegisteredVideoFilters.boxblur_opencl] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.boxblur_opencl),
            [RegisteredVideoFilters.buffersink] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.buffersink),
            [RegisteredVideoFilters.chromakey_cuda] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.chromakey_cuda),
            [RegisteredVideoFilters.ciescope] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.ciescope),
            [RegisteredVideoFilters.codecview] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.codecview),
            [RegisteredVideoFilters.colorbalance] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.colorbalance),
            [RegisteredVideoFilters.colorkey_opencl] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.colorkey_opencl),
            [RegisteredVideoFilters.colorlevels] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.colorlevels),
            [RegisteredVideoFilters.colormap] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.colormap),
            [RegisteredVideoFilters.colormatrix] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.colormatrix),
            [RegisteredVideoFilters.colorspace] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.colorspace),
            [RegisteredVideoFilters.colortemperature] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.colortemperature),
            [RegisteredVideoFilters.convolution] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.convolution),
            [RegisteredVideoFilters.convolution_opencl] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.convolution_opencl),
            [RegisteredVideoFilters.convolve] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.convolve),
            [RegisteredVideoFilters.copy] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.copy),
            [RegisteredVideoFilters.cover_rect] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.cover_rect),
            [RegisteredVideoFilters.crop] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.crop),
            [RegisteredVideoFilters.cue] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.cue),
            [RegisteredVideoFilters.curves] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.curves),
            [RegisteredVideoFilters.deflate] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.deflate),
            [RegisteredVideoFilters.deflicker] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.deflicker),
            [RegisteredVideoFilters.deinterlace_qsv] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.deinterlace_qsv),
            [RegisteredVideoFilters.dejudder] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.dejudder),
            [RegisteredVideoFilters.delogo] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.delogo),
            [RegisteredVideoFilters.derain] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.derain),
            [RegisteredVideoFilters.deshake] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.deshake),
            [RegisteredVideoFilters.deshake_opencl] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.deshake_opencl),
            [RegisteredVideoFilters.despill] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.despill),
            [RegisteredVideoFilters.detelecine] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.detelecine),
            [RegisteredVideoFilters.dilation] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.dilation),
            [RegisteredVideoFilters.dilation_opencl] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.dilation_opencl),
            [RegisteredVideoFilters.displace] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.displace),
            [RegisteredVideoFilters.dnn_classify] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.dnn_classify),
            [RegisteredVideoFilters.dnn_detect] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.dnn_detect),
            [RegisteredVideoFilters.drawgrid] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.drawgrid),
            [RegisteredVideoFilters.drawtext] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.drawtext),
            [RegisteredVideoFilters.edgedetect] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.edgedetect),
            [RegisteredVideoFilters.entropy] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.entropy),
            [RegisteredVideoFilters.erosion] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.erosion),
            [RegisteredVideoFilters.erosion_opencl] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.erosion_opencl),
            [RegisteredVideoFilters.estdif] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.estdif),
            [RegisteredVideoFilters.exposure] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.exposure),
            [RegisteredVideoFilters.extractplanes] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.extractplanes),
            [RegisteredVideoFilters.fieldhint] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.fieldhint),
            [RegisteredVideoFilters.fieldorder] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.fieldorder),
            [RegisteredVideoFilters.fifo] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.fifo),
            [RegisteredVideoFilters.fillborders] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.fillborders),
            [RegisteredVideoFilters.find_rect] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.find_rect),
            [RegisteredVideoFilters.floodfill] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.floodfill),
            [RegisteredVideoFilters.format] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.format),
            [RegisteredVideoFilters.fps] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.fps),
            [RegisteredVideoFilters.framepack] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.framepack),
            [RegisteredVideoFilters.framerate] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.framerate),
            [RegisteredVideoFilters.framestep] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.framestep),
            [RegisteredVideoFilters.freezedetect] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.freezedetect),
            [RegisteredVideoFilters.freezeframes] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.freezeframes),
            [RegisteredVideoFilters.fspp] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.fspp),
            [RegisteredVideoFilters.graphmonitor] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.graphmonitor),
            [RegisteredVideoFilters.grayworld] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.grayworld),
            [RegisteredVideoFilters.greyedge] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.greyedge),
            [RegisteredVideoFilters.hflip] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.hflip),
            [RegisteredVideoFilters.histeq] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.histeq),
            [RegisteredVideoFilters.histogram] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.histogram),
            [RegisteredVideoFilters.hqdn3d] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.hqdn3d),
            [RegisteredVideoFilters.hqx] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.hqx),
            [RegisteredVideoFilters.hsvhold] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.hsvhold),
            [RegisteredVideoFilters.hsvkey] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.hsvkey),
            [RegisteredVideoFilters.hue] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.hue),
            [RegisteredVideoFilters.huesaturation] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.huesaturation),
            [RegisteredVideoFilters.hwdownload] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.hwdownload),
            [RegisteredVideoFilters.hwmap] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.hwmap),
            [RegisteredVideoFilters.hwupload] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.hwupload),
            [RegisteredVideoFilters.hwupload_cuda] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.hwupload_cuda),
            [RegisteredVideoFilters.identity] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.identity),
            [RegisteredVideoFilters.kerndeint] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.kerndeint),
            [RegisteredVideoFilters.kirsch] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.kirsch),
            [RegisteredVideoFilters.lagfun] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.lagfun),
            [RegisteredVideoFilters.latency] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.latency),
            [RegisteredVideoFilters.lenscorrection] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.lenscorrection),
            [RegisteredVideoFilters.limiter] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.limiter),
            [RegisteredVideoFilters.lumakey] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.lumakey),
            [RegisteredVideoFilters.maskedthreshold] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.maskedthreshold),
            [RegisteredVideoFilters.maskfun] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.maskfun),
            [RegisteredVideoFilters.mcdeint] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.mcdeint),
            [RegisteredVideoFilters.median] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.median),
            [RegisteredVideoFilters.mestimate] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.mestimate),
            [RegisteredVideoFilters.metadata] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.metadata),
            [RegisteredVideoFilters.midequalizer] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.midequalizer),
            [RegisteredVideoFilters.minterpolate] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.minterpolate),
            [RegisteredVideoFilters.monochrome] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.monochrome),
            [RegisteredVideoFilters.morpho] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.morpho),
            [RegisteredVideoFilters.mpdecimate] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.mpdecimate),
            [RegisteredVideoFilters.msad] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.msad),
            [RegisteredVideoFilters.multiply] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.multiply),
            [RegisteredVideoFilters.nlmeans] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.nlmeans),
            [RegisteredVideoFilters.nlmeans_opencl] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.nlmeans_opencl),
            [RegisteredVideoFilters.@null] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.@null),
            [RegisteredVideoFilters.nullsink] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.nullsink),
            [RegisteredVideoFilters.oscilloscope] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.oscilloscope),
            [RegisteredVideoFilters.overlay] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.overlay),
            [RegisteredVideoFilters.overlay_cuda] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.overlay_cuda),
            [RegisteredVideoFilters.overlay_opencl] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.overlay_opencl),
            [RegisteredVideoFilters.overlay_qsv] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.overlay_qsv),
            [RegisteredVideoFilters.overlaygraphicsubs] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.overlaygraphicsubs),
            [RegisteredVideoFilters.overlaytextsubs] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.overlaytextsubs),
            [RegisteredVideoFilters.pad_opencl] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.pad_opencl),
            [RegisteredVideoFilters.palettegen] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.palettegen),
            [RegisteredVideoFilters.paletteuse] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.paletteuse),
            [RegisteredVideoFilters.perms] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.perms),
            [RegisteredVideoFilters.phase] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.phase),
            [RegisteredVideoFilters.pixdesctest] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.pixdesctest),
            [RegisteredVideoFilters.remap_opencl] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.remap_opencl),
            [RegisteredVideoFilters.removegrain] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.removegrain),
            [RegisteredVideoFilters.removelogo] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.removelogo),
            [RegisteredVideoFilters.repeatfields] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.repeatfields),
            [RegisteredVideoFilters.reverse] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.reverse),
            [RegisteredVideoFilters.rgbashift] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.rgbashift),
            [RegisteredVideoFilters.roberts] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.roberts),
            [RegisteredVideoFilters.roberts_opencl] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.roberts_opencl),
            [RegisteredVideoFilters.rotate] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.rotate),
            [RegisteredVideoFilters.scale] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.scale),
            [RegisteredVideoFilters.scale_cuda] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.scale_cuda),
            [RegisteredVideoFilters.scale_qsv] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.scale_qsv),
            [RegisteredVideoFilters.scdet] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.scdet),
            [RegisteredVideoFilters.scharr] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.scharr),
            [RegisteredVideoFilters.scroll] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.scroll),
            [RegisteredVideoFilters.segment] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.segment),
            [RegisteredVideoFilters.select] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.select),
            [RegisteredVideoFilters.selectivecolor] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.selectivecolor),
            [RegisteredVideoFilters.sendcmd] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.sendcmd),
            [RegisteredVideoFilters.separatefields] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.separatefields),
            [RegisteredVideoFilters.setdar] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.setdar),
            [RegisteredVideoFilters.setfield] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.setfield),
            [RegisteredVideoFilters.setpts] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.setpts),
            [RegisteredVideoFilters.setrange] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.setrange),
            [RegisteredVideoFilters.setsar] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.setsar),
            [RegisteredVideoFilters.settb] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.settb),
            [RegisteredVideoFilters.shear] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.shear),
            [RegisteredVideoFilters.showinfo] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.showinfo),
            [RegisteredVideoFilters.showpalette] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.showpalette),
            [RegisteredVideoFilters.shuffleframes] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.shuffleframes),
            [RegisteredVideoFilters.shufflepixels] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.shufflepixels),
            [RegisteredVideoFilters.shuffleplanes] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.shuffleplanes),
            [RegisteredVideoFilters.sidedata] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.sidedata),
            [RegisteredVideoFilters.siti] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.siti),
            [RegisteredVideoFilters.smartblur] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.smartblur),
            [RegisteredVideoFilters.sobel] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.sobel),
            [RegisteredVideoFilters.sobel_opencl] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.sobel_opencl),
            [RegisteredVideoFilters.split] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.split),
            [RegisteredVideoFilters.splitcc] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.splitcc),
            [RegisteredVideoFilters.spp] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.spp),
            [RegisteredVideoFilters.sr] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.sr),
            [RegisteredVideoFilters.ssim] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.ssim),
            [RegisteredVideoFilters.subtitles] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.subtitles),
            [RegisteredVideoFilters.super2xsai] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.super2xsai),
            [RegisteredVideoFilters.superscale_cuda] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.superscale_cuda),
            [RegisteredVideoFilters.supertonemap] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.supertonemap),
            [RegisteredVideoFilters.supertonemap_opencl] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.supertonemap_opencl),
            [RegisteredVideoFilters.telecine] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.telecine),
            [RegisteredVideoFilters.thistogram] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.thistogram),
            [RegisteredVideoFilters.threshold] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.threshold),
            [RegisteredVideoFilters.thumbnail] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.thumbnail),
            [RegisteredVideoFilters.thumbnail_cuda] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.thumbnail_cuda),
            [RegisteredVideoFilters.tile] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.tile),
            [RegisteredVideoFilters.tinterlace] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.tinterlace),
            [RegisteredVideoFilters.tlut2] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.tlut2),
            [RegisteredVideoFilters.tmedian] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.tmedian),
            [RegisteredVideoFilters.tmidequalizer] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.tmidequalizer),
            [RegisteredVideoFilters.tmix] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.tmix),
            [RegisteredVideoFilters.tonemap] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.tonemap),
            [RegisteredVideoFilters.tonemap_cuda] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.tonemap_cuda),
            [RegisteredVideoFilters.tonemap_opencl] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.tonemap_opencl),
            [RegisteredVideoFilters.transpose] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.transpose),
            [RegisteredVideoFilters.transpose_opencl] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.transpose_opencl),
            [RegisteredVideoFilters.unsharp] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.unsharp),
            [RegisteredVideoFilters.unsharp_opencl] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.unsharp_opencl),
            [RegisteredVideoFilters.untile] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.untile),
            [RegisteredVideoFilters.uspp] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.uspp),
            [RegisteredVideoFilters.vectorscope] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.vectorscope),
            [RegisteredVideoFilters.vflip] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.vflip),
            [RegisteredVideoFilters.vfrdet] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.vfrdet),
            [RegisteredVideoFilters.vmafmotion] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.vmafmotion),
            [RegisteredVideoFilters.vpp_qsv] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.vpp_qsv),
            [RegisteredVideoFilters.w3fdif] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.w3fdif),
            [RegisteredVideoFilters.waveform] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.waveform),
            [RegisteredVideoFilters.weave] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.weave),
            [RegisteredVideoFilters.xcorrelate] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.xcorrelate),
            [RegisteredVideoFilters.xfade] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.xfade),
            [RegisteredVideoFilters.xfade_opencl] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.xfade_opencl),
            [RegisteredVideoFilters.yadif] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.yadif),
            [RegisteredVideoFilters.yadif_cuda] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.yadif_cuda),
        };

        /// <summary>
        /// The class of the feature, or null for a value that names none.
        /// </summary>
        public static Type GetFeatureImplementationType(this RegisteredVideoFilters value) => Types.TryGetValue(value, out var type) ? type : null;
    }
}
