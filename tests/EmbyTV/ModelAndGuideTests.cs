/*
 * Checks model and guide pieces without running a stream: the guide provider refusing each call
 * when its licence check fails, a DVB-T service list saved to and loaded from XML, the frequency
 * type converter, and the PAT table builder. The PAT test takes a real packet from an ffmpeg-made
 * file through the shared fixtures, feeds the builder a corrupted copy and then the original
 * twice, and counts the change events.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Emby.LiveTV.Listings.Gracenote;
using Emby.TV.Dtv.Model.Decoding;
using Emby.TV.Dtv.Model.Packets;
using Emby.TV.Dtv.Model.Tuning;
using Emby.TV.Dtv.Model.Tuning.Enums;
using Emby.TV.Dtv.Model.Tuning.Setup;
using Emby.TV.Dtv.Model.Tuning.Setup.Lists;
using Emby.TV.TsProcessor.Decoding.TableBuilders;
using MediaBrowser.Model.LiveTv;
using MediaBrowser.ServerCore;
using Xunit;
using static Tests.EmbyTV.TsFixtures;

namespace Tests.EmbyTV
{
    public class ModelAndGuideTests
    {
        [Fact]
        public async Task GuideProviderIsRefusedByTheLicenceCheck()
        {
            // The host is never started here; it is used only to construct the provider with its
            // dependencies.
            using var host = new ServerHost(Directory.CreateTempSubdirectory("g019").FullName, 0);
            var guide = (Gracenote)host.CreateInstance(typeof(Gracenote));
            var info = new ListingsProviderInfo { ListingsId = "USA-1", Country = "USA" };

            foreach (var call in new Func<Task>[]
            {
                () => guide.GetChannels(info, CancellationToken.None),
                () => guide.GetLineups(info, "USA", "10001", CancellationToken.None),
                () => guide.GetProgramsAsync(info, "1", DateTimeOffset.UtcNow, DateTimeOffset.UtcNow.AddDays(1), CancellationToken.None),
            })
            {
                // ThrowsAsync<Exception> requires exactly the Exception type, not a subclass, and
                // the message must contain the expected text.
                var error = await Assert.ThrowsAsync<Exception>(call);
                Assert.Contains("Premiere", error.Message);
            }

            // The input checks come first.
            await Assert.ThrowsAsync<ArgumentNullException>(() => guide.GetChannels(new ListingsProviderInfo(), CancellationToken.None));
        }

        [Fact]
        public void ServiceListIsSavedToAndLoadedFromXml()
        {
            var list = new ServiceListDvbT();
            var service = new DvbTerrestrialService { Name = "Berlin", ShortName = "B", CountryCode = "de" };
            service.Transponders.Add(new TuningInfoDvbT { Frequency = 658000000, Bandwidth = BandWidth.BW_8MHZ, GuardInterval = GuardInterval.GI_1_4 });
            // Added after a higher frequency, so the loaded order shows the list was sorted on
            // save.
            service.Transponders.Add(new TuningInfoDvbT { Frequency = 522000000 });
            list.Services.Add(service);
            var file = Path.Combine(Directory.CreateTempSubdirectory("x019").FullName, "dvbt.xml");

            list.SaveToXmlFile(file);
            var loaded = ServiceListBase.LoadFromXmlFile<ServiceListDvbT>(file, Logger);

            var transponders = loaded.Services.Single().Transponders;
            // The key is built from the country code and the short name, here de and B.
            Assert.Equal("dvbt_de_B", loaded.Services.Single().Key);
            // Saved in frequency order.
            Assert.Equal(new long[] { 522000, 658000 }, transponders.Select(t => (long)t.FrequencyKHz));
            // After sorting, index 1 is the 658 MHz transponder, the one given a bandwidth and
            // guard interval; its delivery system comes back as DVB-T without being set.
            Assert.Equal((BandWidth.BW_8MHZ, GuardInterval.GI_1_4, DeliverySystem.DVB_T), (transponders[1].Bandwidth, transponders[1].GuardInterval, transponders[1].DeliverySystem));
        }

        [Fact]
        public void FrequencyInKilohertzIsStoredInHertz()
        {
            // The converter attached to the Frequency property through TypeDescriptor, which is
            // what converts text given for that property.
            var converter = TypeDescriptor.GetProperties(typeof(TuningInfoDvbS))[nameof(TuningInfoDvbS.Frequency)].Converter;

            // 11778 kHz times 1000 is 11778000 Hz; a value already in Hz passes through unchanged,
            // and both results are long.
            Assert.Equal(11778000L, converter.ConvertFrom("11778 kHz"));
            Assert.Equal(11778000L, converter.ConvertFrom("11778000 Hz"));
        }

        [Fact]
        public void PatSectionsAreCheckedAndPublishedOncePerVersion()
        {
            var context = NewContext();
            var changes = 0;
            context.InfoChangeAdapter.TableChangeDetected += (s, e) => changes++;
            // The PAT packet of a stream made by ffmpeg (transport stream id 1, one program).
            var bytes = File.ReadAllBytes(Av("pat.ts", "libx264", 1));
            // Cuts the file into 188-byte packets numbered from 1 and takes the first packet on
            // PID 0, which carries the PAT.
            var patPacket = Enumerable.Range(0, bytes.Length / 188).Select(i => new TsPacket(bytes.AsSpan(i * 188, 188).ToArray(), i + 1)).First(p => p.Pid == 0);

            var builder = new ProgramAssociationBuilder(context, Logger);
            var corrupt = (byte[])patPacket.RawData.Clone();
            // Flipping one byte inside the section makes it fail its check, so the builder must
            // drop it and publish no table.
            corrupt[14] ^= 0xFF;
            builder.AddPacket(new TsPacket(corrupt, 1));
            Assert.Null(context.ProgramAssociationTable);

            // The same valid packet twice: the second brings no new version, so the change event
            // fires only once.
            builder.AddPacket(patPacket);
            builder.AddPacket(patPacket);
            Assert.Equal(1, changes);
            Assert.Equal(1, context.ProgramAssociationTable.TransportStreamId);
            Assert.Equal(new ushort[] { 1 }, context.ProgramAssociationTable.PidProgramNumberMap.Values);
        }
    }
}
