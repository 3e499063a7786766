/*
 * Groups the input pads. Unlike OutputPin it does not implement IStreamSource, and it adds no
 * members to PinBase.
 */
using System;

namespace Emby.Ffmpeg.Model.Features.Filters.Pins
{
    /// <summary>
    /// A filter input pad.
    /// </summary>
    [Serializable]
    public abstract class InputPin : PinBase
    {
        protected InputPin()
        {
        }

        protected InputPin(string name, int index)
            : base(name, index)
        {
        }
    }
}
