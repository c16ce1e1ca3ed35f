using System;
using System.Windows;
using System.Xml.Serialization;

namespace GALVENO.DataModel
{
	/// <summary>
	/// Base class of the model items kept in a container: id, name, container id and the link to
	/// the container storage through which lazily loaded references are resolved.
	/// </summary>
	public class ElementBase : PersistentBase, IModelItem, ISerializableToStorage
	{
		private int id;
		private string name;
		private Guid containerId;
		private ItemInContainerId storageIdentifier;

		/// <summary>
		/// Set when the item is put into a container. An item read back from the database finds
		/// the provider of the container storage that is the database root.
		/// </summary>
		[NonSerialized]
		private IStorageProvider<ISerializableToStorage> storageProvider;

		/// <summary>
		/// Raised each time the item is marked modified (after Modify), so that objects derived
		/// from it (a tendon's reference curve from a line, for instance) can drop what they built.
		/// Not stored.
		/// </summary>
		[field: NonSerialized]
		public event EventHandler ObjectChanged;

		public override void Modify()
		{
			base.Modify();
			ObjectChanged?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// Id of the item in its container.
		/// </summary>
		public int Id
		{
			get => id;
			set => id = value;
		}

		public virtual string Name
		{
			get => name;
			set
			{
				name = value;
				Modify();
				OnPropertyChanged(nameof(Name));
			}
		}

		/// <summary>
		/// Id of the container that holds the item; Guid.Empty when it is in none.
		/// </summary>
		public Guid ContainerID
		{
			get => containerId;
			set => containerId = value;
		}

		/// <summary>
		/// Where the item is stored (container type and id); null when it is not stored.
		/// </summary>
		public ItemInContainerId StorageIdentifier
		{
			get => storageIdentifier;
			set => storageIdentifier = value;
		}

		/// <summary>
		/// Provider of the container storage the item is in; null when it is in none.
		/// </summary>
		[XmlIgnore]
		public IStorageProvider<ISerializableToStorage> StorageProvider
		{
			get
			{
				if (storageProvider != null)
					return storageProvider;
				if (Storage != null && Storage.Root is IContainerStorage cont)
					return cont.StorageProvider;
				return null;
			}
			set => storageProvider = value;
		}

		/// <summary>
		/// Ties the item to the container storage and its place in it.
		/// </summary>
		public void Initialize(IStorageProvider<ISerializableToStorage> provider, ItemInContainerId identifier)
		{
			storageProvider = provider;
			storageIdentifier = identifier;
		}

		/// <summary>
		/// Moves the item to the container of another id.
		/// </summary>
		public void ChangeContainerId(Guid newContainerId)
		{
			containerId = newContainerId;
			if (storageIdentifier != null)
			{
				storageIdentifier.ContainerType = newContainerId;
				storageIdentifier.Modify();
			}
		}

		/// <summary>
		/// Unties the item from its container after it is removed.
		/// </summary>
		public void ResetContainerId()
		{
			containerId = Guid.Empty;
			storageIdentifier = null;
			storageProvider = null;
			Modify();
		}

		/// <summary>
		/// Orders model items by id.
		/// </summary>
		public int CompareTo(object obj)
		{
			if (obj == null)
				return 1;
			if (obj is IModelItem other)
				return id.CompareTo(other.Id);
			throw new ArgumentException("Object is not a model item", nameof(obj));
		}

		/// <summary>
		/// Subscribes the item to the events of the objects it watches (its geometry, for instance);
		/// the base watches nothing.
		/// </summary>
		public virtual void RegisterEvents()
		{
		}

		/// <summary>
		/// Drops the subscriptions that RegisterEvents made; the base has none.
		/// </summary>
		public virtual void UnRegisterEvents()
		{
		}

		/// <summary>
		/// Name given to a new item of this kind.
		/// </summary>
		public virtual string DefaultName
		{
			get { return GetType().Name; }
		}

		/// <summary>
		/// Copy with the item's own values; the objects it refers to are shared with the original
		/// unless the item's class copies them.
		/// </summary>
		public virtual object GetShallowCopy()
		{
			return MemberwiseClone();
		}
	}
}
