/*
 * Rebuilds a connection's identifier lists from the live Advance Steel model, then turns them into
 * a connection point object for the BIM link. Create first calls RefreshData, which collects the
 * model objects behind the connection's members and parts, together with the parents and siblings
 * of those parts. RefreshData passes those objects through IdentifierHelper and writes the
 * resulting identifiers back into the lists on the ConnectionIdentifier. Create then resolves each
 * identifier through the typed GetMaybe overloads, so the refresh must happen before the lists are
 * read. All model lookups go through the shared ModelClient.
 */
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.ConstructionTypes;
using System.Collections.Generic;
using System.Linq;
using GALVENO;
using MoreLinq;
using PrideZa.AdvanceSteelBIMApiLinkPlugin.BimApi;
using PrideZa.AdvanceSteelBIMApiLinkPlugin.Utils;
using PrideZa.BimApi;
using PrideZa.BimApiLink.Identifiers;
using PrideZa.BimApiLink.Importers;

namespace PrideZa.AdvanceSteelBIMApiLinkPlugin.Importers
{
    /// <summary>
    /// Importer that produces IAlnoRixPoint objects from connection identifiers; it changes the
    /// identifier passed in as well as returning a new object.
    /// </summary>
    class ConnectionImporter : ImporterConnectionIdentifier<IAlnoRixPoint>
    {
        /// <summary>
        /// Model client used for every handle, parent and child lookup, and for the node point.
        /// </summary>
        protected ModelClient Model { get; }

        public ConnectionImporter(ModelClient model)
        {
            this.Model = model;
        }

        /// <summary>
        /// Builds the connection point from the refreshed lists. For each list, a null list becomes
        /// an empty list, and any identifier that GetMaybe cannot resolve is dropped, so a list of
        /// 5 plates with 1 unresolved gives 4 plates.
        /// </summary>
        public override IAlnoRixPoint Create(ConnectionIdentifier<IAlnoRixPoint> id)
        {
            // Must run first, because it replaces the contents of the id's lists that the
            // initializer below reads.
            RefreshData(id);

            // Each lambda calls the GetMaybe overload that matches the list's element type, which
            // then forwards to the generic base lookup.
            var obj = new ConnectionPoint(id.GetStringId())
            {
                Node = Get(id.Node),
                ConnectedMembers = id.ConnectedMembers?
                                            .Select(cm => this.GetMaybe(cm))
                                            .Where(x=> x != null)
                                            .ToList()
                                      ?? new List<IIdeaConnectedMember>(),
                Plates = id.Plates?
                            .Select(p => GetMaybe(p))
                            .Where(x => x != null)
                            .ToList()
                        ?? new List<IIdeaPlate>(),
                BoltGrids = id.BoltGrids?
                            .Select(bg => GetMaybe(bg))
                            .Where(x => x != null)
                            .ToList()
                        ?? new List<IIdeaBoltGrid>(),
                AnchorGrids = id.AnchorGrids?
                            .Select(bg => GetMaybe(bg))
                            .Where(x => x != null)
                            .ToList()
                        ?? new List<IIdeaAnchorGrid>(),
                Welds = id.Welds?
                            .Select(bg => GetMaybe(bg))
                            .Where(x => x != null)
                            .ToList()
                        ?? new List<IIdeaWeld>(),
                Cuts = id.Cuts?
                            .Select(bg => GetMaybe(bg))
                            .Where(x => x != null)
                            .ToList()
                        ?? new List<IIdeaCut>(),
                FoldedPlates = id.FoldedPlates?
                            .Select(bg => GetMaybe(bg))
                            .Where(x => x != null)
                            .ToList()
                        ?? new List<IIdeaFoldedPlate>(),
            };

            return obj;
        }

        /// <summary>
        /// Replaces the identifier lists in place, so the caller's ConnectionIdentifier is changed
        /// after this returns.
        /// </summary>
        void RefreshData(ConnectionIdentifier<IAlnoRixPoint> id)
        {
            List<IIdentifier> identifiers = new List<IIdentifier>();

            // Every list that exists and is non-empty seeds the identifiers list, which is passed
            // by ref to IdentifierHelper below.
            if (id.ConnectedMembers?.Count > 0)
                identifiers.AddRange(id.ConnectedMembers);
            if (id.Plates?.Count > 0)
                identifiers.AddRange(id.Plates);
            if (id.BoltGrids?.Count > 0)
                identifiers.AddRange(id.BoltGrids);
            if (id.AnchorGrids?.Count > 0)
                identifiers.AddRange(id.AnchorGrids);
            if (id.Welds?.Count > 0)
                identifiers.AddRange(id.Welds);
            if (id.Cuts?.Count > 0)
                identifiers.AddRange(id.Cuts);
            if (id.FoldedPlates?.Count > 0)
                identifiers.AddRange(id.FoldedPlates);

            // With no members or parts at all, the lists are left exactly as they were.
            if (identifiers.Count == 0)
                return;

            // Connected members add only their own model item, while every other part adds its
            // parent and all children of that parent.
            List<FilerObject> objects = new List<FilerObject>();

            id.ConnectedMembers.ForEach(cm => objects.Add(Model.GetItemByHandler(cm.GetId().ToString())));
          
            id.Plates.ForEach(p => objects.AddRange(GetParentChilds(p.GetId().ToString())));
            id.BoltGrids.ForEach(b => objects.AddRange(GetParentChilds(b.GetId().ToString())));
            id.AnchorGrids.ForEach(a => objects.AddRange(GetParentChilds(a.GetId().ToString())));
            id.Welds.ForEach(w => objects.AddRange(GetParentChilds(w.GetId().ToString())));
            id.Cuts.ForEach(c => objects.AddRange(GetParentChilds(c.GetId().ToString())));
            id.FoldedPlates.ForEach(fp => objects.AddRange(GetParentChilds(fp.GetId().ToString())));

            // Each object is turned into identifiers against the same running list, and the node's
            // 3D point is passed along as well. The result is assigned back to identifiers on
            // every pass.
            objects.ForEach(ob => identifiers = IdentifierHelper.GetIdentifier(Model, ob, ref identifiers, null, true, Model.GetPoint3D(id.Node.GetId().ToString())));




            // Before the lists are rebuilt, each connected member identifier gets its member type.
            // It copies the type from a matching entry in the original list when that entry's Case
            // is a ConnectedMemberIdentifier; otherwise it uses DIRECT.
            identifiers.Where(itemId => itemId is ConnectedMemberIdentifier<IIdeaConnectedMember>).ForEach(a =>
            {
                var cmId = a as ConnectedMemberIdentifier<IIdeaConnectedMember>;
                if (cmId != null)
                {
                    // This match is made against id.ConnectedMembers while it still holds the old
                    // entries, because the clear comes only afterwards.
                    var typedIdentifier = id.ConnectedMembers.Find(iden => iden == cmId);
                    if (typedIdentifier != null && typedIdentifier != null)
                    {
                        var converted = typedIdentifier.Case as ConnectedMemberIdentifier<IIdeaConnectedMember>;
                        if (converted != null)
                        {
                            cmId.ConnectedMemberType = converted.ConnectedMemberType;
                            return;
                        }

                    }
                    // This fallback is reached when there is no match, or when the match's Case is
                    // not a ConnectedMemberIdentifier.
                    cmId.ConnectedMemberType = IdeaConnectedMemberType.DIRECT;
                }


            });

            // Each list is cleared and refilled only with the identifiers of its own type, taken
            // from the combined result, so entries not returned by IdentifierHelper are lost.
            id.ConnectedMembers.Clear();
            identifiers.Where(itemId => itemId is ImmutableIdentifier<IIdeaConnectedMember>).ForEach(a =>
            {
                id.ConnectedMembers.Add(a as ImmutableIdentifier<IIdeaConnectedMember>);
            });
            id.AnchorGrids.Clear();
            identifiers.Where(itemId => itemId is ImmutableIdentifier<IIdeaAnchorGrid>).ForEach(a =>
            {
                id.AnchorGrids.Add(a as ImmutableIdentifier<IIdeaAnchorGrid>);
            });
            id.BoltGrids.Clear();
            identifiers.Where(itemId => itemId is ImmutableIdentifier<IIdeaBoltGrid>).ForEach(a =>
            {
                id.BoltGrids.Add(a as ImmutableIdentifier<IIdeaBoltGrid>);
            });
            id.Cuts.Clear();
            identifiers.Where(itemId => itemId is ImmutableIdentifier<IIdeaCut>).ForEach(a =>
            {
                id.Cuts.Add(a as ImmutableIdentifier<IIdeaCut>);
            });
            id.Plates.Clear();
            identifiers.Where(itemId => itemId is ImmutableIdentifier<IIdeaPlate>).ForEach(a =>
            {
                id.Plates.Add(a as ImmutableIdentifier<IIdeaPlate>);
            });
            id.FoldedPlates.Clear();
            identifiers.Where(itemId => itemId is ImmutableIdentifier<IIdeaFoldedPlate>).ForEach(a =>
            {
                id.FoldedPlates.Add(a as ImmutableIdentifier<IIdeaFoldedPlate>);
            });
            id.Welds.Clear();
            identifiers.Where(itemId => itemId is ImmutableIdentifier<IIdeaWeld>).ForEach(a =>
            {
                id.Welds.Add(a as ImmutableIdentifier<IIdeaWeld>);
            });
        }

        /// <summary>
        /// Returns the item's parent when the model has one, followed by the children of the item's
        /// parent. If the parent is found by both lookups, it can appear twice.
        /// </summary>
        List<FilerObject> GetParentChilds(string handle)
        {
            List<FilerObject> list = new List<FilerObject>();
            var parent = Model.GetParentItemByHandler(handle);
            if (parent != null)
                list.Add(parent);
            // The handle is resolved to its model object, and the overload below does the parent
            // and child search.
            list.AddRange(GetParentChilds(Model.GetItemByHandler(handle)));
            return list;
        }

        /// <summary>
        /// Only ConstructionElement objects that have a parent give children; any other case,
        /// including a null object, gives an empty list.
        /// </summary>
        List<FilerObject> GetParentChilds(FilerObject filerObject)
        {
            if (filerObject is ConstructionElement ce)
            {
                FilerObject parent = Model.GetParentObject(ce);
                if (parent != null)
                {
                    return Model.GetChildsOfParent(parent);
                }
            }
            return new List<FilerObject>();
        }

        /// <summary>
        /// The typed GetMaybe overloads let the Select lambdas in Create bind by element type; each
        /// returns null when the generic lookup finds nothing, and Create filters those nulls out.
        /// </summary>
        IIdeaConnectedMember GetMaybe(ImmutableIdentifier<IIdeaConnectedMember> cm)
        {
            IIdeaConnectedMember item = GetMaybe<IIdeaConnectedMember>(cm);
            return item;
        }

        IIdeaPlate GetMaybe(ImmutableIdentifier<IIdeaPlate> p)
        {
            return GetMaybe<IIdeaPlate>(p);
        }

        IIdeaBoltGrid GetMaybe(ImmutableIdentifier<IIdeaBoltGrid> bg)
        {
            return GetMaybe<IIdeaBoltGrid>(bg);
        }

        IIdeaAnchorGrid GetMaybe(ImmutableIdentifier<IIdeaAnchorGrid> bg)
        {
            return GetMaybe<IIdeaAnchorGrid>(bg);
        }

        IIdeaWeld GetMaybe(ImmutableIdentifier<IIdeaWeld> bg)
        {
            return GetMaybe<IIdeaWeld>(bg);
        }

        IIdeaCut GetMaybe(ImmutableIdentifier<IIdeaCut> bg)
        {
            return GetMaybe<IIdeaCut>(bg);
        }

        IIdeaFoldedPlate GetMaybe(ImmutableIdentifier<IIdeaFoldedPlate> bg)
        {
            return GetMaybe<IIdeaFoldedPlate>(bg);
        }
    }
}
