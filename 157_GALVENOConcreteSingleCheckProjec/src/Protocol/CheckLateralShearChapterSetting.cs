/*
 * Chapter setting whose only block is a result-block setting, built once per instance.
 */
using System.Collections;
using GALVENO.DataModel;
using GALVENO.UI.Services.Protocol;

namespace GALVENO.Concrete.SingleCheckProject.Protocol
{
	public class CheckLateralShearChapterSetting : PersistentBase, IChapterPresentSetting
	{
		/// <summary>
		/// Filled at construction, so GetChapterBlocks never returns null.
		/// </summary>
		private object[] blocks = new object[] { new CheckResultBlockSetting() };

		public IEnumerable GetChapterBlocks()
		{
			return blocks;
		}
	}
}
