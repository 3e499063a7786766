using System;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Model.Options.Indexers
{
    /// <summary>
    /// The view of an option bag for bare switches (such as -y): true writes the switch, false
    /// leaves it out.
    /// </summary>
    [Serializable]
    public sealed class SwitchIndexer
    {
        private readonly BaseOptions owner;

        public SwitchIndexer(BaseOptions owner)
        {
            this.owner = owner;
        }

        public bool this[string key]
        {
            get => owner.GetValue(key) is bool value && value;
            set => owner.SetValue(key, value, true, false);
        }
    }
}
