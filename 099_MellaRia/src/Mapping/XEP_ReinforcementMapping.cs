/*
 * Adds longitudinal bars and stirrups from the reinforcement data to the first reinforced
 * cross-section in the current data. Each bar or stirrup points to a reinforcement material found
 * in the model by name, so reinforcement materials must already be mapped before this runs, or the
 * reinforcement is skipped without notice.
 */
using SyneLin.OpenModel;
using SyneLin.OpenModel.CrossSection;
using SyneLin.OpenModel.Geometry2D;
using SyneLin.OpenModel.Material;
using System;
using System.Collections.Generic;
using System.Linq;
using XEP_EsaModelData.EmdData;
using XEP_EsaModelData.EmdData.Inputs;
using XEP_EsaModelData.EmdData.Interface;


namespace MellaRia.Mapping
{
	class XEP_ReinforcementMapping : XEP_BaseIomMapping
	{
		public XEP_ReinforcementMapping() : base("Reinforcement.emd")
		{
		}

		#region Overrides

		public override void Run(XEP_MappingCurrentData mapCrtData)
		{
			OpenModel iomModel = mapCrtData.m_iom;
			// Only the first cross-section gets reinforcement; with none present, nothing is
			// added.
			ReinforcedCrossSection rcs = mapCrtData.m_reinforcedCrossSections.FirstOrDefault();
			if (rcs == null)
				return;
			AddLongReinforcement(iomModel, rcs);
			AddStirrups(iomModel, rcs);
		}


		void AddLongReinforcement(OpenModel iomModel, ReinforcedCrossSection rcs)
		{
			List<IXEP_BarIO> bars = XEP_EmdDir.GetData().ReinforcementFile.GetBars(-1);
			foreach (IXEP_BarIO bar in bars)
			{
				//find material				
				string matName = XEP_EmdDir.GetData().MaterialEmdFile.GetMaterialName4MaterialIDOrName(bar.RefMaterial);
				MatReinforcement material = iomModel.MatReinforcement.FirstOrDefault(mat => mat.Name == matName);
				// A bar whose material name is not in the model is dropped silently, and the rest
				// are still added.
				if (material == null)
					continue;

				//create Reinforced bar
				ReinforcedBar newBar = new ReinforcedBar()
				{
					Material = new ReferenceElement(material),
					Point = new Point2D() { X = bar.X, Y = bar.Y },
					Diameter = bar.D,
				};
				rcs.Bars.Add(newBar);				
			}			
		}

		void AddStirrups(OpenModel iomModel, ReinforcedCrossSection rcs)
		{
			IXEP_StirrupZoneIO zone = XEP_EmdDir.GetData().ReinforcementFile.GetStirrupZoneIO();
			// Each shape needs its own torsion flag, matched by index. No shapes, or a count
			// mismatch, adds no stirrups at all.
			if(zone.Shapes.Count == 0 || zone.Shapes.Count != zone.TorsionInfo.Count) 
				return;
			string matName = XEP_EmdDir.GetData().MaterialEmdFile.GetMaterialName4MaterialIDOrName(zone.RefMaterial);
			MatReinforcement material = iomModel.MatReinforcement.FirstOrDefault(mat => mat.Name == matName);
			if (material == null)
				return;
			for(int i = 0; i < zone.Shapes.Count; i++)
			{
				// Each shape is added Multiply times. For example, 2 shapes with Multiply 3 give 6
				// stirrups, and a Multiply of 0 or less gives none.
				for(int m = 0; m < zone.Multiply; m++)
				{
					//create Stirrup
					bool isClosed = Common.GeomHelper.IsClosedContour( zone.Shapes[i] );
					PolyLine2D contour = Common.GeomHelper.GetPolyLine2D(zone.Shapes[i]);
					Stirrup iomStirrup = new Stirrup()
					{
						Diameter = zone.StirrupDiameter,
						DiameterOfMandrel = zone.Mandrel,
						Material = new ReferenceElement(material),
						Distance = zone.Spacing,
						IsClosed = isClosed,
						TorsionCheck = zone.TorsionInfo[i],
						ShearCheck = true,
						Geometry = contour,
					};
					rcs.Stirrups.Add(iomStirrup);
				}
			}
		}

		#endregion
	}
}
