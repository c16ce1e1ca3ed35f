namespace SyneLin.Connections.Wrapper
{
	using SyneLin.Connections.Data;
	using SyneLin.Connections.Data.PlateEditor;
	using SyneLin.Connections.Model;
	using SyneLin.OpenModel.Parameters;
	using System.Collections.Generic;

	/// <summary>
	/// User defined construction detail
	/// </summary>
	public class CleatParamWrp : ConnectionParamWrapper<CleatData>, ICleatParam, IConnectionPartData
	{
		/// <summary>
		/// These fields cache the connected parts. Each getter evaluates its code in Data only on
		/// first access and keeps the result. If a code in Data changes afterwards, the cached part
		/// is still returned. If evaluation returns null, nothing is cached, so the code is
		/// evaluated again on every later access.
		/// </summary>
		private IConnectedBeam _connectedMember;

		private IPlate _connectedPlate;

		private IConnectedBeam _connectedMember2;

		private IConnectionPart _connectedMemberPart;

		private IConnectionPart _connectedMember2Part;

		private IConnectedBeam _connectedToMember;

		private IPlate _connectedToPlate;

		/// <summary>
		/// The weld, anchoring and fastening wrappers are created only in the constructor. They
		/// wrap the sub-objects that Data held at that moment, and their properties are read-only.
		/// If Data gets a new sub-object later, these wrappers do not see it.
		/// </summary>
		private IWeldDataParam _weld;

		private IWeldDataParam _weld2;

		private IAnchoring _anchoring;

		private IFastening _fastening;

		private IAnchoring _anchoring2;

		private IFastening _fastening2;

		/// <summary>
		/// Initializes a new instance of the <see cref="CleatParamWrp"/> class.
		/// </summary>
		/// <param name="engine">the script engine</param>
		/// <param name="data">the connection data</param>
		public CleatParamWrp(IConnectionScriptEngine engine, CleatData data)
			: base(engine, data)
		{
			// A null sub-object in Data leaves the matching wrapper null, so script callers must
			// null-check Weld, Weld2, Anchoring, Fastening, Anchoring2 and Fastening2.
			if (data.Weld != null)
			{
				_weld = new WeldDataWrp(engine, data.Weld);
			}

			if (data.Weld2 != null)
			{
				_weld2 = new WeldDataWrp(engine, data.Weld2);
			}

			if (data.Anchoring != null)
			{
				_anchoring = new AnchoringParamWrp(engine, data.Anchoring);
			}

			if (data.Fastening != null)
			{
				_fastening = new FasteningParamWrp(engine, data.Fastening);
			}

			if (data.Anchoring2 != null)
			{
				_anchoring2 = new AnchoringParamWrp(engine, data.Anchoring2);
			}

			if (data.Fastening2 != null)
			{
				_fastening2 = new FasteningParamWrp(engine, data.Fastening2);
			}

			// This runs last, after every sub-wrapper above has been assigned.
			Init();
		}

		/// <summary>
		/// Gets or sets the thickness of cleat plate
		/// </summary>
		public double Thickness
		{
			// Thickness is converted between the script's unit and the stored unit in both
			// directions. The getter and setter must use matching conversions, otherwise a read
			// followed by a write of the same value would change what is stored.
			get => ToModelDouble(Data.Thickness);
			set => Data.Thickness = FromModelDouble(value);
		}

		/// <summary>
		/// Gets or sets the member material name
		/// </summary>
		public string PlateMaterialName
		{
			get => Data.PlateMaterialName;
			set => Data.PlateMaterialName = value;
		}

		/// <summary>
		/// Gets or sets the PlateEditorData
		/// </summary>
		public IList<PlateEditorData> ShapeData
		{
			// This returns the list held by Data, not a copy, so adding or removing items through
			// it changes the stored shape data directly.
			get => Data.ShapeData;
			set => Data.ShapeData = value;
		}

		/// <summary>
		/// Gets or sets the operation to which the connection will be added
		/// </summary>
		public int OperationId
		{
			get => Data.OperationId;
			set => Data.OperationId = value;
		}

		/// <summary>
		/// Gets or sets the name of the connection
		/// </summary>
		public string Name
		{
			get => Data.Name;
			set => Data.Name = value;
		}

		/// <summary>
		/// Gets or sets a value indicating whether the connection is enabled
		/// </summary>
		public bool IsActive
		{
			get => Data.IsActive;
			set => Data.IsActive = value;
		}

		/// <summary>
		/// Gets the connected member
		/// </summary>
		public IConnectedBeam ConnectedMember => _connectedMember ??= EvaluateValue<IConnectedBeam>(Data.ConnectedMemberCode);

		/// <summary>
		/// Gets the connected plate
		/// </summary>
		public IPlate ConnectedPlate => _connectedPlate ??= EvaluateValue<IPlate>(Data.ConnectedPlateCode);

		/// <summary>
		/// Gets the connected member 2
		/// </summary>
		public IConnectedBeam ConnectedMember2 => _connectedMember2 ??= EvaluateValue<IConnectedBeam>(Data.ConnectedMember2Code);

		/// <summary>
		/// Gets or sets the remaining part
		/// </summary>
		public AddedMemberPartCode RemainingPart
		{
			get => Data.RemainingPart;
			set => Data.RemainingPart = value;
		}

		/// <summary>
		/// Gets or sets the remaining part 2
		/// </summary>
		public AddedMemberPartCode RemainingPart2
		{
			get => Data.RemainingPart2;
			set => Data.RemainingPart2 = value;
		}

		/// <summary>
		/// Gets the connected member part
		/// </summary>
		public IConnectionPart ConnectedMemberPart => _connectedMemberPart ??= EvaluateValue<IConnectionPart>(Data.ConnectedMemberPartCode);

		/// <summary>
		/// Gets the connected member part 2
		/// </summary>
		public IConnectionPart ConnectedMember2Part => _connectedMember2Part ??= EvaluateValue<IConnectionPart>(Data.ConnectedMember2PartCode);

		/// <summary>
		/// Gets the connected to member
		/// </summary>
		public IConnectedBeam ConnectedToMember => _connectedToMember ??= EvaluateValue<IConnectedBeam>(Data.ConnectedToMemberCode);

		/// <summary>
		/// Gets the connected to plate
		/// </summary>
		public IPlate ConnectedToPlate => _connectedToPlate ??= EvaluateValue<IPlate>(Data.ConnectedToPlateCode);

		/// <summary>
		/// Gets or sets the profile name
		/// </summary>
		public string ProfileName
		{
			get => Data.ProfileName;
			set => Data.ProfileName = value;
		}

		/// <summary>
		/// Gets or sets a value indicating whether the cleat is built with opposite orientaion
		/// </summary>
		public bool ProfileConversely
		{
			get => Data.ProfileConversely;
			set => Data.ProfileConversely = value;
		}

		/// <summary>
		/// Gets or sets the length of the cleat in the direction from the origin (usually clicked surface)
		/// </summary>
		public double Length
		{
			// Length and Shift are passed through without ToModelDouble or FromModelDouble. Script
			// values for these go into Data exactly as given, unlike Thickness, NotchOffset,
			// Offset and OffsetTop.
			get => Data.Length;
			set => Data.Length = value;
		}

		/// <summary>
		/// Gets or sets the shift of the cleat from the left end it is placed on in the direction of its origin
		/// </summary>
		public double Shift
		{
			get => Data.Shift;
			set => Data.Shift = value;
		}

		/// <summary>
		/// Gets or sets the side position of cleat at the profile web.
		/// </summary>
		public PositionCode Position
		{
			get => Data.Position;
			set => Data.Position = value;
		}

		/// <summary>
		/// Gets or sets the connection type
		/// </summary>
		public CleatConnectionType ConnectionType
		{
			get => Data.ConnectionType;
			set => Data.ConnectionType = value;
		}

		/// <summary>
		/// To make notch at the end of profile, that is place on
		/// </summary>
		public bool CreateNotch
		{
			get => Data.CreateNotch;
			set => Data.CreateNotch = value;
		}

		/// <summary>
		/// Gets or sets the notch offset
		/// </summary>
		public double NotchOffset
		{
			// NotchOffset is converted between the script's unit and the stored unit, the same way
			// as Thickness.
			get => ToModelDouble(Data.NotchOffset);
			set => Data.NotchOffset = FromModelDouble(value);
		}

		/// <summary>
		/// Gets the web weld
		/// </summary>
		public IWeldDataParam Weld => _weld;

		/// <summary>
		/// Gets the flange top weld
		/// </summary>
		public IWeldDataParam Weld2 => _weld2;

		/// <summary>
		/// Gets the anchoring type 1
		/// </summary>
		public IAnchoring Anchoring => _anchoring;

		/// <summary>
		/// Gets fastening type 1
		/// </summary>
		public IFastening Fastening => _fastening;

		/// <summary>
		/// Gets or sets whether the same bolts are on both legs
		/// </summary>
		public bool SameBoltsOnLegs
		{
			get => Data.SameBoltsOnLegs;
			set => Data.SameBoltsOnLegs = value;
		}

		/// <summary>
		/// Gets the anchoring type 2
		/// </summary>
		public IAnchoring Anchoring2 => _anchoring2;

		/// <summary>
		/// Gets fastening type 2
		/// </summary>
		public IFastening Fastening2 => _fastening2;

		/// <summary>
		/// Gets or sets the position of the cleat on the main member
		/// </summary>
		public double Offset
		{
			// Offset and OffsetTop are converted between the script's unit and the stored unit,
			// the same way as Thickness.
			get => ToModelDouble(Data.Offset);
			set => Data.Offset = FromModelDouble(value);
		}

		/// <summary>
		/// Gets or sets a value indicating whether define vertical offset of the cleat
		/// </summary>
		public bool BehindMemberPlate
		{
			get => Data.BehindMemberPlate;
			set => Data.BehindMemberPlate = value;
		}

		/// <summary>
		/// Gets or sets the reference point for connection position
		/// </summary>
		public PositionRelatedTo PositionRelatedTo
		{
			get => Data.PositionRelatedTo;
			set => Data.PositionRelatedTo = value;
		}

		/// <summary>
		/// Gets or sets the vertical offset of the cleat - top
		/// </summary>
		public double OffsetTop
		{
			get => ToModelDouble(Data.OffsetTop);
			set => Data.OffsetTop = FromModelDouble(value);
		}
	}
}
