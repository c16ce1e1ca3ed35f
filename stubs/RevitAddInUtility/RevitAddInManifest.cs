// Stands in for the host's add-in manifest API (Autodesk.RevitAddIns): a manifest file
// (<RevitAddIns><AddIn Type="Application">...</AddIn></RevitAddIns>) with its application entries.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Autodesk.RevitAddIns
{
    public class RevitAddInManifest
    {
        public RevitAddInManifest()
        {
            AddInApplications = new List<RevitAddInApplication>();
        }

        public List<RevitAddInApplication> AddInApplications { get; }

        /// <summary>The file the manifest was read from or last saved to.</summary>
        public string FullName { get; internal set; }

        /// <summary>Writes the manifest back to the file it came from.</summary>
        public void Save()
        {
            if (string.IsNullOrEmpty(FullName))
            {
                throw new InvalidOperationException("The manifest has no file yet: use SaveAs.");
            }
            SaveAs(FullName);
        }

        /// <summary>Writes the manifest to the file; the folder must exist.</summary>
        public void SaveAs(string path)
        {
            XElement root = new XElement("RevitAddIns", AddInApplications.Select(a => a.ToXml()));
            new XDocument(new XDeclaration("1.0", "utf-8", "yes"), root).Save(path);
            FullName = path;
        }

        internal static RevitAddInManifest Load(string path)
        {
            RevitAddInManifest manifest = new RevitAddInManifest { FullName = path };
            foreach (XElement addIn in XDocument.Load(path).Root.Elements("AddIn"))
            {
                if ((string)addIn.Attribute("Type") == "Application")
                {
                    manifest.AddInApplications.Add(RevitAddInApplication.FromXml(addIn));
                }
            }
            return manifest;
        }
    }

    public class RevitAddInApplication
    {
        public RevitAddInApplication(string name, string assembly, Guid addInId, string fullClassName, string vendorId)
        {
            Name = name;
            Assembly = assembly;
            AddInId = addInId;
            FullClassName = fullClassName;
            VendorId = vendorId;
        }

        public string Name { get; set; }

        public string Assembly { get; set; }

        public Guid AddInId { get; set; }

        public string FullClassName { get; set; }

        public string VendorId { get; set; }

        public string VendorDescription { get; set; }

        internal XElement ToXml()
        {
            return new XElement("AddIn", new XAttribute("Type", "Application"),
                new XElement("Name", Name),
                new XElement("Assembly", Assembly),
                new XElement("AddInId", AddInId.ToString().ToUpperInvariant()),
                new XElement("FullClassName", FullClassName),
                new XElement("VendorId", VendorId),
                VendorDescription == null ? null : new XElement("VendorDescription", VendorDescription));
        }

        internal static RevitAddInApplication FromXml(XElement addIn)
        {
            Guid.TryParse((string)addIn.Element("AddInId") ?? (string)addIn.Element("ClientId"), out Guid id);
            return new RevitAddInApplication((string)addIn.Element("Name"), (string)addIn.Element("Assembly"), id,
                (string)addIn.Element("FullClassName"), (string)addIn.Element("VendorId"))
            {
                VendorDescription = (string)addIn.Element("VendorDescription"),
            };
        }
    }

    public static class AddInManifestUtility
    {
        public static RevitAddInManifest GetRevitAddInManifest(string path)
        {
            return RevitAddInManifest.Load(path);
        }
    }
}
