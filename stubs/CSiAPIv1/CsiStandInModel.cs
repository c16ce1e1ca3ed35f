// Stand-in for the model held by a running CSi analysis program (ETABS / SAP2000) behind its API
// CSiAPIv1: the stand-in reads it from a JSON file named by the environment variable
// CSIAPI_STANDIN_MODEL (or handed to CsiStandInModel.Current). Lengths and forces are in the
// model's units (Units).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace CSiAPIv1
{
	public class CsiStandInModel
	{
		public const string ModelVariable = "CSIAPI_STANDIN_MODEL";

		private static CsiStandInModel current;

		/// <summary>
		/// The model of the running program: set by a caller, else read from the file the
		/// environment variable names (none: no program is running).
		/// </summary>
		public static CsiStandInModel Current
		{
			get
			{
				if (current == null)
				{
					string file = Environment.GetEnvironmentVariable(ModelVariable);
					if (!string.IsNullOrEmpty(file) && File.Exists(file))
					{
						current = Load(file);
					}
				}
				return current;
			}
			set => current = value;
		}

		public static CsiStandInModel Load(string file) => JsonConvert.DeserializeObject<CsiStandInModel>(File.ReadAllText(file));

		public string ProgramName { get; set; } = "ETABS";

		public string Version { get; set; } = "21.0.0";

		public string ModelFilename { get; set; }

		public eUnits Units { get; set; } = eUnits.kN_m_C;

		public List<CsiPoint> Points { get; set; } = new List<CsiPoint>();

		public List<CsiFrame> Frames { get; set; } = new List<CsiFrame>();

		public List<CsiFrameSection> FrameSections { get; set; } = new List<CsiFrameSection>();

		public List<CsiMaterial> Materials { get; set; } = new List<CsiMaterial>();

		public List<CsiLoadPattern> LoadPatterns { get; set; } = new List<CsiLoadPattern>();

		public List<CsiLoadCase> LoadCases { get; set; } = new List<CsiLoadCase>();

		public List<CsiCombo> Combos { get; set; } = new List<CsiCombo>();

		/// <summary>
		/// Objects selected: type 1 point, 2 frame.
		/// </summary>
		public List<CsiSelected> Selection { get; set; } = new List<CsiSelected>();

		public List<CsiFrameForce> FrameForces { get; set; } = new List<CsiFrameForce>();

		/// <summary>
		/// Calls the link made that change the program (refresh, selection), in order.
		/// </summary>
		[JsonIgnore]
		public List<string> Log { get; } = new List<string>();

		internal CsiPoint Point(string name) => Points.FirstOrDefault(p => p.Name == name);

		internal CsiFrame Frame(string name) => Frames.FirstOrDefault(f => f.Name == name);
	}

	public class CsiPoint
	{
		public string Name { get; set; }

		public double X { get; set; }

		public double Y { get; set; }

		public double Z { get; set; }
	}

	public class CsiFrame
	{
		public string Name { get; set; }

		public string Point1 { get; set; }

		public string Point2 { get; set; }

		public string Section { get; set; }

		/// <summary>
		/// "Straight" or "Curved".
		/// </summary>
		public string Type { get; set; } = "Straight";

		/// <summary>
		/// 9: no design.
		/// </summary>
		public int DesignProcedure { get; set; } = 1;

		public int CardinalPoint { get; set; } = 10;

		public bool Mirror2 { get; set; }

		/// <summary>
		/// Angle of the local 2 axis about the local 1 axis, degrees.
		/// </summary>
		public double Angle { get; set; }
	}

	public class CsiFrameSection
	{
		public string Name { get; set; }

		public eFramePropType Type { get; set; }

		public string Material { get; set; }

		/// <summary>
		/// Depth.
		/// </summary>
		public double T3 { get; set; }

		/// <summary>
		/// Width (of the top flange).
		/// </summary>
		public double T2 { get; set; }

		public double Tf { get; set; }

		public double Tw { get; set; }
	}

	public class CsiMaterial
	{
		public string Name { get; set; }

		public eMatType Type { get; set; }

		public double E { get; set; }

		public double U { get; set; }

		public double A { get; set; }

		public double UnitMass { get; set; }

		/// <summary>
		/// Steel: yield and ultimate strength; concrete: Fc.
		/// </summary>
		public double Fy { get; set; }

		public double Fu { get; set; }

		public double Fc { get; set; }
	}

	public class CsiLoadPattern
	{
		public string Name { get; set; }

		public eLoadPatternType Type { get; set; }
	}

	public class CsiLoadCase
	{
		public string Name { get; set; }

		public eLoadCaseType Type { get; set; } = eLoadCaseType.LinearStatic;

		public eLoadPatternType DesignType { get; set; } = eLoadPatternType.Dead;
	}

	public class CsiCombo
	{
		public string Name { get; set; }

		/// <summary>
		/// 0 linear additive, 1 envelope, 2 absolute additive, 3 SRSS, 4 range additive.
		/// </summary>
		public int Type { get; set; }

		public List<CsiComboItem> Items { get; set; } = new List<CsiComboItem>();
	}

	public class CsiComboItem
	{
		public string Name { get; set; }

		public eCNameType Kind { get; set; }

		public double Factor { get; set; }
	}

	public class CsiSelected
	{
		public int Type { get; set; }

		public string Name { get; set; }
	}

	public class CsiFrameForce
	{
		public string Frame { get; set; }

		/// <summary>
		/// Load case or combination.
		/// </summary>
		public string Case { get; set; }

		/// <summary>
		/// Distance from the frame's start.
		/// </summary>
		public double Station { get; set; }

		public double P { get; set; }

		public double V2 { get; set; }

		public double V3 { get; set; }

		public double T { get; set; }

		public double M2 { get; set; }

		public double M3 { get; set; }
	}
}
