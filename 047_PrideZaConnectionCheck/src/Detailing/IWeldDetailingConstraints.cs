using SyneLin.Connections.Model;
using PrideZa.ConnectionBasicTypes;

namespace PrideZa.ConnectionCheck.Detailing;

/// <summary>
/// Leg sizes and lengths in metres; double.MaxValue from GetWeldMaxLegSize means no upper limit.
/// </summary>
public interface IWeldDetailingConstraints
{
	/// <summary>
	/// Return allowed minimal leg size, if value smaller then allowed throat size is computed from allowed leg size using beta coefficient.
	/// </summary>
	double GetWeldMinLegSize(IWeldDetailingData weldDetailingData);

	/// <summary>
	/// Return allowed maximum leg size, if value larger then allowed throat size is computed from allowed leg size using beta coefficient.
	/// </summary>
	double GetWeldMaxLegSize(IWeldDetailingData weldDetailingData);

	/// <returns>maximum desired leg size of fillet weld consided lap joint</returns>
	double GetFilletWeldMaxLegSizeConsideringLapJoint(IWeldDetailingData weldDetailingData);

	/// <summary>
	/// Return allowed minimal length of weld.
	/// </summary>
	double GetWeldMinLength(IWeldDetailingData weldDetailingData);

	/// <returns>recommended minimal throat size of fillet weld</returns>
	double GetFilletWeldRecommendedMinThroatSize(IWeldDetailingData weldDetailingData);

	/// <returns>minimum necessary throat size of fillet weld consided plate ductility</returns>
	double GetFilletWeldMinThroatSizeConsideringDuctility(IOpenWeld weld, IWeldable connectedPart, IWeldFormulasContext weldCheckResData);

	/// <returns>minimum necessary thickness of plate connected by weld</returns>
	double GetMinimumPlateThicknessForWelds(IWeldable connectedPart);
}
