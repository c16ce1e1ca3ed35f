/*
 * Serves user-defined internal forces of 1D members per load case from a cache kept in a database
 * file in the model's working directory. The constructor checks whether that file exists, prepares
 * a lazily opened storage and subscribes to UserDefinedForcesChanged. The first query runs
 * Initialize, which fills the storage from the calculator's results. GetInternalForcesOnItem then
 * reads the cached values per position and recalculates them when the requested positions differ.
 * A change to a load case carrying an IUserDefinedInternalForces attribute makes Clear dispose the
 * storage and delete the file.
 */
using GALVENO.DataModel;
using GALVENO.Geometry2D;
using GALVENO.StructModel.Structure;
using SyneLin.BriviDex;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace GALVENO.StructModel.Loading
{
	[BriviDexIgnoreClass]
	public class UserDefinedInternalForcesProvider : IUserDefinedInternalForcesProvider, IDisposable
	{
		public const string UserDefinedInternalForcesDbName = "UserDefinedInternalForces.db";

		private bool disposed = false;

		/// <summary>
		/// Set by the check in the constructor and by the lazy factory once the storage is opened.
		/// Close recreates the lazy and Clear deletes the file only when it is true, and change
		/// events are ignored while it is false.
		/// </summary>
		private bool isUserDefinedInternalForcesDbExisting = false;

		private Lazy<UserDefinedInternalForcesStorage> lazyUserDefinedInternalForcesStorage = null;

		private IStructuralModel structModel = null;

		private UserDefinedInternalForcesCalculator calculator = null;

		public UserDefinedInternalForcesProvider(IStructuralModel structModel)
		{
			this.structModel = structModel;
			calculator = new UserDefinedInternalForcesCalculator(this.structModel);
			// structModel has to be assigned first, because the file name is built from its
			// WorkingDirectory.
			isUserDefinedInternalForcesDbExisting = GetIsUserDefinedInternalForcesDbExisting();
			CreateLazyUserDefinedInternalForcesStorage();
			BindObservers();
		}

		internal UserDefinedInternalForcesStorage Storage
		{
			get
			{
				// The first access runs the factory, which opens the storage for the database file
				// and marks the file as existing.
				return lazyUserDefinedInternalForcesStorage.Value;
			}
		}

		/// <summary>
		/// Indication about existing any internal forces defined by user.
		/// </summary>
		public bool IsAny
		{
			get
			{
				Initialize();
				return Storage.IsAnyMember1DCache();
			}
		}

		public bool IsAnyOnItem(IModelItem item)
		{
			// Only IMember1D items can carry data; any other item returns false without touching
			// the storage.
			if (!(item is IMember1D))
			{
				return false;
			}

			Initialize();

			ItemStateData memberState = Storage.GetMember1DState(item.Id);
			if (memberState == null)
			{
				return false;
			}

			return memberState.AnyData;
		}

		public IEnumerable<KeyValuePair<double, int>> GetAdvancedPositionOnItem(IModelItem item)
		{
			if (IsAnyOnItem(item))
			{
				UserDefinedInternalForcesItemCache cache = Storage.GetMember1DCache(item.Id);
				if (cache != null)
				{
					return cache.AdvancedPosition;
				}
			}

			return null;
		}

		/// <summary>
		/// Gets values of internal forces on 1D member for given load case.
		/// We have to deal with LC because we have load case overriding in some cases
		/// e.g. Load combinations.
		/// </summary>
		/// <param name="item">1D member.</param>
		/// <param name="loadCase">Load case.</param>
		/// <param name="position">Positions of input 1D member in percentual vector <0,1>.</param>
		/// <returns>Returns values of internal forces.</returns>
		public double[] GetInternalForcesOnItem(IModelItem item, ILoadCase loadCase, IList<double> position, out bool[] replace)
		{
			int countPosistion = position.Count;

			// Results are laid out position by position, with each position's values written one
			// after another. With six values per position and 3 positions there are 18 slots, and
			// the second position starts at index 6.
			replace = new bool[6 * countPosistion];

			double[] result = new double[6 * countPosistion];

			bool noCache = true;

			if (IsAnyOnItem(item))
			{
				UserDefinedInternalForcesItemCache cache = Storage.GetMember1DCache(item.Id);
				if (cache != null)
				{
					// If any load case still has null Forces, the whole member cache is
					// recalculated for the requested positions.
					if (cache.LcValues.Any(val => val.Forces == null))
					{
						cache.RecalculateForcesForPositions(position);
					}

					UserDefinedInternalForcesItemLoadCache loadCacheForces = cache[loadCase.Id];
					if (loadCacheForces != null && loadCacheForces.Forces.Any())
					{
						if (loadCacheForces.Forces.Count() != countPosistion)
						{
							cache.RecalculateForcesForPositions(position);
						}

						// The count is checked again after a possible recalculation; if it still
						// differs, the zero fallback below is used.
						if (loadCacheForces.Forces.Count() == countPosistion)
						{
							bool repos = true;
							int index = 0;
							foreach (UserDefinedInternalForcesItemLoadValuesCache pos in loadCacheForces.Forces)
							{
								// Stored positions have to match the requested ones in order,
								// within 0.0001, and the first mismatch triggers one recalculation
								// before the values are read.
								if (!pos.Position.IsEqual(position[index], 0.0001))
								{
									repos = false;
									break;
								}
								index++;
							}

							if (!repos)
							{
								cache.RecalculateForcesForPositions(position);
							}

							noCache = false;
							index = 0;
							foreach (UserDefinedInternalForcesItemLoadValuesCache pos in loadCacheForces.Forces)
							{
								bool[] repl = pos.Replace;
								int indexRepl = 0;
								foreach (double val in pos.Values)
								{
									result[index] = val;
									replace[index] = repl[indexRepl];
									index++;
									indexRepl++;
								}
							}
						}
					}
				}
			}

			if (noCache)
			{
				// Nothing is cached for this member and load case, so every slot is 0 and every
				// replace flag is false.
				for (int index = 0; index < (countPosistion * 6); index++)
				{
					result[index] = 0;
					replace[index] = false;
				}
			}

			return result;
		}

		public void Close()
		{
			// Disposes an opened storage. Because the factory sets the existence flag, any storage
			// that was opened gets a fresh lazy, so a later query reopens the file.
			if (lazyUserDefinedInternalForcesStorage.IsValueCreated)
			{
				lazyUserDefinedInternalForcesStorage.Value.Dispose();
			}

			if (isUserDefinedInternalForcesDbExisting)
			{
				CreateLazyUserDefinedInternalForcesStorage();
			}
		}

		public void Clear()
		{
			if (lazyUserDefinedInternalForcesStorage.IsValueCreated)
			{
				lazyUserDefinedInternalForcesStorage.Value.Dispose();
			}

			if (isUserDefinedInternalForcesDbExisting)
			{
				// After the file is deleted, the flag is reset and a new lazy is made, so the next
				// query opens a new storage for the same file name.
				File.Delete(GetUserDefinedInternalForcesDbFileName());
				isUserDefinedInternalForcesDbExisting = false;
				CreateLazyUserDefinedInternalForcesStorage();
			}
		}

		#region IDispose

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected void Dispose(bool disposing)
		{
			if (!this.disposed)
			{
				if (disposing)
				{
					if ((lazyUserDefinedInternalForcesStorage != null) && (lazyUserDefinedInternalForcesStorage.IsValueCreated))
					{
						lazyUserDefinedInternalForcesStorage.Value.Dispose();
						lazyUserDefinedInternalForcesStorage = null;
					}

					// Has to run before structModel is set to null, because it reads
					// structModel.ModelChanges.
					UnBindObservers();
					structModel = null;
				}
				this.disposed = true;
			}
		}
		#endregion

		private void CreateLazyUserDefinedInternalForcesStorage()
		{
			lazyUserDefinedInternalForcesStorage = new Lazy<UserDefinedInternalForcesStorage>(() =>
			{
				// Opened with the file name and 32, and the existence flag is set only after this
				// call returns.
				UserDefinedInternalForcesStorage storage = UserDefinedInternalForcesStorage.GetUserDefinedInternalForcesStorage(
					GetUserDefinedInternalForcesDbFileName(),
					32);

				isUserDefinedInternalForcesDbExisting = true;

				return storage;
			});
		}

		private string GetUserDefinedInternalForcesDbFileName()
		{
			return Path.Combine(structModel.WorkingDirectory, UserDefinedInternalForcesDbName);
		}

		internal bool GetIsUserDefinedInternalForcesDbExisting()
		{
			return File.Exists(GetUserDefinedInternalForcesDbFileName());
		}

		#region ModelObserver

		private void BindObservers()
		{
			var changes = structModel.ModelChanges;

			// When the model has no change source, the provider stays unsubscribed and its cache
			// is never invalidated by events.
			if (changes == null)
			{
				return;
			}
			changes.UserDefinedForcesChanged += OnUserDefinedForcesChanged;
		}

		private void UnBindObservers()
		{
			var changes = structModel.ModelChanges;

			if (changes == null)
			{
				return;
			}
			changes.UserDefinedForcesChanged -= OnUserDefinedForcesChanged;
		}

		protected void OnUserDefinedForcesChanged(IEnumerable<IChangedItemRecord> changes)
		{
			UpdateStorage(changes);
		}

		#endregion ModelObserver

		#region Storage

		private void UpdateStorage(IEnumerable<IChangedItemRecord> changes)
		{
			// Without an existing database there is no cache to invalidate.
			if (isUserDefinedInternalForcesDbExisting)
			{
				IEnumerable<IUserDefinedInternalForces> val = GetUserDefinedForcesFrom(changes);
				if (val == null || !val.Any())
				{
					return;
				}

				Clear(); // we do not update partially in case of any change
			}
		}

		private IEnumerable<IUserDefinedInternalForces> GetUserDefinedForcesFrom(IEnumerable<IChangedItemRecord> changes)
		{
			if (changes == null)
			{
				return null;
			}

			Guid lcGuid = typeof(ILoadCase).GUID;

			List<IUserDefinedInternalForces> result = new List<IUserDefinedInternalForces>();

			// Only records whose container GUID is that of the ILoadCase type count. Distinct
			// drops duplicate records, ids that are not found in the load case container are
			// skipped, and the result is an empty list when nothing matches.
			foreach (var val in changes.Distinct())
			{
				if (val.ContainerId == lcGuid && structModel.ContainerStorage.GetContainer<ILoadCase>().GetElements().TryGetValue(val.ModelItemId, out ILoadCase lc))
				{
					IUserDefinedInternalForces caseVal = (lc as IMemberAttributes).GetAttribute<IUserDefinedInternalForces>();
					if (caseVal != null)
					{
						result.Add(caseVal);
					}
				}
			}
			return result;
		}

		#endregion Storage

		#region CacheCalculation

		private void Initialize()
		{
			// Runs only while Storage.Initialized is false, and that flag is set after every
			// member from the calculator has been stored.
			if (!Storage.Initialized)
			{
				foreach (var memberData in calculator.Initialize())
				{
					// Each member returned by the calculator gets a state entry and a cache that
					// holds one load case cache per load case.
					Storage.AddMember1DState(new ItemStateData(memberData.item.Id, true), out _);
					UserDefinedInternalForcesItemCache cachePartMemb = new UserDefinedInternalForcesItemCache(memberData.item.Id);
					foreach (var loadCaseData in memberData.lcs)
					{
						UserDefinedInternalForcesItemLoadCache cachePartLc = new UserDefinedInternalForcesItemLoadCache(loadCaseData.lc.Id, null);
						foreach (var valueData in loadCaseData.listData)
						{
							ItemName valueName = valueData.valueName;
							// Polygon data is copied as position-value pairs, parabola data keeps
							// its begin, span and end values with LenghtItem, and any other value
							// kind is not cached.
							if (valueData is ItemValueDataPolygon)
							{
								ItemValueDataPolygon polygonData = valueData as ItemValueDataPolygon;

								UserDefinedInternalForcesInputForceValuesPolygonCache cachePartPoly = new UserDefinedInternalForcesInputForceValuesPolygonCache(valueName, valueData.replace);

								List<KeyValuePair<double, double>> cachePartPolyValues = new List<KeyValuePair<double, double>>();
								foreach (var point in polygonData.values)
								{
									cachePartPolyValues.Add(new KeyValuePair<double, double>(point.Item1, point.Item2));
								}

								cachePartPoly.Values = cachePartPolyValues;
								cachePartLc.AddInputForces(cachePartPoly);
							}
							else if (valueData is ItemValueDataParabola)
							{
								ItemValueDataParabola parabolaData = valueData as ItemValueDataParabola;

								UserDefinedInternalForcesInputForceValuesParabolaCache cachePartPara = new UserDefinedInternalForcesInputForceValuesParabolaCache(
									valueName, valueData.replace, parabolaData.BeginValue, parabolaData.SpanValue, parabolaData.EndValue, parabolaData.LenghtItem);
								cachePartLc.AddInputForces(cachePartPara);
							}
						}

						cachePartMemb.AddLcValue(cachePartLc);
					}
					Storage.AddMember1DCache(cachePartMemb, out _);
				}

				Storage.Initialized = true;
			}
		}

		#endregion CacheCalculation
	}
}
