using PrideZa.ConnectionBasicTypes;
using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.Model;
using SyneLin.OpenModel.Parameters;
using SyneLin.OpenModel.Result;
using System.Collections.Generic;

namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Data of the operation, as stored in the connection (wrapped by EndPlateOnFlangesParamWrp).
	/// </summary>
	public class EndPlateOnFlangesData : ConnectionCmdData
	{

	}
}
