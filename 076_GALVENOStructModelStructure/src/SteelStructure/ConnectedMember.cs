/*
 * Links a connection point to one model member. It records whether the member is continuous,
 * whether it bears the connection, which model id it came from and whether the user edited it. The
 * design member is resolved lazily through the owning connection, so Connection must be set before
 * DesignMember is read or written.
 */
using System;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure.SteelStructure
{
	/// <summary>
	/// ConnectedMember is reference to import member 
	/// </summary>	
	public class ConnectedMember : PersistentBase, IConnectedMember, IDbItem
	{
		private int memberId;

		public ConnectedMember(IConnectionPoint owner)
		{
			// The owner is cast with as, so an owner that is not a ConnectionPoint leaves
			// Connection null.
			cp = owner as ConnectionPoint;
		}

		public ConnectedMember(IConnectionPoint owner, IConnectedMember src)
		{
			cp = owner as ConnectionPoint;
			// Only these five values are copied; Id stays 0 in the copy until assigned.
			DesignMember = src.DesignMember;
			IsContinuous = src.IsContinuous;
			OriginalModelId = src.OriginalModelId;
			BearingMember = src.BearingMember;
			IsUserEdited = src.IsUserEdited;
		}

		[Obsolete]
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public int MemberId { get { return memberId; } }

		private bool isContinuous;
		private IModelItem designMember;
		private ItemInContainerId designMemberIdentifier;
		public IModelItem DesignMember
		{
			// Both accessors go through LazyLoadedStorageItem, which pairs the stored identifier
			// with a cached reference resolved via the connection.
			get => LazyLoadedStorageItem.GetValue(Connection, designMemberIdentifier, ref designMember);
			set => LazyLoadedStorageItem.SetValue(Connection, ref designMemberIdentifier, ref designMember, value);
		}

		/// <summary>
		/// Continuous member 
		/// </summary>
		public bool IsContinuous
		{
			get => isContinuous;
			set => isContinuous = value;
		}

		private string originalModelId;
		/// <summary>
		/// Member belongs to section with connection
		/// </summary>
		public string OriginalModelId
		{
			get => originalModelId;
			set => originalModelId = value;
		}

		private bool bearingMember;
		/// <summary>
		/// Member bears the connection
		/// </summary>
		public bool BearingMember
		{
			get => bearingMember;
			set => bearingMember = value;
		}

		private bool isUserEdited;
		public int Id { get; set; }

		[Obsolete("Do not use this property")]
		ConnectedMemberType MemberType { get; set; }

		[NonSerialized]
		private ConnectionPoint cp;
		public ConnectionPoint Connection
		{
			get => cp;
			set => cp = value;
		}
		public bool IsUserEdited
		{
			get => isUserEdited;
			set => isUserEdited = value;
		}
		public override object Clone()
		{
			// Clone always throws, so every copy goes through the copy constructor, which binds
			// the copy to a new owner connection point.
			throw new InvalidOperationException("Use copy constructor");
		}
	}
}
