/*
 * Persists extreme combination results in a Perst database. Each combination description is stored
 * once, under a unique ID index and under a non-unique hash index. Each extreme record points at
 * one description and is filed under a ulong key that ExtremeKey builds from the result class, the
 * model item, a GUID number and the extreme type. Each of the eleven storage types has its own
 * value index, created on first use and cached in indexMap, which OnLoad rebuilds after the root
 * is read. Model item GUIDs are swapped for small integer ids kept in guids. Reads rebuild
 * CombiDescription objects against the structural model passed in, using a cached map of load case
 * positions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GALVENO.DataModel;
using GALVENO.StructModel;
using BriviDexIgnoreClassAttribute = SyneLin.BriviDex.BriviDexIgnoreClassAttribute;

namespace GALVENO.StructModel.Loading
{
	[System.Reflection.Obfuscation(Feature = "renaming")]
    [BriviDexIgnoreClass]
	internal class ExtremeCombiStorage : Perst.Persistent,
		IExtremeCombiStorage
	{
		#region Fields...

		/// <summary>
		/// Set by Dispose(bool), so that Close runs at most once per instance.
		/// </summary>
		private bool disposed;
				
		/// <summary>
		/// Set to 6 by the constructor and stored with the root. The factory deletes the file when
		/// a loaded root reports a value below 6.
		/// </summary>
		internal int Version;
		
		/// <summary>
		/// Unique index, so a second Put with an ID that is already present returns false.
		/// </summary>
		private Perst.Index<int, ExtremeCombiDescription> combiDescriptionIndex;
		/// <summary>
		/// Non-unique, because different descriptions can share a hash, so every lookup must
		/// confirm a candidate with IsEquals.
		/// </summary>
		private Perst.Index<int, ExtremeCombiDescription> combiDescriptionHashIndex;

		/// <summary>
		/// Each of these value indexes stays null until first requested and is then created through
		/// ExtremeCombiDescriptionBase(ref ...), which stores it in the field itself.
		/// </summary>
		private Perst.Index<ulong, ExtremeCombiDescriptionValue> member1DForcesSL; //extremeIndex
		private Perst.Index<ulong, ExtremeCombiDescriptionValue> member1DForcesSP; //extremeIndex
		private Perst.Index<ulong, ExtremeCombiDescriptionValue> member1DForcesDL; //extremeIndex
		private Perst.Index<ulong, ExtremeCombiDescriptionValue> member1DForcesDP; //extremeIndex
		private Perst.Index<ulong, ExtremeCombiDescriptionValue> member1DDef; //extremeIndex
		private Perst.Index<ulong, ExtremeCombiDescriptionValue> member2DForces; //extremeIndex
		private Perst.Index<ulong, ExtremeCombiDescriptionValue> member2DDef; //extremeIndex
		private Perst.Index<ulong, ExtremeCombiDescriptionValue> nodeForces; //extremeIndex
		private Perst.Index<ulong, ExtremeCombiDescriptionValue> nodeDef; //extremeIndex
		private Perst.Index<ulong, ExtremeCombiDescriptionValue> lineForces; //extremeIndex
		private Perst.Index<ulong, ExtremeCombiDescriptionValue> lineDef; //extremeIndex

		/// <summary>
		/// Persisted map from the small id used in keys back to the model item GUID.
		/// </summary>
		private IDictionary<int, Guid> guids; //ModelItemGuidList

		/// <summary>
		/// Not persisted: filled by OnLoad from the non-null index fields, and extended by
		/// ExtremeCombiDescriptionBase(storageType) as indexes are created.
		/// </summary>
		[NonSerialized]
		private IDictionary<ExtremeCombiStorageType, Perst.Index<ulong, ExtremeCombiDescriptionValue>> indexMap;
		/// <summary>
		/// Cache of load case positions; rebuilt when the load cases of the model passed in no
		/// longer match it.
		/// </summary>
		[NonSerialized]
		private IDictionary<int, Tuple<int, ILoadCase>> loadCaseMap;
		/// <summary>
		/// Reverse of guids (GUID to id), not persisted. OnLoad rebuilds it, and Guid2Id adds to
		/// both maps together.
		/// </summary>
		[NonSerialized]
		private IDictionary<Guid, int> guidMap;

		#endregion
	
		#region Constructor...

		/// <summary>
		/// Runs only for a file with no root or a recreated one. The indexes and indexMap stay null
		/// here and are created on demand.
		/// </summary>
		internal ExtremeCombiStorage(Perst.Storage db) : base(db)
		{
			// Must be at least the minimum that CheckVersion accepts; a lower value would make the
			// next open delete the file.
			this.Version = 6;
			
			this.guids = new Dictionary<int, Guid>();
			this.guidMap = new Dictionary<Guid, int>();
		}

		#endregion

		#region Methods...

		#region Public...


		/// <summary>
		/// Perst calls this after the persisted fields are read; it restores the transient maps,
		/// which are null after loading.
		/// </summary>
		public override void OnLoad()
		{
			base.OnLoad();

			// Clear covers a repeated load of the same instance, so no type is added twice.
			if (indexMap == null)
			{
				indexMap = new Dictionary<ExtremeCombiStorageType, Perst.Index<ulong, ExtremeCombiDescriptionValue>>();
			}
			else
			{
				indexMap.Clear();
			}

			// Only indexes that already exist are registered; missing ones are added later, when
			// ExtremeCombiDescriptionBase is first asked for them.
			if (member1DForcesSL != null)
			{
				indexMap.Add(ExtremeCombiStorageType.Member1DForcesSL, member1DForcesSL);
			}
			if (member1DForcesSP != null)
			{
				indexMap.Add(ExtremeCombiStorageType.Member1DForcesSP, member1DForcesSP);
			}
			if (member1DForcesDL != null)
			{
				indexMap.Add(ExtremeCombiStorageType.Member1DForcesDL, member1DForcesDL);
			}
			if (member1DForcesDP != null)
			{
				indexMap.Add(ExtremeCombiStorageType.Member1DForcesDP, member1DForcesDP);
			}
			if (member1DDef != null)
			{
				indexMap.Add(ExtremeCombiStorageType.Member1DDef, member1DDef);
			}
			if (member2DForces != null)
			{
				indexMap.Add(ExtremeCombiStorageType.Member2DForces, member2DForces);
			}
			if (member2DDef != null)
			{
				indexMap.Add(ExtremeCombiStorageType.Member2DDef, member2DDef);
			}
			if (nodeForces != null)
			{
				indexMap.Add(ExtremeCombiStorageType.NodeForces, nodeForces);
			}
			if (nodeDef != null)
			{
				indexMap.Add(ExtremeCombiStorageType.NodeDef, nodeDef);
			}
			if (lineForces != null)
			{
				indexMap.Add(ExtremeCombiStorageType.LineForces, lineForces);
			}
			if (lineDef != null)
			{
				indexMap.Add(ExtremeCombiStorageType.LineDef, lineDef);
			}

			#region Version 5 (Inte1.3.8-RC.2)...
			// A root saved without guids gets an empty map, and Modify marks the root so that the
			// field is written on the next commit.
			if (guids == null)
			{
				guids = new Dictionary<int, Guid>();
				this.Modify();
			}
			#endregion
			
			// Rebuilt from the persisted guids so that Guid2Id can find a known GUID without
			// scanning.
			guidMap = new Dictionary<Guid, int>();
			foreach (var guidPair in guids)
			{
				guidMap.Add(guidPair.Value, guidPair.Key);
			}
		}

		#region IDisposable Members...

		/// <summary>
		/// Closes the whole database this root belongs to, not just this object.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Close runs only on the first call made with disposing true. disposed is set on every
		/// call, so an earlier call with false also prevents a later Close.
		/// </summary>
		protected void Dispose(bool disposing)
		{
			if (!disposed)
			{
				if (disposing)
				{
					Close();
				}
			}

			disposed = true;
		}

		#endregion
	
		/// <summary>
		/// Removes, for each result class, its records from every index listed in indexMap.
		/// </summary>
		public void InvalidateResultClasses(IEnumerable<IResultClass> resultClasses)
		{
			foreach (var resultClass in resultClasses)
			{
				RemoveExtremesOfRc(resultClass.Id);
			}
		}

		/// <summary>
		/// Commits the whole storage, including new descriptions, values and any root changes
		/// marked with Modify.
		/// </summary>
		public void Commit()
		{
			Storage.Commit();
		}
				
		/// <summary>
		/// The IsOpened check makes a second Close, for example from Dispose after Close, do
		/// nothing.
		/// </summary>
		public void Close()
		{
			if (Storage.IsOpened())
			{
				Storage.Close();
			}
		}

		/// <summary>
		/// The stored IDs are written back into the Id of each given description.
		/// </summary>
		public bool AddExtremesModelItem(ExtremeCombiStorageType storageType, int rcId, int modelItemId, Guid modelItemGuid, DangerousItem typeExtreme, IEnumerable<CombiDescription> combiDescriptions)
		{
			var index = ExtremeCombiDescriptionBase(storageType);
			// The index is already non-null here, so passing the local by ref never reassigns a
			// field; the field was set by ExtremeCombiDescriptionBase(storageType).
			return AddExtremesIndex(ref index, rcId, modelItemId, modelItemGuid, typeExtreme, combiDescriptions);
		}

		/// <summary>
		/// Returns the descriptions stored under one exact key, each rebuilt against
		/// structuralModel and tagged with its extreme type. An unseen GUID is registered by
		/// Guid2Id even on this read.
		/// </summary>
		public IEnumerable<CombiDescription> GetExtremesModelItem(ExtremeCombiStorageType storageType, int rcId, int modelItemId, Guid modelItemGuid, DangerousItem typeExtreme, IStructuralModel structuralModel)
		{
			var index = ExtremeCombiDescriptionBase(storageType);
			return GetExtremesIndex(ref index, rcId, modelItemId, modelItemGuid, typeExtreme, structuralModel);
		}

		public IDictionary<DangerousItem, IEnumerable<CombiDescription>> GetAllExtremesModelItem(ExtremeCombiStorageType storageType, int rcId, int modelItemId, Guid modelItemGuid, IStructuralModel structuralModel)
		{
			var index = ExtremeCombiDescriptionBase(storageType);
			return GetAllExtremesIndex(ref index, rcId, modelItemId, modelItemGuid, structuralModel);
		}

		/// <summary>
		/// The result is keyed by model item id, so the same id twice in lstModelItem makes Add
		/// throw.
		/// </summary>
		public IDictionary<int, IDictionary<DangerousItem, IEnumerable<CombiDescription>>> GetAllExtremesModelItemList(ExtremeCombiStorageType storageType, int rcId, IList<Tuple<int, Guid>> lstModelItem, IStructuralModel structuralModel)
		{
			var index = ExtremeCombiDescriptionBase(storageType);
			var result = new Dictionary<int, IDictionary<DangerousItem, IEnumerable<CombiDescription>>>();
			foreach (var modelItem in lstModelItem)
			{
				result.Add(modelItem.Item1, GetAllExtremesIndex(ref index, rcId, modelItem.Item1, modelItem.Item2, structuralModel));
			}

			return result;
		}

		/// <summary>
		/// Creates the index for the type first if it does not exist yet.
		/// </summary>
		public void RemoveExtremesTypeOfRc(ExtremeCombiStorageType storageType, int rcId)
		{
			var index = ExtremeCombiDescriptionBase(storageType);
			RemoveExtremesIndex(ref index, rcId);
		}

		/// <summary>
		/// When indexMap is still null (a new root that has not been used yet), nothing is removed.
		/// </summary>
		public void RemoveExtremesOfRc(int rcId)
		{
			if (indexMap != null)
			{
				foreach (var idx in indexMap)
				{
					var index = idx.Value;
					RemoveExtremesIndex(ref index, rcId);
				}
			}			
		}

		/// <summary>
		/// Returns null for an unknown ID. Otherwise returns a new CombiDescription built against
		/// structuralModel, without any extreme type added.
		/// </summary>
		public CombiDescription FindCombiDescription(int id, IStructuralModel structuralModel)
		{
			var ecd = GetCombiDescriptionByID(id);
			if (ecd == null)
			{
				return null;
			}

			return CreateCombiDescription(ecd, structuralModel, null);
		}

		/// <summary>
		/// Stores only descriptions that are not found already and writes the assigned ID into each
		/// one; descriptions that are found get their stored ID from FindCombiDescription. A null
		/// input returns true. Example: with stored IDs up to 7 and three new descriptions, the new
		/// ones get 8, 9 and 10.
		/// </summary>
		public bool AddCombiDescription(IEnumerable<CombiDescription> combiDescriptions)
		{
			if (combiDescriptions == null)
			{
				return true;
			}

			var ecdCollection = new List<ExtremeCombiDescription>();
			var id = 0;
			foreach (var combiDescription in combiDescriptions)
			{
				if (FindCombiDescription(combiDescription) == null)
				{
					// The next free ID is read once, at the first new description; later ones
					// continue from the local counter, because nothing is written to the index
					// until the loop ends.
					if (id < 1)
					{
						id = GetAvailableCombiDescriptionID();
					}

					var extremeCombiDescriptionItems = new List<ExtremeCombiDescriptionItem>();
					foreach (var item in combiDescription.NonZeroCombiRules)
					{
						extremeCombiDescriptionItems.Add(new ExtremeCombiDescriptionItem(item.Lc.Id, item.LcCoeff));
                    }
                    
					combiDescription.Id = id;
					ecdCollection.Add(new ExtremeCombiDescription(id++, extremeCombiDescriptionItems, GetLoadId(combiDescription), combiDescription.PhaseId, combiDescription.DescriptionType));
				}				
			}

			return AddCombiDescription(ecdCollection);
		}

		/// <summary>
		/// Builds the stored form (non-zero rules as load case id and coefficient pairs, load id,
		/// phase, type) and looks it up. On a match it writes the stored ID into the given object
		/// and returns that object; otherwise it returns null and leaves the object unchanged.
		/// </summary>
		public CombiDescription FindCombiDescription(CombiDescription combiDescription)
		{
			if (combiDescription == null)
			{
				return null;
			}

			var extremeCombiDescriptionItems = new List<ExtremeCombiDescriptionItem>();
			foreach (var item in combiDescription.NonZeroCombiRules)
			{
				extremeCombiDescriptionItems.Add(new ExtremeCombiDescriptionItem(item.Lc.Id, item.LcCoeff));
			}

			var ecd = new ExtremeCombiDescription(combiDescription.Id, extremeCombiDescriptionItems, GetLoadId(combiDescription), combiDescription.PhaseId, combiDescription.DescriptionType);
			var ecdFound = FindCombiDescription(ecd);
			if (ecdFound == null)
			{
				return null;
			}

			combiDescription.Id = ecdFound.ID;
			return combiDescription;
		}

		/// <summary>
		/// Returns the stored instance, carrying the stored ID, that IsEquals reports equal to the
		/// argument, or null; the first matching candidate wins.
		/// </summary>
		public ExtremeCombiDescription FindCombiDescription(ExtremeCombiDescription combiDescription)
		{
			if (combiDescription == null)
			{
				return null;
			}

			//error duplicita z DB (moze zrejme navratit vicero kandidatov)
			var candidates = GetCombiDescriptionByHash(combiDescription.Hash);
			foreach (var candidate in candidates)
			{
				if (ExtremeCombiDescription.IsEquals(combiDescription, candidate))
				{
					return candidate;
				}
			}

			return null;
		}

		/// <summary>
		/// Writes each description to both indexes. The result is false if any insert failed, for
		/// example an ID already in the unique index, but every item is still tried.
		/// </summary>
		public bool AddCombiDescription(IEnumerable<ExtremeCombiDescription> combiDescriptions)
		{
			if (combiDescriptions == null)
			{
				return true;
			}

			var isSuccess = true;
			var cdi = CombiDescriptionIndex();
			var cdh = CombiDescriptionHashIndex();
			foreach (var combiDescription in combiDescriptions)
			{
				isSuccess &= AddCombiDescription(cdi, cdh, combiDescription);
			}

			return isSuccess;
		}

		/// <summary>
		/// Gives 0 when no description is stored.
		/// </summary>
		public int GetLastCobiDescriptionId()
		{
			return GetAvailableCombiDescriptionID() - 1;
		}

		#endregion
		
		#region Private...

		#region CombiDescription operations...

		/// <summary>
		/// Creates both description indexes together the first time either one is needed, so they
		/// stay paired. Modify marks the root so that the new references are saved.
		/// </summary>
		private Perst.Index<int, ExtremeCombiDescription> CombiDescriptionIndex()
		{
			if (combiDescriptionIndex == null)
			{
				combiDescriptionIndex = Storage.CreateIndex<int, ExtremeCombiDescription>(unique:true);
				combiDescriptionHashIndex = Storage.CreateIndex<int, ExtremeCombiDescription>(unique:false);

				this.Modify();
			}

			return combiDescriptionIndex;
		}

		/// <summary>
		/// Same lazy creation as CombiDescriptionIndex; whichever accessor runs first creates both
		/// indexes.
		/// </summary>
		private Perst.Index<int, ExtremeCombiDescription> CombiDescriptionHashIndex()
		{
			if (combiDescriptionHashIndex == null)
			{
				combiDescriptionIndex = Storage.CreateIndex<int, ExtremeCombiDescription>(unique: true);
				combiDescriptionHashIndex = Storage.CreateIndex<int, ExtremeCombiDescription>(unique: false);

				this.Modify();
			}

			return combiDescriptionHashIndex;
		}

		/// <summary>
		/// Takes the last entry of the ID index as the highest stored ID; an empty index gives 1.
		/// </summary>
		private int GetAvailableCombiDescriptionID()
		{
			int id = 1;
			var lastCd = CombiDescriptionIndex().Last;
			if (lastCd != null)
			{
				id = lastCd.ID + 1;
			}

			return id;
		}

		/// <summary>
		/// A range with equal ends returns every entry stored under that one hash.
		/// </summary>
		private IEnumerable<ExtremeCombiDescription> GetCombiDescriptionByHash(int hash)
		{
			return CombiDescriptionHashIndex().Get(hash, hash);
		}

		private ExtremeCombiDescription GetCombiDescriptionByID(int id)
		{
			return CombiDescriptionIndex().Get(id);
		}

		private bool AddCombiDescription(ExtremeCombiDescription combiDescription)
		{
			return AddCombiDescription(CombiDescriptionIndex(), CombiDescriptionHashIndex(), combiDescription);
		}

		/// <summary>
		/// The &amp;&amp; skips the hash insert when the ID insert fails, so the hash index never
		/// gains an entry that the ID index rejected.
		/// </summary>
		private bool AddCombiDescription(Perst.Index<int, ExtremeCombiDescription> cdi, Perst.Index<int, ExtremeCombiDescription> cdh, ExtremeCombiDescription combiDescription)
		{
			return cdi.Put(combiDescription.ID, combiDescription) &&
				   cdh.Put(combiDescription.Hash, combiDescription);			
		}

		#endregion

		#region ExtremeCombiDescriptionValue operations...

		/// <summary>
		/// Assigns through ref so the new index lands in the persistent field; Modify marks the
		/// root so the new reference is saved.
		/// </summary>
		private Perst.Index<ulong, ExtremeCombiDescriptionValue> ExtremeCombiDescriptionBase(ref Perst.Index<ulong, ExtremeCombiDescriptionValue> index)
		{
			if (index == null)
			{
				index = Storage.CreateIndex<ulong, ExtremeCombiDescriptionValue>(unique: false);
				this.Modify();
			}

			return index;
		}
		
		/// <summary>
		/// Returns the cached index for the type. Otherwise it gets or creates the index through
		/// the matching field and caches it. An unlisted type throws ArgumentException before
		/// anything is cached.
		/// </summary>
		private Perst.Index<ulong, ExtremeCombiDescriptionValue> ExtremeCombiDescriptionBase(ExtremeCombiStorageType storageType)
		{
			if (indexMap != null)
			{
				if (indexMap.TryGetValue(storageType, out var index))
				{
					return index;
				}
			}
			else
			{
				// indexMap is null on a new root that has not been loaded, so it is created here
				// on demand.
				indexMap = new Dictionary<ExtremeCombiStorageType, Perst.Index<ulong, ExtremeCombiDescriptionValue>>();
			}

			Perst.Index<ulong, ExtremeCombiDescriptionValue> retIndex;
			switch (storageType)
			{
				case ExtremeCombiStorageType.Member1DForcesSL:
					// Passing the field by ref lets a newly created index land in the persisted
					// field itself.
					retIndex = ExtremeCombiDescriptionBase(ref member1DForcesSL);
					break;
				case ExtremeCombiStorageType.Member1DForcesSP:
					retIndex = ExtremeCombiDescriptionBase(ref member1DForcesSP);
					break;
				case ExtremeCombiStorageType.Member1DForcesDL:
					retIndex = ExtremeCombiDescriptionBase(ref member1DForcesDL);
					break;
				case ExtremeCombiStorageType.Member1DForcesDP:
					retIndex = ExtremeCombiDescriptionBase(ref member1DForcesDP);
					break;
				case ExtremeCombiStorageType.Member1DDef:
					retIndex = ExtremeCombiDescriptionBase(ref member1DDef);
					break;
				case ExtremeCombiStorageType.Member2DForces:
					retIndex = ExtremeCombiDescriptionBase(ref member2DForces);
					break;
				case ExtremeCombiStorageType.Member2DDef:
					retIndex = ExtremeCombiDescriptionBase(ref member2DDef);
					break;
				case ExtremeCombiStorageType.NodeForces:
					retIndex = ExtremeCombiDescriptionBase(ref nodeForces);
					break;
				case ExtremeCombiStorageType.NodeDef:
					retIndex = ExtremeCombiDescriptionBase(ref nodeDef);
					break;
				case ExtremeCombiStorageType.LineForces:
					retIndex = ExtremeCombiDescriptionBase(ref lineForces);
					break;
				case ExtremeCombiStorageType.LineDef:
					retIndex = ExtremeCombiDescriptionBase(ref lineDef);
					break;
				default:
					throw new ArgumentException(@"Unexpected type of argument ""storageType"".");
			}

			indexMap.Add(storageType, retIndex);

			return retIndex;
		}

		private IEnumerable<ExtremeCombiDescriptionValue> GetCombiDescriptionByKeyBase(ref Perst.Index<ulong, ExtremeCombiDescriptionValue> index, ulong key)
		{
			// Equal range ends give every value stored under exactly this key.
			return GetCombiDescriptionByKeyBase(ref index, key, key);
		}

		private IEnumerable<ExtremeCombiDescriptionValue> GetCombiDescriptionByKeyBase(ref Perst.Index<ulong, ExtremeCombiDescriptionValue> index, ulong keyFrom, ulong keyTo)
		{
			return ExtremeCombiDescriptionBase(ref index).Get(keyFrom, keyTo);
		}
		
		/// <summary>
		/// Puts every value under the same key, so one key holds a list of values in this
		/// non-unique index. Returns false if any Put fails, but goes on with the rest.
		/// </summary>
		private bool AddCombiDescriptionByKeyBase(ref Perst.Index<ulong, ExtremeCombiDescriptionValue> index, ulong key, IEnumerable<ExtremeCombiDescriptionValue> combiDescriptions)
		{
			var idx = ExtremeCombiDescriptionBase(ref index);
			var isSuccess = true;
			foreach (var combiDescription in combiDescriptions)
			{
				isSuccess &= idx.Put(key, combiDescription);
			}

			return isSuccess;
		}

		private IEnumerable<ExtremeCombiDescriptionValue> RemoveCombiDescriptionByKeyBase(Perst.Index<ulong, ExtremeCombiDescriptionValue> index, uint key)
		{
			var idx = ExtremeCombiDescriptionBase(ref index);
			var removedValues = idx.Get(key, key);
			foreach (var v in removedValues)
			{
				idx.Remove(key, v);
			}

			return removedValues;
		}

		/// <summary>
		/// A range query returns values without their keys, so each value is removed under the key
		/// rebuilt from its own fields.
		/// </summary>
		private IEnumerable<ExtremeCombiDescriptionValue> RemoveCombiDescriptionByKeyRange(ref Perst.Index<ulong, ExtremeCombiDescriptionValue> index, ulong keyFrom, ulong keyTo)
		{
			var idx = ExtremeCombiDescriptionBase(ref index);
			var removedValues = idx.Get(keyFrom, keyTo);
			foreach (var v in removedValues)
			{
				var extremeKey = ExtremeKey.CreateKey(v.RcId, v.ModelItemId, v.ModelItemGuidId, v.TypeExtreme);
				idx.Remove(extremeKey, v);
			}

			return removedValues;
		}

		

		private IEnumerable<ExtremeCombiDescriptionValue> GetCombiDescriptionByKeyRange(ref Perst.Index<ulong, ExtremeCombiDescriptionValue> index, ulong keyFrom, ulong keyTo)
		{		
			return ExtremeCombiDescriptionBase(ref index).Get(keyFrom, keyTo);
		}

		#endregion

		#region Extremes operations...

		/// <summary>
		/// For each description, reuses a matching stored description or gives it a new ID. It then
		/// puts one value per description under the single key for this item and extreme type.
		/// </summary>
		private bool AddExtremesIndex(ref Perst.Index<ulong, ExtremeCombiDescriptionValue> index, int rcId, int modelItemId, Guid modelItemGuid, DangerousItem typeExtreme, IEnumerable<CombiDescription> combiDescriptions)
		{
			var ecdCollection = new List<ExtremeCombiDescriptionValue>();
			var ecdCollectionForAdd = new List<ExtremeCombiDescription>();
			var idForId = 0;
			var modelItemGuidId = Guid2Id(modelItemGuid);
			foreach (var combiDescription in combiDescriptions)
			{
				var extremeCombiDescriptionItems = new List<ExtremeCombiDescriptionItem>();
				foreach (var item in combiDescription.NonZeroCombiRules)
				{
					extremeCombiDescriptionItems.Add(new ExtremeCombiDescriptionItem(item.Lc.Id, item.LcCoeff));
				}

				var cd = new ExtremeCombiDescription(combiDescription.Id, extremeCombiDescriptionItems, GetLoadId(combiDescription), combiDescription.PhaseId, combiDescription.DescriptionType);
				var foundCD = FindCombiDescription(cd);

				if (foundCD == null)
				{
					// New IDs are consecutive from the first free one. Example: with stored IDs up
					// to 4, two unknown descriptions get 5 and 6.
					if (idForId < 1)
					{
						idForId = GetAvailableCombiDescriptionID();
					}

					cd.ID = idForId++;
					ecdCollectionForAdd.Add(cd);
					foundCD = cd;
				}

				// The caller's object receives the stored ID, so that later lookups by ID match.
				combiDescription.Id = foundCD.ID;
				// The sign marks the source: negative for a load case, positive otherwise, 0 with no
				// input; GetLoadId gives this value.
				ecdCollection.Add(new ExtremeCombiDescriptionValue(rcId, modelItemId, modelItemGuidId, typeExtreme, foundCD, GetLoadId(combiDescription)));
			}

			// Descriptions are stored before the values that refer to them.
			if (ecdCollectionForAdd.Count > 0)
			{
				AddCombiDescription(ecdCollectionForAdd);
			}

			// typeExtreme se uklada do klice, pouze se nema zapocitavat do unikatnosti (index je nastaven jako nonUnique)
			var key = ExtremeKey.CreateKey(rcId, modelItemId, modelItemGuidId, typeExtreme);
			return AddCombiDescriptionByKeyBase(ref index, key, ecdCollection);
		}

		private IEnumerable<CombiDescription> GetExtremesIndex(ref Perst.Index<ulong, ExtremeCombiDescriptionValue> index, int rcId, int modelItemId, Guid modelItemGuid, DangerousItem typeExtreme, IStructuralModel structuralModel)
		{
			var modelItemGuidId = Guid2Id(modelItemGuid);
			var key = ExtremeKey.CreateKey(rcId, modelItemId, modelItemGuidId, typeExtreme);
			var listExtremeCombiDescription = GetCombiDescriptionByKeyBase(ref index, key);
			var lstCombiDescription = new List<CombiDescription>();
			foreach (var ecd in listExtremeCombiDescription)
			{
				var cd = CreateCombiDescription(ecd, structuralModel, null);
				lstCombiDescription.Add(cd);
			}

			return lstCombiDescription;
		}

		/// <summary>
		/// Reads every extreme type of one item in a single range query, from the Min key to the
		/// Max key.
		/// </summary>
		private IDictionary<DangerousItem, IEnumerable<CombiDescription>> GetAllExtremesIndex(ref Perst.Index<ulong, ExtremeCombiDescriptionValue> index, int rcId, int modelItemId, Guid modelItemGuid, IStructuralModel structuralModel)
		{
			var modelItemGuidId = Guid2Id(modelItemGuid);
			var keyMin = ExtremeKey.CreateKey(rcId, modelItemId, modelItemGuidId, DangerousItem.Min);
			var keyMax = ExtremeKey.CreateKey(rcId, modelItemId, modelItemGuidId, DangerousItem.Max);
			var dctResult = new Dictionary<DangerousItem, IEnumerable<CombiDescription>>();
			var lstCombiDescription = new List<CombiDescription>();
			foreach (var cdv in GetCombiDescriptionByKeyRange(ref index, keyMin, keyMax))
			{
				// A list is created for a type only when that type has a value, so types with no
				// values are absent from the result.
				if (!dctResult.TryGetValue(cdv.TypeExtreme, out var lstByTypeExtreme))
				{
					lstByTypeExtreme = new List<CombiDescription>();
					dctResult.Add(cdv.TypeExtreme, lstByTypeExtreme);
				}

				// A description that appears under several extreme types is built only once. Each
				// later hit adds its type to DangerousItemList, and the same object goes into each
				// type's list. Example: description 12 under both Min and Max gives one object
				// with {Min, Max}, present in both lists.
				var cd = lstCombiDescription.FirstOrDefault(c => c.Id == cdv.CombiDescription.ID);
				if (cd == null)
				{
					cd = CreateCombiDescription(cdv, structuralModel, null);
					lstCombiDescription.Add(cd);
				}
				else
				{
					cd.DangerousItemList.Add(cdv.TypeExtreme);
				}

				(lstByTypeExtreme as List<CombiDescription>).Add(cd);
			}

			return dctResult;
		}
				
		/// <summary>
		/// Covers every model item id and GUID id of the result class, from zeros with Min up to
		/// UInt16.MaxValue and byte.MaxValue with Max.
		/// </summary>
		private void RemoveExtremesIndex(ref Perst.Index<ulong, ExtremeCombiDescriptionValue> index, int rcId)
		{
			var keyMin = ExtremeKey.CreateKey(rcId, 0, 0, DangerousItem.Min);
			var keyMax = ExtremeKey.CreateKey(rcId, UInt16.MaxValue, byte.MaxValue, DangerousItem.Max);
			var removedValues = RemoveCombiDescriptionByKeyRange(ref index, keyMin, keyMax);
		}

		#endregion

		/// <summary>
		/// The load id comes from the value record, not from the stored description, and the
		/// value's extreme type is added to the result.
		/// </summary>
		private CombiDescription CreateCombiDescription(ExtremeCombiDescriptionValue cdv, IStructuralModel structuralModel, IList<ILoadCase> loadCases)
		{
			var combiDescription = CreateCombiDescriptionBase(cdv.CombiDescription, cdv.LoadId, structuralModel, loadCases);
            combiDescription.DangerousItemList.Add(cdv.TypeExtreme);
			return combiDescription;
        }

		/// <summary>
		/// Works out the signed source id. For a combination result, the inner CombiInput is used
		/// instead of the result itself. Example: load case 3 gives -3, another input with Id 3
		/// gives 3, and no input gives 0.
		/// </summary>
		private int GetLoadId(CombiDescription cd)
		{
			var loadId = 0;
			if (cd.CombinationInput != null)
			{
				if (cd.CombinationInput is ICombiResult)
				{
					ICombiInput ci = (cd.CombinationInput as ICombiResult).CombiInput;
					if (ci != null)
					{
						loadId = ci.Id * (ci is ILoadCase ? -1 : 1);
					}
				}
				else
				{
					loadId = cd.CombinationInput.Id * (cd.CombinationInput is ILoadCase ? -1 : 1);
				}
			}			

			return loadId;
		}

		private CombiDescription CreateCombiDescription(ExtremeCombiDescription ecd, IStructuralModel structuralModel, IList<ILoadCase> loadCases)
		{	
			return CreateCombiDescriptionBase(ecd, ecd.LoadId, structuralModel, loadCases);
		}

		/// <summary>
		/// Reverses GetLoadId: a positive id is looked up among the combination inputs, and a zero
		/// or negative id is looked up by its absolute value among the load cases. A missing
		/// element leaves CombinationInput null.
		/// </summary>
		private CombiDescription CreateCombiDescriptionBase(ExtremeCombiDescription ecd, int combiInputId, IStructuralModel structuralModel, IList<ILoadCase> loadCases)
		{
			var combiInputContainer = structuralModel.ContainerStorage.GetContainer<ICombiInput>();
			var loadCaseContainer = structuralModel.ContainerStorage.GetContainer<ILoadCase>();
			var combiDescription = new CombiDescription();
			combiDescription.Id = ecd.ID;
			if (combiInputId > 0)
			{
				combiInputContainer.GetElements().TryGetValue(combiInputId, out var combiInput);
				combiDescription.CombinationInput = combiInput;
				combiDescription.CombinationInputPrint = combiInput;
			}
			else
			{
				loadCaseContainer.GetElements().TryGetValue(Math.Abs(combiInputId), out var loadInput);
				combiDescription.CombinationInput = loadInput;
				combiDescription.CombinationInputPrint = loadInput;
			}

			combiDescription.PhaseId = ecd.StageId;
			combiDescription.DescriptionType = ecd.DescriptionType;

			var loadCaseMap = GetLoadCaseMap(structuralModel);
			// Each stored rule becomes a coefficient carrying the load case's current position and
			// object. Rules whose load case is no longer in the model are skipped.
			foreach (var item in ecd.Items)
			{
				if (loadCaseMap.TryGetValue(item.LcID, out var tmp))
				{
					combiDescription.CombiRule.Add(new CombiCoefficient((float)item.Coeff,  tmp.Item1, tmp.Item2));
                }
			}

			return combiDescription;
		}

		/// <summary>
		/// Maps each load case Id to its zero-based position in the container's enumeration order,
		/// together with the load case object. Example: Ids 5, 2 and 9 in that order give 5→0, 2→1
		/// and 9→2.
		/// </summary>
		private IDictionary<int, Tuple<int, ILoadCase>> GetLoadCaseMap(IStructuralModel structuralModel)
		{
			var loadCaseContainer = structuralModel.ContainerStorage.GetContainer<ILoadCase>();
			if (loadCaseMap != null)
			{
				// The cache is kept only while it still matches the load cases and their order.
				var isCurrent = loadCaseMap.Count == loadCaseContainer.GetElements().Count();
				var position = 0;
				foreach (var lcById in loadCaseContainer.GetElements())
				{
					if (!isCurrent)
					{
						break;
					}
					// Item2 is compared by reference, so a model holding different load case
					// objects forces a rebuild even when the Ids match.
					isCurrent = loadCaseMap.TryGetValue(lcById.Value.Id, out var cached) && cached.Item1 == position++ && cached.Item2 == lcById.Value;
				}
				if (isCurrent)
				{
					return loadCaseMap;
				}
			}

			// A new dictionary replaces the old one, so a map returned earlier to a caller is not
			// changed.
			loadCaseMap = new Dictionary<int, Tuple<int, ILoadCase>>();
			var order = 0;
			foreach (var lcById in loadCaseContainer.GetElements())
			{
				loadCaseMap.Add(lcById.Value.Id, new Tuple<int, ILoadCase>(order++, lcById.Value));
            }

			return loadCaseMap;
        }

		/// <summary>
		/// Unknown GUIDs get the highest id plus one, starting at 1. Modify marks the guids change
		/// for saving.
		/// </summary>
		private int Guid2Id(Guid guid)
		{
			if (!guidMap.TryGetValue(guid, out int id))
			{
				id = 1;
				if (guids.Any())
				{
					// Uses the largest key rather than the count, so a new id never collides with
					// an existing one. Example: keys {1, 2, 5} give 6.
					id = guids.Keys.Max() + 1;
                }
				guids.Add(id, guid);
				guidMap.Add(guid, id);
				this.Modify();
            }

			return id;
		}

		private Guid Id2Guid(int id)
		{
			// An id that is not in guids gives Guid.Empty.
			if (!guids.TryGetValue(id, out var guid))
			{
				guid = Guid.Empty;
			}

			return guid;
		}

        #endregion

        #endregion
    }    
}
