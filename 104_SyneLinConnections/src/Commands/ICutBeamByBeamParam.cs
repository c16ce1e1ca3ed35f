namespace SyneLin.Connections
{
	public interface ICutBeamByBeamParam
	{
	}
}
