namespace GALVENO.Common
{
	/// <summary>
	/// Keys of the shared data of the application (<see cref="DE.Instance"/>.Data) that are named.
	/// </summary>
	public static class DataMembers
	{
		/// <summary>
		/// The file of the last project opened, as the recent files manager reads it from its list.
		/// No other part reads or writes this key.
		/// </summary>
		public const int LastProject = 1;
	}
}
