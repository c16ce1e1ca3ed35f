namespace SyneLin.Connections
{
	public interface ICleatParam
	{
	}
}
