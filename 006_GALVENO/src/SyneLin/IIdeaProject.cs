using GALVENO.Services.Common;
using PrideZa;

namespace SyneLin
{
	/// <summary>
	/// An open project: its structural model service and where its files are.
	/// </summary>
	public interface IIdeaProject
	{
		IServiceInputParam ServiceInputParam { get; }

		ProjectLocationInfo ProjectLocation { get; }

		ProjectInfo ProjectInfo { get; }
	}
}
