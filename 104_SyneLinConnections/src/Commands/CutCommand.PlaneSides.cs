/*
 * Checks a beam's connected plates against a cutting plane, reporting whether their edge endpoints
 * lie on different sides and the largest signed side value among edges.
 */
using GALVENO.Geometry3D;
using SyneLin.Connections.Model;
using PrideZa.ConnectionBasicTypes;
using System.Collections.Generic;
using System.Linq;
using CIPlane3D = GALVENO.Geometry3D.Plane3D;

namespace SyneLin.Connections.Commands
{
	public partial class CutCommand : ConnectionCommandBase
	{
		private static bool SpansBothSides(IConnectedBeam beam, CIPlane3D plane)
		{
			var plates = ConnectionUtils.GetAllConnectedPlates(beam);

			// With no edges the loop never runs, so the result is false.
			List<ISegment3D> edges = plates.SelectMany(plate => plate.ParentGeometry.Edges).ToList();

			bool edgesMultipleCutt = false;
			int signSide = 0;
			for (int i = 0; i < edges.Count; i++)
			{
				ISegment3D segment3D = edges[i];
				int edgeSignSamePoint = CGeometry3D.Geometry3DUtils.GetSign(plane.GetLogicalSide(segment3D.StartPoint));
				// The first start point sets the reference sign; any later endpoint with a
				// different sign ends the search.
				if (i == 0)
				{
					signSide = edgeSignSamePoint;
				}
				else
				{
					if (edgeSignSamePoint != signSide)
					{
						edgesMultipleCutt = true;
						break;
					}
				}

				if (CGeometry3D.Geometry3DUtils.GetSign(plane.GetLogicalSide(segment3D.EndPoint)) != signSide)
				{
					edgesMultipleCutt = true;
					break;
				}
			}

			return edgesMultipleCutt;
		}

		private static double MaxSignedDistance(List<ISegment3D> edges, CIPlane3D plane)
		{
			// An empty list returns negative infinity; endpoint values -2, 0.5 and 3 give 3.
			double result = double.NegativeInfinity;

			for (int i = 0; i < edges.Count; i++)
			{
				ISegment3D segment3D = edges[i];
				var pt1 = segment3D.StartPoint;
				var pt2 = segment3D.EndPoint;

				var signDist1 = plane.GetLogicalSide(pt1);
				var signDist2 = plane.GetLogicalSide(pt2);

				// Values within 1e-10 of the current maximum also replace it.
				if (MathUtils.GreaterOrClose(signDist1, result, 1e-10))
				{
					result = signDist1;
				}

				if (MathUtils.GreaterOrClose(signDist2, result, 1e-10))
				{
					result = signDist2;
				}
			}
			return result;
		}
	}
}
