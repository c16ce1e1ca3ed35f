/*
 * Holds twelve anchor geometry values, all doubles with public setters, so a calculation can fill
 * or adjust them in place.
 */
namespace PrideZa.ConnectionCheck;

public interface IAncAnchorGeometryData
{
	public double Anc { get; set; }
	public double Ft { get; set; }
	public double Heff { get; set; }
	public double HeffReduction { get; set; }
	public double CaMax { get; set; }
	public double CaMin { get; set; }
	public double eNx { get; set; }
	public double eNy { get; set; }
	public double cX { get; set; }
	public double cY { get; set; }
	public double SxAnc { get; set; }
	public double SyAnc { get; set; }
}
