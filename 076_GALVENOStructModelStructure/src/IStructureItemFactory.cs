using System;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Class responsible for the instance creation.
	/// </summary>
	public interface IStructureItemFactory
	{
		IElement1D CreateElement1D();
		ITaperedElement CreateTaperedElement();
		ISegmentData CreateSegmentData();
		INotch CreateNotch();
		IConnectionPoint CreateConnection();
		IConnectionPoint CreateConnection(int id);
		void AddConnection(IConnectionPoint obj, Int32 id);
		IConDesignGroup CreateConDesignGroup();
	}
}
