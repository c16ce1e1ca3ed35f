/*
 * Persists settings objects as XML files, one file per type and optional name, and keeps each
 * object written or successfully read in an in-process cache keyed by file path. FilePath builds
 * the file name from the type, the name and the assembly file version, and places it under <app
 * data>/TempWS/SettingsStorage, creating folders on demand. The app data folder is AppMainDir when
 * that is set, otherwise a per-company folder under the local application data directory.
 */
using System;

using static System.Environment;
using System.Windows;
using System.IO;
using System.Collections.Generic;
using PrideZa.Diagnostics;
namespace SyneLin.Common
{
    public static class SettingsStorage
    {
        /// <summary>
        /// Read on every path computation, so changing it redirects later reads and writes.
        /// </summary>
        public static string AppMainDir = null;
    private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("synelin.common.settingsstorage");
    /// <summary>
    /// Holds the last object written or read for each path. Callers get that same instance back, so
    /// changing it also changes what later reads return.
    /// </summary>
    private static Dictionary<string, object> dataCache = new Dictionary<string, object>();

    public static void WriteData<D>(D data, string name = null) where D : class
    {
      WriteData(typeof(D), data, name);
    }

    public static void WriteData(Type type, object data, string name = null)
    {
      string path = FilePath(type, name);
      // The cache is updated before the file is written, so later reads in this process return
      // this object even if serialization throws. FileMode.Create truncates an existing file.
      dataCache[path] = data;
      using (FileStream fileTo = new FileStream(path, FileMode.Create))
      {        
        DataSerializer.WriteXML(fileTo, data, type);
        fileTo.Close();
      }
    }
    public static D ReadData<D>(string name = null) where D : class
    {
      return ReadData(typeof(D), name) as D;
    }

    public static object ReadData(Type type, string name = null)
    {
      ideaLogger.LogTrace($"ReadData(type = {type.Name}, name = '{name}') start.");
      string path = FilePath(type, name);
      object data = null;
      // try to load it from the cache first
      if (dataCache.TryGetValue(path, out object lastData))
      {
        return lastData;
      }
      if (!File.Exists(path))
      {
        ideaLogger.LogTrace($"File '{path}' does not exist, returning null.");
        dataCache[path] = null;
        return null;        
      }
      
      try
      {
        ideaLogger.LogDebug($"Reading data from '{path}'...");
        using (FileStream fileFrom = new FileStream(path, FileMode.Open, FileAccess.Read))
        {
          data = DataSerializer.ReadXML(fileFrom, type);
          // Add the data to the cache for further usage
          dataCache[path] = data;
          fileFrom.Close();
        }
      }
      catch (Exception e)
      {
        // A failed read is logged but not cached, so the next call tries the file again.
        ideaLogger.LogError("Reading of the settings from XML file failed", e);
        data = null;
      }

      return data;
    }

    public static string FileName(Type type, string name, string version = null)
    {
      name = string.IsNullOrEmpty(name) ? "" : "-" + name;

      string longVersion = "";
      if (version == null)
      {
        // no version was specified, will use the assembly version for the version part of file name
        var assVersion = GetAssemblyVersion(type);
        if (assVersion != null)
        {
            var verComps = assVersion.Split('.');
            longVersion = string.Format("-{0}-{1}", verComps[0], verComps[1]);
        }
      }
      else
      {
        // create the version from the given new name
        longVersion = version;
      }

      return string.Format("{0}-{1}{2}.xml", name, type.FullName, longVersion );
    }

    public static string FilePath(Type type, string name, string version = null)
    {
      string fileName = FileName(type, name, version);

      return System.IO.Path.Combine(SettingsStorageDir(), fileName);
    }

    /// <summary>
    /// Get assembly attribute AssemblyCompanyAttribute
    /// </summary>
    public static string GetAssemblyCompanyName(Type type)
    {
      var asscompanyattr = type.Assembly.GetCustomAttributes(typeof(System.Reflection.AssemblyCompanyAttribute), false);
      if (asscompanyattr == null || asscompanyattr.Length == 0) return null;
      return (asscompanyattr[0] as System.Reflection.AssemblyCompanyAttribute).Company;
    }
    /// <summary>
    /// Get version of assembly from AssemblyFileVersionAttribute
    /// </summary>
    public static string GetAssemblyVersion(Type type)
    {
      var assversionattr = type.Assembly.GetCustomAttributes(typeof(System.Reflection.AssemblyFileVersionAttribute), false);
      if (assversionattr == null || assversionattr.Length == 0) return null;
      return (assversionattr[0] as System.Reflection.AssemblyFileVersionAttribute).Version;
    }
    /// <summary>
    /// Return version from assembly as minor and major number joined. (Define: V1.2 => result = 21)
    /// </summary>
    public static int AssemblyVersion(Type type)
    {
      string ver = GetAssemblyVersion(type);
      if (string.IsNullOrEmpty(ver)) return 0;
      string[] n = ver.Split('.');
      return int.Parse(n[1] + n[0]);
    }
    public static string GetAppAssemblyCompanyName()
    {
      Type asstype = typeof(SettingsStorage);
      // Inside a running WPF application the company name comes from the application's assembly,
      // otherwise from this library's assembly.
      if (Application.Current != null)
        asstype = Application.Current.GetType();
      return GetAssemblyCompanyName(asstype);
    }
    public static string AppDataDir()
    {
      if (!string.IsNullOrEmpty(AppMainDir))
      {
        return AppMainDir;
      }
      string path = GetAppAssemblyCompanyName();
      // Spaces in the company name become underscores, so the folder name contains none.
      if (path == null) path = "SyneLin";
      else path = path.Replace(' ', '_');

      return System.IO.Path.Combine(System.Environment.GetFolderPath(SpecialFolder.LocalApplicationData), path);
    }

    public static string TempWsDir()
    {
      string tmpDir = Path.Combine(AppDataDir(), "TempWS");

      if (!Directory.Exists(tmpDir))
      {
        ideaLogger.LogDebug("Creating TempWS directory {Path}", tmpDir);
        Directory.CreateDirectory(tmpDir);
      }
      else
      {
        ideaLogger.LogTrace("TempWS directory {Path} already exists.", tmpDir);
      }
      
      return tmpDir;
    }

    public static string SettingsStorageDir()
    {
      // Called by FilePath on every save and load, so the whole folder chain is checked and
      // created each time.
      string settingDir = Path.Combine(TempWsDir(), "SettingsStorage");
      if (!Directory.Exists(settingDir))
      {
        Directory.CreateDirectory(settingDir);
      }
      return settingDir;
    }
  }
}
