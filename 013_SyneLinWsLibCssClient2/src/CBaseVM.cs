/*
 * Declares two interfaces with identical members for a view model that exposes a list of material
 * view models, reports and deletes unused materials by integer id, changes a material's type with
 * a follow-up callback, and reports editability.
 */
using System;
using System.Collections.Generic;
using SyneLin.Common;
using SyneLin.WsBase;
using SyneLin.WsLibCssClient;

namespace SyneLin.WsLibCssClient2
{
    public interface ICBaseMaterialVM3
    {
        DiViewModelList<MaterialVM2> Material { get; }

        List<int> UnusedMaterials();
        void DeleteUnusedMaterials();
        void ChangeTypeMaterial(MaterialVM2 vm, Action<MaterialVM2> onAfterchange);
        bool MaterialsEditable();
    }

    public interface ICBaseMaterialVM2
    {
        DiViewModelList<MaterialVM2> Material { get; }

        List<int> UnusedMaterials();
        void DeleteUnusedMaterials();
        void ChangeTypeMaterial(MaterialVM2 vm, Action<MaterialVM2> onAfterchange);
        bool MaterialsEditable();
    }
}
