/*
 * Chapter setting with a one-element block list holding a result-block setting.
 */
using System.Collections;
using GALVENO.DataModel;
using GALVENO.UI.Services.Protocol;

namespace GALVENO.Concrete.SingleCheckProject.Protocol
{
	public class LossesChapterSetting : PersistentBase, IChapterPresentSetting
	{
		public IEnumerable GetChapterBlocks()
		{
			return blocks;
		}

		/// <summary>
		/// Each instance creates its own array and block setting, so instances do not share them.
		/// </summary>
		private object[] blocks = new object[] { new CheckResultBlockSetting() };
	}
}
