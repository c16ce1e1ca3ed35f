using GALVENO.DataModel;
using PrideZa.ConnectionBasicTypes.Data;
using System;

namespace ConModeler.ConnectionPlugIn
{
	/// <summary>
	/// Analysis, mesh and code-specific check settings shared by one connection calculation.
	/// </summary>
	public interface IConnectionSetup
	{
		/// <summary>
		/// Max bounding box size of element
		/// </summary>
		double MaxSize { get; set; }
		/// <summary>
		/// Min bounding box size of element
		/// </summary>
		double MinSize { get; set; }
		/// <summary>
		/// Number of elements along shortest side of member
		/// </summary>
		int NumElement { get; set; }
		/// <summary>
		/// Limit value of plastic strain of welds and plates
		/// </summary>
		double LimitPlasticStrain { get; set; }
		/// <summary>
		/// Limit value of plastic strain of welds and plates for high strength steel
		/// </summary>
		double LimitPlasticStrainForHighStrengthSteel { get; set; }
		/// <summary>
		/// Maximal deformation of bolt
		/// </summary>
		double LimitDeformation { get; set; }

		/// <summary>
		/// Checkbox indicating check of bolt deformation
		/// </summary>
		bool LimitDeformationCheck { get; set; }

		/// <summary>
		/// Geometrically nonlinear analysis
		/// </summary>
		bool AnalysisGNL { get; set; }
		/// <summary>
		/// Setup if all analyses are SGNL
		/// </summary>
		bool AnalysisAllGNL { get; set; }
		/// <summary>
		/// Warning value of plastic strains of welds and plates
		/// </summary>
		double WarnPlasticStrain { get; set; }

		/// <summary>
		/// Warning value of plastic strain of welds and plates for high strength steel, the
		/// counterpart of WarnPlasticStrain.
		/// </summary>
		double WarningPlasticStrainForHighStrengthSteel { get; set; }
		/// <summary>
		/// Warning Check Level for outputs
		/// </summary>
		double WarnCheckLevel { get; set; }
		/// <summary>
		/// Optimum Check Level for outputs
		/// </summary>
		double OptimalCheckLevel { get; set; }
		/// <summary>
		/// Stop analysis if plastic strain > LimitPlasticStrain (y/n)
		/// </summary>
		bool StopAtLimitStrain { get; set; }
		/// <summary>
		/// Welds evaluation data
		/// </summary>
		WeldEvaluation WeldEvaluationData { get; set; }
		/// <summary>
		/// Preloaded bolts load type
		/// </summary>
		PreloadedBoltsLoadTypeSNIP PreloadedBoltsLoadTypeSNIP { get; set; }
		/// <summary>
		/// Welding type
		/// </summary>
		WeldingTypeSNIP WeldingTypeSNIP { get; set; }
		/// <summary>
		/// Chinese code welds load type
		/// </summary>
		WeldLoadTypeCHN WeldLoadTypeCHN { get; set; }
		/// <summary>
		/// Premium HSFG bolts, joint service factor.
		/// </summary>
		FrictionJointServiceFactorSNIP FrictionJointServiceFactorSNIP { get; set; }
		/// <summary>
		/// Anchor tensile calculation.
		/// </summary>	
		AnchorTensileCalculationAUS AnchorTensileCalculationAUS { get; set; }
		/// <summary>
		/// Check method.
		/// </summary>	
		WeldCheckMethodHK WeldCheckMethodHK { get; set; }
		/// <summary>
		/// Steel part of setup
		/// </summary>
		IModelItem SteelSetup { get; set; }
		/// <summary>
		/// Concrete part of setup
		/// </summary>
		[Obsolete("ConcreteSetup is no longer supported. Please use ContrDesignSetup")]
		IModelItem ConcreteSetup { get; set; }
		/// <summary>
		/// Number of divisions for cylindrical tubes
		/// </summary>
		int DivisionCylindricalTubes { get; set; }
		/// <summary>
		/// Number of divisions for RHS and CFRHR cross-sections
		/// </summary>
		int DivisionRectangularTubes { get; set; }
		/// <summary>
		/// Minimal member length ratio
		/// </summary>
		double MemberLengthRatio { get; set; }
		/// <summary>
		/// Member length ratio for open sections
		/// </summary>
		double ExtensionLengthRationOpenSections { get; set; }
		/// <summary>
		/// Member length ratio for closed sections, the counterpart of
		/// ExtensionLengthRationOpenSections.
		/// </summary>
		double ExtensionLengthRationCloseSections { get; set; }
		/// <summary>
		///Anchor length in case of stiffness matrix evaluation
		/// </summary>
		double AnchorLengthForStiffness { get; set; }
		/// <summary>
		/// Concentration factor for distribution loads
		/// </summary>
		[Obsolete("ConcentrationFactor is no longer supported. Replaced by 20 % automatic addition")]
		double ConcentrationFactor { get; set; }
		/// <summary>
		/// Friction coefficient
		/// </summary>
		double FrictionCoefficient { get; set; }
		/// <summary>
		/// Beta factor - influence of eccentricity
		/// </summary>
		double JointBetaFactor { get; set; }
		/// <summary>
		/// Coefficient for the effective stress area in threaded area of the bolt
		/// </summary>
		double EffectiveAreaStressCoeff { get; set; }
		/// <summary>
		/// Coefficient for the effective stress area in threaded area of the bolt for AISC check method
		/// </summary>
		double EffectiveAreaStressCoeffAISC { get; set; }
		/// <summary>
		/// Maximal number of iterations
		/// </summary>
		int NumberIterations { get; set; }
		/// <summary>
		/// Mesh division of sheared holes
		/// </summary>
		int Mdiv { get; set; }
		/// <summary>
		/// Size refinement of bolt and pre-supporting sections
		/// </summary>
		double SizeRefinement { get; set; }

		/// <summary>
		/// Add bore holes
		/// </summary>
		bool AddBoreHoles { get; set; }
		/// <summary>
		/// Safety factor for determination of the resultant incoming force
		/// </summary>
		double GammaInst { get; set; }
		/// <summary>
		/// Safety factor for determination of the resistance of cross-sections
		/// </summary>
		double GammaC { get; set; }
		/// <summary>
		/// Plate thickness coefficient for bolts
		/// </summary>
		double PlateThicknessBoltCoeff { get; set; }
		/// <summary>
		/// Plate thickness coefficient for welds
		/// </summary>
		double PlateThicknessWeldCoeff { get; set; }
		/// <summary>
		/// Boolean value determining whether the bolt force limitation will be decreased
		/// </summary>
		bool BoltTensionLimitDecreased { get; set; }
		/// <summary>
		/// Boolean value determining whether the gap element will be added to the contact for bolt shear evaluation
		/// </summary>
		bool ShearGapElement { get; set; }
		/// <summary>
		/// Axial stiffness coefficient of bolt
		/// </summary>
		double BoltStiffnessCoefficientAxial { get; set; }
		/// <summary>
		/// Shear stiffness coefficient of bolt
		/// </summary>
		double BoltStiffnessCoefficientShear { get; set; }

		/// <summary>
		/// Boolean value for scelection from standard or alternative c1 and c2 value for bolt stuffness
		/// </summary>
		bool StiffCoeffAlternative { get; set; }
		/// <summary>
		///  in case of alternative coefficitnes for bolt stiffness
		/// </summary>
		double StiffCoeffC1 { get; set; }
		/// <summary>
		///  in case of alternative coefficitnes for bolt stiffness
		/// </summary>
		double StiffCoeffC2 { get; set; }
		/// <summary>
		/// Size of the gap element in the contact for bolt shear evaluation
		/// </summary>
		double ShearGapSize { get; set; }

		/// <summary>
		/// Boolean value determining whether the minimal distances of fasteners will be RF4.2 of EN 1993-1-8:2005 checked
		/// </summary>
		bool CheckDetailing { get; set; }

		/// <summary>
		/// Boolean value determining whether the stiffness of joint will be evaluated
		/// </summary>
		bool StiffnessEvaluation { get; set; }
		/// <summary>
		/// Boolean value determining whether the frame is braced
		/// </summary>
		bool StiffnessFrameBraced { get; set; }
		/// <summary>
		/// Min fasteners spacing 
		/// </summary>
		double DistanceDiameterBetween { get; set; }
		/// <summary>
		/// Min fasteners edge distance 
		/// </summary>
		double DistanceDiameterEdge { get; set; }

		/// <summary>
		/// Min spacing between fasteners and base-plate edges / holes
		/// </summary>
		double DistanceDiameterBetweenBP { get; set; }

		/// <summary>
		/// Setup of the cone breakout check proposal with regards to close spacing or edge distance.
		/// </summary>
		ConeBreakoutCheckType ConeBreakoutCheckType { get; set; }

		/// <summary>
		/// In fact it is stress-strain general diagram to apply instead of material diagram
		/// </summary>
		bool ApplyGeneralDiagram { get; set; }
		/// <summary>
		/// Angle of the crack
		/// </summary>
		double Kt { get; set; }

		/// <summary>
		/// Limit value of the relative fracture area for in-plane bending
		/// </summary>
		double Flt { get; set; }

		/// <summary>
		///  Limit value of the normal force
		/// </summary>
		double Ktn { get; set; }

		/// <summary>
		///  Angle of the crack
		/// </summary>
		double Ks { get; set; }

		/// <summary>
		/// Limit value of the relative fracture area for weak axis bending
		/// </summary>
		double Fls { get; set; }

		/// <summary>
		///  Limit value of the normal force
		/// </summary>
		double Ksn { get; set; }

		/// <summary>
		/// Determines whether the bearing check is applied.
		/// </summary>
		bool ApplyBearingCheck { get; set; }


		/// <summary>
		/// Determines whether the betap influence is applied.
		/// </summary>
		bool ApplyBetapInfluence { get; set; }
		/// <summary>
		/// Angle of the contact of anchor and concrete element.
		/// </summary>
		double BearingAngle { get; set; }

		/// <summary>
		/// Value used to decrease Ftrd.
		/// </summary>
		double DecreasingFtrd { get; set; }

		/// <summary>
		/// Determines whether deformation capacity is evaluated.
		/// </summary>
		bool DeformationCapacity { get; set; }

		/// <summary>
		/// Weld eccentricity coefficient of westergaard model
		/// </summary>
		double WeldEccFactor { get; set; }

		/// <summary>
		/// Weld bending coefficient of westergaard model
		/// </summary>
		double WeldEpsFactor { get; set; }

		/// <summary>
		/// Weld reference length in uncracked stress increase phase growth by steps where the weld length is divided by this value
		/// </summary>
		double WeldRefFactor { get; set; }

		/// <summary>
		/// Preload force coefficient.
		/// </summary>
		double FactorPreloadBolt { get; set; }

		/// <summary>
		/// Safety factor for determination of the resistance of preloaded bolts
		/// </summary>
		double GammaM3 { get; set; }

		/// <summary>
		/// Friction coefficient for preloaded bolts
		/// </summary>
		double FrictionCoefficientPbolt { get; set; }

		/// <summary>
		/// Number of element per chord length in mapping model for RHS connected to RHS
		/// </summary>
		int NumElementRhs { get; set; }
		/// <summary>
		/// Number of element per width in mapping model for RHS connected to RHS
		/// </summary>
		int NumElementPlate { get; set; }

		/// <summary>
		/// Val of conservative resistance of welds and anchors based on base metal
		/// </summary>
		bool BaseMetalCapacity { get; set; }

		/// <summary>
		/// Rigid base plate
		/// </summary>
		bool RigidBP { get; set; }

		/// <summary>
		/// AlphaCC coefficient for concrete.
		/// </summary>
		double AlphaCC { get; set; }

		/// <summary>
		/// Determines whether the concrete is taken as cracked.
		/// </summary>
		bool CrackedConcrete { get; set; }

		/// <summary>
		/// Determines whether fillers are treated as developed.
		/// </summary>
		bool DevelopedFillers { get; set; }

		/// <summary>
		/// Determines whether a reinforced concrete pad is assumed.
		/// </summary>
		bool ReinforcedConcretePad { get; set; }

		/// <summary>
		/// Distance from bolt to plate edge parallel to the load direction, RF8.2.(2) EN 1993-1-8
		/// For double-sided extended end plates.
		/// </summary>
		double BoltToEdgeDistParToLoad { get; set; }
		/// <summary>
		/// Distance from bolt to plate edge perpendicular to the load direction, RF8.2.(1) EN 1993-1-8
		/// For bolts in bearing.
		/// </summary>
		double BoltToEdgeDistPerpToLoadBearing { get; set; }
		/// <summary>
		/// Distance from bolt to plate edge perpendicular to the load direction, RF8.2.(1) EN 1993-1-8
		/// For pre-loaded bolts.
		/// </summary>
		double BoltToEdgeDistPerpToLoadPreloaded { get; set; }

		/// <summary>
		/// Concrete component check setting for the Indian code.
		/// </summary>
		CrtCompCheckIS CrtCompCheckIS { get; set; }

		/// <summary>
		/// Coefficient of the maximal grip length of bolt
		/// </summary>
		double BoltMaxGripLengthCoeff { get; set; }

		/// <summary>
		/// Anchors load type.
		/// </summary>
		double AnchorsLoadTypeSNIP { get; set; }

		/// <summary>
		/// Pry-out coefficient k.
		/// </summary>
		double CoeffPryOutK { get; set; }

		/// <summary>
		/// Partial factors GammaBt, GammaNp, GammaNc, GammaVcp and GammaVc for the anchor checks
		/// follow.
		/// </summary>
		double GammaBt { get; set; }

		double GammaNp { get; set; }

		double GammaNc { get; set; }

		double GammaVcp { get; set; }

		double GammaVc { get; set; }

		/// <summary>
		/// Offset of the fatigue section.
		/// </summary>
		double FatigueSectionOffset { get; set; }

		/// <summary>
		/// Multiplier setting.
		/// </summary>
		double Multiply { get; set; }

		/// <summary>
		/// Nep setting.
		/// </summary>
		int Nep { get; set; }

		/// <summary>
		/// Determines whether bolt hole deformation is considered.
		/// </summary>
		bool DeformationBoltHole { get; set; }

		/// <summary>
		/// Determines whether clashes between plates and welds are checked.
		/// </summary>
		bool PlateWeldClashCheck { get; set; }
	}
}
