using System.Collections.Generic;
using System.Linq;

namespace SyneLin.BimToConnections.Service
{
	/// <summary>
	/// Helpers for the members of a connection taken from the structural model.
	/// </summary>
	internal static class ConnectionModelTools
	{
		/// <summary>
		/// The main member of the joint (the one the topology takes its base system from): the
		/// bearing member, else the first member; null when there is none.
		/// </summary>
		internal static ConnectedDesignMember FindMainMember(IList<ConnectedDesignMember> members)
		{
			return members.FirstOrDefault(m => m.IsBearingMember) ?? members.FirstOrDefault();
		}
	}
}
