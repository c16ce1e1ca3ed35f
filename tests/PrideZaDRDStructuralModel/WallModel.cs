using GALVENO;
using GALVENO.Geometry3D;
using GALVENO.ProjectData;
using GALVENO.Services.Common;
using GALVENO.Services.Setup;
using GALVENO.StructModel;
using GALVENO.StructModel.Structure;

namespace Tests.PrideZaDRDStructuralModel
{
	/// <summary>
	/// A concrete wall of the structural model and the service input of a Eurocode project.
	/// </summary>
	internal static class WallModel
	{
		/// <summary>
		/// A wall named "Wall A" with one 4 x 3 m element (0.2 m thick, id 7) in the XZ plane, with a
		/// 1 x 1 m opening, and an element whose outline encloses no area.
		/// </summary>
		public static ConcreteWall Wall(int id)
		{
			var region = new Region3D(Rectangle(0, 0, 4, 3));
			region.AddOpening(Rectangle(1, 1, 2, 2));
			var element = new Element2D() { Id = 7, GeometricRegion = region, Thickness = 0.2 };
			var degenerate = new Element2D() { Id = 8, GeometricRegion = new Region3D(Rectangle(0, 0, 4, 0)), Thickness = 0.2 };

			var member = new Member2D();
			member.Elements2D.Add(element);
			member.Elements2D.Add(degenerate);
			var wall = new ConcreteWall() { Id = id, Name = "Wall A" };
			wall.Members.Add(member);
			return wall;
		}

		public static IServiceInputParam Input(NationalAnnexCode annex)
		{
			var projectData = new ProjectData() { Code = CountryCode.EUROCODE, CodeDependentData = new ProjectDataEc() { AnnexCode = annex } };
			return new ServiceInput() { Data = projectData };
		}

		private static IPolyLine3D Rectangle(double x1, double z1, double x2, double z2)
		{
			var a = new Point3D(x1, 0, z1);
			var b = new Point3D(x2, 0, z1);
			var c = new Point3D(x2, 0, z2);
			var d = new Point3D(x1, 0, z2);
			return new PolyLine3D(new ISegment3D[] { new LineSegment3D(a, b), new LineSegment3D(b, c), new LineSegment3D(c, d), new LineSegment3D(d, a) });
		}

		private class ServiceInput : IServiceInputParam
		{
			public IStructuralModel StructuralModel { get; set; }

			public string StructModelWorkingDirectory { get; set; }

			public string ProjectName { get; set; }

			public IProjectData Data { get; set; }

			public IProjectData ProjectData { get => Data; set => Data = value; }

			public global::AnalysisModel.IAnalysisModel AnalysisModel { get; set; }
		}
	}
}
