/*
 * Defines the JSON message types this program handles, serialized with Newtonsoft.Json. Each type
 * derives from ComMessage, mostly through SolverMessage, and hides the base name with its own
 * constant that is excluded from JSON. RfemFileInput does more than hold data: it decodes a base64
 * file into the working folder and turns itself into an RfemFileInputPath message. SolverTaskError
 * also sorts numeric solver codes into errors, warnings, singularities and ignored codes.
 */
namespace SolverM
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using System.Threading.Tasks;
    using Newtonsoft.Json;
    using Serilog;
    using SolverM;
    using SolverMc;

    /// <summary>
    /// Carries the same task and guid fields as SolverMessage but derives directly from ComMessage.
    /// </summary>
    public class RfemMessage : ComMessage
    {
        public int task;
        public Guid guid;
    }

    public class RfemAbort : SolverMessage
    {
        [JsonIgnore]
        new public const string name = "abort";
    }

    /// <summary>
    /// Holds a file sent inside a message: details carries the content, in the form named by
    /// encoding.
    /// </summary>
    public class RfemFileInput : SolverMessage
    {
        [JsonIgnore]
        new public const string name = "input_file";

        public string file_name;
        public string details;
        public string encoding;

        /// <summary>
        /// Writes the payload only when encoding is "base64"; any other encoding returns false
        /// without touching the disk. Every exception, including the rejection thrown by
        /// GetPathInFolder, is swallowed, so the caller sees only false.
        /// </summary>
        public async Task<bool> SaveToFile(string working_folder)
        {
            bool ret = false;

            try
            {
                await Task.Run(() =>
                {
                    if (this.encoding == "base64")
                    {
                        // The decoded text is written as UTF-8 without a byte order mark;
                        // FileMode.Create replaces any existing file and FileShare.None locks the
                        // file while it is written.
                        Functions.WriteAllText(GetPathInFolder(working_folder, this.file_name),
                                               Functions.Base64Decode(this.details),
                                               new UTF8Encoding(false),
                                               4096,
                                               FileMode.Create,
                                               FileShare.None);
                        ret = true;
                    }
                }).ConfigureAwait(false);
            }
            catch (Exception) {}
            return ret;      
        }

        /// <summary>
        /// Resolves file_name against the working folder, or against the current directory when the
        /// folder is empty, and rejects any path that lands outside it. Example: folder C:\w with
        /// name ..\a.txt resolves to C:\a.txt, which does not start with C:\w\, so it throws.
        /// </summary>
        private static string GetPathInFolder(string working_folder, string file_name)
        {
            string baseFull = Path.GetFullPath(string.IsNullOrEmpty(working_folder) ? "." : working_folder);
            string full = Path.GetFullPath(Path.Combine(baseFull, file_name));
            // The trailing separator stops a sibling folder such as C:\w2 from passing the prefix
            // check for C:\w; the comparison ignores case.
            string prefix = baseFull.EndsWith(Path.DirectorySeparatorChar.ToString()) ? baseFull : baseFull + Path.DirectorySeparatorChar;
            if (!full.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
            {
                throw new UnauthorizedAccessException("File name is outside the working folder: " + file_name);
            }
            return full;
        }

        /// <summary>
        /// Returns a default RSM when the file was not saved and an RSM wrapping an
        /// RfemFileInputPath when it was; exceptions become a Wrong message instead of propagating.
        /// </summary>
        public async Task<RSM> Transform(string working_folder)
        {
            RSM message = new RSM();
            
            try
            {
                if (await SaveToFile(working_folder))
                {
                    // The path is built with a plain Combine rather than the resolved full path,
                    // so a relative working folder stays relative in the message.
                    string file_path = Path.Combine(working_folder, this.file_name);
                    message = new RSM(true, new RfemFileInputPath(file_path));
                    // Drops the base64 payload once it is written, so this object no longer holds
                    // the large content.
                    this.details = "deleted during transformation";
                }
            }
            catch (Exception ex)
            {
                message = new RSM(true, new Wrong("Exception in RfemFileInput.Transform(): " + ex.ToString()));
            }
            return message;
        }
    } // RfemFileInput {}

    public class RfemFileInputPath : ComMessage
    {
        [JsonIgnore]
        new public const string name = "input_file_path";

        public string file_path;

        public RfemFileInputPath() { }
        public RfemFileInputPath(string file_path)
        {
            this.file_path = file_path;
        }
    } // RfemFileInputPath {}


    /// <summary>
    /// Base class for the solver messages; every subclass inherits task and guid in its JSON.
    /// </summary>
    public class SolverMessage : ComMessage
    {
        public int task;
        public Guid guid;
    }

    public class SolverLightButton : SolverMessage
    {
        [JsonIgnore]
        new public const string name = "light_button";

        public int number { get; set; }

        /// <summary>
        /// Maps the light number to a stage: 1 gives INPUT_PROCESS, 2–6 give ASSEMBLE, 7–8 give
        /// SOLVE, and 9 and 11 give OUTPUT_INTERNAL_FORCES. Any other number, including 10, sets
        /// str to null and returns false.
        /// </summary>
        public bool TryGetOperationString(out string str)
        {
            bool ret = false;
            switch (this.number)
            {
                case 1:
                    str = "INPUT_PROCESS"; if (true) {ret = true;} break;
                case 2: case 3: case 4: case 5: case 6: 
                    str = "ASSEMBLE"; ret = true; break;
                case 7: case 8:
                    str = "SOLVE"; ret = true; break;
                case 9:
                    str = "OUTPUT_INTERNAL_FORCES"; ret = true; break;
                case 11:
                    str = "OUTPUT_INTERNAL_FORCES"; ret = true; break;
                default:
                    str = null; break;
            }
            return ret;
        }
    } // SolverLightButton {}

    /// <summary>
    /// Reports a nonlinear step: increment and iteration counters, the force percentage, and one
    /// node's deformation value with its type.
    /// </summary>
    public class SolverNonlinearCalcProgress : SolverMessage
    {
        [JsonIgnore]
        new public const string name = "nonlinear_calc_progress";

        public long increment;
        public long iteration;
        public double force_percentage;
        public Deformation deformation;

        public class Deformation {
            public int node;
            public string type;
            public double deformation;
        }
    } // SolverNonlinearCalcProgress {}

    public class SetMessage : SolverMessage
    {
        [JsonIgnore]
        new public const string name = "set_message";
        public string message;
    }

    public class SolverTaskState : SolverMessage
    {
        [JsonIgnore]
        new public const string name = "calculation_state";
    } // SolverTaskState {}

    public class SolverTaskProgress : SolverMessage
    {
        [JsonIgnore]
        new public const string name = "task_progress";
        public int value;
    } // SolverTaskProgress {}

    public class SolverTaskErrorOld : SolverMessage
    {
        [JsonIgnore]
        new public const string name = "sm_error";

        public int number;
        public string parameters;
    } // SolverTaskErrorOld {}

    /// <summary>
    /// Describes one solver failure or warning together with the model entities it involves; id
    /// holds the numeric code that the static helpers classify.
    /// </summary>
    public class SolverTaskError : SolverMessage
    {
        [JsonIgnore]
        new public const string name = "task_analysis_failure";

        // {
        public int task { get; set; }
        public int id { get; set; }
        public string type { get; set; }
        public int[] nodes { get; set; }

        /// <summary>
        /// JSON names that begin with a digit are mapped to C# properties with a leading
        /// underscore.
        /// </summary>
        [JsonProperty("1D_elements")]
        public int[] _1D_elements { get; set; }

        [JsonProperty("2D_elements")]
        public int[] _2D_elements { get; set; }

        [JsonProperty("3D_elements")]
        public int[] _3D_elements { get; set; }
            
        public int[] members { get; set; }
        public int[] surfaces { get; set; }
        public int[] solids { get; set; }
        public int[] lines { get; set; }

        [JsonIgnore]
        private string[] _directions { get; set; }
        /// <summary>
        /// Setting directions rewrites numeric entries in place to axis names, e.g. {"3", "Y", "9"}
        /// becomes {"Z", "Y", "9"}. The array is stored as given, so the caller's array changes
        /// too.
        /// </summary>
        public string[] directions { 
            get
            {
                return _directions;
            }
            set
            {
                _directions = value;
                CheckAndConvertDirections();
            }
        }

        public int[] analysis_ids { get; set; }
        public object[] numbers { get; set; }

        /// <summary>
        /// materials and internal_text exist only in memory; JsonIgnore leaves them out of the
        /// serialized message.
        /// </summary>
        [JsonIgnore]
        public int[] materials { get; set; }
        [JsonIgnore]
        public String internal_text { get; set; }
        // }

        public SolverTaskError(Guid guid,
                               int error_number,
                               List<int> numbers,
                               String internal_text,
                               int[] nodes = null,
                               int[] _1D_elements = null,
                               int[] _2D_elements = null,
                               int[] _3D_elements = null,
                               int[] members = null,
                               int[] surfaces = null,
                               int[] solids = null,
                               int[] lines = null,
                               int[] analysis_ids = null,
                               int[] materials = null)
        {
            // type is always "ERROR" here, even for ids that IsError treats as warnings;
            // GetTypeString gives the classified label.
            this.type = "ERROR";
            this.guid = guid;
            this.internal_text = internal_text;
            this.numbers = Functions.ConvertToObjectArray(numbers);
            this.id = error_number;
            if (nodes != null)
            {
                this.nodes = nodes;
            }
            if (_1D_elements != null)
            {
                this._1D_elements = _1D_elements;
            }
            if (_2D_elements != null)
            {
                this._2D_elements = _2D_elements;
            }
            if (_3D_elements != null)
            {
                this._3D_elements = _3D_elements;
            }
            if (members != null)
            {
                this.members = members;
            }
            if (surfaces != null)
            {
                this.surfaces = surfaces;
            }
            if (solids != null)
            {
                this.solids = solids;
            }
            if (lines != null)
            {
                this.lines = lines;
            }
            if (analysis_ids != null)
            {
                this.analysis_ids = analysis_ids;
            }
            if (materials != null)
            {
                this.materials = materials;
            }
        }
        public SolverTaskError() { }

        /// <summary>
        /// Only strings that parse to 1–7 are replaced; names and out-of-range numbers are left
        /// unchanged.
        /// </summary>
        private void CheckAndConvertDirections()
        {
            if (directions != null)
            {
                for (int i = 0; i < directions.Length; ++i)
                {
                    int smer;
                    string des;
                    if (int.TryParse(directions[i], out smer) && smerToString(smer, out des, false))
                    {
                        directions[i] = des;
                    }
                }
            }
        }

        /// <summary>
        /// Returns false only for the listed warning codes and true for every other value,
        /// including 0, -1 and unknown codes. Each listed code except 998 also appears with 10000
        /// added.
        /// </summary>
        public static bool IsError(int solverTaskErrorId)
        {
            bool ret = true;
            switch (solverTaskErrorId)
            {
                case   37: // warning
                case   74: // warning
                case  125: // warning
                case  138: // warning
                case  154: // warning
                case  155: // warning
                case  159: // warning
                case  161: // warning
                case  162: // warning
                case  731: // warning
                case  732: // warning
                case  998: // warning
                case 10037: // warning
                case 10074: // warning
                case 10125: // warning
                case 10138: // warning
                case 10154: // warning
                case 10155: // warning
                case 10159: // warning
                case 10161: // warning
                case 10162: // warning
                case 10731: // warning
                case 10732: // warning
                    ret = false;
                    break;
                default:
                    ret = true;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// True only for the listed codes, which likewise come in pairs n and n + 10000.
        /// </summary>
        public static bool IsSingularity(int solverTaskErrorId)
        {
            bool ret = false;
            switch (solverTaskErrorId)
            {
                case 58:
                case 59:
                case 60:
                case 61:
                case 72:
                case 126:
                case 127:
                case 134:
                case 10058:
                case 10059:
                case 10060:
                case 10061:
                case 10072:
                case 10126:
                case 10127:
                case 10134:
                    ret = true;
                    break;
                default:
                    ret = false;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Returns true for every code; the argument is ignored.
        /// </summary>
        public static bool TerminateCallBack(int solverTaskErrorId)
        {
            return true;
        }

        /// <summary>
        /// True for 74, 161 and their 10000-offset forms, all of which IsError also treats as
        /// warnings.
        /// </summary>
        public static bool Ignore(int solverTaskErrorId)
        {
            bool ret = false;
            switch (solverTaskErrorId)
            {
                case 74: // warning
                case 161: // warning
                case 10074: // warning
                case 10161: // warning
                    ret = true;
                    break;
            }
            return ret;
        }

        public static string GetTypeString(int solverTaskErrorId)
        {
            if (SolverTaskError.IsError(solverTaskErrorId))
            {
                return "ERROR";
            }
            else
            {
                return "WARNING";
            }
        }

        public void SetGuid(Guid guid)
        {
            this.guid = guid;
        }

        /// <summary>
        /// Converts a direction number from 1 to 7 into its name and returns false for any other
        /// number, leaving smer null. When local is set, the name is lowercased, e.g. 4 gives
        /// "fi_x".
        /// </summary>
        internal static bool smerToString(int smerInt, out string smer, bool local)
        {
            smer = null;
            switch (smerInt)
            {
                case 1: smer = "X"; break;
                case 2: smer = "Y"; break;
                case 3: smer = "Z"; break;
                case 4: smer = "fi_X"; break;
                case 5: smer = "fi_Y"; break;
                case 6: smer = "fi_Z"; break;
                case 7: smer = "warping"; break;
            }

            if (local)
            {
                smer = smer.ToLower();
            }

            return smer != null;
        }

    } // SolverTaskError {}

    /// <summary>
    /// Maps one log_bat_line message onto fixed integer, double and string fields.
    /// </summary>
    public class SolverProBatLine : SolverMessage
    {
        [JsonIgnore]
        new public const string name = "log_bat_line";

        public int  porcis { get; set; }
        public int     nnc { get; set; }
        public int   ipar1 { get; set; }
        public int   ipar2 { get; set; }
        public int   ipar3 { get; set; }
        public int   ipar4 { get; set; }
        public double rpar1 { get; set; }
        public double rpar2 { get; set; }
        public string cpar { get; set; }
    } // SolverProBatLine {}

    public class SolverNewProBatLine : SolverMessage
    {
        [JsonIgnore]
        new public const string name = "new_log_bat_data";

        public int number { get; set; }

    } // SolverNewProBatLine {}

    public class SolverTcpClientMessage : SolverMessage
    {
        [JsonIgnore]
        new public const string name = "tcp_client_message";

        public string message { get; set; }

    } // SolverTcpClientMessage {}

    public class SolverTaskEnd : SolverMessage
    {
        [JsonIgnore]
        new public const string name = "end_of_calculation";
    } // SolverTaskEnd {}

    /// <summary>
    /// Reports a failure while handling a message; RfemFileInput.Transform wraps caught exceptions
    /// in it.
    /// </summary>
    public class Wrong : SolverMessage
    {
        [JsonIgnore]
        new public const string name = "error_during_message_receiving";

        public string text;
        public Wrong(string text)
        {
            this.text = text;
        }
    } // Wrong {}

} // namespace SolverM {}
