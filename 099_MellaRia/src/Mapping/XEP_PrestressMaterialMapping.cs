/*
 * Builds one EC2 prestress steel material in the shared model for each prestress material in the
 * material data, in list order. Elastic, thermal and strength values are copied across unchanged.
 * Integer and string codes are turned into model enums by the private mappers, and both the
 * compacted-strand flag and the wire count are read from the material name. An unknown type,
 * production or surface code throws, which stops the run partway, so materials already added stay
 * in the model.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

using SyneLin.OpenModel;
using SyneLin.OpenModel.Material;
using XEP_EsaModelData.EmdData;
using XEP_EsaModelData.EmdData.Interface;

namespace MellaRia.Mapping
{
	class XEP_PrestressMaterialMapping : XEP_BaseIomMapping
	{
		public XEP_PrestressMaterialMapping() : base("Materials.emd")
		{
		}
		#region Overrides

		public override void Run(XEP_MappingCurrentData mapCrtData)
		{
			//Prestress materials
			List<IXEP_EmdPrestressMaterialData> prestressMaterials = XEP_EmdDir.GetData().MaterialEmdFile.GetPrestressMaterialsList();
			foreach (IXEP_EmdPrestressMaterialData emdMaterial in prestressMaterials)
			{
				MatPrestressSteelEc2 iomMaterial = new MatPrestressSteelEc2();
				iomMaterial.Name = emdMaterial.Name;
				// Only the strand type also looks at the name, to tell a compacted strand from a
				// plain one.
				iomMaterial.Type = EmdPrestressSteelTypeToIOM(emdMaterial.Type, emdMaterial.Name);
				iomMaterial.E = emdMaterial.E;
				iomMaterial.G = emdMaterial.G;
				iomMaterial.ThermalExpansion = emdMaterial.ThermalExpansion;
				iomMaterial.UnitMass = emdMaterial.UnitMass;
				iomMaterial.Poisson = emdMaterial.Poisson;
				iomMaterial.SpecificHeat = emdMaterial.SpecificHeat;
				iomMaterial.ThermalConductivity = emdMaterial.ThermalConductivity;
				iomMaterial.Diameter = emdMaterial.Diameter;
				iomMaterial.Area = emdMaterial.Area;
				iomMaterial.Fpk = emdMaterial.fpk;
				iomMaterial.Fp01k = emdMaterial.fp01k;
				iomMaterial.Epsuk = emdMaterial.eps_uk;
				iomMaterial.SurfaceCharacteristic = EmdSurfaceCharToIOM(emdMaterial.SurfaceChar);
				iomMaterial.Production = EmdProductionTypeToIOM(emdMaterial.Production);
				iomMaterial.DiagramType = EmdDiagramTypeToIOM(emdMaterial.TypeULSDiagram);
				// The wire count comes only from the name, since no other material field carries
				// it.
				iomMaterial.NumberOfWires = GetNumberOfWires(emdMaterial.Name);
				mapCrtData.m_iom.AddObject(iomMaterial);
			}
		}


		/// <summary>
		/// Returns the first run of digits after the first capital S, or 1 when the name is empty,
		/// has no S, ends with S, or has no digits after it. For example, "Y1860S7-15.7" leaves
		/// "7-15.7", so the result is 7. A digit run too large for Int32 makes Int32.Parse throw.
		/// </summary>
		private  int GetNumberOfWires(string matName)
		{
			if (string.IsNullOrEmpty(matName))
				return 1;
			int iS = matName.IndexOf("S");
			if (iS == -1 || iS == matName.Length - 1)
				return 1;
			int numOfWires = 1;
			string newStr = matName.Substring(iS + 1);
			Match result = Regex.Match(newStr, @"(\d+)");
			if (result.Success)
			{
				numOfWires = Int32.Parse(result.Groups[1].Value);
			}
			return numOfWires;
		}
		/// <summary>
		/// Maps the stored type name to the model enum. The match is exact and case-sensitive, and
		/// any other string throws.
		/// </summary>
		PrestressSteelType EmdPrestressSteelTypeToIOM(string prestressSteelType, string matName)
		{
			switch (prestressSteelType)
			{
				case "ePlainRoundWire":
					return PrestressSteelType.ePlainRoundWire;
				case "eDeformedWire":
					return PrestressSteelType.eDeformedWire;
				case "eStrand":
					return IsCompactedStrand( matName )?PrestressSteelType.eCompactedStrand:PrestressSteelType.eStrand;
				case "ePlainRoundBar":
					return PrestressSteelType.ePlainRoundBar;
				case "eDeformedBar":
					return PrestressSteelType.eDeformedBar;
			}
			throw new Exception("Invalid prestress type!");
		}

		/// <summary>
		/// True only when the character just before the first hyphen is a capital G. For example,
		/// "Y1860S7G-15.2" gives "G-15.2", which is compacted. A name with no hyphen counts as a
		/// plain strand.
		/// </summary>
		bool IsCompactedStrand(string matName)
		{
			if (string.IsNullOrEmpty(matName))
				return false;
			int iC = matName.IndexOf("-");
			if (iC == -1)
				return false;
			return matName.Substring( iC - 1).StartsWith("G");
		}

		/// <summary>
		/// Any code other than elastic or horizontal falls to the inclined diagram instead of
		/// throwing, unlike the other mappers here.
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


		/// <summary>
		/// Production codes 0 to 4 map by position to the five enum values; any other code throws.
		/// </summary>
		ProductionType EmdProductionTypeToIOM(int production)
		{
			switch (production)
			{
				case 0:
					return ProductionType.eNwNr;
				case 1:
					return ProductionType.eNwR;
				case 2:
					return ProductionType.eNwDr;
				case 3:
					return ProductionType.eWeR;
				case 4:
					return ProductionType.eWeDr;
			}
			throw new Exception("Invalid production type!");
		}
		/// <summary>
		/// Surface codes are matched against the data-side constants, and any other value throws.
		/// </summary>
		SurfaceCharacteristicType EmdSurfaceCharToIOM(int surfaceChar)
		{			
			switch (surfaceChar)
			{
				case (int)XEP_EmdValues.ReinfBarSurface.ePlain:
					return SurfaceCharacteristicType.eBond_PlainBar;
				case (int)XEP_EmdValues.ReinfBarSurface.eDeformed:
					return SurfaceCharacteristicType.eBond_DeformedBar;
				case (int)XEP_EmdValues.ReinfBarSurface.ePrestress7wires:
					return SurfaceCharacteristicType.eBond_7wirePrestress;
			}
			throw new Exception("Invalid surface characteristic type!");
		}
		#endregion
	}
}
