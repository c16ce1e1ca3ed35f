// Stands in for the EMD files of the host program's section data library (XEP_EsaModelData): each
// reads its file of an EMD folder (see XEP_EmdXmlFile.EmdXml) and gives the items of one section.
// Items of the section-dependent files carry the section's ID in a "Section" attribute.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Xml.Linq;
using XEP_EmdXmlFile;
using XEP_EsaModelData.EmdData.Inputs;
using XEP_EsaModelData.EmdData.Interface;

namespace XEP_EsaModelData.EmdData.File
{
	public class XEP_EmdInternalForcesSubCombiDataItem : XEP_EmdBaseInternalForcesDataItem, IXEP_EmdInternalForcesSubCombiData
	{
		public string Name { get; set; }
	}

	public class XEP_EmdInternalForcesDataItem : IXEP_EmdInternalForcesData
	{
		public long ID { get; set; }
		public int IsCritical { get; set; }
		public List<IXEP_EmdInternalForcesSubCombiData> InternalForceSubCombiData { get; } = new List<IXEP_EmdInternalForcesSubCombiData>();
	}

	public class XEP_EmdSLSInternalForcesDataItem : XEP_EmdInternalForcesDataItem, IXEP_EmdSLSInternalForcesData
	{
		public string SetName { get; set; }

		public string Name() => SetName;
	}

	public class XEP_ShapeIOItem : IXEP_ShapeIO
	{
		public string RefMaterial { get; set; }
		public IList<Point> Shape { get; set; } = new List<Point>();
	}

	public class XEP_ShapesIOItem : IXEP_ShapesIO
	{
		public List<IXEP_ShapeIO> Shapes { get; } = new List<IXEP_ShapeIO>();
	}

	public class XEP_StirrupZoneIOItem : IXEP_StirrupZoneIO
	{
		public List<List<Point>> Shapes { get; } = new List<List<Point>>();
		public List<bool> TorsionInfo { get; } = new List<bool>();
		public string RefMaterial { get; set; }
		public int Multiply { get; set; }
		public double StirrupDiameter { get; set; }
		public double Mandrel { get; set; }
		public double Spacing { get; set; }
	}

	/// <summary>Base of the files: the folder's file and the section the items are taken for.</summary>
	public abstract class XEP_EmdFile
	{
		protected XEP_EmdFile(string folder, eEMDFiles file, long sectionID)
		{
			Root = EmdXml.Root(folder, file + ".emd");
			SectionID = sectionID;
		}

		protected XElement Root { get; }

		protected long SectionID { get; }

		/// <summary>The elements of the given name that belong to the section (all when they name none).</summary>
		protected IEnumerable<XElement> OfSection(string name, long sectionID)
		{
			return EmdXml.Elements(Root, name).Where(e => e.Attribute("Section") == null || long.Parse(e.Attribute("Section").Value, CultureInfo.InvariantCulture) == sectionID);
		}
	}

	/// <summary>Place.emd: the sections (Section elements with ID and, for sections of one beam, the Beam they share).</summary>
	public class XEP_PlaceFile : XEP_EmdFile
	{
		public XEP_PlaceFile(string folder) : base(folder, eEMDFiles.Place, -1)
		{
		}

		public List<IXEP_EmdSectionData> GetSectionsData()
		{
			return EmdXml.Elements(Root, "Section").Select(e => (IXEP_EmdSectionData)EmdXml.Read<XEP_EmdSectionDataItem>(e)).ToList();
		}

		/// <summary>The beam of a section: its Beam attribute, else the section itself.</summary>
		internal long GetBeam(XEP_EmdSectionDataItem section)
		{
			XElement element = EmdXml.Elements(Root, "Section").First(e => EmdXml.Read<XEP_EmdSectionDataItem>(e).ID == section.ID);
			XAttribute beam = element.Attribute("Beam");
			return beam == null ? section.ID : long.Parse(beam.Value, CultureInfo.InvariantCulture);
		}
	}

	/// <summary>Materials.emd: Concrete, Reinforcement and Prestress elements, each with its ID and Name.</summary>
	public class XEP_MaterialEmdFile : XEP_EmdFile
	{
		public XEP_MaterialEmdFile(string folder) : base(folder, eEMDFiles.Materials, -1)
		{
		}

		public List<IXEP_EmdConcreteMaterialData> GetConcreteMaterialsList()
		{
			return EmdXml.Elements(Root, "Concrete").Select(e => (IXEP_EmdConcreteMaterialData)EmdXml.Read<XEP_EmdConcreteMaterialDataItem>(e)).ToList();
		}

		public List<IXEP_EmdReinforcementMaterialData> GetReinforcementMaterialsList()
		{
			return EmdXml.Elements(Root, "Reinforcement").Select(e => (IXEP_EmdReinforcementMaterialData)EmdXml.Read<XEP_EmdReinforcementMaterialDataItem>(e)).ToList();
		}

		public List<IXEP_EmdPrestressMaterialData> GetPrestressMaterialsList()
		{
			return EmdXml.Elements(Root, "Prestress").Select(e => (IXEP_EmdPrestressMaterialData)EmdXml.Read<XEP_EmdPrestressMaterialDataItem>(e)).ToList();
		}

		/// <summary>Name of the material referred to by its ID or by its name; null when none is.</summary>
		public string GetMaterialName4MaterialIDOrName(string refMaterial)
		{
			XElement material = Root?.Elements().FirstOrDefault(e => (string)e.Attribute("ID") == refMaterial)
				?? Root?.Elements().FirstOrDefault(e => (string)e.Attribute("Name") == refMaterial);
			return (string)material?.Attribute("Name");
		}
	}

	/// <summary>CrossSection.emd: the root's FormCode and the section's Shape elements (RefMaterial, Shape points).</summary>
	public class XEP_CrossSectionFile : XEP_EmdFile
	{
		public XEP_CrossSectionFile(string folder, long sectionID) : base(folder, eEMDFiles.CrossSection, sectionID)
		{
		}

		public int GetFormCode()
		{
			XAttribute formCode = Root?.Attribute("FormCode");
			return formCode == null ? 0 : int.Parse(formCode.Value, CultureInfo.InvariantCulture);
		}

		public IXEP_ShapesIO GetShapes()
		{
			var shapes = new XEP_ShapesIOItem();
			shapes.Shapes.AddRange(OfSection("Shape", SectionID).Select(e => (IXEP_ShapeIO)EmdXml.Read<XEP_ShapeIOItem>(e)));
			return shapes;
		}
	}

	/// <summary>Reinforcement.emd: Bar elements and a StirrupZone with its Shape elements (Points, Torsion).</summary>
	public class XEP_ReinforcementFile : XEP_EmdFile
	{
		public XEP_ReinforcementFile(string folder, long sectionID) : base(folder, eEMDFiles.Reinforcement, sectionID)
		{
		}

		/// <summary>The bars of a section (-1: of the present section).</summary>
		public List<IXEP_BarIO> GetBars(int sectionID)
		{
			return OfSection("Bar", sectionID == -1 ? SectionID : sectionID).Select(e => (IXEP_BarIO)EmdXml.Read<XEP_BarIOItem>(e)).ToList();
		}

		public IXEP_StirrupZoneIO GetStirrupZoneIO()
		{
			XElement element = OfSection("StirrupZone", SectionID).FirstOrDefault();
			XEP_StirrupZoneIOItem zone = EmdXml.Read<XEP_StirrupZoneIOItem>(element);
			foreach (XElement shape in EmdXml.Elements(element, "Shape"))
			{
				zone.Shapes.Add(EmdXml.Points((string)shape.Attribute("Points") ?? ""));
				zone.TorsionInfo.Add((bool)EmdXml.Parse((string)shape.Attribute("Torsion") ?? "0", typeof(bool)));
			}
			return zone;
		}
	}

	/// <summary>Load.emd: the LoadCombi elements (a new list at each call).</summary>
	public class XEP_LoadFile : XEP_EmdFile
	{
		public XEP_LoadFile(string folder) : base(folder, eEMDFiles.Load, -1)
		{
		}

		public List<IXEP_EmdLoadCombiData> GetLoad()
		{
			return EmdXml.Elements(Root, "LoadCombi").Select(e => (IXEP_EmdLoadCombiData)EmdXml.Read<XEP_EmdLoadCombiDataItem>(e)).ToList();
		}
	}

	/// <summary>InternalForces.emd: Forces elements (ID, IsCritical) of the section with their SubCombi elements.</summary>
	public class XEP_InternalForcesFile : XEP_EmdFile
	{
		public XEP_InternalForcesFile(string folder, long sectionID) : this(folder, eEMDFiles.InternalForces, sectionID)
		{
		}

		protected XEP_InternalForcesFile(string folder, eEMDFiles file, long sectionID) : base(folder, file, sectionID)
		{
		}

		/// <summary>The forces in a section (-1: in the present section).</summary>
		public List<IXEP_EmdInternalForcesData> GetInternalForces(int sectionID = -1)
		{
			return OfSection("Forces", sectionID == -1 ? SectionID : sectionID).Select(e => (IXEP_EmdInternalForcesData)Read<XEP_EmdInternalForcesDataItem>(e)).ToList();
		}

		protected static T Read<T>(XElement element) where T : XEP_EmdInternalForcesDataItem, new()
		{
			T forces = EmdXml.Read<T>(element);
			forces.InternalForceSubCombiData.AddRange(EmdXml.Elements(element, "SubCombi").Select(s => (IXEP_EmdInternalForcesSubCombiData)EmdXml.Read<XEP_EmdInternalForcesSubCombiDataItem>(s)));
			return forces;
		}
	}

	/// <summary>SLSInternalForces.emd: as InternalForces.emd, each Forces element naming its set (SetName).</summary>
	public class XEP_SLSInternalForcesFile : XEP_InternalForcesFile
	{
		public XEP_SLSInternalForcesFile(string folder, long sectionID) : base(folder, eEMDFiles.SLSInternalForces, sectionID)
		{
		}

		public new List<IXEP_EmdSLSInternalForcesData> GetInternalForces(int sectionID = -1)
		{
			return OfSection("Forces", sectionID == -1 ? SectionID : sectionID).Select(e => (IXEP_EmdSLSInternalForcesData)Read<XEP_EmdSLSInternalForcesDataItem>(e)).ToList();
		}
	}

	/// <summary>Setup.emd: the values as attributes of the root.</summary>
	public class XEP_SetupFile : XEP_EmdFile
	{
		public XEP_SetupFile(string folder) : base(folder, eEMDFiles.Setup, -1)
		{
		}

		public IXEP_EmdSetupData GetSetupData() => EmdXml.Read<XEP_EmdSetupDataItem>(Root);
	}

	/// <summary>SetupNA.emd: the values as attributes of the root.</summary>
	public class XEP_SetupNAFile : XEP_EmdFile
	{
		public XEP_SetupNAFile(string folder) : base(folder, eEMDFiles.SetupNA, -1)
		{
		}

		public IXEP_EmdSetupNAData GetSetupNAData() => EmdXml.Read<XEP_EmdSetupNADataItem>(Root);
	}

	/// <summary>MemberDataFromSetup.emd: MemberType, DesignWorkingLife (days) and the member data on the root, CorrosionAttack and CreepSetup elements.</summary>
	public class XEP_MemberDataFromSetupFile : XEP_EmdFile
	{
		public XEP_MemberDataFromSetupFile(string folder) : base(folder, eEMDFiles.MemberDataFromSetup, -1)
		{
		}

		public int GetMemberType() => RootValue("MemberType");

		public int GetDesignWorkingLife() => RootValue("DesignWorkingLife");

		public IXEP_MemberDataFromSetupData GetMemberDataFromSetupData() => EmdXml.Read<XEP_MemberDataFromSetupDataItem>(Root);

		public IXEP_CorrosionAttack GetCorrosionAttack() => EmdXml.Read<XEP_CorrosionAttackItem>(EmdXml.Elements(Root, "CorrosionAttack").FirstOrDefault());

		public IXEP_CreepSetupData GetCreepSetupData() => EmdXml.Read<XEP_CreepSetupDataItem>(EmdXml.Elements(Root, "CreepSetup").FirstOrDefault());

		private int RootValue(string name)
		{
			XAttribute value = Root?.Attribute(name);
			return value == null ? 0 : int.Parse(value.Value, CultureInfo.InvariantCulture);
		}
	}

	/// <summary>CheckSettings.emd: the check flags as attributes of the root.</summary>
	public class XEP_CheckSettingsFile : XEP_EmdFile
	{
		public XEP_CheckSettingsFile(string folder) : base(folder, eEMDFiles.CheckSettings, -1)
		{
		}

		public IXEP_EmdCheckSettingsData GetCheckSettingsData() => EmdXml.Read<XEP_EmdCheckSettingsDataItem>(Root);
	}

	/// <summary>Tendons.emd: TendonBar elements (SectionID, TendonSectionID, TendonLink, X, Y).</summary>
	public class XEP_TendonFile : XEP_EmdFile
	{
		public XEP_TendonFile(string folder) : base(folder, eEMDFiles.Tendons, -1)
		{
		}

		public List<IXEP_TendonBarIO> GetTendonBars()
		{
			return EmdXml.Elements(Root, "TendonBar").Select(e => (IXEP_TendonBarIO)EmdXml.Read<XEP_TendonBarIOItem>(e)).ToList();
		}
	}

	/// <summary>TendonGeom.emd of a tendon's folder: its values as attributes of the root.</summary>
	public class XEP_TendonGeomFile : XEP_EmdFile
	{
		public XEP_TendonGeomFile(string folder) : base(folder, eEMDFiles.TendonGeom, -1)
		{
		}

		public IXEP_TendonGeomData GetTendonData() => EmdXml.Read<XEP_TendonGeomDataItem>(Root);
	}

	/// <summary>TendonStresses.emd of a tendon's folder: Stress elements (SectionID, LcID, FinalStress).</summary>
	public class XEP_TendonStressesFile : XEP_EmdFile
	{
		public XEP_TendonStressesFile(string folder) : base(folder, eEMDFiles.TendonStresses, -1)
		{
		}

		public List<IXEP_TendonStressData> GetTendonStresses()
		{
			return EmdXml.Elements(Root, "Stress").Select(e => (IXEP_TendonStressData)EmdXml.Read<XEP_TendonStressDataItem>(e)).ToList();
		}
	}

	/// <summary>The files of an EMD folder as seen for one section.</summary>
	public class XEP_EmdData
	{
		public XEP_EmdData(string folder, long sectionID)
		{
			PlaceFile = new XEP_PlaceFile(folder);
			MaterialEmdFile = new XEP_MaterialEmdFile(folder);
			CrossSectionFile = new XEP_CrossSectionFile(folder, sectionID);
			ReinforcementFile = new XEP_ReinforcementFile(folder, sectionID);
			LoadFile = new XEP_LoadFile(folder);
			InternalForcesFile = new XEP_InternalForcesFile(folder, sectionID);
			SLSInternalForcesFile = new XEP_SLSInternalForcesFile(folder, sectionID);
			SetupFile = new XEP_SetupFile(folder);
			SetupNAFile = new XEP_SetupNAFile(folder);
			MemberDataFromSetupFile = new XEP_MemberDataFromSetupFile(folder);
			CheckSettingsFile = new XEP_CheckSettingsFile(folder);
			TendonFile = new XEP_TendonFile(folder);
		}

		public XEP_PlaceFile PlaceFile { get; }
		public XEP_MaterialEmdFile MaterialEmdFile { get; }
		public XEP_CrossSectionFile CrossSectionFile { get; }
		public XEP_ReinforcementFile ReinforcementFile { get; }
		public XEP_LoadFile LoadFile { get; }
		public XEP_InternalForcesFile InternalForcesFile { get; }
		public XEP_SLSInternalForcesFile SLSInternalForcesFile { get; }
		public XEP_SetupFile SetupFile { get; }
		public XEP_SetupNAFile SetupNAFile { get; }
		public XEP_MemberDataFromSetupFile MemberDataFromSetupFile { get; }
		public XEP_CheckSettingsFile CheckSettingsFile { get; }
		public XEP_TendonFile TendonFile { get; }
	}

	/// <summary>The files of a tendon's folder.</summary>
	public class XEP_EmdTendon
	{
		public XEP_EmdTendon(string folder)
		{
			TendonGeomFile = new XEP_TendonGeomFile(folder);
			MaterialEmdFile = new XEP_MaterialEmdFile(folder);
			TendonStressesFile = new XEP_TendonStressesFile(folder);
		}

		public XEP_TendonGeomFile TendonGeomFile { get; }
		public XEP_MaterialEmdFile MaterialEmdFile { get; }
		public XEP_TendonStressesFile TendonStressesFile { get; }
	}
}
