/*
 * Persisted settings for one protocol item: two nullable result flags, picture size, and lists of
 * picture and table entries. Setters of the flags and sizes call Modify only when the value
 * actually changes. The list setters only swap the reference and do not call Modify. AddPicture
 * and AddTable build entry objects from an untyped presenter value. Clone copies the base object
 * and then replaces its lists with cloned ones.
 */
using System.Linq;
using System.Collections.Generic;

using GALVENO.DataModel;
using GALVENO.BasicTypes;
using GALVENO.ServiceTypes;

namespace GALVENO.Services.Prestress
{
	/// <summary>
	/// Represent a protocol settings item
	/// </summary>
	internal class ProtocolSettingsItem : PersistentBase, IProtocolSettingsItem
	{
		private bool? resultExplanation;
		private bool? resultNonconformity;

		private int pictureHeight;
		private int pictureWidth;
		private IList<IProtocolSettingsItemPicture> pictureList;
		private IList<IProtocolSettingsItemTable> tableList;

		/// <summary>
		/// The properties start at 0, so setting 350 and 500 here counts as a change, and Modify
		/// runs for each.
		/// </summary>
		public ProtocolSettingsItem()
		{
			PictureHeight = 350;
			PictureWidth = 500;
			PictureList = new List<IProtocolSettingsItemPicture>();
			tableList = new List<IProtocolSettingsItemTable>();
		}
		public ProtocolSettingsItem(int width, int height)
		{
			PictureHeight = height;
			PictureWidth = width;
			PictureList = new List<IProtocolSettingsItemPicture>();
			tableList = new List<IProtocolSettingsItemTable>();
		}

		public bool? ResultExplanation
		{
			get
			{
				return resultExplanation;
			}
			set
			{
				if (resultExplanation != value)
				{
					resultExplanation = value;
					Modify();
				}
			}
		}
		public bool? ResultNonconformity
		{
			get
			{
				return resultNonconformity;
			}
			set
			{
				if (resultNonconformity != value)
				{
					resultNonconformity = value;
					Modify();
				}
			}
		}

		/// <summary>
		/// True only when the list exists and holds at least one entry, so an empty list reads as
		/// false.
		/// </summary>
		public bool ResultPictures
		{
			get
			{
				return PictureList != null && PictureList.Any();
			}
		}

		/// <summary>
		/// The setter does not clamp. The 100 to 650 range is only declared through the attribute,
		/// so 700 is stored as given.
		/// </summary>
		[LimitingValues(100, 650)]
		public int PictureHeight
		{
			get
			{
				return pictureHeight;
			}
			set
			{
				if (pictureHeight != value)
				{
					pictureHeight = value;
					Modify();
				}
			}
		}
		[LimitingValues(100, 600)]
		public int PictureWidth
		{
			get
			{
				return pictureWidth;
			}
			set
			{
				if (pictureWidth != value)
				{
					pictureWidth = value;
					Modify();
				}
			}
		}
		public IList<IProtocolSettingsItemPicture> PictureList
		{
			get
			{
				return pictureList;
			}
			set
			{
				if (pictureList != value)
				{
					pictureList = value;
				}
			}
		}
		public IList<IProtocolSettingsItemTable> TableList
		{
			get
			{
				return tableList;
			}
			set
			{
				if (tableList != value)
				{
					tableList = value;
				}
			}
		}
		public bool ResultTables
		{
			get
			{
				return tableList != null && tableList.Any();
			}
		}
	
		/// <summary>
		/// The cast throws InvalidCastException unless type is a TendonDesignerScene2DPresenters
		/// value. Here print defaults to true, while AddTable needs it passed.
		/// </summary>
		public void AddPicture(string name, object type, bool print = true)
		{
			PictureList.Add(new ProtocolSettingsItemPicture(print, name, (TendonDesignerScene2DPresenters)type));
		}

		public void AddTable(string name, object type, bool print)
		{
			tableList.Add(new ProtocolSettingsItemTable(print, name, (TendonDesignerTableTypes)type));
		}

		/// <summary>
		/// PictureList is cloned without a null check, but TableList is only cloned when it is
		/// non-null. Otherwise the copy keeps whatever base.Clone gave it.
		/// </summary>
		public override object Clone()
		{
			object item = base.Clone();
			(item as ProtocolSettingsItem).PictureList = PictureList.Clone();
			if (TableList != null)
			{
				(item as ProtocolSettingsItem).TableList = TableList.Clone();
			}
			return item as ProtocolSettingsItem;
		}
	}
}
