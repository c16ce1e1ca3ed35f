using SyneLin.Connections.Data;
using PrideZa.ConnectionBasicTypes.Data;
using System.Collections.Generic;

namespace ConModeler.ConnectionPlugIn
{
    /// <summary>
    /// Interface of result data used in serialization of calculation results for welds.
    /// </summary>
    public interface IWeldCheckResData
	{		/// <summary>
			/// Joined item name
			/// </summary>
		string JoinedItemName { get; set; }

		/// <summary>
		/// Plate thickness in weld
		/// </summary>
		double Thickness { get; set; }

		/// <summary>
		/// Size of weld leg
		/// </summary>
		double LegSize { get; set; }

		/// <summary>
		/// Length of the weld
		/// </summary>
		double Length { get; set; }

		/// <summary>
		/// Length of the element
		/// </summary>
		double LengthElem { get; set; }

		/// <summary>
		/// Material of the weld
		/// </summary>
		string MaterialName { get; set; }

		/// <summary>
		/// Plastic strain
		/// </summary>
		double PlasticStrain { get; set; }

		/// <summary>
		/// Normal component of weld force [kN]
		/// </summary>
		double Fn { get; set; }

		/// <summary>
		/// Resistance of weld [kN/m]
		/// </summary>
		double Rnd { get; set; }

		/// <summary>
		/// Area of weld
		/// </summary>
		double WeldArea { get; set; }

		/// <summary>
		/// Weld type
		/// </summary>
		WeldTypeCode WeldType2 { get; set; }

		/// <summary>
		/// Identifiers of welds
		/// </summary>
		IList<int> Items { get; set; }

		/// <summary>
		/// Unity check weld
		/// </summary>
		double UnityCheckWeld { get; set; }

		/// <summary>
		/// Unity check base metal
		/// </summary>
		double UnityCheckBaseMetal { get; set; }

		/// <summary>
		/// Is weld satisfying detailing recomendations?
		/// </summary>
		bool IsDetailingStatusOK { get; set; }

		/// <summary>
		/// Is weld satisfying detailing recomendations for report?
		/// </summary>
		bool IsDetailingStatusForReportOK { get; set; }

		/// <summary>
		/// Angle theta of the weld.
		/// </summary>
		double theta { get; set; }

		/// <summary>
		/// Weld metal strength Fexx.
		/// </summary>
		double Fexx { get; set; }

		/// <summary>
		/// Effective weld area Awe.
		/// </summary>
		double Awe { get; set; }

		/// <summary>
		/// True when the weld forms a closed loop.
		/// </summary>
		bool IsClosedWeld { get; set; }

		/// <summary>
		/// Check method used for this weld.
		/// </summary>
		WeldCheckMethodHK WeldCheckMethodHK { get; set; }

		/// <summary>
		/// Longitudinal and transversal weld forces with their matching resistances follow.
		/// </summary>
		double WeldLongitudinalForce { get; set; }

		double WeldTransversalForce { get; set; }

		double WeldLongitudinalResistance { get; set; }

		double WeldTransversalResistance { get; set; }
	}
}
