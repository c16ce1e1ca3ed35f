/*
 * Writes data from a structural model into a model reached through raw pointers. UpdateAxisModel
 * runs materials, then cross-sections, then member cross-section assignment. The first two steps
 * fill dictionaries mapping materials to indices and cross-section ids to ids, and the member step
 * reads both, so the order matters. UpdateAxisLoad forwards only permanent prestressing load
 * cases, and the finalizer and Dispose share one release path.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

using ElroLia;
using ElroLia.OpenModel;
using GALVENO.StructModel;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.StructuralElements.StructuralMember;
using GALVENO.StructModel.Loading;
using GALVENO.StructModel.Joining;
using GALVENO.Geometry3D;

using PrideZa.Plugin;
using SyneLin.OpenModel.CrossSection;
using SyneLin.OpenModel.Result;


using CrossSection = ElroLia.CrossSection;
using Material = ElroLia.Material;
using ElroLia.IO;
using GALVENO.StructModel.Loading.Search;
using System.Diagnostics.Contracts;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ElroLia.WCF;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.Material;
using SyneLin.OpenModel.Geometry;
using SyneLin.OpenModel.Shapes;
using PrideZa.Plugin.Utilities;

namespace AxisSupport {
  public partial class AxisFromStructuralModel : IDisposable {
    private unsafe IElroLiaApplication* m_pAxisApp;
    private unsafe IElroLiaModel* m_pAxisModel;

    private static double stressCoeff = 1000;

    protected unsafe void UpdateAxisModel(IElroLiaApplication* iAxApp, IElroLiaModel* axisModel, IStructuralModel structuralModel) {
      try {
        IDictionary<IMaterial, int> dictMaterialIndex = new Dictionary<IMaterial, int>();
        IDictionary<int, int> dictCssId = new Dictionary<int, int>();

        UpdateMaterial(axisModel, structuralModel, dictMaterialIndex);

        UpdateCss(iAxApp, axisModel, structuralModel, dictCssId);

        UpdateMembersCss(axisModel, structuralModel, dictCssId, dictMaterialIndex);
      }
      catch (Exception e) {
        throw e;
      }
    }

    /// <summary>
    /// A null worker only skips reporting, so callers can pass null when no progress is tracked.
    /// </summary>
    protected void ReportProgress(BackgroundWorker worker, int step, string title){
      if (worker != null) worker.ReportProgress(step, title);
      GC.KeepAlive(this);
    }

    public AxisFromStructuralModel() {
    }

    ~AxisFromStructuralModel() {
      Dispose(false);
    }

    /// <summary>
    /// Visits every load case in the model's ILoadCase container, skips those not marked
    /// IsPermanentPrestressing, and always returns 0.
    /// </summary>
    public unsafe int UpdateAxisLoad(IElroLiaModel* axisModel, IStructuralModel structuralModel) {
      IEnumerator<ILoadCase> lcEnumerator = structuralModel.ContainerStorage.GetContainer<ILoadCase>().GetElements().Values.GetEnumerator();
      using (lcEnumerator) {
        while (lcEnumerator.MoveNext()) {
          ILoadCase loadCase = lcEnumerator.Current;
          if (loadCase.IsPermanentPrestressing) UpdateLoad(axisModel, structuralModel, loadCase);
        }
      }
      GC.KeepAlive(this);
      return 0;
    }

    #region IDisposable Members

    /// <summary>
    /// Called with true from Dispose and with false from the finalizer; both branches release the
    /// same resources.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing) {
      if (bDisposing) {
        ReleaseManagedResources();
      } else {
        ReleaseManagedResources();
      }
    }

    /// <summary>
    /// SuppressFinalize stops the finalizer from running a second release after explicit disposal.
    /// </summary>
    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
    #endregion
  }
}
