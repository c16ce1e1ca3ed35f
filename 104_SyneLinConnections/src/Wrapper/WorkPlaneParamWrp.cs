using GALVENO.Geometry3D;
using SyneLin.Connections.Data;

namespace SyneLin.Connections.Wrapper
{
	/// <summary>
	/// Defines the <see cref="WorkPlaneParamWrp" />
	/// </summary>
	public class WorkPlaneParamWrp : ConnectionParamWrapper<WorkPlaneData>, IWorkPlaneParam, IConnectionPartData
	{

		/// <summary>
		/// Initializes a new instance of the <see cref="WorkPlaneParamWrp"/> class.
		/// </summary>
		/// <param name="engine">The engine<see cref="IConnectionScriptEngine"/></param>
		/// <param name="data">The data<see cref="WorkPlaneData"/></param>
		public WorkPlaneParamWrp(IConnectionScriptEngine engine, WorkPlaneData data) : base(engine, data)
		{
			// Unlike the plate wrappers, a work plane holds no child wrappers, so it registers
			// with the engine immediately.
			engine.AddParamWrap(this);
		}

		/// <summary>
		/// Gets or sets the OperationId
		/// </summary>
		public int OperationId
		{
			get { return this.Data.OperationId; }
			set { this.Data.OperationId = value; }
		}

		/// <summary>
		/// Gets or sets the Name
		/// </summary>
		public string Name
		{
			get { return this.Data.Name; }
			set { this.Data.Name = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether IsActive
		/// </summary>
		public bool IsActive
		{
			get { return this.Data.IsActive; }
			set { this.Data.IsActive = value; }
		}

		/// <summary>
		/// Gets or sets the Method
		/// </summary>
		public WorkPlaneInputMethod Method
		{
			get { return this.Data.Method; }
			set { this.Data.Method = value; }
		}

		/// <summary>
		/// Gets or sets the Param1
		/// </summary>
		public double Param1
		{
			// Param1 to Param3 are stored as given; how they are interpreted depends on the chosen
			// Method, and nothing here checks that they fit it.
			get { return this.Data.Param1; }
			set { this.Data.Param1 = value; }
		}

		/// <summary>
		/// Gets or sets the Param2
		/// </summary>
		public double Param2
		{
			get { return this.Data.Param2; }
			set { this.Data.Param2 = value; }
		}
		/// <summary>
		/// Gets or sets the Param3
		/// </summary>
		public double Param3
		{
			get { return this.Data.Param3; }
			set { this.Data.Param3 = value; }
		}

		/// <summary>
		/// Gets or sets the Plane
		/// </summary>
		public Plane3D Plane
		{
			// The plane is passed through to the data object without being recomputed from Method
			// and the parameters here.
			get { return this.Data.Plane; }
			set { this.Data.Plane = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether IsFatigue
		/// </summary>
		public bool IsFatigue
		{
			get { return this.Data.IsFatigue; }
			set { this.Data.IsFatigue = value; }
		}
	}
}
