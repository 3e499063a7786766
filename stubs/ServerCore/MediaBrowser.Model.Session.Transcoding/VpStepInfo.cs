// Stand-in for the server core: one step of a transcoding pipeline, as the dashboard shows it.
namespace MediaBrowser.Model.Session.Transcoding
{
    public abstract class VpStepInfo
    {
        public abstract VpStepTypes StepType { get; set; }

        public abstract string StepTypeName { get; set; }

        public abstract string HardwareContextName { get; set; }

        public abstract bool IsHardwareContext { get; set; }

        public abstract string Name { get; set; }

        public abstract string Short { get; set; }

        public string FfmpegName { get; set; }

        public string FfmpegDescription { get; set; }

        public string FfmpegOptions { get; set; }

        public string Param { get; set; }

        public string ParamShort { get; set; }
    }
}
