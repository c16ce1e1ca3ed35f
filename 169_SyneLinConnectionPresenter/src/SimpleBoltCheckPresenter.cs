/*
 * Presents a bolt with a check result by swapping the block names used for its fastener parts
 * according to the result's unity check. The constructor computes the map once from the UC, and
 * FastenerPartIdents returns that same map, so it reflects the UC at construction.
 */
using GALVENO.GraphlorlaNex.Strategy.PointStrategy;
using CI.Presenter;
using System.Collections.Generic;

namespace SyneLin.ConnectionPresenter
{
	internal class SimpleBoltCheckPresenter : BoltPresenter
	{
		#region Private
		private SimpleResultVM myCheckResult;

		private IDictionary<BlockReferenceIdent, string> boltAssemblyPartIdents;

		#endregion

		#region Constructors
		internal SimpleBoltCheckPresenter(IConnectionPresenterSetup connectionPresentSetup, SimpleResultVM checkResult)
			: base(connectionPresentSetup, checkResult.Subject as BoltVM)
		{
			myCheckResult = checkResult;
			this.boltAssemblyPartIdents = SetResult(checkResult.UC);
		}
		#endregion

		#region Public

		public override IDictionary<BlockReferenceIdent, string> FastenerPartIdents
		{
			get { return boltAssemblyPartIdents; }
		}

		/// <summary>
		/// Picks one of four five-entry maps by unity check, testing from the top: 1.0 or more
		/// gives the red names, from 0.95 the orange ones, from 0.6 the green ones, and anything
		/// lower the gray ones. For example, 0.97 gives orange and exactly 0.6 gives green; NaN
		/// fails every comparison and falls to gray. A new dictionary is built on each call.
		/// </summary>
		internal static IDictionary<BlockReferenceIdent, string> SetResult(double unityCheck)
		{
			IDictionary<BlockReferenceIdent, string> fastenerPartIdents;
			if (unityCheck >= 1.0)
			{
				fastenerPartIdents = new Dictionary<BlockReferenceIdent, string>
				{
					{ BlockReferenceIdent.FastenerHead, "boltHead_red" },
					{ BlockReferenceIdent.FastenerShank, "shank_red" },
					{ BlockReferenceIdent.FastenerWasher, "squareWasher_red" },
					{ BlockReferenceIdent.FastenerHeadWasher, "washer_red" },
					{ BlockReferenceIdent.FastenerHookRadius, "hookRadius_red" }
				};
			}
			else if (unityCheck >= 0.95)
			{
				fastenerPartIdents = new Dictionary<BlockReferenceIdent, string>
				{
					{ BlockReferenceIdent.FastenerHead, "boltHead_orange" },
					{ BlockReferenceIdent.FastenerShank, "shank_orange" },
					{ BlockReferenceIdent.FastenerWasher, "squareWasher_orange" },
					{ BlockReferenceIdent.FastenerHeadWasher, "washer_orange" },
					{ BlockReferenceIdent.FastenerHookRadius, "hookRadius_orange" }
				};
			}
			else if (unityCheck >= 0.6)
			{
				fastenerPartIdents = new Dictionary<BlockReferenceIdent, string>
				{
					{ BlockReferenceIdent.FastenerHead, "boltHead_green" },
					{ BlockReferenceIdent.FastenerShank, "shank_green" },
					{ BlockReferenceIdent.FastenerWasher, "squareWasher_green" },
					{ BlockReferenceIdent.FastenerHeadWasher, "washer_green" },
					{ BlockReferenceIdent.FastenerHookRadius, "hookRadius_green" }
				};
			}
			else
			{
				fastenerPartIdents = new Dictionary<BlockReferenceIdent, string>
				{
					{ BlockReferenceIdent.FastenerHead, "boltHead_gray" },
					{ BlockReferenceIdent.FastenerShank, "shank_gray" }, 
					{ BlockReferenceIdent.FastenerWasher, "squareWasher_gray" },
					{ BlockReferenceIdent.FastenerHeadWasher, "washer_gray" },
					{ BlockReferenceIdent.FastenerHookRadius, "hookRadius_gray" }
				};
			}
			return fastenerPartIdents;
		}


		#endregion
	}

}
