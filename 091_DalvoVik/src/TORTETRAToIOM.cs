/*
 * Converts a TORTETRA export into an open structural model of one connection with its members,
 * load cases and internal forces, saves it as XML files and opens them through BIMLinkIDEA. The
 * export is a folder of .emd text files, and a semicolon-separated key file names that folder and
 * the other settings. ImportModel drives the run: FillDataFromINI fills the settings fields, the
 * folder named by EMD is archived, CreateIOM builds and saves the model, and StartIDEA_Connection
 * reopens the saved files. The build has a fixed order: the connection and its beams come first
 * and fill the member list and the shared caches of points, materials and cross-sections; load
 * cases come next, and results come last because they read one internal-force line per load case.
 * Cross-sections whose library name marks them for it get their shear and bending components read
 * swapped, remembered per section and per member.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using CI.ArchiveTools;
using PrideZa.BIMLink;
using SyneLin.OpenModel;
using SyneLin.OpenModel.CrossSection;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.Model;
using SyneLin.OpenModel.Material;
using SyneLin.OpenModel.Result;
using SyneLin.OpenModel.Loading;
using System.Xml;
using System.Xml.Serialization;
using System.Linq;
using SyneLin.OpenModel.Message;
using System.Globalization;
using System.IO;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.ECEN;
using GALVENO.StructModel.Libraries.Material.American;
using SyneLin.MPRL;
using SyneLin.MprlModel;
using SyneLin.MprlManager;
using GALVENO;
using PrideZa.Diagnostics;

namespace DalvoVik
{
  /// <summary>
  /// Holds all the state of one conversion: settings from the key file, the member list and the
  /// caches the build steps share. One instance carries the single key file passed to the
  /// constructor.
  /// </summary>
  public class TORTETRAToIOM
  {
    /// <summary>
    /// Path of the key file. ImportModel checks that it exists, and FillDataFromINI reads it line
    /// by line.
    /// </summary>
    private string fileName;
    /// <summary>
    /// Base name of the saved XML files, derived from OUTPUTFILE. CreateIOM writes to
    /// EMD\projectNameInp.xml and StartIDEA_Connection opens the same path, so both must see the
    /// same value.
    /// </summary>
    private string projectNameInp;
    /// <summary>
    /// Compared without regard to case. "TEST" ends StartIDEA_Connection once the XML is written,
    /// and "NEWPROJECT" deletes an existing OUTPUTFILE before the files are opened.
    /// </summary>
    private string SETTINGS;
    private string OUTPUTFILE;
    private string PROJECTNAME;
    private string AUTHOR;
    private string DATE;
    /// <summary>
    /// Folder holding the Member0D.* subfolder and the member subfolders read by every step. It is
    /// also the source of the 7z archive and the folder where the XML files are written.
    /// </summary>
    private string EMD;
    private bool USEWIZARD;
    private bool OVERWRITEEXISTING;
    private bool WAITFOREXIT;
    /// <summary>
    /// Created on first use in CreateIDEAOpenModel and passed to the material factories, so
    /// material lookups only work after that method has run.
    /// </summary>
    private IMprlManager mprl;
    private static IIdeaLogger ideaLogger =
PrideZa.Diagnostics.IdeaDiagnostics.GetLogger("modelers.tortetra.idearunner.toiom");
    /// <summary>
    /// Pairs of beam id and subfolder name taken from LinkedMembers.emd. AddConnectionToOpenModel
    /// sets it; GetLoadCases reads its first entry and CreateIDEAOpenModelResults reads every
    /// entry, so both depend on it having been filled first.
    /// </summary>
    private List<Tuple<int, string>> members;
    private const string LoggerName = "TORTETRAConnectionLink";

    /// <summary>
    /// Null unless a caller sets it. While it is null, AddCssNonconformity records nothing.
    /// </summary>
    public IDictionary<string, IList<Guid>> NonConformity { get; set; }
    /// <summary>
    /// Its CountryCode is set in AddConnectionToOpenModel from the first member's Materials.emd.
    /// That code decides which material classes are built and which DesignCode element goes into
    /// the import settings. CreateIDEAOpenModel replaces this field with its argument.
    /// </summary>
    private IIOMSettings structuralSettings = new IOMSettings();
    /// <summary>
    /// Registry of every point added to the model. AddNodeToOpenModel uses it to merge nodes that
    /// share coordinates, and AddOneBeam uses it to find the connection node by Id.
    /// </summary>
    public List<Point3D> myPoint3D = new List<Point3D>();
    public Dictionary<string, LoadCase> myLoadCases = new Dictionary<string, LoadCase>();
    /// <summary>
    /// Keyed by material name. Each new material takes Count + 1 of this map as its Id, so
    /// materials added through it get ids 1, 2, 3 in order.
    /// </summary>
    private IDictionary<string, Material> dictMaterial = new Dictionary<string, Material>();
    /// <summary>
    /// Keyed by the section Name read from CrossSection.emd, so members whose files give the same
    /// name share one section object.
    /// </summary>
    private IDictionary<string, CrossSectionParameter> dictCrossSectionParameter = new Dictionary<string,
CrossSectionParameter>();
    private IDictionary<long, string> dictNotRecognizedCSS = new Dictionary<long, string>();
    /// <summary>
    /// Ids of sections whose forces must be read with axes swapped. It is kept because a cached
    /// section returns without setting the switch flag again, so later members that reuse the
    /// section need this map.
    /// </summary>
    private IDictionary<long, bool> switchForcesCss = new Dictionary<long, bool>();
    /// <summary>
    /// Beam ids whose internal forces AddResultsOneBeam reads in the swapped order.
    /// </summary>
    private IDictionary<long, bool> switchForcesMember = new Dictionary<long, bool>();
    /// <summary>
    /// Only stores the path. Nothing is read until ImportModel or FillDataFromINI runs.
    /// </summary>
    public TORTETRAToIOM(string fileName)
    {
      this.fileName = fileName;
    }

    /// TORTETRA to IOM
    public void ImportModel()
    {
      // A missing key file ends the import silently, without creating any model or files.
      if (!File.Exists(fileName))
        return;
      FillDataFromINI();
      // Zabalim ulohu do .7z archivu
      ProjectCompressor compressor = new ProjectCompressor();
      // The archive sits beside the output file and takes its name, e.g. an OUTPUTFILE of
      // D:\p\frame.x gives D:\p\frame.7z. If that folder does not exist the archive is skipped and
      // the import goes on.
      string fileNameZip = Path.ChangeExtension(OUTPUTFILE, "7z");
      if (Directory.Exists(Path.GetDirectoryName(fileNameZip)))
      {
        compressor.CompressWithoutPassword(EMD, fileNameZip, "-t7z");
      }
      // Builds, saves and then opens the model. It reads the settings fields filled above, so
      // FillDataFromINI must run first.
      StartIDEA_Connection();
    }
    /// FillDataFromINI
    public void FillDataFromINI()
    {
      // Each line has the form KEY;value, split at semicolons.
      string[] fnArray = File.ReadAllLines(fileName);
      foreach (string lineData in fnArray)
      {
        // Lines shorter than three characters, such as blank lines, are skipped.
        if (lineData.Length < 3)
          continue;
        string[] m_inp = lineData.Split(';');
        // A line whose first field is exactly "//" is treated as a comment and skipped.
        if (m_inp[0] == "//")
          continue;
        // Keys match regardless of case. Unknown keys are ignored, and a key that appears twice
        // keeps its last value. A recognised key needs a value after the semicolon, because
        // m_inp[1] is read without a length check.
        switch (m_inp[0].ToUpper())
        {
          case "SETTINGS":
            // The value after SETTINGS is kept, for example TEST or NEWPROJECT.
            SETTINGS = m_inp[1];
            break;
          case "USEWIZARD":
            // Convert.ToBoolean accepts "true" or "false" in any case; any other text throws a
            // FormatException and stops the import.
            USEWIZARD = Convert.ToBoolean(m_inp[1]);
            break;
          case "WAITFOREXIT":
            WAITFOREXIT = Convert.ToBoolean(m_inp[1]);
            break;
          case "OUTPUTFILE":
            OUTPUTFILE = m_inp[1];
            break;
          case "PROJECTNAME":
            PROJECTNAME = m_inp[1];
            break;
          case "AUTHOR":
            AUTHOR = m_inp[1];
            break;
          case "DATE":
            // Spaces are removed so the value fits the dd.MM.yyyy pattern used in
            // CreateIDEAOpenModel; a value written as "dd. MM. yyyy" becomes "dd.MM.yyyy".
            DATE = m_inp[1].Replace(" ", "");
            break;
          case "EMD":
            EMD = m_inp[1];
            break;
          case "OVERWRITEEXISTING":
            OVERWRITEEXISTING = Convert.ToBoolean(m_inp[1]);
            break;
          default:
            break;
        }
      }
      // Trailing commas, dots and spaces are trimmed off the file name. For example, "Frame A. .x"
      // gives "Frame A. " without its extension and then "Frame A". OUTPUTFILE must be set, or the
      // null name makes TrimEnd throw.
      char[] delimiters = new char[] { ',', '.', ' ' };
      projectNameInp =
Path.GetFileNameWithoutExtension(OUTPUTFILE).TrimEnd(delimiters);
    }
    /// <summary>
    /// Builds and saves the model, then opens the saved model and results through BIMLinkIDEA
    /// together with an import-settings XML assembled in memory.
    /// </summary>
    private void StartIDEA_Connection()
    {
      BIMLinkIDEA S3D = new BIMLinkIDEA();
      // Takes the first subfolder of EMD whose name starts with "Member0D.". If there is none,
      // firstDir is null and the next line throws.
      var firstDir =
new DirectoryInfo(EMD).GetDirectories().FirstOrDefault(DI => DI.Name.StartsWith("Member0D."));
      List<Point3D> points;
      ReadNodesFromDir(Path.Combine(EMD, firstDir.Name), out points);
      // CreateIOM writes the .xml and .xmlR files that are opened below, so it must finish before
      // the streams are created.
      CreateIOM(structuralSettings, null);
      if (string.Equals(SETTINGS, "TEST", StringComparison.OrdinalIgnoreCase))
        return;
      // The same path CreateIOM saved to. The results file carries the extra "R" suffix added by
      // SaveToFiles.
      string file = EMD + "\\" + projectNameInp + ".xml";
      FileStream ideaConModelStream = new FileStream(file, FileMode.Open,
FileAccess.Read);
      FileStream resultsStream = new FileStream(file + "R", FileMode.Open,
FileAccess.Read);
      FileStream resIFStream = null;
      // With NEWPROJECT, an existing connection file is removed before the import settings point
      // at it.
      if (File.Exists(OUTPUTFILE) && string.Equals(SETTINGS, "NEWPROJECT",
StringComparison.OrdinalIgnoreCase))
      {
        File.Delete(OUTPUTFILE);
      }
      MemoryStream settingsStream = null;
      string data = string.Empty;
      // The declaration says utf-16, which matches the UnicodeEncoding used to write the bytes
      // below; a different encoding would contradict the declaration.
      data += "<?xml version=\"1.0\" encoding=\"utf-16\"?>";
      data += "<IdeaConImportSettings>";
      if (USEWIZARD)
      {
        data += "<UseWizard>" + "true" + "</UseWizard>";
      }
      else
      {
        data += "<UseWizard>" + "false" + "</UseWizard>";
      }
      // The one-page wizard flag and the "M12 4.6" bolt assembly are written the same way on every
      // run; only UseWizard, the file name, WaitForExit and the design code come from settings.
      data += "<OnePageWizard>" + "true" + "</OnePageWizard>";
      data += "<DefaultBoltAssembly>" + "M12 4.6" + "</DefaultBoltAssembly>";
      data += "<ConnectionFileName>" + OUTPUTFILE + "</ConnectionFileName>";
      // bool.ToString gives "True" or "False", so ToLower makes it "true" or "false" to match the
      // other XML flags.
      data += "<WaitForExit>" + WAITFOREXIT.ToString().ToLower() +
"</WaitForExit>";
      // A DesignCode element is written only for ECEN or American. Any other country code leaves
      // it out.
      if (structuralSettings.CountryCode == SyneLin.OpenModel.CountryCode.ECEN)//ECEN
      {
        data += "<DesignCode>" + "ECEN" + "</DesignCode>";
      }
      if (structuralSettings.CountryCode == SyneLin.OpenModel.CountryCode.American)//American
      {
        data += "<DesignCode>" + "AISC" + "</DesignCode>";
      }
      data += "</IdeaConImportSettings>";
      settingsStream = new MemoryStream();
      // The settings text always holds at least the root element here, so the bytes are always
      // written. The Seek rewinds the stream so the reader starts at the first byte rather than at
      // the end.
      if (!string.IsNullOrEmpty(data))
      {
        System.Text.UnicodeEncoding uniEncoding =
new System.Text.UnicodeEncoding();
        settingsStream.Write(uniEncoding.GetBytes(data), 0,
uniEncoding.GetByteCount(data));
        settingsStream.Flush();
        settingsStream.Seek(0, SeekOrigin.Begin);
      }
      // Passes the model and results streams, a null internal-forces stream, a null fourth
      // argument, the settings stream and true.
      S3D.OpenAlnoRixIDEA(ideaConModelStream, resultsStream, resIFStream, null, settingsStream, true);
    }
    /// <summary>
    /// Return settings of AlnoRix
    /// </summary>
    /// <param name="file"></param>
    /// <returns></returns>
    internal static IdeaConImportSettings GetImportSettings(string file)
    {
      FileStream stream = new FileStream(file, FileMode.Open);
      XmlSerializer serializer = new XmlSerializer(typeof(IdeaConImportSettings));
      return serializer.Deserialize(stream) as IdeaConImportSettings;
    }

    /// <summary>
    /// CreateOpenMode
    /// </summary>
    /// <param name="structuralSettings"></param>
    /// <param name="openStructModel"></param>
    /// <param name="openMessages"></param>
    public void CreateIDEAOpenModel(IIOMSettings structuralSettings, out OpenModel
openStructModel, out OpenMessages openMessages)
    {
      this.structuralSettings = structuralSettings;
      openStructModel = new OpenModel();
      openStructModel.OriginSettings = new OriginSettings();
      openStructModel.OriginSettings.ProjectName = PROJECTNAME;
      openStructModel.OriginSettings.Author = AUTHOR;
      try
      {
        // DATE must use two-digit day and month and a four-digit year, separated by dots. An empty
        // DATE leaves DateOfCreate at its default, while text that does not parse falls to the
        // catch and takes the current time.
        string pattern = "dd.MM.yyyy";
        if (!string.IsNullOrEmpty(DATE))
        {
          openStructModel.OriginSettings.DateOfCreate =
DateTime.ParseExact(DATE, pattern, CultureInfo.InvariantCulture);
        }
      }
      catch (Exception)
      {
        openStructModel.OriginSettings.DateOfCreate = DateTime.Now;
      }
      openMessages = new OpenMessages();
      openStructModel.OriginSettings.CrossSectionConversionTable =
CrossSectionConversionTable.TORTETRA;
      // Clears the point registry and the section caches so a new model does not pick up point or
      // section objects from an earlier build.
      myPoint3D.Clear();
      dictNotRecognizedCSS.Clear();
      dictCrossSectionParameter.Clear();
      // Created once and then reused by every material factory call on this instance.
      if (mprl == null)
        mprl = new MprlManager();
    }
    /// <summary>
    /// Reads points in one of two layouts. With Node.emd present, each of its lines names one point
    /// and line i of Places.emd gives that point's coordinates. Without it, only the first and last
    /// lines of Places.emd are read, giving exactly two points.
    /// </summary>
    private void ReadNodesFromDir(string dir,
out List<Point3D> points)
    {
      ideaLogger.LogInformation("Add ReadNodes");
      points = new List<Point3D>();
      try
      {
        char[] delimiters = new char[] { '(', ')', '&', '"', ' ' };
        if (File.Exists(Path.Combine(dir, "Node.emd")))
        {
          string[] mdTxt = File.ReadAllLines(Path.Combine(dir,
"Node.emd"));
          foreach (string line in mdTxt)
          {
            // The third token of each line is the point name. Places.emd must not have more lines
            // than Node.emd, because line i is applied to points[i].
            string[] words = line.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
            Point3D pnt = new Point3D();
            pnt.Name = words[2];
            points.Add(pnt);
          }

          mdTxt = File.ReadAllLines(Path.Combine(dir, "Places.emd"));
          for (int i = 0; i < mdTxt.Count(); i++)
          {
            string[] items = mdTxt[i].Split(delimiters,
StringSplitOptions.RemoveEmptyEntries);
            Point3D pnt = points[i];
            // Each coordinate key is followed by its value, and ++j consumes that value. For
            // example, tokens ":X 1.5 :Y 0 :Z 2" set X = 1.5, Y = 0 and Z = 2; a missing key
            // leaves that coordinate at 0.
            for (int j = 0; j < items.Count(); j++)
            {
              if (items[j] == ":X")
              {
                pnt.X = double.Parse(items[++j], CultureInfo.InvariantCulture);
              }
              if (items[j] == ":Y")
              {
                pnt.Y = double.Parse(items[++j], CultureInfo.InvariantCulture);
              }
              if (items[j] == ":Z")
              {
                pnt.Z = double.Parse(items[++j], CultureInfo.InvariantCulture);
              }
            }
          }
        }
        else
        {
          // This layout serves member folders. AddOneBeam reads the result as points[0] for the
          // begin node and points[1] for the end node. A one-line file yields the same line twice.
          string[] mdTxt = File.ReadAllLines(Path.Combine(dir,
"Places.emd"));
          string[] item = mdTxt[0].Split(delimiters,
StringSplitOptions.RemoveEmptyEntries);
          Point3D pnt = new Point3D();
          pnt.Name = item[2];
          for (int j = 0; j < item.Count(); j++)
          {
            if (item[j] == ":X")
            {
              pnt.X = double.Parse(item[++j], CultureInfo.InvariantCulture);
            }
            if (item[j] == ":Y")
            {
              pnt.Y = double.Parse(item[++j], CultureInfo.InvariantCulture);
            }
            if (item[j] == ":Z")
            {
              pnt.Z = double.Parse(item[++j], CultureInfo.InvariantCulture);
            }
          }
          points.Add(pnt);

          item = mdTxt[mdTxt.Count() - 1].Split(delimiters,
StringSplitOptions.RemoveEmptyEntries);
          pnt = new Point3D();
          pnt.Name = item[2];
          points.Add(pnt);
          for (int j = 0; j < item.Count(); j++)
          {
            if (item[j] == ":X")
            {
              pnt.X = double.Parse(item[++j], CultureInfo.InvariantCulture);
            }
            if (item[j] == ":Y")
            {
              pnt.Y = double.Parse(item[++j], CultureInfo.InvariantCulture);
            }
            if (item[j] == ":Z")
            {
              pnt.Z = double.Parse(item[++j], CultureInfo.InvariantCulture);
            }
          }
        }
      }
      catch (Exception e)
      {
        string msg = "Error : ";
        msg += e.Message;
        msg += " Line: ";
        msg += e.StackTrace;
        ideaLogger.LogError(msg);

      }
    }

    /// <summary>
    /// CreateIOM
    /// </summary>
    /// <param name="structuralSettings"></param>
    public void CreateIOM(IIOMSettings structuralSettings, IDEAProgress
progress)
    {
      OpenModel openStructModel = null;
      OpenModelResult openStructModelR = null;
      OpenMessages openMessages = null;
      CreateIDEAOpenModel(structuralSettings, out openStructModel, out openMessages);
      if (progress != null)
      {
        progress.Report(new IDEAProgressReport()
        {
          CurrentProgressAmount = 20
        });
      }
      // Must run first. It fills members and the country code, which GetLoadCases, the material
      // choice and CreateIDEAOpenModelResults all read. An exception here propagates, so nothing
      // is saved.
      AddConnectionToOpenModel(openStructModel, openMessages);
      // Load cases must exist before the results step, which reads one internal-force line per
      // load case in model order.
      GetLoadCases(openStructModel);
      GetCombination(openStructModel);
      CreateIDEAOpenModelResults(openStructModel, out openStructModelR);
      string file = EMD + "\\" + projectNameInp + ".xml";
      // The path matches the one StartIDEA_Connection opens. SaveToFiles adds the suffixes "R" and
      // "E" for results and messages.
      bool savedSuccessfully = SaveToFiles(openStructModel, openStructModelR,
openMessages, file);
      if (progress != null)
      {
        progress.Report(new IDEAProgressReport()
        {
          CurrentProgressAmount = 60
        });
      }
      // The flag reflects only whether saving succeeded. Errors that earlier steps logged and
      // swallowed do not clear it.
      if (structuralSettings != null)
        structuralSettings.CreatedSuccessfully = savedSuccessfully;
    }

    private void GetCombination(OpenModel openStructModel)
    {

    }
    /// <summary>
    /// Creates one load case per line of Load.emd in the first member's folder only, so every
    /// member is given the load cases of that folder.
    /// </summary>
    private void GetLoadCases(OpenModel openStructModel)
    {
      ideaLogger.LogInformation("Add LoadCases");
      try
      {
        string[] mdTxt =
File.ReadAllLines(Path.Combine(Path.Combine(EMD, members[0].Item2), "Load.emd"));
        // A single group "LG1" with fixed coefficient values is created, and every load case
        // refers to it.
        IDictionary<string, LoadGroupEC> dictLG = new Dictionary<string, LoadGroupEC>();
        int lenMdTxt = mdTxt.Count();
        LoadGroupEC load1 = null;
        if (!dictLG.ContainsKey("LG1"))
        {
          load1 = new LoadGroupEC();
          load1.Id = 1;
          load1.Name = "LG1";
          load1.GammaQ = 1.5;
          load1.Psi0 = 0.7;
          load1.Psi1 = 0.5;
          load1.Psi2 = 0.3;
          load1.GammaGInf = 1.0;
          load1.GammaGSup = 1.35;
          load1.Dzeta = 0.85;
          openStructModel.AddObject(load1);
          load1.GroupType = LoadGroupType.Permanent;
          dictLG.Add("LG1", load1);
        }
        else
        {
          dictLG.TryGetValue("LG1", out load1);
        }
        char[] delimiters = new char[] { '(', ')', '&', '"', ' ' };
        for (int i = 0; i < lenMdTxt; i++)
        {
          string[] words = mdTxt[i].Split(delimiters,
StringSplitOptions.RemoveEmptyEntries);
          LoadCase loadCase = new LoadCase();
          bool LimitState = false;
          // The LimitState flag is found in a first pass, so the name suffix applies wherever that
          // token stands on the line.
          for (int j = 0; j < words.Count(); j++)
          {
            if (words[j] == ":LimitState")
            {
              LimitState = true;
            }
          }
          for (int j = 0; j < words.Count(); j++)
          {
            if (words[j] == ":ID")
            {
              // File ids are shifted by one, so ":ID 0" becomes load case Id 1.
              loadCase.Id = Convert.ToInt32(words[++j]) + 1;
            }
            if (words[j] == ":CombiKey")
            {
              loadCase.Description = words[++j];
            }
            if (words[j] == ":LoadName")
            {
              loadCase.Name = words[++j];
            }
          }
          if (LimitState)
          {
            // The Id is appended to the name, e.g. name "Dead" with Id 3 becomes "Dead(3)".
            loadCase.Name = loadCase.Name + "(" + loadCase.Id.ToString() + ")";
          }
          // Every load case is permanent with the prestress subtype, whatever the file says.
          loadCase.LoadType = LoadCaseType.Permanent;
          loadCase.Type = LoadCaseSubType.PermanentPrestress;
          loadCase.LoadType = LoadCaseType.Permanent;
          loadCase.LoadGroup = new ReferenceElement(load1);
          openStructModel.AddObject(loadCase);
        }
      }
      catch (Exception e)
      {
        string msg = "Error : ";
        msg += e.Message;
        msg += " Line: ";
        msg += e.StackTrace;
        ideaLogger.LogError(msg);
      }
    }

    private void CreateIDEAOpenModelResults(OpenModel openStructModel, out
OpenModelResult openStructModelR)
    {
      ideaLogger.LogInformation("Add Internal forces to IOM");
      openStructModelR = new OpenModelResult();
      try
      {
        ResultOnMembers resIF = new ResultOnMembers();
        for (int i = 0; i < members.Count; i++)
          AddResultsOneBeam(openStructModel, resIF, Path.Combine(EMD, members[i].
Item2), members[i].Item1);
        openStructModelR.ResultOnMembers.Add(resIF);
      }
      catch (Exception e)
      {
        string msg = "Error : ";
        msg += e.Message;
        msg += " Line: ";
        msg += e.StackTrace;
        ideaLogger.LogError(msg);
      }
    }
    private void AddResultsOneBeam(OpenModel openStructModel, ResultOnMembers resIF,
string dir, int beamId)
    {
      // forces
      ResultOnMember resIFM = new ResultOnMember(new Member()
      {
        Id = beamId,
        MemberType = MemberType.Element1D
      }, ResultType.InternalForces);
      string[] mdTxtIF = File.ReadAllLines(Path.Combine(dir, "InternalForces.emd"));
      string[] mdTxt = File.ReadAllLines(Path.Combine(dir, "Places.emd"));
      // The colon is a delimiter here, so keys lose their colons. The fifth token of a Places.emd
      // line is read as the relative position.
      char[] delimiters = new char[] { '(', ')', ':', '&', '"', ' ' };
      int len = mdTxt.Count();
      int kk = 0;
      double eps = 1e-6;
      double lastRelativePos = 0;
      bool first = true;
      bool switchForces = false;
      if (switchForcesMember.ContainsKey(beamId))
      {
        switchForces = true;
      }
      for (int ii = 0; ii < len; ii++)
      {
        ResultOnSection sectionNew = new ResultOnSection();
        string[] words = mdTxt[ii].Split(delimiters,
StringSplitOptions.RemoveEmptyEntries);
        kk++;

        double relativePos = double.Parse(words[4], CultureInfo.InvariantCulture);
        sectionNew.AbsoluteRelative = AbsoluteRelative.Relative;
        // A repeated position is nudged by eps so no two sections share a position; positions 0.5
        // and 0.5 become 0.5 and 0.500001.
        if (!first && relativePos.IsEqual(lastRelativePos))
        {
          relativePos = relativePos + eps;
        }
        sectionNew.Position = relativePos;
        lastRelativePos = relativePos;
        first = false;
        foreach (LoadCase loadCase in openStructModel.LoadCase)
        {
          if (ii == 0)
            relativePos = relativePos + 0.0001;
          if (ii == len - 1)
            relativePos = relativePos - 0.0001;
          words = mdTxtIF[kk++].Split(delimiters,
StringSplitOptions.RemoveEmptyEntries);
          ResultOfInternalForces resultInternalForces = new
ResultOfInternalForces()
          {
            Loading = new ResultOfLoading()
            {
              Id = loadCase.Id,
              LoadingType = LoadingType.LoadCase
            }
          };
          // In swapped order, tokens 6 and 8 go to Qz and Qy and tokens 12 and 14 go to Mz and My.
          // Mx is negated in both orders.
          if (switchForces)
          {
            resultInternalForces.N = double.Parse(words[4],
CultureInfo.InvariantCulture);
            resultInternalForces.Qz = double.Parse(words[6],
CultureInfo.InvariantCulture);
            resultInternalForces.Qy = double.Parse(words[8],
CultureInfo.InvariantCulture);
            resultInternalForces.Mx = -double.Parse(words[10],
CultureInfo.InvariantCulture);
            resultInternalForces.Mz = double.Parse(words[12],
CultureInfo.InvariantCulture);
            resultInternalForces.My = double.Parse(words[14],
CultureInfo.InvariantCulture);
          }
          else
          {
            resultInternalForces.N = double.Parse(words[4],
CultureInfo.InvariantCulture);
            resultInternalForces.Qy = double.Parse(words[6],
CultureInfo.InvariantCulture);
            resultInternalForces.Qz = double.Parse(words[8],
CultureInfo.InvariantCulture);
            resultInternalForces.Mx = -double.Parse(words[10],
CultureInfo.InvariantCulture);
            resultInternalForces.My = double.Parse(words[12],
CultureInfo.InvariantCulture);
            resultInternalForces.Mz = double.Parse(words[14],
CultureInfo.InvariantCulture);
          }
          sectionNew.Results.Add(resultInternalForces);
        }
        resIFM.Results.Add(sectionNew);
      }
      resIF.Members.Add(resIFM);
    }

    private void AddConnectionToOpenModel(OpenModel openStructModel, OpenMessages
openMessages)
    {
      ideaLogger.LogInformation("Add Connection to IOM");
      try
      {
        ConnectionPoint connection = new ConnectionPoint();
        var firstDir =
new DirectoryInfo(EMD).GetDirectories().FirstOrDefault(DI => DI.Name.StartsWith("Member0D."));

        List<Point3D> points;
        ReadNodesFromDir(Path.Combine(EMD, firstDir.Name), out points);
        ReadMembersFromDir(Path.Combine(EMD, firstDir.Name), out members);
        // The country code comes from the second line of the first member's Materials.emd: a first
        // token ":IBC" selects American and anything else selects ECEN. With no Beam entries,
        // FirstOrDefault returns null and this line throws.
        string[] mdTxt =
File.ReadAllLines(Path.Combine(Path.Combine(EMD, members.FirstOrDefault().Item2), "Materials.emd"));
        char[] delimitersCountryCode = new char[] { '(', ')', ' ' };
        string[] words = mdTxt[1].Split(delimitersCountryCode,
StringSplitOptions.RemoveEmptyEntries);
        structuralSettings.CountryCode = SyneLin.OpenModel.CountryCode.ECEN;
        if (words[0] == ":IBC")
        {
          structuralSettings.CountryCode = SyneLin.OpenModel.CountryCode.American;
        }
        // The first point of the Member0D folder becomes the connection node. The connection takes
        // that point's Id and the name "Con " plus the point name.
        Point3D pnt = AddNodeToOpenModel(points[0], openStructModel);
        connection.Node = new ReferenceElement(pnt);
        connection.Id = pnt.Id;
        connection.Name = "Con " + pnt.Name;
        for (int i = 0; i < members.Count; i++)
          AddOneBeam(openStructModel, openMessages, Path.Combine(EMD, members[i].
Item2), members[i].Item1, connection);
        // The connection is added only after every beam has attached its ConnectedMember.
        openStructModel.AddObject(connection);
      }
      catch (Exception e)
      {
        string msg = "Error : ";
        msg += e.Message;
        msg += " Line: ";
        msg += e.StackTrace;
        ideaLogger.LogError(msg);
        throw;
      }
    }
    private void AddOneBeam(OpenModel openStructModel, OpenMessages openMessages, string
memberDir, int beam, ConnectionPoint connection)
    {
      string beamName = "M" + beam.ToString();
      List<Point3D> points;
      ReadNodesFromDir(memberDir, out points);
      Point3D pntB = AddNodeToOpenModel(points[0], openStructModel);
      Point3D pntE = AddNodeToOpenModel(points[1], openStructModel);

      var files = File.ReadAllLines(Path.Combine(memberDir, "1DMemberInfo.emd"));
      var lcsMembers = File.ReadAllLines(Path.Combine(memberDir, "LCS.emd"));
      var members = File.ReadAllLines(Path.Combine(memberDir, "MemberInfo.emd"));
      char[] delimiters = new char[] { '(', ')', ':', '&', ' ' };
      // The first "Declination" line gives the element's RotationRx. It stays 0 when no such line
      // exists.
      double rotationBacklingamgle = 0;
      foreach (string file in files)
      {
        string[] words = file.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
        if (words[0] == "Declination")
        {
          rotationBacklingamgle = double.Parse(words[2],
CultureInfo.InvariantCulture);
          break;
        }
      }
      // The first "Name" line gives the member name with quotes removed. Without one, the name
      // stays "M" plus the beam id.
      foreach (string file in members)
      {
        string[] itemS = file.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
        if (itemS[0] == "Name")
        {
          beamName = itemS[1].Replace("\"", "");
          break;
        }
      }
      ideaLogger.LogInformation("Add Beam to IOM " + beamName);
      //  LCS
      EMDDada emdHeader = new EMDDada("LCS", lcsMembers, 0);
      int line = 0;
      emdHeader.ReadData(ref line);
      CoordSystemByVector lcs = new CoordSystemByVector();
      // If the data has an ":LCS" sub-block, the axes are read from inside it; otherwise they are
      // read from the top level. A missing axis block is null and its parse throws.
      EMDDada emdLCS = emdHeader.SubData.FirstOrDefault(c => c.Key == ":LCS");
      if (emdLCS != null) emdHeader = emdLCS;
      EMDDada emdAxisX = emdHeader.SubData.FirstOrDefault(c => c.Key == ":AxisX");
      Vector3D axisX = new Vector3D();
      axisX.X = double.Parse(emdAxisX.Local["X"], CultureInfo.InvariantCulture);
      axisX.Y = double.Parse(emdAxisX.Local["Y"], CultureInfo.InvariantCulture);
      axisX.Z = double.Parse(emdAxisX.Local["Z"], CultureInfo.InvariantCulture);
      EMDDada emdAxisY = emdHeader.SubData.FirstOrDefault(c => c.Key == ":AxisY");
      Vector3D axisY = new Vector3D();
      axisY.X = double.Parse(emdAxisY.Local["X"], CultureInfo.InvariantCulture);
      axisY.Y = double.Parse(emdAxisY.Local["Y"], CultureInfo.InvariantCulture);
      axisY.Z = double.Parse(emdAxisY.Local["Z"], CultureInfo.InvariantCulture);
      EMDDada emdAxisZ = emdHeader.SubData.FirstOrDefault(c => c.Key == ":AxisZ");
      Vector3D axisZ = new Vector3D();
      axisZ.X = double.Parse(emdAxisZ.Local["X"], CultureInfo.InvariantCulture);
      axisZ.Y = double.Parse(emdAxisZ.Local["Y"], CultureInfo.InvariantCulture);
      axisZ.Z = double.Parse(emdAxisZ.Local["Z"], CultureInfo.InvariantCulture);
      // Each axis is normalised to unit length, e.g. (3, 0, 4) becomes (0.6, 0, 0.8).
      GALVENO.Geometry3D.Vector3D vectX = new GALVENO.Geometry3D.Vector3D(axisX.X, axisX.Y, axisX.Z);
      GALVENO.Geometry3D.Vector3D vX = vectX.Normalize;
      axisX.X = vX.DirectionX;
      axisX.Y = vX.DirectionY;
      axisX.Z = vX.DirectionZ;
      GALVENO.Geometry3D.Vector3D vectY = new GALVENO.Geometry3D.Vector3D(axisY.X, axisY.Y, axisY.Z);
      GALVENO.Geometry3D.Vector3D vY = vectY.Normalize;
      axisY.X = vY.DirectionX;
      axisY.Y = vY.DirectionY;
      axisY.Z = vY.DirectionZ;
      GALVENO.Geometry3D.Vector3D vectZ = new GALVENO.Geometry3D.Vector3D(axisZ.X, axisZ.Y, axisZ.Z);
      GALVENO.Geometry3D.Vector3D vZ = vectZ.Normalize;
      axisZ.X = vZ.DirectionX;
      axisZ.Y = vZ.DirectionY;
      axisZ.Z = vZ.DirectionZ;
      lcs.VecX = axisX;
      lcs.VecY = axisY;
      lcs.VecZ = axisZ;
      bool switchForces = false;
      CrossSectionParameter cssO;
      TORTETRAToIOM_CSS(ref openStructModel, openMessages, memberDir, beam, out cssO,
ref switchForces);
      // The flag is only true for a section created in this call, so it is stored per section id.
      // Later members that reuse the cached section still get swapped forces through the second
      // check.
      if (switchForces)
      {
        if (!switchForcesCss.ContainsKey(cssO.Id))
          switchForcesCss.Add(cssO.Id, true);
      }
      if (switchForcesCss.ContainsKey(cssO.Id))
      {
        // Dictionary.Add throws if a beam id appears twice, so ids in LinkedMembers.emd must be
        // unique.
        switchForcesMember.Add(beam, true);
      }
      //Add PolyLine3D
      PolyLine3D pl0 = new PolyLine3D();
      pl0.Id = beam;
      LineSegment3D seg0 = new LineSegment3D();
      seg0.Id = beam;
      seg0.StartPoint = new ReferenceElement(pntB);
      seg0.EndPoint = new ReferenceElement(pntE);
      seg0.LocalCoordinateSystem = lcs;
      pl0.Segments.Add(new ReferenceElement(seg0));
      openStructModel.PolyLine3D.Add(pl0);
      openStructModel.LineSegment3D.Add(seg0);
      //Add Element1D
      Element1D element1D = new Element1D();
      element1D.Id = beam;
      element1D.Name = "E" + beam.ToString();
      element1D.RotationRx = rotationBacklingamgle;
      element1D.Segment = new ReferenceElement(seg0);
      // One section is used for both ends, so every element is prismatic.
      element1D.CrossSectionBegin = new ReferenceElement(cssO);
      element1D.CrossSectionEnd = new ReferenceElement(cssO);
      openStructModel.Element1D.Add(element1D);
      //Add Member1D
      Member1D member1D = new Member1D();
      member1D.Id = beam;
      member1D.Name = beamName;
      member1D.Elements1D.Add(new ReferenceElement(element1D));
      openStructModel.Member1D.Add(member1D);
      //CONNECTION
      var connectedMember = new ConnectedMember();
      connectedMember.Id = member1D.Id;
      connectedMember.IsContinuous = false;
      connectedMember.MemberId = new ReferenceElement(member1D);
      // The connection node is looked up by Id in myPoint3D. It is there because
      // AddNodeToOpenModel registered it in AddConnectionToOpenModel.
      var pntC = myPoint3D.Where(c => c.Id ==
connection.Node.Id).FirstOrDefault();
      // A member is continuous only when the node differs from both its begin and its end by more
      // than 0.001 in some coordinate. For example, node (2,0,0) on a member from (0,0,0) to
      // (4,0,0) is continuous, while node (0,0,0) on the same member is not.
      if (!pntC.X.IsEqual(pntB.X, 0.001) || !pntC.Y.IsEqual(pntB.Y, 0.001) || !pntC.Z.IsEqual(pntB.Z, 0.001))
      {
        if (!pntC.X.IsEqual(pntE.X, 0.001) || !pntC.Y.IsEqual(pntE.Y, 0.001) || !pntC.Z.IsEqual(pntE.Z, 0.001))
        {
          connectedMember.IsContinuous = true;
        }
      }

      if (connection != null)
      {
        connection.ConnectedMembers.Add(connectedMember);
      }
    }
    private void TORTETRAToIOM_CSS(ref OpenModel openStructModel, OpenMessages
openMessages, string memberDir, int beam, out CrossSectionParameter cssO, ref bool switchForces)
    {
      cssO = new SyneLin.OpenModel.CrossSection.CrossSectionParameter();
      switchForces = false;
      try
      {
        string[] mdTxt = File.ReadAllLines(Path.Combine(memberDir, "CrossSection.emd"));
        char[] separator = new char[] { ':' };
        char[] separatorQuote = new char[] { '"' };
        char[] separatorSpace = new char[] { ' ' };
        int kk = 0;
        // A leading ":Section" header line is skipped, so the fields are read from the next line.
        if (mdTxt[0].Contains(":Section")) kk++;
        string[] words = mdTxt[kk].Split(separator,
StringSplitOptions.RemoveEmptyEntries);
        string cssName = string.Empty;
        string des = string.Empty;
        string material = string.Empty;
        double alpha = 0;
        for (int i = 0; i < words.Count(); i++)
        {
          // The quoted text is the second piece of the quote split, e.g. Name "HEA200" gives
          // elements ["Name ", "HEA200", " "] and so HEA200.
          if (words[i].StartsWith("Name"))
          {
            var elements = words[i].Split(separatorQuote,
StringSplitOptions.RemoveEmptyEntries);
            cssName = elements[1];
          }
          if (words[i].StartsWith("Description"))
          {
            var elements = words[i].Split(separatorQuote,
StringSplitOptions.RemoveEmptyEntries);
            des = elements[1];
          }
          // The material id is the second space-separated word of the @Material field. GetMaterial
          // matches it against the ID entries of Materials.emd.
          if (words[i].StartsWith("@Material"))
          {
            var elements = words[i].Split(separatorSpace,
StringSplitOptions.RemoveEmptyEntries);
            material = elements[1];
          }
        }
        separator = new char[] { ':', ' ' };
        bool find = false;
        foreach (string item in mdTxt)
        {
          // The rotation is the token after the first "alpha" on the first ":Chars" line. It stays
          // 0 when no such token exists.
          if (item.Contains(":Chars"))
          {
            string[] items = item.Split(separator,
StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < items.Count(); i++)
            {
              if (items[i].StartsWith("alpha"))
              {
                alpha = double.Parse(items[i + 1], CultureInfo.InvariantCulture);
                cssO.CrossSectionRotation = alpha;
                find = true;
                break;
              }
            }
          }
          if (find)
            break;
        }
        // A cached section is returned as it is. The alpha just read is not applied to it, and
        // switchForces stays false, which is why AddOneBeam keeps switchForcesCss.
        if (dictCrossSectionParameter.ContainsKey(cssName))
        {
          dictCrossSectionParameter.TryGetValue(cssName, out cssO);
          return;
        }
        // The material is resolved before the section is created, so every new section refers to
        // it.
        Material mat = GetMaterial(openStructModel, material, memberDir);
        bool donedCss = false;
        string[] typeDepartment = null;
        typeDepartment = new[] { "SEN" };
        IMprlFilter filter = new MprlFilter()
        {
          ContainerType = TableContainerType.CrossSections,
        };
        // The section library is searched by the description text with the "SEN" department
        // filter. A hit adds a section defined only by its UniqueName.
        IMprlElementHeader header = SyneLin.MprlModel.StorageManager.StorageManager.Instance.GetStorage().
SearchElement(filter, des, typeDepartment);
        if (header != null)
          donedCss = true;
        if (donedCss)
        {
          cssO = new CrossSectionParameter();
          cssO.CrossSectionRotation = alpha;
          cssO.Parameters.Add(new ParameterString() { Name = "UniqueName", Value = des });
          cssO.Id = openStructModel.GetMaxId(cssO) + 1;
          cssO.CrossSectionType = CrossSectionType.UniqueName;
          cssO.Material = new ReferenceElement(mat);
          openStructModel.CrossSection.Add(cssO);
          dictCrossSectionParameter.Add(cssName, cssO);
          // Library names containing FLA or FLB set the flag that makes the member's forces be
          // read with axes swapped.
          if (header.Name.Contains("FLA") || header.Name.Contains("FLB"))
          {
            switchForces = true;
          }
          return;
        }
        else
        {
          if (GetCSSByFormCode(openStructModel, ref cssO, mdTxt, cssName, des,
mat))
          {
            cssO.CrossSectionRotation = alpha;
            return;
          }
          // When the description is unknown and no FormCode shape applies, the section keeps its
          // file name but uses the fixed UniqueName "IPE80". CSS_NOT_RECOGNIZED messages are added
          // before and after, so the model stays complete and the gap is reported.
          openMessages.Add(OpenMessage.Create(MessageNumber.CSS_NOT_RECOGNIZED, cssO,
"dodo", "fofo"));
          cssO.Name = cssName;
          cssO.CrossSectionType = CrossSectionType.UniqueName;
          cssO.Parameters.Add(new ParameterString() { Name = "UniqueName", Value = "IPE80" });
          cssO.Id = openStructModel.GetMaxId(cssO) + 1;
          cssO.Material = new ReferenceElement(mat);
          openStructModel.CrossSection.Add(cssO);
          dictCrossSectionParameter.Add(cssName, cssO);
          openMessages.Add(OpenMessage.Create(MessageNumber.CSS_NOT_RECOGNIZED, cssO,
"Error", "Error"));
        }
      }
      catch (Exception e)
      {
        string msg = "Error : ";
        msg += e.Message;
        msg += " Line: ";
        msg += e.StackTrace;
        ideaLogger.LogError(msg);
        // Errors are logged and rethrown, and through AddConnectionToOpenModel they stop the whole
        // build.
        throw;
      }
    }
    private bool GetCSSByFormCode(OpenModel openStructModel, ref
CrossSectionParameter cssO, string[] mdTxt, string name, string des, Material mat)
    {
      char[] separator = new char[] { ':', ' ' };
      foreach (string item in mdTxt)
      {
        if (item.Contains(":Geometry"))
        {
          string[] items = item.Split(separator,
StringSplitOptions.RemoveEmptyEntries);
          for (int i = 0; i < items.Count(); i++)
          {
            if (items[i].StartsWith("FormCode"))
            {
              // The token after FormCode is the code, and the extra ++i moves to the first
              // parameter key.
              int FormCode = Convert.ToInt32(items[++i]);
              ++i;
              switch (FormCode)
              {
                case 1:
                  {
                    double B = 0;
                    double H = 0;
                    double R = 0;
                    double R1 = 0;
                    double A = 0;
                    double W = 0;
                    double S = 0;
                    double T = 0;
                    double HW = 0;
                    double WM = 0;
                    // Tokens come in key-value pairs. A known key reads the following token and
                    // moves past both, while an unknown key is skipped together with its value. BB
                    // is read as B, BA as H, THA as S and THB as T.
                    while (i < items.Count())
                    {
                      int j = i;
                      if (items[i].ToUpper().Equals("B"))
                      {
                        B = double.Parse(items[++i], CultureInfo.InvariantCulture);
                        ++i;
                        continue;
                      }
                      if (items[i].ToUpper().Equals("BB"))
                      {
                        B = double.Parse(items[++i], CultureInfo.InvariantCulture);
                        ++i;
                        continue;
                      }
                      if (items[i].ToUpper().Equals("H"))
                      {
                        H = double.Parse(items[++i], CultureInfo.InvariantCulture);
                        ++i;
                        continue;
                      }
                      if (items[i].ToUpper().Equals("BA"))
                      {
                        H = double.Parse(items[++i], CultureInfo.InvariantCulture);
                        ++i;
                        continue;
                      }
                      if (items[i].ToUpper().Equals("R"))
                      {
                        R = double.Parse(items[++i], CultureInfo.InvariantCulture);
                        ++i;
                        continue;
                      }
                      if (items[i].ToUpper().Equals("R1"))
                      {
                        R1 = double.Parse(items[++i], CultureInfo.InvariantCulture);
                        ++i;
                        continue;
                      }
                      if (items[i].ToUpper().Equals("A"))
                      {
                        A = double.Parse(items[++i], CultureInfo.InvariantCulture);
                        ++i;
                        continue;
                      }
                      if (items[i].ToUpper().Equals("W"))
                      {
                        W = double.Parse(items[++i], CultureInfo.InvariantCulture);
                        ++i;
                        continue;
                      }
                      if (items[i].ToUpper().Equals("S"))
                      {
                        S = double.Parse(items[++i], CultureInfo.InvariantCulture);
                        ++i;
                        continue;
                      }
                      if (items[i].ToUpper().Equals("THA"))
                      {
                        S = double.Parse(items[++i], CultureInfo.InvariantCulture);
                        ++i;
                        continue;
                      }
                      if (items[i].ToUpper().Equals("T"))
                      {
                        T = double.Parse(items[++i], CultureInfo.InvariantCulture);
                        ++i;
                        continue;
                      }
                      if (items[i].ToUpper().Equals("THB"))
                      {
                        T = double.Parse(items[++i], CultureInfo.InvariantCulture);
                        ++i;
                        continue;
                      }
                      if (items[i].ToUpper().Equals("HW"))
                      {
                        HW = double.Parse(items[++i], CultureInfo.InvariantCulture);
                        ++i;
                        continue;
                      }
                      if (items[i].ToUpper().Equals("WM"))
                      {
                        WM = double.Parse(items[++i], CultureInfo.InvariantCulture);
                        ++i;
                        continue;
                      }
                      if (j == i)
                      {
                        i++;
                        i++;
                      }
                    }
                    cssO = new CrossSectionParameter() { Id =
openStructModel.GetMaxId(cssO) + 1 };
                    cssO.Material = new ReferenceElement(mat);
                    CrossSectionFactory.FillRolledI(cssO, B, H, S, T, R, A, R1);
                    cssO.Name = des;
                    openStructModel.CrossSection.Add(cssO);
                    dictCrossSectionParameter.Add(name, cssO);
                    return true;
                  }
                case 2:
                  {
                    double B = 0;
                    double H = 0;
                    double R = 0;
                    double R1 = 0;
                    double S = 0;
                    while (i < items.Count())
                    {
                      int j = i;
                      if (items[i].ToUpper().Equals("B"))
                      {
                        B = double.Parse(items[++i], CultureInfo.InvariantCulture);
                        ++i;
                        continue;
                      }
                      if (items[i].ToUpper().Equals("H"))
                      {
                        H = double.Parse(items[++i], CultureInfo.InvariantCulture);
                        ++i;
                        continue;
                      }
                      if (items[i].ToUpper().Equals("R"))
                      {
                        R = double.Parse(items[++i], CultureInfo.InvariantCulture);
                        ++i;
                        continue;
                      }
                      if (items[i].ToUpper().Equals("R1"))
                      {
                        R1 = double.Parse(items[++i], CultureInfo.InvariantCulture);
                        ++i;
                        continue;
                      }
                      if (items[i].ToUpper().Equals("S"))
                      {
                        S = double.Parse(items[++i], CultureInfo.InvariantCulture);
                        ++i;
                        continue;
                      }
                      if (j == i)
                      {
                        i++;
                        i++;
                      }
                    }
                    cssO = new CrossSectionParameter() { Id =
openStructModel.GetMaxId(cssO) + 1 };
                    cssO.Material = new ReferenceElement(mat);
                    // Height is passed before width, and R1 before R.
                    CrossSectionFactory.FillRolledRHS(cssO, H, B, S, R1, R, 0);
                    cssO.Name = des;
                    openStructModel.CrossSection.Add(cssO);
                    dictCrossSectionParameter.Add(name, cssO);
                    return true;
                  }
                case 3:
                  {
                    double D = 0;
                    double W = 0;
                    while (i < items.Count())
                    {
                      int j = i;
                      if (items[i].ToUpper().Equals("D"))
                      {
                        D = double.Parse(items[++i], CultureInfo.InvariantCulture);
                        ++i;
                        continue;
                      }
                      if (items[i].ToUpper().Equals("W"))
                      {
                        W = double.Parse(items[++i], CultureInfo.InvariantCulture);
                        ++i;
                        continue;
                      }
                      if (items[i].ToUpper().Equals("S"))
                      {
                        // S is read into the same value as W. The diameter is halved before the
                        // call, so D 100 gives 50.
                        W = double.Parse(items[++i], CultureInfo.InvariantCulture);
                        ++i;
                        continue;
                      }
                      if (j == i)
                      {
                        i++;
                        i++;
                      }
                    }
                    cssO = new CrossSectionParameter() { Id =
openStructModel.GetMaxId(cssO) + 1 };
                    cssO.Material = new ReferenceElement(mat);
                    CrossSectionFactory.FillOHollow(cssO, D / 2, W);
                    cssO.Name = des;
                    openStructModel.CrossSection.Add(cssO);
                    dictCrossSectionParameter.Add(name, cssO);
                    return true;
                  }
                case 4:
                  {
                    double B = 0;
                    double H = 0;
                    double R = 0;
                    double R1 = 0;
                    double T = 0;
                    while (i < items.Count())
                    {
                      int j = i;
                      if (items[i].ToUpper().Equals("B"))
                      {
                        B = double.Parse(items[++i], CultureInfo.InvariantCulture);
                        ++i;
                        continue;
                      }
                      if (items[i].ToUpper().Equals("H"))
                      {
                        H = double.Parse(items[++i], CultureInfo.InvariantCulture);
                        ++i;
                        continue;
                      }
                      if (items[i].ToUpper().Equals("R"))
                      {
                        R = double.Parse(items[++i], CultureInfo.InvariantCulture);
                        ++i;
                        continue;
                      }
                      if (items[i].ToUpper().Equals("R1"))
                      {
                        R1 = double.Parse(items[++i], CultureInfo.InvariantCulture);
                        ++i;
                        continue;
                      }
                      if (items[i].ToUpper().Equals("T"))
                      {
                        T = double.Parse(items[++i], CultureInfo.InvariantCulture);
                        ++i;
                        continue;
                      }
                      if (j == i)
                      {
                        i++;
                        i++;
                      }
                    }
                    cssO = new CrossSectionParameter() { Id =
openStructModel.GetMaxId(cssO) + 1 };
                    cssO.Material = new ReferenceElement(mat);
                    CrossSectionFactory.FillRolledAngle(cssO, B, H, T, R, R1, 0, false, false);
                    cssO.Name = des;
                    openStructModel.CrossSection.Add(cssO);
                    dictCrossSectionParameter.Add(name, cssO);
                    return true;
                  }
                case 5:
                  {
                    double B = 0;
                    double H = 0;
                    double R = 0;
                    double R1 = 0;
                    double T = 0;
                    double S = 0;
                    double A = 0;
                    while (i < items.Count())
                    {
                      int j = i;
                      if (items[i].ToUpper().Equals("A"))
                      {
                        A = double.Parse(items[++i], CultureInfo.InvariantCulture);
                        ++i;
                        continue;
                      }
                      if (items[i].ToUpper().Equals("B"))
                      {
                        B = double.Parse(items[++i], CultureInfo.InvariantCulture);
                        ++i;
                        continue;
                      }
                      if (items[i].ToUpper().Equals("H"))
                      {
                        H = double.Parse(items[++i], CultureInfo.InvariantCulture);
                        ++i;
                        continue;
                      }
                      if (items[i].ToUpper().Equals("R"))
                      {
                        R = double.Parse(items[++i], CultureInfo.InvariantCulture);
                        ++i;
                        continue;
                      }
                      if (items[i].ToUpper().Equals("R1"))
                      {
                        R1 = double.Parse(items[++i], CultureInfo.InvariantCulture);
                        ++i;
                        continue;
                      }
                      if (items[i].ToUpper().Equals("S"))
                      {
                        S = double.Parse(items[++i], CultureInfo.InvariantCulture);
                        ++i;
                        continue;
                      }
                      if (items[i].ToUpper().Equals("T"))
                      {
                        T = double.Parse(items[++i], CultureInfo.InvariantCulture);
                        ++i;
                        continue;
                      }
                      if (j == i)
                      {
                        i++;
                        i++;
                      }
                    }
                    cssO = new CrossSectionParameter() { Id =
openStructModel.GetMaxId(cssO) + 1 };
                    cssO.Material = new ReferenceElement(mat);
                    // The A value is turned into an angle with Math.Atan(A / 100) in radians, e.g.
                    // A 8 gives about 0.0798.
                    CrossSectionFactory.FillRolledChannel(cssO, B, H, S, T, R, R1, Math.Atan(A / 100), false);
                    cssO.Name = des;
                    openStructModel.CrossSection.Add(cssO);
                    dictCrossSectionParameter.Add(name, cssO);
                    return true;
                  }
                case 7:
                  {
                    double B = 0;
                    double H = 0;
                    while (i < items.Count())
                    {
                      int j = i;
                      if (items[i].ToUpper().Equals("B"))
                      {
                        B = double.Parse(items[++i], CultureInfo.InvariantCulture);
                        ++i;
                        continue;
                      }
                      if (items[i].ToUpper().Equals("H"))
                      {
                        H = double.Parse(items[++i], CultureInfo.InvariantCulture);
                        ++i;
                        continue;
                      }
                      if (j == i)
                      {
                        i++;
                        i++;
                      }
                    }
                    cssO = new CrossSectionParameter() { Id =
openStructModel.GetMaxId(cssO) + 1 };
                    cssO.Material = new ReferenceElement(mat);
                    CrossSectionFactory.FillRectangle(cssO, B, H);
                    cssO.Name = des;
                    openStructModel.CrossSection.Add(cssO);
                    dictCrossSectionParameter.Add(name, cssO);
                    return true;
                  }
                case 11:
                  {
                    double D = 0;
                    while (i < items.Count())
                    {
                      int j = i;
                      if (items[i].ToUpper().Equals("D"))
                      {
                        D = double.Parse(items[++i], CultureInfo.InvariantCulture);
                        ++i;
                        continue;
                      }
                      if (j == i)
                      {
                        i++;
                        i++;
                      }
                    }
                    cssO = new CrossSectionParameter() { Id =
openStructModel.GetMaxId(cssO) + 1 };
                    cssO.Material = new ReferenceElement(mat);
                    // The full D is passed here, unlike form code 3, which halves it.
                    CrossSectionFactory.FillCircle(cssO, D);
                    cssO.Name = des;
                    openStructModel.CrossSection.Add(cssO);
                    dictCrossSectionParameter.Add(name, cssO);
                    return true;
                  }
                case 101:
                  {
                    double BA = 0; double BB = 0; double BC = 0;
                    double HW = 0; double A = 0;
                    double THA = 0; double THB = 0; double THC = 0;
                    double R = 0;
                    // An empty token ends the list, so the read after the last value stays in range.
                    items = items.Concat(new[] { string.Empty }).ToArray();
                    // The key scheme is chosen by whether a lowercase "tha" token is present.
                    // Matching inside both loops is case-insensitive.
                    if (items.Contains("tha"))
                    {
                      while (i < items.Count())
                      {
                        int j = i;
                        string token = items[i].ToUpper();
                        // After each value the next key is read at once, so several keys in this
                        // listed order are consumed in one pass. If nothing matched, the pair is
                        // skipped.
                        if (token.Equals("BA"))
                        {
                          BA = double.Parse(items[++i], CultureInfo.InvariantCulture);
                          ++i;
                          token = items[i].ToUpper();
                        }
                        if (token.Equals("BB"))
                        {
                          BB = double.Parse(items[++i], CultureInfo.InvariantCulture);
                          ++i;
                          token = items[i].ToUpper();
                        }
                        if (token.Equals("BC"))
                        {
                          BC = double.Parse(items[++i], CultureInfo.InvariantCulture);
                          ++i;
                          token = items[i].ToUpper();
                        }
                        if (token.Equals("HW"))
                        {
                          HW = double.Parse(items[++i], CultureInfo.InvariantCulture);
                          ++i;
                          token = items[i].ToUpper();
                        }
                        if (token.Equals("A"))
                        {
                          A = double.Parse(items[++i], CultureInfo.InvariantCulture);
                          ++i;
                          token = items[i].ToUpper();
                        }
                        if (token.Equals("THA"))
                        {
                          THA = double.Parse(items[++i], CultureInfo.InvariantCulture);
                          ++i;
                          token = items[i].ToUpper();
                        }
                        if (token.Equals("THB"))
                        {
                          THB = double.Parse(items[++i], CultureInfo.InvariantCulture);
                          ++i;
                          token = items[i].ToUpper();
                        }
                        if (token.Equals("THC"))
                        {
                          THC = double.Parse(items[++i], CultureInfo.InvariantCulture);
                          ++i;
                          token = items[i].ToUpper();
                        }
                        if (token.Equals("R"))
                        {
                          R = double.Parse(items[++i], CultureInfo.InvariantCulture);
                          ++i;
                          token = items[i].ToUpper();
                        }
                        if (j == i)
                        {
                          i++;
                          i++;
                        }
                      }
                    }
                    else
                    {
                      while (i < items.Count())
                      {
                        int j = i;
                        string token = items[i].ToUpper();
                        // In this scheme AW is read as HW, BB as BC, BT as BB, H as BA, S as THA,
                        // TB as THC and TT as THB.
                        if (token.Equals("AW"))
                        {
                          HW = double.Parse(items[++i], CultureInfo.InvariantCulture);
                          ++i;
                          token = items[i].ToUpper();
                        }
                        if (token.Equals("BB"))
                        {
                          BC = double.Parse(items[++i], CultureInfo.InvariantCulture);
                          ++i;
                          token = items[i].ToUpper();
                        }
                        if (token.Equals("BT"))
                        {
                          BB = double.Parse(items[++i], CultureInfo.InvariantCulture);
                          ++i;
                          token = items[i].ToUpper();
                        }
                        if (token.Equals("H"))
                        {
                          BA = double.Parse(items[++i], CultureInfo.InvariantCulture);
                          ++i;
                          token = items[i].ToUpper();
                        }
                        if (token.Equals("R"))
                        {
                          R = double.Parse(items[++i], CultureInfo.InvariantCulture);
                          ++i;
                          token = items[i].ToUpper();
                        }
                        if (token.Equals("S"))
                        {
                          THA = double.Parse(items[++i], CultureInfo.InvariantCulture);
                          ++i;
                          token = items[i].ToUpper();
                        }
                        if (token.Equals("TB"))
                        {
                          THC = double.Parse(items[++i], CultureInfo.InvariantCulture);
                          ++i;
                          token = items[i].ToUpper();
                        }
                        if (token.Equals("TT"))
                        {
                          THB = double.Parse(items[++i], CultureInfo.InvariantCulture);
                          ++i;
                          token = items[i].ToUpper();
                        }
                        if (j == i)
                        {
                          i++;
                          i++;
                        }
                      }
                    }
                    cssO = new CrossSectionParameter() { Id =
openStructModel.GetMaxId(cssO) + 1 };
                    cssO.Material = new ReferenceElement(mat);
                    // The third argument is BA minus THB and THC, e.g. 500 − 20 − 15 = 465.
                    CrossSectionFactory.FillWeldedAsymI(cssO, BB, BC, BA - THB -
THC, THA, THB, THC);
                    openStructModel.CrossSection.Add(cssO);
                    dictCrossSectionParameter.Add(name, cssO);
                    return true;
                  }
                default: return false;
              }
            }
          }
        }
      }
      return false;
    }
    /// <summary>
    /// Returns the material for an id from the member's Materials.emd. It tries the name cache,
    /// then the material library, then the properties written in the file, then fallbacks. Any
    /// error is logged and gives null.
    /// </summary>
    private Material GetMaterial(OpenModel openStructModel, string matId, string memberDir)
    {
      try
      {
        string[] mdTxt = File.ReadAllLines(Path.Combine(memberDir, "Materials.emd"));
        char[] delimiters = new char[] { '(', ')', ':' };
        char[] separatorQuote = new char[] { '"' };
        char[] separatorSpace = new char[] { ' ' };
        string matName = string.Empty;
        string[] wordsW = null;
        int kk = 0;
        bool createdNewM = false;
        kk = 0;
        for (; kk < mdTxt.Count(); kk++)
        {
          string[] words = mdTxt[kk].Split(delimiters,
StringSplitOptions.RemoveEmptyEntries);
          for (int i = 0; i < words.Count(); i++)
          {
            // A token starting with "ID" whose second word equals matId marks the right entry, and
            // the following quoted "Name" gives the material name.
            if (words[i].StartsWith("ID"))
            {
              string materialID = words[i].Split(separatorSpace,
StringSplitOptions.RemoveEmptyEntries)[1];
              if (materialID != matId)
              {
                kk++;
                break;
              }
              createdNewM = true;

            }
            if (createdNewM && words[i].StartsWith("Name"))
            {
              var elements = words[i].Split(separatorQuote,
StringSplitOptions.RemoveEmptyEntries);
              matName = elements[1];
              wordsW = words;
              break;
            }
          }
          if (createdNewM && wordsW != null)
            break;
        }
        Material mat = null;
        if (dictMaterial.ContainsKey(matName))
        {
          dictMaterial.TryGetValue(matName, out mat);
          return mat;
        }
        bool get = false;
        string[] typeDepartment = null;
        typeDepartment = new[] { "SEN" };
        // A name found in the library is created through the factory for the current country code.
        if (SyneLin.MprlModel.StorageManager.StorageManager.Instance.GetStorage().
SearchElement(new MprlFilter(), matName, typeDepartment) != null)
          get = true;
        if (get)
        {
          IMprlFilter filter = new MprlFilter();
          if (structuralSettings.CountryCode == SyneLin.OpenModel.CountryCode.ECEN)
          {
            NewmaterialECEN(openStructModel, matName, filter);
          }
          else
          {
            NewMateialAISC(openStructModel, matName, filter);
          }
        }
        else
        {
          // Without a library hit, properties come from the line after the matched entry. Tokens
          // from index 2 on are read as key-value pairs, and unknown keys are ignored.
          if (mdTxt.Count() > 1)
          {
            char[] separatorAraySpace = new char[] { ':', ' ' };
            wordsW = mdTxt[kk + 1].Split(separatorAraySpace,
StringSplitOptions.RemoveEmptyEntries);
          }
          if (structuralSettings.CountryCode == SyneLin.OpenModel.CountryCode.ECEN)
          {
            MatSteelEc2 matNew = new MatSteelEc2();
            for (int i = 2; i < wordsW.Count(); i = i + 2)
            {
              switch (wordsW[i])
              {
                case "E":
                  matNew.E = double.Parse(wordsW[i + 1], CultureInfo.InvariantCulture);
                  break;
                case "ThermalExpansion":
                  matNew.ThermalExpansion = double.Parse(wordsW[i + 1],
System.Globalization.CultureInfo.InvariantCulture);
                  break;
                case "UnitMass":
                  matNew.UnitMass = double.Parse(wordsW[i + 1], CultureInfo.InvariantCulture);
                  break;
                case "Poisson":
                  matNew.Poisson = double.Parse(wordsW[i + 1], CultureInfo.InvariantCulture);
                  break;
                case "fy":
                  matNew.fy = double.Parse(wordsW[i + 1], CultureInfo.InvariantCulture);
                  break;
                case "fu":
                  matNew.fu = double.Parse(wordsW[i + 1], CultureInfo.InvariantCulture);
                  break;
                case "ThermalConductivity":
                  matNew.ThermalConductivity = double.Parse(wordsW[i + 1],
System.Globalization.CultureInfo.InvariantCulture);
                  break;
                case "SpecificHeat":
                  matNew.SpecificHeat = double.Parse(wordsW[i + 1], CultureInfo.InvariantCulture);
                  break;
              }
            }
            matNew.Id = dictMaterial.Count() + 1;
            matNew.Name = matName;
            // Shear modulus is derived as E / (2(1 + Poisson)), e.g. E 210000 and Poisson 0.3 give
            // about 80769. The 40 variants copy fy and fu.
            matNew.G = matNew.E / (2 * (1 + matNew.Poisson));
            matNew.fy40 = matNew.fy;
            matNew.fu40 = matNew.fu;
            openStructModel.MatSteel.Add(matNew);
            dictMaterial.Add(matName, matNew);
          }
          if (structuralSettings.CountryCode == SyneLin.OpenModel.CountryCode.American) //AISC
          {
            MatSteelAISC matNew = new MatSteelAISC();
            for (int i = 2; i < wordsW.Count(); i = i + 2)
            {
              switch (wordsW[i])
              {
                case "E":
                  matNew.E = double.Parse(wordsW[i + 1], CultureInfo.InvariantCulture);
                  break;
                case "ThermalExpansion":
                  matNew.ThermalExpansion = double.Parse(wordsW[i + 1],
System.Globalization.CultureInfo.InvariantCulture);
                  break;
                case "UnitMass":
                  matNew.UnitMass = double.Parse(wordsW[i + 1], CultureInfo.InvariantCulture);
                  break;
                case "Poisson":
                  matNew.Poisson = double.Parse(wordsW[i + 1], CultureInfo.InvariantCulture);
                  break;
                case "fy":
                  matNew.fy = double.Parse(wordsW[i + 1], CultureInfo.InvariantCulture);
                  break;
                case "fu":
                  matNew.fu = double.Parse(wordsW[i + 1], CultureInfo.InvariantCulture);
                  break;
                case "ThermalConductivity":
                  matNew.ThermalConductivity = double.Parse(wordsW[i + 1],
System.Globalization.CultureInfo.InvariantCulture);
                  break;
                case "SpecificHeat":
                  matNew.SpecificHeat = double.Parse(wordsW[i + 1], CultureInfo.InvariantCulture);
                  break;
              }
            }
            matNew.Id = dictMaterial.Count() + 1;
            matNew.Name = matName;
            matNew.G = matNew.E / (2 * (1 + matNew.Poisson));
            matNew.fy40 = matNew.fy;
            matNew.fu40 = matNew.fu;
            openStructModel.MatSteel.Add(matNew);
            dictMaterial.Add(matName, matNew);
          }
        }
        // The material is looked up by name again, so the factory branches, which add to MatSteel
        // themselves, also end up here.
        mat = openStructModel.MatSteel.FirstOrDefault(c => c.Name == matName);
        if (mat == null)
        {
          mat = openStructModel.MatConcrete.FirstOrDefault(c => c.Name == matName);
        }
        // An unknown name is recorded as a nonconformity, and the first steel or concrete material
        // already in the model stands in for it.
        if (mat == null)
        {
          AddCssNonconformity(new Guid("3185EE19-CF1B-4A5A-BE63-19F420C18B16"),
matName);
          mat = openStructModel.MatSteel.FirstOrDefault();
          if (mat == null)
          {
            mat = openStructModel.MatConcrete.FirstOrDefault();
          }
        }
        // With an empty model, "S 235" (ECEN) or "A36" (American) is taken from the library. The
        // result can still be null if the library lacks it.
        if (mat == null)
        {
          IMprlFilter filter = new MprlFilter();
          if (structuralSettings.CountryCode == SyneLin.OpenModel.CountryCode.ECEN)
            return NewmaterialECEN(openStructModel, "S 235", filter);
          return NewMateialAISC(openStructModel, "A36", filter);
        }
        return mat;
      }
      catch (Exception e)
      {
        string msg = "Error : ";
        msg += e.Message;
        msg += " Line: ";
        msg += e.StackTrace;
        ideaLogger.LogError(msg);

      }
      return null;
    }

    /// <summary>
    /// Copies the elastic and thermal properties from the American library material but sets fu,
    /// fy, fu40 and fy40 to fixed values in pascals instead of library values. Returns null when
    /// the library has no match.
    /// </summary>
    private MatSteel NewMateialAISC(OpenModel openStructModel, string matName,
IMprlFilter filter)
    {
      filter.ContainerType = TableContainerType.Materials;
      filter.MaterialFilter = SyneLin.MprlModel.MaterialType.Steel;
      filter.CountryCodeFilter = GALVENO.CountryCode.American;
      MaterialFactoryAmerican factory = new MaterialFactoryAmerican(null, mprl);
      IMaterial matSteel = MprlToolsForMaterial2.CreateAmericanMaterial(matName, mprl, factory,
filter);
      if (matSteel != null)
      {
        MatSteelAISC matNew = new MatSteelAISC();
        matNew.Id = dictMaterial.Count() + 1;
        matNew.Name = matName;
        matNew.E = matSteel.E;
        matNew.Poisson = matSteel.Poisson;
        matNew.G = matNew.E / (2 * (1 + matNew.Poisson));
        matNew.UnitMass = matSteel.UnitMass;
        matNew.fu = 430 * 1e6;
        matNew.fy = 275 * 1e6;
        matNew.fu40 = 410 * 1e6;
        matNew.fy40 = 255 * 1e6;
        matNew.SpecificHeat = matSteel.SpecificHeat;
        matNew.ThermalConductivity = matSteel.ThermalConductivity;
        matNew.ThermalExpansion = matSteel.ThermalExpansion;
        openStructModel.MatSteel.Add(matNew);
        dictMaterial.Add(matName, matNew);
        return matNew;
      }
      return null;
    }
    /// <summary>
    /// Copies every property, strengths included, from the ECEN library material. Returns null when
    /// the name is missing or the result is not IMatSteelECEN.
    /// </summary>
    private MatSteel NewmaterialECEN(OpenModel openStructModel, string matName,
IMprlFilter filter)
    {
      filter.ContainerType = TableContainerType.Materials;
      filter.MaterialFilter = SyneLin.MprlModel.MaterialType.Steel;
      filter.CountryCodeFilter = GALVENO.CountryCode.ECEN;
      MaterialFactoryECEN factory = new MaterialFactoryECEN(null, mprl);
      IMatSteelECEN matSteel2 = MprlToolsForMaterial2.CreateMaterialECEN(matName,
mprl, factory, filter) as IMatSteelECEN;
      if (matSteel2 != null)
      {
        MatSteelEc2 matNew = new MatSteelEc2();
        matNew.Id = dictMaterial.Count() + 1;
        matNew.Name = matName;
        matNew.E = matSteel2.E;
        matNew.Poisson = matSteel2.Poisson;
        matNew.G = matNew.E / (2 * (1 + matNew.Poisson));
        matNew.UnitMass = matSteel2.UnitMass;
        matNew.fu = matSteel2.fu;
        matNew.fy = matSteel2.fy;
        matNew.fu40 = matSteel2.fu40;
        matNew.fy40 = matSteel2.fy40;
        matNew.SpecificHeat = matSteel2.SpecificHeat;
        matNew.ThermalConductivity = matSteel2.ThermalConductivity;
        matNew.ThermalExpansion = matSteel2.ThermalExpansion;
        openStructModel.MatSteel.Add(matNew);
        dictMaterial.Add(matName, matNew);
        return matNew;
      }
      return null;
    }

    /// <summary>
    /// Appends the GUID to the list stored for the item and creates a new entry when the item has
    /// none.
    /// </summary>
    private void AddCssNonconformity(Guid giudNonConf, string item)
    {
      if (NonConformity != null)
      {
        IList<Guid> result = null;
        if (NonConformity.TryGetValue(item, out result))
        {
          if (result == null)
          {
            result = new List<Guid>();
          }
          result.Add(giudNonConf);
          return;
        }
        result = new List<Guid>();
        result.Add(giudNonConf);
        NonConformity.Add(item, result);
      }
    }

    /// <summary>
    /// Skips the first line, then reads the second token of each line as a folder name such as
    /// "Beam.3", giving the pair (3, "Beam.3"). Only Beam entries are kept, but the number after
    /// the dot is parsed for every line, so a non-numeric suffix throws.
    /// </summary>
    private void ReadMembersFromDir(string dir, out List<Tuple<int, string>> members)
    {
      members = new List<Tuple<int, string>>();
      char[] delimiters = new char[] { '(', ')', ':', '&', '"', ' ' };
      char[] delimiter = new char[] { '.' };
      string[] mdTxt = File.ReadAllLines(Path.Combine(dir, "LinkedMembers.emd"));
      for (int i = 1; i < mdTxt.Length; i++)
      {
        string[] parch = mdTxt[i].Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
        string[] words = parch[1].Split(delimiter, StringSplitOptions.RemoveEmptyEntries);
        Tuple<int, string> tuple = new Tuple<int, string>(Convert.ToInt32(words[1]),
parch[1]);
        if (words[0] == "Beam")
          members.Add(tuple);
      }
    }
    /// <summary>
    /// Returns an already registered point with equal coordinates, so beams that meet share one
    /// node. A new node gets the model's highest Id plus one, and the passed object itself is
    /// stored.
    /// </summary>
    private Point3D AddNodeToOpenModel(Point3D node, OpenModel openStructModel)
    {
      var exists =
myPoint3D.Where(c => c.X.IsEqual(node.X) && c.Y.IsEqual(node.Y) && c.
Z.IsEqual(node.Z)).FirstOrDefault();
      if (exists != null)
        return exists;
      myPoint3D.Add(node);
      if (!openStructModel.Point3D.Contains(node))
      {
        node.Id = openStructModel.GetMaxId(node) + 1;
        openStructModel.Point3D.Add(node);
      }
      return node;
    }

    /// <summary>
    /// Writes the model to the given path and the results and messages to the same path with "R"
    /// and "E" appended. Each file is UTF-16 and indented, and existing files are overwritten. Any
    /// exception is traced and returns false, and files written before the failure stay on disk.
    /// </summary>
    protected bool SaveToFiles(OpenModel openStructModel, OpenModelResult
openStructModelR, OpenMessages openMessages, string saveFileDialog)
    {
      try
      {
        XmlSerializer serializerOM = new XmlSerializer(typeof(OpenModel));
        Stream fs = new FileStream(saveFileDialog, FileMode.Create);
        XmlTextWriter writer = new XmlTextWriter(fs, System.Text.Encoding.Unicode);
        writer.Formatting = Formatting.Indented;
        serializerOM.Serialize(writer, openStructModel);
        writer.Close();
        fs.Close();
        if (openStructModelR != null)
        {
          XmlSerializer serializerOMR = new XmlSerializer(typeof(OpenModelResult));
          FileStream fsR = new FileStream(saveFileDialog + "R", FileMode.Create);
          writer = new XmlTextWriter(fsR, System.Text.Encoding.Unicode);
          writer.Formatting = Formatting.Indented;
          serializerOMR.Serialize(writer, openStructModelR);
          writer.Close();
          fsR.Close();
        }
        if (openMessages != null)
        {
          XmlSerializer serializerOME = new XmlSerializer(typeof(OpenMessages));
          FileStream fsE = new FileStream(saveFileDialog + "E", FileMode.Create);
          writer = new XmlTextWriter(fsE, System.Text.Encoding.Unicode);
          writer.Formatting = Formatting.Indented;
          serializerOME.Serialize(writer, openMessages);
          writer.Close();
          fsE.Close();
        }
        return true;
      }
      catch (Exception e)
      {
        Trace.WriteLine(e);
        return false;
      }
    }
  }
}
