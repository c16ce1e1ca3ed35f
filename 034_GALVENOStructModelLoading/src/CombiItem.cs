using GALVENO.DataModel;

namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// Item of a combination input. The item type tells which of LoadCase and Combination it
	/// refers to.
	/// </summary>
	public class CombiItem : PersistentBase, ICombiItem
	{
		private CombiItemType combiItemTypeData;
		private ILoadCase loadCase;
		private ICombiInput combination;
		private double coeff;

		public CombiItem()
		{
		}

		/// <summary>
		/// Item of a load case with the given coefficient.
		/// </summary>
		public CombiItem(ILoadCase loadCase, double coeff)
		{
			this.combiItemTypeData = CombiItemType.LoadCase;
			this.loadCase = loadCase;
			this.coeff = coeff;
		}

		/// <summary>
		/// Item of a nested combination with the given coefficient.
		/// </summary>
		public CombiItem(ICombiInput combination, double coeff)
		{
			this.combiItemTypeData = CombiItemType.Combination;
			this.combination = combination;
			this.coeff = coeff;
		}

		public CombiItemType CombiItemTypeData
		{
			get { return combiItemTypeData; }
			set { if (combiItemTypeData != value) { combiItemTypeData = value; Modify(); } }
		}

		public ILoadCase LoadCase
		{
			get { return loadCase; }
			set { if (loadCase != value) { loadCase = value; Modify(); } }
		}

		public ICombiInput Combination
		{
			get { return combination; }
			set { if (combination != value) { combination = value; Modify(); } }
		}

		public double Coeff
		{
			get { return coeff; }
			set { if (coeff != value) { coeff = value; Modify(); } }
		}
	}
}
