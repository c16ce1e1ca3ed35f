// Stand-in for Perst.Impl.StorageImpl (the Perst object database): the storage that
// StorageFactory creates.
namespace Perst.Impl
{
	/// <summary>The storage created by StorageFactory.</summary>
	public sealed class StorageImpl : Storage
	{
		internal StorageImpl()
		{
		}
	}
}
