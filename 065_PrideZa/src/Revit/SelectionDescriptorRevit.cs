/*
 * Extends SelectionDescriptor with Revit element data and converts a selection to and from the
 * XML-serializable SelectionDescriptorSerializable. GetForSerialize records the connection point,
 * beams and connected objects by ASId and handle. SetAfterDeSerialize resolves those records back
 * to Advance Steel object ids in the active document. Both do their work inside a
 * FabricationTransaction that is committed at the end. ReadRevitSelectionFiles loads the saved
 * files of a folder, keyed by selection Id, for RevitPrideZa to use at start-up.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Autodesk.SteelConnectionsDB;
using SyneLin.OpenModel.Geometry3D;
using PrideZa.CADCommon;

namespace PrideZa.Revit
{
    public class SelectionDescriptorRevit : SelectionDescriptor
    {
        /// <summary>
        /// ImportActive skips a selection whose list here is empty.
        /// </summary>
        public List<Tuple<Autodesk.Revit.DB.ElementId, long, Autodesk.Revit.DB.Element>> SelectedRevitBeams { get;  set; }

        /// <summary>
        /// Revit elements of the connection.
        /// </summary>
        public List<Autodesk.Revit.DB.Element> ConnectionElements { get; set; }

        public SelectionDescriptorSerializable GetForSerialize(Autodesk.Revit.UI.UIApplication uiApp)
        {
            var descriptorSerializable = new SelectionDescriptorSerializable();
            // The transaction wraps the reads of Advance Steel objects by handle and is committed
            // before the descriptor is returned.
            using (var transaction = new Autodesk.SteelConnectionsDB.FabricationTransaction(uiApp.ActiveUIDocument.Document, false, "Serialize objects"))
            {
                descriptorSerializable.X = this.ConnectionPoint.x;
                descriptorSerializable.Y = this.ConnectionPoint.y;
                descriptorSerializable.Z = this.ConnectionPoint.z;
                descriptorSerializable.Beams = new List<Selectionidentificator>();

                // Beams are copied as recorded, with no lookup.
                foreach (var item in this.SelectedBeams)
                {
                    descriptorSerializable.Beams.Add(new Selectionidentificator { ASId = item.ASId, Handle = item.Handle });
                }
                descriptorSerializable.ConectedObjects = new List<Selectionidentificator>();
                var handles = new List<string>();
                foreach (var item in this.ConectedObjects)
                {
                    // Each connected object is looked up again by handle; those that no longer
                    // resolve are left out of the saved form.
                    var conection = Autodesk.AdvanceSteel.CADAccess.FilerObject.GetFilerObjectByHandle(item.Handle);
                    if (conection == null)
                    {
                        continue;
                    }

                    descriptorSerializable.ConectedObjects.Add(new Selectionidentificator { ASId = conection.ASId, Handle = conection.Handle });

                    // A connected construction element that has a driving passive object also
                    // records that object. The handles list keeps each driving object once, keyed
                    // by ASId followed by handle, so ASId 12 with handle "3A" gives "123A". The
                    // dedup applies only to driving objects, not to the connected objects
                    // themselves.
                    if (conection is Autodesk.AdvanceSteel.ConstructionTypes.ConstructionElement connectionConstructionElement &&
                        connectionConstructionElement.HasDrivingPassiveConstructionObject)
                    {
                        var uniqueId = connectionConstructionElement.DrivingPassiveConstructionObject.ASId.ToString() + connectionConstructionElement.DrivingPassiveConstructionObject.Handle;
                        if (!handles.Contains(uniqueId))
                        {
                            handles.Add(uniqueId);
                            descriptorSerializable.ConectedObjects.Add(new Selectionidentificator
                            {
                                ASId = connectionConstructionElement.DrivingPassiveConstructionObject.ASId,
                                Handle = connectionConstructionElement.DrivingPassiveConstructionObject.Handle
                            });
                        }
                    }
                }
                descriptorSerializable.Id = this.Id;
                descriptorSerializable.ImportRecommendedWelds = this.ImportRecommendedWelds;

                transaction.Commit();
            }
            return descriptorSerializable;
        }

        /// <summary>
        /// Restores the selection from its saved form, resolving beams and connected objects to
        /// object ids in the active document.
        /// </summary>
        public void SetAfterDeSerialize(SelectionDescriptorSerializable selectionSerialize, Autodesk.Revit.UI.UIApplication uiApp)
        {
            using (var transaction = new Autodesk.SteelConnectionsDB.FabricationTransaction(uiApp.ActiveUIDocument.Document, false, "Load objects"))
            {
                this.ConnectionPoint = new Autodesk.AdvanceSteel.Geometry.Point3d(
                    selectionSerialize.X, selectionSerialize.Y, selectionSerialize.Z);
                this.Id = selectionSerialize.Id;
                this.ImportRecommendedWelds = selectionSerialize.ImportRecommendedWelds;

                this.Beams = new List<Autodesk.AdvanceSteel.CADLink.Database.ObjectId>();
                // All model object ids are fetched once; they are only scanned for beams saved
                // without a handle.
                Autodesk.AdvanceSteel.CADAccess.DatabaseManager.GetModelObjectIds(out Autodesk.AdvanceSteel.CADLink.Database.ObjectId[] ids);
                foreach (var item in selectionSerialize.Beams)
                {
                    // A beam saved without a handle is matched by scanning every model object for
                    // a Beam with the same ASId, and every match is added.
                    if (item.Handle == null)
                    {
                        foreach (var tryfind in ids)
                        {
                            var tryfindelement = Autodesk.AdvanceSteel.CADAccess.FilerObject.GetFilerObjectByHandle(tryfind.Handle);
                            if (tryfindelement == null)
                            {
                                continue;
                            }
                            if (tryfindelement.Handle == item.Handle || string.IsNullOrWhiteSpace(item.Handle))
                            {
                                if (tryfindelement.ASId == item.ASId && tryfindelement is Autodesk.AdvanceSteel.Modelling.Beam)
                                {
                                    this.Beams.Add(tryfindelement.GetObjectId());
                                }
                            }
                        }
                    }
                    else
                    {
                        // A beam with a handle is looked up directly; it is dropped when the
                        // object is gone or its ASId differs.
                        var found = Autodesk.AdvanceSteel.CADAccess.FilerObject.GetFilerObjectByHandle(item.Handle);
                        if (found == null)
                        {
                            continue;
                        }

                        if (found.Handle == item.Handle || string.IsNullOrWhiteSpace(item.Handle))
                        {
                            if (found.ASId == item.ASId)
                            {
                                this.Beams.Add(found.GetObjectId());
                            }
                        }
                    }
                }

                this.ConectedObjects = new List<Autodesk.AdvanceSteel.CADLink.Database.ObjectId>();
                foreach (var item in selectionSerialize.ConectedObjects)
                {
                    var found = Autodesk.AdvanceSteel.CADAccess.FilerObject.GetFilerObjectByHandle(item.Handle);
                    // A connected object is kept only when its handle and ASId both match the
                    // saved record and it is not already in the list.
                    if (found != null && !this.ConectedObjects.Contains(found.GetObjectId()) && found.Handle == item.Handle && found.ASId == item.ASId)
                    {
                        this.ConectedObjects.Add(found.GetObjectId());
                        // A user auto construction object also contributes the objects it created,
                        // each added once.
                        if (found.Type() == Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType.kUserAutoConstructionObject)
                        {
                            var childs = (found as Autodesk.AdvanceSteel.ConstructionTypes.UserAutoConstructionObject).CreatedObjects;
                            foreach (var child in childs)
                            {
                                if (!this.ConectedObjects.Contains(child.GetObjectId()))
                                {
                                    this.ConectedObjects.Add(child.GetObjectId());
                                }
                            }
                        }
                        else
                        {
                            if (!this.ConectedObjects.Contains(found.GetObjectId()))
                            {
                                this.ConectedObjects.Add(found.GetObjectId());
                            }
                        }
                    }

                    // A construction element also counts when its driving passive object carries
                    // the saved ASId and handle, provided its own id is not yet in the list.
                    if (found is Autodesk.AdvanceSteel.ConstructionTypes.ConstructionElement connectionElement &&
                        !this.ConectedObjects.Contains(found.GetObjectId()) &&
                        connectionElement.HasDrivingPassiveConstructionObject &&
                        connectionElement.DrivingPassiveConstructionObject.ASId == item.ASId &&
                        connectionElement.DrivingPassiveConstructionObject.Handle == item.Handle)
                    {
                        this.ConectedObjects.Add(found.GetObjectId());
                    }
                }

                transaction.Commit();
            }
        }

        /// <summary>
        /// Deserializes a single selection file from XML; any read or format error reaches the
        /// caller.
        /// </summary>
        public static SelectionDescriptorSerializable ReadRevit(string path)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(SelectionDescriptorSerializable));
            using (StreamReader reader = new StreamReader(path))
            {
                var selection = (SelectionDescriptorSerializable)xmlSerializer.Deserialize(reader);
                reader.Close();
                return selection;
            }
        }

        /// <summary>
        /// Loads every file in the folder whose name ends with "selection". A missing folder gives
        /// an empty dictionary. A file that fails to read is skipped, and so is a file whose Id is
        /// already present, because Add throws inside the try.
        /// </summary>
        public static Dictionary<int, SelectionDescriptorSerializable> ReadRevitSelectionFiles(string path)
        {
            var reademodelEIDStorage = new Dictionary<int, SelectionDescriptorSerializable>();
            if (Directory.Exists(path))
            {
                // Read
                var files = Directory.GetFiles(path, "*selection");
                foreach (var item in files)
                {
                    if (File.Exists(item))
                    {
                        try
                        {
                            var selection = ReadRevit(item);
                            reademodelEIDStorage.Add(selection.Id, selection);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            return reademodelEIDStorage;
        }
    }
}
