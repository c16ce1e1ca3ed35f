using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.OpenModel.Parameters;
using System.Collections.Generic;

namespace SyneLin.Connections
{
	/// <summary>
	/// Parameters of the operation as the scripts and the commands see them (implemented by TimberGussetMemberParamWrp).
	/// </summary>
	public interface ITimberGussetMemberParam
	{
		double Thickness { get; set; }
		string PlateMaterialName { get; set; }
		IList<PlateEditorData> ShapeData { get; set; }
		int OperationId { get; set; }
		string Name { get; set; }
		bool IsActive { get; set; }
		IConnectedBeam Member { get; }
		IFastening Fastening { get; }
	}
}
