/*
 * Enumerates roles an XMLTV credit entry can carry, with NotSpecified as the default.
 */
namespace Emby.XmlTv.Entities
{
    public enum XmlTvCreditType
    {
        NotSpecified,
        Director,
        Actor,
        Writer,
        Adapter,
        Producer,
        Composer,
        Editor,
        Presenter,
        Commentator,
        Guest
    }
}
