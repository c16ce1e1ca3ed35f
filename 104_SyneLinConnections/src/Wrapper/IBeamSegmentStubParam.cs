using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.OpenModel.Parameters;
using System.Collections.Generic;

namespace SyneLin.Connections
{
	/// <summary>
	/// Parameters of the operation as the scripts and the commands see them (implemented by BeamSegmentStubParamWrp).
	/// </summary>
	public interface IBeamSegmentStubParam
	{
		int OperationId { get; set; }
		string Name { get; set; }
		bool IsActive { get; set; }
		bool ExplodeToPlates { get; set; }
		double StubPltThickness { get; set; }
		IPlate2PlateParam Plate2Plate { get; }
		double InclinationTop { get; set; }
		double InclinationBottom { get; set; }
		double InclinationLeft { get; set; }
		double InclinationRight { get; set; }
		StubProfileType ProfileType { get; set; }
		string CrossSectionType { get; set; }
		double EccentricityBeginY { get; set; }
		double EccentricityBeginZ { get; set; }
		FasteningData Fastening { get; set; }
	}
}
