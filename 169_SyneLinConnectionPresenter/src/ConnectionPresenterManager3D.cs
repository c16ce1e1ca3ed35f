/*
 * Turns model items into the presenter objects that draw a steel connection in a 3D scene.
 * GetPresenter runs one chain of type tests and returns the presenter for the first test the item
 * passes, or null when none applies. Most presenters are built with the shared setup object, and
 * the clipping box and leader line presenters also get the viewport. The manager owns a single
 * scene made in the constructor and puts every item on one default layer. Test order decides the
 * result: an item that passes an earlier test never reaches a later branch.
 */
using System;
using System.Windows.Media.Media3D;
using GALVENO.Geometry3D;
using CI.Presenter;
using GALVENO.DataModel;
using GALVENO.GraphlorlaNex;
using System.Windows.Media;
using GALVENO.StructModel.Loading;
using GALVENO.StructModel.Structure;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.Connections.Model;
using SyneLin.ConnectionPresenter.Connection;
using SyneLin.ConnectionPresenter.Presenters;
using GALVENO.Common;

namespace SyneLin.ConnectionPresenter
{
    /// <summary>
    /// Presenter manager for the 3D connection view; it keeps no per-item state, so each
    /// GetPresenter call builds a new presenter.
    /// </summary>
    class ConnectionPresenterManager3D : IPresenterManager
    {
        #region Fields

        /// <summary>
        /// Passed to nearly every presenter created here; its DrawBeamModel flag also picks between
        /// rod and full beam drawing.
        /// </summary>
        IConnectionPresenterSetup connectionPresentSetup;
        IScene3D scene3D;
        IViewport viewport;

        /// <summary>
        /// The one layer, id 0 and named "Default", that GetLayer hands out for every item.
        /// </summary>
        readonly Layer defaultLayer = new Layer(0, "Default");

        #endregion


        #region Constructor

        /// <summary>
        /// Creates a fresh empty Scene3D. The field is never reassigned, so GetScene returns this
        /// same instance for the manager's whole life.
        /// </summary>
        public ConnectionPresenterManager3D(IConnectionPresenterSetup connectionPresentSetup, IViewport viewport)
        {
            this.connectionPresentSetup = connectionPresentSetup;
            scene3D = new Scene3D();
            this.viewport = viewport;
        }

        #endregion


        #region IPresenterManager implementation

        public void AddPresenter(Type type, Lazy<IPresenter> presenter)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Picks a presenter by the runtime type of dataElement. Falls through to null for unknown
        /// types, for a weld whose Geometry is null and for a SimpleResultVM whose Subject matches
        /// none of its inner tests.
        /// </summary>
        public IPresenter GetPresenter(IModelItem dataElement)
        {
            if (dataElement is IConnectedBeam)
            {
                IConnectedBeam beam = (dataElement as IConnectedBeam);

                // A beam that reports itself as a rod is drawn as a rod only while the setup does
                // not ask for the beam model. For example, IsRod true with DrawBeamModel true
                // still gives a ConnectedBeamPresenter.
                if (beam.IsRod() && !connectionPresentSetup.DrawBeamModel)
                {
                    return new RodPresenter(connectionPresentSetup, beam);
                }
                else
                {
                    return new ConnectedBeamPresenter(connectionPresentSetup, beam);
                }
            }
            else if (dataElement is IWeld)
            {
                IWeld weld = (dataElement as IWeld);
                // Without geometry there is nothing to draw, so this branch ends and the method
                // returns null.
                if (weld.Geometry != null)
                {
                    // Intermittent welds get their own presenter, and every other weld gets
                    // WeldPresenter. Both receive false as the third argument.
                    if (weld is IIntermittentWeld)
                    {
                        return (new IntermittentWeldPresenter(connectionPresentSetup, weld, false));
                    }
                    else
                    {
                        return (new WeldPresenter(connectionPresentSetup, weld, false));
                    }                         
                }
            }
            else if (dataElement is IPlate plate)
            {
                // The third argument is true for any plate whose material is not IMatConcrete. A
                // steel plate passes true and a concrete plate passes false.
                return new PlatePresenter(connectionPresentSetup, dataElement as IPlate, plate.Material is IMatConcrete == false);
            }
            else if (dataElement is ISolidBlock solidBlock)
            {
                return new SolidBlockPresenter(connectionPresentSetup, solidBlock);
            }
            else if (dataElement is BoltedPlateVM)
            {
                // The bolted plate is drawn through a normal PlatePresenter, which is wrapped in
                // SlottedHoleDecorator together with the view model's fasteners.
                return new SlottedHoleDecorator(new PlatePresenter(connectionPresentSetup, (dataElement as BoltedPlateVM).BoltedPlate, true), (dataElement as BoltedPlateVM).Fasteners);
            }
            else if (dataElement is ContactPlaneVM)
            {
                return new ContactPlanePresenter(connectionPresentSetup, dataElement as ContactPlaneVM);
            }
            else if (dataElement is ConcreteBlockVM)
            {
                // A concrete block is drawn as a plate built from its Geometry, with true as the
                // third argument.
                return new PlatePresenter(connectionPresentSetup, (dataElement as ConcreteBlockVM).Geometry, true);
            }
            else if (dataElement is AnchorVM)
            {
                return new AnchorPresenter(connectionPresentSetup, dataElement as AnchorVM);
            }
            else if (dataElement is BoltVM)
            {
                return new BoltPresenter(connectionPresentSetup, dataElement as BoltVM);
            }
            else if (dataElement is PinVM)
            {
                return new PinPresenter(connectionPresentSetup, dataElement as PinVM);
            }
            else if (dataElement is ILoadInPoint)
            {
                // A bare load has no coordinate system of its own, so it gets a
                // default-constructed Matrix44 and fixed flags. A LoadInPointVM supplies these
                // from its own properties in a later branch.
                return new NodeLoadPresenter(connectionPresentSetup, null, dataElement as ILoadInPoint,
                            new Matrix44(), 
                            true, false, true, false);
            }
            else if (dataElement is IMember1D)
            {
                return new MemberSegmentPresenter(connectionPresentSetup, dataElement as IMember1D);
            }
            else if (dataElement is IWorkPlane)
            {
                return new WorkPlanePresenter(connectionPresentSetup, dataElement as IWorkPlane);
            }
            else if (dataElement is LoadInPointVM)
            {
                // Copies the view model's matrix, flags, label, direction and static behaviour
                // into the constructor, then sets the unit-check value, the converters and the
                // disabled state through the initializer.
                return new NodeLoadPresenter(connectionPresentSetup, null, (dataElement as LoadInPointVM).LoadInPoint,
                    (dataElement as LoadInPointVM).GetCoordinateSystemMatrix(), 
                    (dataElement as LoadInPointVM).DisplayLoadLabel, 
                    (dataElement as LoadInPointVM).InvertedPresentation, 
                    (dataElement as LoadInPointVM).Is3DArrows, 
                    (dataElement as LoadInPointVM).SupportedEdge,
                    (dataElement as LoadInPointVM).StaticBehavior,
                    (dataElement as LoadInPointVM).Label,
                    (dataElement as LoadInPointVM).OppositeDirection)
                {
                    MaxUnitCheck = (dataElement as LoadInPointVM).MaxUnitCheck,
                    ForceUnitConverter = (dataElement as LoadInPointVM).ForceUnitConverter,
                    MomentUnitConverter = (dataElement as LoadInPointVM).MomentUnitConverter,
                    IsDisabled = (dataElement as LoadInPointVM).IsDisabled
                };
            }
            else if (dataElement is DimLineLinearVM)
            {
                // Dimension presenters take only the view model, with no setup object.
                return new DimensionLinearPresenter3D(dataElement as DimLineLinearVM);
            }
            else if (dataElement is DimLineAngularVM)
            {
                return new DimensionAngularPresenter3D(dataElement as DimLineAngularVM);
            }
            else if (dataElement is WeldedPartVM WeldData)
            {
                // With no target part the welded part is drawn as a plain plate. Otherwise
                // LocalPlatePresenter draws it against the target plate using Placement. In both
                // cases DrawEdgeNumbers feeds DrawCustomLabels.
                if (WeldData.WeldedToPart == null)
                    return new PlatePresenter(connectionPresentSetup, WeldData.WeldedPart as IPlate, true) { DrawCustomLabels = (dataElement as WeldedPartVM).DrawEdgeNumbers };

                return new LocalPlatePresenter(connectionPresentSetup, WeldData.WeldedPart as IPlate, WeldData.WeldedToPart as IPlate, WeldData.Placement, true) { DrawCustomLabels = (dataElement as WeldedPartVM).DrawEdgeNumbers };
            }
            else if (dataElement is SupportVM)
            {
                return new SupportPresenter3D(connectionPresentSetup, dataElement as SupportVM);
            }
            else if (dataElement is Diagram3DDataVM)
            {
                // The diagram presenter takes only its data view model.
                return new DiagramOnLinePresenter(dataElement as Diagram3DDataVM);
            }
            else if (dataElement is SimpleResultVM)
            {
                // The concrete-plate test must stay ahead of the general IPlate test, or concrete
                // plates would get the steel plate check.
                if ((dataElement as SimpleResultVM).Subject is IPlate && ((dataElement as SimpleResultVM).Subject as IPlate).Material is IMatConcrete)
                {
                    return new SimpleConcreteBlockCheckPresenter(connectionPresentSetup, dataElement as SimpleResultVM);
                }
                else if ((dataElement as SimpleResultVM).Subject is IPlate)
                {
                    return new SimplePlateCheckPresenter(connectionPresentSetup, dataElement as SimpleResultVM);
                }
                else if ((dataElement as SimpleResultVM).Subject is AnchorVM)
                {
                    return new SimpleAnchorCheckPresenter(connectionPresentSetup, dataElement as SimpleResultVM);
                }
                else if ((dataElement as SimpleResultVM).Subject is ConnectorBaseVM)
                {
                    // Any ConnectorBaseVM subject, including PinVM, gets the bolt check presenter.
                    return new SimpleBoltCheckPresenter(connectionPresentSetup, dataElement as SimpleResultVM);
                }
                else if ((dataElement as SimpleResultVM).Subject is IWeld)
                {
                    return new SimpleWeldCheckPresenter(connectionPresentSetup, dataElement as SimpleResultVM);
                }
            }
            else if (dataElement is ClippingBoxVM)
            {
                // Clipping box and leader line presenters also need the viewport.
                return new ClippingBoxPresenter(dataElement as ClippingBoxVM, viewport, connectionPresentSetup);
            }
            else if (dataElement is LeaderLineVM)
            {
                return new LeaderLinePresenter(dataElement as LeaderLineVM, viewport, connectionPresentSetup);
            }
            else if (dataElement is LTRElementVM)
            {
                return new LTRestraintPresenter(dataElement as LTRElementVM, connectionPresentSetup);
            }
            else if (dataElement is PlateWeldClashElementVM)
            {
                return new PlateWeldClashPresenter(connectionPresentSetup, (dataElement as PlateWeldClashElementVM).PlateWeldClash);
            }

            // Reached for any type not handled above and for the inner cases that return nothing.
            return null;
        }

        public IScene3D GetScene()
        {
            return scene3D;
        }

        /// <summary>
        /// The item is ignored; every item shares the default layer.
        /// </summary>
        public ILayer GetLayer(IModelItem dataElement)
        {
            return defaultLayer;
        }

        #endregion
    }
}
