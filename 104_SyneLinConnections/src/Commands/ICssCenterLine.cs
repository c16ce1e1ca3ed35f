namespace SyneLin.Connections
{
	public interface ICssCenterLine
	{
	}
}
