using GALVENO.Geometry3D;
using GALVENO.Services.Setup.Steel.AUS;
using GALVENO.Services.Setup.Steel.IND;
using GALVENO.Services.Setup.Steel.RUS;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.AASHTO;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using System.Collections.Generic;

namespace Tests.ConnectionCheckCodePacks
{
	/// <summary>
	/// The connection parts and steel setups the code packs' calculators read, filled by hand.
	/// </summary>
	internal class FakeConcreteBlock : IConcreteBlock
	{
		public FakeConcreteBlock(int uniqueId, double fc)
		{
			UniqueId = uniqueId;
			Name = "CB" + uniqueId;
			Material = new MatConcreteAASHTO { F_c = fc, Name = "C" + fc / 1e6 };
		}

		public IMatConcrete Material { get; set; }
		public Offset Offset { get; set; }
		public IRegion3D Geometry { get; set; }
		public IMatrix44 LCS { get; set; }
		public double Depth { get; set; }
		public int Id { get; set; }
		public object Parameters { get; set; }
		public string Name { get; set; }
		public bool IsValidForAnalysis { get; set; }
		public int OperationId => 0;
		public int OperationSubId => 0;
		public int UniqueId { get; set; }
	}

	internal class FakePlate : IOpenPlate
	{
		public FakePlate(double thickness, double fy)
		{
			Thickness = thickness;
			Material = new MatSteelAASHTO { fy = fy };
		}

		public IRegion3D OriginalGeometry => null;
		public IRegion3D Geometry => null;
		public IMatrix44 LCS => null;
		public ConnectionPartType PartType { get; set; }
		public double Thickness { get; set; }
		public IMaterial Material { get; set; }
		public IList<IWeld> MyWelds { get; } = new List<IWeld>();
		public int Id { get; set; }
		public object Parameters { get; set; }
		public string Name { get; set; }
		public bool IsValidForAnalysis { get; set; }
		public int OperationId => 0;
		public int OperationSubId => 0;
		public int UniqueId { get; set; }
	}

	internal class FakeSteelSetup : ISteelSetupAUS, ISteelSetupIND, ISteelSetupRUS
	{
		public double Bolt_Fib { get; set; } = 0.8;
		public double Bolt_Fip { get; set; } = 0.7;
		public double Structural_Fi { get; set; } = 0.9;
		public double CrtBearing { get; set; } = 0.6;
		public double Weld_Fiw { get; set; } = 0.8;
		public double Bolt_GammaMb { get; set; } = 1.25;
		public double Bolt_GammaMf { get; set; } = 1.25;
		public double GammaM0 { get; set; } = 1.1;
		public double GammaC { get; set; } = 1.0;
	}
}
