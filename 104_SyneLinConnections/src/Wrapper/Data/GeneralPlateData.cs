using GALVENO.Geometry3D;
using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.GeometricItems;
using SyneLin.OpenModel.Parameters;
using System.Collections.Generic;
using System.Windows.Media.Media3D;

namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Data of the operation, as stored in the connection (wrapped by GeneralPlateParamWrp).
	/// </summary>
	public class GeneralPlateData : ConnectionCmdData
	{

	}
}
