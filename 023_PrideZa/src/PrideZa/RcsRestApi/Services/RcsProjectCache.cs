/*
 * Keeps open RCS projects in memory, each held by its own IRcsController and keyed by a freshly
 * generated Guid. Projects come from a file path, an OpenModel object or a MemoryStream, and all
 * three routes go through the private OpenProject, which creates a controller, runs the opener,
 * and stores and activates the controller only when the opener reports success. Lookups, opens,
 * releases and disposal read or write the dictionary under cacheLock. Exporting a project goes
 * through a temp file in the application temp directory, which is deleted afterwards, and
 * disposing the cache disposes every stored controller.
 */
using PrideZa.Diagnostics;
using PrideZa.Api.RCS;
using System.IO;
using System.Collections.Generic;
using PrideZa.IOM.VersionManager;
using System.Xml.Serialization;
using SyneLin.OpenModel;
using GALVENO.Common;
using System;    

namespace PrideZa.RcsRestApi.Services
{
  public class RcsProjectCache : IRcsProjectCache, IDisposable
  {
    private readonly IIdeaLogger logger;

    /// <summary>
    /// Produces a new controller for every open attempt, so no controller is shared between
    /// projects.
    /// </summary>
    private readonly IRcsControllerFactory rcsFactory;

    /// <summary>
    /// Plain dictionary guarded by cacheLock; every open, lookup and release reads or writes it
    /// under that lock.
    /// </summary>
    private Dictionary<Guid, IRcsController> cache;

    private readonly object cacheLock = new();

    /// <summary>
    /// Upgrades OpenModel XML text before it is deserialized in OpenFromMemoryStream; it is built
    /// in the constructor, not injected.
    /// </summary>
    private readonly IIOMVersionManager upgradeModelService;

    /// <summary>
    /// The active project id.
    /// </summary>
    public Guid ActiveProjectId { get; private set; }

        /// <summary>
        /// Supplies the temp directory used by GetProjectTempFileName.
        /// </summary>
        private readonly IAppSettings appSettings;
        /// <summary>
        /// Makes Dispose(bool) run its cleanup once; later calls do nothing.
        /// </summary>
        private bool disposedValue;

        /// <summary>
        /// Constructor
        /// </summary>
        public RcsProjectCache(IIdeaLogger logger, IRcsControllerFactory factory, IAppSettings appSettings)
        {
            this.logger = logger;
            rcsFactory = factory;
            this.appSettings = appSettings;
            cache = new();
            upgradeModelService = new IOMVersionManager();
            // Guid.Empty means "no active project", which GetActiveProjectController tests for.
            ActiveProjectId = Guid.Empty;
        }

        /// <summary>
        /// Open a specified file
        /// </summary>
        /// <param name="path">The path to the project file</param>
        /// <returns>GUID of the project</returns>
        public Guid OpenProject(string path)
    {            
      // The opener returns the controller's success flag; false makes OpenProject throw
      // InvalidDataException before anything is cached.
      return OpenProject((controller) => 
      {
        return controller.OpenIdeaProject(path);
      });            
    }        

    /// <summary>
    /// Import model from IdeaOpenModel (OM)
    /// </summary>
    /// <param name="model">IdeaOpenModel model</param>
    /// <returns>GUID of the project</returns>
    public Guid OpenProjectOpenModel(OpenModel model)
    {      
      return OpenProject((controller) => 
      {        
        // The out value is discarded; only the success flag decides whether the project is cached.
        var success = controller.OpenIdeaProjectFromIdeaOpenModel(model, "OpenModel", out _);        
        return success;
      });            
    }

    /// <summary>
    /// Open project in the memory stream
    /// </summary>
    /// <param name="stream">Stream with the project data</param>
    /// <param name="fileExtension">Extension of the project file</param>
    /// <returns>GUID of the project</returns>
    public Guid OpenProjectMemoryStream(MemoryStream stream, string fileExtension)
    {      
      return OpenProject((controller) =>
      {
        return OpenFromMemoryStream(controller, stream, fileExtension);
      });
    }

    /// <summary>
    /// Get Controller from  Rcs project cache
    /// </summary>
    /// <param name="projectId">GUID of the project</param>
    /// <returns>Controller</returns>
    public IRcsController GetController(Guid projectId)
    {
      lock (cacheLock)
      {
        // An unknown id throws KeyNotFoundException; in BaseRcsController.ExecuteWithLog that
        // exception becomes a 400 response carrying its message.
        if (cache.ContainsKey(projectId))
        {
          return cache[projectId];
        } 
        else
        {
          logger.LogDebug("Project id '{ProjectId}' is not stored in cache", projectId);
          throw new KeyNotFoundException($"Project Id '{projectId}' is not stored in cache.");
        }
      }
    }

        /// <summary>
        /// Get controller with active project
        /// </summary>
        /// <returns> Controller</returns>
        public IRcsController GetActiveProjectController()
        {
            // ActiveProjectId is Empty from construction until the first successful open, and
            // again after any release.
            if (ActiveProjectId != Guid.Empty)
            {
                return GetController(ActiveProjectId);
            } 
            else
            {
                logger.LogDebug("There is no active project set");
                throw new InvalidOperationException("There is no active project set.");
            }                        
        }

        /// <summary>
        /// Get Controller from  Rcs project cache asynchronously
        /// </summary>
        /// <param name="projectId">GUID of the project</param>
        /// <returns>Task with IRcsController</returns>
        public async Task<IRcsController> GetControllerAsync(Guid projectId)
    {
      // The lookup runs synchronously; Task.FromResult hands back an already completed task, so
      // the await does not yield.
      var controller = await Task.FromResult(GetController(projectId));
      return controller;      
    }

    /// <summary>
    /// Convert the IOM to file stream
    /// </summary>
    /// <param name="projectId">GUID of the project</param>
    /// <returns>Stream with converted project file data</returns>
    public MemoryStream? ConvertIOMToFileStream(Guid projectId)
        {            
            // This call sits outside the try, so an unknown id throws KeyNotFoundException instead
            // of returning null.
            IRcsController controller = GetController(projectId);
            string fileToSave = GetProjectTempFileName(".idearcs");

            try
            {
                controller.SaveAsIdeaProjectFile(fileToSave);

                using FileStream fileStream = File.OpenRead(fileToSave);
                MemoryStream memoryStream = new();
                fileStream.CopyTo(memoryStream);
                fileStream.Close();
                GALVENO.Common.Tools.DiskOperations.DeleteFile(fileToSave);
                // CopyTo leaves Position at the end; resetting it lets the caller read the stream
                // from the start.
                memoryStream.Position = 0;

                return memoryStream;
            }
            catch (Exception e)
            {
                // Save or copy failures are logged and reported as null, so callers must check the
                // result.
                logger.LogError("The file conversion from IOM failed. " + e.Message);
                return null;
            }
            finally
            {
                GALVENO.Common.Tools.DiskOperations.DeleteFile(fileToSave);
            }
        }

    /// <summary>
    /// Write the project to a stream
    /// </summary>
    /// <param name="projectId">The project identifier</param>
    public async Task<MemoryStream> WriteRcsProjectToStreamAsync(Guid projectId) 
    {
      // controller
      var ctrlTask = await GetControllerAsync(projectId);
      var ctrl = ctrlTask;
      
      string tempFilePathName = GetProjectTempFileName(".idearcs");

            try
            {
                // save the project file
                ctrl.SaveAsIdeaProjectFile(tempFilePathName);

                // create memory stream
                using FileStream fileStream = File.OpenRead(tempFilePathName);
                MemoryStream memoryStream = new MemoryStream();
                // The whole temp file is buffered in memory before it is deleted in finally.
                await fileStream.CopyToAsync(memoryStream);
                fileStream.Close();
                memoryStream.Position = 0;

                // return stream
                return memoryStream;
            } 
            catch (Exception ex) 
      {
        // Unlike ConvertIOMToFileStream, failures are rethrown after logging rather than turned
        // into null.
        logger.LogDebug("WriteRcsProjectToStreamAsync failed", ex);
        throw;
      }
      finally
      {
        // delete temp file
        GALVENO.Common.Tools.DiskOperations.DeleteFile(tempFilePathName);
      }    
    }    

    private bool OpenFromMemoryStream(IRcsController controller, MemoryStream stream, string extension)
        {
            // The temp file takes the caller's extension, e.g. "<temp>/<guid>.IdeaRcs".
            var modelPath = GetProjectTempFileName(extension);
            bool success = false;
            try
            {
                // Matching is case-sensitive: ".idearcs" or ".XML" fall to default, whose
                // NotImplementedException is caught and turned into false, and OpenProject then
                // throws InvalidDataException.
                switch (extension)
                {
                    case ".IdeaRcs":
                        using (var file = new FileStream(modelPath, FileMode.Create, FileAccess.Write))
                        {
                            // WriteTo copies the stream's whole buffer regardless of its current
                            // Position.
                            stream.WriteTo(file);
                            file.Close();
                            success = controller.OpenIdeaProject(modelPath);
                        }
                        break;

                    case ".xml":
                        using (var reader = new StreamReader(stream))
                        {
                            XmlSerializer serializer = new(typeof(OpenModel));
                            if (serializer != null)
                            {
                                // The reader reads from the stream's current position, so it is
                                // rewound first; the whole XML text is upgraded before the
                                // serializer sees it.
                                stream.Position = 0;
                                string upgraded = upgradeModelService.UpgradeModel(reader.ReadToEnd());
                                using StringReader textReader = new(upgraded);
                                OpenModel? openModel = (OpenModel?)serializer.Deserialize(textReader);
                                success = controller.OpenIdeaProjectFromIdeaOpenModel(openModel, "OpenModelProject", out _);
                            }
                        }
                        break;
                    default:
                        throw new NotImplementedException("There is no conversion for " + extension + " implemented.");
                }
                return success;
            }
            catch (Exception e)
            {
                logger.LogError("The file conversion from IOM failed. " + e.Message);
                return false;
            }
            finally
            {
                // Runs on every path; on the ".xml" path no temp file was written.
                GALVENO.Common.Tools.DiskOperations.DeleteFile(modelPath);
            }          
        }

    /// <summary>
    /// The opener runs outside the lock, so a slow load does not block lookups; each success gets a
    /// new Guid, so opening the same file twice yields two separate entries.
    /// </summary>
    private Guid OpenProject(Func<IRcsController, bool> openProject)
    {      
      var controller = rcsFactory.CreateRcsController();

      var success = openProject(controller);
      if (!success) 
      {
        throw new InvalidDataException("Project could not be opened.");
      }

      var projectId = Guid.NewGuid();
      lock (cacheLock)
      {
        // The new project becomes active, replacing whichever project was active before.
        cache.Add(projectId, controller);

        // set active project
        ActiveProjectId = projectId;
      }

      return projectId;            
    }

        /// <summary>
        /// Releases a project.
        /// </summary>
        /// <param name="projectId">The project identifier.</param>
        public void ReleaseProject(Guid projectId)
        {
            lock (cacheLock)
            {
                // Releasing any project clears ActiveProjectId: open A, then B (B active), release
                // A, and GetActiveProjectController throws although B is still cached.
                if (cache.TryGetValue(projectId, out var controller))
                {                
                    // reset active project
                    ActiveProjectId = Guid.Empty;

                    cache.Remove(projectId);
                    // The controller is removed first, then disposed, both under the lock.
                    controller.Dispose();
                }
                else
                {
                    // An unknown id throws a plain Exception, not KeyNotFoundException as
                    // GetController does.
                    throw new Exception($"ReleaseProject failed. Project '{projectId}' is not in a cache");
                }
            }
        }

    private string GetProjectTempFileName(string extension)
    {      
      string fileName = Guid.NewGuid().ToString();
      // The Guid string has no dot, so ChangeExtension simply appends: "<temp>/3f2a…" becomes
      // "<temp>/3f2a….idearcs".
      return Path.ChangeExtension(Path.Combine(appSettings.GetApplicationTempDir(), fileName), extension);      
    }                  

    private void DisposeCache()
    {
      lock (cacheLock)
      {
        // Every cached controller is disposed, then the dictionary is emptied.
        cache.Values.ForEach(x => x.Dispose());
        cache.Clear();
      }
    }

    /// <summary>
    /// Only a call with disposing true releases the controllers; either way the flag is set so
    /// cleanup cannot repeat.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      if (!disposedValue)
      {
        if (disposing)
        {
          DisposeCache();
        }

        disposedValue = true;
      }
    }

    public void Dispose()
    {
      // Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
      Dispose(true);
      // Any finalization for this instance is skipped, since cleanup has already run.
      GC.SuppressFinalize(this);
    }
  }
}
