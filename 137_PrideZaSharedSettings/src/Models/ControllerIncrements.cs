/*
 * Settings model holding a single weld size increment as a double.
 */
using Newtonsoft.Json;

namespace PrideZa.SharedSettings.Models
{
	public class ControllerIncrements
	{
		public double WeldSize { get; set; }
	}
}
