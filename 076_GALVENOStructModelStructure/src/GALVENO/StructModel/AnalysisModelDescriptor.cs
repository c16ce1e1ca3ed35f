using GALVENO.Results;
using Perst;
using System.Linq;

namespace GALVENO.StructModel
{
	/// <summary>
	/// Store properties information about analysis model
	/// </summary>
	[SyneLin.BriviDex.BriviDexIgnoreClass]
	public class AnalysisModelDescriptor : Persistent, IAnalysisModelDescriptor
	{
		#region fields
		private string name;
		private string relativePath;
		private bool analysisDone;
		private AnalysisType analysisType;
		private int combiUID;
		#endregion fields

		#region constructor

		/// <summary>
		/// Create the model descriptor
		/// </summary>
		public AnalysisModelDescriptor()
		{
			this.analysisType = AnalysisType.Linear;
		}

		/// <summary>
		/// Called after an instance of this object is being loaded.
		/// </summary>
		public override void OnLoad()
		{
			// Stored objects loaded with None are upgraded to Linear and marked modified so the
			// change is saved.
			if (this.analysisType == AnalysisType.None)
			{
				this.analysisType = AnalysisType.Linear;
				this.Modify();
			}
		}
        #endregion constructor

        /// <summary>
        /// Persisted objects on both sides compare through the base class; otherwise only reference
        /// identity counts.
        /// </summary>
        public override bool Equals(object o)
        {
            if (Oid != 0 && (o is Persistent p) && p.Oid != 0)
            {
                return base.Equals(o);
            }
            return this == (object)o;
        }


        public override int GetHashCode()
        {
            // Combines type, solver and combination id, e.g. type 2, solver 1, id 3 gives 2 + 100
            // + 30000 = 30102.
            return (int)this.analysisType + (int)this.AnalysisSolverType*100 + combiUID*10000;
        }

        #region IAnalysisModelDescriptor implementation
        /// <summary>
        /// Gets name of analysis model
        /// </summary>
        public string Name
		{
			get => this.name;
			set
			{
				this.name = value;
			}
		}

		/// <summary>
		/// Gets path of model file relative from IOM file
		/// </summary>
		public string RelativePath
		{
			get => this.relativePath;
			set
			{
				this.relativePath = value;
			}
		}

		/// <summary>
		/// is IOM model is calculated
		/// </summary>
		public bool AnalysisDone
		{
			get => this.analysisDone;
			set
			{
				this.analysisDone = value;
			}
		}

		public SolverType AnalysisSolverType { get; set; }

		/// <summary>
		/// Gets type of analysis model
		/// </summary>
		public AnalysisType AnalysisType
		{
			get => this.analysisType;
			set
			{
				this.analysisType = value;
			}
		}

		/// <summary>
		/// Analysis combination Unique identification in CBD or NormalsResult
		/// </summary>
		public int CombiUID
		{
			get => this.combiUID;
			set
			{
				this.combiUID = value;
			}
		}
		#endregion

		#region Public methods
        public int Id { get; set; }

        /// <summary>
        /// Copy the properties from other AnalysisModelDescriptor instance
        /// </summary>
        /// <param name="source">Source</param>
        public void CopyProperties(IAnalysisModelDescriptor source)
		{
			this.analysisDone = source.AnalysisDone;
			this.name = source.Name;
			this.analysisType = source.AnalysisType;
			this.combiUID = source.CombiUID;
			this.relativePath = source.RelativePath;
            this.AnalysisSolverType = source.AnalysisSolverType;
            // Modify marks the object dirty so the copied values are stored on the next commit.
            this.Modify();
		}

		#endregion
	}
}
