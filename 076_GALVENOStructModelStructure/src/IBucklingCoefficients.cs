using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Class for buckling coefficients of member part. BucklingCoefficients contain all needed
	/// variables fro calculation of buckling coefficients Kyy, Kzz, Kz_ltb ...
	/// </summary>
	public interface IBucklingCoefficients
	{
		double Kyy { get; }
		double l1 { get; set; }
		double Kz_ltb { get; }
		double Kw { get; }
		double act_L0LTB { get; }
		double Act_L0LTBUpperSide { get; set; }
		double Act_L0LTBBottomSide { get; set; }
		double KzzUpperSide { get; set; }
		double KwUpperSide { get; set; }
		double KzzBottomSide { get; set; }
		double KwBottomSide { get; set; }
		double McrUpperSide { get; set; }
		double McrBottomSide { get; set; }
		double Mcr { get; }
	}
}
