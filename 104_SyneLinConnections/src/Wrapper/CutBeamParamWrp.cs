/*
 * Presents a CutBeamData record to the connection script engine and serves both ICutBeamParam and
 * ICutBeamByBeamParam from one object. Plain settings read and write straight through to the data,
 * and CutPartOnMem1 and CutPartOnMem2 map onto the record's CutPartOnMember1 and CutPartOnMember2.
 * The cutting and modified objects are resolved lazily through EvaluateValue and cached. The weld
 * records are wrapped once, during construction.
 */
using SyneLin.Connections.Model;
using SyneLin.Connections.Data;

namespace SyneLin.Connections.Wrapper
{
	/// <summary>
	/// ICutBeamParam being used by Wrapper script environment
	/// </summary>
	public class CutBeamParamWrp : ConnectionParamWrapper<Data.CutBeamData>, ICutBeamParam, ICutBeamByBeamParam
	{
		/// <summary>
		/// These hold the resolved references; each is filled on its property's first non-null
		/// evaluation and then reused.
		/// </summary>
		private IConnectionPart mCuttingObject;
		private IConnectedBeam mModifiedObject;

		/// <summary>
		/// These are set only in the constructor, so replacing Data.Weld or Data.FlangesWeld
		/// afterwards does not change what Weld and FlangesWeld return.
		/// </summary>
		private IWeldDataParam mWeld;
		private IWeldDataParam mFlangesWeld;

		/// <summary>
		/// CutBeamParamWrp
		/// </summary>
		public CutBeamParamWrp(IConnectionScriptEngine engine, Data.CutBeamData data)
					 : base (engine, data)
		{
			if (data.Weld != null)
				mWeld = new WeldDataWrp(engine, data.Weld);
			if (data.FlangesWeld != null)
				mFlangesWeld = new WeldDataWrp(engine, data.FlangesWeld);
			
			// Init is called last, after the optional weld wrappers are in place.
			Init();
		}

		#region ICutBeamParam Properties

		/// <inheritdoc/>
		public IConnectionPart CuttingObject
		{
			get
			{
				if (mCuttingObject == null)
					mCuttingObject = EvaluateValue<IConnectionPart>(Data.CuttingObject);
				return mCuttingObject; 
			}
		}


		/// <inheritdoc/>
		public DistanceComparison PlaneOnCuttingObject 
		{ 
			get => Data.PlaneOnCuttingObject; 
			set => Data.PlaneOnCuttingObject = value; 
		}

		/// <inheritdoc/>
		public IConnectedBeam ModifiedObject
		{
			get
			{
				// Same lazy pattern as CuttingObject: the value is evaluated on demand and
				// evaluated again on each read while the result is null.
				if (mModifiedObject == null)
					mModifiedObject = EvaluateValue<IConnectedBeam>(Data.ModifiedObject);
				return mModifiedObject; 
			}
		}

		/// <inheritdoc/>
		public double Offset 
		{ 
			get => Data.Offset; 
			set => Data.Offset = value; 
		}

		/// <inheritdoc/>
		public bool IsWeld 
		{ 
			get => Data.IsWeld; 
			set => Data.IsWeld = value; 
		}

		/// <inheritdoc/>
		public bool ExtendToPlane 
		{ 
			get => Data.ExtendToPlane; 
			set => Data.ExtendToPlane = value; 
		}

		/// <inheritdoc/>
		public int KeptPartCode 
		{ 
			get => Data.KeptPartCode; 
			set => Data.KeptPartCode = value; 
		}

		/// <inheritdoc/>
		public CutOrientation Orientation 
		{ 
			get => Data.Orientation; 
			set => Data.Orientation = value; 
		}

		/// <inheritdoc/>
		public IWeldDataParam Weld => this.mWeld;


		/// <inheritdoc/>
		public IWeldDataParam FlangesWeld => this.mFlangesWeld;

		/// <inheritdoc/>
		public CutMethod Method 
		{ 
			get => Data.Method; 
			set => Data.Method = value; 
		}

		#endregion

		#region IConnectionParam Properties

		/// <inheritdoc/>
		public int OperationId 
		{ 
			get => Data.OperationId; 
			set => Data.OperationId = value; 
		}

		/// <inheritdoc />
		public string Name 
		{ 
			get => Data.Name; 
			set => Data.Name = value; 
		}

		/// <inheritdoc/>
		public bool IsActive 
		{ 
			get => Data.IsActive; 
			set => Data.IsActive = value; 
		}

		/// <inheritdoc/>
		public CutPart CutPartOnMem1 
		{ 
			// The property name shortens the record's member name; the value passes through
			// unchanged.
			get => Data.CutPartOnMember1; 
			set => Data.CutPartOnMember1 = value; 
		}

		/// <inheritdoc/>
		public CutPart CutPartOnMem2 
		{ 
			get => Data.CutPartOnMember2; 
			set => Data.CutPartOnMember2 = value; 
		}
		#endregion
	}
}
