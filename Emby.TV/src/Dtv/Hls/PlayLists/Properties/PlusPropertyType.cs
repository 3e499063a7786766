/*
 * Names the extended attributes that an M3U channel entry may carry. Each member lists, through
 * Aliases, the attribute spellings tied to it, and through Details, a readable explanation.
 */
using MediaBrowser.Model.Attributes;

namespace Emby.TV.Dtv.Hls.PlayLists.Properties
{
    public enum PlusPropertyType
    {
        /// <summary>
        /// Four alias spellings are listed for the program guide reference.
        /// </summary>
        [Aliases(new[] { "url-xml", "x-tvg-url", "url-tvg", "tvg-url" }),Details("Specifies a reference to a program in the xmltv format-supported by both gzip and the program in 'pure' xml.")]UrlXml,
        /// <summary>
        /// TvgId and ChannelId are separate members with separate aliases.
        /// </summary>
        [Aliases(new[] { "tvg-id","id" }),Details("Channel ID, must match the channel ID in the epg data (xmltv).")]TvgId,
        [Aliases(new[] { "channel-id" }),Details("Another Channel ID.")]ChannelId,
        /// <summary>
        /// Both underscore and hyphen spellings are listed as aliases.
        /// </summary>
        [Aliases(new[] { "group_title","group-title" }),Details("The name of the channel group.")]GroupTitle,
        [Aliases(new[] { "tvg-logo","logo" }),Details("Link to the logo of the Channel.")]TvgLogo,
        [Aliases(new[] { "tvg-name","m3u-name" }),Details("Channel Name.")]TvgName,
        [Aliases(new[] { "tvg-language" }),Details("Channel Language.")]TvgLanguage,
        [Aliases(new[] { "tvg-country" }),Details("Channel Country.")]TvgCountry,
        [Aliases(new[] { "tvg-chno","tvh-chnum" }),Details("Channel Number.")]TvgChNo,
        [Aliases(new[] { "tvg-type" }),Details("Stream Type.")]TvgType
    }
}
