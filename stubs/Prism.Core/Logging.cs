// Stands in for Prism.Logging of Prism.Core: the logger a Prism application writes to.
namespace Prism.Logging
{
	public enum Category
	{
		Debug,
		Exception,
		Info,
		Warn
	}

	public enum Priority
	{
		None,
		High,
		Medium,
		Low
	}

	public interface ILoggerFacade
	{
		void Log(string message, Category category, Priority priority);
	}
}
