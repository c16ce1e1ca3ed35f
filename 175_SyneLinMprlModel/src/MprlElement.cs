using System;
using System.Runtime.Serialization;

namespace SyneLin.MprlModel
{
	/// <summary>
	/// One item of the library (a material, a cross-section, a fastener, a plate thickness ...):
	/// its name, its own identity and the identity of the table that holds it.
	/// </summary>
	public interface IMprlElement
	{
		/// <summary>Name of the item, unique inside its table.</summary>
		string Name { get; set; }

		/// <summary>Identity of the item in the whole library.</summary>
		Guid UniqueElementId { get; set; }

		/// <summary>Identity of the table the item belongs to.</summary>
		Guid DatabaseTableUniqueId { get; set; }
	}

	/// <summary>
	/// Base of the library items: a new item gets its own identity.
	/// </summary>
	[Serializable]
	[DataContract]
	public abstract class MprlElement : IMprlElement
	{
		protected MprlElement()
		{
			UniqueElementId = Guid.NewGuid();
		}

		[DataMember]
		public string Name { get; set; }

		[DataMember]
		public Guid UniqueElementId { get; set; }

		[DataMember]
		public Guid DatabaseTableUniqueId { get; set; }

		public override string ToString()
		{
			return Name;
		}
	}
}
