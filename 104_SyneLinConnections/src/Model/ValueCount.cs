namespace SyneLin.Connections.Model
{
	/// <summary>
	/// A distance repeated a number of times (one group of a bolt row or column layout).
	/// </summary>
	public class ValueCount
	{
		public ValueCount()
		{
		}

		public ValueCount(double value, int count)
		{
			Value = value;
			Count = count;
		}

		public double Value { get; set; }

		public int Count { get; set; }
	}
}
