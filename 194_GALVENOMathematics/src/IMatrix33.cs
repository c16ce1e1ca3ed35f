namespace GALVENO.Mathematics
{
	/// <summary>
	/// A 3 x 3 matrix read and written by element (row, column from 0).
	/// </summary>
	public interface IMatrix33
	{
		double At(int row, int column);

		void At(int row, int column, double value);
	}
}
