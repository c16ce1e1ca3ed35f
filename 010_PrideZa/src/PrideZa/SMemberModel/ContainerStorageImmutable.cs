using GALVENO.Services.Concrete;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.ProjectData;
using GALVENO.Services.Concrete.Ec2;
using GALVENO.Services.Concrete.GFRP;
using GALVENO.Services.Concrete.ReinforcedSection;
using GALVENO.Services.Concrete.SIA;
using GALVENO.Services.Setup;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Loading;
using GALVENO.StructModel.Operations;
using GALVENO.StructModel.Structure.FireExposure;
using GALVENO.StructModel.Structure;
using GALVENO.Concrete.SingleCheckProject;
using GALVENO.Concrete.SingleCheckProject.Protocol;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.IO;
using PrideZa.Diagnostics;

using GALVENO.Common.CheckMember;

namespace PrideZa.SMemberModel
{
	/// <summary>
	/// An implementation of IContainerStorage that uses ImmutableDictionary to store items.
	/// </summary>
	public class ContainerStorageImmutable : IContainerStorage
	{
		/// <summary>
		/// Shared by every instance. Construction, SetDictionary and the shallow copy log at debug
		/// level and GetImmutableDict logs at trace level, and each message carries UniqueId so
		/// that entries from separate copies can be told apart.
		/// </summary>
		private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("PrideZa.SMemberModel.ContainerStorageImmutable");
		/// <summary>
		/// Calls GetContainers on every read, so each read builds a new snapshot that does not
		/// follow later property assignments; its values may be null for types never loaded into
		/// this instance.
		/// </summary>
		public IDictionary<Guid, object> Containers
		{
			get { return GetContainers(); }
			set { throw new NotImplementedException(); }
		}

		/// <summary>
		/// Returns the instance's own named map object, not a copy. The map is replaced in
		/// CreateEmpty, ReadFromStorage and CopyDictionariesShallow, and nothing in containerHash
		/// covers it, so GetChangedContainers cannot report named-instance changes.
		/// </summary>
		public IDictionary<string, object> NamedInstanceMap => m_namedMap;

		/// <summary>
		/// Delegates straight to the named map; every constructor assigns m_namedMap before
		/// returning, so the field is set whenever this runs on a constructed instance.
		/// </summary>
		public bool NamedInstanceMapTryGetValue(string name, out object value)
		{
			return m_namedMap.TryGetValue(name, out value);
		}

		/// <summary>
		/// Same delegation as NamedInstanceMapTryGetValue; the name is passed on unchecked, so
		/// handling of unusual keys rests with the map.
		/// </summary>
		public bool NamedInstanceMapContainsKey(string name)
		{
			return m_namedMap.ContainsKey(name);
		}

		/// <summary>
		/// Each constructor, copies included, draws a new Guid, so a shallow copy never shares its
		/// source's id; within this class the value only tags log messages.
		/// </summary>
		public Guid UniqueId { get; private set; }

		/// <summary>
		/// Maps a model interface's Type.GUID to a change stamp. Every property setter writes a new
		/// random Guid for its type, so two instances hold equal stamps for a type only when the
		/// entry was copied from one to the other through the shallow-copy constructor, directly or
		/// along a chain of copies, and neither side has reassigned that property since.
		/// </summary>
		private readonly Dictionary<Guid, Guid> containerHash;
		/// <summary>
		/// Exposes the provider chosen at construction: a new ContainerStorageProvider in the
		/// default constructor, or the source's provider, passed the new instance through
		/// SetStorage, in both copy constructors.
		/// </summary>
		public IContainerStorageProvider StorageProvider { get { return storageProvider; } }
		/// <summary>
		/// The attribute excludes the provider from field serialization, so it is not part of the
		/// serialized state of this object.
		/// </summary>
		[NonSerialized]
		private readonly IContainerStorageProvider storageProvider;

		/// <summary>
		/// String-keyed instances kept apart from the typed dictionaries; the field is replaced
		/// wholesale rather than stamped, and a shallow copy shares it by reference with its
		/// source.
		/// </summary>
		private ImmutableNamedInstanceMap m_namedMap;
		/// <summary>
		/// Each field here holds one int-keyed immutable dictionary for a single model interface
		/// and is read and written through the property for that type. A field stays null until
		/// assigned: the default constructor fills every one with an empty dictionary, while the
		/// IContainerStorage constructor fills only those the source reports, so null means not
		/// loaded and makes IsContainer and TryGetContainer answer false for that type.
		/// </summary>
		private ImmutableDictionary<int, IPoint3D> m_Points;
		private ImmutableDictionary<int, IPointOnLine> m_PointsOnLine;
		private ImmutableDictionary<int, ISegment3D> m_Segments3D;
		private ImmutableDictionary<int, ILineSegment3D> m_LineSegments3D;
		private ImmutableDictionary<int, IPolyLine3D> m_Polylines3D;
		private ImmutableDictionary<int, ICoordSystem> m_CoordSystems;
		private ImmutableDictionary<int, IElement1D> m_Elements1D;
		private ImmutableDictionary<int, IMember1D> m_Members1D;
		private ImmutableDictionary<int, IMaterial> m_Materials;
		private ImmutableDictionary<int, ICrossSection> m_CrossSections;
		private ImmutableDictionary<int, IProjectData> m_ProjectData;
		private ImmutableDictionary<int, IPointSupportNode> m_PointSupportNodes;
		private ImmutableDictionary<int, IStructurePointSupportNode> m_StructurePointSupportNodes;
		private ImmutableDictionary<int, ILoadInPoint> m_LoadInPoints;
		private ImmutableDictionary<int, ILoadOnLine> m_LoadOnLines;
		private ImmutableDictionary<int, IPointLoadOnLine> m_PointLoadOnLines;
		private ImmutableDictionary<int, ILoadGroup> m_LoadGroups;
		private ImmutableDictionary<int, ILoadCase> m_LoadCases;
		private ImmutableDictionary<int, IStructureLoadCase> m_StructureLoadCases;
		private ImmutableDictionary<int, ICombiItem> m_CombiItems;
		private ImmutableDictionary<int, ICombiInput> m_CombiInputs;
		private ImmutableDictionary<int, IResultClassProviderDictionary> m_ResultClassProviderDictionaries;
		private ImmutableDictionary<int, IConnectionPoint> m_ConnectionPoints;
		private ImmutableDictionary<int, IConnectedMember> m_ConnectedMembers;
		private ImmutableDictionary<int, IDesignMember> m_DesignMembers;
		private ImmutableDictionary<int, ISubStructure> m_SubStructures;
		private ImmutableDictionary<int, ISubStructureGeometry> m_SubStructureGeometries;
		private ImmutableDictionary<int, ISubStructureLoading> m_SubStructureLoadings;
		private ImmutableDictionary<int, IDesignMemberInSubStructure> m_DesignMembersInSubStructure;
		private ImmutableDictionary<int, IDesignMemberOperations> m_DesignMemberOperations;
		private ImmutableDictionary<int, IBoltAssembly> m_BoltAssemblies;
		private ImmutableDictionary<int, IReinforcedDesignMember> m_ReinforcedDesignMembers;
		private ImmutableDictionary<int, IProjectDataConcreteEc2> m_ProjectsDataConcreteEc2;
		private ImmutableDictionary<int, IProjectDataConcreteGFRP> m_ProjectsDataConcreteGFRP;
		private ImmutableDictionary<int, IProjectDataConcreteSIA> m_ProjectsDataConcreteSIA;
		private ImmutableDictionary<int, IMatPrestressSteel> m_MatPrestressSteels;
		private ImmutableDictionary<int, IMatReinforcement> m_MatReinforcements;
		private ImmutableDictionary<int, ICssComponent> m_CssComponents;
		private ImmutableDictionary<int, IReinforcedSection> m_ReinforcedSections;
		private ImmutableDictionary<int, IRebarShape> m_RebarShapes;
		private ImmutableDictionary<int, IRebarSingle> m_RebarSingles;
		private ImmutableDictionary<int, IRebarStirrups> m_RebarStirrups;
		private ImmutableDictionary<int, IProjectDataConcrete> m_ProjectDataConcretes;
		private ImmutableDictionary<int, ICalculationSetup> m_CalculationSetups;
		/// <summary>
		/// ICheckMember and ICheckMemberOld are distinct interfaces with separate GUIDs, so their
		/// dictionaries, stamps and dispatch branches stay independent of each other.
		/// </summary>
		private ImmutableDictionary<int, ICheckMember> m_CheckMembers;
		private ImmutableDictionary<int, ISectionDocumentSetting> m_SectionDocumentSettings;
		private ImmutableDictionary<int, IMemberData> m_MemberData;
		private ImmutableDictionary<int, IHingeElement1D> m_Hinges;
		private ImmutableDictionary<int, IFireExposureInSubStructure> m_FireExposureInSubStructure;
		private ImmutableDictionary<int, ISubStructureFireDesign> m_SubStructureFireDesign;
		private ImmutableDictionary<int, IRigidLink> m_RigidLinks;
		private ImmutableDictionary<int, IMemberTapered> m_MemberTapereds;
		private ImmutableDictionary<int, ISpan> m_Spans;
		private ImmutableDictionary<int, ICheckMemberOld> m_CheckMembersOld;
		private ImmutableDictionary<int, IConDesignGroup> m_ConDesignGroups;
		private ImmutableDictionary<int, IConcreteWall> m_ConcreteWalls;
		private ImmutableDictionary<int, IResultClass> m_ResultClasses;

		/// <summary>
		/// Default constructor.
		/// </summary>
		public ContainerStorageImmutable()
		{
			UniqueId = Guid.NewGuid();
			// Logged at debug level so the new id can be matched with the messages this instance
			// writes later.
			ideaLogger.LogDebug($"ContainerStorageImmutable() UniqueId = '{UniqueId}'");
			// Must come before CreateEmpty: every property setter that CreateEmpty calls writes
			// into containerHash and would hit a null reference if the table did not yet exist.
			containerHash = new Dictionary<Guid, Guid>();
			// The provider is created around this instance before any data exists; CopyTo later
			// reaches the data through it.
			storageProvider = new ContainerStorageProvider(this);
			// Assigns an empty dictionary to every typed property, so each known type gets a stamp
			// and IsContainer answers true for all of them from the start.
			CreateEmpty();
        }

		/// <summary>
		/// Creates a copy from the IContainerStorage.
		/// </summary>
		/// <param name="storage"></param>
		public ContainerStorageImmutable(IContainerStorage storage)
		{
			UniqueId = Guid.NewGuid();
			ideaLogger.LogDebug($"ContainerStorageImmutable(storage) UniqueId = '{UniqueId}'");
			// A null storage fails here with NullReferenceException. The provider is taken over
			// from the source rather than created, and SetStorage receives this instance while all
			// typed fields are still null; they are filled only by ReadFromStorage below.
			storageProvider = storage.StorageProvider;
			storageProvider.SetStorage(this);
			// make a copy
			containerHash = new Dictionary<Guid, Guid>();
			// Must follow the creation of containerHash, since the property setters used inside it
			// write stamps. Types the source lacks are left null.
			ReadFromStorage(storage);
        }

		/// <summary>
		/// A shallow copy which share ImmutableDictionary.
		/// </summary>
		/// <param name="src"></param>
		public ContainerStorageImmutable(ContainerStorageImmutable src)
		{
			UniqueId = Guid.NewGuid();
			// A null src throws NullReferenceException here, when the log message reads
			// src.UniqueId.
			ideaLogger.LogDebug($"ContainerStorageImmutable(src) src.UniqueId = '{src.UniqueId}' UniqueId = '{UniqueId}'");
			storageProvider = src.storageProvider;
			// src and the copy now hold one provider object, and this call hands it the copy, so
			// the provider's state is shared rather than duplicated.
			storageProvider.SetStorage(this);
			// Copies the stamp table into a new Dictionary. The stamps start equal to the
			// source's, so GetChangedContainers between the two returns an empty list, and later
			// setter calls on either side change only that side's table.
			containerHash = new Dictionary<Guid, Guid>(src.containerHash);
			// Only references are copied: the two instances share the dictionaries, and a later
			// property assignment on either instance replaces that instance's reference alone.
			CopyDictionariesShallow(src);
		}

		/// <summary>
		/// Like every typed property here, the getter returns the current dictionary reference and
		/// the setter replaces it whole. To change the contents, build a new dictionary and assign
		/// it, for example Points = Points.SetItem(id, p); that assignment is what records the new
		/// stamp.
		/// </summary>
		public ImmutableDictionary<int, IPoint3D> Points
		{
			get => m_Points;
			set
			{
				m_Points = value;
				// Keyed by the interface's Type.GUID, the same key that GetDictionary and
				// SetImmutableDictionary dispatch on. Assigning the same dictionary again, or
				// null, still writes a new stamp, so GetChangedContainers reports a type as
				// changed whenever it was assigned, not only when its contents differ.
				containerHash[typeof (IPoint3D).GUID] = Guid.NewGuid();
			}
		}
		public ImmutableDictionary<int, IPointOnLine> PointsOnLine
		{
			get => m_PointsOnLine;
			set
			{
				m_PointsOnLine = value;
				containerHash[typeof (IPointOnLine).GUID] = Guid.NewGuid();
			}
		}
		public ImmutableDictionary<int, ISegment3D> Segments3D
		{
			get => m_Segments3D;
			set
			{
				m_Segments3D = value;
				containerHash[typeof (ISegment3D).GUID] = Guid.NewGuid();
			}
		}
		public ImmutableDictionary<int, ILineSegment3D> LineSegments3D
		{
			get => m_LineSegments3D;
			set
			{
				m_LineSegments3D = value;
				containerHash[typeof (ILineSegment3D).GUID] = Guid.NewGuid();
			}
		}
		public ImmutableDictionary<int, IPolyLine3D> Polylines3D
		{
			get => m_Polylines3D;
			set
			{
				m_Polylines3D = value;
				containerHash[typeof (IPolyLine3D).GUID] = Guid.NewGuid();
			}
		}
		public ImmutableDictionary<int, ICoordSystem> CoordSystems
		{
			get => m_CoordSystems;
			set
			{
				m_CoordSystems = value;
				containerHash[typeof (ICoordSystem).GUID] = Guid.NewGuid();
			}
		}
		public ImmutableDictionary<int, IElement1D> Elements1D
		{
			get => m_Elements1D;
			set
			{
				m_Elements1D = value;
				containerHash[typeof (IElement1D).GUID] = Guid.NewGuid();
			}
		}
		public ImmutableDictionary<int, IMember1D> Members1D
		{
			get => m_Members1D;
			set
			{
				m_Members1D = value;
				containerHash[typeof (IMember1D).GUID] = Guid.NewGuid();
			}
		}
		public ImmutableDictionary<int, IMaterial> Materials
		{
			get => m_Materials;
			set
			{
				m_Materials = value;
				containerHash[typeof (IMaterial).GUID] = Guid.NewGuid();
			}
		}
		public ImmutableDictionary<int, ICrossSection> CrossSections
		{
			get => m_CrossSections;
			set
			{
				m_CrossSections = value;
				containerHash[typeof (ICrossSection).GUID] = Guid.NewGuid();
			}
		}
		/// <summary>
		/// IProjectData is keyed apart from the concrete project-data interfaces further down,
		/// which each have their own dictionary and stamp.
		/// </summary>
		public ImmutableDictionary<int, IProjectData> ProjectData
		{
			get => m_ProjectData;
			set
			{
				m_ProjectData = value;
				containerHash[typeof (IProjectData).GUID] = Guid.NewGuid();
			}
		}
		public ImmutableDictionary<int, IPointSupportNode> PointSupportNodes
		{
			get => m_PointSupportNodes;
			set
			{
				m_PointSupportNodes = value;
				containerHash[typeof (IPointSupportNode).GUID] = Guid.NewGuid();
			}
		}
		public ImmutableDictionary<int, IStructurePointSupportNode> StructurePointSupportNodes
		{
			get => m_StructurePointSupportNodes;
			set
			{
				m_StructurePointSupportNodes = value;
				containerHash[typeof (IStructurePointSupportNode).GUID] = Guid.NewGuid();
			}
		}
		public ImmutableDictionary<int, ILoadInPoint> LoadInPoints
		{
			get => m_LoadInPoints;
			set
			{
				m_LoadInPoints = value;
				containerHash[typeof (ILoadInPoint).GUID] = Guid.NewGuid();
			}
		}
		public ImmutableDictionary<int, ILoadOnLine> LoadOnLines
		{
			get => m_LoadOnLines;
			set
			{
				m_LoadOnLines = value;
				containerHash[typeof (ILoadOnLine).GUID] = Guid.NewGuid();
			}
		}
		public ImmutableDictionary<int, IPointLoadOnLine> PointLoadOnLines
		{
			get => m_PointLoadOnLines;
			set
			{
				m_PointLoadOnLines = value;
				containerHash[typeof (IPointLoadOnLine).GUID] = Guid.NewGuid();
			}
		}
		public ImmutableDictionary<int, ILoadGroup> LoadGroups
		{
			get => m_LoadGroups;
			set
			{
				m_LoadGroups = value;
				containerHash[typeof (ILoadGroup).GUID] = Guid.NewGuid();
			}
		}
		public ImmutableDictionary<int, ILoadCase> LoadCases
		{
			get => m_LoadCases;
			set
			{
				m_LoadCases = value;
				containerHash[typeof (ILoadCase).GUID] = Guid.NewGuid();
			}
		}
		public ImmutableDictionary<int, IStructureLoadCase> StructureLoadCases
		{
			get => m_StructureLoadCases;
			set
			{
				m_StructureLoadCases = value;
				containerHash[typeof (IStructureLoadCase).GUID] = Guid.NewGuid();
			}
		}
		public ImmutableDictionary<int, ICombiItem> CombiItems
		{
			get => m_CombiItems;
			set
			{
				m_CombiItems = value;
				containerHash[typeof (ICombiItem).GUID] = Guid.NewGuid();
			}
		}
		public ImmutableDictionary<int, ICombiInput> CombiInputs
		{
			get => m_CombiInputs;
			set
			{
				m_CombiInputs = value;
				containerHash[typeof (ICombiInput).GUID] = Guid.NewGuid();
			}
		}
		/// <summary>
		/// Stamped and dispatched under IResultClassProviderDictionary's GUID, separate from
		/// ResultClasses, which uses IResultClass.
		/// </summary>
		public ImmutableDictionary<int, IResultClassProviderDictionary> ResultClassProviderDictionaries
		{
			get => m_ResultClassProviderDictionaries;
			set
			{
				m_ResultClassProviderDictionaries = value;
				containerHash[typeof (IResultClassProviderDictionary).GUID] = Guid.NewGuid();
			}
		}
		public ImmutableDictionary<int, IConnectionPoint> ConnectionPoints
		{
			get => m_ConnectionPoints;
			set
			{
				m_ConnectionPoints = value;
				containerHash[typeof (IConnectionPoint).GUID] = Guid.NewGuid();
			}
		}
		public ImmutableDictionary<int, IConnectedMember> ConnectedMembers
		{
			get => m_ConnectedMembers;
			set
			{
				m_ConnectedMembers = value;
				containerHash[typeof (IConnectedMember).GUID] = Guid.NewGuid();
			}
		}
		public ImmutableDictionary<int, IDesignMember> DesignMembers
		{
			get => m_DesignMembers;
			set
			{
				m_DesignMembers = value;
				containerHash[typeof (IDesignMember).GUID] = Guid.NewGuid();
			}
		}
		public ImmutableDictionary<int, ISubStructure> SubStructures
		{
			get => m_SubStructures;
			set
			{
				m_SubStructures = value;
				containerHash[typeof (ISubStructure).GUID] = Guid.NewGuid();
			}
		}
		public ImmutableDictionary<int, ISubStructureGeometry> SubStructureGeometries
		{
			get => m_SubStructureGeometries;
			set
			{
				m_SubStructureGeometries = value;
				containerHash[typeof (ISubStructureGeometry).GUID] = Guid.NewGuid();
			}
		}
		public ImmutableDictionary<int, ISubStructureLoading> SubStructureLoadings
		{
			get => m_SubStructureLoadings;
			set
			{
				m_SubStructureLoadings = value;
				containerHash[typeof (ISubStructureLoading).GUID] = Guid.NewGuid();
			}
		}
		public ImmutableDictionary<int, IDesignMemberInSubStructure> DesignMembersInSubStructure
		{
			get => m_DesignMembersInSubStructure;
			set
			{
				m_DesignMembersInSubStructure = value;
				containerHash[typeof (IDesignMemberInSubStructure).GUID] = Guid.NewGuid();
			}
		}
		public ImmutableDictionary<int, IDesignMemberOperations> DesignMemberOperations
		{
			get => m_DesignMemberOperations;
			set
			{
				m_DesignMemberOperations = value;
				containerHash[typeof (IDesignMemberOperations).GUID] = Guid.NewGuid();
			}
		}
		public ImmutableDictionary<int, IBoltAssembly> BoltAssemblies
		{
			get => m_BoltAssemblies;
			set
			{
				m_BoltAssemblies = value;
				containerHash[typeof (IBoltAssembly).GUID] = Guid.NewGuid();
			}
		}
		public ImmutableDictionary<int, IReinforcedDesignMember> ReinforcedDesignMembers
		{
			get => m_ReinforcedDesignMembers;
			set
			{
				m_ReinforcedDesignMembers = value;
				containerHash[typeof (IReinforcedDesignMember).GUID] = Guid.NewGuid();
			}
		}
		/// <summary>
		/// The GFRP and SIA variants below are separate interfaces with their own dictionaries and
		/// stamps, and IProjectDataConcrete has another of its own, so assigning one of them never
		/// marks the others as changed.
		/// </summary>
		public ImmutableDictionary<int, IProjectDataConcreteEc2> ProjectsDataConcreteEc2
		{
			get => m_ProjectsDataConcreteEc2;
			set
			{
				m_ProjectsDataConcreteEc2 = value;
				containerHash[typeof (IProjectDataConcreteEc2).GUID] = Guid.NewGuid();
			}
		}
		public ImmutableDictionary<int, IProjectDataConcreteGFRP> ProjectsDataConcreteGFRP
		{
			get => m_ProjectsDataConcreteGFRP;
			set
			{
				m_ProjectsDataConcreteGFRP = value;
				containerHash[typeof (IProjectDataConcreteGFRP).GUID] = Guid.NewGuid();
			}
		}
		public ImmutableDictionary<int, IProjectDataConcreteSIA> ProjectsDataConcreteSIA
		{
			get => m_ProjectsDataConcreteSIA;
			set
			{
				m_ProjectsDataConcreteSIA = value;
				containerHash[typeof (IProjectDataConcreteSIA).GUID] = Guid.NewGuid();
			}
		}
		public ImmutableDictionary<int, IMatPrestressSteel> MatPrestressSteels
		{
			get => m_MatPrestressSteels;
			set
			{
				m_MatPrestressSteels = value;
				containerHash[typeof (IMatPrestressSteel).GUID] = Guid.NewGuid();
			}
		}
		public ImmutableDictionary<int, IMatReinforcement> MatReinforcements
		{
			get => m_MatReinforcements;
			set
			{
				m_MatReinforcements = value;
				containerHash[typeof (IMatReinforcement).GUID] = Guid.NewGuid();
			}
		}
		public ImmutableDictionary<int, ICssComponent> CssComponents
		{
			get => m_CssComponents;
			set
			{
				m_CssComponents = value;
				containerHash[typeof (ICssComponent).GUID] = Guid.NewGuid();
			}
		}
		public ImmutableDictionary<int, IReinforcedSection> ReinforcedSections
		{
			get => m_ReinforcedSections;
			set
			{
				m_ReinforcedSections = value;
				containerHash[typeof (IReinforcedSection).GUID] = Guid.NewGuid();
			}
		}
		public ImmutableDictionary<int, IRebarShape> RebarShapes
		{
			get => m_RebarShapes;
			set
			{
				m_RebarShapes = value;
				containerHash[typeof (IRebarShape).GUID] = Guid.NewGuid();
			}
		}
		public ImmutableDictionary<int, IRebarSingle> RebarSingles
		{
			get => m_RebarSingles;
			set
			{
				m_RebarSingles = value;
				containerHash[typeof (IRebarSingle).GUID] = Guid.NewGuid();
			}
		}
		public ImmutableDictionary<int, IRebarStirrups> RebarStirrups
		{
			get => m_RebarStirrups;
			set
			{
				m_RebarStirrups = value;
				containerHash[typeof (IRebarStirrups).GUID] = Guid.NewGuid();
			}
		}
		public ImmutableDictionary<int, IProjectDataConcrete> ProjectDataConcretes
		{
			get => m_ProjectDataConcretes;
			set
			{
				m_ProjectDataConcretes = value;
				containerHash[typeof (IProjectDataConcrete).GUID] = Guid.NewGuid();
			}
		}
		public ImmutableDictionary<int, ICalculationSetup> CalculationSetups
		{
			get => m_CalculationSetups;
			set
			{
				m_CalculationSetups = value;
				containerHash[typeof (ICalculationSetup).GUID] = Guid.NewGuid();
			}
		}
		public ImmutableDictionary<int, ICheckMember> CheckMembers
		{
			get => m_CheckMembers;
			set
			{
				m_CheckMembers = value;
				containerHash[typeof (ICheckMember).GUID] = Guid.NewGuid();
			}
		}
		public ImmutableDictionary<int, ISectionDocumentSetting> SectionDocumentSettings
		{
			get => m_SectionDocumentSettings;
			set
			{
				m_SectionDocumentSettings = value;
				containerHash[typeof (ISectionDocumentSetting).GUID] = Guid.NewGuid();
			}
		}
		public ImmutableDictionary<int, IMemberData> MemberData
		{
			get => m_MemberData;
			set
			{
				m_MemberData = value;
				containerHash[typeof (IMemberData).GUID] = Guid.NewGuid();
			}
		}
		/// <summary>
		/// The stamp and dispatch key is typeof(IHingeElement1D).GUID, not anything derived from
		/// the property name; GUID-based callers must use the interface type.
		/// </summary>
		public ImmutableDictionary<int, IHingeElement1D> Hinges
		{
			get => m_Hinges;
			set
			{
				m_Hinges = value;
				containerHash[typeof (IHingeElement1D).GUID] = Guid.NewGuid();
			}
		}
		public ImmutableDictionary<int, IFireExposureInSubStructure> FireExposureInSubStructure
		{
			get => m_FireExposureInSubStructure;
			set
			{
				m_FireExposureInSubStructure = value;
				containerHash[typeof (IFireExposureInSubStructure).GUID] = Guid.NewGuid();
			}
		}
		public ImmutableDictionary<int, ISubStructureFireDesign> SubStructureFireDesign
		{
			get => m_SubStructureFireDesign;
			set
			{
				m_SubStructureFireDesign = value;
				containerHash[typeof (ISubStructureFireDesign).GUID] = Guid.NewGuid();
			}
		}
		public ImmutableDictionary<int, IRigidLink> RigidLinks
		{
			get => m_RigidLinks;
			set
			{
				m_RigidLinks = value;
				containerHash[typeof (IRigidLink).GUID] = Guid.NewGuid();
			}
		}
		public ImmutableDictionary<int, IMemberTapered> MemberTapereds
		{
			get => m_MemberTapereds;
			set
			{
				m_MemberTapereds = value;
				containerHash[typeof (IMemberTapered).GUID] = Guid.NewGuid();
			}
		}
		/// <summary>
		/// In CreateEmpty this property and the next two are initialized with
		/// ImmutableDictionary.Create instead of a builder; the result is the same empty dictionary
		/// state.
		/// </summary>
		public ImmutableDictionary<int, IConDesignGroup> ConDesignGroups
		{
			get => m_ConDesignGroups;
			set
			{
				m_ConDesignGroups = value;
				containerHash[typeof (IConDesignGroup).GUID] = Guid.NewGuid();
			}
		}
		public ImmutableDictionary<int, IConcreteWall> ConcreteWalls
		{
			get => m_ConcreteWalls;
			set
			{
				m_ConcreteWalls = value;
				containerHash[typeof (IConcreteWall).GUID] = Guid.NewGuid();
			}
		}
		public ImmutableDictionary<int, IResultClass> ResultClasses
		{
			get => m_ResultClasses;
			set
			{
				m_ResultClasses = value;
				containerHash[typeof (IResultClass).GUID] = Guid.NewGuid();
			}
		}
		/// <summary>
		/// Spans and CheckMembersOld sit at the end of every dispatch chain, after ConDesignGroups,
		/// ConcreteWalls and ResultClasses, although their fields are declared before those three.
		/// Declaration order has no effect because dispatch compares GUIDs.
		/// </summary>
		public ImmutableDictionary<int, ISpan> Spans
		{
			get => m_Spans;
			set
			{
				m_Spans = value;
				containerHash[typeof (ISpan).GUID] = Guid.NewGuid();
			}
		}

		/// <summary>
		/// Being the last branch in GetDictionary, GetImmutableContainer and
		/// SetImmutableDictionary, a lookup for this type compares against every earlier GUID
		/// first.
		/// </summary>
		public ImmutableDictionary<int, ICheckMemberOld> CheckMembersOld
		{
			get => m_CheckMembersOld;
			set
			{
				m_CheckMembersOld = value;
				containerHash[typeof (ICheckMemberOld).GUID] = Guid.NewGuid();
			}
		}

		/// <summary>
		/// Walks this instance's stamp table and collects every type GUID whose stamp is missing
		/// from otherStorage or differs from it. The check runs one way: a type stamped only in
		/// otherStorage is not listed. Example: this {P: s1, S: s2, M: s3} against other {P: s1, S:
		/// s9} gives [S, M]; with the arguments swapped the result is [S].
		/// </summary>
		public List<Guid> GetChangedContainers(ContainerStorageImmutable otherStorage)
		{
			List<Guid> ret = new List<Guid>();
			// A null argument yields the same empty list as two storages whose stamps all match.
			if (otherStorage == null)
				return ret;
			foreach (KeyValuePair<Guid, Guid> item in containerHash)
			{
				// A missing entry means the other storage never assigned this type, for example
				// because it was filled from an IContainerStorage that lacked that container.
				if (!otherStorage.containerHash.TryGetValue(item.Key, out Guid otherHashGuid))
				{
					ret.Add(item.Key);
				}
				else
				{
					// Stamps are random Guids, so unequal values mean a side reassigned the
					// property after the table was last copied; two independently constructed
					// instances therefore differ on every type.
					if (item.Value != otherHashGuid)
					{
						ret.Add(item.Key);
					}
				}
			}
			// The order of the list follows the enumeration of containerHash, not the order of the
			// dispatch chains.
			return ret;
		}

		public void Clear()
		{
			throw new NotImplementedException();
		}

		public void Commit()
		{

		}

		/// <summary>
		/// Wraps this storage in a new ImmutableContainer on every call without checking the type,
		/// so unlike TryGetContainer it returns a wrapper even for a type that has no dictionary
		/// here.
		/// </summary>
		public IContainer<ValueT> GetContainer<ValueT>() where ValueT : class
		{
			return new ImmutableContainer<ValueT>(this);
		}

		/// <summary>
		/// Dispatches on the type's GUID through GetImmutableContainer. The create flag is not
		/// consulted, and a type outside the known set returns null.
		/// </summary>
		public IContainer GetContainer(Type containerType, bool create = false)
		{
			return GetImmutableContainer(containerType.GUID);
		}
		
		/// <summary>
		/// Same dispatch with the GUID given directly; an unknown GUID returns null.
		/// </summary>
		public IContainer GetContainer(Guid containerId)
		{
			return GetImmutableContainer(containerId);
		}

		/// <summary>
		/// True only when GetDictionary finds a non-null dictionary. It is false for an unknown
		/// type, and also for a known type left null, as after copying from a source that had no
		/// such container.
		/// </summary>
		public bool IsContainer<T>()
		{
			return (GetDictionary(typeof (T).GUID) != null);
		}

		public bool RemoveContainer<T>()
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Applies the same non-null test as IsContainer before wrapping. On false the out value is
		/// null; each success builds a new wrapper bound to this instance.
		/// </summary>
		public bool TryGetContainer<ValueT>(out IContainer<ValueT> foundContainer) where ValueT : class
		{
			if (GetDictionary(typeof (ValueT).GUID) == null)
			{
				foundContainer = null;
				return false;
			}
			foundContainer = new ImmutableContainer<ValueT>(this);
			return true;
		}

		public void BeginTransaction(TransactionType trasactionType)
		{
		}

		public void EndTransaction()
		{
		}

		public void RollBackTransaction()
		{
		}

		/// <summary>
		/// Gets the immutable dictionary by guid.
		/// </summary>
		/// <param name="containerType">Guid of the immutable dictionary.</param>
		/// <returns>immutable dictionary</returns>
		internal IDictionary GetDictionary(Guid containerType)
		{
			// Sequential comparison of GUIDs, where the first matching branch wins. The value
			// comes back as the non-generic IDictionary, which ImmutableDictionary implements, and
			// is null if the field was never assigned.
			if (containerType == typeof (IPoint3D).GUID)
				return Points;
			else if (containerType == typeof (IPointOnLine).GUID)
				return PointsOnLine;
			else if (containerType == typeof (ISegment3D).GUID)
				return Segments3D;
			else if (containerType == typeof (ILineSegment3D).GUID)
				return LineSegments3D;
			else if (containerType == typeof (IPolyLine3D).GUID)
				return Polylines3D;
			else if (containerType == typeof (ICoordSystem).GUID)
				return CoordSystems;
			else if (containerType == typeof (IElement1D).GUID)
				return Elements1D;
			else if (containerType == typeof (IMember1D).GUID)
				return Members1D;
			else if (containerType == typeof (IMaterial).GUID)
				return Materials;
			else if (containerType == typeof (ICrossSection).GUID)
				return CrossSections;
			else if (containerType == typeof (IProjectData).GUID)
				return ProjectData;
			else if (containerType == typeof (IPointSupportNode).GUID)
				return PointSupportNodes;
			else if (containerType == typeof (IStructurePointSupportNode).GUID)
				return StructurePointSupportNodes;
			else if (containerType == typeof (ILoadInPoint).GUID)
				return LoadInPoints;
			else if (containerType == typeof (ILoadOnLine).GUID)
				return LoadOnLines;
			else if (containerType == typeof (IPointLoadOnLine).GUID)
				return PointLoadOnLines;
			else if (containerType == typeof (ILoadGroup).GUID)
				return LoadGroups;
			else if (containerType == typeof (ILoadCase).GUID)
				return LoadCases;
			else if (containerType == typeof (IStructureLoadCase).GUID)
				return StructureLoadCases;
			else if (containerType == typeof (ICombiItem).GUID)
				return CombiItems;
			else if (containerType == typeof (ICombiInput).GUID)
				return CombiInputs;
			else if (containerType == typeof (IResultClassProviderDictionary).GUID)
				return ResultClassProviderDictionaries;
			else if (containerType == typeof (IConnectionPoint).GUID)
				return ConnectionPoints;
			else if (containerType == typeof (IConnectedMember).GUID)
				return ConnectedMembers;
			else if (containerType == typeof (IDesignMember).GUID)
				return DesignMembers;
			else if (containerType == typeof (ISubStructure).GUID)
				return SubStructures;
			else if (containerType == typeof (ISubStructureGeometry).GUID)
				return SubStructureGeometries;
			else if (containerType == typeof (ISubStructureLoading).GUID)
				return SubStructureLoadings;
			else if (containerType == typeof (IDesignMemberInSubStructure).GUID)
				return DesignMembersInSubStructure;
			else if (containerType == typeof (IDesignMemberOperations).GUID)
				return DesignMemberOperations;
			else if (containerType == typeof (IBoltAssembly).GUID)
				return BoltAssemblies;
			else if (containerType == typeof (IReinforcedDesignMember).GUID)
				return ReinforcedDesignMembers;
			else if (containerType == typeof (IProjectDataConcreteEc2).GUID)
				return ProjectsDataConcreteEc2;
			else if (containerType == typeof (IProjectDataConcreteGFRP).GUID)
				return ProjectsDataConcreteGFRP;
			else if (containerType == typeof (IProjectDataConcreteSIA).GUID)
				return ProjectsDataConcreteSIA;
			else if (containerType == typeof (IMatPrestressSteel).GUID)
				return MatPrestressSteels;
			else if (containerType == typeof (IMatReinforcement).GUID)
				return MatReinforcements;
			else if (containerType == typeof (ICssComponent).GUID)
				return CssComponents;
			else if (containerType == typeof (IReinforcedSection).GUID)
				return ReinforcedSections;
			else if (containerType == typeof (IRebarShape).GUID)
				return RebarShapes;
			else if (containerType == typeof (IRebarSingle).GUID)
				return RebarSingles;
			else if (containerType == typeof (IRebarStirrups).GUID)
				return RebarStirrups;
			else if (containerType == typeof (IProjectDataConcrete).GUID)
				return ProjectDataConcretes;
			else if (containerType == typeof (ICalculationSetup).GUID)
				return CalculationSetups;
			else if (containerType == typeof (ICheckMember).GUID)
				return CheckMembers;
			else if (containerType == typeof (ISectionDocumentSetting).GUID)
				return SectionDocumentSettings;
			else if (containerType == typeof (IMemberData).GUID)
				return MemberData;
			else if (containerType == typeof (IHingeElement1D).GUID)
				return Hinges;
			else if (containerType == typeof (IFireExposureInSubStructure).GUID)
				return FireExposureInSubStructure;
			else if (containerType == typeof (ISubStructureFireDesign).GUID)
				return SubStructureFireDesign;
			else if (containerType == typeof (IRigidLink).GUID)
				return RigidLinks;
			else if (containerType == typeof (IMemberTapered).GUID)
				return MemberTapereds;
			else if (containerType == typeof (IConDesignGroup).GUID)
				return ConDesignGroups;
			else if (containerType == typeof (IConcreteWall).GUID)
				return ConcreteWalls;
			else if (containerType == typeof (IResultClass).GUID)
				return ResultClasses;
			else if (containerType == typeof (ISpan).GUID)
				return Spans;
			else if (containerType == typeof (ICheckMemberOld).GUID)
                return CheckMembersOld;
			// Unknown GUID. IsContainer, TryGetContainer and GetImmutableDict all read this null
			// as meaning no such container.
			return null;
		}

		/// <summary>
		/// Gets immutable container by guid.
		/// </summary>
		/// <param name="containerType">Guid of the immutable container.</param>
		/// <returns>Immutable container.</returns>
		internal IContainer GetImmutableContainer(Guid containerType)
		{
			// Mirrors GetDictionary's chain but constructs a new ImmutableContainer of the
			// matching generic type on each call. It does not test whether the dictionary is
			// non-null, so a known type yields a container even when nothing was loaded for it.
			if (containerType == typeof(IPoint3D).GUID)
				return new ImmutableContainer<IPoint3D>(this);
			else if (containerType == typeof(IPointOnLine).GUID)
				return new ImmutableContainer<IPointOnLine>(this);
			else if (containerType == typeof(ISegment3D).GUID)
				return new ImmutableContainer<ISegment3D>(this);
			else if (containerType == typeof(ILineSegment3D).GUID)
				return new ImmutableContainer<ILineSegment3D>(this);
			else if (containerType == typeof(IPolyLine3D).GUID)
				return new ImmutableContainer<IPolyLine3D>(this);
			else if (containerType == typeof(ICoordSystem).GUID)
				return new ImmutableContainer<ICoordSystem>(this);
			else if (containerType == typeof(IElement1D).GUID)
				return new ImmutableContainer<IElement1D>(this);
			else if (containerType == typeof(IMember1D).GUID)
				return new ImmutableContainer<IMember1D>(this);
			else if (containerType == typeof(IMaterial).GUID)
				return new ImmutableContainer<IMaterial>(this);
			else if (containerType == typeof(ICrossSection).GUID)
				return new ImmutableContainer<ICrossSection>(this);
			else if (containerType == typeof(IProjectData).GUID)
				return new ImmutableContainer<IProjectData>(this);
			else if (containerType == typeof(IPointSupportNode).GUID)
				return new ImmutableContainer<IPointSupportNode>(this);
			else if (containerType == typeof(IStructurePointSupportNode).GUID)
				return new ImmutableContainer<IStructurePointSupportNode>(this);
			else if (containerType == typeof(ILoadInPoint).GUID)
				return new ImmutableContainer<ILoadInPoint>(this);
			else if (containerType == typeof(ILoadOnLine).GUID)
				return new ImmutableContainer<ILoadOnLine>(this);
			else if (containerType == typeof(IPointLoadOnLine).GUID)
				return new ImmutableContainer<IPointLoadOnLine>(this);
			else if (containerType == typeof(ILoadGroup).GUID)
				return new ImmutableContainer<ILoadGroup>(this);
			else if (containerType == typeof(ILoadCase).GUID)
				return new ImmutableContainer<ILoadCase>(this);
			else if (containerType == typeof(IStructureLoadCase).GUID)
				return new ImmutableContainer<IStructureLoadCase>(this);
			else if (containerType == typeof(ICombiItem).GUID)
				return new ImmutableContainer<ICombiItem>(this);
			else if (containerType == typeof(ICombiInput).GUID)
				return new ImmutableContainer<ICombiInput>(this);
			else if (containerType == typeof(IResultClassProviderDictionary).GUID)
				return new ImmutableContainer<IResultClassProviderDictionary>(this);
			else if (containerType == typeof(IConnectionPoint).GUID)
				return new ImmutableContainer<IConnectionPoint>(this);
			else if (containerType == typeof(IConnectedMember).GUID)
				return new ImmutableContainer<IConnectedMember>(this);
			else if (containerType == typeof(IDesignMember).GUID)
				return new ImmutableContainer<IDesignMember>(this);
			else if (containerType == typeof(ISubStructure).GUID)
				return new ImmutableContainer<ISubStructure>(this);
			else if (containerType == typeof(ISubStructureGeometry).GUID)
				return new ImmutableContainer<ISubStructureGeometry>(this);
			else if (containerType == typeof(ISubStructureLoading).GUID)
				return new ImmutableContainer<ISubStructureLoading>(this);
			else if (containerType == typeof(IDesignMemberInSubStructure).GUID)
				return new ImmutableContainer<IDesignMemberInSubStructure>(this);
			else if (containerType == typeof(IDesignMemberOperations).GUID)
				return new ImmutableContainer<IDesignMemberOperations>(this);
			else if (containerType == typeof(IBoltAssembly).GUID)
				return new ImmutableContainer<IBoltAssembly>(this);
			else if (containerType == typeof(IReinforcedDesignMember).GUID)
				return new ImmutableContainer<IReinforcedDesignMember>(this);
			else if (containerType == typeof(IProjectDataConcreteEc2).GUID)
				return new ImmutableContainer<IProjectDataConcreteEc2>(this);
			else if (containerType == typeof(IProjectDataConcreteGFRP).GUID)
				return new ImmutableContainer<IProjectDataConcreteGFRP>(this);
			else if (containerType == typeof(IProjectDataConcreteSIA).GUID)
				return new ImmutableContainer<IProjectDataConcreteSIA>(this);
			else if (containerType == typeof(IMatPrestressSteel).GUID)
				return new ImmutableContainer<IMatPrestressSteel>(this);
			else if (containerType == typeof(IMatReinforcement).GUID)
				return new ImmutableContainer<IMatReinforcement>(this);
			else if (containerType == typeof(ICssComponent).GUID)
				return new ImmutableContainer<ICssComponent>(this);
			else if (containerType == typeof(IReinforcedSection).GUID)
				return new ImmutableContainer<IReinforcedSection>(this);
			else if (containerType == typeof(IRebarShape).GUID)
				return new ImmutableContainer<IRebarShape>(this);
			else if (containerType == typeof(IRebarSingle).GUID)
				return new ImmutableContainer<IRebarSingle>(this);
			else if (containerType == typeof(IRebarStirrups).GUID)
				return new ImmutableContainer<IRebarStirrups>(this);
			else if (containerType == typeof(IProjectDataConcrete).GUID)
				return new ImmutableContainer<IProjectDataConcrete>(this);
			else if (containerType == typeof(ICalculationSetup).GUID)
				return new ImmutableContainer<ICalculationSetup>(this);
			else if (containerType == typeof(ICheckMember).GUID)
				return new ImmutableContainer<ICheckMember>(this);
			else if (containerType == typeof(ISectionDocumentSetting).GUID)
				return new ImmutableContainer<ISectionDocumentSetting>(this);
			else if (containerType == typeof(IMemberData).GUID)
				return new ImmutableContainer<IMemberData>(this);
			else if (containerType == typeof(IHingeElement1D).GUID)
				return new ImmutableContainer<IHingeElement1D>(this);
			else if (containerType == typeof(IFireExposureInSubStructure).GUID)
				return new ImmutableContainer<IFireExposureInSubStructure>(this);
			else if (containerType == typeof(ISubStructureFireDesign).GUID)
				return new ImmutableContainer<ISubStructureFireDesign>(this);
			else if (containerType == typeof(IRigidLink).GUID)
				return new ImmutableContainer<IRigidLink>(this);
			else if (containerType == typeof(IMemberTapered).GUID)
				return new ImmutableContainer<IMemberTapered>(this);
			else if (containerType == typeof(IConDesignGroup).GUID)
				return new ImmutableContainer<IConDesignGroup>(this);
			else if (containerType == typeof(IConcreteWall).GUID)
				return new ImmutableContainer<IConcreteWall>(this);
			else if (containerType == typeof(IResultClass).GUID)
				return new ImmutableContainer<IResultClass>(this);
			else if (containerType == typeof(ISpan).GUID)
				return new ImmutableContainer<ISpan>(this);
			else if (containerType == typeof(ICheckMemberOld).GUID)
				return new ImmutableContainer<ICheckMemberOld>(this);
			// Unknown GUID; GetContainer(Type) and GetContainer(Guid) pass this null on to their
			// callers.
			return null;
		}


		/// <summary>
		/// Gets immutable dictionary by type.
		/// </summary>
		/// <typeparam name="InterfaceT">Type of the immutable dictionary.</typeparam>
		/// <returns>immutable dictionary.</returns>
		internal ImmutableDictionary<int, InterfaceT> GetImmutableDict<InterfaceT>()
		{
			// Logged at trace level before the lookup, on every call, so frequent reads can
			// produce many entries when trace is enabled.
			ideaLogger.LogTrace($"GetImmutableDict StorageId = {UniqueId} type = {typeof (InterfaceT).Name}");
			Guid type = typeof(InterfaceT).GUID;
			// The as-cast yields null both when the field is null and when the stored dictionary's
			// value type differs from InterfaceT. ImmutableDictionary<int, T> is a class and is
			// not covariant, so the IRebarSingle dictionary is not returned for InterfaceT =
			// object.
			return GetDictionary(type) as ImmutableDictionary<int, InterfaceT>;
		}

		/// <summary>
		/// Get Immutable dictionary by GUID 
		/// </summary>
		/// <typeparam name="InterfaceT">Type of values</typeparam>
		/// <param name="guid">GUID of value type</param>
		/// <returns></returns>
		internal ImmutableDictionary<int, InterfaceT> GetImmutableDict<InterfaceT>(Guid guid)
		{
			// The GUID and InterfaceT are independent here:
			// GetImmutableDict<IPoint3D>(typeof(ISegment3D).GUID) finds the segment dictionary,
			// fails the cast and returns null rather than throwing.
			ImmutableDictionary<int, InterfaceT> ret = GetDictionary(guid) as ImmutableDictionary<int, InterfaceT>;
			// Logged after the lookup, unlike the parameterless overload, so a lookup that fails
			// is still recorded.
			ideaLogger.LogTrace($"GetImmutableDict StorageId = {UniqueId} guid = {guid} type = {typeof(InterfaceT).Name}");

			return ret;
		}

		/// <summary>
		/// Sets the immutable dictionary by the generic type.
		/// </summary>
		/// <typeparam name="InterfaceT">Generic type of the immutable dictionary.</typeparam>.
		/// <param name="dict">Dictionary to be set.</param>
		internal void SetDictionary<InterfaceT>(ImmutableDictionary<int, InterfaceT> dict)
		{
			ideaLogger.LogDebug($"SetDictionary StorageId = {UniqueId} type = {typeof (InterfaceT).Name}");
			// Routes through the GUID dispatch so that the matching property setter runs and the
			// stamp is refreshed. An InterfaceT outside the known set matches no branch, and the
			// call changes nothing.
			Guid type = typeof (InterfaceT).GUID;
			SetImmutableDictionary(type, dict);
		}

		/// <summary>
		/// Sets the immutable dictionary by the guid of the type.
		/// </summary>
		/// <param name="containerType">Container type.</param>
		/// <param name="newVal">New Immutable dictionary container to be set.</param>
		internal void SetImmutableDictionary(Guid containerType, IDictionary newVal)
		{
			// Each branch assigns through the property, so the type's stamp is renewed. The
			// as-cast turns a dictionary of the wrong value type into null: passing an
			// ImmutableDictionary<int, ISpan> with the IPoint3D GUID sets Points to null and
			// stamps IPoint3D as changed. A GUID matching no branch falls through without effect
			// or stamp.
			if (containerType == typeof (IPoint3D).GUID)
				Points = newVal as ImmutableDictionary<int, IPoint3D>;
			else if (containerType == typeof (IPointOnLine).GUID)
				PointsOnLine = newVal as ImmutableDictionary<int, IPointOnLine>;
			else if (containerType == typeof (ISegment3D).GUID)
				Segments3D = newVal as ImmutableDictionary<int, ISegment3D>;
			else if (containerType == typeof (ILineSegment3D).GUID)
				LineSegments3D = newVal as ImmutableDictionary<int, ILineSegment3D>;
			else if (containerType == typeof (IPolyLine3D).GUID)
				Polylines3D = newVal as ImmutableDictionary<int, IPolyLine3D>;
			else if (containerType == typeof (ICoordSystem).GUID)
				CoordSystems = newVal as ImmutableDictionary<int, ICoordSystem>;
			else if (containerType == typeof (IElement1D).GUID)
				Elements1D = newVal as ImmutableDictionary<int, IElement1D>;
			else if (containerType == typeof (IMember1D).GUID)
				Members1D = newVal as ImmutableDictionary<int, IMember1D>;
			else if (containerType == typeof (IMaterial).GUID)
				Materials = newVal as ImmutableDictionary<int, IMaterial>;
			else if (containerType == typeof (ICrossSection).GUID)
				CrossSections = newVal as ImmutableDictionary<int, ICrossSection>;
			else if (containerType == typeof (IProjectData).GUID)
				ProjectData = newVal as ImmutableDictionary<int, IProjectData>;
			else if (containerType == typeof (IPointSupportNode).GUID)
				PointSupportNodes = newVal as ImmutableDictionary<int, IPointSupportNode>;
			else if (containerType == typeof (IStructurePointSupportNode).GUID)
				StructurePointSupportNodes = newVal as ImmutableDictionary<int, IStructurePointSupportNode>;
			else if (containerType == typeof (ILoadInPoint).GUID)
				LoadInPoints = newVal as ImmutableDictionary<int, ILoadInPoint>;
			else if (containerType == typeof (ILoadOnLine).GUID)
				LoadOnLines = newVal as ImmutableDictionary<int, ILoadOnLine>;
			else if (containerType == typeof (IPointLoadOnLine).GUID)
				PointLoadOnLines = newVal as ImmutableDictionary<int, IPointLoadOnLine>;
			else if (containerType == typeof (ILoadGroup).GUID)
				LoadGroups = newVal as ImmutableDictionary<int, ILoadGroup>;
			else if (containerType == typeof (ILoadCase).GUID)
				LoadCases = newVal as ImmutableDictionary<int, ILoadCase>;
			else if (containerType == typeof (IStructureLoadCase).GUID)
				StructureLoadCases = newVal as ImmutableDictionary<int, IStructureLoadCase>;
			else if (containerType == typeof (ICombiItem).GUID)
				CombiItems = newVal as ImmutableDictionary<int, ICombiItem>;
			else if (containerType == typeof (ICombiInput).GUID)
				CombiInputs = newVal as ImmutableDictionary<int, ICombiInput>;
			else if (containerType == typeof (IResultClassProviderDictionary).GUID)
				ResultClassProviderDictionaries = newVal as ImmutableDictionary<int, IResultClassProviderDictionary>;
			else if (containerType == typeof (IConnectionPoint).GUID)
				ConnectionPoints = newVal as ImmutableDictionary<int, IConnectionPoint>;
			else if (containerType == typeof (IConnectedMember).GUID)
				ConnectedMembers = newVal as ImmutableDictionary<int, IConnectedMember>;
			else if (containerType == typeof (IDesignMember).GUID)
				DesignMembers = newVal as ImmutableDictionary<int, IDesignMember>;
			else if (containerType == typeof (ISubStructure).GUID)
				SubStructures = newVal as ImmutableDictionary<int, ISubStructure>;
			else if (containerType == typeof (ISubStructureGeometry).GUID)
				SubStructureGeometries = newVal as ImmutableDictionary<int, ISubStructureGeometry>;
			else if (containerType == typeof (ISubStructureLoading).GUID)
				SubStructureLoadings = newVal as ImmutableDictionary<int, ISubStructureLoading>;
			else if (containerType == typeof (IDesignMemberInSubStructure).GUID)
				DesignMembersInSubStructure = newVal as ImmutableDictionary<int, IDesignMemberInSubStructure>;
			else if (containerType == typeof (IDesignMemberOperations).GUID)
				DesignMemberOperations = newVal as ImmutableDictionary<int, IDesignMemberOperations>;
			else if (containerType == typeof (IBoltAssembly).GUID)
				BoltAssemblies = newVal as ImmutableDictionary<int, IBoltAssembly>;
			else if (containerType == typeof (IReinforcedDesignMember).GUID)
				ReinforcedDesignMembers = newVal as ImmutableDictionary<int, IReinforcedDesignMember>;
			else if (containerType == typeof (IProjectDataConcreteEc2).GUID)
				ProjectsDataConcreteEc2 = newVal as ImmutableDictionary<int, IProjectDataConcreteEc2>;
			else if (containerType == typeof (IProjectDataConcreteGFRP).GUID)
				ProjectsDataConcreteGFRP = newVal as ImmutableDictionary<int, IProjectDataConcreteGFRP>;
			else if (containerType == typeof (IProjectDataConcreteSIA).GUID)
				ProjectsDataConcreteSIA = newVal as ImmutableDictionary<int, IProjectDataConcreteSIA>;
			else if (containerType == typeof (IMatPrestressSteel).GUID)
				MatPrestressSteels = newVal as ImmutableDictionary<int, IMatPrestressSteel>;
			else if (containerType == typeof (IMatReinforcement).GUID)
				MatReinforcements = newVal as ImmutableDictionary<int, IMatReinforcement>;
			else if (containerType == typeof (ICssComponent).GUID)
				CssComponents = newVal as ImmutableDictionary<int, ICssComponent>;
			else if (containerType == typeof (IReinforcedSection).GUID)
				ReinforcedSections = newVal as ImmutableDictionary<int, IReinforcedSection>;
			else if (containerType == typeof (IRebarShape).GUID)
				RebarShapes = newVal as ImmutableDictionary<int, IRebarShape>;
			else if (containerType == typeof (IRebarSingle).GUID)
				RebarSingles = newVal as ImmutableDictionary<int, IRebarSingle>;
			else if (containerType == typeof (IRebarStirrups).GUID)
				RebarStirrups = newVal as ImmutableDictionary<int, IRebarStirrups>;
			else if (containerType == typeof (IProjectDataConcrete).GUID)
				ProjectDataConcretes = newVal as ImmutableDictionary<int, IProjectDataConcrete>;
			else if (containerType == typeof (ICalculationSetup).GUID)
				CalculationSetups = newVal as ImmutableDictionary<int, ICalculationSetup>;
			else if (containerType == typeof (ICheckMember).GUID)
				CheckMembers = newVal as ImmutableDictionary<int, ICheckMember>;
			else if (containerType == typeof (ISectionDocumentSetting).GUID)
				SectionDocumentSettings = newVal as ImmutableDictionary<int, ISectionDocumentSetting>;
			else if (containerType == typeof (IMemberData).GUID)
				MemberData = newVal as ImmutableDictionary<int, IMemberData>;
			else if (containerType == typeof (IHingeElement1D).GUID)
				Hinges = newVal as ImmutableDictionary<int, IHingeElement1D>;
			else if (containerType == typeof (IFireExposureInSubStructure).GUID)
				FireExposureInSubStructure= newVal as ImmutableDictionary<int, IFireExposureInSubStructure>;
			else if (containerType == typeof (ISubStructureFireDesign).GUID)
				SubStructureFireDesign = newVal as ImmutableDictionary<int, ISubStructureFireDesign>;
			else if (containerType == typeof (IRigidLink).GUID)
				RigidLinks = newVal as ImmutableDictionary<int, IRigidLink>;
			else if (containerType == typeof (IMemberTapered).GUID)
				MemberTapereds = newVal as ImmutableDictionary<int, IMemberTapered>;
			else if (containerType == typeof (IConDesignGroup).GUID)
				ConDesignGroups = newVal as ImmutableDictionary<int, IConDesignGroup>;
			else if (containerType == typeof (IConcreteWall).GUID)
				ConcreteWalls = newVal as ImmutableDictionary<int, IConcreteWall>;
			else if (containerType == typeof (IResultClass).GUID)
				ResultClasses = newVal as ImmutableDictionary<int, IResultClass>;
			else if (containerType == typeof (ISpan).GUID)
				Spans = newVal as ImmutableDictionary<int, ISpan>;
			else if (containerType == typeof(ICheckMemberOld).GUID)
				CheckMembersOld = newVal as ImmutableDictionary<int, ICheckMemberOld>;

		}

		/// <summary>
		/// Copies content of the dictionaries from 'src' to the dictionaries in this object.
		/// </summary>
		/// <param name="src"></param>
		private void CopyDictionariesShallow(ContainerStorageImmutable src)
		{
			ideaLogger.LogDebug($"CopyDictionariesShallow StorageId = {UniqueId}");

			// Writes the backing fields directly, bypassing the setters, so no stamps are
			// generated. The stamp table copied by the constructor therefore still matches the
			// shared dictionaries.
			m_Points = src.m_Points;
			m_PointsOnLine = src.m_PointsOnLine;
			m_Segments3D = src.m_Segments3D;
			m_LineSegments3D = src.m_LineSegments3D;
			m_Polylines3D = src.m_Polylines3D;
			m_CoordSystems = src.m_CoordSystems;
			m_Elements1D = src.m_Elements1D;
			m_Members1D = src.m_Members1D;
			m_Materials = src.m_Materials;
			m_CrossSections = src.m_CrossSections;
			m_ProjectData = src.m_ProjectData;
			m_PointSupportNodes = src.m_PointSupportNodes;
			m_StructurePointSupportNodes = src.m_StructurePointSupportNodes;
			m_LoadInPoints = src.m_LoadInPoints;
			m_LoadOnLines = src.m_LoadOnLines;
			m_PointLoadOnLines = src.m_PointLoadOnLines;
			m_LoadGroups = src.m_LoadGroups;
			m_LoadCases = src.m_LoadCases;
			m_StructureLoadCases = src.m_StructureLoadCases;
			m_CombiItems = src.m_CombiItems;
			m_CombiInputs = src.m_CombiInputs;
			m_ResultClassProviderDictionaries = src.m_ResultClassProviderDictionaries;
			m_ConnectionPoints = src.m_ConnectionPoints;
			m_ConnectedMembers = src.m_ConnectedMembers;
			m_DesignMembers = src.m_DesignMembers;
			m_SubStructures = src.m_SubStructures;
			m_SubStructureGeometries = src.m_SubStructureGeometries;
			m_SubStructureLoadings = src.m_SubStructureLoadings;
			m_DesignMembersInSubStructure = src.m_DesignMembersInSubStructure;
			m_DesignMemberOperations = src.m_DesignMemberOperations;
			m_BoltAssemblies = src.m_BoltAssemblies;
			m_ReinforcedDesignMembers = src.m_ReinforcedDesignMembers;
			m_ProjectsDataConcreteEc2 = src.m_ProjectsDataConcreteEc2;
			m_ProjectsDataConcreteGFRP = src.m_ProjectsDataConcreteGFRP;
			m_ProjectsDataConcreteSIA = src.m_ProjectsDataConcreteSIA;
			m_MatPrestressSteels = src.m_MatPrestressSteels;
			m_MatReinforcements = src.m_MatReinforcements;
			m_CssComponents = src.m_CssComponents;
			m_ReinforcedSections = src.m_ReinforcedSections;
			m_RebarShapes = src.m_RebarShapes;
			m_RebarSingles = src.m_RebarSingles;
			m_RebarStirrups = src.m_RebarStirrups;
			m_ProjectDataConcretes = src.m_ProjectDataConcretes;
			m_CalculationSetups = src.m_CalculationSetups;
			m_CheckMembers = src.m_CheckMembers;
			m_SectionDocumentSettings = src.m_SectionDocumentSettings;
			m_MemberData = src.m_MemberData;
			m_Hinges = src.m_Hinges;
			m_FireExposureInSubStructure = src.m_FireExposureInSubStructure;
			m_SubStructureFireDesign = src.m_SubStructureFireDesign;
			m_RigidLinks = src.m_RigidLinks;
			m_MemberTapereds = src.m_MemberTapereds;
			m_ConDesignGroups = src.m_ConDesignGroups;
			m_ConcreteWalls = src.m_ConcreteWalls;
			m_ResultClasses = src.m_ResultClasses;
			m_Spans = src.m_Spans;
			m_CheckMembersOld = src.m_CheckMembersOld;
			// The named map is shared by reference too, not rebuilt, so both instances point at
			// one map object.
			m_namedMap = src.m_namedMap;
		}

		private Dictionary<Guid, object> GetContainers()
		{
			// Builds a new dictionary keyed by each type's GUID and holding the current property
			// values, nulls included. The collection initializer calls Dictionary.Add, so two
			// listed interfaces with the same GUID would throw ArgumentException here. Later
			// reassignments do not reach a snapshot that has already been handed out.
			Dictionary<Guid, object> ret =
				new Dictionary<Guid, object>
				{
					{typeof(IPoint3D).GUID, Points},
					{typeof(IPointOnLine).GUID, PointsOnLine},
					{typeof(ISegment3D).GUID, Segments3D},
					{typeof(ILineSegment3D).GUID, LineSegments3D},
					{typeof(IPolyLine3D).GUID, Polylines3D},
					{typeof(ICoordSystem).GUID, CoordSystems},
					{typeof(IElement1D).GUID, Elements1D},
					{typeof(IMember1D).GUID, Members1D},
					{typeof(IMaterial).GUID, Materials},
					{typeof(ICrossSection).GUID, CrossSections},
					{typeof(IProjectData).GUID, ProjectData},
					{typeof(IPointSupportNode).GUID, PointSupportNodes},
					{typeof(IStructurePointSupportNode).GUID, StructurePointSupportNodes},
					{typeof(ILoadInPoint).GUID, LoadInPoints},
					{typeof(ILoadOnLine).GUID, LoadOnLines},
					{typeof(IPointLoadOnLine).GUID, PointLoadOnLines},
					{typeof(ILoadGroup).GUID, LoadGroups},
					{typeof(ILoadCase).GUID, LoadCases},
					{typeof(IStructureLoadCase).GUID, StructureLoadCases},
					{typeof(ICombiItem).GUID, CombiItems},
					{typeof(ICombiInput).GUID, CombiInputs},
					{typeof(IResultClassProviderDictionary).GUID, ResultClassProviderDictionaries},
					{typeof(IConnectionPoint).GUID, ConnectionPoints},
					{typeof(IConnectedMember).GUID, ConnectedMembers},
					{typeof(IDesignMember).GUID, DesignMembers},
					{typeof(ISubStructure).GUID, SubStructures},
					{typeof(ISubStructureGeometry).GUID, SubStructureGeometries},
					{typeof(ISubStructureLoading).GUID, SubStructureLoadings},
					{typeof(IDesignMemberInSubStructure).GUID, DesignMembersInSubStructure},
					{typeof(IDesignMemberOperations).GUID, DesignMemberOperations},
					{typeof(IBoltAssembly).GUID, BoltAssemblies},
					{typeof(IReinforcedDesignMember).GUID, ReinforcedDesignMembers},
					{typeof(IProjectDataConcreteEc2).GUID, ProjectsDataConcreteEc2},
					{typeof(IProjectDataConcreteGFRP).GUID, ProjectsDataConcreteGFRP},
					{typeof(IProjectDataConcreteSIA).GUID, ProjectsDataConcreteSIA},
					{typeof(IMatPrestressSteel).GUID, MatPrestressSteels},
					{typeof(IMatReinforcement).GUID, MatReinforcements},
					{typeof(ICssComponent).GUID, CssComponents},
					{typeof(IReinforcedSection).GUID, ReinforcedSections},
					{typeof(IRebarShape).GUID, RebarShapes},
					{typeof(IRebarSingle).GUID, RebarSingles},
					{typeof(IRebarStirrups).GUID, RebarStirrups},
					{typeof(IProjectDataConcrete).GUID, ProjectDataConcretes},
					{typeof(ICalculationSetup).GUID, CalculationSetups},
					{typeof(ICheckMember).GUID, CheckMembers},
					{typeof(ISectionDocumentSetting).GUID, SectionDocumentSettings},
					{typeof(IMemberData).GUID, MemberData},
					{typeof(IHingeElement1D).GUID, Hinges},
					{typeof(IFireExposureInSubStructure).GUID, FireExposureInSubStructure},
					{typeof(ISubStructureFireDesign).GUID, SubStructureFireDesign},
					{typeof(IRigidLink).GUID, RigidLinks},
					{typeof(IMemberTapered).GUID, MemberTapereds},
					{typeof(IConDesignGroup).GUID, ConDesignGroups},
					{typeof(IConcreteWall).GUID, ConcreteWalls},
					{typeof(IResultClass).GUID, ResultClasses},
					{typeof(ISpan).GUID, Spans},
					{typeof(ICheckMemberOld).GUID, CheckMembersOld}
				};
			return ret;
		}

		private void ReadFromStorage(IContainerStorage storage)
		{
			// Each block asks the source for one container type and skips it when TryGetContainer
			// returns false, leaving the field null and the type unstamped. A present container's
			// elements arrive as int-keyed pairs, are collected in a builder and frozen once with
			// ToImmutable, so no intermediate immutable dictionary is created for each element.
			if (storage.TryGetContainer<IPoint3D>(out IContainer<IPoint3D> cPoint3D))
			{
				ImmutableDictionary<int, IPoint3D>.Builder _points = ImmutableDictionary.CreateBuilder<int, IPoint3D>();
				// Keys are taken as the source yields them, with no renumbering, and the value
				// objects from GetElements are added without cloning.
				_points.AddRange(cPoint3D.GetElements());
				// Assigning through the property records a new stamp for IPoint3D; the same
				// happens for each type copied below.
				Points = _points.ToImmutable();
			}
			if (storage.TryGetContainer<IPointOnLine>(out IContainer<IPointOnLine> cPointOnLine))
			{
				ImmutableDictionary<int, IPointOnLine>.Builder _pointsOnLine = ImmutableDictionary.CreateBuilder<int, IPointOnLine>();
				_pointsOnLine.AddRange(cPointOnLine.GetElements());
				PointsOnLine = _pointsOnLine.ToImmutable();
			}
			if (storage.TryGetContainer<ISegment3D>(out IContainer<ISegment3D> cSegment3D))
			{
				ImmutableDictionary<int, ISegment3D>.Builder _segments3D = ImmutableDictionary.CreateBuilder<int, ISegment3D>();
				_segments3D.AddRange(cSegment3D.GetElements());
				Segments3D = _segments3D.ToImmutable();
			}
			if (storage.TryGetContainer<ILineSegment3D>(out IContainer<ILineSegment3D> cLineSegment3D))
			{
				ImmutableDictionary<int, ILineSegment3D>.Builder _lineSegment3D = ImmutableDictionary.CreateBuilder<int, ILineSegment3D>();
				_lineSegment3D.AddRange(cLineSegment3D.GetElements());
				LineSegments3D = _lineSegment3D.ToImmutable();
			}
			if (storage.TryGetContainer<IPolyLine3D>(out IContainer<IPolyLine3D> cPolyLine3D))
			{
				ImmutableDictionary<int, IPolyLine3D>.Builder _polyLine3D = ImmutableDictionary.CreateBuilder<int, IPolyLine3D>();
				_polyLine3D.AddRange(cPolyLine3D.GetElements());
				Polylines3D = _polyLine3D.ToImmutable();
			}
			if (storage.TryGetContainer<ICoordSystem>(out IContainer<ICoordSystem> cCoordSystem))
			{
				ImmutableDictionary<int, ICoordSystem>.Builder _coordSystems = ImmutableDictionary.CreateBuilder<int, ICoordSystem>();
				_coordSystems.AddRange(cCoordSystem.GetElements());
				CoordSystems = _coordSystems.ToImmutable();
			}
			if (storage.TryGetContainer<IElement1D>(out IContainer<IElement1D> cElement1D))
			{
				ImmutableDictionary<int, IElement1D>.Builder _elements1D = ImmutableDictionary.CreateBuilder<int, IElement1D>();
				_elements1D.AddRange(cElement1D.GetElements());
				Elements1D = _elements1D.ToImmutable();
			}
			if (storage.TryGetContainer<IMember1D>(out IContainer<IMember1D> cMember1D))
			{
				ImmutableDictionary<int, IMember1D>.Builder _members1D = ImmutableDictionary.CreateBuilder<int, IMember1D>();
				_members1D.AddRange(cMember1D.GetElements());
				Members1D = _members1D.ToImmutable();
			}
			if (storage.TryGetContainer<IMaterial>(out IContainer<IMaterial> cMaterial))
			{
				ImmutableDictionary<int, IMaterial>.Builder _materials = ImmutableDictionary.CreateBuilder<int, IMaterial>();
				_materials.AddRange(cMaterial.GetElements());
				Materials = _materials.ToImmutable();
			}
			if (storage.TryGetContainer<ICrossSection>(out IContainer<ICrossSection> cCrossSection))
			{
				ImmutableDictionary<int, ICrossSection>.Builder _crossSections = ImmutableDictionary.CreateBuilder<int, ICrossSection>();
				_crossSections.AddRange(cCrossSection.GetElements());
				CrossSections = _crossSections.ToImmutable();
			}
			if (storage.TryGetContainer<IProjectData>(out IContainer<IProjectData> cProjectData))
			{
				ImmutableDictionary<int, IProjectData>.Builder _projectData = ImmutableDictionary.CreateBuilder<int, IProjectData>();
				_projectData.AddRange(cProjectData.GetElements());
				ProjectData = _projectData.ToImmutable();
			}
			if (storage.TryGetContainer<IPointSupportNode>(out IContainer<IPointSupportNode> cPointSupportNode))
			{
				ImmutableDictionary<int, IPointSupportNode>.Builder _pointSupportNodes = ImmutableDictionary.CreateBuilder<int, IPointSupportNode>();
				_pointSupportNodes.AddRange(cPointSupportNode.GetElements());
				PointSupportNodes = _pointSupportNodes.ToImmutable();
			}
			if (storage.TryGetContainer<IStructurePointSupportNode>(out IContainer<IStructurePointSupportNode> cStructurePointSupportNode))
			{
				ImmutableDictionary<int, IStructurePointSupportNode>.Builder _structurePointSupportNodes = ImmutableDictionary.CreateBuilder<int, IStructurePointSupportNode>();
				_structurePointSupportNodes.AddRange(cStructurePointSupportNode.GetElements());
				StructurePointSupportNodes = _structurePointSupportNodes.ToImmutable();
			}
			if (storage.TryGetContainer<ILoadInPoint>(out IContainer<ILoadInPoint> cLoadInPoint))
			{
				ImmutableDictionary<int, ILoadInPoint>.Builder _loadInPoints = ImmutableDictionary.CreateBuilder<int, ILoadInPoint>();
				_loadInPoints.AddRange(cLoadInPoint.GetElements());
				LoadInPoints = _loadInPoints.ToImmutable();
			}
			if (storage.TryGetContainer<ILoadOnLine>(out IContainer<ILoadOnLine> cLoadOnLine))
			{
				ImmutableDictionary<int, ILoadOnLine>.Builder _loadOnLines = ImmutableDictionary.CreateBuilder<int, ILoadOnLine>();
				_loadOnLines.AddRange(cLoadOnLine.GetElements());
				LoadOnLines = _loadOnLines.ToImmutable();
			}
			if (storage.TryGetContainer<IPointLoadOnLine>(out IContainer<IPointLoadOnLine> cPointLoadOnLine))
			{
				ImmutableDictionary<int, IPointLoadOnLine>.Builder _pointLoadOnLines = ImmutableDictionary.CreateBuilder<int, IPointLoadOnLine>();
				_pointLoadOnLines.AddRange(cPointLoadOnLine.GetElements());
				PointLoadOnLines = _pointLoadOnLines.ToImmutable();
			}
			if (storage.TryGetContainer<ILoadGroup>(out IContainer<ILoadGroup> cLoadGroup))
			{
				ImmutableDictionary<int, ILoadGroup>.Builder _loadGroups = ImmutableDictionary.CreateBuilder<int, ILoadGroup>();
				_loadGroups.AddRange(cLoadGroup.GetElements());
				LoadGroups = _loadGroups.ToImmutable();
			}
			if (storage.TryGetContainer<ILoadCase>(out IContainer<ILoadCase> cLoadCase))
			{
				ImmutableDictionary<int, ILoadCase>.Builder _loadCases = ImmutableDictionary.CreateBuilder<int, ILoadCase>();
				_loadCases.AddRange(cLoadCase.GetElements());
				LoadCases = _loadCases.ToImmutable();
			}
			if (storage.TryGetContainer<IStructureLoadCase>(out IContainer<IStructureLoadCase> cStructureLoadCase))
			{
				ImmutableDictionary<int, IStructureLoadCase>.Builder _structureLoadCases = ImmutableDictionary.CreateBuilder<int, IStructureLoadCase>();
				_structureLoadCases.AddRange(cStructureLoadCase.GetElements());
				StructureLoadCases = _structureLoadCases.ToImmutable();
			}
			if (storage.TryGetContainer<ICombiItem>(out IContainer<ICombiItem> cCombiItem))
			{
				ImmutableDictionary<int, ICombiItem>.Builder _combiItems = ImmutableDictionary.CreateBuilder<int, ICombiItem>();
				_combiItems.AddRange(cCombiItem.GetElements());
				CombiItems = _combiItems.ToImmutable();
			}
			if (storage.TryGetContainer<ICombiInput>(out IContainer<ICombiInput> cCombiInput))
			{
				ImmutableDictionary<int, ICombiInput>.Builder _combiInputs = ImmutableDictionary.CreateBuilder<int, ICombiInput>();
				_combiInputs.AddRange(cCombiInput.GetElements());
				CombiInputs = _combiInputs.ToImmutable();
			}
			if (storage.TryGetContainer<IResultClassProviderDictionary>(out IContainer<IResultClassProviderDictionary> cResultClassProviderDictionary))
			{
				ImmutableDictionary<int, IResultClassProviderDictionary>.Builder _resultClassProviderDictionaries = ImmutableDictionary.CreateBuilder<int, IResultClassProviderDictionary>();
				_resultClassProviderDictionaries.AddRange(cResultClassProviderDictionary.GetElements());
				ResultClassProviderDictionaries = _resultClassProviderDictionaries.ToImmutable();
			}
			if (storage.TryGetContainer<IConnectionPoint>(out IContainer<IConnectionPoint> cConnectionPoint))
			{
				ImmutableDictionary<int, IConnectionPoint>.Builder _connectionPoints = ImmutableDictionary.CreateBuilder<int, IConnectionPoint>();
				_connectionPoints.AddRange(cConnectionPoint.GetElements());
				ConnectionPoints = _connectionPoints.ToImmutable();
			}
			if (storage.TryGetContainer<IConnectedMember>(out IContainer<IConnectedMember> cConnectedMember))
			{
				ImmutableDictionary<int, IConnectedMember>.Builder _connectedMembers = ImmutableDictionary.CreateBuilder<int, IConnectedMember>();
				_connectedMembers.AddRange(cConnectedMember.GetElements());
				ConnectedMembers = _connectedMembers.ToImmutable();
			}
			if (storage.TryGetContainer<IDesignMember>(out IContainer<IDesignMember> cDesignMember))
			{
				ImmutableDictionary<int, IDesignMember>.Builder _designMembers = ImmutableDictionary.CreateBuilder<int, IDesignMember>();
				_designMembers.AddRange(cDesignMember.GetElements());
				DesignMembers = _designMembers.ToImmutable();
			}
			if (storage.TryGetContainer<ISubStructure>(out IContainer<ISubStructure> cSubStructure))
			{
				ImmutableDictionary<int, ISubStructure>.Builder _subStructures = ImmutableDictionary.CreateBuilder<int, ISubStructure>();
				_subStructures.AddRange(cSubStructure.GetElements());
				SubStructures = _subStructures.ToImmutable();
			}
			if (storage.TryGetContainer<ISubStructureGeometry>(out IContainer<ISubStructureGeometry> cSubStructureGeometry))
			{
				ImmutableDictionary<int, ISubStructureGeometry>.Builder _subStructureGeometries = ImmutableDictionary.CreateBuilder<int, ISubStructureGeometry>();
				_subStructureGeometries.AddRange(cSubStructureGeometry.GetElements());
				SubStructureGeometries = _subStructureGeometries.ToImmutable();
			}
			if (storage.TryGetContainer<ISubStructureLoading>(out IContainer<ISubStructureLoading> cSubStructureLoading))
			{
				ImmutableDictionary<int, ISubStructureLoading>.Builder _subStructureLoadings = ImmutableDictionary.CreateBuilder<int, ISubStructureLoading>();
				_subStructureLoadings.AddRange(cSubStructureLoading.GetElements());
				SubStructureLoadings = _subStructureLoadings.ToImmutable();
			}
			if (storage.TryGetContainer<IDesignMemberInSubStructure>(out IContainer<IDesignMemberInSubStructure> cDesignMemberInSubStructure))
			{
				ImmutableDictionary<int, IDesignMemberInSubStructure>.Builder _designMembersInSubStructure = ImmutableDictionary.CreateBuilder<int, IDesignMemberInSubStructure>();
				_designMembersInSubStructure.AddRange(cDesignMemberInSubStructure.GetElements());
				DesignMembersInSubStructure = _designMembersInSubStructure.ToImmutable();
			}
			if (storage.TryGetContainer<IDesignMemberOperations>(out IContainer<IDesignMemberOperations> cDesignMemberOperations))
			{
				ImmutableDictionary<int, IDesignMemberOperations>.Builder _designMemberOperations = ImmutableDictionary.CreateBuilder<int, IDesignMemberOperations>();
				_designMemberOperations.AddRange(cDesignMemberOperations.GetElements());
				DesignMemberOperations = _designMemberOperations.ToImmutable();
			}
			if (storage.TryGetContainer<IBoltAssembly>(out IContainer<IBoltAssembly> cBoltAssembly))
			{
				ImmutableDictionary<int, IBoltAssembly>.Builder _boltAssemblies = ImmutableDictionary.CreateBuilder<int, IBoltAssembly>();
				_boltAssemblies.AddRange(cBoltAssembly.GetElements());
				BoltAssemblies = _boltAssemblies.ToImmutable();
			}
			if (storage.TryGetContainer<IReinforcedDesignMember>(out IContainer<IReinforcedDesignMember> cReinforcedDesignMember))
			{
				ImmutableDictionary<int, IReinforcedDesignMember>.Builder _reinforcedDesignMembers = ImmutableDictionary.CreateBuilder<int, IReinforcedDesignMember>();
				_reinforcedDesignMembers.AddRange(cReinforcedDesignMember.GetElements());
				ReinforcedDesignMembers = _reinforcedDesignMembers.ToImmutable();
			}
			if (storage.TryGetContainer<IProjectDataConcreteEc2>(out IContainer<IProjectDataConcreteEc2> cProjectDataConcreteEc2))
			{
				ImmutableDictionary<int, IProjectDataConcreteEc2>.Builder _projectsDataConcreteEc2 = ImmutableDictionary.CreateBuilder<int, IProjectDataConcreteEc2>();
				_projectsDataConcreteEc2.AddRange(cProjectDataConcreteEc2.GetElements());
				ProjectsDataConcreteEc2 = _projectsDataConcreteEc2.ToImmutable();
			}
			if (storage.TryGetContainer<IProjectDataConcreteGFRP>(out IContainer<IProjectDataConcreteGFRP> cProjectDataConcreteGFRP))
			{
				ImmutableDictionary<int, IProjectDataConcreteGFRP>.Builder _projectsDataConcreteGFRP = ImmutableDictionary.CreateBuilder<int, IProjectDataConcreteGFRP>();
				_projectsDataConcreteGFRP.AddRange(cProjectDataConcreteGFRP.GetElements());
				ProjectsDataConcreteGFRP = _projectsDataConcreteGFRP.ToImmutable();
			}
			if (storage.TryGetContainer<IProjectDataConcreteSIA>(out IContainer<IProjectDataConcreteSIA> cProjectDataConcreteSIA))
			{
				ImmutableDictionary<int, IProjectDataConcreteSIA>.Builder _projectsDataConcreteSIA = ImmutableDictionary.CreateBuilder<int, IProjectDataConcreteSIA>();
				_projectsDataConcreteSIA.AddRange(cProjectDataConcreteSIA.GetElements());
				ProjectsDataConcreteSIA = _projectsDataConcreteSIA.ToImmutable();
			}
			if (storage.TryGetContainer<IMatPrestressSteel>(out IContainer<IMatPrestressSteel> cMatPrestressSteel))
			{
				ImmutableDictionary<int, IMatPrestressSteel>.Builder _matPrestressSteels = ImmutableDictionary.CreateBuilder<int, IMatPrestressSteel>();
				_matPrestressSteels.AddRange(cMatPrestressSteel.GetElements());
				MatPrestressSteels = _matPrestressSteels.ToImmutable();
			}
			if (storage.TryGetContainer<IMatReinforcement>(out IContainer<IMatReinforcement> cMatReinforcement))
			{
				ImmutableDictionary<int, IMatReinforcement>.Builder _matReinforcements = ImmutableDictionary.CreateBuilder<int, IMatReinforcement>();
				_matReinforcements.AddRange(cMatReinforcement.GetElements());
				MatReinforcements = _matReinforcements.ToImmutable();
			}
			if (storage.TryGetContainer<ICssComponent>(out IContainer<ICssComponent> cCssComponent))
			{
				ImmutableDictionary<int, ICssComponent>.Builder _cssComponents = ImmutableDictionary.CreateBuilder<int, ICssComponent>();
				_cssComponents.AddRange(cCssComponent.GetElements());
				CssComponents = _cssComponents.ToImmutable();
			}
			if (storage.TryGetContainer<IReinforcedSection>(out IContainer<IReinforcedSection> cReinforcedSection))
			{
				ImmutableDictionary<int, IReinforcedSection>.Builder _reinforcedSections = ImmutableDictionary.CreateBuilder<int, IReinforcedSection>();
				_reinforcedSections.AddRange(cReinforcedSection.GetElements());
				ReinforcedSections = _reinforcedSections.ToImmutable();
			}
			if (storage.TryGetContainer<IRebarShape>(out IContainer<IRebarShape> cRebarShape))
			{
				ImmutableDictionary<int, IRebarShape>.Builder _rebarShapes = ImmutableDictionary.CreateBuilder<int, IRebarShape>();
				_rebarShapes.AddRange(cRebarShape.GetElements());
				RebarShapes = _rebarShapes.ToImmutable();
			}
			if (storage.TryGetContainer<IRebarSingle>(out IContainer<IRebarSingle> cRebarSingle))
			{
				ImmutableDictionary<int, IRebarSingle>.Builder _rebarSingles = ImmutableDictionary.CreateBuilder<int, IRebarSingle>();
				_rebarSingles.AddRange(cRebarSingle.GetElements());
				RebarSingles = _rebarSingles.ToImmutable();
			}
			if (storage.TryGetContainer<IRebarStirrups>(out IContainer<IRebarStirrups> cRebarStirrups))
			{
				ImmutableDictionary<int, IRebarStirrups>.Builder _rebarStirrups = ImmutableDictionary.CreateBuilder<int, IRebarStirrups>();
				_rebarStirrups.AddRange(cRebarStirrups.GetElements());
				RebarStirrups = _rebarStirrups.ToImmutable();
			}
			if (storage.TryGetContainer<IProjectDataConcrete>(out IContainer<IProjectDataConcrete> cProjectDataConcrete))
			{
				ImmutableDictionary<int, IProjectDataConcrete>.Builder _projectDataConcretes = ImmutableDictionary.CreateBuilder<int, IProjectDataConcrete>();
				_projectDataConcretes.AddRange(cProjectDataConcrete.GetElements());
				ProjectDataConcretes = _projectDataConcretes.ToImmutable();
			}
			if (storage.TryGetContainer<ICalculationSetup>(out IContainer<ICalculationSetup> cCalculationSetup))
			{
				ImmutableDictionary<int, ICalculationSetup>.Builder _calculationSetups = ImmutableDictionary.CreateBuilder<int, ICalculationSetup>();
				_calculationSetups.AddRange(cCalculationSetup.GetElements());
				CalculationSetups = _calculationSetups.ToImmutable();
			}
			if (storage.TryGetContainer<ICheckMember>(out IContainer<ICheckMember> cCheckMember))
			{
				ImmutableDictionary<int, ICheckMember>.Builder _checkMembers = ImmutableDictionary.CreateBuilder<int, ICheckMember>();
				_checkMembers.AddRange(cCheckMember.GetElements());
				CheckMembers = _checkMembers.ToImmutable();
			}
			if (storage.TryGetContainer<ISectionDocumentSetting>(out IContainer<ISectionDocumentSetting> cSectionDocumentSetting))
			{
				ImmutableDictionary<int, ISectionDocumentSetting>.Builder _sectionDocumentSettings = ImmutableDictionary.CreateBuilder<int, ISectionDocumentSetting>();
				_sectionDocumentSettings.AddRange(cSectionDocumentSetting.GetElements());
				SectionDocumentSettings = _sectionDocumentSettings.ToImmutable();
			}
			if (storage.TryGetContainer<IMemberData>(out IContainer<IMemberData> cMemberData))
			{
				ImmutableDictionary<int, IMemberData>.Builder _memberData = ImmutableDictionary.CreateBuilder<int, IMemberData>();
				_memberData.AddRange(cMemberData.GetElements());
				MemberData = _memberData.ToImmutable();
			}
			if (storage.TryGetContainer<IHingeElement1D>(out IContainer<IHingeElement1D> cHingeElement1D))
			{
				ImmutableDictionary<int, IHingeElement1D>.Builder _hinges = ImmutableDictionary.CreateBuilder<int, IHingeElement1D>();
				_hinges.AddRange(cHingeElement1D.GetElements());
				Hinges = _hinges.ToImmutable();
			}
			if (storage.TryGetContainer<IFireExposureInSubStructure>(out IContainer<IFireExposureInSubStructure> cFireExposureInSubStructure))
			{
				ImmutableDictionary<int, IFireExposureInSubStructure>.Builder _fireExposureInSubStructure = ImmutableDictionary.CreateBuilder<int, IFireExposureInSubStructure>();
				_fireExposureInSubStructure.AddRange(cFireExposureInSubStructure.GetElements());
				FireExposureInSubStructure = _fireExposureInSubStructure.ToImmutable();
			}
			if (storage.TryGetContainer<ISubStructureFireDesign>(out IContainer<ISubStructureFireDesign> cSubStructureFireDesign))
			{
				ImmutableDictionary<int, ISubStructureFireDesign>.Builder _subStructureFireDesign = ImmutableDictionary.CreateBuilder<int, ISubStructureFireDesign>();
				_subStructureFireDesign.AddRange(cSubStructureFireDesign.GetElements());
				SubStructureFireDesign = _subStructureFireDesign.ToImmutable();
			}
			if (storage.TryGetContainer<IRigidLink>(out IContainer<IRigidLink> cRigidLink))
			{
				ImmutableDictionary<int, IRigidLink>.Builder _rigidLinks = ImmutableDictionary.CreateBuilder<int, IRigidLink>();
				_rigidLinks.AddRange(cRigidLink.GetElements());
				RigidLinks = _rigidLinks.ToImmutable();
			}
			if (storage.TryGetContainer<IMemberTapered>(out IContainer<IMemberTapered> cMemberTapered))
			{
				ImmutableDictionary<int, IMemberTapered>.Builder _memberTapereds = ImmutableDictionary.CreateBuilder<int, IMemberTapered>();
				_memberTapereds.AddRange(cMemberTapered.GetElements());
				MemberTapereds = _memberTapereds.ToImmutable();
			}
			// The same steps as the blocks above, for the types added at the end of the list; only
			// the local names are styled differently.
			if (storage.TryGetContainer<IConDesignGroup>(out IContainer<IConDesignGroup> cConDesignGroups))
			{
				ImmutableDictionary<int, IConDesignGroup>.Builder _ConDesignGroups = ImmutableDictionary.CreateBuilder<int, IConDesignGroup>();
				_ConDesignGroups.AddRange(cConDesignGroups.GetElements());
				ConDesignGroups = _ConDesignGroups.ToImmutable();
			}
			if (storage.TryGetContainer<IConcreteWall>(out IContainer<IConcreteWall> cConcreteWalls))
			{
				ImmutableDictionary<int, IConcreteWall>.Builder _ConcreteWalls = ImmutableDictionary.CreateBuilder<int, IConcreteWall>();
				_ConcreteWalls.AddRange(cConcreteWalls.GetElements());
				ConcreteWalls = _ConcreteWalls.ToImmutable();
			}
			if (storage.TryGetContainer<IResultClass>(out IContainer<IResultClass> cResultClasses))
			{
				ImmutableDictionary<int, IResultClass>.Builder _ResultClasses = ImmutableDictionary.CreateBuilder<int, IResultClass>();
				_ResultClasses.AddRange(cResultClasses.GetElements());
				ResultClasses = _ResultClasses.ToImmutable();
			}
			if (storage.TryGetContainer<ISpan>(out IContainer<ISpan> cSpan))
			{
				ImmutableDictionary<int, ISpan>.Builder _spans = ImmutableDictionary.CreateBuilder<int, ISpan>();
				_spans.AddRange(cSpan.GetElements());
				Spans = _spans.ToImmutable();
			}
			// Last typed container; only the named map remains after it.
			if (storage.TryGetContainer<ICheckMemberOld>(out IContainer<ICheckMemberOld> cCheckMemberOld))
			{
				ImmutableDictionary<int, ICheckMemberOld>.Builder _checkMembersOld = ImmutableDictionary.CreateBuilder<int, ICheckMemberOld>();
				_checkMembersOld.AddRange(cCheckMemberOld.GetElements());
				CheckMembersOld = _checkMembersOld.ToImmutable();
			}

			// Rebuilt from the source's NamedInstanceMap rather than shared, and set on the field
			// directly, so no stamp records it.
			m_namedMap = ImmutableNamedInstanceMap.CreateRange(storage.NamedInstanceMap);
        }

        /// <summary>
        /// Initializes empty container.
        /// </summary>
        private void CreateEmpty()
		{
			// Each pair creates an empty builder and freezes it at once, giving an empty
			// dictionary. The assignment through the property also stamps the type, so after
			// construction every known type has an entry in containerHash.
			ImmutableDictionary<int, IPoint3D>.Builder tPoints = ImmutableDictionary.CreateBuilder<int, IPoint3D>();
			Points = tPoints.ToImmutable();
			ImmutableDictionary<int, IPointOnLine>.Builder tPointsOnLine = ImmutableDictionary.CreateBuilder<int, IPointOnLine>();
			PointsOnLine = tPointsOnLine.ToImmutable();
			ImmutableDictionary<int, ISegment3D>.Builder tSegments3D = ImmutableDictionary.CreateBuilder<int, ISegment3D>();
			Segments3D = tSegments3D.ToImmutable();
			ImmutableDictionary<int, ILineSegment3D>.Builder tLineSegments3D = ImmutableDictionary.CreateBuilder<int, ILineSegment3D>();
			LineSegments3D = tLineSegments3D.ToImmutable();
			ImmutableDictionary<int, IPolyLine3D>.Builder tPolylines3D = ImmutableDictionary.CreateBuilder<int, IPolyLine3D>();
			Polylines3D = tPolylines3D.ToImmutable();
			ImmutableDictionary<int, ICoordSystem>.Builder tCoordSystems = ImmutableDictionary.CreateBuilder<int, ICoordSystem>();
			CoordSystems = tCoordSystems.ToImmutable();
			ImmutableDictionary<int, IElement1D>.Builder tElements1D = ImmutableDictionary.CreateBuilder<int, IElement1D>();
			Elements1D = tElements1D.ToImmutable();
			ImmutableDictionary<int, IMember1D>.Builder tMembers1D = ImmutableDictionary.CreateBuilder<int, IMember1D>();
			Members1D = tMembers1D.ToImmutable();
			ImmutableDictionary<int, IMaterial>.Builder tMaterials = ImmutableDictionary.CreateBuilder<int, IMaterial>();
			Materials = tMaterials.ToImmutable();
			ImmutableDictionary<int, ICrossSection>.Builder tCrossSections = ImmutableDictionary.CreateBuilder<int, ICrossSection>();
			CrossSections = tCrossSections.ToImmutable();
			ImmutableDictionary<int, IProjectData>.Builder tProjectData = ImmutableDictionary.CreateBuilder<int, IProjectData>();
			ProjectData = tProjectData.ToImmutable();
			ImmutableDictionary<int, IPointSupportNode>.Builder tPointSupportNodes = ImmutableDictionary.CreateBuilder<int, IPointSupportNode>();
			PointSupportNodes = tPointSupportNodes.ToImmutable();
			ImmutableDictionary<int, IStructurePointSupportNode>.Builder tStructurePointSupportNodes = ImmutableDictionary.CreateBuilder<int, IStructurePointSupportNode>();
			StructurePointSupportNodes = tStructurePointSupportNodes.ToImmutable();
			ImmutableDictionary<int, ILoadInPoint>.Builder tLoadInPoints = ImmutableDictionary.CreateBuilder<int, ILoadInPoint>();
			LoadInPoints = tLoadInPoints.ToImmutable();
			ImmutableDictionary<int, ILoadOnLine>.Builder tLoadOnLines = ImmutableDictionary.CreateBuilder<int, ILoadOnLine>();
			LoadOnLines = tLoadOnLines.ToImmutable();
			ImmutableDictionary<int, IPointLoadOnLine>.Builder tPointLoadOnLines = ImmutableDictionary.CreateBuilder<int, IPointLoadOnLine>();
			PointLoadOnLines = tPointLoadOnLines.ToImmutable();
			ImmutableDictionary<int, ILoadGroup>.Builder tLoadGroups = ImmutableDictionary.CreateBuilder<int, ILoadGroup>();
			LoadGroups = tLoadGroups.ToImmutable();
			ImmutableDictionary<int, ILoadCase>.Builder tLoadCases = ImmutableDictionary.CreateBuilder<int, ILoadCase>();
			LoadCases = tLoadCases.ToImmutable();
			ImmutableDictionary<int, IStructureLoadCase>.Builder tStructureLoadCases = ImmutableDictionary.CreateBuilder<int, IStructureLoadCase>();
			StructureLoadCases = tStructureLoadCases.ToImmutable();
			ImmutableDictionary<int, ICombiItem>.Builder tCombiItems = ImmutableDictionary.CreateBuilder<int, ICombiItem>();
			CombiItems = tCombiItems.ToImmutable();
			ImmutableDictionary<int, ICombiInput>.Builder tCombiInputs = ImmutableDictionary.CreateBuilder<int, ICombiInput>();
			CombiInputs = tCombiInputs.ToImmutable();
			ImmutableDictionary<int, IResultClassProviderDictionary>.Builder tResultClassProviderDictionaries = ImmutableDictionary.CreateBuilder<int, IResultClassProviderDictionary>();
			ResultClassProviderDictionaries = tResultClassProviderDictionaries.ToImmutable();
			ImmutableDictionary<int, IConnectionPoint>.Builder tConnectionPoints = ImmutableDictionary.CreateBuilder<int, IConnectionPoint>();
			ConnectionPoints = tConnectionPoints.ToImmutable();
			ImmutableDictionary<int, IConnectedMember>.Builder tConnectedMembers = ImmutableDictionary.CreateBuilder<int, IConnectedMember>();
			ConnectedMembers = tConnectedMembers.ToImmutable();
			ImmutableDictionary<int, IDesignMember>.Builder tDesignMembers = ImmutableDictionary.CreateBuilder<int, IDesignMember>();
			DesignMembers = tDesignMembers.ToImmutable();
			ImmutableDictionary<int, ISubStructure>.Builder tSubStructures = ImmutableDictionary.CreateBuilder<int, ISubStructure>();
			SubStructures = tSubStructures.ToImmutable();
			ImmutableDictionary<int, ISubStructureGeometry>.Builder tSubStructureGeometries = ImmutableDictionary.CreateBuilder<int, ISubStructureGeometry>();
			SubStructureGeometries = tSubStructureGeometries.ToImmutable();
			ImmutableDictionary<int, ISubStructureLoading>.Builder tSubStructureLoadings = ImmutableDictionary.CreateBuilder<int, ISubStructureLoading>();
			SubStructureLoadings = tSubStructureLoadings.ToImmutable();
			ImmutableDictionary<int, IDesignMemberInSubStructure>.Builder tDesignMembersInSubStructure = ImmutableDictionary.CreateBuilder<int, IDesignMemberInSubStructure>();
			DesignMembersInSubStructure = tDesignMembersInSubStructure.ToImmutable();
			ImmutableDictionary<int, IDesignMemberOperations>.Builder tDesignMemberOperations = ImmutableDictionary.CreateBuilder<int, IDesignMemberOperations>();
			DesignMemberOperations = tDesignMemberOperations.ToImmutable();
			ImmutableDictionary<int, IBoltAssembly>.Builder tBoltAssemblies = ImmutableDictionary.CreateBuilder<int, IBoltAssembly>();
			BoltAssemblies = tBoltAssemblies.ToImmutable();
			ImmutableDictionary<int, IReinforcedDesignMember>.Builder tReinforcedDesignMembers = ImmutableDictionary.CreateBuilder<int, IReinforcedDesignMember>();
			ReinforcedDesignMembers = tReinforcedDesignMembers.ToImmutable();
			ImmutableDictionary<int, IProjectDataConcreteEc2>.Builder tProjectsDataConcreteEc2 = ImmutableDictionary.CreateBuilder<int, IProjectDataConcreteEc2>();
			ProjectsDataConcreteEc2 = tProjectsDataConcreteEc2.ToImmutable();
			ImmutableDictionary<int, IProjectDataConcreteGFRP>.Builder tProjectsDataConcreteGFRP = ImmutableDictionary.CreateBuilder<int, IProjectDataConcreteGFRP>();
			ProjectsDataConcreteGFRP = tProjectsDataConcreteGFRP.ToImmutable();
			ImmutableDictionary<int, IProjectDataConcreteSIA>.Builder tProjectsDataConcreteSIA = ImmutableDictionary.CreateBuilder<int, IProjectDataConcreteSIA>();
			ProjectsDataConcreteSIA = tProjectsDataConcreteSIA.ToImmutable();
			ImmutableDictionary<int, IMatPrestressSteel>.Builder tMatPrestressSteels = ImmutableDictionary.CreateBuilder<int, IMatPrestressSteel>();
			MatPrestressSteels = tMatPrestressSteels.ToImmutable();
			ImmutableDictionary<int, IMatReinforcement>.Builder tMatReinforcements = ImmutableDictionary.CreateBuilder<int, IMatReinforcement>();
			MatReinforcements = tMatReinforcements.ToImmutable();
			ImmutableDictionary<int, ICssComponent>.Builder tCssComponents = ImmutableDictionary.CreateBuilder<int, ICssComponent>();
			CssComponents = tCssComponents.ToImmutable();
			ImmutableDictionary<int, IReinforcedSection>.Builder tReinforcedSections = ImmutableDictionary.CreateBuilder<int, IReinforcedSection>();
			ReinforcedSections = tReinforcedSections.ToImmutable();
			ImmutableDictionary<int, IRebarShape>.Builder tRebarShapes = ImmutableDictionary.CreateBuilder<int, IRebarShape>();
			RebarShapes = tRebarShapes.ToImmutable();
			ImmutableDictionary<int, IRebarSingle>.Builder tRebarSingles = ImmutableDictionary.CreateBuilder<int, IRebarSingle>();
			RebarSingles = tRebarSingles.ToImmutable();
			ImmutableDictionary<int, IRebarStirrups>.Builder tRebarStirrups = ImmutableDictionary.CreateBuilder<int, IRebarStirrups>();
			RebarStirrups = tRebarStirrups.ToImmutable();
			ImmutableDictionary<int, IProjectDataConcrete>.Builder tProjectDataConcretes = ImmutableDictionary.CreateBuilder<int, IProjectDataConcrete>();
			ProjectDataConcretes = tProjectDataConcretes.ToImmutable();
			ImmutableDictionary<int, ICalculationSetup>.Builder tCalculationSetups = ImmutableDictionary.CreateBuilder<int, ICalculationSetup>();
			CalculationSetups = tCalculationSetups.ToImmutable();
			ImmutableDictionary<int, ICheckMember>.Builder tCheckMembers = ImmutableDictionary.CreateBuilder<int, ICheckMember>();
			CheckMembers = tCheckMembers.ToImmutable();
			ImmutableDictionary<int, ISectionDocumentSetting>.Builder tSectionDocumentSettings = ImmutableDictionary.CreateBuilder<int, ISectionDocumentSetting>();
			SectionDocumentSettings = tSectionDocumentSettings.ToImmutable();
			ImmutableDictionary<int, IMemberData>.Builder tMemberData = ImmutableDictionary.CreateBuilder<int, IMemberData>();
			MemberData = tMemberData.ToImmutable();
			ImmutableDictionary<int, IHingeElement1D>.Builder tHinges = ImmutableDictionary.CreateBuilder<int, IHingeElement1D>();
			Hinges = tHinges.ToImmutable();
			ImmutableDictionary<int, IFireExposureInSubStructure>.Builder tFireExposureInSubStructure = ImmutableDictionary.CreateBuilder<int, IFireExposureInSubStructure>();
			FireExposureInSubStructure = tFireExposureInSubStructure.ToImmutable();
			ImmutableDictionary<int, ISubStructureFireDesign>.Builder tSubStructureFireDesign = ImmutableDictionary.CreateBuilder<int, ISubStructureFireDesign>();
			SubStructureFireDesign = tSubStructureFireDesign.ToImmutable();
			ImmutableDictionary<int, IRigidLink>.Builder tRigidLinks = ImmutableDictionary.CreateBuilder<int, IRigidLink>();
			RigidLinks = tRigidLinks.ToImmutable();
			ImmutableDictionary<int, IMemberTapered>.Builder tMemberTapereds = ImmutableDictionary.CreateBuilder<int, IMemberTapered>();
			MemberTapereds = tMemberTapereds.ToImmutable();
			ImmutableDictionary<int, ISpan>.Builder tSpans = ImmutableDictionary.CreateBuilder<int, ISpan>();
			Spans = tSpans.ToImmutable();
			// ImmutableDictionary.Create gives the same empty dictionary state as the builder
			// pairs above, so the two forms are interchangeable here.
			ConDesignGroups = ImmutableDictionary.Create<int, IConDesignGroup>();
			ConcreteWalls = ImmutableDictionary.Create<int, IConcreteWall>();
			ResultClasses = ImmutableDictionary.Create<int, IResultClass>();
			ImmutableDictionary<int, ICheckMemberOld>.Builder tCheckMembersOld = ImmutableDictionary.CreateBuilder<int, ICheckMemberOld>();
			// Placed after the three Create calls; the order does not matter, since each
			// assignment touches only its own field and stamp.
			CheckMembersOld = tCheckMembersOld.ToImmutable();

            // Fresh empty named map, set on the field without a stamp.
            m_namedMap = new ImmutableNamedInstanceMap();

		}

		public void CopyTo(Stream stream)
		{
			// Delegates to the storage that the provider returns from GetStorage, not to this
			// instance directly. The provider may be shared, because both copy constructors pass
			// their new instance to SetStorage on the source's provider, so which storage serves
			// this call depends on how the provider handles those calls.
			storageProvider.GetStorage().CopyTo(stream);
		}
	}
}
