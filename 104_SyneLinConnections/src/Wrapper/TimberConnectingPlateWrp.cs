/*
 * Exposes a TimberConnectingPlateData record to a connection script engine through the
 * ITimberConnectingPlateParam and IConnectionPartData contracts. Most properties read and write
 * straight through to the wrapped data object, so a set lands in it at once and a get always sees
 * its current value. Nested weld, anchoring and fastening records are wrapped once in the
 * constructor, only when present. Referenced parts are resolved lazily through EvaluateValue on
 * first read and cached in private fields. The constructor builds every nested wrapper before it
 * calls Init.
 */
using System.Collections.Generic;
using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;

namespace SyneLin.Connections.Wrapper
{
	/// <summary>
	/// Holds no copy of plain values; only the nested wrappers and the resolved part references
	/// live in this class's own fields.
	/// </summary>
	public class TimberConnectingPlateWrp : ConnectionParamWrapper<TimberConnectingPlateData>, ITimberConnectingPlateParam, IConnectionPartData
	{

     #region Constructors

		/// <summary>
		/// The base constructor runs first, so Data already refers to the passed record when the
		/// null checks read it. Each nested wrapper gets the same engine instance as this wrapper.
		/// </summary>
		public TimberConnectingPlateWrp(IConnectionScriptEngine engine, TimberConnectingPlateData data) : base(engine, data)			
		{
           
			// A null sub-record leaves its field null, so the matching property such as
			// NewGussetPlateWeld returns null rather than an empty wrapper.
			if (data.NewGussetPlateWeldData != null)
				newGussetPlateWeld= new WeldDataWrp(engine, data.NewGussetPlateWeldData);
			if (data.WeldData != null)
				weld= new WeldDataWrp(engine, data.WeldData);
			if (data.TonguePlateToLidWeldData != null)
				tonguePlateToLidWeld= new WeldDataWrp(engine, data.TonguePlateToLidWeldData);
			if (data.InsertedPlateToLidWeldData != null)
				insertedPlateToLidWeld= new WeldDataWrp(engine, data.InsertedPlateToLidWeldData);
			if (data.LidWeldData != null)
				lidWeld= new WeldDataWrp(engine, data.LidWeldData);
			if (data.AnchoringParam != null)
				anchoring= new AnchoringParamWrp(engine, data.AnchoringParam);
			if (data.TonguePlateFasteningParam != null)
				fasteningOnTonguePlate= new FasteningParamWrp(engine, data.TonguePlateFasteningParam);
			if (data.InsertedPlateFasteningParam != null)
				fasteningOnInsertedPlate= new FasteningParamWrp(engine, data.InsertedPlateFasteningParam);


			// Runs only after all eight nested wrapper fields have been assigned or left null.
			Init();
		}

		#endregion

		#region Properties

		public double Thickness
		{
			// No range check is made here, so a zero or negative thickness is stored as given.
			get => Data.Thickness;
			set => Data.Thickness = value;
		}

		public string PlateMaterialName
		{
			get => Data.PlateMaterialName;
			set => Data.PlateMaterialName = value;
		}

		/// <summary>
		/// The value is handed to and from Data without validation, so a null list passes through
		/// unchanged.
		/// </summary>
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
		
        public TimberTonguePlateType TimberTonguePlateType
    	{
    		get => Data.TimberTonguePlateType;
    		set => Data.TimberTonguePlateType = value;
    	}
		
        public TimberInsertedPlateType TimberInsertedPlateType
    	{
    		get => Data.TimberInsertedPlateType;
    		set => Data.TimberInsertedPlateType = value;
    	}
		
        public TimberConnectedToType TimberConnectedToType
    	{
    		get => Data.TimberConnectedToType;
    		set => Data.TimberConnectedToType = value;
    	}
		
        public double InsertedPlateThickness
    	{
    		get => Data.InsertedPlateThickness;
    		set => Data.InsertedPlateThickness = value;
    	}
		
        public double InsertedPlateBoltEndOffset
    	{
    		get => Data.InsertedPlateBoltEndOffset;
    		set => Data.InsertedPlateBoltEndOffset = value;
    	}
		
        public double InsertedPlateSurfaceOffset
    	{
    		get => Data.InsertedPlateSurfaceOffset;
    		set => Data.InsertedPlateSurfaceOffset = value;
    	}
		
        /// <summary>
        /// Resolved from Data.ConnectedMember on the first read and cached in connectedMember. If
        /// EvaluateValue yields null, the null test triggers a fresh evaluation on every read. Once
        /// a non-null result is cached, later changes to Data.ConnectedMember are not seen. There
        /// is no setter.
        /// </summary>
        public IConnectedBeam ConnectedMember
    	{
    		get
    		{
    			if(connectedMember == null)
    				connectedMember = EvaluateValue<IConnectedBeam>(Data.ConnectedMember);
    			return connectedMember;
    		}
    	}
		
        public AddedMemberPartCode RemainingPart
    	{
    		get => Data.RemainingPart;
    		set => Data.RemainingPart = value;
    	}
		
        public ConnectedToType ConnectedTo
    	{
    		get => Data.ConnectedTo;
    		set => Data.ConnectedTo = value;
    	}

		public double PlateThickness
    	{
    		get => Data.PlateThickness;
    		set => Data.PlateThickness = value;
    	}
		
        public string ConPltMaterialName
    	{
    		get => Data.ConPltMaterialName;
    		set => Data.ConPltMaterialName = value;
    	}
		
        /// <summary>
        /// Uses the same lazy cache as ConnectedMember, reading Data.BottomObject and storing the
        /// result in bottomObject.
        /// </summary>
        public IConnectionPart BottomObject
    	{
    		get
    		{
    			if(bottomObject == null)
    				bottomObject = EvaluateValue<IConnectionPart>(Data.BottomObject);
    			return bottomObject;
    		}
    	}
		
        /// <summary>
        /// Evaluated once from Data.SideObject and then cached. A null result leads to evaluation
        /// again on the next read.
        /// </summary>
        public IConnectionPart SideObject
    	{
    		get
    		{
    			if(sideObject == null)
    				sideObject = EvaluateValue<IConnectionPart>(Data.SideObject);
    			return sideObject;
    		}
    	}
		
        public double PlateWidth
    	{
    		get => Data.PlateWidth;
    		set => Data.PlateWidth = value;
    	}
		
        public double PlateHeight
    	{
    		get => Data.PlateHeight;
    		set => Data.PlateHeight = value;
    	}
		
        public double PlatePositionX
    	{
    		get => Data.PlatePositionX;
    		set => Data.PlatePositionX = value;
    	}
		
        public double PlateAngle
    	{
    		get => Data.PlateAngle;
    		set => Data.PlateAngle = value;
    	}
		
        public PlateShapeCode PlateShapeCode
    	{
    		get => Data.PlateShapeCode;
    		set => Data.PlateShapeCode = value;
    	}
		
        public double PlateShapeParam1
    	{
    		get => Data.PlateShapeParam1;
    		set => Data.PlateShapeParam1 = value;
    	}
		
        public double PlateShapeParam2
    	{
    		get => Data.PlateShapeParam2;
    		set => Data.PlateShapeParam2 = value;
    	}
		
        /// <summary>
        /// Read-only. It returns the wrapper built in the constructor, so assigning
        /// Data.NewGussetPlateWeldData afterwards does not change what this returns.
        /// </summary>
        public IWeldDataParam NewGussetPlateWeld
    	{
    		get { return newGussetPlateWeld; }
    	}
		
        /// <summary>
        /// Follows the same lazy, cached evaluation as the other part references, reading
        /// Data.ConnectedToPlate.
        /// </summary>
        public IConnectionPart ConnectedToPlate
    	{
    		get
    		{
    			if(connectedToPlate == null)
    				connectedToPlate = EvaluateValue<IConnectionPart>(Data.ConnectedToPlate);
    			return connectedToPlate;
    		}
    	}
		
        public double ConnectionXposition
    	{
    		get => Data.ConnectionXposition;
    		set => Data.ConnectionXposition = value;
    	}
		
        public double ConnectionTongueLength
    	{
    		get => Data.ConnectionTongueLength;
    		set => Data.ConnectionTongueLength = value;
    	}
		
        public double ConnectionTongueWidth
    	{
    		get => Data.ConnectionTongueWidth;
    		set => Data.ConnectionTongueWidth = value;
    	}
		
        public double ConnectionTongueExcentricity
    	{
    		get => Data.ConnectionTongueExcentricity;
    		set => Data.ConnectionTongueExcentricity = value;
    	}
		
        public PositionCode ConnectionAlignment
    	{
    		get => Data.ConnectionAlignment;
    		set => Data.ConnectionAlignment = value;
    	}
		
        public TongueType ConnectionTongueType
    	{
    		get => Data.ConnectionTongueType;
    		set => Data.ConnectionTongueType = value;
    	}
		
        public double ConnectionOverlap
    	{
    		get => Data.ConnectionOverlap;
    		set => Data.ConnectionOverlap = value;
    	}
		
        public double ConnectionLidThickness
    	{
    		get => Data.ConnectionLidThickness;
    		set => Data.ConnectionLidThickness = value;
    	}
		
        /// <summary>
        /// Kept as a raw string. No parsing or format check happens in this wrapper.
        /// </summary>
        public string ConnectionLidOffsets
    	{
    		get => Data.ConnectionLidOffsets;
    		set => Data.ConnectionLidOffsets = value;
    	}
		
        public PlateShapeCode ConnectionLidShape
    	{
    		get => Data.ConnectionLidShape;
    		set => Data.ConnectionLidShape = value;
    	}
		
        public ConnectionType ConnectionType
    	{
    		get => Data.ConnectionType;
    		set => Data.ConnectionType = value;
    	}
		
        /// <summary>
        /// Like the other weld properties, it returns the wrapper fixed at construction, or null if
        /// WeldData was null then.
        /// </summary>
        public IWeldDataParam Weld
    	{
    		get { return weld; }
    	}
		
        public IWeldDataParam TonguePlateToLidWeld
    	{
    		get { return tonguePlateToLidWeld; }
    	}
		
        public IWeldDataParam InsertedPlateToLidWeld
    	{
    		get { return insertedPlateToLidWeld; }
    	}
		
        public IWeldDataParam LidWeld
    	{
    		get { return lidWeld; }
    	}
		
        public double InsideWeldLength
    	{
    		get => Data.InsideWeldLength;
    		set => Data.InsideWeldLength = value;
    	}
		
        /// <summary>
        /// Null when Data.AnchoringParam was null at construction. Callers must check before use.
        /// </summary>
        public IAnchoring Anchoring
    	{
    		get { return anchoring; }
    	}
		
        /// <summary>
        /// Built from Data.TonguePlateFasteningParam. The property name and the data member name
        /// differ in word order.
        /// </summary>
        public IFastening FasteningOnTonguePlate
    	{
    		get { return fasteningOnTonguePlate; }
    	}
		
        public IFastening FasteningOnInsertedPlate
    	{
    		get { return fasteningOnInsertedPlate; }
    	}
    #endregion 

     #region Fields 

         /// <summary>
         /// These four part-reference fields (connectedMember, bottomObject, sideObject,
         /// connectedToPlate) start null and are filled by their getters on first successful
         /// evaluation.
         /// </summary>
         private IConnectedBeam connectedMember;         
         private IConnectionPart bottomObject;         
         private IConnectionPart sideObject;         
         /// <summary>
         /// Set only in the constructor. A null value means the source sub-record was absent.
         /// </summary>
         private IWeldDataParam newGussetPlateWeld;         
         private IConnectionPart connectedToPlate;         
         private IWeldDataParam weld;         
         private IWeldDataParam tonguePlateToLidWeld;         
         private IWeldDataParam insertedPlateToLidWeld;         
         private IWeldDataParam lidWeld;         
         private IAnchoring anchoring;         
         private IFastening fasteningOnTonguePlate;         
         private IFastening fasteningOnInsertedPlate;
    #endregion 

    }
}
