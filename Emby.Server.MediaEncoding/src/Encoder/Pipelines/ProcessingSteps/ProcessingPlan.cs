/*
 * Holds an ordered list of video processing steps and answers questions about it: which step
 * carries the input or output demand, whether any step runs in software, and whether the middle
 * steps begin with hardware work. Each property is recomputed from the list every time it is read.
 * LogProcessingPlan writes the plan as an aligned table to a ValidationLog.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using Emby.Media.Common.Extensions;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Encoder.Demands.Output;

namespace Emby.Server.MediaEncoding.Encoder.Pipelines.ProcessingSteps;

public sealed class ProcessingPlan : List<ProcessingStepBase>
{
    public ProcessingStep? InputStep =>
        this.OfType<ProcessingStep>().FirstOrDefault(e => e.Demand is VideoInputDemand);

    public ProcessingStep? OutputStep =>
        this.OfType<ProcessingStep>().FirstOrDefault(e => e.Demand is VideoOutputDemand);

    public bool ContainsSoftwareProcessing => this.Any(e => !e.CanDoInHardware);

    /// <summary>
    /// Leaves out the input and output steps and any item that is not a ProcessingStep, and builds
    /// a new list on every read.
    /// </summary>
    public ReadOnlyCollection<ProcessingStep> ProcessingSteps => this
        .OfType<ProcessingStep>()
        .Where(e => e.Demand is not (VideoInputDemand or VideoOutputDemand)).ToList()
        .AsReadOnly();

    /// <summary>
    /// True when the first middle step can run in hardware; for example [hw, sw] and [hw, hw] give
    /// true, while [sw, hw] and an empty plan give false.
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
        log.AddLine(
            string.Format(
                CultureInfo.InvariantCulture,
                "{0,-40}    {1,-10} {2,-11} {3,-55}",
                "Name",
                "CanDoInHW",
                "WillDoInHW",
                "Reason"));

        // Covers every item, including the input and output steps that ProcessingSteps leaves out.
        foreach (ProcessingStepBase item in this)
        {
            log.AddLine(
                string.Format(
                    CultureInfo.InvariantCulture,
                    "{0,-40} >> {1,-10} {2,-11} {3,-55} {4}",
                    Ellipsis(item.Name, 40),
                    item.CanDoInHardware,
                    item.WillDoInHardware,
                    Ellipsis(item.Reason, 55),
                    item.Description));
        }
    }

    /// <summary>
    /// A 60-character reason with a limit of 55 becomes its first 52 characters plus "...", which
    /// is exactly 55; shorter or empty text is returned unchanged.
    /// </summary>
    private static string Ellipsis(string text, int maxLength)
    {
        if (text.IsNotEmpty() && text.Length > maxLength)
        {
            return string.Format(CultureInfo.InvariantCulture, "{0}...", text.Substring(0, maxLength - 3));
        }

        return text;
    }
}
