/*
 * Defines the JSON progress, error and lifecycle messages for the client, plus the filter applied
 * before sending. All of them derive from ComMessage, and those tied to a task go through
 * ComMessageTask, which carries the numeric task id. The concrete types carry a name constant, and
 * their Guid fields are kept out of the JSON. ComRfem passes each message through GetRfemMessage,
 * which drops SolverMessage instances and strips diagnostic text from two error ids, then
 * serialises the rest with Communication.ConvertMessageToString.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SolverM
{
    public class ComMessage
    {
        public ComMessage()
        {

        }
    }

    public class GlobalProgress:ComMessage
    {
        /// <summary>
        /// A const is static, and Json.NET doesn't serialise static members, so this name never
        /// appears in the payload.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public const string name = "global_progress";
        public double progress { get; set; }
        public GlobalProgress() : base() { }
        public GlobalProgress(double progress) : base()
        {
            this.progress = progress;
        }

    }

    public class TaskProgress : ComMessageTask
    {
        [Newtonsoft.Json.JsonIgnore]
        public const string name = "task_progress";

        /// <summary>
        /// Excluded from the JSON, so only the inherited task id and the progress value are
        /// serialised.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public System.Guid guid;
        public double progress { get; set; }
        public TaskProgress(Guid guid, int taskId, double progress) : base(taskId)
        {
            this.guid = guid;
            this.progress = progress;
        }

    }

    public class NonlinearCalcProgress : ComMessageTask
    {
        [Newtonsoft.Json.JsonIgnore]
        public const string name = "nonlinear_calc_progress";

        [Newtonsoft.Json.JsonIgnore]
        public System.Guid guid;
        public long increment;
        public long iteration;
        public double force_percentage;
        public SolverM.SolverNonlinearCalcProgress.Deformation deformation;
        /// <summary>
        /// Copies the solver's progress values. The guid stays out of the JSON, while increment,
        /// iteration, force percentage and deformation are public fields and are serialised.
        /// </summary>
        public NonlinearCalcProgress(SolverM.SolverNonlinearCalcProgress p, int taskId) : base(taskId)
        {
            this.guid = p.guid;
            this.increment = p.increment;
            this.iteration = p.iteration;
            this.force_percentage = p.force_percentage;
            this.deformation = p.deformation;
        }

    }

    public class TaskError : ComMessageTask
    {
        [Newtonsoft.Json.JsonIgnore]
        public const string name = "task_analysis_failure";

        [Newtonsoft.Json.JsonIgnore]
        public System.Guid guid;

        /// <summary>
        /// NullValueHandling.Ignore omits arrays and strings left null. id is an int, so it is
        /// always written despite the attribute.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int id { set; get; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string type { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int[] nodes { get; set; }
        /// <summary>
        /// These JSON names start with a digit, which a C# identifier can't, so the names are given
        /// explicitly.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("1D_elements", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int[] _1D_elements { get; set; }
        [Newtonsoft.Json.JsonProperty("2D_elements", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int[] _2D_elements { get; set; }
        [Newtonsoft.Json.JsonProperty("3D_elements", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int[] _3D_elements { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int[] members { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int[] surfaces { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int[] solids { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int[] lines { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string[] directions { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int[] analysis_ids { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object[] numbers { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string diagnostic_info;

        /// <summary>
        /// Takes every location list from the solver error as the same array references, and leaves
        /// diagnostic_info null. analysis_ids is a one-element array only when analysisId has a
        /// value; otherwise it stays null and is omitted.
        /// </summary>
        public TaskError(int taskId, int? analysisId, SolverTaskError e) : base(taskId)
        {
            this.guid = e.guid;
            this.id = e.id;
            this.type = e.type;

            this.nodes = e.nodes;
            this._1D_elements = e._1D_elements;
            this._2D_elements = e._2D_elements;
            this._3D_elements = e._3D_elements;
            this.members = e.members;
            this.surfaces = e.surfaces;
            this.solids = e.solids;
            this.lines = e.lines;
            this.directions = e.directions;
            this.numbers = e.numbers;
            if (analysisId.HasValue)
            {
                this.analysis_ids = new int[1] { analysisId.Value };
            }
        }
        /// <summary>
        /// Builds an error without location lists, holding only the ids, the type and the optional
        /// diagnostic text.
        /// </summary>
        public TaskError(int taskId, int? analysisId, Guid guid, int errorId, string type, string diagnostic_info = null) : base(taskId)
        {
            this.guid = guid;
            this.id = errorId;
            this.type = type;
            if (analysisId.HasValue)
            {
                this.analysis_ids = new int[1] { analysisId.Value };
            }
            this.diagnostic_info = diagnostic_info;
        }

    }

    public class Quiting : ComMessage
    {
        [Newtonsoft.Json.JsonIgnore]
        public const string name = "quiting";
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string result = "ERROR";
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string diagnostic_info;
        public enum e_result { OK, ABORTED, ERROR }
        /// <summary>
        /// Maps the enum to its upper-case text. A value outside the three members, e.g.
        /// (e_result)7, falls to ERROR.
        /// </summary>
        public Quiting(e_result result, string diagnostic_info = null) : base()
        { 
            switch (result)
            {
                case e_result.OK:
                    this.result = "OK";
                    break;
                case e_result.ABORTED:
                    this.result = "ABORTED";
                    break;
                case e_result.ERROR:
                    this.result = "ERROR";
                    break;
                default:
                    this.result = "ERROR";
                    break;
            }
            this.diagnostic_info = diagnostic_info;
        }
        
        /// <summary>
        /// Same mapping for the enum nested in NewCommunication.Quit.
        /// </summary>
        public Quiting(NewCommunication.Quit.e_result result, string diagnostic_info = null) : base()
        {
            switch (result)
            {
                case NewCommunication.Quit.e_result.OK:
                    this.result = "OK";
                    break;
                case NewCommunication.Quit.e_result.ABORTED:
                    this.result = "ABORTED";
                    break;
                case NewCommunication.Quit.e_result.ERROR:
                    this.result = "ERROR";
                    break;
                default:
                    this.result = "ERROR";
                    break;
            }
            this.diagnostic_info = diagnostic_info;
        }
    }

    public class ComMessageTask : ComMessage
    {
        /// <summary>
        /// Numeric task id, serialised with every task-related message.
        /// </summary>
        public int task;
        public ComMessageTask() : base() { }
        public ComMessageTask(int task) : base()
        {
            this.task = task;
        }
    }

    public class TaskStart : ComMessageTask
    {
        [Newtonsoft.Json.JsonIgnore]
        public const string name = "task_start";

        public System.Collections.Generic.List<string> operations
        {
            set;
            get;
        }
        public TaskStart() : base() { }
        public TaskStart(int taskId, System.Collections.Generic.List<string> operations) : base(taskId)
        {
            this.operations = operations;
        }
    }

    public class TaskOperation : ComMessageTask
    {
        [Newtonsoft.Json.JsonIgnore]
        public const string name = "task_operation";

        public string operation { get; set; }

        public TaskOperation() : base() { }
        public TaskOperation(int taskId, string operation) : base(taskId)
        {
            this.operation = operation;
        }
    }


    public class TaskEnd : ComMessageTask
    {
        [Newtonsoft.Json.JsonIgnore]
        public const string name = "task_end";
        public TaskEnd() : base() { }
        public TaskEnd(int taskId) : base(taskId) { }
    }

    class ComRfem
    {
        /// <summary>
        /// Sends nothing when there is no client or the filter drops the message. Otherwise it
        /// hands the JSON text to the client's SendMessageWithLenght.
        /// </summary>
        static public async Task SendToRfem(Communication.Client rFem, ComMessage msg, System.Threading.CancellationToken ct)
        {
            if (rFem != null)
            {
                ComMessage rfemMessage = GetRfemMessage(msg);
                if (rfemMessage != null)
                {
                    await rFem.SendMessageWithLenght(Communication.ConvertMessageToString(rfemMessage));
                }
            }
        }

        /// <summary>
        /// Returns the JSON text the client would get, or an empty string for a null or filtered
        /// message.
        /// </summary>
        public static string GetMessage(ComMessage msg)
        {
            string message = string.Empty;
            if (msg != null)
            {
                ComMessage rfemMessage = GetRfemMessage(msg);
                if (rfemMessage != null)
                {
                    message = Communication.ConvertMessageToString(rfemMessage);
                }
            }
            return message;
        }

        /// <summary>
        /// Returns null for SolverMessage instances, so they are never forwarded. For TaskError ids
        /// 190 and 191 it clears diagnostic_info on the passed object itself, so the caller's
        /// message loses that text too. Any other message is returned as is.
        /// </summary>
        private static ComMessage GetRfemMessage(ComMessage msg)
        {
            ComMessage rfemMessage = null;
            if (!(msg is SolverMessage))
            {
                if (msg is TaskError error && (error.id == 190 || error.id == 191))
                {
                    error.diagnostic_info = null;
                }
                rfemMessage = msg;
            }
            return rfemMessage;
        }
    }

}
