/*
 * Base for plan steps, storing whether a step can and will run in hardware and the reason for it.
 */
using System;

namespace Emby.Server.MediaEncoding.Encoder.Pipelines.ProcessingSteps
{
    public abstract class ProcessingStepBase
    {
        private bool willDoInHardware;

        public abstract string Name { get; }

        public abstract string Description { get; }

        public virtual bool CanDoInHardware { get; set; }

        public virtual bool WillDoInHardware
        {
            // Reads true only while CanDoInHardware is also true, so clearing CanDoInHardware
            // later clears this too. Set CanDoInHardware first, or the setter throws.
            get { return willDoInHardware && CanDoInHardware; }
            set
            {
                if (value && !CanDoInHardware)
                {
                    throw new InvalidOperationException($"{GetType().Name}: WillDoInHardware cannot be true when CanDoInHardware is false");
                }

                willDoInHardware = value;
            }
        }

        public virtual string Reason { get; set; }
    }
}
