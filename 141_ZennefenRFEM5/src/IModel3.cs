/*
 * Extends IModel2 under its own GUID, so a caller can query a model object for this newer
 * interface. As in IModel2, the inherited members are listed again first and in the same order,
 * because each method's vtable slot follows from its position. Members added in this interface go
 * only after them.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5 {
    [ComImport]
    [Guid("512E7BA8-96E4-4155-A7A8-DE630BE0ABDD")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IModel3 : IModel2 {
        new IApplication GetApplication();
        new string GetName();
        new void SetName(string Name);
        new string GetDescription();
        new void SetDescription(string Description);
        new string GetComment();
        new void SetComment(string Comment);
        new string GetID();
        new void SetID(string ID);
        new string GetPath();
        new string GetTempFolderPath();
        new void Save(string Path);
        new void Close();
        new void Activate();
        new void SetModified();
        new void Clean();
        new string GetProjectName();
        new string GetProjectDescription();
        new string GetProjectPath();
        new OrientationType GetGlobalZAxisOrientation();
        new void SetGlobalZAxisOrientation(OrientationType Orientation, bool Recalculate);
        new OrientationType GetLocalZAxisOrientation();
        new void SetLocalZAxisOrientation(OrientationType Orientation);
        new IModelData GetModelData();
        new ILoads GetLoads();
        new ICalculation GetCalculation();
        new IGuideObjects GetGuideObjects();
        new IView GetActiveView();
        /// <summary>
        /// The module comes back as a raw IUnknown object, so callers must cast it to that module's
        /// own interface before using it.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IUnknown)]
        new object GetModule(string ModuleName);
        new WorkPlane GetWorkPlane();
        new void SetWorkPlane([In] ref WorkPlane Plane);
        new Grid GetGrid();
        new void SetGrid([In] ref Grid Grid);
        new IProtocols GetProtocols();
        new IAverageRegions GetAverageRegions();
        /// <summary>
        /// From here on are the members added over IModel2, taking the slots after
        /// GetAverageRegions; further additions belong after CleanFormulaParameters.
        /// </summary>
        ISections GetSections();
        FormulaParameter[] GetFormulaParameters();
        /// <summary>
        /// [In] marks the array as input only, even though it is passed by reference, so the call
        /// is not expected to hand back a changed array.
        /// </summary>
        void SetFormulaParameters([In] ref FormulaParameter[] FormulaParameters);
        void CleanFormulaParameters();
    }
}
