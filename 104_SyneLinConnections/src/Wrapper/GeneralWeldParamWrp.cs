/*
 * Exposes a GeneralWeldData record through typed properties. Scalar settings read and write
 * straight through to the underlying data. The four welded-part references are resolved on first
 * read through EvaluateValue and then cached in fields. The weld parameters get their own
 * WeldDataWrp only when the data carries a weld.
 */
namespace SyneLin.Connections.Wrapper
{
	using GALVENO.Common;
	using SyneLin.Connections.Model;
	using SyneLin.Connections.Data;

    /// <summary>
    /// GeneralWeldParamWrp class
    /// </summary>
    public class GeneralWeldParamWrp : ConnectionParamWrapper<GeneralWeldData>, IGeneralWeldParam, IConnectionPartData 
    {
		/// <summary>
		/// These caches are filled lazily by the matching getters and have no setters, so once
		/// resolved they keep that value even if the reference in Data changes later.
		/// </summary>
		private IConnectedBeam weldedMemberEdge;
		private IPlate weldedPlateEdge;
		private IConnectedBeam weldedMemberSurface;
		private IPlate weldedPlateSurface;
		/// <summary>
		/// This stays null when data.Weld is null, because the constructor assigns it only inside
		/// that check.
		/// </summary>
		private readonly IWeldDataParam weldDataParam;


		/// <summary>
		/// Initializes a new instance of the <see cref="GeneralWeldParamWrp"/> class.
		/// </summary>
		/// <param name="engine">script engine</param>
		/// <param name="data">GeneralWeldData</param>
		public GeneralWeldParamWrp(IConnectionScriptEngine engine, GeneralWeldData data)
					: base(engine, data)
        {
			//Weld parameters
			if (data.Weld != null)
			{
				// The wrapper is built once here, so later changes to data.Weld are not picked up.
				this.weldDataParam = new WeldDataWrp(engine, data.Weld);
			}

			Init();
			}

		public int OperationId
		{
			get => 
				base.Data.OperationId;
			set => 
				base.Data.OperationId = value;
		}


		public string Name
		{
			get =>
				base.Data.Name;
			set =>
				base.Data.Name = value;
		}

		public bool IsActive
		{
			get => 
				base.Data.IsActive;
			set =>
				base.Data.IsActive = value;
		}

		public GeneralWeldPlacement WeldPlacement
		{
			get => 
				base.Data.WeldPlacement;
			set => 
				base.Data.WeldPlacement = value;
		}

		public IConnectedBeam WeldedMemberEdge
		{
			get
			{
				// A null result from EvaluateValue is not cached, so the lookup repeats on every
				// read until it returns a part.
				if (this.weldedMemberEdge == null)
				{				
					this.weldedMemberEdge = this.EvaluateValue<IConnectedBeam>(base.Data.WeldedMemberEdge);
				}
				return this.weldedMemberEdge;
			}
		}

		public IPlate WeldedPlateEdge
		{
			get
			{
				if (this.weldedPlateEdge == null)
				{
					this.weldedPlateEdge = this.EvaluateValue<IPlate>(base.Data.WeldedPlateEdge);
				}
				return this.weldedPlateEdge;
			}
		}

		public int WeldedEdgeInx
		{
			get => 
				base.Data.WeldedEdgeInx;
			set =>
				base.Data.WeldedEdgeInx = value;
		}

		public GALVENO.Common.Integers WeldedEdgeIndexes
		{
			get =>
				base.Data.WeldedEdgeIndexes;
			set => 
				base.Data.WeldedEdgeIndexes = value;
		}

		public IConnectedBeam WeldedMemberSurface
		{
			get
			{
				if (this.weldedMemberSurface == null)
				{
					this.weldedMemberSurface = this.EvaluateValue<IConnectedBeam>(base.Data.WeldedMemberSurface);
				}
				return this.weldedMemberSurface;
			}
		}

		public IPlate WeldedPlateSurface
		{
			get
			{
				if (this.weldedPlateSurface == null)
				{
					this.weldedPlateSurface = this.EvaluateValue<IPlate>(base.Data.WeldedPlateSurface);
				}
				return this.weldedPlateSurface;
			}
		}

		public int SurfaceEdgeInx
		{
			get => 
				base.Data.SurfaceEdgeInx;
			set => 
				base.Data.SurfaceEdgeInx = value;
		}

		/// <summary>
		/// This returns the wrapper built in the constructor, or null if the data had no weld.
		/// </summary>
		public IWeldDataParam Weld => 
			weldDataParam;
	}
}
