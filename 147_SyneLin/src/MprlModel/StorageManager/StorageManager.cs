/*
 * Hands out storage back ends through a lazily built, process-wide singleton. The first read of
 * Instance runs the private constructor, which loads the conversion-table index once.
 * GetStorageByType then builds a storage of the requested kind, gives it that index, loads it and
 * caches it by type under a static lock, so later calls for the same type return the same object.
 * GetStorage routes through the static DefaultStorageType, and CloseAll closes and forgets every
 * cached storage.
 */
using SyneLin.MprlModel.Tables.Access;
using SyneLin.MprlModelEF;
using PrideZa.Diagnostics;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;

namespace SyneLin.MprlModel.StorageManager
{
  public class StorageManager
  {
    /// <summary>
    /// A Lazy built with only a factory uses the thread-safe default mode, so the private
    /// constructor runs once even when several threads read Instance at the same time.
    /// </summary>
    static StorageManager()
    {
      storageManagerLazy = new Lazy<StorageManager>(() => new StorageManager());
      // EntityFramework is the starting default; because the field is static, setting
      // DefaultStorageType changes what GetStorage returns for every caller from then on.
      defaultStorageType = StorageType.EntityFramework;
    }

    #region CTOR

    /// <summary>
    /// Private so that Instance is the only way to get an object. The cache must exist before any
    /// GetStorageByType call, and the conversion index read here is shared by every storage built
    /// later.
    /// </summary>
    private StorageManager()
    {
      // Init the logger
      ideaLogger = PrideZa.Diagnostics.IdeaDiagnostics.GetLogger("mprlmodel.storagemgr");
      storageCache = new Dictionary<StorageType, IStorage>();
      ReadConversionTables();
    }

    /// <summary>
    /// Loads MPRL conversion tables from XML file.
    /// </summary>
    private void ReadConversionTables()
    {
      // The index file name from settings (ConversionTables\Index.txt by default) is resolved
      // against the directory of the assembly holding this type, or against the app domain base
      // directory when no assembly is found. A missing file yields an empty index rather than an
      // error, because Load checks File.Exists first.
      string inxFilename = string.Empty;
      //Get directory of this assembly
      Assembly _assembly = Assembly.GetAssembly(GetType());
      if (_assembly != null)
      {
        FileInfo fi = new FileInfo(_assembly.Location);
        // Set the default value
        inxFilename = Path.Combine(fi.DirectoryName, MprlService.Properties.Settings.Default.ConversionTablesIndex);
      }
      else
      {
        inxFilename = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, MprlService.Properties.Settings.Default.ConversionTablesIndex);
      }

      convTablesInx = MprlService.ConversionTable.MprlConversionTablesIndex.Load(inxFilename);
    }

    #endregion

    #region Fields

    private static Lazy<StorageManager> storageManagerLazy;

    /// <summary>
    /// Holds one storage per StorageType. An entry is added only after its Load returns, so a load
    /// that throws leaves no entry and the next call for that type tries again.
    /// </summary>
    private IDictionary<StorageType, IStorage> storageCache;
    private static StorageType defaultStorageType;
    /// <summary>
    /// Guards storageCache in GetStorageByType. Monitor is reentrant, which lets the
    /// PerstAxisCatalog case call back into GetStorageByType on the same thread without blocking.
    /// </summary>
    private static readonly object padlock = new object();
    /// <summary>
    /// Sets how long GetStorageByType waits for padlock before giving up with a TimeoutException.
    /// </summary>
    private static readonly TimeSpan ResponseTimeout = TimeSpan.FromSeconds(30);
    private SyneLin.MprlService.ConversionTable.IMprlConversionTablesIndex convTablesInx;
    private readonly PrideZa.Diagnostics.IIdeaLogger ideaLogger;
    #endregion

    #region Properties

    public static StorageType DefaultStorageType
    {
      get { return defaultStorageType; }
      set { defaultStorageType = value; }
    }

    /// <summary>
    /// Gets the storage manager singleton.
    /// </summary>
    /// <value>The instance.</value>
    public static StorageManager Instance => storageManagerLazy.Value;

    #endregion

    #region Methods
    /// <summary>
    /// Getting default storage
    /// </summary>
    /// <returns>Default storage</returns>  
    public IStorage GetStorage()
    {
      return GetStorageByType(DefaultStorageType);
    }

    public MprlService.ConversionTable.IMprlConversionTablesIndex GetMprlConversionTables()
    {
      return convTablesInx;
    }

    /// <summary>
    /// Gets the storage determined by type.
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    /// <exception cref="System.TimeoutException"></exception>
    public IStorage GetStorageByType(StorageType type, string DBFileName = null, object customParam = null)
    {
      // Log
      ideaLogger.LogTrace($"GetStorageByType(type = {type}, DBFileName = {(DBFileName != null ? $"'{DBFileName}'" : "null")}).");
      // Stays false unless TryEnter actually acquires the lock, so the finally block exits the
      // monitor only when this call holds it.
      bool lockTaken = false;

      try
      {
        // Lock
        ideaLogger.LogTrace("Waiting for the lock...");
        // Waits up to 30 seconds. The ref overload sets lockTaken correctly even if the wait is
        // interrupted by an exception.
        Monitor.TryEnter(padlock, ResponseTimeout, ref lockTaken);

        if (lockTaken)
        {
          ideaLogger.LogTrace($"Lock acquired.");

          // On a cache hit DBFileName and customParam are ignored: the storage built by the first
          // call for this type is returned, whatever path is passed now.
          if (storageCache.ContainsKey(type))
          {
            ideaLogger.LogTrace($"GetStorageByType : Storage cache contains key {type}, getting and returning storage...");

            storageCache.TryGetValue(type, out var storage);

            return storage;
          }
          else
          {
            switch (type)
            {
              case StorageType.Xaml:
                using (var perfTran = ideaLogger.StartPerformanceTransaction("mprl.open.xaml"))
                {
                  ideaLogger.LogDebug("GetStorageByType : Creating XamlStorage...");

                  var xamlStorage = new XamlStorage();

                  // Check if the database filename was not provided and try to construct one if it was not.
                  if (string.IsNullOrEmpty(DBFileName))
                  {
                    // Only a null or empty name gets the default MprlData.xml in the app domain
                    // base directory.
                    DBFileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MprlData.xml");
                    ideaLogger.LogDebug($"GetStorageByType : DB filename evaluated to '{DBFileName}'.");
                  }

                  xamlStorage.Path = DBFileName;

                  ideaLogger.LogDebug($"GetStorageByType : Storage path set to '{xamlStorage.Path}'.");

                  xamlStorage.ConversionTables = convTablesInx;
                  xamlStorage.Load(true);

                  ideaLogger.LogDebug("Adding storage to cache.");
                  storageCache.Add(type, xamlStorage);

                  return xamlStorage;
                }
              case StorageType.XamlUser:
                using (var perfTran = ideaLogger.StartPerformanceTransaction("mprl.open.xamluser"))
                {
                  ideaLogger.LogDebug("GetStorageByType : Creating user tables XamlStorage...");

                  var xamlStorage = new XamlStorage();

                  // Unlike the Xaml case, only null selects the default path here; an empty string
                  // is assigned as the path unchanged.
                  if (DBFileName != null)
                  {
                    xamlStorage.Path = DBFileName;
                  }
                  else
                  {
                    // With the default setting this is SYNELIN_MPRL\UserMprlDataV4.xml under the
                    // LocalApplicationData folder.
                    string userMprlDataFileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SYNELIN_MPRL", MprlService.Properties.Settings.Default.XamlMprlUserTablesFileName);
                    ideaLogger.LogDebug($"GetStorageByType : User profile Mprl tables path evaluated to '{userMprlDataFileName}'.");
                    xamlStorage.Path = userMprlDataFileName;
                  }

                  ideaLogger.LogDebug($"GetStorageByType : Storage path set to '{xamlStorage.Path}'.");

                  xamlStorage.ConversionTables = convTablesInx;

                  try
                  {
                    xamlStorage.Load(true);
                  }
                  catch (Exception e)
                  {
                    // Attaching the path to Exception.Data and rethrowing with a bare throw keeps
                    // the original stack trace. It also lets callers report which user file failed
                    // to load.
                    e.Data["filename"] = xamlStorage.Path;
                    throw;
                  }

                  ideaLogger.LogDebug($"GetStorageByType : Adding storage '{type}' to cache.");
                  storageCache.Add(type, xamlStorage);

                  return xamlStorage;
                }
              case StorageType.EntityFramework:
                using (var perfTran = ideaLogger.StartPerformanceTransaction("mprl.open.entityframework"))
                {
                  ideaLogger.LogDebug($"Creating MPRL EntityFramework storage");

                  // Check if the database filename was not provided and try to construct one if it was not.
                  if (string.IsNullOrEmpty(DBFileName))
                  {
                    // When no name is given, the default MprlData.sqlite is looked for next to
                    // this assembly, falling back to the app domain base directory.
                    Assembly _assembly = Assembly.GetAssembly(GetType());
                    if (_assembly != null)
                    {
                      FileInfo fi = new FileInfo(_assembly.Location);
                      DBFileName = Path.Combine(fi.DirectoryName, "MprlData.sqlite");
                      ideaLogger.LogDebug($"GetStorageByType : DB filename evaluated to '{DBFileName}'.");
                    }
                    else
                    {
                      DBFileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MprlData.sqlite");
                      ideaLogger.LogDebug($"GetStorageByType : DB filename evaluated to '{DBFileName}'.");
                    }
                  }

                  // Any name not ending in sqlite is replaced. For example, mprl.db becomes
                  // MprlData.sqlite in the app domain base directory, not the assembly directory.
                  // The default EndsWith is case-sensitive, so a name ending in SQLITE is replaced
                  // too.
                  if (!DBFileName.EndsWith("sqlite")) //it should be a Sqlite database in any case
                  {
                    ideaLogger.LogWarning($"GetStorageByType : DB filename was se to {DBFileName} which does not seems to be SQLite database, changing to default");
                    DBFileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MprlData.sqlite");
                  }

                  var efStorage = new EntityFrameworkStorage();
                  efStorage.Path = DBFileName;
                  ideaLogger.LogDebug($"GetStorageByType : Storage path set to '{efStorage.Path}'.");
                  efStorage.ConversionTables = convTablesInx;
                  efStorage.Load(true);
                  ideaLogger.LogDebug("Adding storage to cache.");
                  storageCache.Add(type, efStorage);
                  return efStorage;
                }
              case StorageType.PerstAxisCatalog:
                //EntityFramework storage is required to get data out of CompanyLibrary, get it first
                ideaLogger.LogDebug("Creating Axis PerstStorage...");
                // This nested call re-enters padlock on the same thread and returns the cached
                // EntityFramework storage, creating and caching it first if needed. The EF storage
                // is therefore opened with its default path regardless of the DBFileName passed
                // here.
                IStorage perstStorage = Instance.GetStorageByType(StorageType.EntityFramework);
                // The axis catalog type is created by name, ignoring case, from
                // SyneLin.MprlModelElroLia.dll beside the executing assembly. Unlike the other
                // cases, Load is not called; Initialize receives the EF storage and customParam
                // instead.
                IStorage axisStorage = (IStorage)(Assembly.LoadFrom(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "SyneLin.MprlModelElroLia.dll")).CreateInstance("SyneLin.MprlModel.StorageManager.AxisCatalogStorage", true));

                (axisStorage as IAxisCatalogStorage).Initialize(perstStorage, customParam);

                axisStorage.ConversionTables = convTablesInx;
                ideaLogger.LogTrace("Adding storage to cache.");
                storageCache.Add(type, axisStorage);

                return axisStorage;
              // Any other StorageType value gets a XamlStorage. Its default file is the
              // XamlDatabaseFile setting (MprlData.xml unless configured otherwise) in the app
              // domain base directory, and only a null DBFileName selects that default.
              default:
                ideaLogger.LogDebug("Creating default XamlStorage...");

                var defaultXamlStorage = new XamlStorage();

                if (DBFileName != null)
                {
                  defaultXamlStorage.Path = DBFileName;
                }
                else
                {
                  defaultXamlStorage.Path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, MprlService.Properties.Settings.Default.XamlDatabaseFile);
                  ideaLogger.LogTrace("Storage path evaluated relative to the curent domain direcotry to '" + defaultXamlStorage.Path + "'.");
                }

                ideaLogger.LogDebug("Storage path set to '" + defaultXamlStorage.Path + "'.");

                defaultXamlStorage.ConversionTables = convTablesInx;
                defaultXamlStorage.Load(true);

                ideaLogger.LogTrace("Adding storage to cache.");
                storageCache.Add(type, defaultXamlStorage);

                return defaultXamlStorage;
            }
          }
        }
        else
          throw new TimeoutException("Lock waiting failed with timeout");
      }
      finally
      {
        // Exits only when TryEnter succeeded. Calling Monitor.Exit without owning the lock would
        // throw SynchronizationLockException and hide the original exception.
        if (lockTaken)
        {
          ideaLogger.LogTrace("Releasing the lock.");
          Monitor.Exit(padlock);
        }
      }
    }

    /// <summary>
    /// Closes each cached storage and empties the cache, so the next GetStorageByType for any type
    /// builds and loads a fresh storage.
    /// </summary>
    public void CloseAll()
    {
      foreach (var item in storageCache.Values)
      {
        item.Close();
      }

      storageCache.Clear();
    }
    #endregion
  }
}
