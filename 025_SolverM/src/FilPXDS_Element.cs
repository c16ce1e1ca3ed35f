/*
 * Holds the 2D element tables read from binary data. Stiffness, eccentricity and laminate-unit
 * records are keys mapped to 1-based ids, and subsoil records are keyed by their 1-based position.
 * Per-element dictionaries point each element at one of those ids. Every reader takes
 * header_array, which holds table offsets, counts and record sizes, plus the raw byte array, and
 * slices records out of it. The type-id readers replace their dictionary only when the header
 * offset is positive, and releases are appended to a list the caller supplies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolverMc;
namespace SolverM
{
  public partial class FilPXDS // Seçení 15.1
  {
/// <summary>
/// Hmotnoné vlastnosti 2D elementu
/// </summary>
    public partial class Element_2D
    {
      /// <summary>
      /// Stiffness of 2D elements - shell
      /// </summary>
      public Dictionary<FilPXDS.Elements_2D.Stiffness, int> stiffness { get; private set; } = new Dictionary<FilPXDS.Elements_2D.Stiffness, int>( new Elements_2D.Stiffness.StiffnessComparer());
      /// <summary>
      /// Entries are read as 4 bytes each, unlike the 8-byte entries of the pair-based readers
      /// below. With offset 0, the existing dictionary is kept, which starts out empty.
      /// </summary>
      public void ReadStiffness_type_id(int[] header_array, Byte[] array, int pozition_table, int pozition_number)
      {
        int tab = header_array[pozition_table];
        int num = header_array[pozition_number];
        if (tab > 0)
          stiffness_type_id = Functions.ConvertByteToDictionaryInt(array.Skip(tab).Take(num * 4).ToArray());
      }
      /// <summary>
      /// Type id of element - stiffness_type_id
      /// </summary>
      public Dictionary<int, int> stiffness_type_id { get; private set; } = new Dictionary<int, int>();
      /// <summary>
      /// Změna id tuhosti ve stiffness_type_id
      /// </summary>
      /// <param name="original_id">původní id</param>
      /// <param name="new_id">nové id</param>
      public void ChangeStiffnessTypeId(int original_id, int new_id)
      {
        // Loops over a snapshot of the keys so values can be reassigned inside the loop. Every
        // element holding original_id moves to new_id; if none match, the dictionary stays as it
        // is.
        foreach (int key in stiffness_type_id.Keys.ToList())
          if (stiffness_type_id[key] == original_id)
            stiffness_type_id[key] = new_id;
      }
      /// <summary>
      /// Support - podepřeni 2D elementu // Seçení 15.1
      /// </summary>
      public Dictionary<int, Elements_2D.Subsoil> subsoil { get; private set; } = new Dictionary<int, FilPXDS.Elements_2D.Subsoil>(); //  Seçení 15.1
      /// <summary>
      /// Record i starts at tab + i * record_size and is stored under key i + 1. There is no offset
      /// check here, and a second call throws on the duplicate keys.
      /// </summary>
      public void ReadSubsoil(int[] header_array, Byte[] array, VelkaData.model_type model_type)
      {
        int record_size = header_array[FilPXDS.Header.e_ix.PX_2D_SUBS_BYTE.GetHashCode()];
        int tab = header_array[FilPXDS.Header.e_ix.PX_2D_SUBS_TAB.GetHashCode()];
        int count = header_array[FilPXDS.Header.e_ix.PX_2D_SUBS_POC.GetHashCode()];
        for (int index = 0; index < count; ++index)
          subsoil.Add(index + 1, new FilPXDS.Elements_2D.Subsoil(model_type, array, tab + index * record_size, index + 1));
      }
      /// <summary>
      /// Type id of element - subsoil_type_id
      /// </summary>
      public Dictionary<int, int> subsoil_type_id { get; private set; } = new Dictionary<int, int>();
      public void ReadSubsoil_type_id(int[] header_array, Byte[] array, int pozition_table, int pozition_number)
      {
        int tab = header_array[pozition_table];
        int num = header_array[pozition_number];
        if (tab > 0)
          subsoil_type_id = Functions.ConvertByteToDictionaryIntInt(array.Skip(tab).Take(num * 8).ToArray());
      }
      /// <summary>
      /// Each record_size slice is copied into its own array and appended to ven, so repeated calls
      /// keep adding to the caller's list.
      /// </summary>
      public void ReadRelease(int[] header_array, Byte[] array, VelkaData.model_type model_type, List<Elements_2D.Release> ven)
      {
        byte[] input_data;
        int record_size = header_array[FilPXDS.Header.e_ix.PX_2D_REL_BYTE.GetHashCode()];
        int tab = header_array[FilPXDS.Header.e_ix.PX_2D_REL_TAB.GetHashCode()];
        int count = header_array[FilPXDS.Header.e_ix.PX_2D_REL_POC.GetHashCode()];
        for (int index = 0; index < count; ++index)
        {
          input_data = array.Skip(tab + index * record_size).Take(record_size).ToArray();
          ven.Add(new FilPXDS.Elements_2D.Release(model_type, input_data));
        }
      }
      /// <summary>
      /// Type id of element - eccentricity_type_id
      /// </summary>
      public Dictionary<int, int> eccentricity_type_id { get; private set; } = new Dictionary<int, int>();
      /// <summary>
      /// Type id of element - release_type_id
      /// </summary>
      public Dictionary<int, int> release_type_id { get; private set; } = new Dictionary<int, int>();
      public void ReadRelease_type_id(int[] header_array, Byte[] array, int pozition_table, int pozition_number)
      {
        int tab = header_array[pozition_table];
        int num = header_array[pozition_number];
        if (tab > 0)
          release_type_id = Functions.ConvertByteToDictionaryIntInt(array.Skip(tab).Take(num * 8).ToArray());
      }
      /// <summary>
      /// Eccentricity - Excentricita 2D elementu
      /// </summary>
      public Dictionary<FilPXDS.Elements_2D.Eccentricity, int> eccentricity { get; private set; } = new Dictionary<FilPXDS.Elements_2D.Eccentricity, int>( new Elements_2D.Eccentricity.EccentricityComparer()); //  Seçení 17
      /// <summary>
      /// Each record is a key whose value is its 1-based position. The dictionary uses
      /// EccentricityComparer, so two records the comparer treats as equal make Add throw.
      /// </summary>
      public void ReadEccentricity(int[] header_array, Byte[] array, VelkaData.model_type model_type)
      {
        int record_size = header_array[FilPXDS.Header.e_ix.PX_2D_EXC_BYTE.GetHashCode()];
        int tab = header_array[FilPXDS.Header.e_ix.PX_2D_EXC_TAB.GetHashCode()];
        int count = header_array[FilPXDS.Header.e_ix.PX_2D_EXC_POC.GetHashCode()];
        for (int index = 0; index < count; ++index)
          eccentricity.Add(new FilPXDS.Elements_2D.Eccentricity(model_type, array, tab + index * record_size), index + 1);
      }
      /// <summary>
      /// Type id of element - eccentricity_type_id
      /// </summary>
      public void ReadEccentricity_type_id(int[] header_array, Byte[] array, int pozition_table, int pozition_number)
      {
        int tab = header_array[pozition_table];
        int num = header_array[pozition_number];
        if (tab > 0)
          eccentricity_type_id = Functions.ConvertByteToDictionaryIntInt(array.Skip(tab).Take(num * 8).ToArray());
      }
      /// <summary>
      /// Unit are of laminate - jednotková plocha lamely
      /// </summary>
      public Dictionary<FilPXDS.Elements_2D.LaminateUnit, int> laminate_sigma_unit { get; private set; } = new Dictionary<FilPXDS.Elements_2D.LaminateUnit, int>( new Elements_2D.LaminateUnit.LaminateUnitComparer());
      /// <summary>
      /// Type id of element - laminate_sigma_unit_type_id
      /// </summary>
      public Dictionary<int, int> laminate_sigma_unit_type_id { get; private set; } = new Dictionary<int, int>();

      /// <summary>
      /// Non palanar element ids - nerovinné elementy
      /// </summary>
      public List<int> non_planar_element { get; private set; } = new List<int>();


    }
  }
}
