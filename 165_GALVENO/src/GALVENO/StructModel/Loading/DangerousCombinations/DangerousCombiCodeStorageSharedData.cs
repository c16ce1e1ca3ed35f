namespace GALVENO.StructModel.Loading.DangerousCombinations
{
	using System.Threading;

	/// <summary>
	/// Provides shared data between strorages of dangerous combinations used in parallel calculations.
	/// </summary>
	public class DangerousCombiCodeStorageSharedData
	{
		private int combiDescriptionId;

		public DangerousCombiCodeStorageSharedData(int combiDescriptionId)
        {
			this.combiDescriptionId = combiDescriptionId;
		}

		/// <summary>
		/// Gets the next combination description id in a thread safe way.
		/// </summary>
		/// <returns>The next combination description id.</returns>
		public int GetNextCombiDescriptionId()
        {
			// Increments before returning, so the first id is the start value plus 1. For example,
			// a start of 0 gives 1, 2, 3...
			return Interlocked.Increment(ref this.combiDescriptionId);
		}

		/// <summary>
		/// A plain read, so during parallel use it may already be behind.
		/// </summary>
		public int CombiDescriptionId => this.combiDescriptionId;
	}
}
