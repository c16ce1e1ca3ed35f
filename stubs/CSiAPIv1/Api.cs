// Stand-in for the object model of the CSi analysis programs' API (CSiAPIv1): the helper that
// attaches to a running program, the program object and its model with the members the link
// plug-in 155 calls, over the model of CsiStandInModel. Return values as the API gives them:
// 0 when done, else an error number.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace CSiAPIv1
{
	public interface cHelper
	{
		double GetOAPIVersionNumber();

		cOAPI GetObject(string typeName);

		cOAPI GetObjectProcess(string typeName, int pid);
	}

	public interface cOAPI
	{
		cSapModel SapModel { get; }
	}

	public interface cPluginCallback
	{
		void Finish(int iVal);
	}

	/// <summary>
	/// Attaches to the running program: the stand-in's model (none: "no running instance").
	/// </summary>
	public class Helper : cHelper
	{
		public double GetOAPIVersionNumber() => 1.0;

		public cOAPI GetObject(string typeName)
		{
			CsiStandInModel model = CsiStandInModel.Current ?? throw new InvalidOperationException("No running instance of " + typeName + ".");
			return new OAPI(model);
		}

		/// <summary>
		/// The program running as the process (which must exist).
		/// </summary>
		public cOAPI GetObjectProcess(string typeName, int pid)
		{
			Process.GetProcessById(pid).Dispose();
			return GetObject(typeName);
		}

		private sealed class OAPI : cOAPI
		{
			public OAPI(CsiStandInModel model)
			{
				SapModel = new cSapModel(model);
			}

			public cSapModel SapModel { get; }
		}
	}

	public class cSapModel
	{
		private readonly CsiStandInModel model;

		public cSapModel(CsiStandInModel model)
		{
			this.model = model;
			FrameObj = new cFrameObj(model);
			PointObj = new cPointObj(model);
			PointElm = new cPointElm(model);
			SelectObj = new cSelect(model);
			View = new cView(model);
			RespCombo = new cCombo(model);
			PropFrame = new cPropFrame(model);
			PropMaterial = new cPropMaterial(model);
			LoadCases = new cLoadCases(model);
			LoadPatterns = new cLoadPatterns(model);
			Results = new cAnalysisResults(model);
		}

		public cFrameObj FrameObj { get; }

		public cPointObj PointObj { get; }

		public cPointElm PointElm { get; }

		public cSelect SelectObj { get; }

		public cView View { get; }

		public cCombo RespCombo { get; }

		public cPropFrame PropFrame { get; }

		public cPropMaterial PropMaterial { get; }

		public cLoadCases LoadCases { get; }

		public cLoadPatterns LoadPatterns { get; }

		public cAnalysisResults Results { get; }

		public string GetModelFilename(bool includePath = true)
		{
			return includePath ? model.ModelFilename : System.IO.Path.GetFileName(model.ModelFilename);
		}

		public int GetProgramInfo(ref string programName, ref string programVersion, ref string programLevel)
		{
			programName = model.ProgramName;
			programVersion = model.Version;
			programLevel = "Stand-in";
			return 0;
		}

		public eUnits GetPresentUnits() => model.Units;
	}

	public class cFrameObj
	{
		private readonly CsiStandInModel model;

		internal cFrameObj(CsiStandInModel model)
		{
			this.model = model;
		}

		public int GetNameList(ref int numberNames, ref string[] myName)
		{
			myName = model.Frames.Select(f => f.Name).ToArray();
			numberNames = myName.Length;
			return 0;
		}

		public int GetPoints(string name, ref string point1, ref string point2)
		{
			CsiFrame frame = model.Frame(name);
			if (frame == null)
			{
				return 1;
			}
			point1 = frame.Point1;
			point2 = frame.Point2;
			return 0;
		}

		public int GetSection(string name, ref string propName, ref string sAuto)
		{
			CsiFrame frame = model.Frame(name);
			if (frame == null)
			{
				return 1;
			}
			propName = frame.Section;
			sAuto = string.Empty;
			return 0;
		}

		/// <summary>
		/// 0 when the frame's section is non-prismatic (then its name).
		/// </summary>
		public int GetSectionNonPrismatic(string name, ref string propName, ref double sVarTotalLength, ref double sVarRelStartLoc)
		{
			CsiFrame frame = model.Frame(name);
			CsiFrameSection section = frame == null ? null : model.FrameSections.FirstOrDefault(s => s.Name == frame.Section);
			if (section == null || section.Type != eFramePropType.NonPrismatic)
			{
				return 1;
			}
			propName = section.Name;
			return 0;
		}

		public int GetTypeOAPI(string name, ref string myType)
		{
			CsiFrame frame = model.Frame(name);
			if (frame == null)
			{
				return 1;
			}
			myType = frame.Type;
			return 0;
		}

		public int GetDesignProcedure(string name, ref int myType)
		{
			CsiFrame frame = model.Frame(name);
			if (frame == null)
			{
				return 1;
			}
			myType = frame.DesignProcedure;
			return 0;
		}

		public int GetInsertionPoint(string name, ref int cardinalPoint, ref bool mirror2, ref bool stiffTransform, ref double[] offset1, ref double[] offset2, ref string cSys)
		{
			CsiFrame frame = model.Frame(name);
			if (frame == null)
			{
				return 1;
			}
			cardinalPoint = frame.CardinalPoint;
			mirror2 = frame.Mirror2;
			stiffTransform = false;
			offset1 = new double[3];
			offset2 = new double[3];
			cSys = "Local";
			return 0;
		}

		public int GetEndLengthOffset(string name, ref bool autoOffset, ref double length1, ref double length2, ref double rz)
		{
			autoOffset = false;
			length1 = 0;
			length2 = 0;
			rz = 0;
			return model.Frame(name) == null ? 1 : 0;
		}

		/// <summary>
		/// The local axes 1, 2, 3 in global coordinates, row-ordered (columns are the axes). Axis 1
		/// runs from point 1 to point 2; axis 2 lies in the vertical plane of axis 1, pointing up
		/// (for a vertical frame: global +X), turned by the frame's angle; axis 3 = 1 x 2.
		/// </summary>
		public int GetTransformationMatrix(string name, ref double[] value, bool isGlobal = true)
		{
			CsiFrame frame = model.Frame(name);
			if (frame == null)
			{
				return 1;
			}
			CsiPoint a = model.Point(frame.Point1), b = model.Point(frame.Point2);
			double[] x = Normalize(new[] { b.X - a.X, b.Y - a.Y, b.Z - a.Z });
			double[] y;
			if (Math.Abs(x[0]) < 1e-9 && Math.Abs(x[1]) < 1e-9)
			{
				y = new[] { 1.0, 0, 0 };
			}
			else
			{
				double[] up = { 0, 0, 1.0 };
				y = Normalize(Cross(Cross(x, up), x));
			}
			double[] z = Cross(x, y);
			double angle = frame.Angle * Math.PI / 180;
			double[] y2 = { y[0] * Math.Cos(angle) + z[0] * Math.Sin(angle), y[1] * Math.Cos(angle) + z[1] * Math.Sin(angle), y[2] * Math.Cos(angle) + z[2] * Math.Sin(angle) };
			double[] z2 = Cross(x, y2);
			value = new[] { x[0], y2[0], z2[0], x[1], y2[1], z2[1], x[2], y2[2], z2[2] };
			return 0;
		}

		public int SetSelected(string name, bool selected, eItemType itemType = eItemType.Objects)
		{
			if (model.Frame(name) == null)
			{
				return 1;
			}
			model.Selection.RemoveAll(s => s.Type == 2 && s.Name == name);
			if (selected)
			{
				model.Selection.Add(new CsiSelected { Type = 2, Name = name });
			}
			model.Log.Add($"select frame {name} {selected}");
			return 0;
		}

		private static double[] Normalize(double[] v)
		{
			double length = Math.Sqrt(v[0] * v[0] + v[1] * v[1] + v[2] * v[2]);
			return new[] { v[0] / length, v[1] / length, v[2] / length };
		}

		private static double[] Cross(double[] a, double[] b)
		{
			return new[] { a[1] * b[2] - a[2] * b[1], a[2] * b[0] - a[0] * b[2], a[0] * b[1] - a[1] * b[0] };
		}
	}

	public class cPointObj
	{
		private readonly CsiStandInModel model;

		internal cPointObj(CsiStandInModel model)
		{
			this.model = model;
		}

		public int GetNameList(ref int numberNames, ref string[] myName)
		{
			myName = model.Points.Select(p => p.Name).ToArray();
			numberNames = myName.Length;
			return 0;
		}

		public int GetCoordCartesian(string name, ref double x, ref double y, ref double z, string cSys = "Global")
		{
			CsiPoint point = model.Point(name);
			if (point == null)
			{
				return 1;
			}
			x = point.X;
			y = point.Y;
			z = point.Z;
			return 0;
		}

		/// <summary>
		/// The frames (object type 2) that begin (location 1) or end (location 2) at the point.
		/// </summary>
		public int GetConnectivity(string name, ref int numberItems, ref int[] objectType, ref string[] objectName, ref int[] pointNumber)
		{
			var frames = model.Frames.Where(f => f.Point1 == name || f.Point2 == name).ToList();
			numberItems = frames.Count;
			objectType = frames.Select(_ => 2).ToArray();
			objectName = frames.Select(f => f.Name).ToArray();
			pointNumber = frames.Select(f => f.Point1 == name ? 1 : 2).ToArray();
			return 0;
		}

		public int SetSelected(string name, bool selected, eItemType itemType = eItemType.Objects)
		{
			if (model.Point(name) == null)
			{
				return 1;
			}
			model.Selection.RemoveAll(s => s.Type == 1 && s.Name == name);
			if (selected)
			{
				model.Selection.Add(new CsiSelected { Type = 1, Name = name });
			}
			model.Log.Add($"select point {name} {selected}");
			return 0;
		}
	}

	/// <summary>
	/// The analysis model's points (those made by meshing, named "~n"): the stand-in has none but the objects' points.
	/// </summary>
	public class cPointElm
	{
		private readonly CsiStandInModel model;

		internal cPointElm(CsiStandInModel model)
		{
			this.model = model;
		}

		public int GetCoordCartesian(string name, ref double x, ref double y, ref double z, string cSys = "Global")
		{
			return new cPointObj(model).GetCoordCartesian(name, ref x, ref y, ref z, cSys);
		}
	}

	public class cSelect
	{
		private readonly CsiStandInModel model;

		internal cSelect(CsiStandInModel model)
		{
			this.model = model;
		}

		public int ClearSelection()
		{
			model.Selection.Clear();
			model.Log.Add("clear selection");
			return 0;
		}

		public int GetSelected(ref int numberItems, ref int[] objectType, ref string[] objectName)
		{
			numberItems = model.Selection.Count;
			objectType = model.Selection.Select(s => s.Type).ToArray();
			objectName = model.Selection.Select(s => s.Name).ToArray();
			return 0;
		}
	}

	public class cView
	{
		private readonly CsiStandInModel model;

		internal cView(CsiStandInModel model)
		{
			this.model = model;
		}

		public int RefreshView(int window = 0, bool zoom = true)
		{
			model.Log.Add("refresh view");
			return 0;
		}
	}

	public class cCombo
	{
		private readonly CsiStandInModel model;

		internal cCombo(CsiStandInModel model)
		{
			this.model = model;
		}

		public int GetNameList(ref int numberNames, ref string[] myName)
		{
			myName = model.Combos.Select(c => c.Name).ToArray();
			numberNames = myName.Length;
			return 0;
		}

		/// <summary>
		/// The combination's type; a name that is no combination (a load case) gives 0 and error 1.
		/// </summary>
		public int GetTypeOAPI(string name, ref int comboType)
		{
			CsiCombo combo = model.Combos.FirstOrDefault(c => c.Name == name);
			comboType = combo?.Type ?? 0;
			return combo == null ? 1 : 0;
		}

		public int GetCaseList(string name, ref int numberItems, ref eCNameType[] cNameType, ref string[] cName, ref double[] sf)
		{
			CsiCombo combo = model.Combos.FirstOrDefault(c => c.Name == name);
			List<CsiComboItem> items = combo?.Items ?? new List<CsiComboItem>();
			numberItems = items.Count;
			cNameType = items.Select(i => i.Kind).ToArray();
			cName = items.Select(i => i.Name).ToArray();
			sf = items.Select(i => i.Factor).ToArray();
			return combo == null ? 1 : 0;
		}
	}

	public class cPropFrame
	{
		private readonly CsiStandInModel model;

		internal cPropFrame(CsiStandInModel model)
		{
			this.model = model;
		}

		private CsiFrameSection Section(string name) => model.FrameSections.FirstOrDefault(s => s.Name == name);

		public int GetNameList(ref int numberNames, ref string[] myName)
		{
			myName = model.FrameSections.Select(s => s.Name).ToArray();
			numberNames = myName.Length;
			return 0;
		}

		public int GetTypeOAPI(string name, ref eFramePropType propType)
		{
			CsiFrameSection section = Section(name);
			if (section == null)
			{
				return 1;
			}
			propType = section.Type;
			return 0;
		}

		public int GetMaterial(string name, ref string matProp)
		{
			CsiFrameSection section = Section(name);
			if (section == null)
			{
				return 1;
			}
			matProp = section.Material;
			return 0;
		}

		public int GetISection(string name, ref string fileName, ref string matProp, ref double t3, ref double t2, ref double tf, ref double tw, ref double t2b, ref double tfb, ref int color, ref string notes, ref string guid)
		{
			CsiFrameSection section = Section(name);
			if (section == null || section.Type != eFramePropType.I)
			{
				return 1;
			}
			matProp = section.Material;
			t3 = section.T3;
			t2 = section.T2;
			tf = section.Tf;
			tw = section.Tw;
			t2b = section.T2;
			tfb = section.Tf;
			return 0;
		}

		public int GetRectangle(string name, ref string fileName, ref string matProp, ref double t3, ref double t2, ref int color, ref string notes, ref string guid)
		{
			CsiFrameSection section = Section(name);
			if (section == null || section.Type != eFramePropType.Rectangular)
			{
				return 1;
			}
			matProp = section.Material;
			t3 = section.T3;
			t2 = section.T2;
			return 0;
		}

		public int GetPipe(string name, ref string fileName, ref string matProp, ref double t3, ref double tw, ref int color, ref string notes, ref string guid)
		{
			CsiFrameSection section = Section(name);
			if (section == null || section.Type != eFramePropType.Pipe)
			{
				return 1;
			}
			matProp = section.Material;
			t3 = section.T3;
			tw = section.Tw;
			return 0;
		}

		/// <summary>
		/// The spans of a non-prismatic section: the stand-in's sections have none.
		/// </summary>
		public int GetNonPrismatic(string name, ref int numberItems, ref string[] startSec, ref string[] endSec, ref double[] myLength, ref int[] myType, ref int[] ei33, ref int[] ei22, ref int color, ref string notes, ref string guid)
		{
			numberItems = 0;
			startSec = new string[0];
			endSec = new string[0];
			myLength = new double[0];
			myType = new int[0];
			ei33 = new int[0];
			ei22 = new int[0];
			return 1;
		}
	}

	public class cPropMaterial
	{
		private readonly CsiStandInModel model;

		internal cPropMaterial(CsiStandInModel model)
		{
			this.model = model;
		}

		private CsiMaterial Material(string name) => model.Materials.FirstOrDefault(m => m.Name == name);

		public int GetTypeOAPI(string name, ref eMatType matType, ref int symType)
		{
			CsiMaterial material = Material(name);
			if (material == null)
			{
				return 1;
			}
			matType = material.Type;
			symType = 0;
			return 0;
		}

		public int GetMPIsotropic(string name, ref double e, ref double u, ref double a, ref double g, double temp = 0)
		{
			CsiMaterial material = Material(name);
			if (material == null)
			{
				return 1;
			}
			e = material.E;
			u = material.U;
			a = material.A;
			g = material.E / (2 * (1 + material.U));
			return 0;
		}

		public int GetWeightAndMass(string name, ref double w, ref double m, double temp = 0)
		{
			CsiMaterial material = Material(name);
			if (material == null)
			{
				return 1;
			}
			m = material.UnitMass;
			w = material.UnitMass * 9.80665;
			return 0;
		}

		public int GetOSteel_1(string name, ref double fy, ref double fu, ref double eFy, ref double eFu, ref int ssType, ref int ssHysType, ref double strainAtHardening, ref double strainAtMaxStress, ref double strainAtRupture, ref double finalSlope, double temp = 0)
		{
			CsiMaterial material = Material(name);
			if (material == null || material.Type != eMatType.Steel)
			{
				return 1;
			}
			fy = material.Fy;
			fu = material.Fu;
			eFy = material.Fy;
			eFu = material.Fu;
			return 0;
		}

		public int GetOConcrete_1(string name, ref double fc, ref bool isLightweight, ref double fcsFactor, ref int ssType, ref int ssHysType, ref double strainAtFc, ref double strainUltimate, ref double finalSlope, ref double frictionAngle, ref double dilatationalAngle, double temp = 0)
		{
			CsiMaterial material = Material(name);
			if (material == null || material.Type != eMatType.Concrete)
			{
				return 1;
			}
			fc = material.Fc;
			strainAtFc = 0.002;
			strainUltimate = 0.0035;
			return 0;
		}
	}

	public class cLoadCases
	{
		private readonly CsiStandInModel model;

		internal cLoadCases(CsiStandInModel model)
		{
			this.model = model;
		}

		public int GetNameList(ref int numberNames, ref string[] myName)
		{
			myName = model.LoadCases.Select(c => c.Name).ToArray();
			numberNames = myName.Length;
			return 0;
		}

		public int GetTypeOAPI_1(string name, ref eLoadCaseType caseType, ref int subType, ref eLoadPatternType designType, ref int designTypeOption, ref int auto)
		{
			CsiLoadCase loadCase = model.LoadCases.FirstOrDefault(c => c.Name == name);
			if (loadCase == null)
			{
				return 1;
			}
			caseType = loadCase.Type;
			subType = 0;
			designType = loadCase.DesignType;
			designTypeOption = 0;
			auto = 0;
			return 0;
		}
	}

	public class cLoadPatterns
	{
		private readonly CsiStandInModel model;

		internal cLoadPatterns(CsiStandInModel model)
		{
			this.model = model;
		}

		public int GetNameList(ref int numberNames, ref string[] myName)
		{
			myName = model.LoadPatterns.Select(p => p.Name).ToArray();
			numberNames = myName.Length;
			return 0;
		}

		public int GetLoadType(string name, ref eLoadPatternType myType)
		{
			CsiLoadPattern pattern = model.LoadPatterns.FirstOrDefault(p => p.Name == name);
			if (pattern == null)
			{
				return 1;
			}
			myType = pattern.Type;
			return 0;
		}
	}

	public class cAnalysisResultsSetup
	{
		internal readonly HashSet<string> Selected = new HashSet<string>();

		public int DeselectAllCasesAndCombosForOutput()
		{
			Selected.Clear();
			return 0;
		}

		public int SetCaseSelectedForOutput(string name, bool selected = true)
		{
			if (selected)
			{
				Selected.Add(name);
			}
			else
			{
				Selected.Remove(name);
			}
			return 0;
		}

		public int SetComboSelectedForOutput(string name, bool selected = true) => SetCaseSelectedForOutput(name, selected);
	}

	public class cAnalysisResults
	{
		private readonly CsiStandInModel model;

		internal cAnalysisResults(CsiStandInModel model)
		{
			this.model = model;
		}

		public cAnalysisResultsSetup Setup { get; } = new cAnalysisResultsSetup();

		/// <summary>
		/// The forces along the frame for the cases and combinations selected for output.
		/// </summary>
		public int FrameForce(string name, eItemTypeElm itemTypeElm, ref int numberResults, ref string[] obj, ref double[] objSta, ref string[] elm, ref double[] elmSta, ref string[] loadCase, ref string[] stepType, ref double[] stepNum, ref double[] p, ref double[] v2, ref double[] v3, ref double[] t, ref double[] m2, ref double[] m3)
		{
			var rows = model.FrameForces.Where(f => f.Frame == name && Setup.Selected.Contains(f.Case)).ToList();
			numberResults = rows.Count;
			obj = rows.Select(r => r.Frame).ToArray();
			objSta = rows.Select(r => r.Station).ToArray();
			elm = rows.Select(r => r.Frame).ToArray();
			elmSta = rows.Select(r => r.Station).ToArray();
			loadCase = rows.Select(r => r.Case).ToArray();
			stepType = rows.Select(_ => string.Empty).ToArray();
			stepNum = rows.Select(_ => 0.0).ToArray();
			p = rows.Select(r => r.P).ToArray();
			v2 = rows.Select(r => r.V2).ToArray();
			v3 = rows.Select(r => r.V3).ToArray();
			t = rows.Select(r => r.T).ToArray();
			m2 = rows.Select(r => r.M2).ToArray();
			m3 = rows.Select(r => r.M3).ToArray();
			return model.Frame(name) == null ? 1 : 0;
		}
	}
}
