using System;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Model.Options.Indexers
{
    /// <summary>
    /// A typed view of an option bag: reads give null where the key is unset or holds another
    /// type; writing null unsets the key.
    /// </summary>
    [Serializable]
    public sealed class OptionIndexer<T>
    {
        private readonly BaseOptions owner;
        private readonly bool isPath;

        public OptionIndexer(BaseOptions owner, bool isPath = false)
        {
            this.owner = owner;
            this.isPath = isPath;
        }

        public T this[string key]
        {
            get => owner.GetValue(key) is T value ? value : default;
            set => owner.SetValue(key, value, false, isPath);
        }
    }
}
