using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using GALVENO.Services.Prestress;
using GALVENO.StructModel.Libraries.Prestress;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// A post-tensioned tendon in a duct, with its anchors, couplers and jack.
	/// </summary>
	[Guid("52b5b081-2ca6-418f-a4c1-74dce6fee2cb")]
	public interface IBondedTendon : ITendonCalculationData, ITendonSolverData, ITendonGeometryMerging, ICloneable
	{
		ITendonDuct Duct { get; set; }
		ITendonAnchor AnchorBegin { get; set; }
		ITendonAnchor AnchorEnd { get; set; }
		IList<ITendonCoupler> Couplers { get; set; }
		IPrestressingJack Jack { get; set; }
		bool Sliding { get; }
		double BlanketedLengthBegin { get; set; }
		double BlanketedLengthEnd { get; set; }
		void Initialize(IBondedTendonType bondedTendonType, ITendonDuct duct, ITendonAnchor anchorBegin, ITendonAnchor anchorEnd, IList<ITendonCoupler> couplers, IPrestressingJack jack);
	}
}
