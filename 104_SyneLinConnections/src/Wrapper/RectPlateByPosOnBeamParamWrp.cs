/*
 * Exposes a rectangular plate placed at a position along a connected beam as a script-facing
 * parameter backed by shared object storage. The constructor registers a cache for the instance
 * keyed by the data's basic string. The scalar properties, such as width, position and
 * cutting-plane offset, then get and set through ObjectGetter with the wrapper as the only
 * argument. The beam, the reference plane and the list of cutting planes are read-only. They are
 * resolved from their stored items on first access and then held in private fields.
 */
namespace SyneLin.Connections.Wrapper
{
    using System.Collections.Generic;
    using GALVENO.Geometry3D;
    using SyneLin.Connections.Data;
    using SyneLin.Connections.Data.PlateEditor;
    using SyneLin.Connections.Model;

    /// <inheritdoc cref="IRectPlateByPosOnBeamParam" />
    public class RectPlateByPosOnBeamParamWrp : ConnectionParamWrapper<RectPlateByPosOnBeamData>, IRectPlateByPosOnBeamParam, IConnectionPartData
    {
        #region Private Fields

        /// <summary>
        /// Caches the resolved beam after the first non-null evaluation; later reads return this
        /// object without consulting the storage.
        /// </summary>
        private IConnectedBeam beam;

        /// <summary>
        /// Lazy cache for ReferencePlane, kept the same way; a null result leaves it empty, so the
        /// next read evaluates again.
        /// </summary>
        private Plane3D referencePlane;

        /// <summary>
        /// Holds the sequence from EvaluateList, which evaluates the stored item as a list rather
        /// than a single value; an empty but non-null sequence is cached, whereas null is retried
        /// on the next read.
        /// </summary>
        private IEnumerable<Plane3D> cuttingPlanes;

        #endregion

        #region Public Methods

        /// <inheritdoc />
        public RectPlateByPosOnBeamParamWrp(IConnectionScriptEngine engine, RectPlateByPosOnBeamData data) : base(engine, data)
        {
            // Registers the storage cache before any property access on this instance can happen.
            ObjectGetter.GetObjectStorage().CreateCache(data.ToBasicString(), this);
        }

        #endregion

        #region Public Properties

        /// <inheritdoc />    
        public double Thickness
        {
            get => ObjectGetter.GetItemValue<double>(this);
            set => ObjectGetter.AddItemValue(this, value);
        }

        /// <inheritdoc />    
        public string PlateMaterialName
        {
            get => ObjectGetter.GetItemValue<string>(this);
            set => ObjectGetter.AddItemValue(this, value);
        }

        /// <inheritdoc />    
        public IList<PlateEditorData> ShapeData
        {
            get => ObjectGetter.GetItemValue<IList<PlateEditorData>>(this);
            set => ObjectGetter.AddItemValue(this, value);
        }

        /// <inheritdoc />    
        public int OperationId
        {
            get => ObjectGetter.GetItemValue<int>(this);
            set => ObjectGetter.AddItemValue(this, value);
        }

        /// <inheritdoc />    
        public string Name
        {
            get => ObjectGetter.GetItemValue<string>(this);
            set => ObjectGetter.AddItemValue(this, value);
        }

        /// <inheritdoc />    
        public bool IsActive
        {
            get => ObjectGetter.GetItemValue<bool>(this);
            set => ObjectGetter.AddItemValue(this, value);
        }

        /// <inheritdoc />    
        public double Width
        {
            get => ObjectGetter.GetItemValue<double>(this);
            set => ObjectGetter.AddItemValue(this, value);
        }

        /// <inheritdoc />    
        public double Height
        {
            get => ObjectGetter.GetItemValue<double>(this);
            set => ObjectGetter.AddItemValue(this, value);
        }

        /// <inheritdoc />    
        public double PositionOnBeam
        {
            // Read from storage on every access, like the other scalar properties, so no local
            // copy goes stale.
            get => ObjectGetter.GetItemValue<double>(this);
            set => ObjectGetter.AddItemValue(this, value);
        }

        /// <inheritdoc />    
        public IConnectedBeam Beam => beam ?? (beam = EvaluateValue<IConnectedBeam>(ObjectGetter.GetItem(this)));

        /// <inheritdoc />    
        public Plane3D ReferencePlane => referencePlane ?? (referencePlane = EvaluateValue<Plane3D>(ObjectGetter.GetItem(this)));

        /// <inheritdoc />    
        public double Offset
        {
            get => ObjectGetter.GetItemValue<double>(this);
            set => ObjectGetter.AddItemValue(this, value);
        }

        /// <inheritdoc />    
        public PlatePlaneType PlaneOnPlate
        {
            get => ObjectGetter.GetItemValue<PlatePlaneType>(this);
            set => ObjectGetter.AddItemValue(this, value);
        }

        /// <inheritdoc />    
        public IEnumerable<Plane3D> CuttingPlanes => cuttingPlanes ?? (cuttingPlanes = EvaluateList<Plane3D>(ObjectGetter.GetItem(this)));

        /// <inheritdoc />    
        public double CuttingPlaneOffset
        {
            get => ObjectGetter.GetItemValue<double>(this);
            set => ObjectGetter.AddItemValue(this, value);
        }

        /// <inheritdoc />    
        public ConnectionPartType PartType
        {
            get => ObjectGetter.GetItemValue<ConnectionPartType>(this);
            set => ObjectGetter.AddItemValue(this, value);
        }

        #endregion
    }
}
