/*
 * Contract for building a design member from model items: add, remove and exchange calls take a
 * container storage and return a bool, and an error code and text can be read afterwards.
 */
using System.Collections.Generic;
using GALVENO.DataModel;

namespace GALVENO.Common.CheckMember
{
	public interface IDesignMemberComposer
	{
		IList<IModelItem> Members { get; set; }

		bool AddMember(IModelItem member, IContainerStorage storage);
		bool AddRange(IList<IModelItem> members, IContainerStorage storage);
		bool RemoveMember(IModelItem member, IContainerStorage storage);
		bool Exchange(IList<IModelItem> members, IContainerStorage storage, bool testTendons);
		int GetErrorCode();
		string GetErrorText();
	}
}
