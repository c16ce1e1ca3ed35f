using System;
using System.IO;
using RobotOM;

namespace Tests.RobotConnectionLink
{
	/// <summary>
	/// A portal frame in the stand-in analysis program (stubs/RobotOM): two HEB 200 columns (bars 1
	/// and 3) and an IPE 300 beam (bar 2) of steel S 235 on nodes 1-4, load cases DL (permanent) and
	/// LL, the beam's forces under DL; its model file in a folder of its own.
	/// </summary>
	internal sealed class RobotModel : IDisposable
	{
		public RobotModel()
		{
			Folder = Path.Combine(Path.GetTempPath(), "robot-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Folder);
			var structure = new RobotStructure();
			structure.Nodes.Create(1, 0, 0, 0);
			structure.Nodes.Create(2, 0, 0, 3);
			structure.Nodes.Create(3, 5, 0, 3);
			structure.Nodes.Create(4, 5, 0, 0);
			structure.Labels.Create(IRobotLabelType.I_LT_BAR_MATERIAL, "S 235", new RobotMaterialData { Name = "S 235", Type = IRobotMaterialType.I_MT_STEEL, E = 210e9, NU = 0.3, RO = 77010, RE = 235e6, RT = 360e6 });
			Section(structure, "HEB 200", IRobotBarSectionShapeType.I_BSST_HEB, 0.2, 0.2, 0.009, 0.015);
			Section(structure, "IPE 300", IRobotBarSectionShapeType.I_BSST_IPE, 0.3, 0.15, 0.0071, 0.0107);
			Bar(structure, 1, 1, 2, "HEB 200", IRobotObjectStructuralType.I_OST_COLUMN);
			Bar(structure, 2, 2, 3, "IPE 300", IRobotObjectStructuralType.I_OST_BEAM);
			Bar(structure, 3, 4, 3, "HEB 200", IRobotObjectStructuralType.I_OST_COLUMN);
			structure.Cases.CreateSimple(1, "DL", IRobotCaseNature.I_CN_PERMANENT);
			structure.Cases.CreateSimple(2, "LL", IRobotCaseNature.I_CN_EXPLOATATION);
			structure.Results.Bars.Forces.Set(2, 1, new RobotBarForceData { FX = -10e3, FZ = 20e3, MY = -30e3 }, new RobotBarForceData { FX = -10e3, FZ = -20e3, MY = -25e3 });
			Application = new RobotApplication(new RobotProject(Path.Combine(Folder, "frame.rtd"), structure));
		}

		public string Folder { get; }

		public RobotApplication Application { get; }

		public RobotStructure Structure => Application.Project.Structure;

		/// <summary>The link's folder beside the model (what the BIM hosting makes before the app asks).</summary>
		public string LinkFolder => Path.Combine(Folder, GALVENO.Common.DefaultFileNames.PrideZaDir + "frame");

		private static void Section(RobotStructure structure, string name, IRobotBarSectionShapeType shape, double d, double bf, double tw, double tf)
		{
			var data = new RobotBarSectionData { Name = name, ShapeType = shape, IsFromDatabase = true };
			data.SetValue(IRobotBarSectionDataValue.I_BSDV_D, d);
			data.SetValue(IRobotBarSectionDataValue.I_BSDV_BF, bf);
			data.SetValue(IRobotBarSectionDataValue.I_BSDV_TW, tw);
			data.SetValue(IRobotBarSectionDataValue.I_BSDV_TF, tf);
			data.SetValue(IRobotBarSectionDataValue.I_BSDV_RA, 0.015);
			structure.Labels.Create(IRobotLabelType.I_LT_BAR_SECTION, name, data);
		}

		private static void Bar(RobotStructure structure, int number, int start, int end, string section, IRobotObjectStructuralType type)
		{
			RobotBar bar = structure.Bars.Create(number, start, end);
			bar.StructuralType = type;
			bar.SetLabel(IRobotLabelType.I_LT_BAR_SECTION, section);
			bar.SetLabel(IRobotLabelType.I_LT_BAR_MATERIAL, "S 235");
		}

		public void Dispose()
		{
			Directory.Delete(Folder, true);
		}
	}
}
