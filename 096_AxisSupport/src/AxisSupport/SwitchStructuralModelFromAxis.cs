/*
 * Picks and runs one model importer, chosen from the value Module1.hx returns for the application,
 * and keeps the non-conformity issues it reports. The import flags, and on some paths
 * ConversionTableData, are copied onto the importer before InitializeStructuralModel.
 * UpdateStructuralModel runs only if that call succeeds. The result is the importer's own code, or
 * 1 with no application, 2 for an unhandled value, 5 when initialization fails and 7 when
 * Module1.hz is 6 or more on the two narrower paths.
 */
namespace AxisSupport {
 using System;
 using System.Collections.Generic;
 using System.ComponentModel;
 using GALVENO.BasicTypes;
 using GALVENO.Geometry3D;
 using CI.Loading;
 using CI.Material;
 using CI.Math;
 using GALVENO.ServiceTypes;
 using GALVENO.StructModel;
 using GALVENO.StructModel.CrossSectionTypes;
 using GALVENO.StructModel.Loading;
 using GALVENO.StructModel.Structure;
 using CI.StructuralElements;
 using CI.StructuralModelEx;
 using SyneLin.MPRL;
 using SyneLin.MprlService;
 using StructuralModelTools;
 using ElroLia;
 using Microsoft.Win32;
 using System.Xml.Serialization;
 using GALVENO.Services.NonConformity;
 using Media = System.Windows.Media;

 using CI.Diagnostics;
 using GALVENO.DataModel;
 using AnalysisModel;
 using GALVENO.Geometry2D;
 using CI.CrossSection;
 using CI.CrossSection.CsgShapes;
 using CrossSectionTypes = GALVENO.StructModel.CrossSectionTypes;

 public class SwitchStructuralModelFromAxis{

  /// <summary>
  /// Left as it was unless a path that runs an importer assigns it, so after codes 2, 5 and 7, or
  /// with no application, it keeps any earlier value or stays null.
  /// </summary>
  protected IList<INonConformityIssue> importNonConformity;

  /// <summary>
  /// Copied onto each StructuralModelFromAxis11 importer; when false, that importer also gets
  /// SetAdaptRibs(true).
  /// </summary>
  public bool TendonDesignerProjects;

  public bool PrideZaBIMsMember;

  public bool PrideZaBIMConnection;

  /// <summary>
  /// Passed on only on the path for cases 3, 4, 10, 11 and 12.
  /// </summary>
  public ConversionTable ConversionTableData;

  /// <summary>
  /// Set only by the first constructor; the parameterless one leaves it null.
  /// </summary>
  private GALVENO.Services.Common.IImportToIDSetup importSetup;

  public SwitchStructuralModelFromAxis( GALVENO.Services.Common.IImportToIDSetup setup){
   importSetup=setup;
   TendonDesignerProjects=false;
   PrideZaBIMsMember=false;
   PrideZaBIMConnection=false;
  }

  public SwitchStructuralModelFromAxis(){
   TendonDesignerProjects=false;
   PrideZaBIMsMember=false;
   PrideZaBIMConnection=false;
  }

  public IList<INonConformityIssue> GetImportNonConformity(){
   return this.importNonConformity;
  }

  public unsafe int UpdateStructuralModel(ElroLia.IElroLiaApplication* iAxisApp, ElroLia.IElroLiaModel* axisModel, GALVENO.StructModel.IStructuralModel structuralModel, AnalysisModel.IAnalysisModel analysisModel, SyneLin.MPRL.IMprlManager mprl, System.ComponentModel.BackgroundWorker worker, System.ComponentModel.DoWorkEventArgs e, ImportSelectionItems extrenalSelectionItem){
   int flag=1;
   if (iAxisApp!=null) {
    int num=global::Module1.hx(iAxisApp);
    string versionOriginalData=StructuralModelTools.StructuralModelOperations.GetVersionOriginalData(structuralModel);
    // A model whose stored origin is "ElroLia10", or which has no stored origin, always takes the
    // oldest import path, whatever the running application reports.
    if (versionOriginalData.Equals("ElroLia10") || versionOriginalData.Equals(string.Empty)) {
     num=5;
    }
    // Labels are offsets from 5: num values 5 to 9 and 15 to 17 are handled, so 6 reaches case 1
    // and 15 reaches case 10. Values 10 to 14, below 5 or above 17 fall to the default.
    switch (num - 5) {
     case 0:
     {
      StructuralModelFromAxis structuralModelFromAxi=new StructuralModelFromAxis();
      flag=structuralModelFromAxi.UpdateStructuralModel(axisModel, structuralModel, analysisModel, worker, e);
      this.importNonConformity=structuralModelFromAxi.GetImportNonConformity();
      break;
     }
     case 1:
     {
      // Cases 1 and 2 run the same steps: the importer is used only while Module1.hz returns less
      // than 6, and it gets null instead of extrenalSelectionItem.
      if (global::Module1.hz(iAxisApp) < 6) {
       StructuralModelFromAxis11 structuralModelFromAxi11=new StructuralModelFromAxis11();
       if (!this.TendonDesignerProjects) {
        structuralModelFromAxi11.SetAdaptRibs(true);
       }
       structuralModelFromAxi11.TendonDesignerProjects=this.TendonDesignerProjects;
       structuralModelFromAxi11.PrideZaBIMsMember=this.PrideZaBIMsMember;
       structuralModelFromAxi11.PrideZaBIMConnection = this.PrideZaBIMConnection;
       if (structuralModelFromAxi11.InitializeStructuralModel(mprl, structuralModel, axisModel)) {
        flag=structuralModelFromAxi11.UpdateStructuralModel(axisModel, structuralModel, analysisModel, worker, e, null);
        this.importNonConformity=structuralModelFromAxi11.GetImportNonConformity();
        break;
       } else {
        // Initialization failed: code 5 is returned with no update run.
        flag=5;
        break;
       }
      } else {
       flag=7;
       break;
      }
     }
     case 2:
     {
      // Like case 1, this path does not pass on the conversion
      // table.
      if (global::Module1.hz(iAxisApp) < 6) {
       StructuralModelFromAxis11 structuralModelFromAxi112=new StructuralModelFromAxis11();
       if (!this.TendonDesignerProjects) {
        structuralModelFromAxi112.SetAdaptRibs(true);
       }
       structuralModelFromAxi112.TendonDesignerProjects=this.TendonDesignerProjects;
       structuralModelFromAxi112.PrideZaBIMsMember=this.PrideZaBIMsMember;
       structuralModelFromAxi112.PrideZaBIMConnection = this.PrideZaBIMConnection;
       if (structuralModelFromAxi112.InitializeStructuralModel(mprl, structuralModel, axisModel)) {
        flag=structuralModelFromAxi112.UpdateStructuralModel(axisModel, structuralModel, analysisModel, worker, e, null);
        this.importNonConformity=structuralModelFromAxi112.GetImportNonConformity();
        break;
       } else {
        flag=5;
        break;
       }
      } else {
       flag=7;
       break;
      }
     }
     case 3:
     case 4:
     case 10:
     case 11:
     case 12:
     {
      // This path has no Module1.hz check and passes the caller's selection item through.
      StructuralModelFromAxis11 structuralModelFromAxi113=new StructuralModelFromAxis11();
      if (!this.TendonDesignerProjects) {
       structuralModelFromAxi113.SetAdaptRibs(true);
      }
      structuralModelFromAxi113.TendonDesignerProjects=this.TendonDesignerProjects;
      structuralModelFromAxi113.PrideZaBIMsMember=this.PrideZaBIMsMember;
      structuralModelFromAxi113.PrideZaBIMConnection = this.PrideZaBIMConnection;
      structuralModelFromAxi113.ConversionTableData = this.ConversionTableData;

      if (structuralModelFromAxi113.InitializeStructuralModel(mprl, structuralModel, axisModel)) {
       flag=structuralModelFromAxi113.UpdateStructuralModel(axisModel, structuralModel, analysisModel, worker, e, extrenalSelectionItem);
       this.importNonConformity=structuralModelFromAxi113.GetImportNonConformity();
       break;
      } else {
       flag=5;
       break;
      }
     }
     default:
     {
      // Unhandled value: code 2, and no importer is run.
      flag=2;
      break;
     }
    }
   }
   GC.KeepAlive(this);
   return flag;
  }
 }
}
