using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using GALVENO.DataModel;
using GALVENO.ProjectData;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// A design member in a substructure, with its member data and its connections sorted along it.
	/// </summary>
	[Guid("da10f67a-d131-41e4-abd3-22cf6eace7f1")]
	public interface IDesignMemberInSubStructure : IModelItem
	{
		GALVENO.Common.CheckMember.IDesignMember DesignMember { get; set; }
		IMemberData MemberData { get; set; }
		BeamModelRestriction ModelType { get; set; }
		IReadOnlyCollection<IConnectionPoint> SortedConnections { get; }
		void AddPoint(IConnectionPoint connectionPoint);
		ConnectedMemberType Type { get; set; }
		bool IsRigidSupportMember { get; set; }
	}
}
