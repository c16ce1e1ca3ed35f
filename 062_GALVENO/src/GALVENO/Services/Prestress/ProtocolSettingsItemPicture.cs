/*
 * Persisted entry that records whether a protocol picture is printed, its name and its presenter
 * type. The default constructor goes through the setters, so the change of PrintPicture from false
 * to true calls Modify. The other constructor writes the fields directly and calls nothing.
 */
using GALVENO.DataModel;
using GALVENO.BasicTypes;
using GALVENO.ServiceTypes;

namespace GALVENO.Services.Prestress
{
	/// <summary>
	/// Represent a protocol settings item picture
	/// </summary>
	internal class ProtocolSettingsItemPicture : PersistentBase, IProtocolSettingsItemPicture
	{
		private bool printPicture;
		private string pictureName;
		private object presenterType;

		public ProtocolSettingsItemPicture()
		{
			PrintPicture = true;
			PictureName = string.Empty;
			PresenterType = TendonDesignerScene2DPresenters.NoResult;
		}

		public ProtocolSettingsItemPicture(bool print, string name, TendonDesignerScene2DPresenters type)
		{
			printPicture = print;
			pictureName = name;
			presenterType = type;
		}

		public bool PrintPicture
		{
			get
			{
				return printPicture;
			}
			set
			{
				if (printPicture != value)
				{
					printPicture = value;
					Modify();
				}
			}
		}
		public string PictureName
		{
			get
			{
				return pictureName;
			}
			set
			{
				if (pictureName != value)
				{
					pictureName = value;
				}
			}
		}
		/// <summary>
		/// The value is boxed as object, so != compares references. Assigning an equal enum value
		/// still stores the new box.
		/// </summary>
		public object PresenterType
		{
			get
			{
				return presenterType;
			}
			set
			{
				if (presenterType != value)
				{
					presenterType = value;
				}
			}
		}
	}
}
