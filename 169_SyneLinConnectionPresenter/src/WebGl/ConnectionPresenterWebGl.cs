/*
 * Builds the WebGL scene data for a connection model. GetSceneData configures a presenter setup
 * with colors and drawing switches. It then runs the Add helpers in a fixed order to fill a
 * ConnectionPresentModel with beams, plates, fastener view models, leader lines, welds, parts and
 * concrete blocks. Next it walks the model's NewDataList, picks a presenter by item type, and
 * hands each prepared draw entity, with its selection id and color, to Draw3DObjects, which
 * collects groups in one DrawData that is returned. Bolts and anchors of one grid share a color
 * through per-call dictionaries keyed by grid id, and CreateMortar supplies the mortar layer that
 * AddBolts adds under base plates.
 */
using GALVENO.EyeshotAdapter.WebDraw;
using GALVENO.GraphlorlaNex;
using GALVENO.DataModel;
using GALVENO.EyeshotAdapter;
using GALVENO.GraphlorlaNex.Presenter;
using GALVENO.GraphlorlaNex.Strategy.PointStrategy;
using CI.Presenter;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.Connections;
using SyneLin.Connections.Commands;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.ConnectionPresenter.Connection;
using SyneLin.ConnectionPresenter.Presenters;
using SyneLin.Core.PresenterCollisions;
using SyneLin.ViewPortJs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using SeverityType = GALVENO.GraphlorlaNex.SeverityType;
using GALVENO.Geometry3D;
using SyneLin.Connections.Checks.BasePlateBearing;
using GALVENO.Geometry2D;


namespace SyneLin.ConnectionPresenter.WebGl
{
    /// <summary>
    /// Connection presenter
    /// </summary>
    public class ConnectionPresenterWebGl : IConnectionPresenterWebGl
    {

        /// <summary>
        /// Returns a new DrawData on each call and keeps nothing between calls, so the palette,
        /// present model and coloring dictionaries are rebuilt every time. An item whose type
        /// matches no branch of the dispatch loop adds nothing to the result.
        /// </summary>
        public DrawData GetSceneData(IConnectionModel connectionModel)
        {
			 SyneLin.ViewPortJs.ViewPort viewPort = new ViewPort();
            DrawData drawData = new DrawData();
            #region ConnectionPresenterSetup
            ConnectionPresenterSetup presenterSetup = new ConnectionPresenterSetup();

            // The loop passes the Members color only for connected beams; the plate, stub, bolt,
            // weld, anchor, concrete block and pin branches pass Colors.Black as the color
            // argument.
            presenterSetup.PaletteSetting.Members = Color.FromRgb(150, 190, 240);
            presenterSetup.PaletteSetting.Plates = Color.FromRgb(50, 75, 140);
            presenterSetup.PaletteSetting.Bolts = Color.FromRgb(255, 210, 0);
            presenterSetup.PaletteSetting.Welds = Color.FromRgb(255, 210, 0);
            presenterSetup.PaletteSetting.Concrete = Color.FromRgb(180, 180, 180);
            presenterSetup.PaletteSetting.Current = Color.FromRgb(243, 110, 34);
            presenterSetup.PaletteSetting.SteelLoad = Color.FromRgb(9, 255, 0);
            // Switches for the presenters built from this setup: local axes and loads are off, and
            // member labels and solid bodies are on.
            presenterSetup.DrawLCS = false;
            presenterSetup.DrawMemberLabel = true;
            presenterSetup.DrawLoad = false;
            presenterSetup.DrawSolids = true;
            #endregion

            List<IModelItem> drawList = new List<IModelItem>();
            ConnectionPresentModel presentModel = new ConnectionPresentModel();
            // ClearDataList empties the new model before the Add helpers fill it.
            presentModel.ClearDataList();

            // Both are keyed by grid id as text, so every bolt or anchor of one grid reuses the
            // hatch that the first drawn fastener of that grid ended with.
            Dictionary<string, SingleColor> connectorColoring = new Dictionary<string, SingleColor>();
            Dictionary<string, SingleColor> anchorColoring = new Dictionary<string, SingleColor>();

            ConnectionModelPresenter3D presenter = new ConnectionModelPresenter3D(presentModel, viewPort, presenterSetup);
            #region add cd items

            // Each helper gets a fresh empty list as its cache, so the removal step at the top of
            // each helper is skipped here and items are only added.
            AddMembers(connectionModel, presentModel, drawList);

            AddPlates(connectionModel, presentModel, new List<IModelItem>());

            AddBolts(connectionModel, presentModel, new List<IModelItem>());

            AddWelds(connectionModel, presentModel, new List<IModelItem>());

            AddParts(connectionModel, presentModel, new List<IModelItem>());

            AddConcreteBlock(connectionModel, presentModel, new List<IModelItem>());

            AddStiffeningMembers(connectionModel, presentModel, new List<IModelItem>());


            #endregion

            // Each item gets a presenter that builds an IDrawEntity, a Selected record whose Id
            // and type name the model object a picked group belongs to, and a color. hatch is
            // reset for every item and passed by ref, so the drawing call can set it.
            foreach (var item in presentModel.NewDataList)
            {

                SingleColor hatch = null;

                if (item is ConnectedBeam cb)
                {
                    Selected memberSel = new Selected { Id = cb.Id.ToString(), Type = new SelectedTypeMember() };
                    IDrawEntity reDrawEntity = null;

                    // A rod gets a single rod entity. Other beams draw every entry of cb.Plates
                    // with the first flag true, and reDrawEntity ends as the last plate's entity,
                    // which the call after the branch draws again with that flag false.
                    if (cb.IsRod())
                    {
                        reDrawEntity = new RodPresenter(presenterSetup, cb).PrepareDrawEntity();
                    }
                    else
                    {
                        foreach (var plate in cb.Plates)
                        {
                            reDrawEntity = new PlatePresenter(presenterSetup, plate.Value, true).PrepareDrawEntity();
                                                     
                            Draw3DObjects.CreateGroupFromDrawEntity(memberSel, 1, drawData, ref hatch, reDrawEntity, presenterSetup.PaletteSetting.Members, true, false);
                        }
                    }
                    Draw3DObjects.CreateGroupFromDrawEntity(memberSel, 1, drawData, ref hatch, reDrawEntity, presenterSetup.PaletteSetting.Members, false, false);

                    // The beam body is always added after the rod or plate entities, under the
                    // same member selection id.
                    reDrawEntity = new ConnectedBeamPresenter(presenterSetup, cb).PrepareDrawEntity();
                    Draw3DObjects.CreateGroupFromDrawEntity(memberSel, 1, drawData, ref hatch, reDrawEntity, presenterSetup.PaletteSetting.Members, false, false);
                }
                else if (item is BeamSegmentStub bss)
                {
                    // Stub plates are drawn in black under the stub's member id.
                    Selected memberSel = new Selected { Id = bss.Id.ToString(), Type = new SelectedTypeMember() };

                    foreach (var plate in bss.Plates)
                    {
                        IDrawEntity reDrawEntity = new PlatePresenter(presenterSetup, plate.Value, true).PrepareDrawEntity();
                        Draw3DObjects.CreateGroupFromDrawEntity(memberSel, 1, drawData, ref hatch, reDrawEntity, Colors.Black, true, true);
                    }

                    IDrawEntity beamDE = new ConnectedBeamPresenter(presenterSetup, bss).PrepareDrawEntity();
                }
                else if (item is Plate plate)
                {
                    // A plate is drawn here when it has no assembly, when its assembly is not a
                    // connected beam, or when the PartType bit test finds the PedestalStiffener
                    // flag, which draws it even when a beam owns it.
                    if (plate.Assembly == null || !(plate.Assembly is IConnectedBeam) || (plate.PartType & ConnectionPartType.PedestalStiffener) == ConnectionPartType.PedestalStiffener)
                    {
                        IDrawEntity reDrawEntity = new PlatePresenter(presenterSetup, plate, true).PrepareDrawEntity();
                        Selected platesel = new Selected { Id = plate.UniqueId.ToString(), Type = new SelectedTypePlate() };

                        if (plate.PartType == ConnectionPartType.UndefinedPlateType && plate.UniqueId == 0 && plate.Material is MaterialConcrete)
                        {
                            // data from the check server, dont select
                            platesel = null;
                        }

                        Draw3DObjects.CreateGroupFromDrawEntity(platesel, 1, drawData, ref hatch, reDrawEntity, Colors.Black, true, true);
                    }
                }
                else if (item is BoltedPlateVM plateVM)
                {
                    // BoltedPlateVM items come from AddPlates and AddParts for plates whose grids
                    // have a fastener with SizeFactor above 1. SlottedHoleDecorator wraps the
                    // plate presenter together with those grids' fasteners.
                    if (plateVM.BoltedPlate.Assembly == null || !(plateVM.BoltedPlate.Assembly is IConnectedBeam))
                    {
                        IDrawEntity reDrawEntity = new SlottedHoleDecorator(new PlatePresenter(presenterSetup, plateVM.BoltedPlate, true), plateVM.Fasteners).PrepareDrawEntity();
                        Selected platesel = new Selected { Id = plateVM.BoltedPlate.UniqueId.ToString(), Type = new SelectedTypePlate() };
                        Draw3DObjects.CreateGroupFromDrawEntity(platesel, 1, drawData, ref hatch, reDrawEntity, Colors.Black, true, true);
                    }             
                }
                else if (item is BoltVM bl)
                {
                    IDrawEntity reDrawEntity = new BoltPresenter(presenterSetup, bl).PrepareDrawEntity();
                    // The selection id starts as the bolt's own UniqueId and is replaced by the
                    // grid id when the grid is a BoltGrid, so all bolts of that grid share one id.
                    Selected boltsel = new Selected { Id = bl.Bolt.UniqueId.ToString(), Type = new SelectedTypeBoltGrid() };
                    if (bl.Grid != null)
                    {
                        if (bl.Grid is BoltGrid bolgGr)
                        {
                            boltsel.Id = bolgGr.Id.ToString();

                            // A color stored by an earlier bolt of the same grid is reused; for
                            // the first bolt of a grid, hatch stays null here.
                            if (connectorColoring.TryGetValue(bolgGr.Id.ToString(), out SingleColor col))
                            {
                                hatch = col;
                            }
                        }
                    }

                    Draw3DObjects.CreateGroupFromDrawEntity(boltsel, 1, drawData, ref hatch, reDrawEntity, Colors.Black, true, true);
                    // Whatever the drawing call left in hatch is saved under the grid id. For
                    // example, with three bolts of grid 7, the first stores its hatch under "7"
                    // and the next two read it back before drawing.
                    if (bl.Grid != null && bl.Grid is BoltGrid)
                    {
                        connectorColoring[boltsel.Id] = hatch;
                    }
                }
                else if (item is Weld weldCd)
                {
                    IPresenter presenter1;
                    // HasFlag chooses the intermittent presenter whenever the Intermittent bit is
                    // set, even when other weld type bits are combined with it.
                    if (weldCd.WeldType.HasFlag(WeldTypeCode.Intermittent))
                    {
                        presenter1 = new IntermittentWeldPresenter(presenterSetup, weldCd, false);
                    }
                    else
                    {
                        presenter1 = new WeldPresenter(presenterSetup, weldCd, false);
                    }
                    IDrawEntity reDrawEntity = presenter1.PrepareDrawEntity();
                    Selected weliSel = new Selected { Id = weldCd.UniqueId.ToString(), Type = new SelectedTypeWeld() };
                    Draw3DObjects.CreateGroupFromDrawEntity(weliSel, 1, drawData, ref hatch, reDrawEntity, Colors.Black, true, true);
                }
                else if (item is AnchorVM anchorVM)
                {
                    IDrawEntity reDrawEntity = new AnchorPresenter(presenterSetup, anchorVM).PrepareDrawEntity();
                    // Anchors follow the same grid-id and color sharing as bolts but use their own
                    // dictionary, so a bolt grid and an anchor grid with equal ids do not share a
                    // color.
                    Selected boltsel = new Selected { Id = anchorVM.Anchor.UniqueId.ToString(), Type = new SelectedTypeBoltGrid() };
                    if (anchorVM.Grid != null)
                    {
                        if (anchorVM.Grid is AnchorGrid anchorGr)
                        {
                            boltsel.Id = anchorGr.Id.ToString();

                            if (anchorColoring.TryGetValue(anchorGr.Id.ToString(), out SingleColor col))
                            {
                                hatch = col;
                            }
                        }
                    }

                    Draw3DObjects.CreateGroupFromDrawEntity(boltsel, 1, drawData, ref hatch, reDrawEntity, Colors.Black, true, true);
                    if (anchorVM.Grid != null && anchorVM.Grid is AnchorGrid)
                    {
                        anchorColoring[boltsel.Id] = hatch;
                    }
                }
                else if (item is ConcreteBlockVM cbVm)
                {
                    IDrawEntity reDrawEntity = new PlatePresenter(presenterSetup, cbVm.Geometry, true).PrepareDrawEntity();
                    // Concrete blocks are passed with a null selection.
                    Draw3DObjects.CreateGroupFromDrawEntity(null, 1, drawData, ref hatch, reDrawEntity, Colors.Black, true, true);
                }
                else if (item is PinVM pinVM)
                {
                    IDrawEntity reDrawEntity = new PinPresenter(presenterSetup, pinVM).PrepareDrawEntity();
                    // Pins take the grid id whenever a grid exists, whatever its type, and no
                    // color is carried between pins.
                    Selected boltsel = new Selected { Id = pinVM.Pin.UniqueId.ToString(), Type = new SelectedTypePin() };
                    if (pinVM.Grid != null)
                    {
                        boltsel.Id = pinVM.Grid.Id.ToString();
                    }

                    Draw3DObjects.CreateGroupFromDrawEntity(boltsel, 1, drawData, ref hatch, reDrawEntity, Colors.Black, true, true);
                }
            }
            return drawData;
        }

		/// <summary>
		/// Adds only beams whose BeamType equals Continuous. The cache records what was added so
		/// that a later call with the same list removes those items first.
		/// </summary>
		private static void AddMembers(IConnectionModel connectionModel, IDataModel target, List<IModelItem> cache)
        {
            // Removes the items that a previous call with this cache added, then empties the
            // cache, so reusing one cache leaves no stale items in target.
            if (cache.Any())
            {
                target.RemoveDataElements(cache);
                cache.Clear();
            }


            foreach (KeyValuePair<int, IConnectedBeam> beam in connectionModel?.Beams)
            {
                if (beam.Value.BeamType == BeamType.Continuous)
                {
                    target.AddDataElement(beam.Value as IModelItem);
                    cache.Add(beam.Value as IModelItem);
                }
            }


        }

        private static void AddPlates(IConnectionModel connectionModel, IDataModel target, List<IModelItem> cache)
        {
            if (cache.Any())
            {
                target.RemoveDataElements(cache);
                cache.Clear();
            }

            // Plates and solids are added only for beams that pass all checks. Local splices,
            // beams not valid for analysis, beams with the SpliceJointSegment operation bit set,
            // and beams carrying the BeamSegment flag are skipped.
            foreach (IConnectedBeam beam in connectionModel.Beams.Values)
            {
                if (beam.BeamType == BeamType.LocalSplice)
                {
                    continue;
                }

                if (!beam.IsValidForAnalysis || (beam.OperationId & (int)Operations.SpliceJointSegment) > 0 || beam.BeamType.HasFlag(BeamType.BeamSegment))
                {
                    continue;
                }

                foreach (var platePlate in beam.Plates.Values)
                {
                    IModelItem item = platePlate as IModelItem;

                    // A plate becomes a BoltedPlateVM when any fastener of any grid on it has
                    // SizeFactor above 1. A SizeFactor of exactly 1, or a null or empty grid list,
                    // keeps the plain plate.
                    IEnumerable<IFastenerGrid> boltGrids = connectionModel.GetConnectorGridByPlate(platePlate);
                    if (boltGrids != null && boltGrids.Any(grid => grid.Fasteners.Any(fastener => fastener.Properties.SizeFactor > 1)))
                    {
                        // large hole
                        item = new BoltedPlateVM(platePlate, boltGrids.ToList());
                    }

                    target.AddDataElement(item);
                    cache.Add(item);
                }
                // Solid blocks of the beam are added as IModelItem without wrapping.
                foreach (ISolidBlock solid in beam.Solids)
                {
                    var item = solid as IModelItem;
                    target.AddDataElement(item);
                    cache.Add(item);
                }
            }

        }

        private static void AddBolts(IConnectionModel connectionModel, IDataModel target, List<IModelItem> cache)
        {
            if (cache.Any())
            {
                target.RemoveDataElements(cache);
                cache.Clear();
            }

            // Each valid grid contributes fastener view models, and a grid whose OriginalFasteners
            // is empty also gets a ContactPlaneVM.
            foreach (IFastenerGrid connectorGrid in connectionModel.ConnectorGrids.Values)
            {
                if (!connectorGrid.IsValidForAnalysis)
                {
                    continue;
                }

                if (!connectorGrid.OriginalFasteners.Any())
                {
                    ContactPlaneVM contactPlane = new ContactPlaneVM(connectorGrid);
                    target.AddDataElement(contactPlane);
                    cache.Add(contactPlane);
                }

                // smtg with bolts
                if (connectorGrid is IBoltGrid boltGrid)
                {
                    // Draw Bolt property
                    if (connectorGrid.Fasteners.FirstOrDefault() is IBolt bolt)
                    {
                        // The label sits at the first bolt's in-grid X and Y, with Z set to -0.6
                        // times the thickness of the first connected part's plate. For example, a
                        // thickness of 20 gives Z = -12 before the transform to global
                        // coordinates. ConnectedParts needs at least one entry, or indexing
                        // throws.
                        var boltPoint = new System.Windows.Point(bolt.PositionInGrid.X, bolt.PositionInGrid.Y);
                        var boltPlate = connectorGrid.ConnectedParts[0].Plate;
                        var p = connectorGrid.LCS.TransformToGCS(new Point3D(boltPoint.X, boltPoint.Y, -boltPlate.Thickness * 0.6));
                        // The text is the fastener count, an "x", and the bolt assembly name, so 4
                        // bolts give "4x" followed by the name. GetQuadrant of the label point
                        // sets the quadrant.
                        var leaderLine = new LeaderLineVM { Text = string.Format("{0}x{1}", connectorGrid.Fasteners.Count, connectorGrid.FastenerProperties.BoltAssemblyName), Origin = p, TypeStrategy = PointStrategyTypes.LeaderLeft, Quadrant = PresenterOperations.GetQuadrant(p) };

                        target.AddDataElement(leaderLine);
                        cache.Add(leaderLine);
                    }

                    // The foreach casts each fastener to IBolt, so a non-bolt fastener in a bolt
                    // grid throws InvalidCastException.
                    foreach (IBolt boltItem in connectorGrid.Fasteners)
                    {
                        IModelItem item = new BoltVM(boltGrid, boltItem);
                        target.AddDataElement(item);
                        cache.Add(item);
                    }

                    // The continue keeps a grid that is both a bolt grid and an anchor grid out of
                    // the anchor branch.
                    continue;
                }

                // smtg with anchor
                if (connectorGrid is IAnchorGrid gr)
                {
                    foreach (IAnchor anchorItem in connectorGrid.Fasteners)
                    {
                        if (connectorGrid.Fasteners.FirstOrDefault() is IAnchor anchor)
                        {
                            var plate = connectorGrid.ConnectedParts[0].Plate;
                            // The label point is shifted along X by half the diagonal head
                            // diameter and raised above the grid plane by head thickness plus
                            // washer thickness plus half the plate thickness. For example, 10 + 4
                            // + 20 * 0.5 = 24.
                            var anchorPoint = new System.Windows.Point(anchor.PositionInGrid.X + gr.FastenerProperties.DiagonalHeadDiameter / 2, anchor.PositionInGrid.Y);
                            var p = connectorGrid.LCS.TransformToGCS(new Point3D(anchorPoint.X, anchorPoint.Y, gr.FastenerProperties.HeadThickness + gr.FastenerProperties.WasherThickness + plate.Thickness * 0.5));
                            var leaderLine = new LeaderLineVM { Text = string.Format("{0}x{1}", connectorGrid.Fasteners.Count, connectorGrid.FastenerProperties.BoltAssemblyName), Origin = p, TypeStrategy = PointStrategyTypes.LeaderLeft, Quadrant = PresenterOperations.GetQuadrant(p) };

                            target.AddDataElement(leaderLine);
                            cache.Add(leaderLine);
                        }

                        // AnchorVM keeps the grid, and GetSceneData reads it to group anchors by
                        // AnchorGrid id.
                        IModelItem item = new AnchorVM(connectorGrid, anchorItem);
                        target.AddDataElement(item);
                        cache.Add(item);
                    }

                    // The property pattern matches only a non-null contact whose Type is Mortar.
                    // The mortar plate is added to target but not to cache, so a later cache-based
                    // removal leaves it in place.
                    if (gr.BasePlateContact is { Type: BasePlateContactType.Mortar })
                    {
                        var mortar = CreateMortar(gr.BasePlate, gr.ConcreteBlock, gr.BasePlateContact);
                        if (mortar is not null)
                        {
                            target.AddDataElement(mortar);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Weld entries are added unchanged and null entries are skipped; Count &gt; 0 has the same
        /// effect as Any() in the other helpers.
        /// </summary>
        private static void AddWelds(IConnectionModel connectionModel, IDataModel target, List<IModelItem> cache)
        {
            if (cache.Count > 0)
            {
                target.RemoveDataElements(cache);
                cache.Clear();
            }

            foreach (KeyValuePair<int, IWeld> weld in connectionModel.Welds)
            {
                if (weld.Value != null)
                {
                    IModelItem item = weld.Value as IModelItem;
                    target.AddDataElement(item);
                    cache.Add(item);
                }

            }
        }

        /// <summary>
        /// Adds every part that is valid for analysis. Plates go through the negative-plate and
        /// large-hole checks first, and other parts are added unchanged as IModelItem.
        /// </summary>
        private static void AddParts(IConnectionModel model, IDataModel target, List<IModelItem> cache)
        {
            if (cache.Any())
            {
                target.RemoveDataElements(cache);
                cache.Clear();
            }

            
            foreach (KeyValuePair<int, IConnectionPart> part in model.Parts)
            {
                if (!part.Value.IsValidForAnalysis)
                {
                    //Part is removed by operation
                    continue;
                }
               

                {
                    IModelItem item = part.Value as IModelItem;

                    if (part.Value is IPlate plate)
                    {
                        //dont visualize negative plates
                        if (plate.IsNegative())
                        {
                            continue;
                        }

                        // Uses the same large-hole rule as AddPlates, so such plates are replaced
                        // by a BoltedPlateVM.
                        IEnumerable<IFastenerGrid> boltGrids = model.GetConnectorGridByPlate(part.Value as IPlate);
                        if (boltGrids != null && boltGrids.Any(grid => grid.Fasteners.Any(fastener => fastener.Properties.SizeFactor > 1)))
                        {
                            // large hole
                            item = new BoltedPlateVM(plate, boltGrids.ToList());
                        }
                    }
               

                    target.AddDataElement(item);
                    cache.Add(item);
                }
            }

            // The loop for plates connected to a beam in initial sub-segment that creates
            // a new collision between the bolt group and the left hand side plate
            IEnumerable<IConnectedBeam> firstSubSegment = model.Beams.Values.Where(beam => (beam.OperationId & (int)Operations.SpliceJointSegment) > 0);
            // HasFlag is true whenever the BeamSegment bit is among the bits set in BeamType.
            IEnumerable<IConnectedBeam> beamSegmentStubs = model.Beams.Values.Where(beam => beam.BeamType.HasFlag(BeamType.BeamSegment));
            IEnumerable<IPlate> initialSegmentPlates = firstSubSegment.SelectMany(b => b.Plates.Values);
            IEnumerable<IPlate> beamStubSegmentStubPlates = beamSegmentStubs.SelectMany(b => b.Plates?.Values);
            // Union uses default equality, so a plate found in more than one of the three sets is
            // visited once.
            IEnumerable<IPlate> negativePlates = model.AllPlates.Values.Where(p => p.IsNegative());
            foreach (var plate in initialSegmentPlates.Union(beamStubSegmentStubPlates).Union(negativePlates).ToList())// union of two plates because the thickness of the plate is being changed later and that causes the change of the collection in the presenter -> exception
            {
                if (!plate.IsValidForAnalysis)
                {
                    //Part is removed by operation
                    continue;
                }
                IEnumerable<IFastenerGrid> boltGrids = model.GetConnectorGridByPlate(plate);

                if (boltGrids != null && boltGrids.Any(grid => grid.Fasteners.Any(fastener => fastener.Properties.SizeFactor > 1)))
                {
                    // large hole
                    new BoltedPlateVM(plate, boltGrids.ToList());
                }
            }
        }
        /// <summary>
        /// Each concrete block is wrapped in a ConcreteBlockVM, and GetSceneData draws its Geometry
        /// through a PlatePresenter.
        /// </summary>
        private static void AddConcreteBlock(IConnectionModel model, IDataModel target, List<IModelItem> cache)
        {
            if (cache.Any())
            {
                target.RemoveDataElements(cache);
                cache.Clear();
            }

            
            foreach (IConcreteBlock concreteBlock in model.ConcreteBlocks.Values)
            {
                var cbVm = new ConcreteBlockVM(concreteBlock);
                target.AddDataElement(cbVm);
                cache.Add(cbVm);
            }
        }

        /// <summary>
        /// Adds every beam of the model whatever its BeamType, which includes the Continuous beams
        /// that AddMembers also adds.
        /// </summary>
        private static void AddStiffeningMembers(IConnectionModel model, IDataModel target, List<IModelItem> cache)
        {
            if (cache.Any())
            {
                target.RemoveDataElements(cache);
                cache.Clear();
            }

            
            foreach (KeyValuePair<int, IConnectedBeam> part in model.Beams)
            {
                target.AddDataElement(part.Value as IModelItem);
                cache.Add(part.Value as IModelItem);
            }

        }
        /// <summary>
        /// Transforms both end points into the plate LCS and tests their Z. Without
        /// reverseDirection the result is true when either point has Z &gt;= 0; with it, the result
        /// is true when either point has Z &lt; 0. For example, start Z -2 and end Z 3 gives true
        /// both ways, while both Z 0 gives true forward and false reversed.
        /// </summary>
        public static bool IsInFrontOfPlate(ISegment3D seg, IMatrix44 plateLCS, bool reverseDirection)
        {
            if (plateLCS.TransformToLCS(seg.StartPoint).Z >= 0 || plateLCS.TransformToLCS(seg.EndPoint).Z >= 0)
            {
                if (!reverseDirection)
                {
                    return true;
                }
            }

            if ((plateLCS.TransformToLCS(seg.StartPoint).Z < 0 || plateLCS.TransformToLCS(seg.EndPoint).Z < 0) && reverseDirection)
            {
                return true;
            }

            return false;
        }

        
        /// <summary>
        /// Builds the mortar layer as a new Plate. It returns null when the plate or the block is
        /// null, or when their outlines produce no intersection.
        /// </summary>
        private static IModelItem CreateMortar(IPlate plate, IConcreteBlock concreteBlock, IBasePlateContact mortar)
        {
            if (plate == null || concreteBlock == null)
            {
                return null;
            }

            IMaterial mat = concreteBlock.Material;
            string name = concreteBlock.Name;

            // Both outlines are projected into the base plate's LCS, so the 2D intersection is
            // taken in one plane.
            IPolyLine2D plate2dOutline = GeometryTools.ConvertTo2D(plate.Geometry.Outline, plate.LCS);
            IPolyLine2D concrete2dOutline = GeometryTools.ConvertTo2D(concreteBlock.Geometry.Outline, plate.LCS);

            // Intersects the plate outline (subject) with the block outline (clip). Only the first
            // resulting polygon's outline is used, and any further pieces are dropped.
            var clip = new ClipperController(5, 100000000, false);
            clip.Add(plate2dOutline, ClipperLib.PolyType.ptSubject);
            clip.Add(concrete2dOutline, ClipperLib.PolyType.ptClip);

            IPolyLine2D intersection = clip.Intersection().FirstOrDefault()?.Outline;
            if (intersection is null)
            {
                return null;
            }

            // The intersection is lifted back to 3D in the same plate LCS it was projected with.
            Region3D hole = new Region3D { Outline = GeometryTools.ConvertTo3D(intersection, plate.LCS) };
            
            // Shifts the region against the block's Z axis by half the plate thickness plus half
            // the mortar thickness. For example, thicknesses 20 and 30 give a move of 25.
            Vector3D movement = concreteBlock.LCS.AxisZ * -(plate.Thickness + mortar.Thickness) / 2;
            hole.Move(movement);

            // The new plate takes the region as its geometry, the contact's thickness, and the
            // concrete block's material and name.
            Plate newPlate = new Plate();
            newPlate.ResetGeometry(hole);
            newPlate.Thickness = mortar.Thickness;
            newPlate.Material = mat;
            newPlate.Name = name;

            return newPlate;
        }
    }
}
