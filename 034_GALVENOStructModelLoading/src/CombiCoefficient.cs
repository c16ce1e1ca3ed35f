namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// One term of a combination rule: a load case with its coefficient. LcIndex is the column of
	/// the load case in the coefficient vector the rule was built from.
	/// </summary>
	public class CombiCoefficient
	{
		public CombiCoefficient()
		{
		}

		public CombiCoefficient(float lcCoeff, int lcIndex, ILoadCase lc)
		{
			LcCoeff = lcCoeff;
			LcIndex = lcIndex;
			Lc = lc;
		}

		public float LcCoeff { get; set; }

		public int LcIndex { get; set; }

		public ILoadCase Lc { get; set; }
	}
}
