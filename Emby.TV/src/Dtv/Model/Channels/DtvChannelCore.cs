using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using Emby.Media.Model.Containers;
using Emby.TV.Dtv.Model.Common.Enums;
using Emby.TV.Dtv.Model.Tuning;
using Emby.TV.Dtv.Model.Tuning.Enums;

namespace Emby.TV.Dtv.Model.Channels
{
    /// <summary>
    /// Channel identity is only the triple TransportStreamId, OriginalNetworkId and ServiceId.
    /// Equality, ==, the hash code and UniqueId ignore every other property, so two scans of the
    /// same service compare equal even when names, tuning or PIDs differ.
    /// </summary>
    public class DtvChannelCore : IEquatable<DtvChannelCore>
    {
        #region Constructor

        public DtvChannelCore()
        {
            // Starts empty rather than null, so UpdateInfo can be appended to without a check.
            UpdateInfo = new List<string>();
        }

        #endregion

        #region Tuner specific Properties

        /// <summary>
        /// See EN-300-468 v1.13.1 Annex A for a list of TV standards.
        /// Only supported and required by DvbS tuners.
        /// </summary>
        public DtvStandard TvStandard { get; set; }

        /// <summary>
        /// "Virtual"-Channel-Number
        /// Example: "21.2": Channel (Programme) 21 in the Transport Stream gets @ Channel-num-minor 2
        /// </summary>
        public ushort ChannelNumMajor { get; set; }

        /// <summary>
        /// Only supported and required by ATSC tuners.
        /// See same named property in DtvChannel
        /// </summary>
        public ushort ChannelNumMinor { get; set; }

        /// <summary>
        /// "digital television service", "", "digital radio sound service" or more
        /// </summary>
        public string ChannelType { get; set; }

        /// <summary>
        /// True for channels that should only be visible to special set-top boxes (probably)
        /// </summary>
        public bool IsHidden { get; set; }

        /// <summary>
        /// Scrambled - see FreeSat/FreeviewChannelProcessor
        /// </summary>
        public bool IsScrambled { get; set; }

        public string ShortName { get; set; }

        /// <summary>
        /// Name of the network - Version from NetworkNameDescriptor in NIT, more descriptive than _provName (_provName from service_desc in SDT-other-section)
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Needed to identify a network and tune to a frequency (to get the whole transport stream)
        /// </summary>
        public ushort NetworkId { get; set; }

        /// <summary>
        /// Another network ID (see IdentifyTransportStream)
        /// </summary>
        public ushort OriginalNetworkId { get; set; }

        public ushort PmtPid { get; set; }

        /// <summary>
        /// Name of the receiver which is providing the channel - Version from SDT other program (is filled with ONetId, is used for grouping by services)
        /// </summary>
        public ushort ProviderId { get; set; }

        public string ProviderName { get; set; }

        /// <summary>
        /// A transport stream may contain multiple programs (sub-channel)
        /// </summary>
        public ushort ServiceId { get; set; }

        /// <summary>
        /// According to DVB-SI is the service_type 1 byte wide - However, we're reserving more space here for potential future use
        /// </summary>
        public ushort ServiceTypeCode { get; set; }

        public ushort TransportStreamId { get; set; }

        public ushort BouquetId { get; set; }

        public string Bouquet { get; set; }

        public string Languages { get; set; }

        public string Countries { get; set; }

        public bool HasInBandEpg { get; set; }

        public virtual bool HasTeletext { get; set; }

        public bool HasPresentFollowingInfo { get; set; }

        public TunerType TunerType { get; set; }

        public ushort LogicalChannelNumber { get; set; }

        [TypeConverter(typeof(ExpandableObjectConverter))]
        public TvChannelStreams ChannelStreams { get; set; }

        #endregion 

        #region TuningInfo (based on 'TunerType') + TunerType

        /// <summary>
        /// On load, the XML element name picks the concrete tuning type. A TuningInfoBase subtype
        /// that is not listed here is unknown to XmlSerializer and cannot be written or read.
        /// </summary>
        [XmlElement(nameof(TuningInfoDvbS), typeof(TuningInfoDvbS))]
        [XmlElement(nameof(TuningInfoDvbT), typeof(TuningInfoDvbT))]
        [XmlElement(nameof(TuningInfoDvbC), typeof(TuningInfoDvbC))]
        [XmlElement(nameof(TuningInfoAtsc), typeof(TuningInfoAtsc))]
        [XmlElement(nameof(TuningInfoPbda), typeof(TuningInfoPbda))]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public TuningInfoBase TuningInfo { get; set; }
        #endregion

        #region Helper

        /// <summary>
        /// This is the hash, not a true unique key. Equal channels always share it, and different
        /// triples can collide. It changes whenever one of the three id properties changes.
        /// </summary>
        public int UniqueId => GetHashCode();

        /// <summary>
        /// Gets or sets additional information re the created/updated channel (e.g. for the scanning based created list) - Not part of the equality comparison
        /// </summary>
        public List<string> UpdateInfo { get; set; }

        #endregion

        #region Equality/Comparison Members

        public static bool operator ==(DtvChannelCore left, DtvChannelCore right)
        {
            // object.Equals handles null on either side before calling the virtual Equals(object).
            // So null == null is true, and a null against an instance is false.
            return Equals(left, right);
        }

        public static bool operator !=(DtvChannelCore left, DtvChannelCore right)
        {
            return !Equals(left, right);
        }

        public bool Equals(DtvChannelCore other)
        {
            // `other == null` goes back through the operator. object.Equals returns false for a
            // null argument without calling back here, so this does not recurse.
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;
            // Unlike Equals(object), this overload does not compare runtime types. A
            // DtvScannedChannel and a DtvChannelCore with the same triple are equal here.
            return TransportStreamId == other.TransportStreamId
                && OriginalNetworkId == other.OriginalNetworkId
                && ServiceId == other.ServiceId;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Exact type match is required, so == between a base instance and a derived instance
            // is always false.
            if (obj.GetType() != GetType()) return false;
            return Equals((DtvChannelCore)obj);
        }

        public override int GetHashCode()
        {
            // ushort hashes are their own values, and the same three fields as Equals are used, so
            // equal channels hash equal. Example: TS 1, ONet 2, Svc 3 gives ((397 ^ 2) * 397) ^ 3
            // = (399 * 397) ^ 3 = 158403 ^ 3 = 158400. Changing a key field while the channel sits
            // in a hash set or dictionary makes it unfindable.
            return Math.Abs(((TransportStreamId.GetHashCode() * 397) ^ OriginalNetworkId.GetHashCode()) * 397 ^ (ServiceId.GetHashCode()));
        }

        #endregion

        #region Overrides of Object

        /// <inheritdoc/>
        public override string ToString()
        {
            string logicalNumber = null;
            // The prefix needs both parts non-zero. Major 21 with minor 2 prints "21.2, SrvId:
            // ...", while 21.0 prints no number.
            if (ChannelNumMajor > 0 && ChannelNumMinor > 0)
            {
                logicalNumber = $"{ChannelNumMajor}.{ChannelNumMinor}, ";
            }

            // Note: "Provider ID" is only used when building groups based on transport stream
            return $"{logicalNumber}SrvId: {ServiceId}, Name: {Name}, Scrambled: {IsScrambled}, Hidden: {IsHidden}, PmtPid: {PmtPid}, NetId: {NetworkId}, TS-Id: {TransportStreamId}, ONetId: {OriginalNetworkId}, Type: {TunerType}, TuningInfo: {TuningInfo}, ProviderId: {ProviderId}";
        }
        #endregion        
    }
}
