namespace GALVENO.ApplicationSettings.FireDesign
{
	/// <summary>
	/// One row of a degradation table: the coefficients that hold at one temperature (kelvin).
	/// </summary>
	public interface ITemperatureRecord
	{
		double Temperature { get; set; }
	}
}
