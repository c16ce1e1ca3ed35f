/*
 * Fits viscoelastic chain parameters to a measured time diagram, stores them as versioned JSON and
 * loads them back. It also writes the time functions as INTFCE interval lines, checks graph nodes
 * and varying-load coordinate arrays, and builds the analysis settings. FittingFunction first
 * converts the diagram to days, then CalculateParameters fills eta and e_modulus_viscosity.
 * SaveToFile and LoadFromFiles share the ".CuFi_" plus guid file naming. AnalysesSettings.Create
 * appends settings in a fixed order (static, modal, stability, pushover, time), and nonlinear
 * stability and pushover entries that reference static settings rely on those being added first.
 */
using static SolverM.MinorTask;
using Newtonsoft.Json.Linq;
using Serilog;
using SolverMc;
using static SolverMi.XML;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using static SolverMc.Functions;

namespace SolverM
{
  public partial class VelkaData
  {
    public partial class Function
    {
      /// <summary>
      /// Holds the input of one curve fit (diagram, material type, graph type, chain count) and,
      /// once computed, its fitted parameters. The fitted arrays stay null until
      /// CalculateParameters runs.
      /// </summary>
      [Serializable]
      public class FittingFunction
      {
        /// <summary> t[d] </summary>
        public double[] diagram_x { get; private set; }

        /// <summary> σ[Pa] </summary>
        public double[] diagram_y { get; private set; }

        /// <summary> IsotropicViscoElastic </summary>
        public string material_type { get; private set; }

        /// <summary> stress_relaxation { 0 | bulk | 1 | shear | 2 | deviatoric }
        ///           creep           { 3 |      | 4 |       | 5 | } </summary>
        public int graf_type { get; private set; }

        /// <summary>
        /// Sets how the fitted coefficient array is split: the first number_chain_elements values
        /// become eta and the next number_chain_elements become e_modulus_viscosity.
        /// </summary>
        public int number_chain_elements { get; private set; }

        /// <summary> Hodnoty dynamických viskozit </summary>
        public double[] eta { get; private set; }
        /// <summary>
        /// Filled from the second half of the fitted coefficients. Together with eta it decides
        /// Calculated().
        /// </summary>
        public double[] e_modulus_viscosity { get; private set; }
        /// <summary>
        /// Is new for every constructed instance and forms the file name suffix. LoadFromFile
        /// overwrites it with the stored guid, so a loaded function keeps its saved file name.
        /// </summary>
        public Guid guid = Guid.NewGuid();

        /// <summary>
        /// Copies the graph into day-based arrays. If the first node has y equal to 0, that node is
        /// dropped and the time axis is shifted so the next node is measured from it. Example:
        /// nodes (3600 s, 0) and (90000 s, 5) give diagram_x = [1.0] and diagram_y = [5]. If the
        /// first y is non-zero, nothing is dropped and no shift is applied.
        /// </summary>
        public FittingFunction(SolverMi.XML.diagram_xy Igraph, string material_type, int graf_type, int number_chain_elements)
        {
          this.material_type = material_type;
          this.graf_type = graf_type;
          this.number_chain_elements = number_chain_elements;

          var START = 0;
          var STOP = Igraph.node.Count();

          var STARTtime = 0.0;
          if (Igraph.node.First().y == 0) // orez pocatecni vyboulku
          {
            START = 1;
            STARTtime = Igraph.node.First().x;
          }

          // prevedeni na printed_unit
          diagram_x = new double[STOP - START];
          diagram_y = new double[STOP - START];
          for (int i = START, j = 0; i < STOP; i++, j++)
          {
            // Dividing by 60, 60 and 24 turns seconds into days. For example, 86400 s becomes 1.0.
            diagram_x[j] = (Igraph.node[i].x - STARTtime) / 60 / 60 / 24; // from "seconds";
            diagram_y[j] = Igraph.node[i].y;
          }
        }

        /// <summary>
        /// Is used only by LoadFromFile, which sets every property after construction.
        /// </summary>
        private FittingFunction()
        {
        }

        /// <summary>
        /// Builds an instance that carries only fitted parameters. Its diagram arrays,
        /// material_type and graf_type stay at their defaults, so Equals called on it reaches
        /// material_type.Equals with a null material_type.
        /// </summary>
        public FittingFunction(double[] eta, double[] e_modulus_viscosity)
        {
          this.eta = eta;
          this.e_modulus_viscosity = e_modulus_viscosity;
        }

        /// <summary>
        /// Compares only the fit inputs and ignores guid and the fitted arrays, so a computed and
        /// an uncomputed instance with the same diagram compare equal. The diagrams are compared by
        /// CompareTwoArrays with tolerance 1e-12. This is an overload and does not override
        /// object.Equals.
        /// </summary>
        public bool Equals(FittingFunction ff)
        {
          return ((graf_type == ff.graf_type) &&
                   (number_chain_elements == ff.number_chain_elements) &&
                   (material_type.Equals(ff.material_type)) &&
                   CompareTwoArrays(diagram_x, ff.diagram_x, 1e-12) &&
                   CompareTwoArrays(diagram_y, ff.diagram_y, 1e-12));
        }



        /// <summary>
        /// Reports true only when both fitted arrays are present, and CalculateParameters uses it
        /// to skip refitting.
        /// </summary>
        public bool Calculated()
        {
          return ((eta != null) && (e_modulus_viscosity != null));
        }

        /// <summary>
        /// The ff parameter is passed by value. When vd has functions, the method continues with
        /// the instance returned by AddFittingFunction, and the fitted values land on that
        /// instance. The caller's variable is not reassigned.
        /// </summary>
        public static void CalculateParameters(FittingFunction ff, bool persistence, VelkaData vd = null)
        {
          if ((vd != null) && (vd.functions != null))
          {
            ff = vd.functions.AddFittingFunction(ff);
          }

          if (!ff.Calculated())
          {
            // The out array coefs is split by chain count. With number_chain_elements = 3, eta
            // gets indices 0 to 2 and e_modulus_viscosity gets indices 3 to 5.
            FemPnLin.FittingIsoViscoElastic(ff.material_type,
                                            ff.graf_type,
                                            ff.number_chain_elements,
                                            ff.diagram_x.Length,
                                            ff.diagram_x,
                                            ff.diagram_y,
                                            persistence,
                                            out double[] coefs);

            ff.eta = CopyArray(coefs, 0, ff.number_chain_elements - 1);
            ff.e_modulus_viscosity = CopyArray(coefs, ff.number_chain_elements, (ff.number_chain_elements * 2) - 1);
          }
        }

        /// <summary>
        /// Builds the same name pattern that SaveToFile writes. The part after the last dot,
        /// ".CuFi_" plus the guid, is what LoadFromFiles checks as the file extension.
        /// </summary>
        public string GetFileName(string name)
        {
          return name + ".CuFi_" + guid.ToString();
        }

        /// <summary>
        /// Writes one JSON object with version 1 into ti.WorkingFolder. It returns true on success.
        /// Any failure is rethrown as an Exception that names the path, so the method never returns
        /// false.
        /// </summary>
        public bool SaveToFile(TaskInfo ti)
        {
          bool res = false;
          var filePath = Path.Combine(ti.WorkingFolder, ti.name + ".CuFi_" + guid.ToString());
          try
          {
            JObject jsonResult = new JObject(new JProperty("version", 1),
              new JProperty("guid", guid),
              new JProperty("graf_type", graf_type),
              new JProperty("number_chain_elements", number_chain_elements),
              new JProperty("material_type", material_type),
              new JProperty("diagram_x", diagram_x),
              new JProperty("diagram_y", diagram_y),
              new JProperty("eta", eta),
              new JProperty("e_modulus_viscosity", e_modulus_viscosity)
              );
            // Writes the file as UTF-16 through Encoding.Unicode. LoadFromFile reads with the same
            // encoding, so the two must stay in step.
            File.WriteAllText(filePath, jsonResult.ToString(), Encoding.Unicode);
            res = true;
          }
          catch (Exception ex)
          {
            throw new Exception("Unable to write result of CurveFitting to file " + filePath, ex);
          }
          return res;
        }

        /// <summary>
        /// Finds the curve-fitting folder for name through TryLoadAnInfo and loads every ".CuFi_"
        /// file in it. Files whose extension ends with "_ERR" are deleted instead of loaded. It
        /// returns true with the list if at least one file loaded; otherwise the list is set to
        /// null. Exceptions from LoadFromFile, such as an unsupported version, pass through to the
        /// caller.
        /// </summary>
        public static bool LoadFromFiles(string name, string rootFolder, out List<FittingFunction> fittingFunctions)
        {
          bool res = false;
          fittingFunctions = new List<FittingFunction>();
          if (SolverMc.AnalysesInfo.AnInfo.TryLoadAnInfo(rootFolder, SolverMc.AnalysesInfo.e_type.CurveFitting, name, null, out SolverMc.AnalysesInfo.AnInfo AIcf))
          {
            DirectoryInfo TSfolder = new DirectoryInfo(AIcf.folder);
            FileInfo[] files = TSfolder.GetFiles();
            for (int i = 0; i < files.Length; i++)
            {
              if (files[i].Extension.StartsWith(".CuFi_"))
              {
                if (files[i].Extension.EndsWith("_ERR"))
                {
                  files[i].Delete();
                }
                else
                {
                  if (LoadFromFile(files[i].FullName, out FittingFunction fittingFunction))
                  {
                    fittingFunctions.Add(fittingFunction);
                    res = true;
                  }
                }
              }
            }
          }
          // An empty folder, a folder without matching files, or a failed TryLoadAnInfo all end
          // here and leave the out list null rather than empty.
          if (!res)
          {
            fittingFunctions = null;
          }
          return res;
        }

        /// <summary>
        /// Throws if the file is missing and returns false if it has no "version" key. Version 1 is
        /// read field by field into a new instance, and any other version throws.
        /// </summary>
        private static bool LoadFromFile(string filePath, out FittingFunction fittingFunction)
        {
          bool res = false;
          fittingFunction = null;

          if (File.Exists(filePath))
          {
            var jo = JObject.Parse(File.ReadAllText(filePath, Encoding.Unicode));
            if (jo.ContainsKey("version"))
            {
              var jsonResultVersion = (int)jo["version"];
              if (jsonResultVersion == 1)
              {
                fittingFunction = new FittingFunction();

                fittingFunction.guid = (Guid)jo["guid"];
                fittingFunction.graf_type = (int)jo["graf_type"];
                fittingFunction.number_chain_elements = (int)jo["number_chain_elements"];
                fittingFunction.material_type = (string)jo["material_type"];
                fittingFunction.diagram_x = (double[])jo["diagram_x"].ToObject(typeof(double[]));
                fittingFunction.diagram_y = (double[])jo["diagram_y"].ToObject(typeof(double[]));
                fittingFunction.eta = (double[])jo["eta"].ToObject(typeof(double[]));
                fittingFunction.e_modulus_viscosity = (double[])jo["e_modulus_viscosity"].ToObject(typeof(double[]));
                res = true;
              }
              else
              {
                throw new Exception("Unsupported version \"" + jsonResultVersion.ToString() + "\" of the file " + filePath);
              }
            }
          }
          else
          {
            throw new Exception("Missing result file " + filePath);
          }
          return res;
        }
      }

      public enum function_type
      {
        Default = 0,
        DoNotModify = 6,
        InitialStrain = 7,
      }

      /// <summary>
      /// Chooses what ConvertToIrString writes beyond the first or last node. Zero holds the end
      /// node's y, Tearing writes 0, and Stiffness extends the end segment as a line. Rigid has no
      /// case, so it writes nothing.
      /// </summary>
      public enum interval_type
      {
        Zero,
        Stiffness,
        Rigid,
        Tearing
      }

      /// <summary>
      /// Returns the INTFCE lines for function id. Without a string function, it writes piecewise
      /// linear intervals between nodes plus optional end intervals. With a string function, it
      /// writes one STRING interval plus optional Zero end pieces. Intervals are numbered from 1 in
      /// the order they are written. The result is empty when fewer than two usable nodes remain.
      /// </summary>
      public string ConvertToIrString(int id, double function_end_time = 0)
      {
        string result = string.Empty;

        if (string.IsNullOrEmpty(function))
        {
          // ntimes is the number of segments: a node count of 4 gives 3. When tearing_modif[1] is
          // set, the last segment is dropped.
          var ntimes = nodes.Count() - 1;
          if (tearing_modif[1])
          {
            ntimes -= 1;
          }
          if (ntimes > 0)
          {
            // Breakdown of the definition intervals into several IFCE
            int count = 1;

            string a = result;
            string b;
            // A null function_ends makes the switch value null, which falls to default and writes
            // no start interval.
            switch (function_ends?.Item1.Value)
            {
              case interval_type.Zero:
                b = "INTFCE = " + id.ToString() + ", NEW, " + count++ + ", " + float.MinValue + ", " + nodes[0].x + ", LIN, " + nodes[0].y + ", " + nodes[0].y + Environment.NewLine;
                break;

              case interval_type.Tearing:
                // This start interval runs from float.MinValue to the first kept node. When
                // tearing_modif[0] is set, that is node 1, because the loop below also skips the
                // first segment.
                b = "INTFCE = " + id.ToString() + ", NEW, " + count++ + ", " + float.MinValue + ", " + nodes[tearing_modif[0] ? 1 : 0].x + ", LIN, 0, 0" + Environment.NewLine;
                break;

              case interval_type.Stiffness:
                // The line through nodes 0 and 1 is written as slope*t+intercept. Example: nodes
                // (0,1) and (2,5) give slope 2 and intercept 1 - 0*2 = 1, so the text is "2*t+1".
                b = "INTFCE = " + id.ToString() + ", NEW, " + string.Format("{0}", count++) + ", " + float.MinValue + ", " + nodes[0].x + ", STRING, " + string.Format("{0}*t+{1}", (nodes[1].y - nodes[0].y) / (nodes[1].x - nodes[0].x), nodes[0].y - (nodes[0].x * (nodes[1].y - nodes[0].y) / (nodes[1].x - nodes[0].x))) + Environment.NewLine; break;

              default:
                b = string.Empty;
                break;
            }
            result = a + b;

            // Writes one LIN interval per kept segment, from nodes[i] to nodes[i + 1] with both
            // end values. It starts at 1 when the first segment is torn.
            for (int i = (tearing_modif[0] ? 1 : 0); i < ntimes; i++)
            {
              result += "INTFCE = " + id.ToString() + ", NEW, " + count++ + ", " + nodes[i].x + ", " + nodes[i + 1].x + ", LIN, " + nodes[i].y + ", " + nodes[i + 1].y + Environment.NewLine;
            }

            string c = result;
            string d;
            switch (function_ends?.Item2.Value)
            {
              case interval_type.Zero:
                // Holds the last node's y beyond the final node.
                d = "INTFCE = " + id.ToString() + ", NEW, " + count++ + ", " + nodes.Last().x + ", " + float.MaxValue + ", LIN, " + nodes.Last().y + ", " + nodes.Last().y + Environment.NewLine;
                break;

              case interval_type.Tearing:
                // nodes[ntimes] is the last node kept by the segment count. When tearing_modif[1]
                // drops the last segment, this is the second-to-last node.
                d = "INTFCE = " + id.ToString() + ", NEW, " + count++ + ", " + nodes[ntimes].x + ", " + float.MaxValue + ", LIN, 0, 0" + Environment.NewLine;
                break;

              case interval_type.Stiffness:
                // The slope and intercept come from the segment ending at nodes[ntimes], in the
                // same form as the Stiffness start interval. The interval itself starts at the
                // final node's x.
                d = "INTFCE = " + id.ToString() + ", NEW, " + string.Format("{0}", count++) + ", " + nodes.Last().x + ", " + float.MaxValue + ", STRING, " + string.Format("{0}*t+{1}", (nodes[ntimes].y - nodes[ntimes - 1].y) / (nodes[ntimes].x - nodes[ntimes - 1].x), nodes[ntimes - 1].y - (nodes[ntimes - 1].x * (nodes[ntimes].y - nodes[ntimes - 1].y) / (nodes[ntimes].x - nodes[ntimes - 1].x))) + Environment.NewLine; break;

              default:
                d = string.Empty;
                break;
            }
            result = c + d;
          }
        }
        else
        {
          // In string-function mode, the nodes are not used, and the time limits come from 0 and
          // function_time_limit.
          int count = 1;

          // With a Zero start, an extra interval from float.MinValue to 0 carries the text
          // returned by ReplaceWholeWordTimeFunction(function, "t", "0").
          if (function_ends?.Item1.Value == interval_type.Zero)
          {
            result += "INTFCE = " + id.ToString() + ", NEW, " + string.Format("{0}", count++) + ", " + float.MinValue + ", " + 0 + ", STRING, " +
              ReplaceWholeWordTimeFunction(function, "t", "0") + Environment.NewLine;
          }

          // The main interval starts at float.MinValue only when no Zero prefix was written and
          // the start is not Tearing; otherwise it starts at 0. It ends at function_time_limit, or
          // at float.MaxValue when no limit is set.
          result += "INTFCE = " + id.ToString() + ", NEW, " + string.Format("{0}", count++) + ", " +
            ((string.IsNullOrEmpty(result) && (function_ends?.Item1.Value != interval_type.Tearing)) ? float.MinValue : 0).ToString() + ", " +
            (function_time_limit.HasValue ? function_time_limit.Value : float.MaxValue) + ", STRING, " + function + Environment.NewLine;

          // A trailing interval is written only when a time limit exists and the end type is Zero.
          // It uses the function with t replaced by the limit value.
          if ((function_time_limit.HasValue) && ((function_ends?.Item2.Value) == interval_type.Zero))
          {
            result += "INTFCE = " + id.ToString() + ", NEW, " + string.Format("{0}", count++) + ", " + (function_time_limit.Value) + ", " +
              float.MaxValue + ", STRING, " + ReplaceWholeWordTimeFunction(function, "t", function_time_limit.Value.ToString()) + Environment.NewLine;
          }
        }
        return result;
      }

      /// <summary>
      /// Requires strictly increasing x, so equal neighbours throw as well. Example: x values 0, 1,
      /// 1 fail at the pair (1, 1).
      /// </summary>
      public void ControlFunctionIsFunction()
      {
        for (int i = 0; i < nodes.Count() - 1; i++)
        {
          if (nodes[i].x >= nodes[i + 1].x)
          {
            throw new Exception("Value on Axis X (i + 1) :" + nodes[i + 1].x + " must be greater than time (i)" + nodes[i].x);
          }
        }
      }
    }

    /// <summary>
    /// A time/value pair whose coordinates can change only through SetX and SetY.
    /// </summary>
    [Serializable]
    public class GraphNode
    {
      /// <summary> t[d] </summary>
      public double x { get; private set; }

      /// <summary> σ[Pa] </summary>
      public double y { get; private set; }

      public GraphNode(double Ix, double Iy)
      {
        x = Ix;
        y = Iy;
      }

      public void SetX(double x)
      {
        this.x = x;
      }

      public void SetY(double y)
      {
        this.y = y;
      }
    }

    [Serializable]
    public class VaryingLoad
    {
    }

    /// <summary>
    /// Holds a coefficient table along one direction. Every constructor requires coordinate_dis to
    /// be non-increasing (equal neighbours allowed, so [3, 1, 1] passes and [1, 3] throws) and coef
    /// to have the same length. The order check runs before the coefficients are converted, so an
    /// ordering error is reported before a length mismatch.
    /// </summary>
    [Serializable]
    public class VaryingLoad_in_direction : VaryingLoad
    {
      /// <summary>
      /// Stays z for the constructors that take no direction, namely the z-based input and the two
      /// arrays.
      /// </summary>
      public direction direction { get; private set; } = direction.z;
      public Rotation rotation { get; private set; }
      /// <summary> [mm] </summary>
      public double[] coordinate_dis { get; private set; }

      public double[] coef { get; private set; }

      /// <summary>
      /// rotation is set only when the input has a coordinate system, so it can remain null.
      /// </summary>
      public VaryingLoad_in_direction(varying_load_in_direction_base v, VelkaData VD = null)
      {
        if (v.coordinate_system != null)
        {
          rotation = Rotation.AssignRotation(v.coordinate_system, VD);
        }

        this.direction = ConvertDirection(v.load_axis_direction);
        coordinate_dis = ConvertDoubleArray(v.coordinate);
        // The loop starts at 1, so empty and one-element arrays pass the order check.
        for (int i = 1; i < coordinate_dis.Count(); i++)
        {
          if (coordinate_dis[i] > coordinate_dis[i - 1])
          {
            throw new Exception("Values of \"z\" needs to be in descending order!");
          }
        }
        coef = ConvertDoubleArray(v.coefficient);

        if (coordinate_dis.Count() != coef.Count())
        {
          throw new Exception("Number of \"z\" elements is different from number of \"coef\" elements!");
        }
      }

      public VaryingLoad_in_direction(varying_load_in_direction_type v, VelkaData VD)
      {
        if (v.coordinate_system != null)
        {
          rotation = Rotation.AssignRotation(v.coordinate_system, VD);
        }

        this.direction = ConvertDirection(v.varying_direction);
        coordinate_dis = ConvertDoubleArray(v.coordinate);
        for (int i = 1; i < coordinate_dis.Count(); i++)
        {
          if (coordinate_dis[i] > coordinate_dis[i - 1])
          {
            throw new Exception("Values of \"z\" needs to be in descending order!");
          }
        }
        coef = ConvertDoubleArray(v.coefficient);

        if (coordinate_dis.Count() != coef.Count())
        {
          throw new Exception("Number of \"z\" elements is different from number of \"coef\" elements!");
        }
      }

      /// <summary>
      /// Takes its data from the z-specific input, leaving direction at z and rotation null.
      /// </summary>
      public VaryingLoad_in_direction(varying_load_in_z_base v)
      {
        coordinate_dis = ConvertDoubleArray(v.z);
        for (int i = 1; i < coordinate_dis.Count(); i++)
        {
          if (coordinate_dis[i] > coordinate_dis[i - 1])
          {
            throw new Exception("Values of \"z\" needs to be in descending order!");
          }
        }
        coef = ConvertDoubleArray(v.coefficient_z);

        if (coordinate_dis.Count() != coef.Count())
        {
          throw new Exception("Number of \"z\" elements is different from number of \"coef\" elements!");
        }
      }

      /// <summary>
      /// The caller's arrays are stored directly, not copied, so later changes to them appear in
      /// this instance after the checks have run.
      /// </summary>
      public VaryingLoad_in_direction(double[] coeficient_z, double[] distance_z)
      {
        coordinate_dis = distance_z;
        for (int i = 1; i < coordinate_dis.Count(); i++)
        {
          if (coordinate_dis[i] > coordinate_dis[i - 1])
          {
            throw new Exception("Values of \"z\" needs to be in descending order!");
          }
        }
        coef = coeficient_z;

        if (coordinate_dis.Count() != coef.Count())
        {
          throw new Exception("Number of \"z\" elements is different from number of \"coef\" elements!");
        }
      }
    }

    [Serializable]
    public class VaryingLoad_along_perimeter : VaryingLoad
    {
      /// <summary> [mm] </summary>
      public double start_angle { get; private set; }

      /// <summary> [mm] </summary>
      public double[] axisnode1 { get; private set; }

      /// <summary> [mm] </summary>
      public double[] axisnode2 { get; private set; }

      /// <summary> [rad] </summary>
      public double[] alfa { get; private set; }

      /// <summary> [mm] </summary>
      public double[] alfa_coeff { get; private set; }

      /// <summary>
      /// Reads the rotation axis and the angle/coefficient pairs, and moves each angle into the
      /// range 0 to 2π by at most one turn. Example: 7.0 becomes about 0.717 and -1.0 becomes about
      /// 5.283. An angle above two turns, such as 13.0, stays above 2π after the single
      /// subtraction, and exactly 2π is kept.
      /// </summary>
      public VaryingLoad_along_perimeter(varying_load_along_perimeter_base v)
      {
        start_angle = v.start_angle;
        axisnode1 = ConvertPoint(v.axisnode1);
        axisnode2 = ConvertPoint(v.axisnode2);
        alfa = ConvertDoubleArray(v.alfa);
        for (int i = 0; i < alfa.Length; i++)
        {
          var pi = Math.PI;
          if (alfa[i] > 2 * pi)
          {
            alfa[i] = alfa[i] - 2 * pi;
          }
          if (alfa[i] < 0)
          {
            alfa[i] = alfa[i] + 2 * pi;
          }
        }
        alfa_coeff = ConvertDoubleArray(v.coefficient_alfa);

        // The angles and coefficients are paired by index, so their counts must match.
        if (alfa.Count() != alfa_coeff.Count())
        {
          throw new Exception("Number of \"alfa\" elements is different from number of \"alfa_coeff\" elements!");
        }
      }
    }

    [Serializable]
    public partial class AnalysesSettings
    {
      /// <summary>
      /// Each branch of Create appends exactly one entry per increment of ix, or throws. As a
      /// result, an entry's ix equals its position in this list.
      /// </summary>
      public List<AnalysisSettings> set { get; private set; } = new List<AnalysisSettings>();

      /// <summary>
      /// Maps the input id of each settings kind to the entry's ix in set.
      /// </summary>
      public analyses_settings_table table { get; set; } = new analyses_settings_table();

      public AnalysesSettings()
      {
      }


      /// <summary>
      /// Builds the settings in a fixed order: static, modal, stability, pushover, then time. Each
      /// entry gets a running ix across all kinds. Example: two static settings and one modal
      /// setting get ix 0, 1 and 2. With no analysis_settings, the result is an empty instance.
      /// </summary>
      public static AnalysesSettings Create(ref solver_input SI, ref VelkaData VD)
      {
        AnalysesSettings AS = new AnalysesSettings();
        if (SI.analysis_settings != null)
        {
          int ix = -1;
          // pridani static_analysis_settings
          if (SI.analysis_settings.static_analysis_settings != null)
          {
            int noss = SI.analysis_settings.static_analysis_settings.Count();
            for (int i = 0; i < noss; i++)
            {
              ix++;
              // checked makes an id outside the int range throw an OverflowException instead of
              // wrapping.
              AS.table.StaticalSettings.Add(checked((int)SI.analysis_settings.static_analysis_settings[i].id), ix);
              AS.set.Add(new StaticAnalysis(SI.analysis_settings.static_analysis_settings[i], VD, ix));
            }
          }

          // pridani modal_analysis_settings
          if (SI.analysis_settings.modal_analysis_settings != null)
          {
            int nmod = SI.analysis_settings.modal_analysis_settings.Count();
            for (int i = 0; i < nmod; i++)
            {
              ix++;
              AS.table.ModalSettings.Add(checked((int)SI.analysis_settings.modal_analysis_settings[i].id), ix);
              AS.set.Add(new ModalAnalysis(SI.analysis_settings.modal_analysis_settings[i], VD, ix));
            }
          }

          // pridani stability_analysis_settings
          if (SI.analysis_settings.stability_analysis_settings != null)
          {
            int nsb = SI.analysis_settings.stability_analysis_settings.Count();
            for (int i = 0; i < nsb; i++)
            {
              ix++;
              AS.table.StabilitySettings.Add(checked((int)SI.analysis_settings.stability_analysis_settings[i].id), ix);

              var asb = SI.analysis_settings.stability_analysis_settings[i];
              if (asb is linear_stability ls)
              {
                AS.set.Add(new LinearStabilityAnalysis(ls, ix));
              }
              else if (asb is nonlinear_stability nls)
              {
                // Exactly one source is allowed, either explicit settings or a reference to static
                // settings. Having neither or both throws.
                if ((nls.setting_explicitly == null) && (!nls.setting_by_reference_to_static_analysis_settingsSpecified))
                {
                  throw new Exception("Missing setting_explicitly or reference_to_static_analysis_settings in nonlinear_stability!");
                }
                if (((nls.setting_explicitly != null) && (nls.setting_by_reference_to_static_analysis_settingsSpecified)))
                {
                  throw new Exception("Setting_explicitly and Reference_to_static_analysis_settings cannot be used at the same time in nonlinear_stability!");
                }
                if (nls.setting_by_reference_to_static_analysis_settingsSpecified)
                {
                  // The referenced static settings are looked up by id in the entries already in
                  // set. Statics are always appended first, so every static id is available.
                  // DeepClone of that entry is passed to the new analysis.
                  AS.set.Add(NonlinearStabilityAnalysis.CreateNonlinearStabilityAnalysis(
                       nls,
                       DeepClone(AS.table.GetStaticAnalysisSettingsById(AS.set, checked((int)nls.setting_by_reference_to_static_analysis_settings))),
                       ix));
                }
                else
                {
                  AS.set.Add(new NonlinearStabilityAnalysis(nls, VD, ix));
                }
              }
              else
              {
                throw new Exception("Wrong analysis settings \"" + SI.analysis_settings.stability_analysis_settings[i].GetType().ToString() + "\"!");
              }
            }
          }

          // pridani pushover_analysis_settings
          if (SI.analysis_settings.pushover_analysis_settings != null)
          {
            int npo = SI.analysis_settings.pushover_analysis_settings.Length;
            for (int i = 0; i < npo; i++)
            {
              ix++;
              NonlinearStabilityAnalysis nlsp = null;

              var apo = SI.analysis_settings.pushover_analysis_settings[i];
              AS.table.PushOverSettings.Add(checked((int)apo.id), ix);

              // Pushover applies the same one-source rule as nonlinear stability and uses the same
              // messages.
              if ((apo.setting_explicitly == null) && (!apo.setting_by_reference_to_static_analysis_settingsSpecified))
              {
                throw new Exception("Missing setting_explicitly or reference_to_static_analysis_settings in nonlinear_stability!");
              }
              if (((apo.setting_explicitly != null) && (apo.setting_by_reference_to_static_analysis_settingsSpecified)))
              {
                throw new Exception("Setting_explicitly and Reference_to_static_analysis_settings cannot be used at the same time in nonlinear_stability!");
              }
              if (apo.setting_by_reference_to_static_analysis_settingsSpecified)
              {
                nlsp = NonlinearStabilityAnalysis.CreateNonlinearStabilityAnalysis(
                         apo,
                         DeepClone(AS.table.GetStaticAnalysisSettingsById(AS.set, checked((int)apo.setting_by_reference_to_static_analysis_settings))),
                         ix);
              }
              else
              {
                nlsp = new NonlinearStabilityAnalysis((nonlinear_stability)apo, VD, ix);
              }
              AS.set.Add(nlsp);
            }
          }

          // pridani time_analysis_settings
          if (SI.analysis_settings.time_analysis_settings != null)
          {
            int nt = SI.analysis_settings.time_analysis_settings.Count();
            for (int i = 0; i < nt; i++)
            {
              ix++;
              // Unlike the other kinds, the table entry uses the id and ix taken from the created
              // TimeAnalysis, and a failed creation throws.
              if (TimeAnalysis.TryCreateTimeAnalysis(SI.analysis_settings.time_analysis_settings[i], ix, out TimeAnalysis timeAnalysis))
              {
                AS.table.TimeSettings.Add(timeAnalysis.id, timeAnalysis.ix);
                AS.set.Add(timeAnalysis);
              }
              else
              {
                throw new Exception("Some error in loading of time analysis settings!");
              }
            }
          }
        }
        return AS;
      }


    }
  }
}
