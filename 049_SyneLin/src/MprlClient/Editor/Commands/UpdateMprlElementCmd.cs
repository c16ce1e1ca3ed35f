/*
 * Replaces an element's data in XML-backed storage with a new data contract built from the element
 * passed in the command argument. The argument class bundles the element with the storage it
 * belongs to, and other storage types are left unchanged.
 */
using SyneLin.MprlClient.Properties;
using System;
using SyneLin.MprlModel;
using SyneLin.MprlModel.StorageManager;
using PrideZa.Mvvm.Command;
using SyneLin.MprlModel.DataContract;
using SyneLin.MprlModel.Tables.Access.Xml;

namespace SyneLin.MprlClient.Editor.Commands
{
    internal class UpdateMprlElementCmd : CommandBaseWithValidation
    {
        public override void Execute(object parameter)
        {
            // Any other parameter type, null included, throws rather than doing nothing.
            if (parameter is not UpdateMprlElementCmdArg updateMprlMaterialArg)
            {
                throw new ArgumentException($"Command parameter must be of type {nameof(UpdateMprlElementCmdArg)}.");
            }
            if (updateMprlMaterialArg.Storage.StorageType == StorageType.Xml)
            {
                XamlStorage storage = updateMprlMaterialArg.Storage as XamlStorage;
                // Looks up the entry already stored under the element's unique ID.
                var elementInStorage = QueryTools.GetElement(storage.StorageData, updateMprlMaterialArg.MprlElement.UniqueElementId, false);
                // Only an entry already stored as MprlElementData is replaced, and only when the
                // factory returns a non-null data contract.
                if (elementInStorage is MprlElementData mprlElementData)
                {
                    MprlElementData newMprlElementData = MprlDataContractFactory.CreateMprlElementData(updateMprlMaterialArg.MprlElement, true);
                    if (newMprlElementData != null)
                    {
                        QueryTools.UpdateMprlElementData(storage.StorageData, newMprlElementData);
                    }
                } 
                else
                {
                    elementInStorage.Equals(updateMprlMaterialArg.MprlElement);
                }
            }
        }


    }


    /// <summary>
    /// Parameter object for UpdateMprlElementCmd: the element to write and the storage to write it
    /// into.
    /// </summary>
    public class UpdateMprlElementCmdArg
    {
        public IMprlElement MprlElement { get; set; }
        public IStorage Storage { get; set; }
    }
}
