/*
 * Exposes a member cut-beam parameter set through the cut-beam interfaces, holding no copy of its
 * plain values: each scalar property reads or writes through a static accessor applied to the
 * object that InstanceHolder1275.c949c1f9717b25ab294829b24496140f0 returns for this wrapper, so a
 * change takes effect there at once. The two object references, the cutting part and the modified
 * beam, are resolved lazily with EvaluateValue and cached in fields. The two weld settings are
 * wrapped once in the constructor as WeldDataWrp instances on the same engine. The constructor
 * then passes the finished wrapper to Holder1312.c4b4a9b57e2cf43911d0d352e2916ab93.
 */
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using Singletons;
namespace SyneLin.Connections.Wrapper
{
	public class MemberCutBeamWrp : ConnectionParamWrapper<MemberCutBeamData>, IMemberCutBeamParam, ICutBeamParam, ICutBeamByBeamParam
	{
		/// <summary>
		/// Cache for CuttingObject that stays null until the first read; if evaluation yields null,
		/// the next read evaluates again.
		/// </summary>
		private IConnectionPart cuttingObject;

		private IConnectedBeam modifiedObject;

		/// <summary>
		/// Set only in the constructor, and only when the data carries weld settings; otherwise
		/// Weld returns null.
		/// </summary>
		private IWeldDataParam weld;

		/// <summary>
		/// Same rule as weld, but for the flanges weld settings, so either one can be null without
		/// the other.
		/// </summary>
		private IWeldDataParam flangesWeld;

		public CutPart CutPartOnMem1
		{
			get
			{
				return CutPartOnMem1Reader.c4b4a9b57e2cf43911d0d352e2916ab93(InstanceHolder1275.c949c1f9717b25ab294829b24496140f0(this));
			}
			set
			{
				SingletonHolder1355.c4b4a9b57e2cf43911d0d352e2916ab93(InstanceHolder1275.c949c1f9717b25ab294829b24496140f0(this), value);
			}
		}

		public SyneLin.Connections.Data.CutPart CutPartOnMem2
		{
			get
			{
				return InstanceHolder0609.c4b4a9b57e2cf43911d0d352e2916ab93(InstanceHolder1275.c949c1f9717b25ab294829b24496140f0(this));
			}
			set
			{
				SingletonHolder0787.c4b4a9b57e2cf43911d0d352e2916ab93(InstanceHolder1275.c949c1f9717b25ab294829b24496140f0(this), value);
			}
		}

		public IConnectionPart CuttingObject
		{
			get
			{
				if (cuttingObject == null)
				{
					// Evaluated through the base EvaluateValue on the first read only; nothing in
					// this class clears the cache, so later reads return the same instance.
					cuttingObject = EvaluateValue<IConnectionPart>(CuttingObjectEvaluator.c4b4a9b57e2cf43911d0d352e2916ab93(InstanceHolder1275.c949c1f9717b25ab294829b24496140f0(this)));
				}
				return cuttingObject;
			}
		}

		public DistanceComparison PlaneOnCuttingObject
		{
			get
			{
				return Slot064.c4b4a9b57e2cf43911d0d352e2916ab93(InstanceHolder1275.c949c1f9717b25ab294829b24496140f0(this));
			}
			set
			{
				InstanceHolder1298.c4b4a9b57e2cf43911d0d352e2916ab93(InstanceHolder1275.c949c1f9717b25ab294829b24496140f0(this), value);
			}
		}

		public IConnectedBeam ModifiedObject
		{
			get
			{
				if (modifiedObject == null)
				{
					// Same lazy pattern as CuttingObject, with its own cache field, so resolving
					// one reference never resolves the other.
					modifiedObject = EvaluateValue<IConnectedBeam>(ModifiedObjectEvaluator.c4b4a9b57e2cf43911d0d352e2916ab93(InstanceHolder1275.c949c1f9717b25ab294829b24496140f0(this)));
				}
				return modifiedObject;
			}
		}

		public double Offset
		{
			get
			{
				return OffsetReader.c4b4a9b57e2cf43911d0d352e2916ab93(InstanceHolder1275.c949c1f9717b25ab294829b24496140f0(this));
			}
			set
			{
				OffsetWriter.c4b4a9b57e2cf43911d0d352e2916ab93(InstanceHolder1275.c949c1f9717b25ab294829b24496140f0(this), value);
			}
		}

		public bool IsWeld
		{
			get
			{
				return Holder097.c4b4a9b57e2cf43911d0d352e2916ab93(InstanceHolder1275.c949c1f9717b25ab294829b24496140f0(this));
			}
			set
			{
				SingletonHolder0148.c4b4a9b57e2cf43911d0d352e2916ab93(InstanceHolder1275.c949c1f9717b25ab294829b24496140f0(this), value);
			}
		}

		public bool ExtendToPlane
		{
			get
			{
				return SingletonHolder0979.c4b4a9b57e2cf43911d0d352e2916ab93(InstanceHolder1275.c949c1f9717b25ab294829b24496140f0(this));
			}
			set
			{
				SingletonHolder0913.c4b4a9b57e2cf43911d0d352e2916ab93(InstanceHolder1275.c949c1f9717b25ab294829b24496140f0(this), value);
			}
		}

		public int KeptPartCode
		{
			get
			{
				return InstanceHolder03110.c4b4a9b57e2cf43911d0d352e2916ab93(InstanceHolder1275.c949c1f9717b25ab294829b24496140f0(this));
			}
			set
			{
				Holder56.c4b4a9b57e2cf43911d0d352e2916ab93(InstanceHolder1275.c949c1f9717b25ab294829b24496140f0(this), value);
			}
		}

		public CutOrientation Orientation
		{
			get
			{
				return InstanceHolder0505.c4b4a9b57e2cf43911d0d352e2916ab93(InstanceHolder1275.c949c1f9717b25ab294829b24496140f0(this));
			}
			set
			{
				OrientationWriter.c4b4a9b57e2cf43911d0d352e2916ab93(InstanceHolder1275.c949c1f9717b25ab294829b24496140f0(this), value);
			}
		}

		/// <summary>
		/// Read-only because the wrapper is fixed at construction; callers change weld settings
		/// through the returned object.
		/// </summary>
		public IWeldDataParam Weld => weld;

		public IWeldDataParam FlangesWeld => flangesWeld;

		public CutMethod Method
		{
			get
			{
				return SingletonHolder0312.c4b4a9b57e2cf43911d0d352e2916ab93(InstanceHolder1275.c949c1f9717b25ab294829b24496140f0(this));
			}
			set
			{
				InstanceHolder1015.c4b4a9b57e2cf43911d0d352e2916ab93(InstanceHolder1275.c949c1f9717b25ab294829b24496140f0(this), value);
			}
		}

		/// <summary>
		/// OperationId, Name and IsActive use the same accessors as the common fields of
		/// MemberGeneralWeldWrp, applied here to this wrapper's object.
		/// </summary>
		public int OperationId
		{
			get
			{
				return Slot124.c4b4a9b57e2cf43911d0d352e2916ab93(InstanceHolder1275.c949c1f9717b25ab294829b24496140f0(this));
			}
			set
			{
				CalmGrove.c4b4a9b57e2cf43911d0d352e2916ab93(InstanceHolder1275.c949c1f9717b25ab294829b24496140f0(this), value);
			}
		}

		public string Name
		{
			get
			{
				return StaticHolder132.c4b4a9b57e2cf43911d0d352e2916ab93(InstanceHolder1275.c949c1f9717b25ab294829b24496140f0(this));
			}
			set
			{
				NameSetter.c4b4a9b57e2cf43911d0d352e2916ab93(InstanceHolder1275.c949c1f9717b25ab294829b24496140f0(this), value);
			}
		}

		public bool IsActive
		{
			get
			{
				return Holder025.c4b4a9b57e2cf43911d0d352e2916ab93(InstanceHolder1275.c949c1f9717b25ab294829b24496140f0(this));
			}
			set
			{
				SingletonHolder0297.c4b4a9b57e2cf43911d0d352e2916ab93(InstanceHolder1275.c949c1f9717b25ab294829b24496140f0(this), value);
			}
		}

		public MemberCutBeamWrp(IConnectionScriptEngine engine, MemberCutBeamData data)
			: base(engine, data)
		{
			// The accessor is called twice, once for the check and once for the value; a null
			// result leaves weld unset.
			if (InstanceHolder0136.c4b4a9b57e2cf43911d0d352e2916ab93(data) != null)
			{
				weld = new WeldDataWrp(engine, InstanceHolder0136.c4b4a9b57e2cf43911d0d352e2916ab93(data));
			}
			if (Holder057.c4b4a9b57e2cf43911d0d352e2916ab93(data) != null)
			{
				flangesWeld = new WeldDataWrp(engine, Holder057.c4b4a9b57e2cf43911d0d352e2916ab93(data));
			}
			// Called last, after weld and flangesWeld are assigned, so the wrapper it receives is
			// fully built.
			Holder1312.c4b4a9b57e2cf43911d0d352e2916ab93(this);
		}
	}
}
