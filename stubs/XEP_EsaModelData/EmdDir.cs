// Stands in for the EMD folder manager of the host program's section data library (XEP_EmdDir,
// global namespace), the factory of its items, its maths helpers (XEP_CommonLibrary.Math) and its
// combination kind converter (XEP_SectionCheckCommonLibrary): one folder is open at a time, and
// GetData gives the folder's files as seen for the present section.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using XEP_EsaModelData.EmdData.File;
using XEP_EsaModelData.EmdData.Interface;

public class XEP_EmdDir
{
	private static readonly XEP_EmdDir instance = new XEP_EmdDir();

	private string folder;
	private XEP_EmdData data;

	public static XEP_EmdDir Instance => instance;

	/// <summary>Opens the EMD folder; its first section is the present one.</summary>
	public void CreateParallel(string emdFolder)
	{
		folder = emdFolder;
		data = null;
		List<IXEP_EmdSectionData> sections = new XEP_PlaceFile(folder).GetSectionsData();
		data = new XEP_EmdData(folder, sections.Count > 0 ? sections[0].ID : 0);
	}

	/// <summary>The files of the open folder for the present section; null while no folder is open.</summary>
	public static XEP_EmdData GetData() => instance.data;

	public static XEP_PlaceFile GetPlaceFile() => new XEP_PlaceFile(instance.folder);

	/// <summary>
	/// ID of the section whose data the section at <paramref name="sectionIdx"/> of the place file
	/// takes: the first section of its beam (-1 when there is no section at that place).
	/// </summary>
	public static int SetCurrentSectionAndGetRealForBeam(int sectionIdx)
	{
		XEP_PlaceFile place = GetPlaceFile();
		List<IXEP_EmdSectionData> sections = place.GetSectionsData();
		if (sectionIdx < 0 || sectionIdx >= sections.Count)
		{
			return -1;
		}
		long beam = place.GetBeam((XEP_EmdSectionDataItem)sections[sectionIdx]);
		return (int)sections.Select(s => (XEP_EmdSectionDataItem)s).First(s => place.GetBeam(s) == beam).ID;
	}

	/// <summary>Makes the section at <paramref name="sectionIdx"/> the present one (its data: that of the first section of its beam).</summary>
	public static void PrepareDataForSection(int sectionIdx)
	{
		int real = SetCurrentSectionAndGetRealForBeam(sectionIdx);
		if (real != -1)
		{
			instance.data = new XEP_EmdData(instance.folder, real);
		}
	}

	/// <summary>The files of a tendon (its sub-folder named by the link); null when there is none.</summary>
	public static XEP_EmdTendon GetTendon(string tendonLink)
	{
		string tendonFolder = Path.Combine(instance.folder, tendonLink ?? "");
		return string.IsNullOrEmpty(tendonLink) || !Directory.Exists(tendonFolder) ? null : new XEP_EmdTendon(tendonFolder);
	}
}

namespace XEP_EsaModelData.EmdData.Interface
{
	public static class XEP_EmdFactory
	{
		/// <summary>Forces with no parts (all zero).</summary>
		public static IXEP_EmdInternalForcesData CreateEmdInternalForcesData() => new XEP_EmdInternalForcesDataItem();
	}
}

namespace XEP_CommonLibrary.Math
{
	public static class XEP_MathUtils
	{
		/// <summary>True when the values differ by no more than the precision.</summary>
		public static bool CompareDouble(this double value, double compared, double precision)
		{
			return System.Math.Abs(value - compared) <= precision;
		}
	}
}

namespace XEP_SectionCheckCommonLibrary.Conventors
{
	/// <summary>Kind of a combination code for display: "LC" for a load case, "ULS" or "SLS" for a combination.</summary>
	public class XEP_CombiTypeConventor
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			switch ((EMD_CombiType)System.Convert.ToInt32(value, CultureInfo.InvariantCulture))
			{
				case EMD_CombiType.NONE:
					return "LC";
				case EMD_CombiType.COMBI_C3:
				case EMD_CombiType.COMBI_C4:
				case EMD_CombiType.COMBI_C5:
				case EMD_CombiType.LT_NAT_FROST:
				case EMD_CombiType.LT_NAT_HEAT:
					return "SLS";
				default:
					return "ULS";
			}
		}
	}
}
