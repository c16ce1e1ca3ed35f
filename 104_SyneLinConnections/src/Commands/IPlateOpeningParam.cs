namespace SyneLin.Connections
{
	public interface IPlateOpeningParam
	{
	}
}
