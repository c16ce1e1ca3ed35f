/*
 * Declares integer-backed enumerations used in result requests; several do not start at zero or
 * skip numbers, so any int cast or serialized value depends on the explicit values, not on member
 * positions.
 */
namespace Results64Enums
{
	/// <summary>
	/// Failed is 0, so a default or uninitialized value of this type reads as a failure.
	/// </summary>
	public enum eCalculationResult{ eCalculationFailed = 0,eCalculationOK = 1,eCalculationCanceled = 2,eCalculationNoFEMResults = 3} ;
	/// <summary>
	/// Numbering has gaps after 11 (the next members are 15, 16 and 20), so code must not loop from
	/// 0 to the largest value or assume every int in that range is a defined member.
	/// </summary>
	public enum eCaseType{ eCaseType_Undefined = 0,eCaseType_LoadCase = 1,eCaseType_OtherCombination = 2,eCaseType_NonlinCombination = 3,eCaseType_InfluenceArea = 4,eCaseType_IterationFromSoilin = 5,eCaseType_Superload = 6,eCaseType_Dynamics = 7,eCaseType_Stability = 8,eCaseType_Reinforcement = 9,eCaseType_DimMagnReinforcement = 10,eCaseType_TimeAnalysis = 11,eCaseType_DynamicsBeams = 15,eCaseType_LoadCaseForRedistribution = 16,eCaseType_Singularity = 20} ;
	public enum eCombinationEnvelope{ eMinimum = 0,eMaximum = 1} ;
	/// <summary>
	/// Undefined is -1 while Strain is 0, so default(eCombinationMethod) is Strain, not Undefined;
	/// set Undefined explicitly where no method is chosen.
	/// </summary>
	public enum eCombinationMethod{ eCombinationMethod_Undefined = -1,eCombinationMethod_Strain = 0,eCombinationMethod_Conservative = 1,eCombinationMethod_Slab_Strain = 2,eCombinationMethod_OnlyExtremes = 3,eCombinationMethod_Node_Strain = 4,eCombinationMethod_SlabStress = 5,eCombinationMethod_All = 6,eCombinationMethod_Strain_Class_Separate = 7,eCombinationMethod_FemBase_Strain = 8,eCombinationMethod_Strain_Class_ULS_SLS_Separate = 9,eCombinationMethod_Strain_Class_SpecificCombiSeparate = 10,eCombinationMethod_All_SpecificCombiSeparate = 11,eCombinationMethod_StrainNoExtreme = 12} ;
	public enum eCombination_Type{ eCombination_Type_Linear = 0,eCombination_Type_Envelope = 1,eCombination_Type_Code = 2,eCombination_Type_LinearWithUnsignedSeismicLoadCase = 3} ;
	/// <summary>
	/// CoordinateSystem and CoordinateSystem1D map these members to their own XML values, so a
	/// member number here is not the number they write; User has no case of its own there and falls
	/// to their default branch.
	/// </summary>
	public enum eCoordSystem{ eCoordSys_Local = 0,eCoordSys_Global = 1,eCoordSys_User = 2,eCoordSys_Principal = 3,eCoordSys_ByMember = 4 } ;
	/// <summary>
	/// The trailing Count member equals the number of members before it, so adding a method means
	/// moving Count up.
	/// </summary>
	public enum eDeformationKeyMethod{ eDeformationKeyMethod_Undefined = 0,eDeformationKeyMethod_MaxGlobalValue = 1,eDeformationKeyMethod_MaxMemberValue = 2,eDeformationKeyMethod_Count = 3} ;
	public enum eDiagramCourse{ eDiagramCourse_None = 0,eDiagramCourse_Precise = 1,eDiagramCourse_Trapezoidal = 2,eDiagramCourse_Average = 3,eDiagramCourse_Resultant = 4} ;
	/// <summary>
	/// No member has value 0 and Undefined is -1, so default(eDimension) is not a named member.
	/// </summary>
	public enum eDimension{ eDim_undefined = -1,eDim_1D = 1,eDim_2D = 2,eDim_3D = 3,eDim_reactionsPoint = 4,eDim_reactionsLine = 5,eDim_2DSection = 6,eDim_1DSection = 7,eDim_Storey = 8} ;
	/// <summary>
	/// Values run from 0 to 32 without gaps; Location emits its property only for the Slab member.
	/// </summary>
	public enum eDsElementType{ eDsElementType_None = 0,eDsElementType_Beam = 1,eDsElementType_Slab = 2,eDsElementType_LoadCase = 3,eDsElementType_Combination = 4,eDsElementType_CombiKey = 5,eDsElementType_NonlinearCombination = 6,eDsElementType_Storey = 7,eDsElementType_Class = 8,eDsElementType_Node = 9,eDsElementType_MassCombination = 10,eDsElementType_SubSlab = 11,eDsElementType_Stability = 12,eDsElementType_SectionOnSlab = 13,eDsElementType_Boundary = 14,eDsElementType_Storey_RN = 15,eDsElementType_PointSupportPoint = 16,eDsElementType_PointSupportLine = 17,eDsElementType_LineSupportLine = 18,eDsElementType_LineSupportSurface = 19,eDsElementType_Connection = 20,eDsElementType_IntegrationStrip = 21,eDsElementType_Independent = 22,eDsElementType_IntegrationMember = 23,eDsElementType_SurfaceSupportSurface = 24,eDsElementType_Tendon = 25,eDsElementType_TendonStrand = 26,eDsElementType_ForceConnection = 27,eDsElementType_NonlinearStability = 28,eDsElementType_GlobalImperfection = 29,eDsElementType_ConstructionStage = 30,eDsElementType_SoilinCalculation = 31,eDsElementType_Analysis = 32} ;
	public enum eElementType{ eElementType_Triangle = 0,eElementType_Quad = 1} ;
	public enum eEnvelopeExtreme{ eEnvelopeExtreme_Undefined = 0,eEnvelopeExtreme_Min = 1,eEnvelopeExtreme_Max = 2,eEnvelopeExtreme_AbsoluteMax = 3} ;
	public enum eErrorWarningNote{ eError = 0,eWarning = 1,eNote = 2} ;
	/// <summary>
	/// Values are not consecutive (0, 1, 7, 13, 19, 20), so one member cannot be derived from
	/// another by adding 1.
	/// </summary>
	public enum eFemModalMassResults{ eModalMass = 0,eParticipFactor = 1,eEffectiveMass = 7,eMassRatio = 13,eDampRatio = 19,eFemModalMassResultsCount = 20} ;
	public enum eFindExtremeSettings{ eFindAll = 0,eFindMinimum = 1,eFindMaximum = 2,eFindAbsoluteMaximum = 3,eFindNone = 4} ;
	public enum eIntegrationPointDataType{ eIntegrationPointDataType_Stress = 0,eIntegrationPointDataType_Strains = 1} ;
	public enum eLoadCaseDurations{ eLoadCaseDuration_Permanent = 0,eLoadCaseDuration_LongTerm = 1,eLoadCaseDuration_MediumTerm = 2,eLoadCaseDuration_ShortTerm = 3,eLoadCaseDuration_Instantaneous = 4} ;
	public enum eLoadCase_ActionType{ eLoadCase_ActionType_Permanent = 0,eLoadCase_ActionType_Variable = 1} ;
	public enum eLoadCase_Signification{ eLoadCase_Signification_Leading = 0,eLoadCase_Signification_Accompanying = 1} ;
	public enum eLoadGroup_Load{ eLoadGroup_Load_Permanent = 0,eLoadGroup_Load_Variable = 1,eLoadGroup_Load_Accidential = 2,eLoadGroup_Load_Seismic = 3} ;
	public enum eLoadGroup_Relation{ eLoadGroup_Relation_None = 0,eLoadGroup_Relation_Standard = 1,eLoadGroup_Relation_Exclusive = 2,eLoadGroup_Relation_Together = 3} ;
	public enum eLoadLimitState{ eLoadLimitState_Ultimate = 0,eLoadLimitState_Servicebility = 1,eLoadLimitState_BothUlsSls = 2} ;
	/// <summary>
	/// NotSet is -1 and X, Y, Z start at 0, so default(eMagnitudeDirection) is X rather than
	/// NotSet.
	/// </summary>
	public enum eMagnitudeDirection{ eMagnitudeDirectionNotSet = -1,eMagnitudeDirectionX = 0,eMagnitudeDirectionY = 1,eMagnitudeDirectionZ = 2,eMagnitudeDirectionTotalVector = 3} ;
	public enum eMagnitudePosition{ ePosSurfacePositive = 0,ePosSurfaceNegative = 1,ePosCenter = 2,ePosAuto = 3} ;
	public enum eMesh3DElementType{ eUnknown = 0,eTetrahedral = 1,eFiveSides = 2,eTriangularPrism = 3,eSixSides = 4} ;
	public enum eModelType{ eModelType_Standard = 0,eModelType_Reduced = 1} ;
	/// <summary>
	/// eNoPrestress is -1, so default(ePrestressForceType) is ePrimaryForces.
	/// </summary>
	public enum ePrestressForceType{ eNoPrestress = -1,ePrimaryForces = 0,eSecondaryForces = 1,eTotalResultant = 2,ePrimaryForcesSL = 3,eSecondaryForcesSL = 4,eTotalResultantSL = 5} ;
	/// <summary>
	/// Location writes the int of these members as the XML Value, so renumbering them changes the
	/// values sent in requests.
	/// </summary>
	public enum eResLocation{ eCentres = 0,eNodesNoAvg = 1,eNodesAvg = 2,eNodesAvgOnMacro = 3} ;
	public enum eResultLoadingStyle{ eLoadAllMagnitudes = 0,eLoadOneMagnitude = 1} ;
}
