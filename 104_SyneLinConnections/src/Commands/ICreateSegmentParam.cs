namespace SyneLin.Connections
{
	public interface ICreateSegmentParam
	{
	}
}
