namespace SyneLin.Connections
{
	public interface IAddedMemberParam
	{
	}
}
