/*
 * Wraps one ConnectionDescriptionData stored in myValue and uses its Id as the wrapper id. Each
 * field is exposed as a property whose setter writes to the record and calls ChangedOn. Node,
 * ElementCount and IsSupport report a change only when the new value differs. The string and list
 * setters report on every assignment.
 */
using System.Collections.Generic;
using SyneLin.BimToConnections.Data;
using SyneLin.BimToConnections.Service.Data;
using SyneLin.Common;
using SyneLin.Common.PlugIn;
using Unity;

namespace SyneLin.BimToConnections.Client.Main.W;

public class ConnectionDescriptionDataWrapper : DiWrapper<ConnectionDescriptionData>
{
	[InjectionConstructor]
	public ConnectionDescriptionDataWrapper(IUnityContainer unity)
		: base(unity)
	{
	}

	public override int GetID(ConnectionDescriptionData from)
	{
		return from.Id;
	}

	public override void SetID(ConnectionDescriptionData to, int id)
	{
		to.Id = id;
	}

	/// <summary>
	/// Id is not copied, so the target keeps its own. ConnectedMembers is assigned by reference, so
	/// afterwards both records share one list.
	/// </summary>
	public override void Copy(ConnectionDescriptionData from, ConnectionDescriptionData to)
	{
		to.DesignMembers = from.DesignMembers;
		to.ElementCount = from.ElementCount;
		to.IsSupport = from.IsSupport;
		to.Node = from.Node;
		to.NodeName = from.NodeName;
		to.ConnectedMembers = from.ConnectedMembers;
		to.ConnectionName = from.ConnectionName;
	}

	public string ConnectionName
	{
		get
		{
			return myValue.ConnectionName;
		}
		set
		{
			myValue.ConnectionName = value;
			ChangedOn(null);
		}
	}

	public string NodeName
	{
		get
		{
			return myValue.NodeName;
		}
		set
		{
			myValue.NodeName = value;
			ChangedOn(null);
		}
	}

	public ModelItemIdentifier Node
	{
		get
		{
			return myValue.Node;
		}
		set
		{
			// The == comparison decides whether a change is reported, so assigning an equal
			// identifier stays silent.
			if (!(myValue.Node == value))
			{
				myValue.Node = value;
				ChangedOn(null);
			}
		}
	}

	public int ElementCount
	{
		get
		{
			return myValue.ElementCount;
		}
		set
		{
			if (myValue.ElementCount != value)
			{
				myValue.ElementCount = value;
				ChangedOn(null);
			}
		}
	}

	public bool IsSupport
	{
		get
		{
			return myValue.IsSupport;
		}
		set
		{
			if (myValue.IsSupport != value)
			{
				myValue.IsSupport = value;
				ChangedOn(null);
			}
		}
	}

	public string DesignMembers
	{
		get
		{
			return myValue.DesignMembers;
		}
		set
		{
			myValue.DesignMembers = value;
			ChangedOn(null);
		}
	}

	public IList<ConnectedMemberDescription> ConnectedMembers
	{
		get
		{
			return myValue.ConnectedMembers;
		}
		set
		{
			// Only replacing the list calls ChangedOn; changes made inside the list returned by
			// the getter are not reported.
			myValue.ConnectedMembers = value;
			ChangedOn(null);
		}
	}
}
