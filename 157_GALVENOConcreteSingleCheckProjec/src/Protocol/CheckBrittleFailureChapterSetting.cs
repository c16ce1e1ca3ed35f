/*
 * Chapter setting listing exactly one result-block setting as its block.
 */
using System.Collections;
using GALVENO.DataModel;
using GALVENO.UI.Services.Protocol;

namespace GALVENO.Concrete.SingleCheckProject.Protocol
{
	public class CheckBrittleFailureChapterSetting : PersistentBase, IChapterPresentSetting
	{
		public IEnumerable GetChapterBlocks()
		{
			// Hands back the same stored array on every call, never a copy.
			return blocks;
		}

		private object[] blocks = new object[] { new CheckResultBlockSetting() };
	}
}
