namespace GALVENO.Results
{
	/// <summary>
	/// A result section of an item: the finite element it lies on, its relative position on that
	/// element, and its position on the item (GetDx, in metres from the item's start).
	/// </summary>
	public interface IIdentSection
	{
		int ElemId { get; }

		double RelativePositionOnElement { get; }

		double GetDx();
	}

	/// <summary>
	/// A result section of a member or element, as the results storage keeps it.
	/// </summary>
	public class IdentSection : IIdentSection
	{
		private readonly double dx;

		public IdentSection(int elemId, double relativePositionOnElement, double dx)
		{
			ElemId = elemId;
			RelativePositionOnElement = relativePositionOnElement;
			this.dx = dx;
		}

		public int ElemId { get; }

		public double RelativePositionOnElement { get; }

		public double GetDx()
		{
			return dx;
		}
	}
}
