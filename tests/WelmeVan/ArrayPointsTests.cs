using GALVENO.Geometry3D;
using Xunit;

namespace Tests.WelmeVan
{
	public class ArrayPointsTests
	{
		[Fact]
		public void GetIdNode_SamePointWithinToleranceKeepsItsId_NewPointsGetGlobalNodes()
		{
			var points = new ArrayPoints { AnalysisNodes = new System.Collections.Generic.List<IPoint3D>() };
			points.TransTo(new Matrix44(new Point3D(10, 0, 0), new Vector3D(1, 0, 0), new Vector3D(0, 1, 0)));

			int a = points.GetIdNode(0, 0, 0);
			int b = points.GetIdNode(1, 0, 0);
			Assert.Equal(a, points.GetIdNode(0.00005, 0, 0));
			Assert.NotEqual(a, b);
			Assert.Equal(2, points.FindBoundaryPointInx(1, 0, 0));
			Assert.Equal(-1, points.FindBoundaryPointInx(0.5, 0, 0));
			Assert.Equal(11, points.AnalysisNodes[1].X, 9);
		}

		[Fact]
		public void PointMapper_FindsGridPointsAndPointsAddedOutsideTheGrid()
		{
			var points = new ArrayPoints { AnalysisNodes = new System.Collections.Generic.List<IPoint3D>() };
			points.TransTo(new Matrix44());
			for (int i = 0; i < 40; i++)
			{
				points.GetIdNode(i * 0.01, (i % 7) * 0.01, 0);
			}

			points.InitializePointMapper();
			Assert.Equal(4, points.FindBoundaryPointInx(0.03, 0.03, 0));
			int far = points.GetIdNode(-0.5, 0.3, 0);
			Assert.Equal(41, far);
			Assert.Equal(far, points.GetIdNode(-0.5, 0.3, 0));
			Assert.Equal(-1, points.FindBoundaryPointInx(0.115, 0.04, 0));
		}

		[Fact]
		public void PointMapper_FindsPointsThatLieOnOneLine()
		{
			// all on one y (columns without rows), then all on one x (no column at all)
			foreach (bool horizontal in new[] { true, false })
			{
				var points = new ArrayPoints { AnalysisNodes = new System.Collections.Generic.List<IPoint3D>() };
				points.TransTo(new Matrix44());
				for (int i = 0; i < 5; i++)
				{
					points.GetIdNode(horizontal ? i * 0.01 : 0.2, horizontal ? 0.2 : i * 0.01, 0);
				}

				points.InitializePointMapper();
				Assert.Equal(3, points.FindBoundaryPointInx(horizontal ? 0.02 : 0.2, horizontal ? 0.2 : 0.02, 0));
				Assert.Equal(6, points.GetIdNode(0.1, 0.1, 0));
				Assert.Equal(6, points.GetIdNode(0.1, 0.1, 0));
			}
		}
	}
}
