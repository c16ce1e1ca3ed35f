/*
 * Exposes a rectangular plate defined by a plane and a line as a script-facing parameter whose
 * values live in a shared object storage, not in the wrapper. The constructor registers a cache
 * for the instance, and the scalar properties read and write through ObjectGetter with the wrapper
 * as the only argument. The reference plane and line are read-only, evaluated from stored items on
 * first access and then held in private fields.
 */
namespace SyneLin.Connections.Wrapper
{
    using GALVENO.Geometry3D;
    using SyneLin.Connections.Data;
    using SyneLin.Connections.Data.PlateEditor;
    using SyneLin.Connections.Model;
    using System.Collections.Generic;

    /// <inheritdoc cref="IRectPlateByPlaneAndLineParam" />
    public class RectPlateByPlaneAndLineParamWrp : ConnectionParamWrapper<RectPlateByPlaneAndLineData>, IRectPlateByPlaneAndLineParam, IConnectionPartData
    {
        #region Private Fields

        /// <summary>
        /// Filled on the first non-null evaluation of ReferencePlane and then returned without
        /// asking the storage again; a null result is not kept, so the next read evaluates again.
        /// </summary>
        private Plane3D referencePlane;

        /// <summary>
        /// Same lazy cache for ReferenceLine; once this is set, a later change to the stored item
        /// is not seen.
        /// </summary>
        private IPolyLine3D referenceLine;

        #endregion

        #region Public Methods

        /// <inheritdoc />  
        public RectPlateByPlaneAndLineParamWrp(IConnectionScriptEngine engine, RectPlateByPlaneAndLineData data) : base(engine, data)
        {
            // The cache is created before the instance is handed out, so it exists whenever a
            // property below passes this wrapper to ObjectGetter.
            ObjectGetter.GetObjectStorage().CreateCache(data.ToBasicString(), this);
        }

        #endregion

        #region Public Properties

        /// <inheritdoc />    
        public double Thickness
        {
            // Nothing is kept locally: each get asks the storage and each set writes to it, so
            // reads reflect any change made through the storage in between.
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
        public double Offset
        {
            get => ObjectGetter.GetItemValue<double>(this);
            set => ObjectGetter.AddItemValue(this, value);
        }

        /// <inheritdoc />    
        public Plane3D ReferencePlane => referencePlane ?? (referencePlane = EvaluateValue<Plane3D>(ObjectGetter.GetItem(this)));

        /// <inheritdoc />    
        public IPolyLine3D ReferenceLine => referenceLine ?? (referenceLine = EvaluateValue<IPolyLine3D>(ObjectGetter.GetItem(this)));

        /// <inheritdoc />    
        public PlatePlaneType PlaneOnPlate
        {
            get => ObjectGetter.GetItemValue<PlatePlaneType>(this);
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
