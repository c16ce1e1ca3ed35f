namespace DotNetKit
{
	/// <summary>
	/// Marshalling of calls into a context (see <see cref="ISynchronizeContext"/>).
	/// </summary>
	public static class Synchronize
	{
		/// <summary>Called when the context's thread is idle.</summary>
		public delegate void IdleCall();
	}
}
