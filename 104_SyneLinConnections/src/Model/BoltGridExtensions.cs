namespace SyneLin.Connections.Model
{
	using GALVENO.Geometry2D;
	using GALVENO.Geometry3D;
	using ClipperLib;
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Vector3D = System.Windows.Media.Media3D.Vector3D;

	public static class BoltGridExtensions
	{
		/// <summary>
		/// Returns the overlap of contact plate outlines in the grid's LCS, or null when there are
		/// fewer than two contacts or no overlap could be found.
		/// </summary>
		public static IEnumerable<IRegion2D> GetBoltGridArea(this IFastenerGrid grid)
		{
			IMatrix44 lcs = grid.LCS;

			// Handle the case when we have a hinge or beam only, not applicable for a plate
			if (grid.Contacts != null)
			{
				if (grid.Contacts.Count < 2)
				{
					return null;
				}
			}
			else
			{
				return null;
			}

			// Collects one eccentricity for parts with different centroid locations
			List<Vector3D> contactOffsets = new List<Vector3D>();
			List<int> contactsDone = new List<int>();
			var first = grid.Contacts.First().Plate;
			// The first plate is registered so that later plates whose parent part lies on the
			// same offset are skipped.
			FillListApproximate(first, contactsDone, contactOffsets);

			// Get a polygon from the first plate
			IPolyLine2D flPolygon = lcs.TransformToPolyLine2D(first.Region.Outline);

			// Check for intersecting polygons and make
			List<IEnumerable<IRegion2D>> regions = new List<IEnumerable<IRegion2D>>();
			for (int contactIndex = 1; contactIndex < grid.Contacts.Count; contactIndex++)
			{
				IConnectorGridPart row = grid.Contacts[contactIndex];

				// Plates of an already processed part are skipped
				if (IsContactPlateDone(contactsDone, row.Plate))
				{
					continue;
				}

				// Approximate more precisely the position of the row - there can be other reason for a displacement then,
				// not only a different type of plate
				if (FillListApproximate(row.Plate, contactsDone, contactOffsets))
				{
					// Each new plate is intersected only with the first plate, not with earlier
					// results.
					var localClipper = new ClipperController(5.0, 1e+08, false);

					// Get a polygon from the row
					IPolyLine2D rowPolygon = lcs.TransformToPolyLine2D(row.Plate.Region.Outline);

					localClipper.AddPath(new Region2D(flPolygon), PolyType.ptSubject);
					localClipper.AddPath(new Region2D(rowPolygon), PolyType.ptClip);

					var result = localClipper.Intersection();
					regions.Add(result);
				}
			}

			// Return the boundary of the grid - this works only when we didn't miss the right plate
			if (regions.Count == 0)
			{
				return null;
			}

			// An empty first intersection makes the whole result null, even if later ones are not
			// empty.
			if (regions[0].Any() == false)
			{
				// Was not calculated => cant be calculated
				return null;
			}
			else if (regions.Count == 1)
			{
				return regions[0];
			}

			var clipper = new ClipperController(5.0, 1e+08, false);

			clipper.AddPath(regions[0].First().Outline, PolyType.ptSubject);

			for (int i = 1; i < regions.Count; i++)
			{
				// Only the first region of each intersection is used; other disjoint pieces are
				// dropped.
				var r = regions[i].FirstOrDefault();
				if (r != null)
				{
					clipper.AddPath(r.Outline, PolyType.ptClip);
				}
			}

			return clipper.Intersection();
		}

		/// <summary>
		/// Fills the list approximate with a new contact plate if it has different eccentricity
		/// and if it is first on that eccentricity
		/// </summary>
		/// <param name="cp">The Contact Plate</param>
		/// <param name="doneContactPlates">The done contact plates - we need unique list of part ids</param>
		/// <param name="contactOffsets">The contact offsets - we need unique list of offsets witch a displacement greater than 0</param>
		/// <returns>If Contact plate is from the new group of plates</returns>
		private static bool FillListApproximate(IPlate cp, List<int> doneContactPlates, List<Vector3D> contactOffsets)
		{
			// Plates without a parent part are never recorded, so they are always treated as new.
			if (cp.ParentPart != null)
			{
				doneContactPlates.Add(cp.ParentPart.Id);
				if (contactOffsets.Count > 0)
				{
					var currentOffset = cp.ParentPart.LCS.GetOrigin().ToNormalizedVector();
					for (int i = 0; i < contactOffsets.Count; i++)
					{
						// There is parallel displacement => different z eccentricity, we need a new plate as
						// both coordinate systems has same direction and same origin, have to be displaced somehow
						if (Math.Abs(Vector3D.DotProduct(currentOffset, contactOffsets[i])).IsEqual(1.0, 1.7453292519057202e-05))
						{
							return false;
						}
					}
				}

				// Only the first plate on each offset direction is stored; later parallel ones
				// return false above.
				contactOffsets.Add(cp.ParentPart.LCS.GetOrigin().ToNormalizedVector());
			}

			return true;
		}

		private static bool IsContactPlateDone(List<int> doneContactPlates, IPlate cp)
		{
			if (cp.ParentPart == null)
			{
				return false;
			}

			return doneContactPlates.Contains(cp.ParentPart.Id);
		}
	}
}
