/*
 * Names closed caption types, with None as the zero default and CCA and CCB fixed at 100 and 101.
 */
namespace Emby.Media.Model.Enums
{
	public enum ClosedCaptionType
	{
		None,
		CCA = 100,
		CCB = 101
	}
}
