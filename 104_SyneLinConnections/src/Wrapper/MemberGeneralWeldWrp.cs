/*
 * Presents a general weld as an IGeneralWeldParam, with an edge side and a surface side that each
 * expose a connected-beam reference and a plate reference. Scalar settings, such as placement,
 * edge indexes and the common OperationId, Name and IsActive, go straight through static accessors
 * applied to the object that KeenEmber.c949c1f9717b25ab294829b24496140f0 returns for this wrapper.
 * The four part references are resolved lazily with EvaluateValue and cached separately. The
 * single weld wrapper is built in the constructor before
 * SingletonHolder1184.c4b4a9b57e2cf43911d0d352e2916ab93 receives the wrapper.
 */
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using Singletons;
namespace SyneLin.Connections.Wrapper
{
	public class MemberGeneralWeldWrp : ConnectionParamWrapper<MemberGeneralWeldData>, IMemberGeneralWeldParam, IGeneralWeldParam
	{
		/// <summary>
		/// One of four independent caches; each is filled on the first read of its own property and
		/// evaluated again while it stays null, so reading one side never resolves the other.
		/// </summary>
		private IConnectedBeam weldedMemberEdge;

		private IPlate weldedPlateEdge;

		private IConnectedBeam weldedMemberSurface;

		private IPlate weldedPlateSurface;

		private IWeldDataParam weld;

		public GeneralWeldPlacement WeldPlacement
		{
			get
			{
				return InstanceHolder05611.c4b4a9b57e2cf43911d0d352e2916ab93(KeenEmber.c949c1f9717b25ab294829b24496140f0(this));
			}
			set
			{
				WeldPlacementSetter.c4b4a9b57e2cf43911d0d352e2916ab93(KeenEmber.c949c1f9717b25ab294829b24496140f0(this), value);
			}
		}

		public IConnectedBeam WeldedMemberEdge
		{
			get
			{
				if (weldedMemberEdge == null)
				{
					weldedMemberEdge = EvaluateValue<IConnectedBeam>(SingletonHolder0472.c4b4a9b57e2cf43911d0d352e2916ab93(KeenEmber.c949c1f9717b25ab294829b24496140f0(this)));
				}
				return weldedMemberEdge;
			}
		}

		public IPlate WeldedPlateEdge
		{
			get
			{
				if (weldedPlateEdge == null)
				{
					weldedPlateEdge = EvaluateValue<IPlate>(SingletonHolder0818.c4b4a9b57e2cf43911d0d352e2916ab93(KeenEmber.c949c1f9717b25ab294829b24496140f0(this)));
				}
				return weldedPlateEdge;
			}
		}

		/// <summary>
		/// The single index and the index list below are read and written through separate
		/// accessors; setting one does not update the other in this class.
		/// </summary>
		public int WeldedEdgeInx
		{
			get
			{
				return InstanceHolder0169.c4b4a9b57e2cf43911d0d352e2916ab93(KeenEmber.c949c1f9717b25ab294829b24496140f0(this));
			}
			set
			{
				Holder110.c4b4a9b57e2cf43911d0d352e2916ab93(KeenEmber.c949c1f9717b25ab294829b24496140f0(this), value);
			}
		}

		public GALVENO.Common.Integers WeldedEdgeIndexes
		{
			get
			{
				return SingletonHolder0388.c4b4a9b57e2cf43911d0d352e2916ab93(KeenEmber.c949c1f9717b25ab294829b24496140f0(this));
			}
			set
			{
				InstanceHolder12610.c4b4a9b57e2cf43911d0d352e2916ab93(KeenEmber.c949c1f9717b25ab294829b24496140f0(this), value);
			}
		}

		public IConnectedBeam WeldedMemberSurface
		{
			get
			{
				if (weldedMemberSurface == null)
				{
					weldedMemberSurface = EvaluateValue<IConnectedBeam>(InstanceHolder134.c4b4a9b57e2cf43911d0d352e2916ab93(KeenEmber.c949c1f9717b25ab294829b24496140f0(this)));
				}
				return weldedMemberSurface;
			}
		}

		public IPlate WeldedPlateSurface
		{
			get
			{
				if (weldedPlateSurface == null)
				{
					weldedPlateSurface = EvaluateValue<IPlate>(WeldedPlateSurfaceGetter.c4b4a9b57e2cf43911d0d352e2916ab93(KeenEmber.c949c1f9717b25ab294829b24496140f0(this)));
				}
				return weldedPlateSurface;
			}
		}

		/// <summary>
		/// Edge index for the surface side, stored through its own accessors and separate from
		/// WeldedEdgeInx.
		/// </summary>
		public int SurfaceEdgeInx
		{
			get
			{
				return SingletonHolder0058.c4b4a9b57e2cf43911d0d352e2916ab93(KeenEmber.c949c1f9717b25ab294829b24496140f0(this));
			}
			set
			{
				Holder1122.c4b4a9b57e2cf43911d0d352e2916ab93(KeenEmber.c949c1f9717b25ab294829b24496140f0(this), value);
			}
		}

		public IWeldDataParam Weld => weld;

		/// <summary>
		/// These accessors are the ones MemberCutBeamWrp uses for its common fields, here applied
		/// to the object from KeenEmber.c949c1f9717b25ab294829b24496140f0.
		/// </summary>
		public int OperationId
		{
			get
			{
				return Slot124.c4b4a9b57e2cf43911d0d352e2916ab93(KeenEmber.c949c1f9717b25ab294829b24496140f0(this));
			}
			set
			{
				CalmGrove.c4b4a9b57e2cf43911d0d352e2916ab93(KeenEmber.c949c1f9717b25ab294829b24496140f0(this), value);
			}
		}

		public string Name
		{
			get
			{
				return StaticHolder132.c4b4a9b57e2cf43911d0d352e2916ab93(KeenEmber.c949c1f9717b25ab294829b24496140f0(this));
			}
			set
			{
				NameSetter.c4b4a9b57e2cf43911d0d352e2916ab93(KeenEmber.c949c1f9717b25ab294829b24496140f0(this), value);
			}
		}

		public bool IsActive
		{
			get
			{
				return Holder025.c4b4a9b57e2cf43911d0d352e2916ab93(KeenEmber.c949c1f9717b25ab294829b24496140f0(this));
			}
			set
			{
				SingletonHolder0297.c4b4a9b57e2cf43911d0d352e2916ab93(KeenEmber.c949c1f9717b25ab294829b24496140f0(this), value);
			}
		}

		public MemberGeneralWeldWrp(IConnectionScriptEngine engine, MemberGeneralWeldData data)
			: base(engine, data)
		{
			// When the data has no weld settings, weld stays null and Weld returns null.
			if (InstanceHolder0215.c4b4a9b57e2cf43911d0d352e2916ab93(data) != null)
			{
				weld = new WeldDataWrp(engine, InstanceHolder0215.c4b4a9b57e2cf43911d0d352e2916ab93(data));
			}
			// Called after weld is assigned, so the wrapper passed in is complete.
			SingletonHolder1184.c4b4a9b57e2cf43911d0d352e2916ab93(this);
		}
	}
}
