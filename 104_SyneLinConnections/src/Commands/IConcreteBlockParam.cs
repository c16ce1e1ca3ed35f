namespace SyneLin.Connections
{
	public interface IConcreteBlockParam
	{
	}
}
