using System;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// The members of StructureItemFactory that its callers use through the interface.
	/// </summary>
	public interface IStructureItemFactory
	{
		IElement1D CreateElement1D();
		ITaperedElement CreateTaperedElement();
		ISegmentData CreateSegmentData();
		INotch CreateNotch();
		IConnectionPoint CreateConnection();
		void AddConnection(IConnectionPoint obj, Int32 id);
		IConDesignGroup CreateConDesignGroup();
	}
}
