/*
 * Describes one level of a codec: its names, id, ordinal, optional maximum bit rate and
 * resolution-with-rate entries, with every display string built once in the constructor from those
 * inputs and never recomputed.
 */
using System.Collections.Generic;
using System.Linq;

namespace Emby.Media.Model.Types
{
    public class LevelInformation
    {
        public LevelInformation(
            string shortName,
            string description,
            string id,
            BitRate? maxBitRate,
            int? ordinal,
            IList<ResolutionWithRate> resolutionRates)
        {
            ShortName = shortName;
            Description = description;
            Id = id;

            MaxBitRate = maxBitRate;
            MaxBitRateDisplay = maxBitRate?.ToString();

            Ordinal = ordinal;

            // ToList copies the caller's list, so later changes to it don't show here; a null list
            // leaves both rate lists null.
            ResolutionRates = resolutionRates?.ToList().AsReadOnly();
            ResolutionRateStrings = resolutionRates?.Select(e => e.ToString())
                .ToList().AsReadOnly();
            // Null rates give an empty display string rather than null; two rates join as "first,
            // second".
            ResolutionRatesDisplay = string.Join(", ", ResolutionRateStrings ?? new string[] { });
        }

        public string ShortName { get; }

        public string Description { get; }

        public int? Ordinal { get; }

        public BitRate? MaxBitRate { get; }

        public string MaxBitRateDisplay { get; }

        public string Id { get; }

        public IReadOnlyList<ResolutionWithRate> ResolutionRates { get; }

        public IReadOnlyList<string> ResolutionRateStrings { get; }

        public string ResolutionRatesDisplay { get; }

        public override string ToString() => $"{Description} - Max Rate: {MaxBitRate?.ToString() ?? "-"} - Resolutions: {ResolutionRatesDisplay}";
    }
}
