#region Using directives

using System.Collections.Generic;
using System.Xml.Linq;
using GALVENO.DataModel;

#endregion Using directives

namespace GALVENO.Services.Concrete
{
	#region Class DocumentsSetting

	/// <summary>
	/// Document preferences setting
	/// </summary>
	public class DocumentSetting : PersistentBase, IDocumentSetting
	{
		private bool concreteSetupEC2Ex;

		/// <summary>
		/// Gets or sets the flag indicating include chapter in the document
		/// </summary>
		public bool ProjectDataEx
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the flag indicating include chapter in the document
		/// </summary>
		public bool SectionListEx
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the flag indicating include chapter in the document
		/// </summary>
		public bool ConcreteSetupEC2Ex
		{
			// Unlike the auto-properties here, this one raises a change notification on every set,
			// even when the value is unchanged.
			get
			{
				return concreteSetupEC2Ex;
			}
			set
			{
				concreteSetupEC2Ex = value;
				OnPropertyChanged("ConcreteSetupEC2Ex");
			}
		}

		private bool onlyUserParametersEx;

        /// <summary>
        /// Gets or sets the flag indicating include project data and setup section in the document
        /// </summary>
        public bool OnlyUserParametersEx
        {
            get
            {
                return onlyUserParametersEx;
            }
            set
            {
                onlyUserParametersEx = value;
                OnPropertyChanged("OnlyUserParametersEx");
            }
        }
        /// <summary>
        /// Gets or sets the flag indicating include member list in the document
        /// </summary>
        public bool MemberListEx
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the flag indicating include cross-section list in the document
		/// </summary>
		public bool ReinfSectionListEx
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the flag indicating include material list in the document
		/// </summary>
		public bool MaterialListEx
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the flag indicating include table of contents
		/// </summary>
		public bool TableOfContents
		{
			get;
			set;
		}

		/// <summary>
		/// Default initializations
		/// </summary>
		public DocumentSetting()
		{
			ProjectDataEx = true;
			SectionListEx = true;
			// The only chapter that is off by default.
			ConcreteSetupEC2Ex = false;
            OnlyUserParametersEx = true;
            MemberListEx = true;
			ReinfSectionListEx = true;
			MaterialListEx = true;
			TableOfContents = true;
		}

        /// <summary>
        /// Marks the object modified and raises a change notification named by ToString rather than
        /// by a single property.
        /// </summary>
        public void SomePropertyChanged()
        {
            Modify();
            this.OnPropertyChanged(this.ToString());
        }

        public void ReadXElement(XElement source, string customName = null)
        {
            // With no customName the element is looked up by the class name, the same rule
            // WriteXElement uses, so a pair of calls with the same name round-trips.
            XElement element = source.Element(GetXmlName(customName));
            // A missing element leaves every flag at its current value, which is the constructor
            // default on a new instance.
            if (element != null)
            {
                XElement xmlElement;
                bool tempBool;
                // Each child is read on its own. A missing child or one whose text bool.TryParse
                // rejects keeps the current value, so older or partial files still load.
                xmlElement = element.Element("ProjectData");
                if (xmlElement != null && bool.TryParse(xmlElement.Value, out tempBool))
                {
                    ProjectDataEx = tempBool;
                }

                xmlElement = element.Element("SectionList");
                if (xmlElement != null && bool.TryParse(xmlElement.Value, out tempBool))
                {
                    SectionListEx = tempBool;
                }

                xmlElement = element.Element("ConcreteSetupEC2");
                if (xmlElement != null && bool.TryParse(xmlElement.Value, out tempBool))
                {
                    ConcreteSetupEC2Ex = tempBool;
                }

                xmlElement = element.Element("MemberList");
                if (xmlElement != null && bool.TryParse(xmlElement.Value, out tempBool))
                {
                    MemberListEx = tempBool;
                }

                xmlElement = element.Element("ReinfSectionList");
                if (xmlElement != null && bool.TryParse(xmlElement.Value, out tempBool))
                {
                    ReinfSectionListEx = tempBool;
                }

                xmlElement = element.Element("MaterialList");
                if (xmlElement != null && bool.TryParse(xmlElement.Value, out tempBool))
                {
                    MaterialListEx = tempBool;
                }

                xmlElement = element.Element("TableOfContents");
                if (xmlElement != null && bool.TryParse(xmlElement.Value, out tempBool))
                {
                    TableOfContents = tempBool;
                }

                // The order of reads does not matter, because no setter here depends on another
                // flag.
                xmlElement = element.Element("OnlyUserParameters");
                if (xmlElement != null && bool.TryParse(xmlElement.Value, out tempBool))
                {
                    OnlyUserParametersEx = tempBool;
                }
            }
        }

        /// <summary>
        /// Child names must match those read in ReadXElement. Renaming one here silently drops that
        /// value on the next load.
        /// </summary>
        public XElement WriteXElement(string customName = null)
        {
            List<object> children = new List<object>();
            // LINQ to XML writes a bool content as "true" or "false", which bool.TryParse accepts
            // on reading.
            children.Add(new XElement("ProjectData", ProjectDataEx));
            children.Add(new XElement("SectionList", SectionListEx));
            children.Add(new XElement("ConcreteSetupEC2", ConcreteSetupEC2Ex));
            children.Add(new XElement("MemberList", MemberListEx));
            children.Add(new XElement("ReinfSectionList", ReinfSectionListEx));
            children.Add(new XElement("MaterialList", MaterialListEx));
            children.Add(new XElement("TableOfContents", TableOfContents));
            children.Add(new XElement("OnlyUserParameters", OnlyUserParametersEx));

            return new XElement(GetXmlName(customName), children);
        }
        /// <summary>
        /// A null name falls back to the runtime type name, so a subclass writes and reads under
        /// its own element name.
        /// </summary>
        public string GetXmlName(string name) => name ?? GetType().Name;
    }
	#endregion Class DocumentsSetting
}
