using GALVENO.DataModel;

namespace GALVENO.Services.Concrete.Ec2
{
	/// <summary>
	/// Exposure classes chosen for a project by EN 1992-1-1.
	/// </summary>
	public interface IExposureClassesDataEc2
	{
	}

	public class ExposureClassesDataEc2 : PersistentBase, IExposureClassesDataEc2
	{
		public ExposureClassesDataEc2()
		{
		}

		/// <summary>
		/// Copy constructor; a null source gives the defaults.
		/// </summary>
		public ExposureClassesDataEc2(ExposureClassesDataEc2 source)
		{
		}
	}
}
