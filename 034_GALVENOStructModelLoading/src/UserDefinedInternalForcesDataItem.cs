/*
 * Abstract base shared by the graph and position data items, so both can be held as
 * IUserDefinedInternalForcesDataItem in one collection.
 */
using GALVENO.DataModel;
using SyneLin.BriviDex;
using System.Reflection;

namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// Base class for UserDefinedInternalForceItems.
	/// </summary>
	[Obfuscation(Feature = "renaming")]
	[BriviDexIgnoreClass]
	internal abstract class UserDefinedInternalForcesDataItem : PersistentBase, IUserDefinedInternalForcesDataItem
	{
		protected UserDefinedInternalForcesDataItem()
		{
		}
	}
}
