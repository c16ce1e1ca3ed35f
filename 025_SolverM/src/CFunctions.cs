namespace SolverM
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using static SolverM.FileLX;
  using static System.Math;

  /// <summary>
  /// Wrappers that project points onto the plane given by two axis indices and pass pinned buffers
  /// to the Nepr intersection routines.
  /// </summary>
  public class CFunctions
  {

    /// <summary> Hľadaj kolíziu s kružnicou </summary>
    /// <param name="x1"> suradnice začiatku čiary, X </param>
    /// <param name="y1"> suradnice začiatku čiary, Y </param>
    /// <param name="x2"> suradnice konca čiary, X </param>
    /// <param name="y2"> suradnice konca čiary, Y </param>
    /// <param name="centre_x"> stredový bod kružnice, X </param>
    /// <param name="centre_y"> stredový bod kružnice, Y </param>
    /// <param name="radius"> polomer kružnice R </param>
    /// <param name="kde"> (0) intersection has not benn found (1) only one point of intersection (2) both points</param>
    /// <param name="length"> délka protínajícího elementu </param>
    /// <param name="xtez"> souřadnice X středu gravitace </param>
    /// <param name="ytez"> souřadnice Y středu gravitace </param>
    public unsafe void intersections_line_circ(double x1, double y1, double x2, double y2, double centre_x,
      double centre_y, double radius, out int kde, out double length, out double xtez, out double ytez)
    {
      // The outs are pinned and written only by the native routine. Taking their address counts as
      // assignment, so whatever it writes is what the caller receives.
      fixed (int* pt_kde = &kde)
      fixed (double* pt_plo = &length)
      fixed (double* pt_tez1 = &xtez)
      fixed (double* pt_tez2 = &ytez)
      {
        Nepr.NeprIntersections.line_circ(x1, y1, x2, y2, centre_x, centre_y, radius, pt_kde, pt_plo, pt_tez1, pt_tez2);
      }
    }
    /// <summary>  Hľadaj kolíziu medzi kružnicou a polygónom (súradnice kružnice sa kontrolujú na rovine soustavy a prvého průřezu, pruety x,y tretej suradnicy môžu vychádzať) </summary>
    /// <param name="plane_id_1"> axis id. of a plane </param>
    /// <param name="plane_id_2"> axis id. of a plane </param>
    /// <param name="coordinate_elem"> coordinates of a circle </param>
    /// <param name="coordinate_polygon"> coordinates of a polygon </param>
    /// <param name="radius"> radius of a circle </param>
    /// <param name="kde"> (0)poloha bodu má byť hľadaná inde  (1) bod leží mimo polygón (2) neexistuje priesečník (3)existuje priesečník (4) kružnica leží mimo rovinu polygónu </param>
    /// <param name="length"> výpocet plochy pruniku v rovine polygónu </param>
    /// <param name="xtez"> suradnice priesečníka</param>
    /// <param name="ytez"> suradnice priesečníka </param>
    public unsafe void intersections_poly_circ(int plane_id_1, int plane_id_2, List<double[]> coordinate_elem,
      List<double[]> coordinate_polygon, double radius, out int kde, out double length, out double xtez, out double ytez)
    {
      LXFunction.TryGetCoordinatePlane(plane_id_1, plane_id_2, coordinate_elem, out var coordinate_elem_x,
        out var coordinate_elem_y);
      fixed (double* pt_ordx = coordinate_elem_x)
      fixed (double* pt_ordy = coordinate_elem_y)
      fixed (int* pt_kde = &kde)
      fixed (double* pt_plo = &length)
      fixed (double* pt_tez1 = &xtez)
      fixed (double* pt_tez2 = &ytez)
      {
        // Only the first point of coordinate_polygon is read, projected onto the plane. An empty
        // list throws InvalidOperationException from First().
        Nepr.NeprIntersections.poly_circ(coordinate_elem.Count, pt_ordx, pt_ordy, coordinate_polygon.First()[plane_id_1],
          coordinate_polygon.First()[plane_id_2], radius, pt_kde, pt_plo, pt_tez1, pt_tez2);
      }
    }
    /// <summary> Priesečníky polygónu (plocha) s priemetom elementu. Jedná sa v podstate o výpočet priesečníku na rovine. </summary>
    /// <param name="plane_id_1"> axis id. of a plane system </param>
    /// <param name="plane_id_2"> axis id. of a plane system </param>
    /// <param name="coordinate_elem"> coordinate of 2d element </param>
    /// <param name="coordinate_polygon"> coordinate of a polygon, field </param>
    /// <param name="kde"> (0) not found (1) oba body so sebou nesúvisejú ((2) ani jeden element sa nachádza v rámci polygónu) (3) existuje priesečník (4) jedná sa o priamy pohľad na element </param>
    /// <param name="plo"> vypocet plochy pruniku v rovine polygónu </param>
    /// <param name="xtez"> suradnice priesečníka</param>
    /// <param name="ytez"> suradnice priesečníka </param>
    public unsafe void intersections_pruplc(int plane_id_1, int plane_id_2, List<double[]> coordinate_elem,
      List<double[]> coordinate_polygon, out int kde, out double plo, out double xtez, out double ytez)
    {
      LXFunction.TryGetCoordinatePlane(plane_id_1, plane_id_2, coordinate_polygon, out var coordinate_polygon_x,
        out var coordinate_polygon_y);
      LXFunction.TryGetCoordinatePlane(plane_id_1, plane_id_2, coordinate_elem, out var coordinate_elem_x,
        out var coordinate_elem_y);
      double[] teziste;
      fixed (double* pt_pgordx = coordinate_polygon_x)
      fixed (double* pt_pgordy = coordinate_polygon_y)
      fixed (double* pt_ordx = coordinate_elem_x)
      fixed (double* pt_ordy = coordinate_elem_y)
      fixed (int* pt_kde = &kde)
      fixed (double* pt_plo = &plo)
      fixed (double* pt_tez1 = &xtez)
      fixed (double* pt_tez2 = &ytez)
      {
        Nepr.NeprIntersections.pruplc(coordinate_polygon.Count, coordinate_elem.Count, pt_pgordx, pt_ordx, pt_pgordy,
          pt_ordy, pt_kde, pt_plo, pt_tez1, pt_tez2);
      }

      // Plane ids index this array, so each must be 0, 1 or 2. For a kde not handled below, such
      // as 0, it stays zero. xtez and ytez then return 0 while plo keeps the native value.
      teziste = new double[3];
      switch (kde)
      {
        // ani jeden element sa nenachádza v ramci polygónu
        case 1:
          // The three flags mark which axes form the plane: ids 0 and 2 give (true, false, true),
          // the XZ plane. For kde 1 the polygon's own area and centroid replace the native result.
          LXFunction.TryGetAreaSurface(-1, coordinate_polygon, null, out plo, plane_id_1 == 0 || plane_id_2 == 0,
            plane_id_1 == 1 || plane_id_2 == 1, plane_id_1 == 2 || plane_id_2 == 2);
          teziste = SolverMc.Functions.teziste(coordinate_polygon);
          break;
        // ted sa vypočíta plocha elementu //
        // oba body sa kolizuju
        case 2:
        // For kde 2 and 4 the element's own area and centroid are used instead.
        case 4:
          LXFunction.TryGetAreaSurface(-1, coordinate_elem, null, out plo, plane_id_1 == 0 || plane_id_2 == 0,
            plane_id_1 == 1 || plane_id_2 == 1, plane_id_1 == 2 || plane_id_2 == 2);
          teziste = SolverMc.Functions.teziste(coordinate_elem);
          break;
        case 3:
          // kde 3 keeps the native centroid, stored here so the common lines below return it
          // unchanged.
          teziste[plane_id_1] = xtez;
          teziste[plane_id_2] = ytez;
          break;
      }
      xtez = teziste[plane_id_1];
      ytez = teziste[plane_id_2];
    }
    /// <summary> Priesecník bodového 1D elementu v rovine 2D polygónu. Jedná se o prenesení priesečníka na rovinu, idealizuje to že v celom elemente nie je zmena napätia. </summary>
    /// <param name="plane_id_1"> axis id. of a plane </param>
    /// <param name="plane_id_2"> axis id. of a plane </param>
    /// <param name="coordinate_elem"> coordinate of 1d element </param>
    /// <param name="coordinate_polygon"> coordinate of a polygon, field </param>
    /// <param name="kde"> (1)  (2) intersection has not benn found (3) only one point of intersection (4) both points </param>
    /// <param name="length"> vypocet plochy in / out (1, 3) </param>
    /// <param name="teziste"> suradnice priesečníka</param>
    public unsafe void pruliniec(int plane_id_1, int plane_id_2, List<double[]> coordinate_elem,
      List<double[]> coordinate_polygon, out int kde, out double length, out double[] teziste)
    {
      // find
      bool PointOnLine2D(double[] point, double[] point1, double[] point2, int d, int f)
      {
        // Cross-product test against the infinite line through point1 and point2, with an absolute
        // tolerance not scaled by length. With point1 (0,0) and point2 (2,0), point (5,0) gives 0
        // and passes although it lies beyond the segment.
        double deltaLimit = 0.000000001;

        return (Abs((point2[f] - point1[f]) * (point[d] - point1[d]) -
                     (point2[d] - point1[d]) * (point[f] - point1[f])) < deltaLimit);
      }

      LXFunction.TryGetCoordinatePlane(plane_id_1, plane_id_2, coordinate_elem, out var coordinate_elem_x,
        out var coordinate_elem_y);

      teziste = new double[3];

      // The centroid outputs are pinned straight into teziste at the two plane slots, so the
      // native routine fills the array in place. The third slot stays 0 unless kde is 3.
      fixed (double* pt_ordx = coordinate_elem_x)
      fixed (double* pt_ordy = coordinate_elem_y)
      fixed (int* pt_kde = &kde)
      fixed (double* pt_plo = &length)
      fixed (double* pt_tez1 = &teziste[plane_id_1])
      fixed (double* pt_tez2 = &teziste[plane_id_2])
      {
        // The polygon is treated as a line from its first to its last point. An empty list throws
        // from First().
        Nepr.NeprIntersections.pruliniec(coordinate_elem.Count, pt_ordx, pt_ordy, coordinate_polygon.First()[plane_id_1],
          coordinate_polygon.First()[plane_id_2], coordinate_polygon.Last()[plane_id_1],
          coordinate_polygon.Last()[plane_id_2], pt_kde, pt_plo, pt_tez1, pt_tez2);

        if (kde == 1)
        {
          // kde 1 replaces the native centroid with the midpoint of those two points in the plane.
          teziste[plane_id_1] = (coordinate_polygon.First()[plane_id_1] + coordinate_polygon.Last()[plane_id_1]) / 2.0;
          teziste[plane_id_2] = (coordinate_polygon.First()[plane_id_2] + coordinate_polygon.Last()[plane_id_2]) / 2.0;
        }

        if (kde == 3)
        {
          // The out-of-plane axis is what remains of 0..2 after removing both plane ids. Equal ids
          // would leave two, and the lower one would be taken.
          List<int> range = new List<int>() { 0, 1, 2 };
          range.Remove(plane_id_1);
          range.Remove(plane_id_2);
          int no = range.First();

          List<double> result = new List<double>();
          List<double[]> intersectionPoint = new List<double[]>();

          // Each element point on the line of any polygon segment contributes its out-of-plane
          // coordinate. A point on several segment lines counts once per segment.
          for (int i = 0; i < coordinate_polygon.Count - 1; i++)
          {
            foreach (var elementCoordinate in coordinate_elem)
            {
              if (PointOnLine2D(elementCoordinate, coordinate_polygon[i], coordinate_polygon[i + 1], plane_id_1, plane_id_2))
              {
                intersectionPoint.Add(elementCoordinate);
                result.Add(elementCoordinate[no]);
              }
            }
          }

          // If no point matched, the element centroid gives the out-of-plane coordinate.
          teziste[no] = result.Count() > 0 ? result.Sum() / result.Count() : SolverMc.Functions.teziste(coordinate_elem)[no];
        }
      }
    }
  }
}
