namespace SyneLin.Connections
{
	public interface IBeamProperties
	{
	}
}
