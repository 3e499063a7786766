/*
 * Looks up decoded table data in a DecodingContext by program number: program map tables for
 * elementary streams and their descriptors, service description tables for service descriptors,
 * and the virtual channel table for channel entries. Each lookup returns null rather than throwing
 * when the number is absent, the table isn't decoded yet, or nothing matches. The service and
 * channel lookups fall back to the first non-zero program number in the program association table.
 */
using System.Linq;
using Emby.TV.Dtv.Model.Descriptors;
using Emby.TV.Dtv.Model.Tables.ProgramAssociation;
using Emby.TV.Dtv.Model.Tables.ProgramMap;
using Emby.TV.Dtv.Model.Tables.ServiceDescription;
using Emby.TV.Dtv.Model.Tables.VirtualChannel;

namespace Emby.TV.Dtv.Model.Decoding
{
    public static class Extensions
    {
        /// <summary>
        /// Returns the first descriptor with the given tag, cast to T, from the first stream of the
        /// requested type that yields one; a null program number or no map for that program gives
        /// null.
        /// </summary>
        public static T? GetDescriptorForProgramNumberByTag<T>(this DecodingContext decodingContext, int? programNumber, int streamType, int descriptorTag)
            where T : class
        {
            if (!programNumber.HasValue)
            {
                return null;
            }

            var pmt = decodingContext.ProgramMapTables.Values.FirstOrDefault(t => t.ProgramNumber == programNumber);
            if (pmt == null)
            {
                return null;
            }

            T? foundDescriptor = null;

            foreach (var es in pmt.EsStreams)
            {
                if (es.StreamType == streamType)
                {
                    // Only the first descriptor with this tag in each stream is tried; if it isn't
                    // a T the cast gives null and the scan moves on to the next stream of the same
                    // type.
                    foundDescriptor = es.Descriptors.FirstOrDefault(d => d.DescriptorTag == descriptorTag) as T;
                    if (foundDescriptor != null)
                    {
                        break;
                    }
                }
            }

            return foundDescriptor;
        }

        /// <summary>
        /// Same search as GetDescriptorForProgramNumberByTag, but returns the stream itself as soon
        /// as any descriptor with the tag is present, whatever its class.
        /// </summary>
        public static EsInfo? GetEsStreamForProgramNumberByTag(
            this DecodingContext decodingContext,
            int? programNumber,
            int streamType,
            int descriptorTag)
        {
            if (!programNumber.HasValue)
            {
                return null;
            }

            var pmt = decodingContext.ProgramMapTables.Values.FirstOrDefault(t => t.ProgramNumber == programNumber);
            if (pmt == null)
            {
                return null;
            }

            foreach (var es in pmt.EsStreams)
            {
                if (es.StreamType == streamType)
                {
                    if (es.Descriptors.FirstOrDefault(d => d.DescriptorTag == descriptorTag) != null)
                    {
                        return es;
                    }
                }
            }

            return null;
        }

        public static ProgramMapTable? GetSelectedPmt(this DecodingContext decodingContext, int programNumber = 0)
        {
            // Zero means no program was requested, so the lowest-numbered map is picked
            // automatically.
            if (programNumber == 0)
            {
                if (decodingContext.ProgramMapTables.Count == 0)
                {
                    return null;
                }

                if (decodingContext.ProgramAssociationTable == null)
                {
                    return null;
                }

                // Allows one association entry to lack a map: with 5 entries in the map, 4 decoded
                // program map tables are enough to proceed.
                if (decodingContext.ProgramMapTables.Count < (decodingContext.ProgramAssociationTable.PidProgramNumberMap.Count - 1))
                {
                    // Wait for them all
                    return null;
                }

                // Pick the first one
                return decodingContext.ProgramMapTables.Values.OrderBy(t => t.ProgramNumber).FirstOrDefault();
            }

            return decodingContext.ProgramMapTables.Values.FirstOrDefault(t => t.ProgramNumber == programNumber);
        }

        public static ServiceDescriptor? GetServiceDescriptorForProgramNumber(this DecodingContext decodingContext, ushort? programNumber)
        {
            if (!programNumber.HasValue)
            {
                // Back to the program association table and grab the first number
                programNumber = decodingContext.ProgramAssociationTable?.PidProgramNumberMap?.Values?.Where(i => i > 0).FirstOrDefault();
            }

            // If the association table is absent or holds no non-zero number, the fallback yields
            // null or 0, and both are rejected here.
            if (!programNumber.HasValue || programNumber == 0)
            {
                return null;
            }

            var serviceId = programNumber.Value;
            ServiceDescriptionItem? service = null;

            // The actual service description table is searched before the other tables; the first
            // table holding the id wins, and a service without a ServiceDescriptor returns null
            // without trying later tables.
            if (decodingContext.ServiceDescriptionTable?.Items.TryGetValue(serviceId, out service) ?? false)
            {
                return service?.Descriptors?.FirstOrDefault(sd => sd is ServiceDescriptor) as ServiceDescriptor;
            }

            foreach (var table in decodingContext.ServiceDescriptionTablesOther)
            {
                if (table.Value.Items?.TryGetValue(serviceId, out service) ?? false)
                {
                    return service?.Descriptors?.FirstOrDefault(sd => sd is ServiceDescriptor) as ServiceDescriptor;
                }
            }

            return null;
        }

        public static VirtualChannelItem? GetVirtualChannelItemForProgramNumber(
            this DecodingContext decodingContext,
            int? programNumber)
        {
            if (!programNumber.HasValue)
            {
                // Back to the program association table and grab the first number
                programNumber = decodingContext.ProgramAssociationTable?.PidProgramNumberMap?.Values?.Where(i => i > 0).FirstOrDefault();
            }

            if (!programNumber.HasValue || programNumber == 0)
            {
                return null;
            }

            ushort serviceId = (ushort)programNumber.Value;
            // Gives null if no virtual channel table has been decoded or no channel carries this
            // program number.
            return decodingContext.VirtualChannelTable?.Channels.FirstOrDefault(e => e.ProgramNumber == serviceId);
        }
    }
}
