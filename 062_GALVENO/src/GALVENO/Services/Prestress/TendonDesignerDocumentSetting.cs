/*
 * Holds seven on/off switches for the parts of a Tendon Designer document, all set to true when
 * the object is built. Each setter calls Modify only when the new value differs from the stored
 * one. SomePropertyChanged lets callers raise a property-change notification for the whole object.
 */
using GALVENO.DataModel;
using GALVENO.BasicTypes;
using GALVENO.ServiceTypes;

namespace GALVENO.Services.Prestress
{
	/// <summary>
	///  Stores document settings for Tendon Designer project
	/// </summary>
	internal class TendonDesignerDocumentSetting : PersistentBase, ITendonDesignerDocumentSetting
	{
		private bool projectDataEx;
		private bool summaryEx;
		private bool constructionStagesEx;
		private bool designBeamsListEx;
		private bool tendonsListEx;
		private bool tableOfContentsEx;
		private bool prestressMatListEx;

		/// <summary>
		/// The first six properties start at false, so assigning true through their setters calls
		/// Modify six times. prestressMatListEx is written as a field, so its change does not
		/// trigger Modify.
		/// </summary>
		public TendonDesignerDocumentSetting()
		{
			ProjectDataEx = true;
			SummaryEx = true;
			ConstructionStagesEx = true;
			DesignBeamsListEx = true;
			TendonsListEx = true;
			TableOfContentsEx = true;
			prestressMatListEx = true;
		}

		public bool ProjectDataEx
		{
			get
			{
				return projectDataEx;
			}
			set
			{
				if (projectDataEx != value)
				{
					projectDataEx = value;
					Modify();
				}
			}
		}
		public bool SummaryEx
		{
			get
			{
				return summaryEx;
			}
			set
			{
				if (summaryEx != value)
				{
					summaryEx = value;
					Modify();
				}
			}
		}
		public bool ConstructionStagesEx
		{
			get
			{
				return constructionStagesEx;
			}
			set
			{
				if (constructionStagesEx != value)
				{
					constructionStagesEx = value;
					Modify();
				}
			}
		}
		public bool DesignBeamsListEx
		{
			get
			{
				return designBeamsListEx;
			}
			set
			{
				if (designBeamsListEx != value)
				{
					designBeamsListEx = value;
					Modify();
				}
			}
		}
		public bool TendonsListEx
		{
			get
			{
				return tendonsListEx;
			}
			set
			{
				if (tendonsListEx != value)
				{
					tendonsListEx = value;
					Modify();
				}
			}
		}
		public bool TableOfContentsEx
		{
			get
			{
				return tableOfContentsEx;
			}
			set
			{
				if (tableOfContentsEx != value)
				{
					tableOfContentsEx = value;
					Modify();
				}
			}
		}
		public bool PrestressMatListEx
		{
			get
			{
				return prestressMatListEx;
			}
			set
			{
				if (prestressMatListEx != value)
				{
					prestressMatListEx = value;
					Modify();
				}
			}
		}

		/// <summary>
		/// Passes this object's ToString() text as the argument to OnPropertyChanged rather than
		/// the name of a specific property.
		/// </summary>
		public void SomePropertyChanged()
		{
			OnPropertyChanged(this.ToString());
		}
	}
}
