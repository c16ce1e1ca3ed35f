/*
 * Declares a COM interface, identified by the GUID below, through which .NET code calls methods on
 * a native model object. Because it derives from IUnknown rather than IDispatch, each call is
 * bound by its slot position in the native vtable, not by name, so the declaration order is the
 * contract.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5 {
    [ComImport]
    [Guid("5B42F26D-5169-48AA-B67D-785DF2B64C15")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IModel2 : IModel {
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
        [return: MarshalAs(UnmanagedType.IUnknown)]
        new object GetModule(string ModuleName);
        new WorkPlane GetWorkPlane();
        /// <summary>
        /// The work plane struct is passed by reference, but [In] marks it as input only.
        /// </summary>
        new void SetWorkPlane([In] ref WorkPlane Plane);
        new Grid GetGrid();
        new void SetGrid([In] ref Grid Grid);
        new IProtocols GetProtocols();
        new IAverageRegions GetAverageRegions();
    }
}
