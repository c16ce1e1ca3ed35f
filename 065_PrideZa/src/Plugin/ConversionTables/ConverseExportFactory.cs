/*
 * Builds the export variant of the conversion factory: it gives the base the export table
 * file-name pattern, and Init loads that table before setting cross-section and material
 * conversions.
 */
using SyneLin.OpenModel;
using System;
using System.Collections.Generic;

namespace PrideZa.Plugin.ConversionTables
{
    public class ConverseExportFactory : ConverseFactory
    {
        /// <summary>
        /// The "{0}" placeholder in the pattern is left for the base class to fill in.
        /// </summary>
        public ConverseExportFactory(OpenModel openModel, 
			IList<Tuple<string, string, string,string>> crossectionList, 
			IList<Tuple<string, string, string>> materialList)
            : base(openModel, crossectionList, materialList , "ExportConversionTable{0}.xml")
        {}

		protected override void Init()
		{
			LoadConversionTable();
			SetCrossectionConverseTable();
			SetMaterialConverseTable();
		}
  }
}
