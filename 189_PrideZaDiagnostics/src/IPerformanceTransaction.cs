using System;

namespace PrideZa.Diagnostics
{
	/// <summary>
	/// A measured piece of work, started by <see cref="IIdeaLogger.StartPerformanceTransaction"/>.
	/// Disposing it without Complete or Cancel completes it.
	/// </summary>
	public interface IPerformanceTransaction : IDisposable
	{
		string Name { get; }

		void Complete();

		void Cancel();
	}
}
