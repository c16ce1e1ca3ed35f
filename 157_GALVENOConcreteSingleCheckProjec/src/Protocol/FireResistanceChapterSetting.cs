/*
 * Chapter setting that reports a single result-block setting as its block list.
 */
using System.Collections;
using GALVENO.DataModel;
using GALVENO.UI.Services.Protocol;

namespace GALVENO.Concrete.SingleCheckProject.Protocol
{
	public class FireResistanceChapterSetting : PersistentBase, IChapterPresentSetting
	{
		public IEnumerable GetChapterBlocks()
		{
			// Every call yields the same one-element array instance.
			return blocks;
		}

		private object[] blocks = new object[] { new CheckResultBlockSetting() };
	}
}
