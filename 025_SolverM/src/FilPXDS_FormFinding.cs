/*
 * Collects form-finding input for 1D, 2D and 3D elements and writes it to binary output together
 * with set-membership tables. Each Write puts fixed-size records at the current stream position
 * and stores their size, offset and count in header_array. It then writes a second table that
 * pairs each member, surface or solid id with the 1-based number of the set holding it. The two
 * tables are written back to back, so the set table begins wherever the record table ended. Header
 * slots stay untouched for an empty record list or a null or empty set list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using SolverMc;

namespace SolverM
{
  public partial class FilPXDS // Seçení 28
  {
    public class FormFinding
    {
      /// <summary>
      /// Each inner list is one set, and its position plus one is the set number written beside
      /// each member id.
      /// </summary>
      public List<List<VelkaData.Member>> // Seçení 29
        member_sets = new List<List<VelkaData.Member>>();
      /// <summary>
      /// Surface sets are numbered the same way.
      /// </summary>
      public List<List<VelkaData.Surface>> // Seçení 29
        surface_sets = new List<List<VelkaData.Surface>>();
      /// <summary>
      /// Solid sets are numbered the same way.
      /// </summary>
      public List<List<VelkaData.Solid>> // Seçení 29
        solid_sets = new List<List<VelkaData.Solid>>();

      /// <summary>
      ///  Seçení 28.1
      /// </summary>
      public List<Element_1D> formfinding_1d { get; private set; } = new List<Element_1D>();
      /// <summary>
      ///  Seçení 28.2
      /// </summary>
      public List<Element_2D> formfinding_2d { get; private set; } = new List<Element_2D>();
      /// <summary>
      ///  Seçení 28.3
      /// </summary>
      public List<Element_3D> formfinding_3d { get; private set; } = new List<Element_3D>();

      public class Element_1D // Seçení 28.1
      {
        public Int32 S1D { get; private set; } = 0;
        /// <summary>
        /// Modify - Typ editace vazby 0 = Original, 1 = Deformation , 2 = Axial force - both and void
        /// </summary>
        public Int32 typ { get; private set; } = 0;
        /// <summary>
        /// Gorm - Hodinota pro typ editace vazby 0 = Nevyplnna, 1 = Diagram Sil, 2 = Dilatace teploty
        /// </summary>
        public Int32 form { get; private set; } = 0;
        /// <summary>
        /// Id Node 0 NoChild
        /// </summary>
        public Int32 node { get; private set; } = 0;
        /// <summary>
        /// 1 = FX, 2 = FY, 3 = FZ, 11 = MX, 12 = MY, 13 = MZ
        /// </summary>
        public Int32 direction { get; private set; } = 0;
        /// <summary>
        /// Value of force (preloading)
        /// </summary>
        public double value { get; private set; } = 0;
        /// <summary>
        /// The constructor stores the passed array reference, not a copy.
        /// </summary>
        public double[] vector { get; private set; } = new double[3];
        public Element_1D() { }
        public Element_1D(Int32 S1D, Int32 typ, Int32 form, Int32 node, Int32 direction, double value, double[] vector)
        { this.S1D = S1D; this.typ = typ; this.form = form; this.node = node; this.direction = direction; this.value = value; this.vector = vector; }
        /// <summary>
        /// Writing the single file
        /// </summary>
        /// <returns></returns>
        public static void Write(BinaryWriter br, ref int[] header_array, List<Element_1D> formfinding_1d, List<List<VelkaData.Member>> member_sets)
        {
          // The offset of the record table is taken before anything is written.
          long position = br.BaseStream.Position;
          int count = formfinding_1d.Count;
          int record_size = 0;
          if (formfinding_1d != null && formfinding_1d.Count() > 0)
          {
            for (int index = 0; index < count; ++index)
            {
              // 52 bytes matches five 4-byte ints, the 8-byte value and three 8-byte components of
              // vector.
              record_size = 52;
              br.Write(formfinding_1d[index].S1D);
              br.Write(formfinding_1d[index].typ);
              br.Write(formfinding_1d[index].form);
              br.Write(formfinding_1d[index].node);
              br.Write(formfinding_1d[index].direction);
              br.Write((double)formfinding_1d[index].value);
              Functions.Write(br, formfinding_1d[index].vector);
            }
            // An int's GetHashCode returns the int itself, so the second call leaves the slot
            // index unchanged.
            header_array[Header.e_ix.PX_1D_FF_BYTE.GetHashCode().GetHashCode()] = record_size;
            header_array[Header.e_ix.PX_1D_FF_TAB.GetHashCode().GetHashCode()] = (int)position;
            header_array[Header.e_ix.PX_1D_FF_POC.GetHashCode()] = count;
          }
          // The membership table starts where the records ended, or at the original position if no
          // records were written.
          position = br.BaseStream.Position;
          record_size = 0;
          if (member_sets != null && member_sets.Count() > 0)
          {
            // c counts pairs, not sets. For example, sets [[a, b], [c]] write (a, 1), (b, 1), (c,
            // 2) and set the count to 3.
            int c = 0;
            for (int j = 0; j < member_sets.Count(); j++)
            {
              foreach (var item in member_sets[j])
              {
                br.Write(item.id);
                br.Write(j + 1);
                c++;
              }
            }
            // Only the offset and pair count are stored for this table, with no record size.
            header_array[Header.e_ix.PX_1D_FF_TYP_TAB.GetHashCode().GetHashCode()] = (int)position;
            header_array[Header.e_ix.PX_1D_FF_TYP_POC.GetHashCode()] = c;
          }
        }
      }
      public class Element_2D // Seçení 28.2
      {
        public Int32 S2D { get; private set; } = 0;
        /// <summary>
        /// Modify - Typ editace vazby 0 = Original, 1 = Deformation , 2 = Axial force - both and void
        /// </summary>
        public Int32 typ { get; private set; } = 0;
        /// <summary>
        /// Gorm - Hodinota pro typ editace vazby 0 = Nevyplnna, 1 = Diagram Sil, 2 = Dilatace teploty
        /// </summary>
        public Int32 forct { get; private set; } = 0;
        /// <summary>
        /// Geom - Hodinota pro typ editace vazby 0 = Nevyplnna, 1 = Diagram Sil, 2 = Dilatace teploty
        /// </summary>
        public Int32 geomt { get; private set; } = 0;
        /// <summary>
        /// Id Node 0 NoChild
        /// </summary>
        public Int32 surf { get; private set; } = 0;

        public double n1 { get; private set; } = 0;
        public double n2 { get; private set; } = 0;
        public double geom { get; private set; } = 0;
        public double uhel { get; private set; } = 0;
        /// <summary>
        /// These are the eighteen doubles written after uhel. Like vector in Element_1D, the
        /// constructor stores the passed reference.
        /// </summary>
        public double[] nodes { get; private set; } = new double[18];
        public Element_2D() { }
        public Element_2D(Int32 S2D, Int32 typ, Int32 forct, Int32 geomt, Int32 surf, double n1, double n2, double geom, double uhel, double[] nodes)
        { this.S2D = S2D; this.typ = typ; this.forct = forct; this.geomt = geomt; this.surf = surf; this.n1 = n1; this.n2 = n2; this.geom = geom; this.uhel = uhel; this.nodes = nodes; }
        /// <summary>
        /// Writing the single file
        /// </summary>
        /// <returns></returns>
        public static void Write(BinaryWriter br, ref int[] header_array, List<Element_2D> formfinding, List<List<VelkaData.Surface>> sets)
        {
          long position = br.BaseStream.Position;
          int count = formfinding.Count;
          int record_size = 0;

          if (formfinding != null && formfinding.Count() > 0)
          {
            for (int index = 0; index < count; ++index)
            {
              // 196 bytes matches five ints (20), four doubles (32) and eighteen doubles (144).
              record_size = 196;
              br.Write(formfinding[index].S2D);
              br.Write(formfinding[index].typ);
              br.Write(formfinding[index].forct);
              br.Write(formfinding[index].geomt);
              br.Write(formfinding[index].surf);
              br.Write((double)formfinding[index].n1);
              br.Write((double)formfinding[index].n2);
              br.Write((double)formfinding[index].geom);
              br.Write((double)formfinding[index].uhel);
              Functions.Write(br, formfinding[index].nodes);
            }
            header_array[Header.e_ix.PX_2D_FF_BYTE.GetHashCode().GetHashCode()] = record_size;
            header_array[Header.e_ix.PX_2D_FF_TAB.GetHashCode().GetHashCode()] = (int)position;
            header_array[Header.e_ix.PX_2D_FF_POC.GetHashCode()] = count;
          }
          // The set table follows the 2D records, pairing each surface id with its 1-based set
          // number.
          position = br.BaseStream.Position;
          record_size = 0;
          if (sets != null && sets.Count() > 0)
          {
            int num = 0;
            for (int index = 0; index < sets.Count(); index++)
            {
              foreach (var item in sets[index])
              {
                br.Write(item.id);
                br.Write(index + 1);
                num++;
              }
            }
            header_array[Header.e_ix.PX_2D_FF_TYP_TAB.GetHashCode().GetHashCode()] = (int)position;
            header_array[Header.e_ix.PX_2D_FF_TYP_POC.GetHashCode()] = num;
          }
        }
      }
      public class Element_3D // Seçení 28.3
      {
        public Int32 S3D { get; private set; } = 0;
        /// <summary>
        /// Modify - Typ editace vazby 0 = Original, 1 = Deformation , 2 = Axial force - both and void
        /// </summary>
        public Int32 typ { get; private set; } = 0;
        /// <summary>
        /// Gorm - Hodinota pro typ editace vazby 0 = Nevyplnna, 1 = Diagram Sil, 2 = Dilatace teploty
        /// </summary>
        public Int32 form { get; private set; } = 0;
        public double value { get; private set; } = 0;
        public Element_3D() { }
        public Element_3D(Int32 S3D, Int32 typ, Int32 form, double value)
        { this.S3D = S3D; this.typ = typ; this.form = form; this.value = value; }
        /// <summary>
        /// Writing the single file
        /// </summary>
        /// <returns></returns>
        public static void Write(BinaryWriter br, ref int[] header_array, List<Element_3D> formfinding, List<List<VelkaData.Solid>> sets)
        {
          long position = br.BaseStream.Position;
          int count = formfinding.Count;
          int record_size = 0;
          if (formfinding != null && formfinding.Count() > 0)
          {
            for (int index = 0; index < count; ++index)
            {
              // 20 bytes matches three ints (12) and one double (8).
              record_size = 20;
              br.Write(formfinding[index].S3D);
              br.Write(formfinding[index].typ);
              br.Write(formfinding[index].form);
              br.Write((double)formfinding[index].value);
            }
            header_array[Header.e_ix.PX_3D_FF_BYTE.GetHashCode().GetHashCode()] = record_size;
            header_array[Header.e_ix.PX_3D_FF_TAB.GetHashCode().GetHashCode()] = (int)position;
            header_array[Header.e_ix.PX_3D_FF_POC.GetHashCode()] = count;
          }

          position = br.BaseStream.Position;
          record_size = 0;
          // Each solid id is paired with its 1-based set number, and num ends as the total pair
          // count.
          if (sets != null && sets.Count() > 0)
          {
            int num = 0;
            for (int index = 0; index < sets.Count(); index++)
            {
              foreach (var item in sets[index])
              {
                br.Write(item.id);
                br.Write(index + 1);
                num++;
              }
            }
            header_array[Header.e_ix.PX_3D_FF_TYP_TAB.GetHashCode().GetHashCode()] = (int)position;
            header_array[Header.e_ix.PX_3D_FF_TYP_POC.GetHashCode()] = num;
          }
        }
      }
    }
  }
}
