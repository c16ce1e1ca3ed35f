using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.Modelling;
using Autodesk.AdvanceSteel.Profiles;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.CrossSection;
using SyneLin.OpenModel.Geometry2D;
using Op = SyneLin.OpenModel;

namespace PrideZa.RevitPlugin
{
	/// <summary>
	/// The plates and cross-sections of the translation (the members the other pieces of the class call).
	/// </summary>
	public partial class RevitToIOM
	{
		/// <summary>
		/// Translates a plate (or a piece of a folded plate) to a plate of the open model: origin in
		/// the middle of its thickness, its axes, thickness and outline in its plane (metres), its
		/// material. Its model id is its AS id followed by its handle, as the bolts and welds look it
		/// up. With addToConnection the plate is added to the current connection's plates (and kept
		/// for the cuts resolved at the end); the pieces of a folded plate are kept by their folded
		/// plate instead.
		/// </summary>
		public PlateData AddPlate(OpenModel openModel, PlateBase plate, bool addToConnection)
		{
			plate.CS.GetCoordSystem(out Point3d origin, out Vector3d axisX, out Vector3d axisY, out Vector3d axisZ);

			// The plane of the plate's system is one of its faces, or lies in it as the portioning
			// says; the open model keeps the middle plane.
			double shift = (plate.TopIsZPositive ? 1 : -1) * (plate.Portioning - 0.5) * plate.Thickness;
			Point3d middle = origin + axisZ * shift;

			Op.Material.Material material = string.IsNullOrEmpty(plate.Material) ? null : this.GetMaterial2(openModel, plate.Material);

			var plateData = new PlateData
			{
				Id = this.plateId++,
				Name = $"P{this.plateId - 1}",
				OriginalModelId = plate.ASId.ToString() + plate.Handle,
				Thickness = plate.Thickness * 0.001,
				Material = material?.Name,
				Origin = new Op.Geometry3D.Point3D { X = middle.x * 0.001, Y = middle.y * 0.001, Z = middle.z * 0.001 },
				AxisX = new Op.Geometry3D.Vector3D { X = axisX.x, Y = axisX.y, Z = axisX.z },
				AxisY = new Op.Geometry3D.Vector3D { X = axisY.x, Y = axisY.y, Z = axisY.z },
				AxisZ = new Op.Geometry3D.Vector3D { X = axisZ.x, Y = axisZ.y, Z = axisZ.z },
				Geometry = GetPlateRegion(plate.GetOuterContour(plate.CS, true, true)),
			};

			if (addToConnection)
			{
				if (openModel.Connections.Count == 0)
				{
					openModel.Connections.Add(new ConnectionData());
				}

				var connection = openModel.Connections[openModel.Connections.Count - 1];
				if (connection.Plates == null)
				{
					connection.Plates = new List<PlateData>();
				}

				connection.Plates.Add(plateData);
				if (plate is Plate asPlate)
				{
					this.connectionDescriptor.Plates.Add(asPlate);
				}
			}

			return plateData;
		}

		/// <summary>The outline (plate coordinates, millimetres) as a region of the open model in metres; a circle as two half arcs.</summary>
		private static Region2D GetPlateRegion(Polyline3d contour)
		{
			var outline = new PolyLine2D();
			if (contour.IsCircle)
			{
				var info = contour.VertexInformation[0];
				double cx = info.Center.x * 0.001, cy = info.Center.y * 0.001, r = info.Radius * 0.001;
				outline.StartPoint = new Point2D { X = cx + r, Y = cy };
				outline.Segments.Add(new ArcSegment2D { Point = new Point2D { X = cx, Y = cy + r }, EndPoint = new Point2D { X = cx - r, Y = cy } });
				outline.Segments.Add(new ArcSegment2D { Point = new Point2D { X = cx, Y = cy - r }, EndPoint = new Point2D { X = cx + r, Y = cy } });
			}
			else
			{
				var points = contour.Vertices.Select(v => new Point2D { X = v.x * 0.001, Y = v.y * 0.001 }).ToList();
				outline.StartPoint = points[0];
				foreach (var point in points.Skip(1).Concat(new[] { points[0] }))
				{
					outline.Segments.Add(new LineSegment2D { EndPoint = new Point2D { X = point.X, Y = point.Y } });
				}
			}

			return new Region2D { Outline = outline };
		}

		/// <summary>
		/// The cross-section of the beam: the library section of the profile's name, in the beam's
		/// material. Its id comes from the cross-section conversion table when there is one.
		/// </summary>
		private Op.CrossSection.CrossSection GetCrossSection(OpenModel openStructModel, Beam beam)
		{
			ProfileType profile = ProfilesManager.GetProfileType(new ProfileName(beam.ProfName));
			Op.Material.Material material = this.GetMaterial2(openStructModel, beam.Material);

			var css = new CrossSectionParameter
			{
				Id = this.CssId++,
				Name = profile.RunName,
				CrossSectionType = CrossSectionType.UniqueName,
				Material = new ReferenceElement(material),
			};
			css.Parameters.Add(new ParameterString { Name = "UniqueName", Value = profile.RunName });

			if (this.TableCrossSection != null)
			{
				css.Id = this.TableCrossSection.MapId(css.Name);
			}

			return css;
		}

		/// <summary>
		/// The outline of a piece of a folded plate cut back at a bend. No part shows how the host's
		/// bend zone is cut from the piece (which side, by which line, how the two cut points are
		/// found), so the folded plates are not translated yet.
		/// </summary>
		private GALVENO.Geometry2D.IRegion2D CutFoldedPlatebyArc(GALVENO.Geometry2D.IRegion2D region, Point3d[] outerContour, double setback,
			System.Windows.Media.Media3D.Point3D bendCenter, System.Windows.Media.Media3D.Point3D bendMax, System.Windows.Media.Media3D.Point3D bendMin,
			ref int intersections, ref System.Windows.Point firstCutPoint, ref System.Windows.Point secondCutPoint)
		{
			throw new NotSupportedException("Folded plates: the cut of a piece at its bend is not available.");
		}
	}
}
