/*
 * Presents a CutBeamByBeamData record to the connection script engine as an ICutBeamByBeamParam.
 * Plain settings such as offset, orientation and method read and write straight through to the
 * record, so changes made by scripts land in the data itself. The cutting and modified objects are
 * resolved through the base class's EvaluateValue on first read and then cached. The weld records
 * are wrapped in WeldDataWrp once, in the constructor.
 */
using SyneLin.Connections.Model;
using SyneLin.Connections.Data;

namespace SyneLin.Connections.Wrapper
{
	/// <summary>
	/// ICutBeamByBeamParam being used by Wrapper script environment
	/// </summary>
	public class CutBeamByBeamParamWrp : ConnectionParamWrapper<Data.CutBeamByBeamData>, ICutBeamByBeamParam
	{
		private IConnectionPart mCuttingObject;
		private IConnectedBeam mModifiedObject;

		private IWeldDataParam mWeld;
		private IWeldDataParam mFlangesWeld;

		/// <summary>
		/// CutBeamByBeamParamWrp
		/// </summary>
		public CutBeamByBeamParamWrp(IConnectionScriptEngine engine, Data.CutBeamByBeamData data)
					 : base(engine, data)
		{
			// A weld wrapper exists only for a non-null record; otherwise Weld or FlangesWeld
			// returns null.
			if (data.Weld != null)
				mWeld = new WeldDataWrp(engine, data.Weld);
			if (data.FlangesWeld != null)
				mFlangesWeld = new WeldDataWrp(engine, data.FlangesWeld);

			// Init runs after both weld fields are assigned, so anything it reaches already sees
			// them.
			Init();
		}

		#region IConnectionParam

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

		#endregion

		#region ICutBeamByBeam

		/// <inheritdoc/>
		public IConnectionPart  CuttingObject 
		{
			get
			{
				// Only a non-null result is kept. A null evaluation is retried on every read, and
				// once a value is cached, later changes to Data.CuttingObject are not seen.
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
		public IConnectedBeam  ModifiedObject 
		{ 
			get
			{
				// ModifiedObject is cached the same way as CuttingObject, but resolved as an
				// IConnectedBeam.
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
		public IWeldDataParam Weld => mWeld;

		/// <inheritdoc/>
		public IWeldDataParam FlangesWeld => mFlangesWeld;

		/// <inheritdoc/>
		public CutMethod Method 
		{ 
			get => Data.Method; 
			set => Data.Method = value; 
		}
		#endregion
	}
}
