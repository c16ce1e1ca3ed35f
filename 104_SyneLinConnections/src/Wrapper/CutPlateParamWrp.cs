using SyneLin.Connections.Data;
using SyneLin.Connections.Model;

namespace SyneLin.Connections.Wrapper
{
	/// <summary>
	/// Defines the <see cref="CutPlateParamWrp" />
	/// </summary>
	public class CutPlateParamWrp : ConnectionParamWrapper<CutPlateData>, ICutPlateParam
	{
		private IConnectedBeam cuttingMember;
		private IPlate cuttingPlate;
		private IConnectedBeam modifiedMember;
		private IPlate modifiedPlate;

		/// <summary>
		/// Defines the weld
		/// </summary>
		private IWeldDataParam weld;

		/// <summary>
		/// Defines the flangesWeld
		/// </summary>
		private IWeldDataParam flangesWeld;

		/// <summary>
		/// Initializes a new instance of the <see cref="CutPlateParamWrp"/> class.
		/// </summary>
		/// <param name="engine">The engine<see cref="IConnectionScriptEngine"/></param>
		/// <param name="data">The data<see cref="CutPlateData"/></param>
		public CutPlateParamWrp(IConnectionScriptEngine engine, CutPlateData data) : base(engine, data)
		{
			// Each weld wrapper is created only if its data exists when this object is built;
			// either Weld or FlangesWeld may therefore be null, independently of the IsWeld flag.
			if (data.WeldData != null)
			{
				this.weld = new WeldDataWrp(engine, data.WeldData);
			}

			if (data.FlangesWeldData != null)
			{
				this.flangesWeld = new WeldDataWrp(engine, data.FlangesWeldData);
			}

			// Registration happens after both optional weld wrappers are set up so the engine sees
			// a complete object.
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
		/// Gets CuttingMember
		/// </summary>
		public IConnectedBeam CuttingMember
		{
			get
			{
				if (this.cuttingMember == null)
				{
					// Referenced parts are resolved through the engine lazily and cached once
					// non-null; a null result is retried on every read, and a stored reference
					// does not follow later edits to the data.
					this.cuttingMember = EvaluateValue<IConnectedBeam>(this.Data.CuttingMember);
				}

				return this.cuttingMember;
			}
		}

		/// <summary>
		/// Gets the CuttingPlate
		/// </summary>
		public IPlate CuttingPlate
		{
			get
			{
				if (this.cuttingPlate == null)
				{
					// The cutting plate follows the same lazy, cache-once-found rule as the
					// cutting member.
					this.cuttingPlate = EvaluateValue<IPlate>(this.Data.CuttingPlate);
				}

				return this.cuttingPlate;
			}
		}
		
		/// <summary>
		/// Gets or sets the CuttingSurface
		/// </summary>
		public PlateSideCode CuttingSurface
		{
			get { return this.Data.CuttingSurface; }
			set { this.Data.CuttingSurface = value; }
		}

		/// <summary>
		/// Gets ModifiedMember
		/// </summary>
		public IConnectedBeam ModifiedMember
		{
			get
			{
				if (this.modifiedMember == null)
				{
					// The modified member is resolved and cached under the same rule as the
					// cutting parts.
					this.modifiedMember = EvaluateValue<IConnectedBeam>(this.Data.ModifiedMember);
				}

				return this.modifiedMember;
			}
		}

		/// <summary>
		/// Gets the ModifiedPlate
		/// </summary>
		public IPlate ModifiedPlate
		{
			get
			{
				if (this.modifiedPlate == null)
				{
					this.modifiedPlate = EvaluateValue<IPlate>(this.Data.ModifiedPlate);
				}

				return this.modifiedPlate;
			}
		}

		/// <summary>
		/// Gets or sets the RemainingPart
		/// </summary>
		public PlateSideCode RemainingPart
		{
			get { return this.Data.RemainingPart; }
			set { this.Data.RemainingPart = value; }
		}

		/// <summary>
		/// Gets or sets the Offset
		/// </summary>
		public double Offset
		{
			get { return this.Data.Offset; }
			set { this.Data.Offset = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether IsWeld
		/// </summary>
		public bool IsWeld
		{
			// This flag is stored independently of the Weld and FlangesWeld wrappers; setting it
			// does not create a weld wrapper.
			get { return this.Data.IsWeld; }
			set { this.Data.IsWeld = value; }
		}

		/// <summary>
		/// Gets the Weld
		/// </summary>
		public IWeldDataParam Weld
		{
			get { return this.weld; }
		}

		/// <summary>
		/// Gets the FlangesWeld
		/// </summary>
		public IWeldDataParam FlangesWeld
		{
			get { return this.flangesWeld; }
		}

		/// <summary>
		/// Gets or sets the PlateAdjustment
		/// </summary>
		public PlateAdjustmentType PlateAdjustment
		{
			get { return this.Data.PlateAdjustment; }
			set { this.Data.PlateAdjustment = value; }
		}

		/// <summary>
		/// Gets or sets the Method
		/// </summary>
		public CutMethod Method
		{
			get { return this.Data.CutMethod; }
			set { this.Data.CutMethod = value; }
		}
	}
}
