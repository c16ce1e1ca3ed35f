/*
 * Contract for objects that can be told to refresh themselves.
 */
namespace SyneLin.WsBasicTypes.Common
{
	public interface IRefreshable
	{
		void Refresh();
	}
}
