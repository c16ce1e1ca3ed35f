/*
 * Contract for turning a library item's define records into a LibItemDefinition.
 */
using SyneLin.WsLib;
using System;

namespace PrideZa.PropertyGrid.WsLib
{
	public interface ILibItemDefineConverter
	{
		LibItemDefinition Process(Guid guid, LibItemDefine libItemDef);
	}
}
