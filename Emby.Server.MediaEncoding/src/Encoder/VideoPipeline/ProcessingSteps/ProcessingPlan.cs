/*
 * Holds an ordered list of pipeline steps and answers queries over it. The input and output steps
 * are found by their demand type. ProcessingSteps yields the demand steps other than those two,
 * and LogProcessingPlan writes every entry as a padded table row.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Emby.Media.Common.Extensions;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Encoder.Demands.Output;

namespace Emby.Server.MediaEncoding.Encoder.VideoPipeline.ProcessingSteps
{
    public class ProcessingPlan : List<ProcessingStepBase>
    {
        public ProcessingStep? InputStep => this.OfType<ProcessingStep>().FirstOrDefault(e => e.Demand is VideoInputDemand);

        public ProcessingStep? OutputStep => this.OfType<ProcessingStep>().FirstOrDefault(e => e.Demand is VideoOutputDemand);

        /// <summary>
        /// Checks every entry in the list, including the input and output steps, not only
        /// ProcessingSteps.
        /// </summary>
        public bool ContainsSoftwareProcessing => this.Any(e => !e.CanDoInHardware);

        public ReadOnlyCollection<ProcessingStep> ProcessingSteps
        {
            get
            {
                // Builds a new read-only copy in list order on each access; entries that are not
                // ProcessingStep are skipped.
                return this.OfType<ProcessingStep>().Where(e => e.Demand is not VideoInputDemand && e.Demand is not VideoOutputDemand).ToList().AsReadOnly();
            }
        }

        /// <summary>
        /// True when the first processing step can run in hardware. It is false when the list is
        /// empty or starts with a software step.
        /// </summary>
        public bool HaveHwProcessingBeforeSoftwareProcessing
        {
            get
            {
                bool haveHwProcessing = false;
                foreach (ProcessingStep step in ProcessingSteps)
                {
                    if (!step.CanDoInHardware)
                    {
                        break;
                    }

                    haveHwProcessing = true;
                }

                return haveHwProcessing;
            }
        }

        public void LogProcessingPlan(ValidationLog log)
        {
            log.StartSection("Processing Plan");
            // The column widths match the row format below so that the headers line up.
            log.AddInfo($"{"Name",-40}    {"CanDoInHardware",-20} {"WillDoInHardware",-20} {"Reason",-40}");
            foreach (ProcessingStepBase step in this)
            {
                log.AddInfo($"{Ellipsis(step.Name, 40),-40} >> {step.CanDoInHardware,-20} {step.WillDoInHardware,-20} {Ellipsis(step.Reason, 40),-40} {step.Description}");
            }
        }

        /// <summary>
        /// Text longer than maxLength is cut to maxLength-3 characters plus "...", so a
        /// 50-character reason becomes 37 characters and an ellipsis, 40 in all. Text that is
        /// shorter or empty is returned unchanged.
        /// </summary>
        private static string Ellipsis(string text, int maxLength)
        {
            if (text.IsNotEmpty() && text.Length > maxLength)
            {
                return $"{text.Substring(0, maxLength - 3)}...";
            }

            return text;
        }
    }
}
