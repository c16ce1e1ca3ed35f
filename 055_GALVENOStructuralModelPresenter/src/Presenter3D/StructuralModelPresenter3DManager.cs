/*
 * Maps model items to 3D presenters, reusing one presenter per concrete item type. GetPresenter
 * first looks in a cache keyed by runtime type and rebinds the cached presenter to the new item.
 * On a cache miss it picks a GetActualPresenter overload by dynamic dispatch on the runtime type.
 * If that gives null, it tests a fixed list of interfaces, and it caches any presenter found.
 * Because a cached presenter is shared, fetching it for a second item of the same type replaces
 * the item bound earlier. Each constructor creates its own scene and a single default layer, and
 * GetLayer returns that layer for every item.
 */
using System;
using System.Collections.Generic;

using GALVENO.Presenter;
using GALVENO.Presenter.Point;
using GALVENO.Presenter.Segment;
using GALVENO.Presenter.Strategy.SolidStrategy;
using GALVENO.PresentationStrategy;
using GALVENO.GraphlorlaNex;
using GALVENO.GraphlorlaNex.Exceptions;
using GALVENO.GraphlorlaNex.Strategy.PolylineStrategy;
using GALVENO.GraphlorlaNex.Strategy.RegionStrategy;
using GALVENO.GraphlorlaNex.Strategy.TextStrategy;
using GALVENO.Presenter.Text;
using GALVENO.DataModel;
using GALVENO.StructModel;
using GALVENO.StructModel.Structure;
using GALVENO.StructModel.Loading;
using GALVENO.PresenterSetup.Presenter3D;
using GALVENO.Geometry3D;
using GALVENO.Geometry3D.GeometryModel;
using GALVENO.BasicTypes;
using GALVENO.GraphlorlaNex.Strategy.PointStrategy;
using GALVENO.GraphlorlaNex.Strategy.CurveStrategy;
using GALVENO.GraphlorlaNex.GraphicEntities;
using GALVENO.GADrawingEntities;
using GALVENO.PresenterSetup;
using GALVENO.UI.Common;
using GALVENO.CommonUI.Sketch;
using GALVENO.Common.CheckMember;
using GALVENO.StructuralModelPresenter.Presenter3D.ElementPresenters;
using AnalysisModel;

namespace GALVENO.StructuralModelPresenter.Presenter3D
{
    /// <summary>
    /// This is a generic service presenter that draws any type of element using the specific setup for that type of element.
    /// </summary>
    public class StructuralModelPresenter3DManager : IPresenterManager
    {
        private IStructuralModel structuralModel;
        private IAnalysisModel analysisModel;
        private Element2DPresenterSetup element2DPresenterSetup;
        private StructuralModelPresenterSetup smdSetup;
        /// <summary>
        /// Created once per manager; GetScene returns it and the owning presenter adds it to its
        /// viewport.
        /// </summary>
        IScene3D scene3D;
        Layer defaultLayer;

        /// <summary>
        /// Filled by AddPresenter under each type's GUID. Dictionary.Add throws ArgumentException
        /// when the same type is registered twice.
        /// </summary>
        IDictionary<Guid, Lazy<IPresenter>> presenterCollection = new Dictionary<Guid, Lazy<IPresenter>>();
        /// <summary>
        /// Cache of presenters keyed by the item's concrete runtime type, not by the interface it
        /// matched.
        /// </summary>
        IDictionary<Type, IPresenter> dictElemPresenter = new Dictionary<Type, IPresenter>();

        /// <summary>
        /// Leaves structuralModel and the setups null, so presenters built from
        /// structuralModel.ContainerStorage need the other constructor.
        /// </summary>
        public StructuralModelPresenter3DManager()
        {
            scene3D = new GALVENO.Presenter.Scene3D();
            defaultLayer = new Layer(0, "Default");
        }

        public StructuralModelPresenter3DManager(IStructuralModel structuralModel, IAnalysisModel analysisModel,
                                                Element2DPresenterSetup element2DPresenterSetup, StructuralModelPresenterSetup smdSetup)
        {
            this.structuralModel = structuralModel;
            this.analysisModel = analysisModel;
            this.element2DPresenterSetup = element2DPresenterSetup;            
            this.smdSetup = smdSetup;
            scene3D = new GALVENO.Presenter.Scene3D();
            defaultLayer = new Layer(0, "Default");
        }

        protected IStructuralModel StructuralModel { get { return structuralModel; } }
                
        /// <summary>
        /// Returns null for a null item or when nothing matches. For example, the first
        /// load-on-line item of some class creates a LineLoadPresenter stored under that class. A
        /// second item of the same class gets the same instance back with DataElement reassigned.
        /// </summary>
        public IPresenter GetPresenter(IModelItem dataElement)
        {
            if (dataElement != null)
            {
                IPresenter presenter = null;
                if (dictElemPresenter.TryGetValue(dataElement.GetType(), out presenter))
                {                    
                    presenter.DataElement = dataElement;
                    return presenter;
                }

                // Dynamic binding picks the most specific overload for the runtime type. A type
                // that matches no typed overload binds to the object overload, which throws
                // ArgumentException rather than reaching the interface fallback.
                presenter = GetActualPresenterDyn(dataElement);

                // Reached when the dispatched overload returned null, as it does for a point
                // support node that is not an ISupportGeneral.
                if (presenter == null)
                {
                    presenter = GetPresenterObjectForInterface(dataElement);
                }

                // Null results are not cached, so an unmatched item type goes through the whole
                // lookup again on every call.
                if (presenter != null)
                {
                    // Caching by runtime type means the dynamic resolution runs only once per
                    // concrete type.
                    dictElemPresenter.Add(dataElement.GetType(), presenter);
                    return presenter;
                }
            }
            return null;
        }

        public IScene3D GetScene()
        {
            return scene3D;
        }

        /// <summary>
        /// Every item goes to the single layer with index 0 named Default, whatever the item.
        /// </summary>
        public ILayer GetLayer(IModelItem dataElement)
        {
            return defaultLayer;
        }

        public void AddPresenter(Type type, Lazy<IPresenter> presenter)
        {
            presenterCollection.Add(type.GUID, presenter);
        }

        private IPresenter GetActualPresenter(IMember1D dataElmt)
        {
            return new Member1DPresenter(dataElmt, structuralModel.ContainerStorage, smdSetup);
        }

        private IPresenter GetActualPresenter(IElement2D dataElmt)
        {
            return new Element2DPresenter(dataElmt, analysisModel, element2DPresenterSetup, smdSetup);
        }

        private IPresenter GetActualPresenter(ILoadInPoint dataElmt)
        {   
            return new LoadInPointPresenter(dataElmt, smdSetup);
        }

        private IPresenter GetActualPresenter(ILoadOnSurface dataElmt)
        {   
            return new SurfaceLoadPresenter(dataElmt, smdSetup);
        }

        private IPresenter GetActualPresenter(ILoadOnLine dataElmt)
        {
            return new LineLoadPresenter(dataElmt, smdSetup);
        }

        private IPresenter GetActualPresenter(ILineSupportSegment dataElmt)
        {   
            return new LineSupportSegmentPresenter(dataElmt);
        }

        /// <summary>
        /// Only point supports that also implement ISupportGeneral get a presenter; others return
        /// null.
        /// </summary>
        private IPresenter GetActualPresenter(IPointSupportNode dataElmt)
        {
            var replacement = dataElmt as ISupportGeneral;
            if (replacement != null)
            {   
                return new ServiceOnePointSupportPresenter(replacement, structuralModel.ContainerStorage, smdSetup);                
            }
            return null;            
        }

        private IPresenter GetActualPresenter(IConnectionPoint dataElmt)
        {   
            return new ConnectionPoint3DPresenter(dataElmt, structuralModel.ContainerStorage, smdSetup);
        }

        /// <summary>
        /// These overloads are virtual, and the dynamic call binds to them like any other overload,
        /// so a subclass override is what runs for these concrete geometry and node types.
        /// </summary>
        protected virtual IPresenter GetActualPresenter(NodeOnLine dataElement)
        {
            return new Presenter.Point.NodeOnLinePresenter(dataElement);
        }

        protected virtual IPresenter GetActualPresenter(Point3D dataElement)
        {
            return new StructuralPoint3DPresenter(dataElement, smdSetup);
        }

        protected virtual IPresenter GetActualPresenter(PolyLine3D dataElement)
        {
            return new StructuralPolyline3DPresenter(dataElement, smdSetup);
        }

        protected virtual IPresenter GetActualPresenter(Region3D dataElement)
        {
            return new StructuralRegion3DPresenter(dataElement, smdSetup);
        }

        private IPresenter GetActualPresenter(Slider dataElement)
        {
            return new GALVENO.Presenter.Point.SliderPresenter(dataElement);
        }

        private IPresenter GetActualPresenter(StationingDimensionLine dataElement)
        {
            return new GALVENO.Presenter.Segment.StationingPresenter(dataElement);
        }

        private IPresenter GetActualPresenter(AlignedDimensionLine dataElement)
        {
            return new AlignedDimensionPresenter(dataElement);
        }

        private IPresenter GetActualPresenter(IBondedTendon dataElmt)
        {   
            return new BondedTendonPresenter(dataElmt, structuralModel.ContainerStorage, smdSetup);
        }

        private IPresenter GetActualPresenter(IPretensionedTendonGroup dataElmt)
        {
            return new PretensionedTendonGroupPresenter(dataElmt, structuralModel.ContainerStorage, smdSetup);
        }

        private IPresenter GetActualPresenter(IPretensionedTendon dataElmt)
        {
            return new PretensionedTendonPresenter(dataElmt, structuralModel.ContainerStorage, smdSetup);
        }

        private IPresenter GetActualPresenter(IDesignMember dataElmt)
        {
            return new DesignMemberPresenter(dataElmt, structuralModel.ContainerStorage, smdSetup);
        }

        /// <summary>
        /// The cast to dynamic defers overload choice to run time, so the item's actual type, not
        /// its static object type, selects among the GetActualPresenter overloads.
        /// </summary>
        private IPresenter GetActualPresenterDyn(object dataElmt)
        {
            return GetActualPresenter((dynamic)dataElmt);
        }

        /// <summary>
        /// Catch-all that dynamic binding falls back to when no typed overload fits the argument.
        /// </summary>
        private IPresenter GetActualPresenter(object dataElmt)
        {
            throw new ArgumentException(string.Format($"GetActualPresenter does not support type {dataElmt.GetType()}"));            
        }

        /// <summary>
        /// Tests interfaces in a fixed order, and the first match wins. For example, an item that
        /// is both an IBondedTendon and an IDesignMember gets a BondedTendonPresenter because
        /// tendons are tested first. Returns null when no interface matches.
        /// </summary>
        private IPresenter GetPresenterObjectForInterface(IModelItem dataElmt)
        {
            IMember1D member1D = dataElmt as IMember1D;
            if (member1D != null)
            {
                return GetActualPresenter(member1D);
            }

            IElement2D element2D = dataElmt as IElement2D;
            if (element2D != null)
            {
                return GetActualPresenter(element2D);
            }

            ILoadInPoint loadInPoint = dataElmt as ILoadInPoint;
            if (loadInPoint != null)
            {
                return GetActualPresenter(loadInPoint);
            }

            ILoadOnSurface loadOnSurface = dataElmt as ILoadOnSurface;
            if (loadOnSurface != null)
            {
                return GetActualPresenter(loadOnSurface);
            }

            ILoadOnLine loadOnLine = dataElmt as ILoadOnLine;
            if (loadOnLine != null)
            {
                return GetActualPresenter(loadOnLine);
            }

            IPointSupportNode pointSupportNode = dataElmt as IPointSupportNode;
            if (pointSupportNode != null)
            {
                return GetActualPresenter(pointSupportNode);
            }

            ILineSupportSegment lineSupportSegment = dataElmt as ILineSupportSegment;
            if (lineSupportSegment != null)
            {
                return GetActualPresenter(lineSupportSegment);
            }

            INodeOnLine nodeOnLine = dataElmt as INodeOnLine;
            if (nodeOnLine != null)
            {
                return GetActualPresenter(nodeOnLine);
            }            

            IBondedTendon bondedTendon = dataElmt as IBondedTendon;
            if (bondedTendon != null)
            {
                return GetActualPresenter(bondedTendon);
            }

            IPretensionedTendonGroup pretensionedTendonG = dataElmt as IPretensionedTendonGroup;
            if (pretensionedTendonG != null)
            {
                return GetActualPresenter(pretensionedTendonG);
            }

            IPretensionedTendon pretensionedTendon = dataElmt as IPretensionedTendon;
            if (pretensionedTendon != null)
            {
                return GetActualPresenter(pretensionedTendon);
            }

            IDesignMember designMemberTendon = dataElmt as IDesignMember;
            if (designMemberTendon != null)
            {
                return GetActualPresenter(designMemberTendon);                
            }

            IConnectionPoint connectionPoint = dataElmt as IConnectionPoint;
            if (connectionPoint != null)
            {
                return GetActualPresenter(connectionPoint);
            }

            // Point-on-line items are drawn as structural points, receiving the item through an
            // as-cast to IPoint3D.
            if (dataElmt is IPointOnLine)
            {
                return new StructuralPoint3DPresenter(dataElmt as IPoint3D, smdSetup);
            }            

            return null;
        }
    }
}
