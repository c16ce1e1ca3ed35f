/*
 * Exposes an end-plate-on-flanges connection's data object to a connection script engine through
 * the IEndPlateOnFlangesParam interface. The constructor wraps each optional nested weld,
 * anchoring and fastening record that is present into its own wrapper bound to the same engine,
 * then hands the finished instance to Singletons.Sentinel030. The four member and plate references
 * are resolved lazily through EvaluateValue and cached. Every other property reads and writes
 * through a pair of delegates held in Singletons, applied to whatever
 * Singletons.BareBeacon.GetData returns for this wrapper, so those values are not cached here
 * while sub-wrappers are fixed at construction.
 */
namespace SyneLin.Connections.Wrapper
{
	using System.Collections.Generic;
	using SyneLin.OpenModel.Connection;
	using SyneLin.OpenModel.Result;
	using PrideZa.ConnectionBasicTypes;
	using SyneLin.OpenModel.Model;

	
	/// <summary>
	/// The generic base receives the engine and the concrete EndPlateOnFlangesData type and
	/// supplies EvaluateValue. The class also implements IConnectionPartData, so the same instance
	/// is typed as part data as well as a parameter object.
	/// </summary>
	public class EndPlateOnFlangesParamWrp : SyneLin.Connections.Wrapper.ConnectionParamWrapper<SyneLin.Connections.Data.EndPlateOnFlangesData>, IEndPlateOnFlangesParam, SyneLin.Connections.Data.IConnectionPartData
	{
		/// <summary>
		/// Cache for RelatedMember; null means either not yet read or last evaluated to null, and
		/// in both cases the next read evaluates again.
		/// </summary>
		private SyneLin.Connections.Model.IConnectedBeam relatedMember;
		
		/// <summary>
		/// Cache for RelatedPlate, filled by its getter under the same null-means-retry rule.
		/// </summary>
		private SyneLin.Connections.Model.IPlate relatedPlate;
		
		/// <summary>
		/// Cache for Member1; nothing in this class clears it, so once filled, a later change in
		/// the underlying reference is not picked up.
		/// </summary>
		private SyneLin.Connections.Model.IConnectedBeam member1;
		
		/// <summary>
		/// Cache for Member2, kept under the same rules as member1.
		/// </summary>
		private SyneLin.Connections.Model.IConnectedBeam member2;
		
		/// <summary>
		/// Built once in the constructor from SingletonHolder025's result; stays null when that
		/// result was null, and MemberWeld then returns null for the life of the wrapper.
		/// </summary>
		private IWeldDataParam memberWeld;
		
		/// <summary>
		/// Built from MemberFlangesWeldDataSelector's result at construction; null when the
		/// selector returned null.
		/// </summary>
		private IWeldDataParam memberFlangesWeld;
		
		/// <summary>
		/// Built from PlateWeldDataSelector's result at construction; null when the selector
		/// returned null.
		/// </summary>
		private IWeldDataParam plateWeld;
		
		/// <summary>
		/// AnchoringParamWrp around SingletonHolder0633's result, or null when that result was null
		/// at construction.
		/// </summary>
		private IAnchoring anchoring;
		
		/// <summary>
		/// FasteningParamWrp around StaticHolder107's result, or null when that result was null at
		/// construction.
		/// </summary>
		private IFastening fastening;
		
		/// <summary>
		/// Weld wrapper around OptionParser's result, or null when that result was null at
		/// construction.
		/// </summary>
		private IWeldDataParam stiffenerWeld;
		
		/// <summary>
		/// The base constructor runs first with engine and data. Each optional sub-record's
		/// selector is then invoked twice, once for the null test and once to build the wrapper, so
		/// a selector must return the same answer for the same data.
		/// </summary>
		public EndPlateOnFlangesParamWrp(IConnectionScriptEngine engine, SyneLin.Connections.Data.EndPlateOnFlangesData data) : 
				base(engine, data)
		{
			if ((Singletons.SingletonHolder025.Invoke(data) != null))
			{
				this.memberWeld = new SyneLin.Connections.Wrapper.WeldDataWrp(engine, Singletons.SingletonHolder025.Invoke(data));
			}
			if ((Singletons.MemberFlangesWeldDataSelector.Invoke(data) != null))
			{
				this.memberFlangesWeld = new SyneLin.Connections.Wrapper.WeldDataWrp(engine, Singletons.MemberFlangesWeldDataSelector.Invoke(data));
			}
			if ((Singletons.PlateWeldDataSelector.Invoke(data) != null))
			{
				this.plateWeld = new SyneLin.Connections.Wrapper.WeldDataWrp(engine, Singletons.PlateWeldDataSelector.Invoke(data));
			}
			if ((Singletons.SingletonHolder0633.Invoke(data) != null))
			{
				this.anchoring = new SyneLin.Connections.Wrapper.AnchoringParamWrp(engine, Singletons.SingletonHolder0633.Invoke(data));
			}
			if ((Singletons.StaticHolder107.Invoke(data) != null))
			{
				this.fastening = new SyneLin.Connections.Wrapper.FasteningParamWrp(engine, Singletons.StaticHolder107.Invoke(data));
			}
			if ((Singletons.OptionParser.Invoke(data) != null))
			{
				this.stiffenerWeld = new SyneLin.Connections.Wrapper.WeldDataWrp(engine, Singletons.OptionParser.Invoke(data));
			}
			// Runs only after every optional field has been assigned, so anything reached through
			// this call sees the sub-wrappers. Moving it earlier would expose them as null.
			Singletons.Sentinel030.Invoke(this);
		}
		
		/// <summary>
		/// The raw value from SingletonHolder0328 is passed through EvaluateValue and the typed
		/// result is cached. For example, if the first read evaluates to null, nothing is stored
		/// and the second read evaluates again. Once a read returns non-null, later reads return
		/// that object without touching the data.
		/// </summary>
		public SyneLin.Connections.Model.IConnectedBeam RelatedMember
		{
			get
			{
				if ((this.relatedMember == null))
				{
					this.relatedMember = this.EvaluateValue<SyneLin.Connections.Model.IConnectedBeam>(Singletons.SingletonHolder0328.Invoke(
					Singletons.BareBeacon.GetData(this)));
				}
				return this.relatedMember;
			}
		}
		
		/// <summary>
		/// Same lazy pattern as RelatedMember, with Holder1132 as the source and IPlate as the
		/// target type.
		/// </summary>
		public SyneLin.Connections.Model.IPlate RelatedPlate
		{
			get
			{
				if ((this.relatedPlate == null))
				{
					this.relatedPlate = this.EvaluateValue<SyneLin.Connections.Model.IPlate>(Singletons.Holder1132.Invoke(
					Singletons.BareBeacon.GetData(this)));
				}
				return this.relatedPlate;
			}
		}
		
		/// <summary>
		/// Same lazy pattern, with StaticSelfHolder068 as the source.
		/// </summary>
		public SyneLin.Connections.Model.IConnectedBeam Member1
		{
			get
			{
				if ((this.member1 == null))
				{
					this.member1 = this.EvaluateValue<SyneLin.Connections.Model.IConnectedBeam>(Singletons.StaticSelfHolder068.Invoke(
					Singletons.BareBeacon.GetData(this)));
				}
				return this.member1;
			}
		}
		
		/// <summary>
		/// Same lazy pattern, with SingletonHolder0653 as the source.
		/// </summary>
		public SyneLin.Connections.Model.IConnectedBeam Member2
		{
			get
			{
				if ((this.member2 == null))
				{
					this.member2 = this.EvaluateValue<SyneLin.Connections.Model.IConnectedBeam>(Singletons.SingletonHolder0653.Invoke(
					Singletons.BareBeacon.GetData(this)));
				}
				return this.member2;
			}
		}
		
		/// <summary>
		/// Each get and set goes to the data object on every access and nothing is cached here. A
		/// value changed directly in the data is therefore seen on the next read.
		/// </summary>
		public bool IsWeld
		{
			get
			{
				return Singletons.SingletonHolder75.Invoke(
				Singletons.BareBeacon.GetData(this));
			}
			set
			{
				Singletons.SingletonHolder1382.Invoke(
				Singletons.BareBeacon.GetData(this), value);
			}
		}
		
		/// <summary>
		/// Returns the wrapper made in the constructor, or null. There is no setter and it is never
		/// rebuilt, even if the data later changes.
		/// </summary>
		public IWeldDataParam MemberWeld
		{
			get
			{
				return this.memberWeld;
			}
		}
		
		public IWeldDataParam MemberFlangesWeld
		{
			get
			{
				return this.memberFlangesWeld;
			}
		}
		
		public IWeldDataParam PlateWeld
		{
			get
			{
				return this.plateWeld;
			}
		}
		
		public IAnchoring Anchoring
		{
			get
			{
				return this.anchoring;
			}
		}
		
		public IFastening Fastening
		{
			get
			{
				return this.fastening;
			}
		}
		
		/// <summary>
		/// Reader and writer are separate delegates, so a set followed by a get round-trips only if
		/// both address the same value. The same holds for every pass-through property below.
		/// </summary>
		public bool CreateNotch
		{
			get
			{
				return Singletons.SingletonHolder0498.Invoke(
				Singletons.BareBeacon.GetData(this));
			}
			set
			{
				Singletons.CreateNotchWriter.Invoke(
				Singletons.BareBeacon.GetData(this), value);
			}
		}
		
		/// <summary>
		/// No range check is made here; any double, including negative or NaN, is passed straight
		/// to the writer delegate.
		/// </summary>
		public double NotchOffset
		{
			get
			{
				return Singletons.SingletonHolder0579.Invoke(
				Singletons.BareBeacon.GetData(this));
			}
			set
			{
				Singletons.Sentinel072.Invoke(
				Singletons.BareBeacon.GetData(this), value);
			}
		}
		
		/// <summary>
		/// The enum value is passed through unchanged, and no check against defined
		/// AddedMemberPartCode members is made in this class.
		/// </summary>
		public SyneLin.Connections.Data.AddedMemberPartCode RemainingPart1
		{
			get
			{
				return Singletons.RemainingPart1Reader.Invoke(
				Singletons.BareBeacon.GetData(this));
			}
			set
			{
				Singletons.SingletonHolder04610.Invoke(
				Singletons.BareBeacon.GetData(this), value);
			}
		}
		
		/// <summary>
		/// Pass-through flag. BackingPlateThickness and the offsets below are read and written
		/// independently of it here, and nothing in this class ties them together.
		/// </summary>
		public bool IsBackingPlate
		{
			get
			{
				return Singletons.SingletonHolder0618.Invoke(
				Singletons.BareBeacon.GetData(this));
			}
			set
			{
				Singletons.FormCompiler.Invoke(
				Singletons.BareBeacon.GetData(this), value);
			}
		}
		
		public double BackingPlateThickness
		{
			get
			{
				return Singletons.Holder1342.Invoke(
				Singletons.BareBeacon.GetData(this));
			}
			set
			{
				Singletons.SingletonHolder0238.Invoke(
				Singletons.BareBeacon.GetData(this), value);
			}
		}
		
		public double BackingPlateOffset
		{
			get
			{
				return Singletons.SingletonHolder1152.Invoke(
				Singletons.BareBeacon.GetData(this));
			}
			set
			{
				Singletons.BackingPlateOffsetWriter.Invoke(
				Singletons.BareBeacon.GetData(this), value);
			}
		}
		
		public double BackingPlateOffsetTop
		{
			get
			{
				return Singletons.Holder91.Invoke(
				Singletons.BareBeacon.GetData(this));
			}
			set
			{
				Singletons.InstanceHolder146.Invoke(
				Singletons.BareBeacon.GetData(this), value);
			}
		}
		
		public double BackingPlateOffsetBottom
		{
			get
			{
				return Singletons.BackingPlateOffsetBottomReader.Invoke(
				Singletons.BareBeacon.GetData(this));
			}
			set
			{
				Singletons.Slot133.Invoke(
				Singletons.BareBeacon.GetData(this), value);
			}
		}
		
		/// <summary>
		/// Pass-through of the ConnectionType enum. The lazy members above are not re-evaluated
		/// when this changes.
		/// </summary>
		public SyneLin.Connections.Data.ConnectionType ConnectionType
		{
			get
			{
				return Singletons.SingletonHolder0937.Invoke(
				Singletons.BareBeacon.GetData(this));
			}
			set
			{
				Singletons.InstanceHolder1355.Invoke(
				Singletons.BareBeacon.GetData(this), value);
			}
		}
		
		/// <summary>
		/// This uses the same PlateSizeMethodTypes enum as BeamPlateSize, but through its own
		/// delegates, so the two settings are stored and read separately.
		/// </summary>
		public SyneLin.Connections.Data.PlateSizeMethodTypes PlateSizeMethod
		{
			get
			{
				return Singletons.Sentinel096.Invoke(
				Singletons.BareBeacon.GetData(this));
			}
			set
			{
				Singletons.InstanceHolder0294.Invoke(
				Singletons.BareBeacon.GetData(this), value);
			}
		}
		
		public double OffsetTop
		{
			get
			{
				return Singletons.OffsetTopReader.Invoke(
				Singletons.BareBeacon.GetData(this));
			}
			set
			{
				Singletons.SharedHolder064.Invoke(
				Singletons.BareBeacon.GetData(this), value);
			}
		}
		
		public double OffsetBottom
		{
			get
			{
				return Singletons.ScriptHost.Invoke(
				Singletons.BareBeacon.GetData(this));
			}
			set
			{
				Singletons.SingletonHolder1366.Invoke(
				Singletons.BareBeacon.GetData(this), value);
			}
		}
		
		public double OffsetLeft
		{
			get
			{
				return Singletons.InstanceHolder1035.Invoke(
				Singletons.BareBeacon.GetData(this));
			}
			set
			{
				Singletons.InstanceHolder0498.Invoke(
				Singletons.BareBeacon.GetData(this), value);
			}
		}
		
		public double OffsetRight
		{
			get
			{
				return Singletons.InstanceHolder07811.Invoke(
				Singletons.BareBeacon.GetData(this));
			}
			set
			{
				Singletons.SingletonHolder05510.Invoke(
				Singletons.BareBeacon.GetData(this), value);
			}
		}
		
		public double OuterRadius
		{
			get
			{
				return Singletons.StaticSelfHolder121.Invoke(
				Singletons.BareBeacon.GetData(this));
			}
			set
			{
				Singletons.StaticSelfHolder031.Invoke(
				Singletons.BareBeacon.GetData(this), value);
			}
		}
		
		public double InnerRadius
		{
			get
			{
				return Singletons.InstanceHolder0675.Invoke(
				Singletons.BareBeacon.GetData(this));
			}
			set
			{
				Singletons.InstanceHolder1227.Invoke(
				Singletons.BareBeacon.GetData(this), value);
			}
		}
		
		public double HorizontalShift
		{
			get
			{
				return Singletons.Holder082.Invoke(
				Singletons.BareBeacon.GetData(this));
			}
			set
			{
				Singletons.CursorTracker.Invoke(
				Singletons.BareBeacon.GetData(this), value);
			}
		}
		
		public double HeightOfWeldedEp
		{
			get
			{
				return Singletons.SingletonHolder03810.Invoke(
				Singletons.BareBeacon.GetData(this));
			}
			set
			{
				Singletons.Holder48.Invoke(
				Singletons.BareBeacon.GetData(this), value);
			}
		}
		
		public double WidthOfWeldedEp
		{
			get
			{
				return Singletons.StaticSelfHolder052.Invoke(
				Singletons.BareBeacon.GetData(this));
			}
			set
			{
				Singletons.WidthOfWeldedEpWriter.Invoke(
				Singletons.BareBeacon.GetData(this), value);
			}
		}
		
		public double Thickness
		{
			get
			{
				return Singletons.InstanceHolder1038.Invoke(
				Singletons.BareBeacon.GetData(this));
			}
			set
			{
				Singletons.InstanceHolder0334.Invoke(
				Singletons.BareBeacon.GetData(this), value);
			}
		}
		
		public string PlateMaterialName
		{
			get
			{
				return Singletons.SharedHolder105.Invoke(
				Singletons.BareBeacon.GetData(this));
			}
			set
			{
				Singletons.PlateMaterialNameWriter.Invoke(
				Singletons.BareBeacon.GetData(this), value);
			}
		}
		
		/// <summary>
		/// The setter hands the caller's list to InstanceHolder0248, and the getter returns
		/// whatever ShapeDataGetter yields. This class makes no copy of its own in either
		/// direction.
		/// </summary>
		public System.Collections.Generic.IList<SyneLin.Connections.Data.PlateEditor.PlateEditorData> ShapeData
		{
			get
			{
				return Singletons.ShapeDataGetter.Invoke(
				Singletons.BareBeacon.GetData(this));
			}
			set
			{
				Singletons.InstanceHolder0248.Invoke(
				Singletons.BareBeacon.GetData(this), value);
			}
		}
		
		/// <summary>
		/// Integer pass-through with no validation here; zero or negative values reach the writer
		/// unchanged.
		/// </summary>
		public int OperationId
		{
			get
			{
				return Singletons.Slot124.Invoke(
				Singletons.BareBeacon.GetData(this));
			}
			set
			{
				Singletons.CalmGrove.Invoke(
				Singletons.BareBeacon.GetData(this), value);
			}
		}
		
		/// <summary>
		/// String pass-through. Null or empty names are forwarded to NameSetter as given.
		/// </summary>
		public string Name
		{
			get
			{
				return Singletons.StaticHolder132.Invoke(
				Singletons.BareBeacon.GetData(this));
			}
			set
			{
				Singletons.NameSetter.Invoke(
				Singletons.BareBeacon.GetData(this), value);
			}
		}
		
		public bool IsActive
		{
			get
			{
				return Singletons.Holder025.Invoke(
				Singletons.BareBeacon.GetData(this));
			}
			set
			{
				Singletons.SingletonHolder0297.Invoke(
				Singletons.BareBeacon.GetData(this), value);
			}
		}
		
		/// <summary>
		/// The stiffener settings that follow (material, thickness, chamfer, height flag) are
		/// independent pass-throughs. Setting StiffenerType here changes none of them and does not
		/// create or drop the stiffener weld wrapper.
		/// </summary>
		public SyneLin.Connections.Data.EndPlateStiffener StiffenerType
		{
			get
			{
				return Singletons.InstanceHolder0736.Invoke(
				Singletons.BareBeacon.GetData(this));
			}
			set
			{
				Singletons.StaticHolder112.Invoke(
				Singletons.BareBeacon.GetData(this), value);
			}
		}
		
		public string StiffenerMaterialName
		{
			get
			{
				return Singletons.Holder26.Invoke(
				Singletons.BareBeacon.GetData(this));
			}
			set
			{
				Singletons.StiffenerMaterialNameWriter.Invoke(
				Singletons.BareBeacon.GetData(this), value);
			}
		}
		
		public double StiffenerThickness
		{
			get
			{
				return Singletons.StiffenerThicknessReader.Invoke(
				Singletons.BareBeacon.GetData(this));
			}
			set
			{
				Singletons.SingletonHolder0685.Invoke(
				Singletons.BareBeacon.GetData(this), value);
			}
		}
		
		public double StiffenerChamferSize
		{
			get
			{
				return Singletons.FernGrove.Invoke(
				Singletons.BareBeacon.GetData(this));
			}
			set
			{
				Singletons.Holder061.Invoke(
				Singletons.BareBeacon.GetData(this), value);
			}
		}
		
		public bool StiffenerChamferCorners
		{
			get
			{
				return Singletons.StiffenerChamferCornersReader.Invoke(
				Singletons.BareBeacon.GetData(this));
			}
			set
			{
				Singletons.Slot123.Invoke(
				Singletons.BareBeacon.GetData(this), value);
			}
		}
		
		public bool HeightAutomatic
		{
			get
			{
				return Singletons.EagerCradle.Invoke(
				Singletons.BareBeacon.GetData(this));
			}
			set
			{
				Singletons.InstanceHolder0089.Invoke(
				Singletons.BareBeacon.GetData(this), value);
			}
		}
		
		/// <summary>
		/// Fixed at construction from OptionParser's result; it stays null if the data had none
		/// then, regardless of StiffenerType.
		/// </summary>
		public IWeldDataParam StiffenerWeld
		{
			get
			{
				return this.stiffenerWeld;
			}
		}
		
		/// <summary>
		/// This enum is kept separately from PlateSizeMethod through its own reader and writer
		/// delegates.
		/// </summary>
		public SyneLin.Connections.Data.PlateSizeMethodTypes BeamPlateSize
		{
			get
			{
				return Singletons.BeamPlateSizeReader.Invoke(
				Singletons.BareBeacon.GetData(this));
			}
			set
			{
				Singletons.SingletonHolder0932.Invoke(
				Singletons.BareBeacon.GetData(this), value);
			}
		}
		
		public double BeamEndPlateOffsetTop
		{
			get
			{
				return Singletons.BeamEndPlateOffsetTopReader.Invoke(
				Singletons.BareBeacon.GetData(this));
			}
			set
			{
				Singletons.BeamEndPlateOffsetTopWriter.Invoke(
				Singletons.BareBeacon.GetData(this), value);
			}
		}
		
		public double BeamEndPlateOffsetBottom
		{
			get
			{
				return Singletons.WidgetPainter.Invoke(
				Singletons.BareBeacon.GetData(this));
			}
			set
			{
				Singletons.InstanceHolder13010.Invoke(
				Singletons.BareBeacon.GetData(this), value);
			}
		}
		
		public double BeamEndPlateOffsetLeft
		{
			get
			{
				return Singletons.Holder087.Invoke(
				Singletons.BareBeacon.GetData(this));
			}
			set
			{
				Singletons.InstanceHolder063.Invoke(
				Singletons.BareBeacon.GetData(this), value);
			}
		}
		
		public double BeamEndPlateOffsetRight
		{
			get
			{
				return Singletons.SingletonHolder1069.Invoke(
				Singletons.BareBeacon.GetData(this));
			}
			set
			{
				Singletons.StaticHolder064.Invoke(
				Singletons.BareBeacon.GetData(this), value);
			}
		}
		
		public bool BeamPlateHeightAutomatic
		{
			get
			{
				return Singletons.BeamPlateHeightAutomaticReader.Invoke(
				Singletons.BareBeacon.GetData(this));
			}
			set
			{
				Singletons.BeamPlateHeightAutomaticWriter.Invoke(
				Singletons.BareBeacon.GetData(this), value);
			}
		}
		
		/// <summary>
		/// The last of the beam end plate pass-throughs: a double forwarded to
		/// BeamEndPlateThicknessWriter with no check and read back through InstanceHolder117.
		/// </summary>
		public double BeamEndPlateThickness
		{
			get
			{
				return Singletons.InstanceHolder117.Invoke(
				Singletons.BareBeacon.GetData(this));
			}
			set
			{
				Singletons.BeamEndPlateThicknessWriter.Invoke(
				Singletons.BareBeacon.GetData(this), value);
			}
		}
	}
}
