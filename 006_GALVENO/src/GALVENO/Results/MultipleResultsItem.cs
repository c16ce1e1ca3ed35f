/*
 * Mutable settings for one results entry: an index, the multiple and result types, the analysis
 * model with its descriptor, a selected model item and three colours.
 */
using GALVENO.DataModel;
using SyneLin.OpenModel;
using System.Windows.Media;

namespace GALVENO.Results
{
	public class MultipleResultsItem
	{
		public int Inx { get; set; }
		public TypeMupltiple TypeMupltiple { get; set; }
		public TypeResults TypeResults { get; set; }
		public AnalysisModel.IAnalysisModel AnalysisModel { get; set; }
		public GALVENO.StructModel.IAnalysisModelDescriptor AnalysisModelDescriptor { get; set; }

		/// <summary>
		/// The colours are public fields rather than properties, with defaults of black, light sky
		/// blue and red.
		/// </summary>
		public System.Windows.Media.Color ColorLine = System.Windows.Media.Colors.Black;
		public System.Windows.Media.Color ColorFill = System.Windows.Media.Colors.LightSkyBlue;
		public System.Windows.Media.Color ColorFillNoSatisfy = System.Windows.Media.Colors.Red;

		public IModelItem SelectedCLCCForCalculation { get; set; }
	}
}
