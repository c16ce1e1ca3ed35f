/*
 * A console tool that processes its command-line arguments in order. It either runs an add-in
 * install batch script or checks the registry for the host application and the plug-in. The /i:
 * argument chooses a script by the brand read from AlnoRix.exe.config, runs it, and ends Main at
 * once without printing anything. APS and LS each append a key/value entry, and the entries are
 * written to standard output as "{ [ ... ] }". The /net6 argument only sets a flag, and unknown
 * arguments are ignored.
 */
using PrideZa.Diagnostics;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.IO;
using Microsoft.Win32.SafeHandles;
using PrideZa.NetSetupHelper.Tools;

namespace SyneLin.TestLinkRobot
{
    class Program
    {

        /// <summary>
        /// The HKLM subkey whose presence IsRobotInstaled treats as the host application being
        /// installed.
        /// </summary>
        private const string MsRobotKeyName = @"SOFTWARE\Autodesk\Structural\RSA";
        private const string MsRobotKeyNamex64 = @"SOFTWARE\Wow6432Node\Autodesk\Structural\RSA";
        /// <summary>
        /// The HKLM key holding the CurrentInstallDir4Robot and TypeInstallRSA values that
        /// IsPlugInRobotInstaled checks.
        /// </summary>
        private const string MsIDEAKeyName = @"SOFTWARE\IDEA TorneRa";
        /// <summary>
        /// The HKCU key that must exist for the plug-in check to pass.
        /// </summary>
        private const string MsIDEAAddInsKeyName = @"Software\Autodesk\Structural\RSA\MenuExtension\IDEA TorneRa#{3D8660F1-01F8-4CB8-A80F-DABAA06316B0}";
        /// <summary>
        /// The HKCU key whose File value must equal the add-in DLL path found beside this
        /// executable.
        /// </summary>
        private const string MsIDEAAddInsPath = @"Software\Autodesk\Structural\RSA\AddIns\{3D8660F1-01F8-4CB8-A80F-DABAA06316B0}";

        private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("robotPluginInstaller");
       


        static void Main(string[] args)
        {
            IdeaDiagnostics.Init("RobotPluginInstaller.log", applicationName: "TestLinkRobot");

            StringBuilder sb = new StringBuilder();
            // The output is framed as "{ [" and "] }", so a run with no APS or LS argument prints
            // "{ [] }".
            sb.Append("{ [");

            List<String> outputJSon = new List<string>();
            var assemblyFolder = AppDomain.CurrentDomain.BaseDirectory;

            // The flag affects only a /i: that comes after it. For example, "/i: /net6" runs
            // RobotAddin.bat, because /i: returns before /net6 is read.
            bool net6 = false;
            foreach (var a in args)
            {
                if (a == "/net6") {
                    net6 = true;
                    continue;
                }

                Brand brand;
                switch (a)
                {
                    // This branch returns from Main, so any later arguments are ignored and no
                    // JSON is printed.
                    case "/i:":
                        {
                            string configLocation = GetConfigFileLocation();
                            if (configLocation == null)
                            {
                                brand = Brand.Default;
                            }
                            else
                            {
                                brand = AppSettingsHelper.GetBrand(Path.Combine(configLocation, "AlnoRix.exe.config"));
                            }
                            // The Welvidex brand has its own script and ignores /net6. Every other
                            // brand, including DefaultNoShell and Elteza, uses the standard
                            // script.
                            if (brand == Brand.Welvidex)
                            {
                                string filepath1 = NetFolderHelper.FindNetFolder(assemblyFolder, "RobotAddinADC.bat");
                                // The script's exit code and output are discarded. FindNetFolder
                                // throws FileNotFoundException if the script is absent, and
                                // nothing here catches it.
                                RunProcess(filepath1, out _, out _);
                                return;
                            }
                            else   // for Elteza and default brand RobotAddIn as before 
                            {
                                    string fileName = net6 ? "RobotAddinNet6.bat" : "RobotAddin.bat";
                                    string filepath2 = NetFolderHelper.FindNetFolder(assemblyFolder, fileName);
                                    RunProcess(filepath2, out _, out _);
                                return;
                            }
                        }
                    case "APS":
                        {
                            string licError = string.Empty;

                            // An empty licError means the registry key was found, which produces
                            // Value "1".
                            IsRobotInstaled(ref licError);
                            string strjson;
                            if (string.IsNullOrEmpty(licError))
                            {
                                strjson = "{ \"Key\": \"APS\", \"Value\": \"1\" }";
                            }
                            else
                            {
                                strjson = "{ \"Key\": \"APS\", \"Value\": \"0\" }";
                            }
                            outputJSon.Add(strjson);
                            break;
                        }
                    case "LS":
                        {
                            var configLocation = GetConfigFileLocation();
                            if (configLocation == null)
                            {
                                brand = Brand.Default;
                            }
                            else
                            {
                                brand = AppSettingsHelper.GetBrand(Path.Combine(configLocation, "AlnoRix.exe.config"));
                            }
                            
                            // GetTypeFromProgID returns null when the ProgID is not registered. LS
                            // therefore reports 1 only if that COM registration exists and every
                            // registry check passes.
                            var type = Type.GetTypeFromProgID("RobotConnectionAddin.ConnectionAddin");
                            string licError = string.Empty;
                            string typeInstall = string.Empty;
                            // typeInstall must equal the TypeInstallRSA registry value for the
                            // check to pass.
                            if (brand == Brand.Welvidex)
                            {
                                typeInstall = "ADC";
                            }
                            else
                            {
                                typeInstall = "IDEA TorneRa";
                            }

                            // Can also throw FileNotFoundException from FindNetFolder when
                            // RobotConnectionAddin.dll is not found.
                            IsPlugInRobotInstaled(typeInstall, ref licError);
                            if (!string.IsNullOrEmpty(licError))
                            {
                                type = null;
                            }

                            string strjson;
                            if (type == null)
                            {
                                strjson = "{ \"Key\": \"LS\", \"Value\": \"0\" }";
                            }
                            else
                            {
                                strjson = "{ \"Key\": \"LS\", \"Value\": \"1\" }";
                            }

                            outputJSon.Add(strjson);

                            break;
                        }
                }
                    
            }
            // Entries are joined with commas in argument order, and repeated arguments produce
            // repeated entries. For example, "APS LS" prints { [{ "Key": "APS", ... },{ "Key":
            // "LS", ... }] }.
            bool first = true;

            foreach (var line in outputJSon)
            {
                if (!first)
                    sb.Append(",");
                sb.Append(line);
                first = false;
            }

            sb.Append("] }");

            // Written without a trailing newline.
            Console.Write(sb.ToString());
        }

        /// <summary>
        /// return folder where config file AlnoRix.exe.config exists or null
        /// </summary>
        /// <returns></returns>
        static string GetConfigFileLocation() {
            // check default config file (dynamo, robot)
            string configLocation = Directory.GetParent(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location)).FullName;
            ideaLogger.LogInformation("Config file location set to path: " + configLocation);
            // Falls back to the executable's own folder. For an exe in C:\P\bin, the config file
            // is looked for first in C:\P and then in C:\P\bin.
            if (!File.Exists(Path.Combine(configLocation, "AlnoRix.exe.config"))) {
                configLocation = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
                ideaLogger.LogInformation("Config file location set to path: " + configLocation);
            }
            if (!File.Exists(Path.Combine(configLocation, "AlnoRix.exe.config"))) {
                ideaLogger.LogInformation("AlnoRix.exe.config file was not found. Process continues with default settings.");
                return null;
            }
            return configLocation;
        }

        static void IsRobotInstaled(ref string licError)
        {
            bool osA64Bits = Environment.Is64BitOperatingSystem;
            // Chooses the 64-bit view on a 64-bit OS, so a 32-bit process reads the native key
            // rather than the Wow6432Node copy. When the key exists, licError is left unchanged.
            RegistryKey rkLocalMachine = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, osA64Bits ? RegistryView.Registry64 : RegistryView.Registry32);
            string strkey = MsRobotKeyName;
            using (RegistryKey rkeyInfo = rkLocalMachine.OpenSubKey(strkey))
            {
                if (rkeyInfo != null)
                    return;
                else
                {
                    licError = "Robot is not installed";
                }
            }
        }

        /// <summary>
        /// Each failing check writes its message to licError and returns, so an empty licError
        /// means every check passed. A missing HKLM key sets a message but does not return, so the
        /// HKCU checks still run and may replace that message.
        /// </summary>
        static void IsPlugInRobotInstaled(string typeInstall, ref string licError)
        {
            bool osA64Bits = Environment.Is64BitOperatingSystem;
            RegistryKey rkLocalMachine = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, osA64Bits ? RegistryView.Registry64 : RegistryView.Registry32);
            RegistryKey rkCurrrentUser = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, osA64Bits ? RegistryView.Registry64 : RegistryView.Registry32);
            string strkey = MsIDEAKeyName;
            using (RegistryKey rkeyInfo = rkLocalMachine.OpenSubKey(strkey))
            {
                if (rkeyInfo != null)
                {
                    //Check Installation path
                    string strValueName = "CurrentInstallDir4Robot";
                    var test = rkeyInfo.GetSubKeyNames();
                    // A backslash is appended so the value can match BaseDirectory, which ends in
                    // a separator. For example, C:\P\bin becomes C:\P\bin\.
                    string strValue = (string)rkeyInfo.GetValue(strValueName, string.Empty) + "\\";
                    string strSetupPath = AppDomain.CurrentDomain.BaseDirectory;
                    if (string.IsNullOrEmpty(strValue))
                    {
                        licError = "PlugIn is not correctly installed";
                        return;
                    }

                    // The comparison is case-insensitive, so C:\p\BIN\ matches C:\P\bin\.
                    var res1 = string.Compare(strSetupPath, strValue, StringComparison.InvariantCultureIgnoreCase);
                    // Both the setup folder and its parent are accepted. The parent from
                    // Directory.GetParent has no trailing backslash, so one is appended to match
                    // strValue.
                    var parent = Directory.GetParent(strSetupPath.TrimEnd('\\')).FullName + "\\";
                    // For BaseDirectory C:\P\bin\, the parent is C:\P\, so a registry value of
                    // either C:\P\bin or C:\P passes.
                    var res2 = string.Compare(parent, strValue, StringComparison.InvariantCultureIgnoreCase);
                    if (res1 != 0 && res2 != 0)
                    {
                        licError = "PlugIn is not correctly installed - paths '" + strSetupPath +"' nor '" + parent + "' are equal to '"+ strValue +"'";
                        return;
                    }
                    
                    // Check Type Installation
                    strValueName = "TypeInstallRSA";
                    test = rkeyInfo.GetSubKeyNames();
                    strValue = (string)rkeyInfo.GetValue(strValueName, string.Empty);
                    // This comparison is exact and case-sensitive against "ADC" or "IDEA TorneRa".
                    if (strValue != typeInstall)
                    {
                        licError = "PlugIn is not correctly installed";
                        return;
                    }
                }
                else
                {
                    licError = "PlugIn is not installed";
                }
            }

            strkey = MsIDEAAddInsKeyName;
            using (RegistryKey rkeyInfo = rkCurrrentUser.OpenSubKey(strkey))
            {
                if (rkeyInfo == null)
                {
                    licError = "PlugIn is not correctly installed";
                    return;
                }
            }
            strkey = MsIDEAAddInsPath;
            using (RegistryKey rkeyInfo = rkCurrrentUser.OpenSubKey(strkey))
            {
                if (rkeyInfo == null)
                {
                    licError = "PlugIn is not correctly installed";
                    return;
                }

                //Check Installation path
                var strValueName = "File";
                // FindNetFolder throws when the DLL is absent; it does not set licError.
                string strSetupPath = NetFolderHelper.FindNetFolder(AppDomain.CurrentDomain.BaseDirectory, "RobotConnectionAddin.dll"); 
                
                var strValue = (string)rkeyInfo.GetValue(strValueName, string.Empty);
                
                // The registry File value must equal the full DLL path, ignoring case.
                if (string.Compare(strSetupPath, strValue, StringComparison.InvariantCultureIgnoreCase) != 0)
                {
                    licError = "PlugIn is not correctly installed - path '"+ strSetupPath +"' is not equal to '"+ strValue +"'";
                    return;
                }
            }
        }

        /// <summary>
        /// Starts the command directly without the shell and reads all of its standard output and
        /// then all of its standard error. It waits for the process to exit and returns the exit
        /// code.
        /// </summary>
        public static int RunProcess(string command, out string outputStr, out string errorStr)
        {
            Process process = new Process();

            ProcessStartInfo startInfo = new ProcessStartInfo(command);
            // UseShellExecute must be false for the stream redirection below to be allowed.
            startInfo.UseShellExecute = false;
            startInfo.RedirectStandardInput = false;
            startInfo.RedirectStandardOutput = true;
            startInfo.RedirectStandardError = true;
            process.StartInfo = startInfo;

            process.Start();

            outputStr = "";
            errorStr = "";
            using (StreamReader soutReader = process.StandardOutput)
            {
                outputStr = soutReader.ReadToEnd();
            }

            using (StreamReader serrReader = process.StandardError)
            {
                errorStr = serrReader.ReadToEnd();
            }

            // Waiting after both streams are drained ensures ExitCode is available.
            process.WaitForExit();
            return process.ExitCode;
        }
    }
}
