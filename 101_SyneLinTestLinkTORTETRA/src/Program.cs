/*
 * Reports whether the TORTETRA engineer tool and a plug-in are present, by reading
 * HKEY_LOCAL_MACHINE, and writes the results to standard output as a bracketed list of Key/Value
 * entries. Main walks the command-line arguments in order and runs one registry check for each
 * recognized argument. It then turns each check's error string into a flag: an empty string means
 * "1" and any text means "0". The two check methods share only the static key names and report
 * back through their ref error parameter, which they leave untouched on success.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace SyneLin.TestLinkTORTETRA
{
    class Program
    {

        /// <summary>
        /// Native-view path, tried only after the Wow6432Node path below has failed.
        /// </summary>
        static String MsTORTETRAKeyName = @"SOFTWARE\TORTETRA\Installer\TortetraEngineer";
        /// <summary>
        /// Checked first; on a 64-bit OS the 64-bit view is opened, so this explicit Wow6432Node
        /// path reaches the 32-bit entries.
        /// </summary>
        static String MsTORTETRAKeyName2 = @"SOFTWARE\Wow6432Node\TORTETRA\Installer\TortetraEngineer";
        static String DisplayValName = "DisplayName";
        /// <summary>
        /// Key whose CurrentInstallDir value must match this program's own directory for the LS
        /// check to pass.
        /// </summary>
        static String MsIDEAKeyName = @"SOFTWARE\PrideZa";


        static void Main(string[] args)
        {
            // Together with the closing "] }" this wraps the entries, so running with no
            // recognized arguments prints "{ [] }".
            StringBuilder sb = new StringBuilder("{ [");
            List<string> lRetlic = new List<string>();
            foreach (var item in args)
            {
                // Arguments match case-sensitively, and unrecognized ones are skipped; repeated
                // ones add repeated entries, so args APS APS produce two APS items.
                switch (item)
                {
                    case "APS":
                        // Reset before each check because the check methods assign the ref value
                        // only on failure.
                        string licErrorEN = String.Empty;
                        IsTORTETRAInstaled(ref licErrorEN);
                        if (!String.IsNullOrEmpty(licErrorEN))
                        {
                            lRetlic.Add("{ \"Key\": \"APS\", \"Value\": \"0\" }");
                        }
                        else
                        {
                            lRetlic.Add("{ \"Key\": \"APS\", \"Value\": \"1\" }");
                        }
                        break;
                    case "LS":
                        licErrorEN = String.Empty;
                        IsPlugInTORTETRAInstaled(ref licErrorEN);
                        if (!String.IsNullOrEmpty(licErrorEN))
                        {
                            lRetlic.Add("{ \"Key\": \"LS\", \"Value\": \"0\" }");
                        }
                        else
                        {
                            lRetlic.Add("{ \"Key\": \"LS\", \"Value\": \"1\" }");
                        }
                        break;
                    default:
                        break;
                }
            }
            // Commas go only between entries, so a single entry is printed with no trailing comma.
            bool first = true;
            foreach (var item in lRetlic)
            {
                if (!first)
                {
                    sb.Append(",");
                }
                sb.Append(item);
                first = false;
            }
            sb.Append("] }");
            // Written without a trailing newline.
            Console.Write(sb.ToString());
        }
         
        /// <summary>
        /// Test existence of TORTETRA instalation
        /// </summary>
        /// <param name="licError">return the message with error</param>
        private static void IsTORTETRAInstaled(ref String licError)
        {
            string lErrorEN = string.Empty;
            string lErrorEN2 = string.Empty;
            bool b64 = Environment.Is64BitOperatingSystem;
            // Picks the 64-bit view on a 64-bit OS, so the two paths below resolve to distinct
            // keys.
            using (var key = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, (b64 == true ? RegistryView.Registry64 : RegistryView.Registry32)))
            {
                using (var subkey = key.OpenSubKey(MsTORTETRAKeyName2))
                {
                    if (subkey != null)
                    {
                        var rgx = new Regex("TortetraEngineer", RegexOptions.IgnoreCase);
                        var sk = subkey.GetSubKeyNames();
                        // The key existing is not enough; it must hold at least one subkey to
                        // count as installed.
                        if (sk == null || !sk.Any())
                        {
                            lErrorEN = "TORTETRA is not installed";
                        }
                    }
                    else
                    {
                        lErrorEN = "TORTETRA is not installed";
                    }
                };
                // Found under Wow6432Node: return and leave licError as the caller set it, which
                // Main reads as installed.
                if (String.IsNullOrEmpty(lErrorEN)) return;
                using (var subkey = key.OpenSubKey(MsTORTETRAKeyName))
                {
                    if (subkey != null)
                    {
                        var rgx = new Regex("TortetraEngineer", RegexOptions.IgnoreCase);

                        var sk = subkey.GetSubKeyNames();

                        if (sk == null || !sk.Any())
                        {
                            lErrorEN2 = "TORTETRA is not installed";
                        }
                    }
                    else
                    {
                        lErrorEN2 = "TORTETRA is not installed";
                    }
                };
                // For example, if the Wow6432Node key is missing but the native key has one
                // subkey, this returns and APS reports 1.
                if (String.IsNullOrEmpty(lErrorEN2)) return;
            }

            // Reached only when neither path holds any subkey.
            licError = "TORTETRA is not installed";
        }

        /// <summary>
        /// Test existence of PlugIn in the TORTETRA instalation
        /// </summary>
        /// <param name="licError">return the message with error</param>
        private static void IsPlugInTORTETRAInstaled(ref String licError)
        {
            bool b64 = Environment.Is64BitOperatingSystem;
            using (var key = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, (b64 == true ? RegistryView.Registry64 : RegistryView.Registry32)))
            using (var subkey = key.OpenSubKey(MsIDEAKeyName))
            {
                if (subkey != null)
                {
                    var values = subkey.GetSubKeyNames();
                    string _InstallLocation = "CurrentInstallDir";

                    //HKEY_LOCAL_MACHINE\SOFTWARE\PrideZa - CurrentInstallDir

                    string valInstall = (string)subkey.GetValue(_InstallLocation, string.Empty) + "\\";
                    string pluginDir = AppDomain.CurrentDomain.BaseDirectory;

                    if (String.IsNullOrEmpty(valInstall))
                    {
                        licError = "PlugIn is not correctly installed";
                    }
                    else if (String.Compare(pluginDir, valInstall, StringComparison.InvariantCultureIgnoreCase) != 0)
                    {
                        licError = "PlugIn is not correctly installed";

                    }
                }
                else
                {
                    // Every failure message lands in the same ref parameter, and Main turns any
                    // non-empty text into 0, so the messages are not told apart.
                    licError = "PlugIn is not installed";
                }
            };
        }


    }
}
