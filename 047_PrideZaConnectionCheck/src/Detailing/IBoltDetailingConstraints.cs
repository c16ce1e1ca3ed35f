using SyneLin.Connections.Model;

namespace PrideZa.ConnectionCheck.Detailing;

/// <summary>
/// Returned lengths are in metres; spacing is coefficient times the returned diameter, which may be
/// nominal or bore hole per code.
/// </summary>
public interface IBoltDetailingConstraints
{
	/// <summary>
	/// Returns allowed minimum distance between bolt center and edge of the plate.
	/// </summary>
	double GetMinimumBolt2EdgeDistance(IBoltDetailingData boltDetailingData);

	/// <returns>allowed minimum distance between bolt center and edge of the plate considering shear force direction.</returns>
	double GetMinimumBolt2EdgeDistanceConsideringShearDirection(IBoltDetailingData boltDetailingData, IOpenPlate plate, bool usePerpendicularShearForceDirection);

	/// <summary>
	/// Return minimum thickness in meters of plate depend on diameter of bolts defined in norm
	/// </summary>
	double GetMinimumPlateThicknessForBolts();

	/// <returns>maximal thickness of plate allowed for provided connector</returns>
	double GetMaximumPlateThicknessConsideringDuctility(IOpenConnectorGridPart plate, IConnector connector);

	/// <summary>
	/// Returns coefficient k between bolt and bolt. k*diameter define distance between bolt and bolt.
	/// </summary>
	double GetBolt2BoltSpacingCoefficient(IBoltDetailingData boltDetailingData);

	/// <summary>
	/// Returns diameter for computation distance between bolt and bolt.
	/// </summary>
	double GetBolt2BoltSpacingDiameter(IBoltDetailingData boltDetailingData);
}
