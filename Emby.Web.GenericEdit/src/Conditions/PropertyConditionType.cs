/*
 * The two effects a property condition can have: visibility or enablement.
 */
namespace Emby.Web.GenericEdit.Conditions
{
    public enum PropertyConditionType
    {
        Visible,
        Enabled,
    }
}
