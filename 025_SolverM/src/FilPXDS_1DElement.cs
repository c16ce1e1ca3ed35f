/*
 * Serializes the table of cross-section changes into the binary output, and builds eccentricity
 * tables for 1D macro elements. Identical eccentricities are merged under one 1-based id, and each
 * element id is mapped to its id. The builders fill two caller-owned dictionaries, so new ids keep
 * counting from the entries already there. The older builder splits each member part along the
 * cumulative element lengths and interpolates the eccentricity between the part's two ends. The
 * file also resolves an element's axis rotation from the model's rotation description and provides
 * a fixed stiffness record for release 0D elements.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using SolverMc;
namespace SolverM
{
public partial class FilPXDS // Seçení 15.2
  {
    /// <summary>
    /// Hmotnoné vlastnosti 1D elementu
    /// </summary>
    public partial class Elements_1D //  Seçení 15.1
    {
      /// <summary>
      /// Writing of section changes
      /// </summary>
      public static void Write(BinaryWriter bw, ref int[] header_array, List<((double, double, double, double, double, int), (double, double, double, double, double, int))> section_change)
      {
        // Nothing is written and header_array is left unchanged when the list is null or empty, so
        // the header keeps its previous table offset and count.
        if (section_change != null && section_change.Count() > 0)
        {
          double RadToDeg = 180.0 / Math.PI;
          // The stream position before the first record becomes the table offset in the header. It
          // is cast to int, so it must stay below int.MaxValue.
          long position = bw.BaseStream.Position;
          int count = section_change.Count();
          // This shared zero pair is passed to Functions.Write after each angle. The array is
          // never modified, so every record gets the same two zeros.
          double[] doubleArray = new double[2];
          // Each entry writes a start record (Item1) and then an end record (Item2) with the same
          // layout: four doubles, the angle, the zero pair, the int and a trailing int 0.
          for (int index = 0; index < count; ++index)
          {
            bw.Write(section_change[index].Item1.Item1);
            bw.Write(section_change[index].Item1.Item2);
            bw.Write(section_change[index].Item1.Item3);
            bw.Write(section_change[index].Item1.Item4);
            // The angle is held in radians in the tuple and written in degrees. For example,
            // Math.PI / 2 is written as 90.
            bw.Write(section_change[index].Item1.Item5 * RadToDeg);
            Functions.Write(bw, doubleArray);
            bw.Write(section_change[index].Item1.Item6);
            // The literal 0 is an int, so this writes a 4-byte zero after Item6.
            bw.Write(0);
            bw.Write(section_change[index].Item2.Item1);
            bw.Write(section_change[index].Item2.Item2);
            bw.Write(section_change[index].Item2.Item3);
            bw.Write(section_change[index].Item2.Item4);
            bw.Write(section_change[index].Item2.Item5 * RadToDeg);
            Functions.Write(bw, doubleArray);
            bw.Write(section_change[index].Item2.Item6);
            bw.Write(0);
          }
          // For an int-based enum, GetHashCode returns the member's underlying value, which serves
          // here as the slot index in header_array.
          header_array[Header.e_ix.PX_CSS_CHANGE_TAB.GetHashCode()] = (int)position;
          header_array[Header.e_ix.PX_CSS_CHANGE_POC.GetHashCode()] = count;
        }
      }
      /// <summary>
      /// Stiffness of 1D elements - PX_1D_TUH
      /// </summary>
      /// <param name="element_1D_stiffness"></param>
      /// <param name="value_id"></param>
      /// <returns></returns>
      public static Elements_1D.Stiffness GetStiffnesByValue(Dictionary<FilPXDS.Elements_1D.Stiffness, int> element_1D_stiffness, int value_id) => element_1D_stiffness.FirstOrDefault(x => x.Value == value_id).Key;
      /// <summary>
      /// Eccentricity of 1D elements - PX_1D_EXC
      /// </summary>
      /// <param name="element_1D_eccentricity"></param>
      /// <param name="value_id"></param>
      /// <returns></returns>
      public static Elements_1D.Eccentricity GetEccentricityByValue(Dictionary<FilPXDS.Elements_1D.Eccentricity, int> element_1D_eccentricity, int value_id) => element_1D_eccentricity.FirstOrDefault(x => x.Value == value_id).Key;
      /// <summary>
      /// Add ecentricities
      /// </summary>
      /// <param name="parts"></param>
      /// <param name="elem"></param>
      /// <param name="element_1D_eccentricity"></param>
      /// <param name="element_1D_eccentricity_type_id"></param>
      /// <param name="element_lenghts"></param>
      /// <param name="rotation"></param>
      /// <param name="fileTR"></param>
      /// <param name="mesh"></param>
      public static void AddEccentricities(List<VelkaData.MemberPart> parts, VelkaData.Mesh.Mto.Macro1d elem, Dictionary<FilPXDS.Elements_1D.Eccentricity, int> element_1D_eccentricity, Dictionary<int, int> element_1D_eccentricity_type_id, double[] element_lenghts, VelkaData.Rotation1d rotation, FileTR fileTR, VelkaData.Mesh mesh)
      {
        // Each element from firstElem to lastElem inclusive is looked up in fileTR. For example,
        // firstElem 5 and lastElem 7 give count 3 and elements 5, 6 and 7.
        if (parts != null && elem != null)
        {
          int first_elem = elem.firstElem;
          int count = elem.lastElem - first_elem + 1;
          for (int index = 0; index < count; ++index)
          {
            int element_id = first_elem + index;
            (double[] start, double[] end) eccOf1dElement = fileTR.GetEccOf1dElement(element_id);
            // An element is skipped only when both ends lack an eccentricity. A single missing end
            // becomes a zero vector, so the key always has both ends.
            if (eccOf1dElement.start != null || eccOf1dElement.end != null)
            {
              if (eccOf1dElement.start == null)
                eccOf1dElement.start = new double[3];
              if (eccOf1dElement.end == null)
                eccOf1dElement.end = new double[3];
              Elements_1D.Eccentricity key = new Elements_1D.Eccentricity(eccOf1dElement.start, eccOf1dElement.end);
              // A key whose six components are all exactly zero is not stored, so that element
              // gets no entry in element_1D_eccentricity_type_id.
              if (key.x_1 != 0.0 || key.x_2 != 0.0 || (key.y_1 != 0.0 || key.y_2 != 0.0) || (key.z_1 != 0.0 || key.z_2 != 0.0))
              {
                int ecc_id;
                // Equal keys share one id. A new key gets Count + 1, so ids run 1, 2, 3 and so on
                // as long as entries are only added.
                if (!element_1D_eccentricity.TryGetValue(key, out ecc_id))
                {
                  ecc_id = element_1D_eccentricity.Count + 1;
                  element_1D_eccentricity.Add(key, ecc_id);
                }
                // Dictionary.Add throws if element_id already has an entry, so each element can be
                // assigned only once per dictionary.
                element_1D_eccentricity_type_id.Add(element_id, ecc_id);
              }
            }
          }
        }
      }
      /// <summary>
      /// Add ecentricities
      /// </summary>
      /// <param name="parts"></param>
      /// <param name="elem"></param>
      /// <param name="e1dc"></param>
      /// <param name="element_1D_eccentricity"></param>
      /// <param name="element_1D_eccentricity_type_id"></param>
      /// <param name="element_lenghts"></param>
      /// <param name="rotation"></param>
      /// <param name="fileTR"></param>
      /// <param name="mesh"></param>
      public static void AddEccentricitiesOld(List<VelkaData.MemberPart> parts,
        VelkaData.Mesh.Mto.Macro1d elem, 
        List<VelkaData.Mesh.E1dc.E1dcData> e1dc,
        Dictionary<FilPXDS.Elements_1D.Eccentricity, int> element_1D_eccentricity,
        Dictionary<int, int> element_1D_eccentricity_type_id, double[] element_lenghts, VelkaData.Rotation1d rotation,
        FileTR fileTR,
        VelkaData.Mesh mesh)
      {
        if (parts != null && elem != null)
        {
          int part_count = parts.Count;
          int index = 0;
          // This is the sum of the macro's element lengths, which the relative part distances are
          // scaled by.
          double part_lenght = element_lenghts.Sum();
          for (int i = 0; i < part_count; ++i)
          {
            // Part distances are fractions of that sum. For example, start 0.25, end 0.75 and a
            // sum of 8 give a part length of 4.
            double length = (parts[i].end_distance - parts[i].start_distance)* part_lenght;
            // A part missing either eccentricity is skipped and consumes no elements, so the next
            // part starts at the same index.
            if (parts[i].start_ecc != null && parts[i].end_ecc != null)
            {
              double[] start_ecc = Functions.CopyArray(parts[i].start_ecc.ecc);
              double[] end_ecc = Functions.CopyArray(parts[i].end_ecc.ecc);
              // For local coordinates, the start value is replaced by the fileTR start
              // eccentricity of the first element whose first beam node is the part's start node.
              // If that element has none, the part's value is kept.
              if (parts[i].start_ecc.coordinateSystem == VelkaData.MemberEccentricity.CoordinateSystem.Local)
              {
                for (int element_id = elem.firstElem; element_id < elem.lastElem + 1; ++element_id)
                {
                  // Rows of beam are indexed from 0, while element ids start at 1.
                  if (mesh.elem1d.beam[element_id - 1, 0] == parts[i].start_node)
                  {
                    double[] eccOf1dElement = fileTR.GetEccOf1dElement(element_id).Item1;
                    if (eccOf1dElement == null)
                      break;
                    start_ecc = eccOf1dElement;
                    break;
                  }
                }
              }
              // The end value follows the same rule, matching the element's second beam node
              // against the part's end node.
              if (parts[i].end_ecc.coordinateSystem == VelkaData.MemberEccentricity.CoordinateSystem.Local)
              {
                for (int element_id = elem.firstElem; element_id < elem.lastElem + 1; ++element_id)
                {
                  if (mesh.elem1d.beam[element_id - 1, 1] == parts[i].end_node)
                  {
                    double[] eccOf1dElement = fileTR.GetEccOf1dElement(element_id).Item2;
                    if (eccOf1dElement == null)
                      break;
                    end_ecc = eccOf1dElement;
                    break;
                  }
                }
              }
              // index is passed by ref, so each part continues at the element where the previous
              // part stopped.
              AddPartEccentricities(ref index, start_ecc, end_ecc, length, element_lenghts, elem.firstElem, parts[i].start_ecc.hingeLocation, parts[i].end_ecc.hingeLocation);
            }
          }
        }

        // Walks the elements from lenghts[j] while their cumulative length from the part start
        // fits within total_lenght, and gives each one an interpolated start and end eccentricity.
        // It captures elem and both eccentricity dictionaries from the enclosing method.
        void AddPartEccentricities(ref int j, double[] start, double[] end, double total_lenght, double[] lenghts, int first_elem_id,
          VelkaData.MemberEccentricity.HingeLocation hingeLocation_start, VelkaData.MemberEccentricity.HingeLocation hingeLocation_end)
        {
          double element_raw_distance = 0; // Pomocná promnná
          int element_count = lenghts.Length; // Počet elementů
          int start_hinge = 0; //Zda existuje start hing
          int end_hinge = 0; // Zda existuje konec hing
          bool exit = false; // JUmp out

          const double inaccuracy = 1e-7; // Jak moc chyba může být velká
          // A hinge counts only if the macro has a 0D element at that end and the location is
          // neither None nor OnEccentricity.
          if ((elem.first0dElem != 0) && (AplyHing(hingeLocation_start)))
          {
            start_hinge = 1;
          }

          if ((elem.last0dElem != 0) && (AplyHing(hingeLocation_end)))
          {
            end_hinge = 1;
          }
          // Each hinge lowers the upper bound of j by one. For example, 5 elements with both
          // hinges allow only j = 0 to 2, so the last elements get no eccentricity from any part.
          while ((j + start_hinge < element_count - end_hinge) && (exit == false))
          {
            element_raw_distance = element_raw_distance + lenghts[j];
            // The 1e-7 tolerance keeps an element whose end falls on the part end despite rounding
            // in the summed lengths.
            if (element_raw_distance <= total_lenght + inaccuracy) // Kvůli chybě
            {
              // The two values are the fractions along the part. For example, total 4 with lengths
              // 2 and 2 gives 0 to 0.5 for the first element and 0.5 to 1 for the second.
              Elements_1D.Eccentricity item = new Elements_1D.Eccentricity(SolverMc.Functions.LinearInterpolation(start, end, (element_raw_distance - lenghts[j]) / total_lenght), SolverMc.Functions.LinearInterpolation(start, end, element_raw_distance / total_lenght));
              if (item.x_1 != 0.0 || item.x_2 != 0.0 || (item.y_1 != 0.0 || item.y_2 != 0.0) || (item.z_1 != 0.0 || item.z_2 != 0.0))
              {
                int ecc_id;
                if (!element_1D_eccentricity.TryGetValue(item, out ecc_id))
                {
                  ecc_id = element_1D_eccentricity.Count + 1;
                  element_1D_eccentricity.Add(item, ecc_id);
                }
                // The element id is first_elem_id plus the index j, which keeps running across all
                // parts.
                element_1D_eccentricity_type_id.Add(first_elem_id + j, ecc_id);
              }
              j++;
            }
            else
            {
              // The overshooting element is not consumed: j stays on it, so the next part begins
              // with it and its length counts from zero there.
              exit = true; // Jednoduše ukončí cyklus
            }
          }
        }
      }
      /// <summary>
      /// Nalezení natoceni souadného systému podle prutu
      /// </summary>
      /// <param name="rotation"></param>
      /// <param name="elem_id"></param>
      /// <returns></returns>
      public static Rotation GetRotation(VelkaData.Rotation1d rotation, int elem_id, VelkaData.Mesh mesh)
      {
        Rotation rotation1 = null;
        // Any other rotation type, including null, matches no case, and null is returned.
        switch (rotation)
        {
          case VelkaData.RotationByAngle rotationByAngle:
            rotation1 = new Rotation(Rotation.rotation_type.ALFA, rotationByAngle.angle);
            break;
          case VelkaData.RotationByNode rotationByNode:
            // The reference point is the element's first node. The rotation vector runs from that
            // node toward the given coordinates.
            double[] coordinate = mesh.GetNodeCoordinate(mesh.GetElem1dNodes(elem_id).Item1, true);
            Rotation.rotation_type rotation_type;
            switch (rotationByNode.axis)
            {
              case VelkaData.direction.y:
                rotation_type = Rotation.rotation_type.AXIS_Y;
                break;
              case VelkaData.direction.z:
                rotation_type = Rotation.rotation_type.AXIS_Z;
                break;
              default:
                throw new Exception("Unposible direction \"" + ((object)rotationByNode.axis).GetType().ToString() + "\".");
            }
            double[] vector = SolverMc.Functions.CreateVectorAB(coordinate, rotationByNode.coordinates);
            // When an angle is set, the vector is rotated by that angle about the element axis,
            // which runs from the first node to the second.
            if (rotationByNode.rotation_angle.HasValue)
              vector = Functions.RodriguesRotateVector(vector, mesh.CalcVector(mesh.GetElem1dNodes(elem_id).Item1, mesh.GetElem1dNodes(elem_id).Item2, true), rotationByNode.rotation_angle);
            rotation1 = new Rotation(rotation_type, vector);
            break;
          case VelkaData.RotationByVectors rotationByVectors:
            // A vector-based rotation yields a Rotation built with the parameterless constructor.
            rotation1 = new Rotation();
            break;
        }
        return rotation1;
      }

      /// <summary>
      /// Returns true for any hinge location other than None and OnEccentricity.
      /// </summary>
      static bool AplyHing(VelkaData.MemberEccentricity.HingeLocation hingeLocation)
      {
        bool hing = true;
        switch (hingeLocation)
        {
          case VelkaData.MemberEccentricity.HingeLocation.None:
            hing = false;
            break;
          case VelkaData.MemberEccentricity.HingeLocation.OnEccentricity:
            hing = false;
            break;
        }
        return hing;
      }
      /// <summary>
      /// Tuhost prtu
      /// </summary>
      public partial class Stiffness
      {
        /// <summary>
        /// 2 = COLUMN, 4 = BEAM, 8 = BAR
        /// </summary>
        public int member_type { get; private set; } = 0;
        /// <summary>
        /// FilPX.BMPropertyDistribution.Constant, FilPX.BMPropertyDistribution.Variable
        /// </summary>
        public int physical_nonlinearity { get; private set; } = 0;
        /// <summary>
        /// Section or material <nonlinear_section_number, reserved>
        /// </summary>
        public List<(int nonlinear_section_number, int reserved, VelkaData.Sections.PhysicalProperties physicalProperties)> physical_properties { get; private set; } = new List<(int, int, VelkaData.Sections.PhysicalProperties)>();
        /// <summary>
        /// These values default to zero and have private setters, so only code inside Stiffness can
        /// change them.
        /// </summary>
        public int nonlinear_section_number { get; private set; } = 0;
        public int reserve_int { get; private set; } = 0;
        public double A { get; private set; } = 0;
        public double EAx { get; private set; } = 0;
        public double GAy { get; private set; } = 0;
        public double GAz { get; private set; } = 0;
        public double GIx { get; private set; } = 0;
        public double EIy { get; private set; } = 0;
        public double EIz { get; private set; } = 0;
        public double EIOmega { get; private set; } = 0;
        public double ESy { get; private set; } = 0;
        public double ESz { get; private set; } = 0;
        public double EDyz { get; private set; } = 0;
        public double Alfa12 { get; private set; } = 0;
        public double Coef1 { get; private set; } = 0;
        public double Coef2 { get; private set; } = 0;
        public double E { get; private set; } = 0;
        public double Mi { get; private set; } = 0;
        public double G { get; private set; } = 0;
        public double AlfaT { get; private set; } = 0;
        public double T { get; private set; } = 0;
        public double Reduct { get; private set; } = 0;
        public double PomerI { get; private set; } = 0;
        public double ys { get; private set; } = 0;
        public double zs { get; private set; } = 0;
        public double Iyr { get; private set; } = 0;
        public double Izr { get; private set; } = 0;
        public double Ior { get; private set; } = 0;
        public double reserve_double { get; private set; } = 0;
        /// <summary>
        /// Tuhost pro kloubový 0d element
        /// </summary>
        /// <returns></returns>
        Stiffness() { }
        /// <summary>
        /// Because the constructor is private, this factory gives outside code an instance. It sets
        /// member type 8 and physical nonlinearity 5 and leaves every section value at zero.
        /// </summary>
        public static Stiffness GetRelease0dStiffness() => new Stiffness() { member_type = 8, physical_nonlinearity = 5 };
      }
    }

  }
}
