namespace SyneLin.Connections
{
	public interface IGussetParam
	{
	}
}
