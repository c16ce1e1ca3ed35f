// Stands in for the host's installed-product lookup (Autodesk.RevitAddIns.RevitProductUtility): the
// products are the host's uninstall keys under HKLM (product code
// {7346B4A0-<yy>00-0510-0000-705C0D862004} with an InstallLocation), and each product's add-in folder
// for all users is CommonApplicationData\Autodesk\Revit\AddIns\<year>, as the host lays it out.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Microsoft.Win32;

namespace Autodesk.RevitAddIns
{
    public enum RevitVersion
    {
        Unknown,
        Revit2019,
        Revit2020,
        Revit2021,
        Revit2022,
        Revit2023,
        Revit2024,
        Revit2025,
        Revit2026,
    }

    public class RevitProduct
    {
        internal RevitProduct(RevitVersion version, string installLocation, string allUsersAddInFolder)
        {
            Version = version;
            InstallLocation = installLocation;
            AllUsersAddInFolder = allUsersAddInFolder;
        }

        public RevitVersion Version { get; }

        public string InstallLocation { get; }

        public string AllUsersAddInFolder { get; }
    }

    public static class RevitProductUtility
    {
        private const string UninstallKeyName = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall";
        private static readonly Regex ProductCode = new Regex(@"^\{7346B4A0-(\d\d)00-0510-0000-705C0D862004\}$", RegexOptions.IgnoreCase);

        public static IList<RevitProduct> GetAllInstalledRevitProducts()
        {
            List<RevitProduct> products = new List<RevitProduct>();
            using (RegistryKey uninstall = Registry.LocalMachine.OpenSubKey(UninstallKeyName, false))
            {
                if (uninstall == null)
                {
                    return products;
                }
                foreach (string name in uninstall.GetSubKeyNames())
                {
                    Match match = ProductCode.Match(name);
                    if (!match.Success)
                    {
                        continue;
                    }
                    using (RegistryKey product = uninstall.OpenSubKey(name, false))
                    {
                        string installLocation = product?.GetValue("InstallLocation") as string;
                        if (string.IsNullOrEmpty(installLocation))
                        {
                            continue;
                        }
                        string year = "20" + match.Groups[1].Value;
                        if (!Enum.TryParse("Revit" + year, out RevitVersion version))
                        {
                            version = RevitVersion.Unknown;
                        }
                        string addInFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Autodesk\\Revit\\AddIns\\" + year;
                        products.Add(new RevitProduct(version, installLocation, addInFolder));
                    }
                }
            }
            return products;
        }
    }
}
