/*
 * Holds a cell-beam project: its header details, design code, pass and fail counts, and
 * collections of models, model groups and attachments. The constructor stamps fixed version and
 * build text, a new GUID, fixed handles and empty collections. Process renames the element, writes
 * the handle as an attribute, and then passes each property to LorvaraHelper.Process. The models
 * inside ModelCollection are WBeamModel objects with their own Process override.
 */
using Lorvara.TSDCellbeam.Helpers;
using System;

namespace Lorvara.TSDCellbeam.Model
{
	public class WBeamProject : WBeamObject
	{

		public string Version { get; set; }
		public string SoftwareVersion { get; set; }
		public string BuildNo { get; set; }
		public string Name { get; set; }
		public string CompanyName { get; set; }
		public string ClientName { get; set; }
		public string JobNo { get; set; }
		public string Engineer { get; set; }
		public LorvaraDesignCodeType DesignCode { get; set; }
		public LorvaraECAnnexType ECAnnexType { get; set; }

		public string Description { get; set; }

		public string Reference { get; set; }

		public LorvaraCellBeamProjectType ProjectType { get; set; }

		public int PassedModels {get;set;}
		public int FailedModels {get;set;}
		public DateTime LastModified {get;set;}
		public LorvaraCellBeamWorkingScope WorkingScope {get;set;}
		public string HeaderInfo {get;set;}
		public string SerializableGUID { get; set; }
		public WBeamCollection ModelCollection { get; set; }
		public WBeamCollection ModelGroupCollection { get; set; }
		public WBeamCollection Attachments { get; set; }

		public WBeamSharedSettings ReportSharedSettings {get;set;}

		

		// *** Constructors ***

		public WBeamProject()
		{
			// Projects use handle 1002, which Process writes out as an attribute.
			Handle = 1002;
			
			// Each new project is stamped with these fixed version, software version and build
			// strings.
			Version = "5.0";
			SoftwareVersion = "10.1.0";
			BuildNo = "135";
			SerializableGUID = Guid.NewGuid().ToString();
			LastModified = DateTime.Now;
			
			// Each collection takes its own handle, item name, the "Count" label and one accepted
			// item type.
			ModelCollection = new WBeamCollection(1007, "Model", "Count", new Type[] { typeof(WBeamModel) });
			ModelGroupCollection = new WBeamCollection(1011, "ModelGroup", "Count", new Type[] { typeof(WBeamModelGroup) });
			Attachments = new WBeamCollection(1045, "Attachments", "Count", new Type[] { typeof(WBeamAttachment) });
			
			ReportSharedSettings = new WBeamSharedSettings();
			// LastModified is set again after the collections are built, so the value kept is this
			// later timestamp.
			LastModified = DateTime.Now;
		}

		// *** Overrides ***

		internal override void Process(System.Xml.Linq.XElement xe, LorvaraProcessType pType)
		{
			// The element is renamed for both process types, which replaces whatever name the
			// caller gave it.
			xe.Name = "DalrezoCellProject";

			// The handle is written straight to an attribute instead of through the helper, and
			// this happens whatever pType is.
			xe.SetAttributeValue("handle", Handle.ToString());
			LorvaraHelper.Process(xe, this, (x => x.Version), pType);
			LorvaraHelper.Process(xe, this, (x => x.SoftwareVersion), pType);
			LorvaraHelper.Process(xe, this, (x => x.BuildNo), pType);

			LorvaraHelper.Process(xe, this, (x => x.Name), pType);
			LorvaraHelper.Process(xe, this, (x => x.SerializableGUID), pType);
			LorvaraHelper.Process(xe, this, (x => x.ProjectType), pType);
			LorvaraHelper.Process(xe, this, (x => x.Description), pType);
			LorvaraHelper.Process(xe, this, (x => x.LastModified), pType);
			LorvaraHelper.Process(xe, this, (x => x.WorkingScope), pType);
			LorvaraHelper.Process(xe, this, (x => x.HeaderInfo), pType);
			
			
			LorvaraHelper.Process(xe, this, (x => x.CompanyName), pType);
			LorvaraHelper.Process(xe, this, (x => x.ClientName), pType);
			LorvaraHelper.Process(xe, this, (x => x.JobNo), pType);
			LorvaraHelper.Process(xe, this, (x => x.Reference), pType);
			LorvaraHelper.Process(xe, this, (x => x.Engineer), pType);
			
			LorvaraHelper.Process(xe, this, (x => x.DesignCode), pType);
			LorvaraHelper.Process(xe, this, (x => x.ECAnnexType), pType);
			
			LorvaraHelper.Process(xe, this, (x => x.PassedModels), pType);
			LorvaraHelper.Process(xe, this, (x => x.FailedModels), pType);
			
			// The collections and shared report settings come last, after all the scalar header
			// values.
			LorvaraHelper.Process(xe, this, (x => x.ModelCollection), pType);
			LorvaraHelper.Process(xe, this, (x => x.ModelGroupCollection), pType);
			LorvaraHelper.Process(xe, this, (x => x.ReportSharedSettings), pType);
			LorvaraHelper.Process(xe, this, (x => x.Attachments), pType);
		}
	}
}
