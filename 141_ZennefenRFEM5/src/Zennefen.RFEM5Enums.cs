using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
	#region LoadAxisType
	/// <summary>
	/// Numeric values cross the COM boundary as plain integers. Keep each value fixed, because
	/// renumbering silently changes what the other side receives.
	/// </summary>
	public enum LoadAxisType
	{
		/// <summary>
		/// Zero is the default of an uninitialised struct field, so a record that was never set
		/// reads as Unknown, not as a real axis.
		/// </summary>
		UnknownLoadAxisType = 0,
		PositiveAxisXType = 1,
		PositiveAxisYType = 2,
		PositiveAxisZType = 3,
		NegativeAxisXType = 4,
		NegativeAxisYType = 5,
		NegativeAxisZType = 6,
	}
	#endregion

	#region LoadCase
	/// <summary>
	/// Interop copy of a COM record, so its [Guid] and Sequential layout must not change. Fields
	/// are marshalled in the order declared, so reordering, inserting or removing a field shifts
	/// every later field on the native side.
	/// </summary>
	[Guid("380128DD-97CB-47A8-B36F-6792B81068AE")]
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct LoadCase
	{
		/// <summary>
		/// Embedded Loading struct, marshalled inline. Its No is the number of this load case, and
		/// its Type says what kind of loading the number refers to.
		/// </summary>
		public Loading Loading; // Loading.No - Number of selected load case ID
		/// <summary>
		/// BStr marshals the string as a COM BSTR. Every string field in these records needs the
		/// attribute to match the native layout.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public string ID;                   
		[MarshalAs(UnmanagedType.BStr)]
		public string Comment;               
		[MarshalAs(UnmanagedType.BStr)]
		public string Tag;                  
		/// <summary>
		/// VariantBool marshals as a 16-bit VARIANT_BOOL (-1 for true, 0 for false), not a 4-byte
		/// Win32 BOOL. Dropping the attribute changes the field's size and shifts the fields after
		/// it.
		/// </summary>
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool IsValid;                 // Valid Flag                          
		[MarshalAs(UnmanagedType.BStr)]
		public string Description;                // Description                         
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool ToSolve;                // Calculation to be executed flag 
		public ActionCategoryType ActionCategory;           // Type of action category
		[MarshalAs(UnmanagedType.BStr)]
		public string UserDefinedAction;            // User-defined action         
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool SelfWeight;             // Use self-weight             
		public Point3D SelfWeightFactor;        // Factors for self-weight     
	}
	#endregion

	#region LoadCombination
	/// <summary>
	/// Same layout rules as LoadCase: the field order and the MarshalAs attributes make up the
	/// binary contract with the COM side.
	/// </summary>
	[Guid("792E87DC-4024-411E-BA01-A1C93B5FEDAC")]
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct LoadCombination
	{
		/// <summary>
		/// Loading.No is the load combination number, and Loading.Type tells whether the number is
		/// read as a load case, a combination or another kind of loading.
		/// </summary>
		public Loading Loading;                 // Loading.No - Number of selected load combination ID
		[MarshalAs(UnmanagedType.BStr)]
		public string ID;                       // User-defined name                   
		[MarshalAs(UnmanagedType.BStr)]
		public string Comment;                  // Comment                             
		[MarshalAs(UnmanagedType.BStr)]
		public string Tag;                      // Any user-defined text
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool IsValid;                    // Valid flag                          
		public DesignSituationType DesignSituation;             // Design situation 	
		[MarshalAs(UnmanagedType.BStr)]
		public string Description;                    // 2nd dimensional description         
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool ToSolve;                    // Calculation to be executed flag     
		/// <summary>
		/// Superposition text held as a BSTR. It is passed through as given, and nothing in this
		/// file parses it.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public string Definition;                     // Superposition definitions           
	}
	#endregion

	#region LoadDefinitionType
	/// <summary>
	/// ByComponents and ByDirection are separate modes. The value 0 comes from default-initialised
	/// structs.
	/// </summary>
	public enum LoadDefinitionType
	{
		UnknownLoadDefinitionType = 0,
		ByComponentsType = 1,
		ByDirectionType = 2,
	}
	#endregion

	#region LoadDirectionType
	/// <summary>
	/// Values are sent as integers, so the order and numbers must stay the same as the native
	/// enumeration.
	/// </summary>
	public enum LoadDirectionType
	{
		UnknownLoadDirectionType = 0,
		GlobalXType = 1,
		GlobalYType = 2,
		GlobalZType = 3,
		LocalXType = 4,
		LocalYType = 5,
		LocalZType = 6,
		LocalUType = 7,
		LocalVType = 8,
		ProjectXType = 9,
		ProjectYType = 10,
		ProjectZType = 11,
		PerpendicularZType = 12,
	}
	#endregion

	#region LoadDistributionType
	/// <summary>
	/// Integer values are part of the interop contract. Append new members instead of inserting
	/// them.
	/// </summary>
	public enum LoadDistributionType
	{
		UnknownLoadDistributionType = 0,
		ConcentratedType = 1,
		ConcentratedNxQType = 2,
		Concentrated2x2QType = 3,
		Concentrated2xQType = 4,
		ConcentratedUserDefinedType = 5,
		UniformType = 6,
		TrapezoidalType = 7,
		TaperedType = 8,
		ParabolicType = 9,
		VaryingType = 10,
		LinearType = 11,
		LinearXType = 12,
		LinearYType = 13,
		LinearZType = 14,
		RadialType = 15,
	}
	#endregion

	#region LoadObjectType
	/// <summary>
	/// Each value names a kind of load object. The numbers are fixed for interop.
	/// </summary>
	public enum LoadObjectType
	{
		UnknownLoadObject = 0,
		NodalLoadObject = 1,
		MemberLoadObject = 2,
		LineLoadObject = 3,
		SurfaceLoadObject = 4,
		SolidLoadObject = 5,
		FreeConcentratedLoadObject = 6,
		FreeLineLoadObject = 7,
		FreeRectangularLoadObject = 8,
		FreeCircularLoadObject = 9,
		FreePolygonLoadObject = 10,
		FreeVariableLoadObject = 11,
		ImposedNodalDeformationObject = 12,
		ImposedLineDisplacementObject = 13,
		ImperfectionObject = 14,
	};
	#endregion

	#region LoadType
	/// <summary>
	/// Values are fixed integers on the COM side. RotaryMotionType is the load kind that
	/// MemberLoad.RotaryMotionAxis goes with.
	/// </summary>
	public enum LoadType
	{
		UnknownLoadType = 0,
		ForceType = 1,
		MomentType = 2,
		TemperatureType = 3,
		AxialStrainType = 4,
		AxialDisplacementType = 5,
		PrecamberType = 6,
		InitialPrestressType = 7,
		EndPrestressType = 8,
		DisplacementType = 9,
		RotationLoadType = 10,
		FullPipeContentType = 11,
		PartialPipeContentType = 12,
		PipeInternalPressureType = 13,
		RotaryMotionType = 14,
		BuoyancyType = 15,
	}
	#endregion

	#region LoadingType
	/// <summary>
	/// Only Loading uses Pack = 4 rather than 8. Both fields are 4 bytes wide, so the struct is 8
	/// bytes either way. It is embedded first in LoadCase and LoadCombination, so changing it moves
	/// every field behind it.
	/// </summary>
	[Guid("359ADFB9-EB94-43E0-88A5-4A030EDE9D82")]
	[StructLayout(LayoutKind.Sequential, Pack = 4)] 
	public struct Loading
	{
		/// <summary>
		/// Decides how No is read: the same number can name a load case, a combination, a result
		/// combination and so on.
		/// </summary>
		public LoadingType Type;    
		/// <summary>
		/// Loading number within the kind given by Type.
		/// </summary>
		public int No;
	}

	/// <summary>
	/// Zero, the default, is Unknown. A Loading left uninitialised therefore points at no valid
	/// kind.
	/// </summary>
	public enum LoadingType
	{
		UnknownLoadingType = 0,
		LoadCaseType = 1,
		LoadCombinationType = 2,
		ResultCombinationType = 3,
		SuperCombinationType = 4,
		DynamicCaseType = 5,
		DynamicCombinationType = 6,
		ModuleCaseType = 7,
	};
	#endregion

	#region ManipulationCopy
	/// <summary>
	/// Copy parameters for a manipulation. Unlike the records above, this struct carries no [Guid].
	/// The field order is still its binary layout.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 8)] 
	public struct ManipulationCopy
	{
		/// <summary>
		/// Number of copies to create.
		/// </summary>
		public int Copies;
		/// <summary>
		/// Translation vector for the copy. Point3D is embedded inline, so its own size sets the
		/// offsets of the increments that follow.
		/// </summary>
		public Point3D Vector;
		/// <summary>
		/// Numbering increments applied to each kind of object in the copies. With 0, the shown
		/// code sets no offset.
		/// </summary>
		public int NodesIncrement;
		public int MembersIncrement;
		public int LinesIncrement;
		public int SurfacesIncrement;
		public int SolidsIncrement;
	}
	#endregion

	#region ManipulationMirror
	/// <summary>
	/// Mirror parameters. MirroringPlane picks the plane, and Point1 to Point3 are three points.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 8)] 
	public struct ManipulationMirror
	{
		/// <summary>
		/// A 16-bit VARIANT_BOOL. It sits before an enum, so the field after it is aligned by the
		/// packing rule.
		/// </summary>
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool CreateCopy;
		public PlaneType MirroringPlane;
		public Point3D Point1;
		public Point3D Point2;
		public Point3D Point3;
		public int NodesIncrement;
		public int MembersIncrement;
		public int LinesIncrement;
		public int SurfacesIncrement;
		public int SolidsIncrement;
	}
	#endregion

	#region ManipulationProject
	/// <summary>
	/// Projection parameters, laid out like ManipulationMirror but with a projection axis in place
	/// of a plane.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 8)] 
	public struct ManipulationProject
	{
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool CreateCopy;
		public AxisType ProjectionDirection;
		public Point3D Point1;
		public Point3D Point2;
		public Point3D Point3;
		public int NodesIncrement;
		public int MembersIncrement;
		public int LinesIncrement;
		public int SurfacesIncrement;
		public int SolidsIncrement;
	}
	#endregion

	#region ManipulationRotate
	/// <summary>
	/// Rotation parameters: an angle, an axis kind and two points, plus the numbering increments.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 8)] 
	public struct ManipulationRotate
	{
		public int Copies;
		/// <summary>
		/// Rotation angle as a double. The unit is not fixed by this declaration.
		/// </summary>
		public double Angle;
		public AxisType AxisDirection;
		public Point3D Point1;
		public Point3D Point2;
		public int NodesIncrement;
		public int MembersIncrement;
		public int LinesIncrement;
		public int SurfacesIncrement;
		public int SolidsIncrement;
	}
	#endregion

	#region ManipulationScale
	/// <summary>
	/// Scale parameters: a factor, a scaling direction and an axis with two points.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 8)] 
	public struct ManipulationScale
	{
		public int Copies;
		/// <summary>
		/// Scale factor as a double.
		/// </summary>
		public double Factor;
		public ScalingDirectionType Direction;
		public AxisType AxisDirection;
		public Point3D Point1;
		public Point3D Point2;
		public int NodesIncrement;
		public int MembersIncrement;
		public int LinesIncrement;
		public int SurfacesIncrement;
		public int SolidsIncrement;
	}
	#endregion

	#region ManipulationShear
	/// <summary>
	/// Shear parameters. Both SlopeFactor and SlopeAngle are given, and this struct has no
	/// numbering increments and no copy flag.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 8)] 
	public struct ManipulationShear
	{
		public double SlopeFactor;
		public double SlopeAngle;
		public AxisType AboutAxis;
		public AxisType InDirection;
		public Point3D Point1;
		public Point3D Point2;
		public Point3D Point3;
	}
	#endregion

	#region Material
	/// <summary>
	/// Material record for COM interop. Keep the field order and the MarshalAs attributes exactly
	/// as they are.
	/// </summary>
	[Guid("3DC476A5-4444-42EC-80F1-2535843AD25A")]
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct Material
	{
		public int No;                        	// Material number     
		[MarshalAs(UnmanagedType.BStr)]
		public string ID;                    	// User-defined name
		[MarshalAs(UnmanagedType.BStr)]
		public string Comment;               	// Material comment                    
		[MarshalAs(UnmanagedType.BStr)]
		public string Tag;                    	// Tag             
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool IsValid;                    // Valid flag                          
		[MarshalAs(UnmanagedType.BStr)]
		public string Description;                    // Material description                
		[MarshalAs(UnmanagedType.BStr)]
		public string TextID;                    	  // Text ID: lock or steel, ...         
		/// <summary>
		/// VARIANT_BOOL flag that tells a user-defined material from a standard one.
		/// </summary>
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool UserDefined;                   // Material is user-defined/standard material flag
		/// <summary>
		/// The existing note gives the unit as kN/m2, so a value in Pa would be off by a factor of
		/// 1000.
		/// </summary>
		public double ElasticityModulus;    	// Modulus of elasticity -> OK in kN/m2
		public double ShearModulus;            // Shear moduli -> OK in kN/m2    
		public double PoissonRatio;            // Poisson's ratios -> OK
		public double SpecificWeight;        	// Weight -> OK in kN/m3
		public double ThermalExpansion;        // Temperature-expansions -> OK     
		public double PartialSafetyFactor;	// Partial safety factor -> OK
		/// <summary>
		/// Names the material model. The model-specific struct matching this value, such as
		/// MaterialIsotroplorlaNex, carries the extra parameters.
		/// </summary>
		public MaterialModelType ModelType;            		// type of the material model
	}
	#endregion

	#region MaterialIsotropicMasonry2DModel
	/// <summary>
	/// Masonry model parameters, read alongside the model value IsotropicMasonry2D. No ties the
	/// record to a material number.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 8)] 
	public struct MaterialIsotropicMasonry2DModel
	{
		public int No;
		public double LimitTensionStressesX;
		public double LimitTensionStressesY;
		public double HardeningFactor;
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool LinearElasticOnly;

	}
	#endregion

	#region MaterialIsotroplorlaNex
	/// <summary>
	/// Parameters for the isotropic plastic and nonlinear models. Definition chooses the diagram
	/// type.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct MaterialIsotroplorlaNex
	{
		public int No;                                  	// material number
		public MaterialModelDefinitionType Definition;                         	// definition model (type of diagram)
		public double YieldStrengthInTension;           	// tension yield strength -> OK
		public double YieldStrengthInCompression;       	// compression yield strength -> OK
		public double StrainHardeningModulus;           	// strain hardening modulus -> OK
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool LinearElasticOnly;                          // use material linear elastic part only flag
		public MaterialStrainHypothesisType StrainHypothesis;		  // strain hypothesis
	}
	#endregion

	#region MaterialIsotropicThermalElastlorlaNex
	/// <summary>
	/// One row of a temperature-dependent property diagram. It carries a [Guid], unlike the model
	/// struct that holds an array of these rows.
	/// </summary>
	[Guid("461943AE-3BC8-4F23-AC4F-20FE5E6BCB09")]
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct MaterialTemperatureDiagramItem
	{
		public double Temperature;
		public double ElasticityModulus;
		public double ShearModulus;
		public double PoissonRatio;
		public double ThermalExpansion;
	}

	/// <summary>
	/// Thermal-elastic model record. It holds a managed array, so the default marshalling rules for
	/// arrays apply.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 8)] 
	public struct MaterialIsotropicThermalElastlorlaNex
	{
		public int No;                                  			// material number
		/// <summary>
		/// Array of diagram rows, one per temperature. It may be null when the struct is
		/// default-initialised.
		/// </summary>
		public MaterialTemperatureDiagramItem[] TemperatureDiagram;                            	// material model
		public double ReferenceTemperature;                    // Reference temperature
		[MarshalAs(UnmanagedType.BStr)]
		public string Comment;                                          // material comment
	}
	#endregion

	#region MaterialModelDefinitionType
	/// <summary>
	/// Integer values are fixed for interop. Zero means unset.
	/// </summary>
	public enum MaterialModelDefinitionType
	{
		UnknownModelDefinitionType = 0,
		BasicDefinitionType = 1,
		BilinearDefinitionType = 2,
		DiagramDefinitionType = 3
	}
	#endregion

	#region MaterialModelType
	/// <summary>
	/// Stored in Material.ModelType. The values must match the native enumeration, including
	/// IsotropicMasonry2D = 12, which has no Type suffix.
	/// </summary>
	public enum MaterialModelType
	{
		UnknownMaterialModelType = 0,
		IsotropicLinearElasticType = 1,
		IsotropicNonlinearElastic1DType = 2,
		IsotropicNonlinearElastic2D3DType = 3,
		IsotropicPlastic1DType = 4,
		IsotropicPlastic2D3DType = 5,
		OrthotropicElastic2DType = 6,
		OrthotropicElastic3DType = 7,
		OrthotropicPlastic2DType = 8,
		OrthotropicPlastic3DType = 9,
		TransverselyIsotropicElastic3DType = 10,
		IsotropicThermalElasticType = 11,
		IsotropicMasonry2D = 12,
	}
	#endregion

	#region MaterialOrthotropicElastlorlaNex
	/// <summary>
	/// Orthotropic elastic constants, with separate moduli and Poisson ratios for each axis or
	/// plane.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 8)] 
	public struct MaterialOrthotropicElastlorlaNex
	{
		public int No;
		public double ElasticityModulusX;
		public double ElasticityModulusY;
		public double ElasticityModulusZ;
		public double ShearModulusYZ;
		public double ShearModulusXZ;
		public double ShearModulusXY;
		public double PoissonRatioYZ;
		public double PoissonRatioXZ;
		public double PoissonRatioXY;
	}
	#endregion

	#region MaterialOrthotropicPlastlorlaNex
	/// <summary>
	/// Extends the orthotropic elastic fields with a hardening modulus and ultimate strengths per
	/// axis.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 8)] 
	public struct MaterialOrthotropicPlastlorlaNex
	{
		public int No;
		public double ElasticityModulusX;
		public double ElasticityModulusY;
		public double ElasticityModulusZ;
		public double ShearModulusYZ;
		public double ShearModulusXZ;
		public double ShearModulusXY;
		public double PoissonRatioYZ;
		public double PoissonRatioXZ;
		public double PoissonRatioXY;
		public double HardeningModulus;
		public double UltimateTensileStrengthX;
		public double UltimateTensileStrengthY;
		public double UltimateTensileStrengthZ;
		public double UltimateCompressiveStrengthX;
		public double UltimateCompressiveStrengthY;
		public double UltimateCompressiveStrengthZ;
		public double UltimateShearStrengthYZ;
		public double UltimateShearStrengthXZ;
		public double UltimateShearStrengthXY;
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool LinearElasticOnly;
	}
	#endregion

	#region MaterialStrainHypothesisType
	/// <summary>
	/// Strain hypothesis selection. The values are fixed for interop.
	/// </summary>
	public enum MaterialStrainHypothesisType
	{
		UnknownStrainHypothesisType = 0,
		NoneHypothesisType = 1,
		VonMisesHypothesisType = 2,
		TrescaHypothesisType = 3,
		DruckerPragerHypothesisType = 4,
		MohrCoulombHypothesisType = 5,
	}
	#endregion

	#region MaximumResults
	/// <summary>
	/// Maximum results: a displacement vector, a vectorial magnitude and rotations.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct MaximumResults
	{
		public Point3D Displacement;
		public double VectorialDisplacement;
		public Point3D Rotation;
	}
	#endregion

	#region Member
	/// <summary>
	/// Member record for COM interop. The *No fields refer by number to separate records such as
	/// hinges, eccentricities, divisions, foundations and nonlinearities.
	/// </summary>
	[Guid("8E6AA781-0793-4DAE-A21F-4C7E5F95A733")]
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct Member
	{
		public int No;                        // member number           
		[MarshalAs(UnmanagedType.BStr)]
		public string ID;                    	// User-defined name
		[MarshalAs(UnmanagedType.BStr)]
		public string Comment;               	// Comment                 
		[MarshalAs(UnmanagedType.BStr)]
		public string Tag;                    	// Any user-defined text
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool IsValid;                    // Valid flag              
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool IsGenerated;                // Member is generated flag
		public int LineNo;                    // Line number             
		public MemberType Type;                    // Member type             
		/// <summary>
		/// Rotation is embedded inline, so its size sets the offsets of the cross-section and hinge
		/// numbers after it.
		/// </summary>
		public Rotation Rotation;
		public int StartCrossSectionNo;        // Start cross-section     
		public int EndCrossSectionNo;        // End cross-section       
		public TaperShapeType TaperShape;        // How each part has to form (taper shape) 
		/// <summary>
		/// Number of the MemberHinge record used at the start node.
		/// </summary>
		public int StartHingeNo;            // Start node hinge        
		public int EndHingeNo;                // End node hinge          
		/// <summary>
		/// Number of the MemberEccentricity record.
		/// </summary>
		public int EccentricityNo;            // Eccentricity            
		public int DivisionNo;                // Division                
		public int FoundationNo;            // Elastic foundation      
		public int NonlinearityNo;            // Nonlinearity            
		public int RibNo;                    // Rib number              
		/// <summary>
		/// Length and Weight are returned values.
		/// </summary>
		public double Length;                    // Length
		public double Weight;                    // Weight
	}
	#endregion

	#region MemberAxesType
	/// <summary>
	/// Values are fixed integers. Zero is Unknown.
	/// </summary>
	public enum MemberAxesType
	{
		UnknownAxesType = 0,
		GlobalAxes = 1,
		LocalMemberAxes = 2,
		LocalPrincipalAxes = 3,
	}
	#endregion

	#region MemberDeformations
	/// <summary>
	/// One result row for member deformations at a given Location along the member.
	/// </summary>
	[Guid("0BA85834-3DC2-44F9-BD71-03439BDE54DF")]
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct MemberDeformations
	{
		public int MemberNo;
		public ResultsFlag Flag;
		public ResultsValueType Type;
		/// <summary>
		/// Position along the member that the row refers to.
		/// </summary>
		public double Location;
		public double TotalDisplacement;
		public Point3D Displacements;
		public Point3D Rotations;
	}
	#endregion

	#region MemberDivision
	/// <summary>
	/// Division set. Distances is a managed array, while IntermediatePoints is a separate count
	/// field.
	/// </summary>
	[Guid("D57E865F-62DF-42DF-8697-BB205FA8EF58")]
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct MemberDivision
	{
		public int No;                        // Division set number     
		[MarshalAs(UnmanagedType.BStr)]
		public string ID;                    	// User-defined name
		[MarshalAs(UnmanagedType.BStr)]
		public string Comment;               	// Comment                       
		[MarshalAs(UnmanagedType.BStr)]
		public string Tag;                    	// Any user-defined text
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool IsValid;                    // Valid flag                    
		public int IntermediatePoints;        // Number of intermediate points 
		/// <summary>
		/// Managed double array marshalled by default rules. It can be null on a default struct.
		/// </summary>
		public double[] Distances; 
	}
	#endregion

	#region MemberEccentricity
	/// <summary>
	/// Eccentricity record. Start and End are offset vectors, and the alignment and reference
	/// fields describe where they apply.
	/// </summary>
	[Guid("4DC95BC3-1742-40C1-B84C-1C7175BB538E")]
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct MemberEccentricity
	{
		public int No;                        			// eccentricity number                          
		[MarshalAs(UnmanagedType.BStr)]
		public string ID;                    				// User-defined name
		[MarshalAs(UnmanagedType.BStr)]
		public string Comment;               				// comment                                      
		[MarshalAs(UnmanagedType.BStr)]
		public string Tag;                    				// Any user-defined text
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool IsValid;                				// valid flag                                   
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool IsGenerated;            				// is generated flag
		public ReferenceSystemType ReferenceSystem;      // reference system                             
		public Point3D Start;                 				// start                                        
		public Point3D End;                 				// end                                          
		public HorizontalAlignmentType HorizontalAlignment;     // horizontal alignment                         
		public VerticalAlignmentType VerticalAlignment;           // vertical alignment                           
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool TransverseOffset;       				// transverse offset                            
		/// <summary>
		/// Together with ReferenceObjectNo, names the model object the eccentricity refers to.
		/// </summary>
		public ModelObjectType ReferenceObjectType;        // reference object type
		public int ReferenceObjectNo;       				//  reference object number                      
		/// <summary>
		/// Typed as an alignment enum, as declared, even though the name says offset.
		/// </summary>
		public HorizontalAlignmentType HorizontalAxisOffset;           // horizontal axis offset                       
		public VerticalAlignmentType VerticalAxisOffset;           // vertical axis offset                         
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool StartAdjoiningMembersOffset;            // start adjoining members offset               
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool EndAdjoiningMembersOffset;            // end adjoining members offset                 
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool HingeAtStartNode;            // hinge at start node                          
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool HingeAtEndNode;            // hinge at end node                            
	}
	#endregion

	#region MemberEffectiveLengths
	/// <summary>
	/// Effective lengths per axis. Both factors and lengths are given for y, z, u and v.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 8)] 
	public struct MemberEffectiveLengths
	{
		public int No;                // number
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool Enabled;                // set of effective lengths of member data is enabled              
		public double FactorY;               // effective length factor for buckling about y axis
		public double FactorZ;        	// effective length factor for buckling about z axis          
		public double FactorU;              // effective length factor for buckling about u axis  
		public double FactorV;               // effective length factor for buckling about v axis  
		public double EffectiveLengthY;      // effective length for buckling about y axis      
		public double EffectiveLengthZ;      // effective length for buckling about z axis      
		public double EffectiveLengthU;      // effective length for buckling about u axis      
		public double EffectiveLengthV;      // effective length for buckling about v axis      
		public double CriticalBucklingLoad;  // critical buckling load for member           
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool CheckBucklingLoad;        // critical buckling load should be computed and check
	}
	#endregion

	#region MemberElasticFoundation
	/// <summary>
	/// Elastic foundation record. MemberList is a BSTR list of members.
	/// </summary>
	[Guid("A3ECD3FD-250E-46FE-9628-86237F74DA98")]
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct MemberElasticFoundation
	{
		public int No;                        // Member elastic foundation number
		[MarshalAs(UnmanagedType.BStr)]
		public string ID;                    	// User-defined name
		[MarshalAs(UnmanagedType.BStr)]
		public string Comment;               	// Comment       
		[MarshalAs(UnmanagedType.BStr)]
		public string Tag;                    	// Any user-defined text
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool IsValid;                    // Valid flag
		[MarshalAs(UnmanagedType.BStr)]
		public string MemberList;                    // Member list
		public double TranslationX;                // Translation x
		public double TranslationY;                // Translation y
		public double TranslationZ;                // Translation z
		public double ShearX;                    // Shear x
		public double ShearY;                    // Shear y
		public double ShearZ;                    // Shear z
		public double Rotation;                    // Rotation
		public IneffectiveFoundationType Ineffective;                    // Ineffective foundation for...
	}
	#endregion

	#region MemberForces
	/// <summary>
	/// One member internal-force result row. CorrespondingLoading is a BSTR.
	/// </summary>
	[Guid("A1918910-5EE5-4991-89C9-674B6CFFD90C")]
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct MemberForces
	{
		public int MemberNo;
		public int CrossSectionNo;
		public int SetNo;
		public ResultsFlag Flag;
		public ResultsValueType Type;
		public double Location;
		public Point3D Forces;
		public Point3D Moments;
		[MarshalAs(UnmanagedType.BStr)]
		public string CorrespondingLoading;
	}
	#endregion

	#region MemberHinge
	/// <summary>
	/// Member hinge record, referred to from Member.StartHingeNo and EndHingeNo.
	/// </summary>
	[Guid("7C6FC817-4D04-4BF0-9A0F-D40BF61D82F4")]
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct MemberHinge
	{
		public int No;                        			// member hinge number                               
		[MarshalAs(UnmanagedType.BStr)]
		public string ID;                    				// User-defined name
		[MarshalAs(UnmanagedType.BStr)]
		public string Comment;               				// comment                                           
		[MarshalAs(UnmanagedType.BStr)]
		public string Tag;                    				// Any user-defined text
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool IsValid;                				// valid flag                                        
		/// <summary>
		/// Chooses the reference system. UserDefinedReferenceSystem is embedded inline and is
		/// always present in the layout.
		/// </summary>
		public ReferenceSystemType ReferenceSystem;      // reference system                                  
		public UserDefinedAxisSystem UserDefinedReferenceSystem;                        // user-defined reference system                     
		public double TranslationalConstantX;                        // translational constants c[x]                      
		public double TranslationalConstantY;                        // translational constants c[y]                      
		public double TranslationalConstantZ;                        // translational constants c[z]                      
		public double RotationalConstantX;                        // rotational constants c[x]                         
		public double RotationalConstantY;                        // rotational constants c[y]                         
		public double RotationalConstantZ;                        // rotational constants c[z]                         
		public NonlinearityType TranslationalNonlinearityX;        //  translational nonlinearity x
		public NonlinearityType TranslationalNonlinearityY;        //  translational nonlinearity y
		public NonlinearityType TranslationalNonlinearityZ;        // translational nonlinearity z
		public NonlinearityType RotationalNonlinearityX;  // rotational nonlinearity x
		public NonlinearityType RotationalNonlinearityY;  // rotational nonlinearity y
		public NonlinearityType RotationalNonlinearityZ;  // rotational nonlinearity z
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool TranslationalSpecialX;   				// special properties of translational constant x   
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool TranslationalSpecialY; 				// special properties of translational constant y   
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool TranslationalSpecialZ;   				// special properties of translational constant z   
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool RotationalSpecialX;   				// special properties of rotational constant x      
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool RotationalSpecialY;  					// special properties of rotational constant y      
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool RotationalSpecialZ;  					// special properties of rotational constant z      
	}
	#endregion

	#region MemberLoad
	/// <summary>
	/// Member load. The meaning of Magnitude1 to Magnitude6 and DistanceA/DistanceB depends on
	/// Distribution and Type.
	/// </summary>
	[Guid("BC83E3F4-D026-4260-9BA8-DB1A590B574A")]
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct MemberLoad
	{
		public int No;                        		// Number of member load
		[MarshalAs(UnmanagedType.BStr)]
		public string ID;                    			// User-defined name
		[MarshalAs(UnmanagedType.BStr)]
		public string Comment;               			// Comment
		[MarshalAs(UnmanagedType.BStr)]
		public string Tag;                    			// Any user-defined text
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool IsValid;                			// Valid flag
		/// <summary>
		/// Controls how ObjectList is read: members, a list of members or sets of members.
		/// </summary>
		public MemberLoadReferenceType ReferenceTo;      		// Reference to...
		[MarshalAs(UnmanagedType.BStr)]
		public string ObjectList;            			// Array of objects
		public LoadType Type;                		// Load type
		public LoadDistributionType Distribution;               	// Load distribution
		public LoadDirectionType Direction;                // Load direction
		public double Magnitude1;                		// Load magnitude 
		public double Magnitude2;         		// Load magnitude 
		public double Magnitude3;               		// Load magnitude 
		public double Magnitude4;             		// Load magnitude 
		public double Magnitude5;             		// Load magnitude 
		public double Magnitude6;          		// Load magnitude 
		public double DistanceA;           		// Load distance a
		public double DistanceB;          		// Load distance b
		public LoadAxis RotaryMotionAxis;   		// Rotary motion axis
		/// <summary>
		/// Two-dimensional managed array marshalled by default rules. It may be null.
		/// </summary>
		public double[,] LoadArray;          		// Load array
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool RelativeDistances;            		// Is relative distance
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool OverTotalLength;          		// Is over whole member length
	}
	#endregion

	#region MemberLoadReferenceType
	public enum MemberLoadReferenceType
	{
		UnknownMemberLoadReferenceType = 0,
		MembersType = 1,
		ListOfMembersType = 2,
		SetsOfMembersType = 3,
	}
	#endregion

	#region MemberNonlinearity
	/// <summary>
	/// Nonlinearity record. The number and meaning of the Parameters entries depend on Type.
	/// </summary>
	[Guid("BAFF7600-71A0-4972-89A0-099E64D09674")]
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct MemberNonlinearity
	{
		public int No;                        // Member nonlinearity number
		[MarshalAs(UnmanagedType.BStr)]
		public string ID;                    	// User-defined name
		[MarshalAs(UnmanagedType.BStr)]
		public string Comment;               	// Comment                               
		[MarshalAs(UnmanagedType.BStr)]
		public string Tag;                    	// Any user-defined text
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool IsValid;                    // Valid flag
		[MarshalAs(UnmanagedType.BStr)]
		public string MemberList;                    // Member list                           
		public MemberNonlinearityType Type;                    // Nonlinearity type
		/// <summary>
		/// Managed array whose length depends on Type. It may be null.
		/// </summary>
		public double[] Parameters;              // Nonlinearity parameters
	}
	#endregion

	#region MemberNonlinearityType
	/// <summary>
	/// Values are fixed integers for interop.
	/// </summary>
	public enum MemberNonlinearityType
	{
		UnknownMemberNonlinearityType = 0,
		FailureTensionType = 1,
		FailureCompressionType = 2,
		FailureTensionSlippageType = 3,
		FailureCompressionSlippageType = 4,
		SlippageType = 5,
		TearingTensionType = 6,
		YieldingTensionType = 7,
		TearingCompressionType = 8,
		YieldingCompressionType = 9,
		TearingType = 10,
		YieldingType = 11,
		MemberPlasticHingeType = 12
	} 
	#endregion

	#region MemberStiffnessFactors
	/// <summary>
	/// Stiffness reduction factors. Enabled switches the set on or off.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 8)] 
	public struct MemberStiffnessFactors 
	{ 
		public int No;                    // Number of structure core special member data                    
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool Enabled;                // Set of shear areas of memberis enabled                          
		public double TorsionalStiffness;              // Reduction factor for constant shear stiffness GIyy
		public double FlexuralStiffnessY;          // Reduction factor for constant shear stiffness EIyy
		public double FlexuralStiffnessZ;               // Reduction factor for constant shear stiffness EIzz
		public double AxialStiffness;            // Reduction factor for constant axial stiffness EA  
		public double ShearStiffnessY;            // Reduction factor for constant shear stiffness GAyy
		public double ShearStiffnessZ;            // Reduction factor for constant shear stiffness GAzz
	}
	#endregion

	#region MemberType
	/// <summary>
	/// Values must match the native member types. NullMember = 18 is the last one.
	/// </summary>
	public enum MemberType
	{
		UnknownMemberType = 0,
		Beam = 1,
		Rigid = 2,
		RibType = 3,
		Truss = 4,
		TrussOnlyN = 5,
		Tension = 6,
		Compression = 7,
		Buckling = 8,
		Cable = 9,
		CableOnPulleys = 10,
		ResultBeamType = 11,
		DefinableStiffness = 12,
		CouplingRigidRigid = 13,
		CouplingRigidHinge = 14,
		CouplingHingeHinge = 15,
		CouplingHingeRigid = 16,
		Spring = 17,
		NullMember = 18,
	}
	#endregion
}
