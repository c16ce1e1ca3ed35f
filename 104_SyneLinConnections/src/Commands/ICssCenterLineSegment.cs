namespace SyneLin.Connections
{
	public interface ICssCenterLineSegment
	{
	}
}
