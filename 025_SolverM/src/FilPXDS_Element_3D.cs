/*
 * Holds 3D element stiffness records and the mapping from each element to a record number, both
 * read from binary data through header offsets, counts and record sizes. Records are merged
 * through StiffnessComparer and numbered from 1 in file order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolverMc;

namespace SolverM
{
  public partial class FilPXDS
  {
    /// <summary>
    /// Hmotnoné vlastnosti 3D elementu
    /// </summary>
    public class Element_3D // Seçení 19.1
    {
      /// <summary>
      /// Tuhosti 3D elementu
      /// </summary>
      public Dictionary<FilPXDS.Elements_3D.Stiffness, int> stiffness { get; private set; } = new Dictionary<FilPXDS.Elements_3D.Stiffness, int>(new Elements_3D.Stiffness.StiffnessComparer());
      /// <summary>
      /// Reader of stiffness
      /// </summary>
      /// <param name="header_array">1d declaration array</param>
      /// <param name="array">readable data array</param>
      public void ReadStiffness(int[] header_array, Byte[] array, VelkaData.model_type model_type)
      {
        // Record i starts at tab + i * length. A record the comparer treats as equal to an earlier
        // one makes Add throw.
        int length = header_array[FilPXDS.Header.e_ix.PX_3D_TUH_BYTE.GetHashCode()];
        int tab = header_array[FilPXDS.Header.e_ix.PX_3D_TUH_TAB.GetHashCode()];
        int count = header_array[FilPXDS.Header.e_ix.PX_3D_TUH_POC.GetHashCode()];
        for (int index = 0; index < count; ++index)
        {
          stiffness.Add(new FilPXDS.Elements_3D.Stiffness(model_type, array, tab + index * length), index + 1);
        }
      }
      /// <summary>
      /// Type id of element - stiffness_type_id
      /// </summary>
      public Dictionary<int, int> stiffness_type_id { get; private set; } = new Dictionary<int, int>();
      public void ReadStiffness_type_id(int[] header_array, Byte[] array, int pozition_table, int pozition_number)
      {
        int tab = header_array[pozition_table];
        int num = header_array[pozition_number];
        // With a zero offset the existing dictionary is kept. Entries are taken as 4 bytes each.
        if (tab > 0)
          stiffness_type_id = Functions.ConvertByteToDictionaryInt(array.Skip(tab).Take(num * 4).ToArray());
      }
    }
  }
}
