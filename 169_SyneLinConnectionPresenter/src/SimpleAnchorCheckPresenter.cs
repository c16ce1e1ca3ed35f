/*
 * Presents an anchor with a check result, picking the block names of its fastener parts by the
 * result's unity check. The result's Subject is passed to the anchor presenter as an AnchorVM, and
 * the part-name map comes from SimpleBoltCheckPresenter.SetResult, so anchors and bolts share the
 * same thresholds.
 */
using GALVENO.GraphlorlaNex.Strategy.PointStrategy;
using CI.Presenter;
using System.Collections.Generic;

namespace SyneLin.ConnectionPresenter
{
	internal class SimpleAnchorCheckPresenter : AnchorPresenter
	{
		#region Private
		private SimpleResultVM myCheckResult;

		private IDictionary<BlockReferenceIdent, string> boltAssemblyPartIdents;

		#endregion

		#region Constructors
		internal SimpleAnchorCheckPresenter(IConnectionPresenterSetup connectionPresentSetup, SimpleResultVM checkResult)
			: base(connectionPresentSetup, checkResult.Subject as AnchorVM)
		{
			myCheckResult = checkResult;
			 boltAssemblyPartIdents = SimpleBoltCheckPresenter.SetResult(checkResult.UC);
		}
		#endregion

		#region Public

		public override IDictionary<BlockReferenceIdent, string> FastenerPartIdents
		{
			get { return boltAssemblyPartIdents; }
		}
		#endregion
	}


}
