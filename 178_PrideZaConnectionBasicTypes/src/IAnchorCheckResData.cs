using SyneLin.Connections.Data;
using SyneLin.WsLibCssService;
using PrideZa.ConnectionBasicTypes.Data;
using System.Collections.Generic;

namespace PrideZa.ConnectionBasicTypes
{
	/// <summary>
	/// Interface of result data containing the complete set of relevant results per each anchoraged member
	/// used in serialization of calculation results for anchors.
	/// </summary>
	public interface IAnchorCheckResData: IFastenerCheckResData
	{
		/// <summary>
		/// Boolean value determining whether the anchor is present
		/// </summary>
		bool Anchor { get; set; }

		/// <summary>
		/// Aanchor type
		/// </summary>
		AnchorType AnchorType { get; set; }

		/// <summary>
		/// Bolt tension resistance
		/// </summary>
		double BoltTensionResistance { get; set; }

		/// <summary>
		/// Bolt tension force
		/// </summary>
		double BoltTensionForce { get; set; }

		/// <summary>
		/// Concrete cone failure resistance
		/// </summary>
		double ConeBreakoutResistance { get; set; }

		/// <summary>
		/// Coefficient Alpha_v to calculate shear resistance in concrete pry out failure per EN001993
		/// </summary>
		double Alpha_v_EN { get; set; }

		/// <summary>
		/// Bolt shear resistance F1vbRd according EN 1993-1-8 Clause 3.6.1, table 3.4 (including partial factors)
		/// </summary>
		double BoltShearResistance_EnF1vbRd { get; set; }

		/// <summary>
		/// Anchor shear resistance according EN 1993-1-8 Clause 3.6.1, table 3.4 (including partial factors)
		/// </summary>
		double AnchorShearResistance_EnF2vbRd { get; set; }

		/// <summary>
		/// Bolt shear resistance [kN]
		/// </summary>
		double BoltShearResistanceAnchor { get; set; }

		/// <summary>
		/// Bending resistance of anchor for calculation of shear failure per SNIP
		/// </summary>
		double BoltShearResistanceAnchorLeverArm { get; set; }

		/// <summary>
		/// Unity check for tension
		/// </summary>
		double UnityCheckTension { get; set; }

		/// <summary>
		/// Maximal unity check for tension
		/// </summary>
		double UnityCheckTensionMax { get; set; }

		/// <summary>
		/// Unity check for shear
		/// </summary>
		double UnityCheckShear { get; set; }

		/// <summary>
		/// Maximal unity check for shear
		/// </summary>
		double UnityCheckShearMax { get; set; }

		/// <summary>
		/// Concrete edge failure resistance
		/// </summary>
		double ConcreteEdgeFailureResistance { get; set; }

		/// <summary>
		/// Concrete pry out failure resistance
		/// </summary>
		double ConcretePryOutfailureResistance { get; set; }


		///<summary>
		///Is the anchorage satisfying the detailing recomendations?
		///</summary>
		bool IsDetailingStatusOK { get; set; }

		///<summary>
		///Is the anchorage satisfying the detailing recomendations for report?
		///</summary>
		bool IsDetailingStatusForReportOK { get; set; }

		/// <summary>
		/// Bolt shear force [kN].
		/// </summary>
		double BoltShearForce { get; set; }

		/// <summary>
		/// Bolt shear forces in groups of shear planes [kN].
		/// </summary>
		IList<double> BoltShearForces { get; set; }

		/// <summary>
		/// Number of shear planes.
		/// </summary>
		int NumberOfShearPlanes { get; set; }

		/// <summary>
		/// Anchor assembly name.
		/// </summary>
		string BoltAssemblyName { get; set; }

		/// <summary>
		/// Effective embedment depth
		/// </summary>
		double Heff { get; set; }

		/// <summary>
		/// Linear interaction between tension and shear force
		/// </summary>
		double InteractionTensionShear { get; set; }

		/// <summary>
		/// Linear interaction between tension and shear force - steel basic cirterion
		/// </summary>
		double InteractionTensionShearSteelBasic { get; set; }

		/// <summary>
		/// Linear interaction between tension and shear force - steel according American AISC
		/// </summary>
		double InteractionTensionShearSteel { get; set; }

		/// <summary>
		/// Linear interaction between tension and shear force - concrete 
		/// </summary>
		double InteractionTensionShearConcrete { get; set; }

		/// <summary>
		/// Linear interaction between tension and shear and moment 
		/// <p>Concrete check - base material check (steel excluded)</p>
		/// </summary>
		double InteractionTensionShearSteelConcrete { get; set; }

		/// <summary>
		/// Concrete pull out resistance [kN]
		/// </summary>
		double ConcretePullOutResistance { get; set; }

		/// <summary>
		/// Concrete breakout capacity [kN]	
		/// </summary>
		double ConcreteShearBreakOutResistance { get; set; }

		/// <summary>
		/// Allowable Strength Design 
		/// </summary>
		bool Asd { get; set; }
		/// <summary>
		/// Code type.
		/// </summary>
		CodeType CodeType { get; set; }
		/// <summary>
		/// Bearing resistance FbRd (kN)
		/// </summary>
		double BearingResistance { get; set; }
		/// <summary>
		/// Critical edge distance
		/// </summary>
		double BearingCriticalDist { get; set; }
		/// <summary>
		/// Bearing force
		/// </summary>
		double BearingForce { get; set; }
		/// <summary>
		/// Base plate thickness
		/// </summary>
		double BearingPlateThickness { get; set; }
		/// <summary>
		/// Base plate steel tensile strength fu
		/// </summary>
		double BearingPlateFu { get; set; }
		/// <summary>
		/// Anchor diameter
		/// </summary>
		double Dnom { get; set; }
		/// <summary>
		/// Bolt bearing partial factor [-]
		/// </summary>
		double BoltBearing_Phi { get; set; }
		/// <summary>
		///  Transfer of the shear from anchor to concrete method.
		/// </summary>
		ShearForceTransferMethods ShearForceTransfer { get; set; }
		/// <summary>
		/// Anchor moment force
		/// </summary>
		double BoltMomentForce { get; set; }
		/// <summary>
		/// Anchor cross section moment resistance
		/// </summary>
		double MomentResistance { get; set; }
		/// <summary>
		/// Anchor compression resistance
		/// </summary>
		double CompressionResistance { get; set; }
		/// <summary>
		/// Unity check for compression
		/// </summary>
		double UnityCheckCompression { get; set; }
		/// <summary>
		/// Unity check for bending
		/// </summary>
		double UnityCheckBending { get; set; }
		/// <summary>
		/// Linear anchor interaction
		/// </summary>
		double LinearInteraction { get; set; }
		/// <summary>
		/// Linear anchor interaction - concrete part
		/// </summary>
		double LinearInteractionConcrete { get; set; }
		/// <summary>
		/// Anchor axial load bending interaction
		/// </summary>
		double InteractionAxialLoadBending { get; set; }
		/// <summary>
		/// Stand-off gap
		/// </summary>
		double StandOffGap { get; set; }

		/// <summary>
		/// Base plate contact
		/// </summary>
		BasePlateContactType BasePlateContactType { get; set; }


	}
}
