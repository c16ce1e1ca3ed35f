/*
 * Builds the structural-model objects (members, elements, tendons, supports, restraints, rebars,
 * substructures and more) and registers them in the container storage held by the base class. Most
 * kinds have two creation paths. The parameterless path passes a per-kind counter field by
 * reference to the base helper CreatePersistentObj or AddPersistentObj, then copies the counter
 * into the object's Id. The path taking an Id constructs the object directly and hands it to the
 * kind's container through AddWithId, leaving the counters untouched. Some counters are shared by
 * several kinds, so those kinds draw Ids from one sequence, and one draw-setup object is cached
 * per factory.
 */
using GALVENO.BasicTypes;
using GALVENO.DataModel;
using System;
using GALVENO.Geometry3D;
using GALVENO.Geometry3D.GeometryModel;
using GALVENO.Geometry2D;
using SyneLin.OpenModel.Geometry2D;
using SyneLin.OpenModel.Structure;
using PrideZa.Translation;
using GALVENO.StructModel.Structure.FireExposure;
using SyneLin.OpenModel;
using PrideZa.Translation;
using GALVENO.StructModel.Structure.Reinforcement3D;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Class responsible for the instance creation.
	/// </summary>
	[SyneLin.BriviDex.BriviDexIgnoreClassAttribute]
	public class StructureItemFactory : GALVENO.DataModel.ModelItemFactoryBase, IStructureItemFactory
	{
		/// <summary>
		/// After each CreatePersistentObj call, the value left in this counter becomes the new
		/// member's Id. CreateMember1D(int) neither reads nor changes it.
		/// </summary>
		private Int32 member1DId;
		public IMember1D CreateMember1D() {
			// Passing member1DId by reference lets the base helper update it during registration.
			// Copying it into Id on the next line keeps the object's Id equal to the counter's
			// value after the call.
			IMember1D member = CreatePersistentObj<Member1D, IMember1D>(ref member1DId);
            member.Id = member1DId;
			return member;
		}

        public StructureItemFactory(IContainerStorage containerStorage): base(containerStorage)
        {           
        }

        /// <summary>
        /// Uses the caller's Id rather than member1DId, so the counter is not touched. This
        /// overload never writes member.Id itself; the Id only goes to AddWithId.
        /// </summary>
        public IMember1D CreateMember1D(int Id)
        {
            Member1D member = new Member1D();
            // The storage provider is only attached when both the container storage and its
            // provider exist. This is the same check SetStorageProvider makes, repeated inline
            // here, and it runs before the member is added to its container.
            if (containerStorage != null && containerStorage.StorageProvider != null)
            {
                member.StorageProvider = (IStorageProvider<ISerializableToStorage>)containerStorage.StorageProvider;
            }

            containerStorage.GetContainer<IMember1D>().AddWithId(member, Id);
            return member;
        }



        /// <summary>
        /// Shared by CreateElement1D and CreateTaperedElement, so plain and tapered elements draw
        /// their Ids from one sequence rather than from separate ones.
        /// </summary>
        private Int32 element1DId;
		public IElement1D CreateElement1D() {
			IElement1D element = CreatePersistentObj<Element1D, IElement1D>(ref element1DId);
            element.Id = element1DId;
			return element;
		}

        public IElement1D CreateElement1D(int Id)
        {
            Element1D element = new Element1D();
            if (containerStorage != null && containerStorage.StorageProvider != null)
            {
                element.StorageProvider = (IStorageProvider<ISerializableToStorage>)containerStorage.StorageProvider;
            }
            containerStorage.GetContainer<IElement1D>().AddWithId(element, Id);
            return element;
        }

		public ITaperedElement CreateTaperedElement()
		{
            // The tapered element is registered under the IElement1D type, not a tapered type of
            // its own, and converted back with an as cast. Its Id comes from the shared
            // element1DId.
            ITaperedElement taperedElement = CreatePersistentObj<TaperedElement,IElement1D>(ref element1DId) as ITaperedElement;
            taperedElement.Id = element1DId;
			return taperedElement;
		}

		public ITaperedElement CreateTaperedElement(int Id)
		{
			// Unlike CreateElement1D(int), this overload attaches no storage provider. The tapered
			// element goes straight into the IElement1D container under the given Id.
			ITaperedElement taperedElement = new TaperedElement();
            containerStorage.GetContainer<IElement1D>().AddWithId(taperedElement, Id);
			return taperedElement;
		}



        private Int32 concreteWallId;
		public IConcreteWall CreateConcreteWall() {
            IConcreteWall concreteWall = CreatePersistentObj<ConcreteWall, IConcreteWall>(ref concreteWallId);
            concreteWall.Id = concreteWallId;
			return concreteWall;
		}

		public IConcreteWall CreateConcreteWall(int Id)
		{
			// Like the Member2D and Element2D overloads taking an Id, this one neither attaches a
			// storage provider nor sets Id; the Id reaches only AddWithId.
			IConcreteWall concreteWall = new ConcreteWall();
			containerStorage.GetContainer<IConcreteWall>().AddWithId(concreteWall, Id);
			return concreteWall;
		}


		private Int32 member2DId;
		public IMember2D CreateMember2D() {
            IMember2D member2D = CreatePersistentObj<Member2D, IMember2D>(ref member2DId);
            member2D.Id = member2DId;
			return member2D;
		}

		public IMember2D CreateMember2D(int Id)
		{
            IMember2D member2D = new Member2D();
			containerStorage.GetContainer<IMember2D>().AddWithId(member2D, Id);

			return member2D;
		}

        private Int32 element2DId;
		public IElement2D CreateElement2D() {
            IElement2D element = CreatePersistentObj<Element2D, IElement2D>(ref element2DId);
            element.Id = element2DId;
			return element;
		}

		public IElement2D CreateElement2D(int Id)
		{
			IElement2D element = new Element2D();
			containerStorage.GetContainer<IElement2D>().AddWithId(element, Id);
			return element;
		}



		/// <summary>
		/// Used by the parameterless and prototype forms of CreateBondedTendon; the overload taking
		/// an explicit Id leaves it unchanged.
		/// </summary>
		private Int32 bondedTendonId;

        /// <summary>
        /// Registers the tendon under the given Id first and fills in the stressing procedure and
        /// duct afterwards. The container therefore already holds the object while those properties
        /// are set. The duct is created with an empty name.
        /// </summary>
        public IBondedTendon CreateBondedTendon(Libraries.Prestress.IPrestressFactory prestressFactory, Int32 Id)
        {
            IBondedTendon bondedTendon = new BondedTendon();
            containerStorage.GetContainer<IBondedTendon>().AddWithId(bondedTendon, Id);
            bondedTendon.StressingProcedure = prestressFactory.CreateStressingProcedureType(Libraries.Prestress.ProcedureType.BondedTendonConstruction);
			bondedTendon.Duct = prestressFactory.CreateTendonDuct(string.Empty);
			// The duct takes the tendon's Diameter as it stands right after construction, and its
			// material is fixed to polypropylene. The parameterless path repeats the same three
			// steps.
			bondedTendon.Duct.Diameter = bondedTendon.Diameter;
			bondedTendon.Duct.Material = GALVENO.Services.Concrete.ReinforcedSection.MaterialDuct.Polypropylene;
			return bondedTendon;
        }


        /// <summary>
        /// Shared by CreatePretensionedTendonGroup and the prototype form of
        /// CreatePretensionedTendon, so groups and single tendons draw Ids from one sequence.
        /// CreatePretensionedTendon(prestressFactory, id) does not use it.
        /// </summary>
        private int pretensionedTendonId;

		public IPretensionedTendon CreatePretensionedTendon(Libraries.Prestress.IPrestressFactory prestressFactory, int id)
		{
			// Only the stressing procedure is set here; pretensioned tendons get no duct, unlike
			// bonded ones.
			IPretensionedTendon tendon = new PretensionedTendon();
			containerStorage.GetContainer<IPretensionedTendon>().AddWithId(tendon, id);
			tendon.StressingProcedure = prestressFactory.CreateStressingProcedureType(Libraries.Prestress.ProcedureType.PretensionedTendon);
			return tendon as IPretensionedTendon;
		}

		/// <summary>
		/// With no prototype, builds a fresh tendon with the construction stressing procedure and a
		/// polypropylene duct. With a prototype, clones it instead and never calls
		/// prestressFactory. Both branches register through the base helper with bondedTendonId.
		/// </summary>
		public IBondedTendon CreateBondedTendon(Libraries.Prestress.IPrestressFactory prestressFactory, IBondedTendon prototype = null)
		{
			IBondedTendon bondedTendon;
			if (prototype == null)
			{
				bondedTendon = CreatePersistentObj<BondedTendon,IBondedTendon>(ref bondedTendonId);
                bondedTendon.StressingProcedure = prestressFactory.CreateStressingProcedureType(Libraries.Prestress.ProcedureType.BondedTendonConstruction);
				bondedTendon.Duct = prestressFactory.CreateTendonDuct(string.Empty);
				bondedTendon.Duct.Diameter = bondedTendon.Diameter;
				bondedTendon.Duct.Material = GALVENO.Services.Concrete.ReinforcedSection.MaterialDuct.Polypropylene;
			}
			else
			{
				// The clone passes through ClearEvents and ResetContainerId before
				// AddPersistentObj registers it. The casts rely on the clone being both a
				// TendonBase and an ElementBase.
				bondedTendon = prototype.Clone() as IBondedTendon;
				(bondedTendon as TendonBase).ClearEvents();
				(bondedTendon as ElementBase).ResetContainerId();
				AddPersistentObj<IBondedTendon>(bondedTendon, ref bondedTendonId);				
			} 

			// Both branches take the Id from bondedTendonId after registration, so a clone never
			// keeps the prototype's Id.
			bondedTendon.Id = bondedTendonId;
			return bondedTendon;
		}

		/// <summary>
		/// Follows the same fresh-or-clone scheme for a group. A fresh group is created with
		/// IPretensionedTendon as the registration type argument, the same one single tendons use,
		/// and then cast to the group interface.
		/// </summary>
		public IPretensionedTendonGroup CreatePretensionedTendonGroup(Libraries.Prestress.IPrestressFactory prestressFactory, IPretensionedTendonGroup prototype = null)
		{
            IPretensionedTendonGroup tendon;
			if (prototype == null)
			{
				tendon = CreatePersistentObj<PretensionedTendonGroup, IPretensionedTendon>(ref pretensionedTendonId) as IPretensionedTendonGroup;
				tendon.StressingProcedure = prestressFactory.CreateStressingProcedureType(Libraries.Prestress.ProcedureType.PretensionedTendon);
			}
			else
			{
                tendon = prototype.Clone() as IPretensionedTendonGroup;
				(tendon as TendonBase).ClearEvents();
				(tendon as ElementBase).ResetContainerId();
                AddPersistentObj<IPretensionedTendon>(tendon, ref pretensionedTendonId);
			}

			tendon.Id = pretensionedTendonId;
			return tendon;
		}

		public IPretensionedTendon CreatePretensionedTendon(Libraries.Prestress.IPrestressFactory prestressFactory, IPretensionedTendon prototype = null)
		{
            IPretensionedTendon tendon;
			if (prototype == null)
			{
				// A fresh single tendon gets the pretensioned stressing procedure from
				// prestressFactory; the cloned branch takes whatever procedure the prototype's
				// Clone carries.
				tendon = CreatePersistentObj<PretensionedTendon, IPretensionedTendon>(ref pretensionedTendonId);
				tendon.StressingProcedure = prestressFactory.CreateStressingProcedureType(Libraries.Prestress.ProcedureType.PretensionedTendon);
			}
			else
			{
                tendon = prototype.Clone() as IPretensionedTendon;
				(tendon as TendonBase).ClearEvents();
				(tendon as ElementBase).ResetContainerId();
                AddPersistentObj<IPretensionedTendon>(tendon, ref pretensionedTendonId);
			}

			tendon.Id = pretensionedTendonId;
			return tendon;
		}

		#region Connection Root

		/// <summary>
		/// Shared by CreatePointSupportNode and CreateStructurePointSupportNode. Both build a
		/// PointSupportNode and differ only in the interface named for registration and return, so
		/// their Ids come from one sequence.
		/// </summary>
		private Int32 bondedPointSupportNodeId;
		public IPointSupportNode CreatePointSupportNode() {
            IPointSupportNode element = CreatePersistentObj<PointSupportNode, IPointSupportNode>(ref bondedPointSupportNodeId);
            element.Id = bondedPointSupportNodeId;
			return element;
		}

		public IPointSupportNode CreatePointSupportNode(int id)
		{
			// The overload taking an id registers in the IPointSupportNode container and does not
			// set Id itself.
			IPointSupportNode element = new PointSupportNode();
			containerStorage.GetContainer<IPointSupportNode>().AddWithId(element, id);
			return element;
		}

		public IStructurePointSupportNode CreateStructurePointSupportNode()
		{
			IStructurePointSupportNode element = CreatePersistentObj<PointSupportNode,IStructurePointSupportNode>(ref bondedPointSupportNodeId);
            element.Id = bondedPointSupportNodeId;
			return element;
		}


		/// <summary>
		/// Unlike the other counter-based creators, this one returns the object without copying
		/// segmentDataId into Id.
		/// </summary>
		public ISegmentData CreateSegmentData()
		{
			return CreatePersistentObj<SegmentData,ISegmentData>(ref segmentDataId);
		}

		private Int32 segmentDataId;

		public ILineSupportSegment CreateLineSupportSegment()
		{
            ILineSupportSegment lineSupportSegment = CreatePersistentObj<LineSupportSegment, ILineSupportSegment>(ref bondedLineSupportSegmentId);
            lineSupportSegment.Id = bondedLineSupportSegmentId;
			return lineSupportSegment;
		}

		public ILineSupportSegment CreateLineSupportSegment(int id)
		{
			ILineSupportSegment lineSupportSegment = new LineSupportSegment();
			containerStorage.GetContainer<ILineSupportSegment>().AddWithId(lineSupportSegment, id);
			return lineSupportSegment;
		}

		private Int32 bondedLineSupportSegmentId;

		public IHingeElement1D CreateHingeElement1D()
		{
			IHingeElement1D pin = CreatePersistentObj<HingeElement1D,IHingeElement1D>(ref bondedHingeElement1DId);
            pin.Id = bondedHingeElement1DId;
			return pin;
		}

		private Int32 bondedHingeElement1DId;

		#endregion

		#region Connection Fire exposure
		private Int32 concreteFireExposureId;
		public IConcreteFireExposure CreateConcreteFireExposure()
		{
			IConcreteFireExposure element = CreatePersistentObj<ConcreteFireExposure,IConcreteFireExposure>(ref concreteFireExposureId);
            element.Id = concreteFireExposureId;
			return element;
		}

		/// <summary>
		/// The concrete fire exposure is registered in the IFireExposureInSubStructure container,
		/// not in one typed by IConcreteFireExposure.
		/// </summary>
		public IConcreteFireExposure CreateConcreteFireExposure(int id)
		{
			IConcreteFireExposure element = new ConcreteFireExposure();
			containerStorage.GetContainer<IFireExposureInSubStructure>().AddWithId(element, id);
			return element;
		}

		private Int32 steelFireExposureId;
		public ISteelFireExposure CreateSteelFireExposure()
		{
			ISteelFireExposure element = CreatePersistentObj<SteelFireExposure,ISteelFireExposure>(ref steelFireExposureId);
            element.Id = steelFireExposureId;
			return element;
		}

		#endregion

		private Int32 rigidLinkId;

		public IRigidLink CreateRigidLink() {
            IRigidLink rigidLink = CreatePersistentObj<RigidLink,IRigidLink>(ref rigidLinkId);
            rigidLink.Id = rigidLinkId;
			return rigidLink;
		}

		public IRigidLink CreateRigidLink(int id)
		{
			IRigidLink rigidLink = new RigidLink();
			containerStorage.GetContainer<IRigidLink>().AddWithId(rigidLink, id);
			return rigidLink;
		}

		#region LTB

		private Int32 LTBRestraintPointId;
		/// <summary>
		/// The given point is assigned to Point before the Id is copied from LTBRestraintPointId.
		/// </summary>
		public ILTBRestraintPoint CreateLTBRestraintPoint(IPointOnLine pt) {
            ILTBRestraintPoint point = CreatePersistentObj<LTBRestraintPoint, ILTBRestraintPoint>(ref LTBRestraintPointId);
			point.Point = pt;
            point.Id = LTBRestraintPointId;
			return point;
		}


        /// <summary>
        /// Registers an already built restraint point through the counter and overwrites any Id it
        /// carried.
        /// </summary>
        public void AddLTBRestraintPoint(ILTBRestraintPoint obj)
        {
            AddPersistentObj<ILTBRestraintPoint>(obj, ref LTBRestraintPointId);
            obj.Id = LTBRestraintPointId;
        }

        /// <summary>
        /// The id goes only to the container; obj.Id is not set here, unlike AddConnection and the
        /// other Add methods that write Id first.
        /// </summary>
        public void AddLTBRestraintPoint(ILTBRestraintPoint obj, int id)
        {
            containerStorage.GetContainer<ILTBRestraintPoint>().AddWithId(obj, id);
        }

        private Int32 LTBRestraintLineId;
		/// <summary>
		/// Creates a restraint line over the given polyline with both ends measured from the start
		/// in relative terms, the begin point at 0 and the end point at 1.
		/// </summary>
		public ILTBRestraintLine CreateLTBRestraintLine(IPolyLine3D polyline) {
            ILTBRestraintLine line = CreatePersistentObj<LTBRestraintLine,ILTBRestraintLine>(ref LTBRestraintLineId);
            line.Id = LTBRestraintLineId;
			(line as IGeometryElementBase).Geometry = polyline as ElementBase;
			// BeginPoint and EndPoint are dereferenced directly, so a new LTBRestraintLine must
			// already hold both objects.
			line.BeginPoint.IsFromStart = true;
			line.BeginPoint.IsRelative = true;
			line.BeginPoint.Position = 0;
            line.EndPoint.IsFromStart = true;
            line.EndPoint.IsRelative = true;
            line.EndPoint.Position = 1;
			return line;
		}


        public void AddLTBRestraintLine(ILTBRestraintLine obj)
        {
            AddPersistentObj<ILTBRestraintLine>(obj, ref LTBRestraintLineId);
            obj.Id = LTBRestraintLineId;
        }

        /// <summary>
        /// As with the restraint-point overload, obj.Id is left unchanged; only the container
        /// receives the id.
        /// </summary>
        public void AddLTBRestraintLine(ILTBRestraintLine obj, int id)
        {
            containerStorage.GetContainer<ILTBRestraintLine>().AddWithId(obj, id);
        }
		#endregion

		private Int32 WebOpeningId;
		public IWebOpening CreateWebOpening(IPointOnLine pt) {
            IWebOpening point = CreatePersistentObj<WebOpening,IWebOpening>(ref WebOpeningId);
			// The point passed in becomes the opening's XPosition.
			point.XPosition = pt;
            point.Id = WebOpeningId;
			return point;
		}


        /// <summary>
        /// Registers an existing web opening through WebOpeningId and overwrites its Id with the
        /// counter's value.
        /// </summary>
        public void AddWebOpening(IWebOpening obj)
        {
            AddPersistentObj<IWebOpening>(obj, ref WebOpeningId);
            obj.Id = WebOpeningId;
        }


		/// <summary>
		/// Returns a new factory on each call, sharing this factory's container storage; unlike the
		/// draw setup, nothing is cached.
		/// </summary>
		public ITendonGeometryItemFactory CreateTendonGeometryItemFactory()
		{
			return new TendonGeometryItemFactory(containerStorage);
		}

		private Int32 notchId;

		public INotch CreateNotch()
		{
			INotch element = CreatePersistentObj<Notch,INotch>(ref notchId);
			element.Id = notchId;
			return element;
		}

		
		public void AddNotch(INotch obj)
		{
			AddPersistentObj<INotch>(obj, ref notchId);
			obj.Id = notchId;
		}

		/// <summary>
		/// Holds the single draw setup built by CreateStructureItemDrawSetup for this factory.
		/// </summary>
		private IDrawSetup drawSetupobject = null;

		public IDrawSetup CreateStructureItemDrawSetup()
		{
			// The draw setup is built only on the first call, and later calls return the same
			// object. Its Id comes from a local counter starting at 0, not from a field, so no
			// other creator shares it.
			if (drawSetupobject == null) {
				int id = 0;
				drawSetupobject = CreatePersistentObj<DrawSetup,IDrawSetup>(ref id);
				drawSetupobject.Id = id;
			}

			return drawSetupobject;
		}

		private Int32 profileSheetId;
		public IProfileSheet CreateProfileSheet() {
            IProfileSheet profileSheet = CreatePersistentObj<ProfileSheet,IProfileSheet>(ref profileSheetId);
			profileSheet.Id = profileSheetId;
			return profileSheet;
		}

        public ILTBRestraintPoint GetCopyLTBRestraintPoint(ILTBRestraintPoint source)
        {
            // The copy constructor builds the new point from source. The Id is then overwritten
            // from LTBRestraintPointId, so the copy never keeps the source's Id.
            LTBRestraintPoint newLtbPoint = new LTBRestraintPoint(source);

            AddPersistentObj<ILTBRestraintPoint>(newLtbPoint, ref LTBRestraintPointId);
            newLtbPoint.Id = LTBRestraintPointId;
            return newLtbPoint;
        }

        public ILTBRestraintLine GetCopyLTBRestraintLine(ILTBRestraintLine source)
        {
            // Same copy-then-register scheme as for restraint points, drawing from
            // LTBRestraintLineId.
            LTBRestraintLine newLtbLine = new LTBRestraintLine(source);

            AddPersistentObj<ILTBRestraintLine>(newLtbLine, ref LTBRestraintLineId);
            newLtbLine.Id = LTBRestraintLineId;
            return newLtbLine;
        }

		#region STEEL SWCC DATA

		public ISteelMemberData GetCopySteelMemberData(ISteelMemberData source)
		{
			SteelMemberData newObj = new SteelMemberData(source);
			// A local counter starting at 0 is used on each call instead of a field. The Id is
			// whatever AddPersistentObj writes into that zero start, and the same holds for
			// AddDesignOptionSteelSWCCData and AddSteelMemberData.
			int id = 0;
			AddPersistentObj<ISteelMemberData>(newObj, ref id);
			newObj.Id = id;
			return newObj;
		}

		/// <summary>
		/// Read only by the parameterless CreateDesignOptionSteelSWCCData;
		/// AddDesignOptionSteelSWCCData uses a local zero counter instead.
		/// </summary>
		private Int32 designOptionSteelSWCCDatalastId;

		public GALVENO.SWCCCheckData.IDesignOptionSteelData CreateDesignOptionSteelSWCCData()
		{
			GALVENO.SWCCCheckData.IDesignOptionSteelData obj = CreatePersistentObj<GALVENO.StructModel.Structure.SteelStructure.DesignOptionSteelData, GALVENO.SWCCCheckData.IDesignOptionSteelData>(ref designOptionSteelSWCCDatalastId);
			obj.Id = designOptionSteelSWCCDatalastId;			
			return obj;
		}

		public GALVENO.SWCCCheckData.IDesignOptionSteelData CreateDesignOptionSteelSWCCData(int id)
		{
			GALVENO.SWCCCheckData.IDesignOptionSteelData obj = new GALVENO.StructModel.Structure.SteelStructure.DesignOptionSteelData();
			containerStorage.GetContainer<SWCCCheckData.IDesignOptionSteelData>().AddWithId(obj, id);
			return obj;
		}

		/// <summary>
		/// Returns the Id it assigned so the caller can use it without reading obj.Id.
		/// </summary>
		public Int32 AddDesignOptionSteelSWCCData(GALVENO.SWCCCheckData.IDesignOptionSteelData obj)
		{
			Int32 i = 0;
			AddPersistentObj<GALVENO.SWCCCheckData.IDesignOptionSteelData>(obj, ref i);
			obj.Id = i;
			return i;
		}


		public ISteelMemberData CreateSteelMemberData(IMember1D member)
		{
			// Builds the data from the member and registers it through AddSteelMemberData, whose
			// returned Id is dropped here because it is already stored on the object.
			SteelMemberData steelMemberData = new SteelMemberData(member);
			AddSteelMemberData(steelMemberData);
			return steelMemberData;
		}

		public int AddSteelMemberData(ISteelMemberData obj)
		{
			Int32 i = 0;
			AddPersistentObj<ISteelMemberData>(obj, ref i);
			obj.Id = i;
			return i;
		}

		/// <summary>
		/// Only the container receives the id; obj.Id is not written.
		/// </summary>
		public void AddSteelMemberData(ISteelMemberData obj, Int32 id)
		{
			containerStorage.GetContainer<ISteelMemberData>().AddWithId(obj, id);
		}
		#endregion

		/// <summary>
		/// This object and the model origin below are only constructed; they are neither registered
		/// in a container nor given an Id.
		/// </summary>
		public IAnalysisModelDescriptor CreateAnalysisModelDescriptor()
		{
			return new AnalysisModelDescriptor();
		}

		public IStructuralModelOrigin CreateStructuralModelOrigin(string generatorAssemblyName, string generatorTypeName, object generatorData)
		{
			return new StructuralModelOrigin(generatorAssemblyName, generatorTypeName, generatorData);
		}

		#region Connections
		/// <summary>
		/// connectionPointId is declared further down, in the substructure region, and is used only
		/// by this creator.
		/// </summary>
		public IConnectionPoint CreateConnection()
		{
			IConnectionPoint cp = CreatePersistentObj<ConnectionPoint,IConnectionPoint>(ref connectionPointId);			
			cp.Id = connectionPointId;
			return cp;
		}
		
		public IConnectionPoint CreateConnection(int id)
		{
			IConnectionPoint cp = new ConnectionPoint();
			AddConnection(cp, id);
			return cp;
		}

		/// <summary>
		/// The Add methods for connections, groups, substructures, imperfections and rebars set
		/// obj.Id before AddWithId, so the object and the container hold the same Id.
		/// </summary>
		public void AddConnection(IConnectionPoint obj, Int32 id)
		{
			IContainer<IConnectionPoint> container = containerStorage.GetContainer<IConnectionPoint>();
			obj.Id = id;
			container.AddWithId(obj, id);
		}

		public IConDesignGroup CreateConDesignGroup()
		{
            IConDesignGroup o = CreatePersistentObj<ConDesignGroup, IConDesignGroup>(ref connectionGroupId);
            o.Id = connectionGroupId;
			// The name is built after the Id is set, so its number matches the Id. For example,
			// counter value 4 gives the translated group word followed by " 4".
			o.Name = $"{PrideZa.Translation.Resources.Group} {connectionGroupId}";
			return o;
		}

		public IConDesignGroup CreateConDesignGroup(int id)
		{
			IConDesignGroup group = new ConDesignGroup();
			AddConDesignGroup(group, id);
			// The name uses the id argument and is set after the group has been registered.
			group.Name = $"{PrideZa.Translation.Resources.Group} {id}";
			return group;
		}

		public void AddConDesignGroup(IConDesignGroup obj, Int32 id)
		{
			IContainer<IConDesignGroup> container = containerStorage.GetContainer<IConDesignGroup>();
			obj.Id = id;
			container.AddWithId(obj, id);
		}
		#endregion

		#region Substructure
		private Int32 connectionPointId;
		
		private Int32 connectionGroupId;

		/// <summary>
		/// Shared by the substructure, its geometry, loading and fire-design parts, and
		/// DesignMemberInSubStructure, so all of these take Ids from one sequence.
		/// </summary>
		private Int32 subStructureId;
		public ISubStructure CreateSubstructure()
		{
            // The as cast to SubStructure gives access to the concrete type's Geometry, Loading
            // and FireDesign setters.
            var substructure = CreatePersistentObj<SubStructure, ISubStructure>(ref subStructureId) as SubStructure;
            int ownId = subStructureId;
            substructure.Geometry = CreateSubStructureGeometry();
            substructure.Loading = CreateSubStructureLoading();
            substructure.FireDesign = CreateSubStructureFireDesign();
            substructure.Id = ownId;
            return substructure;
		}

		/// <summary>
		/// The substructure takes the caller's id, but its three parts still come from the
		/// parameterless creators. This path therefore uses subStructureId even though the
		/// substructure itself does not.
		/// </summary>
		public ISubStructure CreateSubstructure(int id)
		{
			SubStructure subStructure = new SubStructure();
			subStructure.Geometry = CreateSubStructureGeometry();
			subStructure.Loading = CreateSubStructureLoading();
			subStructure.FireDesign = CreateSubStructureFireDesign();
			// Registration happens after the parts are attached, and AddSubstructure writes the
			// Id.
			AddSubstructure(subStructure, id);
			return subStructure;
		}

		public void AddSubstructure(ISubStructure obj, Int32 id)
		{
			IContainer<ISubStructure> container = containerStorage.GetContainer<ISubStructure>();
			obj.Id = id;
			container.AddWithId(obj, id);
		}

		public ISubStructureGeometry CreateSubStructureGeometry() {
			// Geometry, loading and fire design objects draw their ids from subStructureId, the
			// same counter the substructure uses. When CreateSubstructure runs, these three calls
			// advance the counter after the substructure was created, so CreateSubstructure keeps
			// the substructure's own id before making them.
			return CreatePersistentObj<SubStructureGeometry,ISubStructureGeometry>(ref subStructureId);
		}

		public ISubStructureLoading CreateSubStructureLoading() {
			return CreatePersistentObj<SubStructureLoading,ISubStructureLoading>(ref subStructureId);
		}

		public ISubStructureFireDesign CreateSubStructureFireDesign() {
			return CreatePersistentObj<SubStructureFireDesign,ISubStructureFireDesign>(ref subStructureId);
		}

		public IDesignMemberInSubStructure CreateDesMemInSubStructure()
		{
			// The design member draws from subStructureId, so its Ids and the substructure Ids
			// come from a single sequence.
			IDesignMemberInSubStructure o = CreatePersistentObj<DesignMemberInSubStructure,IDesignMemberInSubStructure>(ref subStructureId);
			o.Id = subStructureId;
			return o;
		}

		public IDesignMemberInSubStructure CreateDesMemInSubStructure(int id)
		{
			IDesignMemberInSubStructure obj = new DesignMemberInSubStructure();
			AddDesMemInSubStructure(obj, id);
			return obj;
		}

		public void AddDesMemInSubStructure(IDesignMemberInSubStructure obj, Int32 id)
		{
			IContainer<IDesignMemberInSubStructure> container =
				containerStorage.GetContainer<IDesignMemberInSubStructure>();
			obj.Id = id;
			container.AddWithId(obj, id);
		}
		#endregion

		#region Initial imperfection

		private Int32 initialImperfectionOfPointId;
		public IInitialImperfectionOfPoint CreateInitialImperfectionOfPoint()
		{
			IInitialImperfectionOfPoint o = CreatePersistentObj<InitialImperfectionOfPoint, IInitialImperfectionOfPoint>(ref initialImperfectionOfPointId);
			o.Id = initialImperfectionOfPointId;
			return o;
		}

		public IInitialImperfectionOfPoint CreateInitialImperfectionOfPoint(int id)
		{
			IInitialImperfectionOfPoint obj = new InitialImperfectionOfPoint();
			AddInitialImperfectionOfPoint(obj, id);
			return obj;
		}

		public void AddInitialImperfectionOfPoint(IInitialImperfectionOfPoint obj, Int32 id)
		{
			IContainer<IInitialImperfectionOfPoint> container = containerStorage.GetContainer<IInitialImperfectionOfPoint>();
			obj.Id = id;
			container.AddWithId(obj, id);
		}
		#endregion Initial imperfection

		#region 2D elements
		

        /// <summary>
        /// Like the model descriptor, the attribute is returned without registration or Id.
        /// </summary>
        public IPointSupportNodeAttribute CreatePointSupportNodeAttribute()
        {
            return new PointSupportNodeAttribute();
        }

		public IReinforcedDesignMember CreateReinforcedDesignMember(int id)
		{
			IReinforcedDesignMember obj = new ReinforcedDesignMember();
			AddReinforcedDesignMember(obj, id);
			return obj;
		}

		public void AddReinforcedDesignMember(IReinforcedDesignMember obj, Int32 id)
		{
			IContainer<IReinforcedDesignMember> container = containerStorage.GetContainer<IReinforcedDesignMember>();
			obj.Id = id;
			container.AddWithId(obj, id);
		}


		private Int32 rebarShapeId;
		public IRebarShape CreateRebarShape()
		{
			IRebarShape o = CreatePersistentObj<RebarShape, IRebarShape>(ref rebarShapeId);
			o.Id = rebarShapeId;
			return o;
		}

		public IRebarShape CreateRebarShape(int id)
		{
			IRebarShape obj = new RebarShape();
			AddRebarShape(obj, id);
			return obj;
		}

		public void AddRebarShape(IRebarShape obj, Int32 id)
		{
			IContainer<IRebarShape> container = containerStorage.GetContainer<IRebarShape>();
			obj.Id = id;
			container.AddWithId(obj, id);
		}

		private Int32 rebarSingleId;
		public IRebarSingle CreateRebarSingle()
		{
			IRebarSingle o = CreatePersistentObj<RebarSingle, IRebarSingle>(ref rebarSingleId);
			o.Id = rebarSingleId;
			return o;
		}

		public IRebarSingle CreateRebarSingle(int id)
		{
			IRebarSingle obj = new RebarSingle();
			AddRebarSingle(obj, id);
			return obj;
		}

		public void AddRebarSingle(IRebarSingle obj, Int32 id)
		{
			IContainer<IRebarSingle> container = containerStorage.GetContainer<IRebarSingle>();
			obj.Id = id;
			container.AddWithId(obj, id);
		}

		private Int32 rebarStirrupsId;
		public IRebarStirrups CreateRebarStirrups()
		{
			IRebarStirrups o = CreatePersistentObj<RebarStirrups, IRebarStirrups>(ref rebarStirrupsId);
			o.Id = rebarStirrupsId;
			return o;
		}

		public IRebarStirrups CreateRebarStirrups(int id)
		{
			IRebarStirrups obj = new RebarStirrups();
			AddRebarStirrups(obj, id);
			return obj;
		}

		public IRebarStirrups CreateRebarTaperedStirrups(int id)
		{
			// Tapered stirrups are registered through AddRebarStirrups in the same IRebarStirrups
			// container as plain stirrups, and they have only this creation path taking an id.
			IRebarStirrups obj = new RebarTaperedStirrups();
			AddRebarStirrups(obj, id);
			return obj;
		}
		public void AddRebarStirrups(IRebarStirrups obj, Int32 id)
		{
			IContainer<IRebarStirrups> container = containerStorage.GetContainer<IRebarStirrups>();
			obj.Id = id;
			container.AddWithId(obj, id);
		}

		private Int32 rebarGeneralId;
		public IRebarGeneral CreateRebarGeneral()
		{
			IRebarGeneral o = CreatePersistentObj<RebarGeneral, IRebarGeneral>(ref rebarGeneralId);
			o.Id = rebarGeneralId;
			return o;
		}

		public IRebarGeneral CreateRebarGeneral(int id)
		{
			IRebarGeneral obj = new RebarGeneral();
			AddRebarGeneral(obj, id);
			return obj;
		}

		public void AddRebarGeneral(IRebarGeneral obj, Int32 id)
		{
			IContainer<IRebarGeneral> container = containerStorage.GetContainer<IRebarGeneral>();
			obj.Id = id;
			container.AddWithId(obj, id);
		}
		#endregion 2D elements

		#region Tapered beam

		private Int32 memberTaperedId;
		public IMemberTapered CreateMemberTapered()
		{
			IMemberTapered members = CreatePersistentObj<MemberTapered, IMemberTapered>(ref memberTaperedId);
			members.Id = memberTaperedId;
			return members;
		}

		public IMemberTapered CreateMemberTapered(int Id)
		{
			MemberTapered memberTapered = new MemberTapered();
			// SetStorageProvider runs before registration, matching the inline check in
			// CreateMember1D(int).
			SetStorageProvider(memberTapered);
			containerStorage.GetContainer<IMemberTapered>().AddWithId(memberTapered, Id);
			return memberTapered;
		}
		#endregion

		#region Span

		private Int32 spanId;
		public ISpan CreateSpan()
		{
			ISpan span = CreatePersistentObj<Span, ISpan>(ref spanId);
			span.Id = spanId;
			return span;
		}

		public ISpan CreateSpan(int Id)
		{
			Span span = new Span();
			// The span gets its storage provider before AddWithId, in the same order as the
			// tapered member.
			SetStorageProvider(span);
			containerStorage.GetContainer<ISpan>().AddWithId(span, Id);
			return span;
		}

		#endregion

		/// <summary>
		/// Attaches the storage provider only when both the container storage and its provider
		/// exist; otherwise the item keeps its StorageProvider as constructed. The cast throws
		/// InvalidCastException for a provider of another type.
		/// </summary>
		private void SetStorageProvider(ElementBase newItem)
		{
			if (containerStorage != null && containerStorage.StorageProvider != null)
			{
				newItem.StorageProvider = (IStorageProvider<ISerializableToStorage>)containerStorage.StorageProvider;
			}
		}
	}
}
