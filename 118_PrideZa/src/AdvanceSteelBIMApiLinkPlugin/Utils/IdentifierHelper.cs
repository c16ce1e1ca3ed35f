/*
 * Collects identifiers for Advance Steel objects into a caller-owned list without adding
 * duplicates. GetIdentifier dispatches on object type: construction objects are unpacked by
 * recursing into the objects they created or are driven by, beams yield a member identifier plus
 * cut identifiers for notches and shortenings, and plates, folded plates, welds, bolt grids and
 * anchor grids yield one typed identifier each. GetFilerObjHandler builds each id string,
 * prefixing the owning construction object's handle with a semicolon so the same object reached
 * through an owner gets a distinct id. AddIdentifier applies the same duplicate check generically.
 */
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.Geometry;
using GALVENO;
using PrideZa.BimApi;
using PrideZa.BimApiLink.Identifiers;
using System;
using System.Collections.Generic;
using Autodesk.AdvanceSteel.Modelling;
using Autodesk.AdvanceSteel.CADLink.Database;

namespace PrideZa.AdvanceSteelBIMApiLinkPlugin.Utils
{
    internal static class IdentifierHelper
    {
        /// <summary>
        /// Appends to and returns the list passed by reference; both recursive calls pass the
        /// owning object's handle as constructionObjectHandle, true for addToCollection and null
        /// for connectionPoint.
        /// </summary>
        internal static List<IIdentifier> GetIdentifier(ModelClient model, FilerObject filerObject, 
                ref List<IIdentifier> identifiers, string constructionObjectHandle = null, 
                bool addToCollection = true, Point3d connectionPoint = null)
        {
            // A null object adds nothing and the list comes back unchanged.
            if (filerObject == null)
            {
                return identifiers;
            }

            FilerObject.eObjectType? filerObjectType = filerObject?.Type();    
            // Computed once so every branch below compares and stores the same composite or plain
            // handle.
            string filerObjectHandle = GetFilerObjHandler(filerObject, constructionObjectHandle);
           
            if (filerObjectType.HasValue)
            {
                switch (filerObjectType.Value)
                {
                    //user automatic construction object
                    case FilerObject.eObjectType.kUserAutoConstructionObject:
                        {
                            // Each object this construction object created is visited with this
                            // object's handle as prefix, so the children's ids read as
                            // owner;child.
                            UserAutoConstructionObject drivingObj = filerObject as UserAutoConstructionObject;
                            foreach (var createdObj in drivingObj.CreatedObjects)
                            {
                                identifiers = GetIdentifier(model, createdObj, ref identifiers, drivingObj.Handle, true, null);
                            }
                            break;
                        }

                    case FilerObject.eObjectType.kPassiveConstructionObject:
                    case FilerObject.eObjectType.kConstructionHelper:
                        {
                            // A passive object adds nothing unless it has a driving passive
                            // construction object, which is then visited with this object's handle
                            // as prefix.
                            PassiveConstructionObject drivingObj = filerObject as PassiveConstructionObject;
                            if (!drivingObj.HasDrivingPassiveConstructionObject)
                                break;
                            identifiers = GetIdentifier(model, drivingObj.DrivingPassiveConstructionObject, ref identifiers, drivingObj.Handle, true, null);
                            break;
                        }
                    case FilerObject.eObjectType.kStraightBeam:
                    case FilerObject.eObjectType.kBentBeam:
                    case FilerObject.eObjectType.kPolyBeam:
                        // The member is added only when addToCollection is true and no
                        // ConnectedMemberIdentifier with the same id string exists; the feature
                        // scan below runs either way.
                        if (!identifiers.Exists(x => x is ConnectedMemberIdentifier<IIdeaConnectedMember> id && id.GetId().ToString() == filerObjectHandle))
                        {
                            if (addToCollection) identifiers.Add(new ConnectedMemberIdentifier<IIdeaConnectedMember>(filerObjectHandle));
                        }

                        // If the object is not a Beam despite its type tag, no features are
                        // scanned.
                        var beam = filerObject as Beam;
                        if (beam == null)
                        {
                            break;
                        }

                        var features = beam.GetFeatures(true);
                        foreach (var fe in features)
                        {
                            // Each feature id is resolved through the model so its object type can
                            // be checked.
                            var obj = model.GetItemByObjectId(fe);

                            switch (obj.Type())
                            {
                                case FilerObject.eObjectType.kBeamNotchEx:
                                case FilerObject.eObjectType.kBeamNotch2Ex:
                                    {
                                        var bn = obj as BeamNotchEx;
                                        // Notches whose recipe has no profiles are skipped, as are
                                        // notches already recorded; a feature that is not a
                                        // BeamNotchEx skips the profile check. The cut id joins
                                        // the raw beam handle and the feature handle, e.g. beam B
                                        // and notch N give B;N, with no construction prefix.
                                        if ((bn != null && bn.Recipe.Profiles.Length == 0) || identifiers.Exists(x => x is StringIdentifier<IIdeaCut> id && id.Id == beam.Handle + ";" + obj.Handle))
                                        {
                                            break;
                                        }
                                        identifiers.Add(new StringIdentifier<IIdeaCut>(beam.Handle + ";" + obj.Handle));
                                        break;
                                    }
                                case FilerObject.eObjectType.kBeamShortening:
                                    {
                                        if (!identifiers.Exists(x => x is StringIdentifier<IIdeaCut> id && id.Id == beam.Handle + ";" + obj.Handle))
                                        {
                                            // Without a connection point every shortening is
                                            // recorded; with one, only the shortening at the beam
                                            // end nearer that point is kept.
                                            if (connectionPoint != null)
                                            {
                                                Point3d startPoint = beam.GetPointAtStart();
                                                Point3d endPoint = beam.GetPointAtEnd();
                                                Beam.eEnd end;
                                                // If the point lies 1 from the start and 5 from the
                                                // end, start is chosen; equal distances select the
                                                // end.
                                                if (connectionPoint.DistanceTo(endPoint).IsGreater(connectionPoint.DistanceTo(startPoint)))
                                                {
                                                    end = Beam.eEnd.kStart;
                                                }
                                                else
                                                {
                                                    end = Beam.eEnd.kEnd;
                                                }

                                                var shortening = obj as BeamShortening;
                                                if(end != shortening.End)
                                                {
                                                    break;
                                                }
                                            }                                            
                                            identifiers.Add(new StringIdentifier<IIdeaCut>(beam.Handle + ";" + obj.Handle));
                                        }
                                        break;
                                    }
                                default:
                                    break;
                            }
                        }
                        break;
                    // Plates, folded plates, welds, bolt grids and anchor grids share one rule:
                    // skip when an identifier of the same kind already holds either the raw handle
                    // or the composite handle, otherwise store the composite handle.
                    case FilerObject.eObjectType.kPlate:
                    case FilerObject.eObjectType.kCurvedPlate:
                        if (!identifiers.Exists(x => x is StringIdentifier<IIdeaPlate> id && (id.Id == filerObject.Handle || id.Id == filerObjectHandle)))
                        {
                            identifiers.Add(new StringIdentifier<IIdeaPlate>(filerObjectHandle));
                        }
                        break;
                    case FilerObject.eObjectType.kFoldedPlate:
                        if (!identifiers.Exists(x => x is StringIdentifier<IIdeaFoldedPlate> id && (id.Id == filerObject.Handle || id.Id == filerObjectHandle)))
                        {
                            identifiers.Add(new StringIdentifier<IIdeaFoldedPlate>(filerObjectHandle));
                        }
                        break;
                    case FilerObject.eObjectType.kWeld:
                    case FilerObject.eObjectType.kWeldBuiltUpMember:
                    case FilerObject.eObjectType.kWeldSeam:
                        if (!identifiers.Exists(x => x is StringIdentifier<IIdeaWeld> id && (id.Id == filerObject.Handle || id.Id == filerObjectHandle)))
                        {
                            identifiers.Add(new StringIdentifier<IIdeaWeld>(filerObjectHandle));
                        }
                        break;

                    case FilerObject.eObjectType.kBoltGridPattern:
                    case FilerObject.eObjectType.kBoltGridTemplateSetRectangular:
                    case FilerObject.eObjectType.kBoltGridTemplateSetCircular:
                    case FilerObject.eObjectType.kBoltGridTemplateSetRadial:
                    case FilerObject.eObjectType.kBoltGridTemplateSetComposite:
                    case FilerObject.eObjectType.kBoltGridTemplateSetRectangularBasePlate:
                    case FilerObject.eObjectType.kBoltGridTemplateSetEndplate:
                        if (!identifiers.Exists(x => x is StringIdentifier<IIdeaBoltGrid> id && (id.Id == filerObject.Handle || id.Id == filerObjectHandle)))
                        {
                            identifiers.Add(new StringIdentifier<IIdeaBoltGrid>(filerObjectHandle));
                        }
                        break;
                    case FilerObject.eObjectType.kAnchorBoltGridPattern:
                        if (!identifiers.Exists(x => x is StringIdentifier<IIdeaAnchorGrid> id && (id.Id == filerObject.Handle || id.Id == filerObjectHandle)))
                        {
                            identifiers.Add(new StringIdentifier<IIdeaAnchorGrid>(filerObjectHandle));
                        }
                        break;
                    // Any other object type contributes no identifier.
                    default:
                        break;
                }

            }
            return identifiers;
        }


        /// <summary>
        /// Generic form of the duplicate check used for plates, welds and grids: nothing is added
        /// when an identifier of type TIdentifier already holds either the raw handle or the
        /// composite handle.
        /// </summary>
        internal static void AddIdentifier<TIdentifier>(List<IIdentifier> identifiers,
                FilerObject filerObject, string filerObjectHandle) where TIdentifier : IIdeaObject
        {
            if (!identifiers.Exists(x => x is StringIdentifier<TIdentifier> id && (id.Id == filerObject.Handle || id.Id == filerObjectHandle)))
            {
                identifiers.Add(new StringIdentifier<TIdentifier>(filerObjectHandle));
            }
        }

        /// <summary>
        /// An explicit construction handle wins; otherwise the handle of a ConstructionElement's
        /// driving passive construction object is used; otherwise there is no prefix.
        /// </summary>
        internal static string GetFilerObjHandler(FilerObject filerObject, string constructionObjectHandle = null)
        {
            if (string.IsNullOrEmpty(constructionObjectHandle))
            {
                ConstructionElement atomic = filerObject as ConstructionElement;
                if (atomic != null && atomic.HasDrivingPassiveConstructionObject)
                {
                    constructionObjectHandle = atomic.DrivingPassiveConstructionObject.Handle;
                }
            }

            if (!string.IsNullOrEmpty(constructionObjectHandle))
            {
                // With prefix A and object handle B the result is A;B, while a null or empty
                // prefix yields the plain handle B.
                return constructionObjectHandle + ";" + filerObject.Handle;
            }
            else
            {
                return filerObject.Handle;
            }
        }
    }
}
