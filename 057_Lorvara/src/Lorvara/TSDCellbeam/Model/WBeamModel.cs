/*
 * Holds one cell-beam model's project details, loads, slab and beam data, validation state and
 * results, and maps all of them to and from an XML element. The constructor gives each model a
 * fixed Handle, a new GUID, default source and version text, and non-null child objects and
 * collections. Process then hands each property in turn to LorvaraHelper.Process together with the
 * element, this instance and the same LorvaraProcessType. Nested objects and collections go
 * through the same helper call as plain values, so the whole model tree moves through one element.
 * A property is only mapped if it has its own line in Process.
 */
using Lorvara.TSDCellbeam.Helpers;
using System;

namespace Lorvara.TSDCellbeam.Model
{
	public class WBeamModel : WBeamObject
	{
		public string Version {get;set;}
		public string Name {get;set;}

		public string CompanyName {get;set;}
		public string ClientName {get;set;}
		public string Engineer {get;set;}
		public string JobNo {get;set;}
		public string Description{get;set;}
		public string Revision{get;set;} 
		public LorvaraDesignCodeType DesignCode {get;set;}
		public LorvaraECAnnexType ECAnnexType {get;set;}

		public string DataSource {get;set;}
		public bool GeneratedBy3Party {get;set;}

		public DateTime LastModified {get;set;}

		public string SerializableGUID {get;set;}

		public LorvaraCellBeamSingleBeamModelType ModelBeamType {get;set;}
		public LorvaraCellBeamSingleBeamModelTemplate Template  {get;set;}
		public LorvaraCellBeamConstructionType ConstructionType {get;set;}
        public double FloorSide1Spacing {get;set;}
        public double FloorSide2Spacing {get;set;}
        public bool Side1Perpendicular {get;set;}
        public bool Side2Perpendicular {get;set;}
		public WBeamCollection TransverseBeamCollection {get;set;}
        public WBeamSlab SlabDetails { get; set; }
        public double ImposedOccupancyLoad { get; set; }
        public double ImposedPartitionsLoad { get; set; }
        public double CeilingServiecesFinishesLoad { get; set; }
        public double ConstructionLoad { get; set; }
        public double PondingEffectLoad { get; set; }
        public double NonStrcturalScreedLoad { get; set; }
        public double WindDownLoad { get; set; }
        public double WindUpLoad { get; set; }
        public double SnowLoad { get; set; }
        public double MinDeadLoad { get; set; }
        public bool FireDesign { get; set; }
        public LorvaraCellBeamFireMethod FireMethod { get; set; }
        public LorvaraBuildingType BuildingType { get; set; }
        public double NaturalFreqLimit { get; set; }
        public double ImposedDeflectionLimit { get; set; }
        public bool ImposedLoadReduction { get; set; }
        public double ImposedAsPermanentRatio  { get; set; }
        public double Altitude { get; set; }
        public LorvaraECCategoryOfLoadedArea Cat { get; set; }
		public bool CompositeHollowcorePlacementOfInsituConcrete {get;set;}
		public bool TransverseJointsBetweenUnitsGrouted {get;set;}
		public WBeamCollection LoadCaseCollection {get;set;}
		public WBeamData BeamData {get;set;}

		public DateTime LastValidated {get;set;}
		public bool DataValid {get;set;}
		public DateTime LastAnalysed {get;set;}
		public string TreeIndex {get;set;}
		public string ModelGroup {get;set;}
		public LorvaraCellBeamModelDataStatus DataStatus {get;set;}

		public WBeamReportSetting ReportSetting {get;set;}
		public WBeamModelResults ModelResults {get;set;}
		public WBeamCollection ValidationArray {get;set;}
		public string Log {get;set;}
		// *** Contructors ***
		public WBeamModel()
		{
			// Every model gets handle 1003; the project uses 1002 and the collections in these
			// files use 1001, 1006, 1007, 1009, 1011 and 1045, so each handle in these files is
			// distinct.
			Handle = 1003;
			// Each new instance gets a new random GUID string, so two models built here never
			// start with the same identifier.
			SerializableGUID = Guid.NewGuid().ToString();
			SlabDetails = new WBeamSlab();
			// The arguments are the collection's handle, its item name, a count label and the item
			// types it accepts; this one takes only WBeamTransverseBeam.
			TransverseBeamCollection = new WBeamCollection(1009, "TransverseBeam", "Count", new Type[] { typeof(WBeamTransverseBeam) });
			LoadCaseCollection = new WBeamCollection(1006, "LoadCase", "Count", new Type[] { typeof(WBeamLoadCase) });
			ReportSetting = new WBeamReportSetting();
			// This is the only collection in these files given "Length" as its count label rather
			// than "Count"; it holds WBeamValidationMessage items.
			ValidationArray = new WBeamCollection(1001, "ValidationMessage", "Length", new Type[] { typeof(WBeamValidationMessage) });
			BeamData = new WBeamData();
			ModelResults = new WBeamModelResults();
			// New models start marked as third-party generated, with a fixed data-source text and
			// version "1".
			GeneratedBy3Party = true;
			DataSource = "TSD";
			Version = "1";
			// ModelGroup starts as an empty string rather than null, while Log is left null on
			// purpose.
			ModelGroup = "";
			Log = null;
			// This is the local time at construction; it is also passed to the helper in Process.
			LastModified = DateTime.Now;
		}
		// *** Overrides ***
		internal override void Process(System.Xml.Linq.XElement xe, LorvaraProcessType pType)
		{
			// The helper is called once per property with a lambda selecting it. The sequence of
			// these calls fixes the order in which properties reach the helper, and it differs
			// from the declaration order. Handle is not passed here, and the element is not
			// renamed, unlike in WBeamProject.Process.
			LorvaraHelper.Process(xe, this, (x => x.Name), pType);
			LorvaraHelper.Process(xe, this, (x => x.SerializableGUID), pType);
            LorvaraHelper.Process(xe, this, (x => x.Description), pType);

            LorvaraHelper.Process(xe, this, (x => x.LastModified), pType);

			LorvaraHelper.Process(xe, this, (x => x.Version), pType);
			
			LorvaraHelper.Process(xe, this, (x => x.CompanyName), pType);
			LorvaraHelper.Process(xe, this, (x => x.ClientName), pType);
			LorvaraHelper.Process(xe, this, (x => x.JobNo), pType);
			LorvaraHelper.Process(xe, this, (x => x.Engineer), pType);
			LorvaraHelper.Process(xe, this, (x => x.Revision), pType);
			LorvaraHelper.Process(xe, this, (x => x.DesignCode), pType);
			LorvaraHelper.Process(xe, this, (x => x.ECAnnexType), pType);

			LorvaraHelper.Process(xe, this, (x => x.GeneratedBy3Party), pType);
			LorvaraHelper.Process(xe, this, (x => x.DataSource), pType);

			LorvaraHelper.Process(xe, this, (x => x.ModelBeamType), pType);

			// SlabDetails is a nested object, yet it goes through the same helper call as the
			// scalar values around it. The constructor makes it non-null before the first Process
			// call, unless a caller later sets it to null.
			LorvaraHelper.Process(xe, this, (x => x.SlabDetails), pType);
			LorvaraHelper.Process(xe, this, (x => x.ConstructionType), pType);

			LorvaraHelper.Process(xe, this, (x => x.FloorSide1Spacing), pType);
			LorvaraHelper.Process(xe, this, (x => x.FloorSide2Spacing), pType);
			LorvaraHelper.Process(xe, this, (x => x.Side1Perpendicular), pType);
			LorvaraHelper.Process(xe, this, (x => x.Side2Perpendicular), pType);
			// The transverse beam collection is passed as a whole, right after the side spacing
			// and perpendicular flags.
			LorvaraHelper.Process(xe, this, (x => x.TransverseBeamCollection), pType);

            LorvaraHelper.Process(xe, this, (x => x.ImposedOccupancyLoad), pType);
            LorvaraHelper.Process(xe, this, (x => x.ImposedPartitionsLoad), pType);
            // ImposedLoadReduction is placed here, with the imposed loads, although it is declared
            // much further down the class.
            LorvaraHelper.Process(xe, this, (x => x.ImposedLoadReduction), pType);

			LorvaraHelper.Process(xe, this, (x => x.ConstructionLoad), pType);
            LorvaraHelper.Process(xe, this, (x => x.WindUpLoad), pType);
            LorvaraHelper.Process(xe, this, (x => x.WindDownLoad), pType);
            LorvaraHelper.Process(xe, this, (x => x.SnowLoad), pType);
            LorvaraHelper.Process(xe, this, (x => x.CeilingServiecesFinishesLoad), pType);
            LorvaraHelper.Process(xe, this, (x => x.NonStrcturalScreedLoad), pType);
            LorvaraHelper.Process(xe, this, (x => x.MinDeadLoad), pType);
            LorvaraHelper.Process(xe, this, (x => x.PondingEffectLoad), pType);

            LorvaraHelper.Process(xe, this, (x => x.Altitude), pType);
            LorvaraHelper.Process(xe, this, (x => x.Cat), pType);
            LorvaraHelper.Process(xe, this, (x => x.ImposedAsPermanentRatio), pType);

            LorvaraHelper.Process(xe, this, (x => x.NaturalFreqLimit), pType);
            LorvaraHelper.Process(xe, this, (x => x.ImposedDeflectionLimit), pType);

            LorvaraHelper.Process(xe, this, (x => x.FireDesign), pType);

            // The load cases, beam data, validation array, report settings and results are all
            // handed over as whole objects from the constructor's defaults.
            LorvaraHelper.Process(xe, this, (x => x.LoadCaseCollection), pType);
			
			LorvaraHelper.Process(xe, this, (x => x.BeamData), pType);
			
			LorvaraHelper.Process(xe, this, (x => x.ModelGroup), pType);
			
			LorvaraHelper.Process(xe, this, (x => x.BuildingType), pType);
			LorvaraHelper.Process(xe, this, (x => x.Template), pType);
			LorvaraHelper.Process(xe, this, (x => x.LastValidated), pType);
			LorvaraHelper.Process(xe, this, (x => x.DataValid), pType);
			LorvaraHelper.Process(xe, this, (x => x.ValidationArray), pType);
			
			LorvaraHelper.Process(xe, this, (x => x.ReportSetting), pType);
			LorvaraHelper.Process(xe, this, (x => x.LastAnalysed), pType);			
			LorvaraHelper.Process(xe, this, (x => x.ModelResults), pType);
			LorvaraHelper.Process(xe, this, (x => x.TreeIndex), pType);
			
			LorvaraHelper.Process(xe, this, (x => x.DataStatus), pType);
			// FireMethod comes far after FireDesign in this sequence; a new property is only
			// mapped once a line for it is added to this list.
			LorvaraHelper.Process(xe, this, (x => x.FireMethod), pType);
			
			LorvaraHelper.Process(xe, this, (x => x.Log), pType);
			
			LorvaraHelper.Process(xe, this, (x => x.CompositeHollowcorePlacementOfInsituConcrete), pType);
			LorvaraHelper.Process(xe, this, (x => x.TransverseJointsBetweenUnitsGrouted), pType);
		}
	}
}
