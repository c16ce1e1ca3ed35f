using System.Collections;

namespace GALVENO.UI.Services.Protocol
{
	/// <summary>
	/// Presentation setting of one chapter of a report: the setting objects of the blocks it shows,
	/// in their order.
	/// </summary>
	public interface IChapterPresentSetting
	{
		IEnumerable GetChapterBlocks();
	}

	/// <summary>
	/// Report block that shows the results of a check.
	/// </summary>
	public class CheckResultBlockSetting
	{
	}
}
