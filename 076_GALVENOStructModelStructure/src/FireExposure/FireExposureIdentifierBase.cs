using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure.FireExposure
{
	/// <summary>
	/// Identifier of an item a fire exposure setting applies to, by a key of type T.
	/// </summary>
	public abstract class FireExposureIdentifierBase<T> : PersistentBase, IFireExposureIdentifier
	{
		public abstract T GetIdentifier();
	}
}
