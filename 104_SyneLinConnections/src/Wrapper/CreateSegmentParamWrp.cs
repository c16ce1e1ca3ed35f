using System;
using System.Windows.Media.Media3D;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;

namespace SyneLin.Connections.Wrapper
{
	/// <summary>
	/// Wrapper over Beam -> CreateSegment for easy processing of arguments
	/// </summary>
	public class CreateSegmentParamWrp : ConnectionParamWrapper<CreateSegmentCommandData>, ICreateSegmentParam, IConnectionPartData, IBeamProperties
	{
		/// <summary>
		/// Every property below reads and writes the matching field of Data directly. Nothing is
		/// validated, converted or cached here, so a script sees changes made to Data through other
		/// references at once.
		/// </summary>
		public CreateSegmentParamWrp(IConnectionScriptEngine engine, CreateSegmentCommandData data) : base(engine, data)
		{
		}
		/// <summary>
		/// Operation Assigned to the member
		/// </summary>
		public int OperationId
		{
			get
			{
				return Data.OperationId;
			}
			set
			{
				Data.OperationId = value;
			}
		}

		/// <summary>
		/// Member Name
		/// </summary>
		public string Name
		{
			get
			{
				return Data.Name;
			}
			set
			{
				Data.Name = value;
			}
		}

		/// <summary>
		/// Is the segment included in the calculation?
		/// </summary>
		public bool IsActive
		{
			get
			{
				return Data.IsActive;
			}
			set
			{
				Data.IsActive = value;
			}
		}

		/// <summary>
		/// Cross-section type
		/// </summary>
		public string CrossSectionType
		{
			get
			{
				return Data.CrossSectionType;
			}
			set
			{
				Data.CrossSectionType = value;
			}
		}

		/// <summary>
		/// Width
		/// </summary>
		public double CssWidth
		{
			get
			{
				return Data.CssWidth;
			}
			set
			{
				Data.CssWidth = value;
			}
		}

		/// <summary>
		/// Height
		/// </summary>
		public double CssHeight
		{
			get
			{
				return Data.CssHeight;
			}
			set
			{
				Data.CssHeight = value;
			}
		}

		/// <summary>
		/// Thickness of flange [m]
		/// </summary>
		public double FlangeThickness
		{
			get
			{
				return Data.FlangeThickness;
			}
			set
			{
				Data.FlangeThickness = value;
			}
		}

		/// <summary>
		/// Thickness of web [m]
		/// </summary>
		public double WebThickness
		{
			get
			{
				return Data.WebThickness;
			}
			set
			{
				Data.WebThickness = value;
			}
		}

		public string MaterialName
		{
			get
			{
				return Data.MaterialName;
			}
			set
			{
				Data.MaterialName = value;
			}
		}

		/// <summary>
		/// Beam Id
		/// </summary>
		public string OriginalModelId
		{
			get
			{
				return Data.OriginalModelId;
			}
			set
			{
				Data.OriginalModelId = value;
			}
		}

		/// <summary>
		/// Value between 0 and 1 - length share, that defines insertion point on reference line 
		/// </summary>
		public double InsertPointOnRefLine
		{
			// Values outside 0 to 1 are stored unchanged. The range described above is not
			// enforced in this setter.
			get
			{
				return Data.InsertPointOnRefLine;
			}
			// A new value is written without checking that it lies in the 0 to 1 range.
			set
			{
				Data.InsertPointOnRefLine = value;
			}
		}

		/// <summary>
		/// RigidLink on end of segment
		/// </summary>
		public double RigidLinkX
		{
			get
			{
				return Data.RigidLinkX;
			}
			set
			{
				Data.RigidLinkX = value;
			}
		}

		/// <summary>
		/// RigidLink on end of segment
		/// </summary>
		public double RigidLinkY
		{
			get
			{
				return Data.RigidLinkY;
			}
			set
			{
				Data.RigidLinkY = value;
			}
		}

		/// <summary>
		/// RigidLink on end of segment
		/// </summary>
		public double RigidLinkZ
		{
			get
			{
				return Data.RigidLinkZ;
			}
			set
			{
				Data.RigidLinkZ = value;
			}
		}

		/// <summary>
		/// Defines how the placement of the beam is defined (by plane, by point)
		/// </summary>
		public PlacementDefinitionType PlacementDefinition
		{
			get
			{
				return Data.PlacementDefinition;
			}
			set
			{
				Data.PlacementDefinition = value;
			}
		}

		/// <summary>
		/// Direction vector x-coordinate
		/// </summary>
		public double DirVectX
		{
			// The direction components may be given at any scale, because GetDirVector normalizes
			// them. Only the ratio between the three values matters there.
			get
			{
				return Data.DirVectX;
			}
			set
			{
				Data.DirVectX = value;
			}
		}

		/// <summary>
		/// Direction vector y-coordinate
		/// </summary>
		public double DirVectY
		{
			get
			{
				return Data.DirVectY;
			}
			set
			{
				Data.DirVectY = value;
			}
		}

		/// <summary>
		/// Direction vector z-coordinate
		/// </summary>
		public double DirVectZ
		{
			get
			{
				return Data.DirVectZ;
			}
			set
			{
				Data.DirVectZ = value;
			}
		}

		/// <summary>
		/// Local y-axis vector x-coordinate
		/// </summary>
		public double LCSYVectX
		{
			// The local y and z axis components are stored exactly as set. Nothing here keeps them
			// perpendicular to the direction vector or normalizes them.
			get
			{
				return Data.LCSYVectX;
			}
			set
			{
				Data.LCSYVectX = value;
			}
		}

		/// <summary>
		/// Local y-axis vector y-coordinate
		/// </summary>
		public double LCSYVectY
		{
			get
			{
				return Data.LCSYVectY;
			}
			set
			{
				Data.LCSYVectY = value;
			}
		}

		/// <summary>
		/// Local y-axis vector z-coordinate
		/// </summary>
		public double LCSYVectZ
		{
			get
			{
				return Data.LCSYVectZ;
			}
			set
			{
				Data.LCSYVectZ = value;
			}
		}

		/// <summary>
		/// Local z-axis vector x-coordinate
		/// </summary>
		public double LCSZVectX
		{
			get
			{
				return Data.LCSZVectX;
			}
			set
			{
				Data.LCSZVectX = value;
			}
		}

		/// <summary>
		/// Local z-axis vector y-coordinate
		/// </summary>
		public double LCSZVectY
		{
			get
			{
				return Data.LCSZVectY;
			}
			set
			{
				Data.LCSZVectY = value;
			}
		}

		/// <summary>
		/// Local z-axis vector z-coordinate
		/// </summary>
		public double LCSZVectZ
		{
			get
			{
				return Data.LCSZVectZ;
			}
			set
			{
				Data.LCSZVectZ = value;
			}
		}


		/// <summary>
		/// Angle of orientation the cross-section by norm, relative to the local X axis, specified normally to the member
		/// </summary>
		public double AngleAlpha
		{
			get
			{
				return Data.AngleAlpha;
			}
			set
			{
				Data.AngleAlpha = value;
			}
		}

		/// <summary>
		/// Angle of rotation about the longitudinal axis, specified normally to the member.
		/// </summary>
		public double AngleBeta
		{
			get
			{
				return Data.AngleBeta;
			}
			set
			{
				Data.AngleBeta = value;
			}
		}

		/// <summary>
		/// Origin X from member beginning [mm] - excentricity on begin
		/// </summary>
		public double EccentricityBeginX
		{
			// Values are stored as given. The [mm] unit in these comments is not converted to the
			// [m] unit used by the thickness properties.
			get
			{
				return Data.EccentricityBeginX;
			}
			set
			{
				Data.EccentricityBeginX = value;
			}
		}

		/// <summary>
		/// Origin Y from member beginning [mm] - excentricity on begin
		/// </summary>
		public double EccentricityBeginY
		{
			get
			{
				return Data.EccentricityBeginY;
			}
			set
			{
				Data.EccentricityBeginY = value;
			}
		}

		/// <summary>
		/// Origin Z from member beginning [mm] - excentricity on begin
		/// </summary>
		public double EccentricityBeginZ
		{
			get
			{
				return Data.EccentricityBeginZ;
			}
			set
			{
				Data.EccentricityBeginZ = value;
			}
		}

		/// <summary>
		/// Origin X from member beginning [mm] - excentricity on end
		/// </summary>
		public double EccentricityEndX
		{
			get
			{
				return Data.EccentricityEndX;
			}
			set
			{
				Data.EccentricityEndX = value;
			}
		}

		/// <summary>
		/// Origin Y from member beginning [mm] - excentricity on end
		/// </summary>
		public double EccentricityEndY
		{
			get
			{
				return Data.EccentricityEndY;
			}
			set
			{
				Data.EccentricityEndY = value;
			}
		}

		/// <summary>
		/// Origin Z from member beginning [mm] - excentricity on end
		/// </summary>
		public double EccentricityEndZ
		{
			get
			{
				return Data.EccentricityEndZ;
			}
			set
			{
				Data.EccentricityEndZ = value;
			}
		}

		/// <summary>
		/// Length of segment [mm]
		/// </summary>
		public double Length
		{
			// Length is stored independently of the direction vector and the eccentricities.
			// Setting it does not rescale DirVectX/Y/Z.
			get
			{
				return Data.Length;
			}
			set
			{
				Data.Length = value;
			}
		}

		/// <summary>
		/// Member rotation Rx
		/// </summary>
		public double RotationRx
		{
			get
			{
				return Data.RotationRx;
			}
			set
			{
				Data.RotationRx = value;
			}
		}

		/// <summary>
		/// Current support code
		/// </summary>
		public int SupportCode
		{
			get
			{
				return Data.SupportCode;
			}
			set
			{
				Data.SupportCode = value;
			}
		}

		/// <summary>
		/// Defines behaviour of segment end(free, mechanically coupled, physically coupled)
		/// </summary>
		public BeamSegmentEndFlags SegmentEndBehavior
		{
			get
			{
				return Data.SegmentEndBehavior;
			}
			// The value is written without checking which combination of BeamSegmentEndFlags it
			// holds.
			set
			{
				Data.SegmentEndBehavior = value;
			}
		}

		public double TheoreticalLengthY
		{
			get
			{
				return Data.TheoreticalLengthY;
			}
			set
			{
				Data.TheoreticalLengthY = value;
			}
		}

		public double TheoreticalLengthZ
		{
			get
			{
				return Data.TheoreticalLengthZ;
			}
			set
			{
				Data.TheoreticalLengthZ = value;
			}
		}

		public bool MirrorZ
		{
			get
			{
				return Data.MirrorZ;
			}
			set
			{
				Data.MirrorZ = value;
			}
		}

		public bool MirrorY
		{
			get
			{
				return Data.MirrorY;
			}
			set
			{
				Data.MirrorY = value;
			}
		}

		/// <summary>
		/// Input Forces
		/// </summary>
		public ForcesIn ForceIn
		{
			get
			{
				return Data.ForceIn;
			}
			// Replaces the value held in Data.ForceIn with the one passed in. A null is stored as
			// is.
			set
			{
				Data.ForceIn = value;
			}
		}

		/// <summary>
		/// Absolute position of the force
		/// </summary>
		public double ForceAbsPosition
		{
			get
			{
				return Data.ForceAbsPosition;
			}
			set
			{
				Data.ForceAbsPosition = value;
			}
		}

		/// <summary>
		/// Member's central axis alignment(centroidal or other)
		/// </summary>
		public AlignmentType Alignment
		{
			get
			{
				return Data.Alignment;
			}
			set
			{
				Data.Alignment = value;
			}
		}

		/// <summary>
		/// Member is aligned with this plate index in relative plate set
		/// </summary>
		public int AlignedPlateIndex
		{
			// The index is not range-checked against any plate set here.
			get
			{
				return Data.AlignedPlateIndex;
			}
			set
			{
				Data.AlignedPlateIndex = value;
			}
		}

		/// <summary>
		/// Member is aligned to or from the plate
		/// </summary>
		public PlateIndexOfMember AlignedToPlate
		{
			get
			{
				return Data.AlignedToPlate;
			}
			set
			{
				Data.AlignedToPlate = value;
			}
		}

		/// <summary>
		/// The member will be aligned at this plate side
		/// </summary>
		public PlateSideCode AlignedPlateSide
		{
			get
			{
				return Data.AlignedPlateSide;
			}
			set
			{
				Data.AlignedPlateSide = value;
			}
		}

		/// <summary>
		/// The member will be aligned to this plate side - the member will be connected to plate or aligned to at this plate side
		/// </summary>
		public PlateSideCode AlignedToPlateSide
		{
			get
			{
				return Data.AlignedToPlateSide;
			}
			set
			{
				Data.AlignedToPlateSide = value;
			}
		}

		/// <summary>
		/// Returns a unit vector along DirVectX/Y/Z. For example, (3, 0, 4) has length 5 and
		/// becomes (0.6, 0, 0.8).
		/// </summary>
		public Vector3D GetDirVector()
		{
			// Vector3D is a struct, so changing the returned vector never writes back to the
			// DirVect properties. Set those properties to change the stored direction.
			Vector3D res = new Vector3D(DirVectX, DirVectY, DirVectZ);
			// Normalize divides by the vector's length. If all three DirVect components are zero,
			// the result has NaN components rather than an exception, so check the components
			// before using the result.
			res.Normalize();
			return res;
		}
	}
}
