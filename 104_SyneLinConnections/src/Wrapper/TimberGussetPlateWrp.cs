/*
 * Exposes timber gusset plate data and its per-member data to the connection script engine through
 * wrappers whose scalar properties read and write straight through to the underlying data objects.
 * The plate wrapper builds its member wrappers lazily on the first read of TimberGussetMembers and
 * caches that list. Each member wrapper creates its fastening wrapper eagerly in the constructor,
 * but resolves its connected beam lazily by evaluating MemberName through the engine and caching
 * the result. Both constructors finish by calling Init.
 */
using SyneLin.Connections.Data;
using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Model;
using System.Collections.Generic;
using System.Linq;


namespace SyneLin.Connections.Wrapper
{
    public class TimberGussetPlateWrp : ConnectionParamWrapper<TimberGussetPlateData>, ITimberGussetPlateParam, IConnectionPartData
    {
        /// <summary>
        /// Stays null until TimberGussetMembers is first read, and is then reused for every later
        /// read.
        /// </summary>
        private List<ITimberGussetMemberParam> _timberGussetMembers;

        public TimberGussetPlateWrp(IConnectionScriptEngine engine, TimberGussetPlateData data) : base(engine, data)
        {
            Init();
        }

        public double Thickness
        {
            get => Data.Thickness;
            set => Data.Thickness = value;
        }

        public string PlateMaterialName
        {
            get => Data.PlateMaterialName;
            set => Data.PlateMaterialName = value;
        }

        public IList<PlateEditorData> ShapeData
        {
            get => Data.ShapeData;
            set => Data.ShapeData = value;
        }

        public int OperationId
        {
            get => Data.OperationId;
            set => Data.OperationId = value;
        }

        public string Name
        {
            get => Data.Name;
            set => Data.Name = value;
        }

        public bool IsActive
        {
            get => Data.IsActive;
            set => Data.IsActive = value;
        }

        /// <summary>
        /// Stored as its own value in the data, so setting it neither adds nor removes entries in
        /// TimberGussetMembers.
        /// </summary>
        public int CountOfMembers
        {
            get => Data.CountOfMembers;
            set => Data.CountOfMembers = value;
        }

        public int CountOfGussetPlates
        {
            get => Data.CountOfGussetPlates;
            set => Data.CountOfGussetPlates = value;
        }

        public TimberGussetPlateType TimberGussetPlateType
        {
            get => Data.TimberGussetPlateType;
            set => Data.TimberGussetPlateType = value;
        }

        public double GussetPlateSurfaceOffset
        {
            get => Data.GussetPlateSurfaceOffset;
            set => Data.GussetPlateSurfaceOffset = value;
        }
        public double SinglePlateExtension
        {
            get => Data.SinglePlateExtension;
            set => Data.SinglePlateExtension = value;
        }
        public List<ITimberGussetMemberParam> TimberGussetMembers
        {
            get
            {
                if (_timberGussetMembers == null)
                {
                    // Each data member is wrapped with the same engine, and ToList makes a new
                    // list. For example, data holding 3 members yields 3 wrappers, but a member
                    // added to Data.TimberGussetMembers after the first read will not appear in
                    // the cached list.
                    _timberGussetMembers = Data.TimberGussetMembers.Select(i => (ITimberGussetMemberParam)new TimberGussetMemberParamWrp(Engine, i)).ToList();
                }

                return _timberGussetMembers;
            }
        }

        public bool ShearPlaneThread
        {
            get => Data.ShearPlaneThread;
            set => Data.ShearPlaneThread = value;
        }

        public BoltShearType BoltShearType
        {
            get => Data.BoltShearType;
            set => Data.BoltShearType = value;
        }
    }

    public class TimberGussetMemberParamWrp : ConnectionParamWrapper<TimberGussetMemberData>, ITimberGussetMemberParam
    {
        public TimberGussetMemberParamWrp(IConnectionScriptEngine engine, TimberGussetMemberData data) : base(engine, data)
        {
            // Built before Init runs. When the data has no fastening, _fastening stays null and
            // the Fastening property returns null.
            if (data.Fastening != null)
            {
                _fastening = new FasteningParamWrp(engine, data.Fastening);
            }
            Init();
        }

        public double Thickness
        {
            get => Data.Thickness;
            set => Data.Thickness = value;
        }

        public string PlateMaterialName
        {
            get => Data.PlateMaterialName;
            set => Data.PlateMaterialName = value;
        }

        public IList<PlateEditorData> ShapeData
        {
            get => Data.ShapeData;
            set => Data.ShapeData = value;
        }

        public int OperationId
        {
            get => Data.OperationId;
            set => Data.OperationId = value;
        }

        public string Name
        {
            get => Data.Name;
            set => Data.Name = value;
        }

        public bool IsActive
        {
            get => Data.IsActive;
            set => Data.IsActive = value;
        }

        private IConnectedBeam _member;
        public IConnectedBeam Member
        {
            get
            {
                // The check is on null, so if evaluation yields null, the name is evaluated again
                // on every read rather than being cached.
                if (_member == null)
                {
                    // MemberName is resolved by the engine into a beam object, so the beam is
                    // looked up by name and not stored directly in the data.
                    _member = EvaluateValue<IConnectedBeam>(Data.MemberName);
                }
                return _member;
            }
        }

        private IFastening _fastening;
        public IFastening Fastening
        {
            // Read-only and assigned only in the constructor, so replacing Data.Fastening later
            // does not change the wrapper returned here.
            get { return _fastening; }
        }

    }
}
