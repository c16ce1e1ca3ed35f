/*
 * Builds one EC2 reinforcement material in the shared model for each reinforcement material in the
 * material data. XEP_ReinforcementMapping later finds these by name when it attaches bars and
 * stirrups. Values are copied across, and integer codes for surface, type, fabrication and diagram
 * are turned into model enums. The class is parsed from its name. An unrecognised code or class
 * name throws and stops the loop, except for the diagram type, which has a default.
 */
using SyneLin.OpenModel.Material;
using System;
using System.Collections.Generic;
using XEP_EsaModelData.EmdData;
using XEP_EsaModelData.EmdData.Inputs;

namespace MellaRia.Mapping
{
	class XEP_ReinforcementMaterialMapping : XEP_BaseIomMapping
	{
		public XEP_ReinforcementMaterialMapping() : base("Materials.emd")
		{
		}

		#region Overrides

		public override void Run(XEP_MappingCurrentData mapCrtData)
		{
			//Reinforcement materials
			List<IXEP_EmdReinforcementMaterialData> reinfMaterials = XEP_EmdDir.GetData().MaterialEmdFile.GetReinforcementMaterialsList();
			foreach (IXEP_EmdReinforcementMaterialData emdMaterial in reinfMaterials)
			{
				MatReinforcementEc2 iomMaterial = new MatReinforcementEc2();
				iomMaterial.Name = emdMaterial.Name;
				iomMaterial.E = emdMaterial.Es;
				iomMaterial.G = emdMaterial.G;
				iomMaterial.ThermalExpansion = emdMaterial.ThermalExpansion;
				iomMaterial.UnitMass = emdMaterial.UnitMass;
				iomMaterial.Poisson = emdMaterial.Poisson;
				iomMaterial.SpecificHeat = emdMaterial.SpecificHeat;
				iomMaterial.ThermalConductivity = emdMaterial.ThermalConductivity;
				iomMaterial.BarSurface = EmdBarSurfaceToIOM(emdMaterial.BarSurface);
				iomMaterial.Fyk = emdMaterial.fyk;
				iomMaterial.CoeffFtkByFyk = emdMaterial.k;
				iomMaterial.Epsuk = emdMaterial.eps_uk;
				iomMaterial.Ftk = emdMaterial.ftk;
				// Enum.Parse is case-sensitive and throws ArgumentException for an unknown name. A
				// numeric string is accepted even if no member has that value.
				iomMaterial.Class = (ReinfClass)Enum.Parse(typeof(ReinfClass), emdMaterial.Class);
				iomMaterial.Type = EmdReinfTypeToIOM(emdMaterial.Reinforcement_Type);
				iomMaterial.Fabrication = EmdReinfFabricationToIOM(emdMaterial.Fabrication);
				iomMaterial.DiagramType = EmdDiagramTypeToIOM(emdMaterial.TypeULSDiagram);
				mapCrtData.m_iom.AddObject(iomMaterial);
			}
		}

		/// <summary>
		/// Codes 0 and 1 are cast directly, so this relies on the model enum having the same
		/// numeric values. Any other code throws.
		/// </summary>
		private ReinfBarSurface EmdBarSurfaceToIOM(int barSurface)
		{
			switch (barSurface)
			{
				case 0:
				case 1:
					return (ReinfBarSurface)barSurface;
			}
			throw new Exception("Invalid bar surface!");
		}
		/// <summary>
		/// Only hot-rolled and cold fabrication codes are accepted; any other value throws.
		/// </summary>
		ReinfFabrication EmdReinfFabricationToIOM(int reinfFabrication)
		{
			switch (reinfFabrication)
			{
				case (int)XEP_EmdValues.ReinfFabrication.eHotRolled:
					return ReinfFabrication.eHotRolled;
				case (int)XEP_EmdValues.ReinfFabrication.eCold:
					return ReinfFabrication.eCold;
			}
			throw new Exception("Invalid reinf fabrication!");
		}
		/// <summary>
		/// Four reinforcement forms are recognised through the data-side constants; any other value
		/// throws.
		/// </summary>
		ReinfType EmdReinfTypeToIOM(int reinfType)
		{			
			switch (reinfType)
			{
				case (int)XEP_EmdValues.ReinfType.eBar:
					return ReinfType.eBar;
				case (int)XEP_EmdValues.ReinfType.eCoil:
					return ReinfType.eCoil;
				case (int)XEP_EmdValues.ReinfType.eMesh:
					return ReinfType.eMesh;
				case (int)XEP_EmdValues.ReinfType.eType46:
					return ReinfType.eType46;
			}
			throw new Exception("Invalid reinf type!");
		}

		/// <summary>
		/// As in the prestress mapping, any code other than elastic or horizontal becomes the
		/// inclined diagram.
		/// </summary>
		ReinfDiagramType EmdDiagramTypeToIOM(int diagramType)
		{
			switch (diagramType)
			{
				default:
					return ReinfDiagramType.eIncliend;
				case (int)XEP_EmdValues.ReinfDiagramType.eElatic:
					return ReinfDiagramType.eElatic;
				case (int)XEP_EmdValues.ReinfDiagramType.eHorizontal:
					return ReinfDiagramType.eHorizontal;
			};
		}
		#endregion
	}
}
