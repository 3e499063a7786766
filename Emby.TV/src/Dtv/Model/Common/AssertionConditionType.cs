/*
 * Conditions an assertion can test: true, false, null, or not null.
 */
namespace Emby.TV.Dtv.Model.Common
{
    public enum AssertionConditionType
    {
        IS_TRUE,
        IS_FALSE,
        IS_NULL,
        IS_NOT_NULL
    }
}
