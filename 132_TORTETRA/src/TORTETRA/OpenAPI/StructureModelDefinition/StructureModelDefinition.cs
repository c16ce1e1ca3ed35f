using System.Collections.Generic;
using ModelExchanger.AnalysisDataModel.Enums;
using TORTETRA.OpenAPI.OpenAPIEnums;

namespace TORTETRA.OpenAPI.StructureModelDefinition
{
	// The objects an automation client passes to Structure.Create...; Structure turns each into
	// the analysis model object. Lengths in meters, forces in N, stiffnesses in N/m, N·m/rad,
	// N/m² and N·m/rad/m; references to other objects by their ids.

	public abstract class StructureEntity
	{
		protected StructureEntity(ApiGuid id, string name)
		{
			this.Id = id;
			this.Name = name;
		}

		public ApiGuid Id { get; }
		public string Name { get; }
	}

	public class Material : StructureEntity
	{
		public Material(ApiGuid id, string name, MaterialType type, string quality) : base(id, name)
		{
			this.Type = type;
			this.Quality = quality;
		}

		public MaterialType Type { get; set; }
		public string Quality { get; set; }
	}

	public class CrossSectionManufactured : StructureEntity
	{
		public CrossSectionManufactured(ApiGuid id, string name, ApiGuid material, string profile, FormCode formCode, DescriptionId descriptionId) : base(id, name)
		{
			this.Material = material;
			this.Profile = profile;
			this.FormCode = formCode;
			this.DescriptionId = descriptionId;
		}

		public ApiGuid Material { get; set; }
		public string Profile { get; set; }
		public FormCode FormCode { get; set; }
		public DescriptionId DescriptionId { get; set; }
	}

	public class CrossSectionParametric : StructureEntity
	{
		public CrossSectionParametric(ApiGuid id, string name, ApiGuid material, ProfileLibraryId profileType, double[] parameters) : base(id, name)
		{
			this.Material = material;
			this.ProfileType = profileType;
			this.Parameters = parameters;
		}

		public ApiGuid Material { get; set; }
		public ProfileLibraryId ProfileType { get; set; }
		public double[] Parameters { get; set; }
	}

	public class StructNode : StructureEntity
	{
		public StructNode(ApiGuid id, string name, double x, double y, double z) : base(id, name)
		{
			this.X = x;
			this.Y = y;
			this.Z = z;
		}

		public double X { get; set; }
		public double Y { get; set; }
		public double Z { get; set; }
	}

	public class Beam : StructureEntity
	{
		public Beam(ApiGuid id, string name, ApiGuid css, ApiGuid[] nodes) : base(id, name)
		{
			this.Css = css;
			this.Nodes = nodes;
		}

		public ApiGuid Css { get; set; }
		public ApiGuid[] Nodes { get; set; }
		public double EccentricityEy { get; set; }
		public double EccentricityEz { get; set; }
		public CurveAlignment CurveAlignment { get; set; }
	}

	public class Slab : StructureEntity
	{
		public Slab(ApiGuid id, string name, ApiGuid materialId, double thickness, ApiGuid[] nodes) : base(id, name)
		{
			this.MaterialId = materialId;
			this.Thickness = thickness;
			this.Nodes = nodes;
		}

		public ApiGuid MaterialId { get; set; }
		public double Thickness { get; set; }
		public ApiGuid[] Nodes { get; set; }
		public double Eccentricity { get; set; }
	}

	public abstract class SupportEntity : StructureEntity
	{
		protected SupportEntity(ApiGuid id, string name, ApiGuid member) : base(id, name)
		{
			this.Member = member;
		}

		public ApiGuid Member { get; set; }
		public eConstraintType ConstraintX { get; set; } = eConstraintType.Fixed;
		public eConstraintType ConstraintY { get; set; } = eConstraintType.Fixed;
		public eConstraintType ConstraintZ { get; set; } = eConstraintType.Fixed;
		public eConstraintType ConstraintRx { get; set; } = eConstraintType.Fixed;
		public eConstraintType ConstraintRy { get; set; } = eConstraintType.Fixed;
		public eConstraintType ConstraintRz { get; set; } = eConstraintType.Fixed;
		public double StiffnessX { get; set; }
		public double StiffnessY { get; set; }
		public double StiffnessZ { get; set; }
		public double StiffnessRx { get; set; }
		public double StiffnessRy { get; set; }
		public double StiffnessRz { get; set; }
	}

	/// <summary>A support in a node (<see cref="SupportEntity.Member"/>).</summary>
	public class PointSupport : SupportEntity
	{
		public PointSupport(ApiGuid id, string name, ApiGuid node) : base(id, name, node)
		{
		}
	}

	/// <summary>A line support on a beam, or on an edge of a slab.</summary>
	public class LineSupport : SupportEntity
	{
		public LineSupport(ApiGuid id, string name, ApiGuid member) : base(id, name, member)
		{
		}

		public bool IsOnSlabEdge { get; set; }
		public int EdgeIndex { get; set; }
		public CoordinateDefinition CoordinateDefinition { get; set; } = eCoordinateDefinition.Relative;
		public CoordinateSystem CoordinationSystem { get; set; }
		public Origin Origin { get; set; }
		public double StartPoint { get; set; }
		public double EndPoint { get; set; } = 1;
	}

	public class LoadGroup : StructureEntity
	{
		public LoadGroup(ApiGuid id, string name, LoadGroupType type) : base(id, name)
		{
			this.Type = type;
		}

		public LoadGroupType Type { get; set; }
	}

	public class LoadCase : StructureEntity
	{
		public LoadCase(ApiGuid id, string name, eActionTypeAbrre actionType, ApiGuid loadGroupId, LoadCaseType loadCaseType) : base(id, name)
		{
			this.ActionType = actionType;
			this.LoadGroupId = loadGroupId;
			this.LoadCaseType = loadCaseType;
		}

		public eActionTypeAbrre ActionType { get; set; }
		public ApiGuid LoadGroupId { get; set; }
		public LoadCaseType LoadCaseType { get; set; }
		public Duration Duration { get; set; }
	}

	public class CombinationItem
	{
		public CombinationItem(ApiGuid loadCase, double coefficient)
		{
			this.LoadCase = loadCase;
			this.Coefficient = coefficient;
		}

		public ApiGuid LoadCase { get; set; }
		public double Coefficient { get; set; }
	}

	public class Combination : StructureEntity
	{
		public Combination(ApiGuid id, string name, IEnumerable<CombinationItem> content) : base(id, name)
		{
			this.CombinationContent = new List<CombinationItem>(content);
		}

		public LoadCaseCombinationCategory Category { get; set; }
		public string NationalStandard { get; set; }
		public IList<CombinationItem> CombinationContent { get; }
	}

	public class PointLoadInNode : StructureEntity
	{
		public PointLoadInNode(ApiGuid id, string name, double value, ApiGuid loadCaseId, ApiGuid nodeId, ActionDirection direction) : base(id, name)
		{
			this.Value = value;
			this.LoadCaseId = loadCaseId;
			this.NodeId = nodeId;
			this.Direction = direction;
		}

		public double Value { get; set; }
		public ApiGuid LoadCaseId { get; set; }
		public ApiGuid NodeId { get; set; }
		public ActionDirection Direction { get; set; }
	}

	public class PointLoadFree : StructureEntity
	{
		public PointLoadFree(ApiGuid id, string name, ApiGuid loadCaseId, double value, double dx, double dy, double dz) : base(id, name)
		{
			this.LoadCaseId = loadCaseId;
			this.Value = value;
			this.Dx = dx;
			this.Dy = dy;
			this.Dz = dz;
		}

		public ApiGuid LoadCaseId { get; set; }
		public double Value { get; set; }
		public double Dx { get; set; }
		public double Dy { get; set; }
		public double Dz { get; set; }
		public ActionDirection Direction { get; set; }
		public double ValZfrom { get; set; }
		public double ValZto { get; set; }
	}

	public class SurfaceLoad : StructureEntity
	{
		public SurfaceLoad(ApiGuid id, string name, double value, ApiGuid loadCaseId, ApiGuid member2DId, ActionDirection direction) : base(id, name)
		{
			this.Value = value;
			this.LoadCaseId = loadCaseId;
			this.Member2DId = member2DId;
			this.Direction = direction;
		}

		public double Value { get; set; }
		public ApiGuid LoadCaseId { get; set; }
		public ApiGuid Member2DId { get; set; }
		public ActionDirection Direction { get; set; }
	}

	public abstract class LineLoad : StructureEntity
	{
		protected LineLoad(ApiGuid id, string name, ApiGuid loadCase, ApiGuid member, double value1) : base(id, name)
		{
			this.LoadCase = loadCase;
			this.Member = member;
			this.Value1 = value1;
			this.Value2 = value1;
		}

		public ApiGuid LoadCase { get; set; }
		public ApiGuid Member { get; set; }
		public double Value1 { get; set; }
		public double Value2 { get; set; }
		public ActionDirection Direction { get; set; } = ActionDirection.Z;
		public CurveDistribution Distribution { get; set; }
		public CoordinateDefinition CoordinateDefinition { get; set; } = eCoordinateDefinition.Relative;
		public CoordinateSystem CoordinationSystem { get; set; }
		public Location Location { get; set; }
		public Origin Origin { get; set; }
		public double StartPoint { get; set; }
		public double EndPoint { get; set; } = 1;
	}

	public class LineLoadOnBeam : LineLoad
	{
		public LineLoadOnBeam(ApiGuid id, string name, ApiGuid loadCase, ApiGuid member, double value1) : base(id, name, loadCase, member, value1)
		{
		}

		public double EccentricityEy { get; set; }
		public double EccentricityEz { get; set; }
	}

	public class LineLoadOnSlabEdge : LineLoad
	{
		public LineLoadOnSlabEdge(ApiGuid id, string name, ApiGuid loadCase, ApiGuid member, int edgeIndex, double value1) : base(id, name, loadCase, member, value1)
		{
			this.EdgeIndex = edgeIndex;
		}

		public int EdgeIndex { get; set; }
	}
}
