namespace PrideZa.ConnectionCheck;

/// <summary>
/// Three settable anchor geometry defaults held as doubles.
/// </summary>
public interface IDefaultAnchorGeometryData
{
	public double DefaultCaMin { get; set; }
	public double DefaultAnc { get; set; }
	public double DefaultHeff { get; set; }
}
