namespace Results64Enums
{
	/// <summary>Kinds of results the analysis program computes (numbering of its result tables).</summary>
	public enum eResultType{ eResultType_Undefined = 0,eFemBeamInnerForce = 1,eFemBeamDeformation = 2,eFemBeamRelativeDeformation = 3,eFemReactions = 4,eFemNodeDeformation = 5,eFemInternalForces2D = 6,eFemDeformations2D = 7,eFemStress = 8,eFemStrains = 9,eResultTypeSlabStress = 10,eFemInternalForces2DOnEdge = 11} ;
}
