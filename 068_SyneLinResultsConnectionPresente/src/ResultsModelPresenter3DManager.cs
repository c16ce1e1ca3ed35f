/*
 * Picks a 3D presenter for each model item passed to GetPresenter. It tests the item's runtime
 * type in a fixed order and builds the matching presenter from the analysis model, results data
 * and presenter setup given to the constructor. Check results are routed a second time by the type
 * of their Subject, so one CheckResultVM can become a plate, weld, bolt, anchor, member or fatigue
 * presenter. Items that match no branch, and plates without 2D elements, get null. The manager
 * also owns one Scene3D created at construction and gives every item the same default layer. It
 * keeps a GUID-keyed collection of lazily created presenters filled through AddPresenter.
 */
using System.Collections.Generic;
using AnalysisModel;
using GALVENO.Common.CheckMember;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.GraphlorlaNex;
using CI.Presenter;
using GALVENO.Results;
using GALVENO.Results.Presenter;
using GALVENO.StructModel.Loading;
using GALVENO.StructModel.Structure;
using SyneLin.Connections.Model;
using SyneLin.ConnectionPresenter;
using SyneLin.ConnectionPresenter.Presenters;
using SyneLin.ConnectionPresenter.Structure;

namespace SyneLin.ResultsConnectionPresenter
{
	/// <summary>
	/// Track presenters
	/// </summary>
	public class ResultsModelPresenter3DManager : IPresenterManager
	{
		/// <summary>
		/// Analysis model handed to each Element2DPresenter built for plates and plastic weld
		/// plates; only the three-argument constructor sets it.
		/// </summary>
		private IAnalysisModel analysisModel;

		/// <summary>
		/// Setup passed to every presenter this class creates; the same instance goes to all of
		/// them.
		/// </summary>
		private IConnectionPresenterSetup connectionPresentSetup;

		/// <summary>
		/// Filled by AddPresenter and keyed by the GUID of the registered type, with the presenter
		/// built only when the Lazy is first read.
		/// </summary>
		private IDictionary<System.Guid, System.Lazy<IPresenter>> presenterCollection = new Dictionary<System.Guid, System.Lazy<IPresenter>>();

		private IDictionary<System.Type, IPresenter> dictElemPresenter = new Dictionary<System.Type, IPresenter>();

        /// <summary>
        /// Single scene created in each constructor and returned unchanged by GetScene.
        /// </summary>
        IScene3D scene3D;

        /// <summary>
        /// Results passed to the presenters that draw loads, members, 2D elements and checks.
        /// </summary>
        private IResultsData resultsData;
		/// <summary>
		/// konstruktor
		/// </summary>
		public ResultsModelPresenter3DManager()
		{
            // define a new 3D scene
            scene3D = new Scene3D();
		}

		/// <summary>
		/// Stores the collaborators that GetPresenter later passes into each new presenter.
		/// </summary>
		public ResultsModelPresenter3DManager(IAnalysisModel analysisModel, IResultsData resultsData, IConnectionPresenterSetup connectionPresentSetup)
		{
			this.analysisModel = analysisModel;
			this.connectionPresentSetup = connectionPresentSetup;
            this.resultsData = resultsData;

            // define a new 3D scene
            scene3D = new Scene3D();
        }

		/// <summary>
		/// Gets the presenter.
		/// </summary>
		/// <param name="dataElement">The data element.</param>
		/// <returns></returns>
		public IPresenter GetPresenter(IModelItem dataElement)
        {
            // Plates are tested before IElement2D, so a plate is drawn as an envelope over its
            // first 2D element rather than by its edges; the item is read through IMember2D to
            // reach Elements2D.
            if (dataElement is IPlate)
            {
                IMember2D member2d = dataElement as IMember2D;
                // A plate whose Elements2D is null or empty matches no other branch and falls
                // through to the null return at the end.
                if (member2d.Elements2D != null && member2d.Elements2D.Count > 0)
                {
                    return new DrawEnvelope(connectionPresentSetup, dataElement as IPlate, new Element2DPresenter(this.connectionPresentSetup,
                        this.analysisModel, this.resultsData, member2d.Elements2D[0]));
                }
            }
            else if (dataElement is IElement2D)
            {
                return new Element2DEgdePresenter(dataElement as IElement2D, connectionPresentSetup);
            }
            else if (dataElement is ReactionVM reactionVM)
            {
                return new ReactionPresenter(reactionVM, connectionPresentSetup);
            }
            else if (dataElement is IResultsBeamDrawData3D)
            {
                // The setup is cast with as, so a setup that does not implement
                // IStructMemberPresenterSetup reaches Member1DPresenter as null.
                return new Member1DPresenter(dataElement as IResultsBeamDrawData3D, connectionPresentSetup as IStructMemberPresenterSetup, 
                    this.resultsData);
            }
            else if (dataElement is ILoadInPoint)
            {
                // A bare load in point gets a new default Matrix44, an empty label, zero and fixed
                // flags; a LoadInPointVM in the next branch supplies all of these from its own
                // properties.
                return new NodeLoadPresenter(connectionPresentSetup, this.resultsData, dataElement as ILoadInPoint, new Matrix44(), true, false, true, false, 0, "", false);
            }
            else if (dataElement is LoadInPointVM)
            {
                // Copies the view model's coordinate system, label and arrow settings,
                // MaxUnitCheck and unit converters into the node load presenter.
                return new NodeLoadPresenter(connectionPresentSetup, this.resultsData, (dataElement as LoadInPointVM).LoadInPoint, (dataElement as LoadInPointVM).GetCoordinateSystemMatrix(), (dataElement as LoadInPointVM).DisplayLoadLabel, (dataElement as LoadInPointVM).InvertedPresentation, (dataElement as LoadInPointVM).Is3DArrows,
                    (dataElement as LoadInPointVM).SupportedEdge, (dataElement as LoadInPointVM).StaticBehavior, (dataElement as LoadInPointVM).Label, (dataElement as LoadInPointVM).OppositeDirection)
                { MaxUnitCheck = (dataElement as LoadInPointVM).MaxUnitCheck, ForceUnitConverter = (dataElement as LoadInPointVM).ForceUnitConverter, MomentUnitConverter = (dataElement as LoadInPointVM).MomentUnitConverter };
            }
            else if (dataElement is IConnectedBeam)
            {
                IConnectedBeam connectedBeam = dataElement as IConnectedBeam;
                // Rods get a RodPresenter with node labels switched off; any other connected beam
                // is drawn as a ConnectedBeamPresenter.
                if (connectedBeam.IsRod())
                {
                    return new RodPresenter(connectionPresentSetup, connectedBeam) { DrawNodeLabels = false };
                }
                else
                {
                    return new ConnectedBeamPresenter(connectionPresentSetup, connectedBeam);
                }
            }
            else if (dataElement is IWeld)
            {
                IWeld weld = dataElement as IWeld;
                // IIntermittentWeld is tested first because it is also an IWeld and would
                // otherwise take the plain weld branch.
                if (weld is IIntermittentWeld)
                {
                    return new IntermittentWeldPresenter(connectionPresentSetup, weld, false);
                }
                else
                {
                    return new WeldPresenter(connectionPresentSetup, weld, true);
                }
            }
			else if (dataElement is PlasticWeldPlateVM)
            {

				PlasticWeldPlateVM plasticWeldPlateVM = dataElement as PlasticWeldPlateVM;
                // The weld's PlasticWeldRepresentation is read as a 2D member and drawn like a
                // plate, as an envelope over its first 2D element, and gives null when it has
                // none.
                IMember2D member2d = plasticWeldPlateVM.PlasticWeldRepresentation as IMember2D;
                if (member2d.Elements2D != null && member2d.Elements2D.Count > 0)
                {
                    return new DrawEnvelope(connectionPresentSetup, plasticWeldPlateVM.PlasticWeldRepresentation, new Element2DPresenter(this.connectionPresentSetup,
                        this.analysisModel, this.resultsData, member2d.Elements2D[0]));
                }
            }
            else if (dataElement is CheckResultVM)
            {
                // Check results are dispatched on Subject in this order, for example
                // IIntermittentWeld before IWeld; a subject matching none of the types falls
                // through to the null return.
                CheckResultVM checkResult = dataElement as CheckResultVM;
                if (checkResult.Subject is IPlate)
                {
                    return new PlateCheckPresenter(connectionPresentSetup, this.resultsData, checkResult);
                }
                else if (checkResult.Subject is ConcreteBlockVM)
                {
                    return new ConcreteBlockCheckPresenter(connectionPresentSetup, this.resultsData, checkResult);
                }
                else if (checkResult.Subject is AnchorVM)
                {
                    return new AnchorCheckPresenter(connectionPresentSetup, this.resultsData, checkResult);
                }
                else if (checkResult.Subject is PinVM)
                {
                    return new PinCheckPresenter(connectionPresentSetup, this.resultsData, checkResult);
                }
                else if (checkResult.Subject is ConnectorBaseVM)
                {
                    return new BoltCheckPresenter(connectionPresentSetup, this.resultsData, checkResult);
                }
                else if (checkResult.Subject is IWeld)
                {
                    if (checkResult.Subject is IIntermittentWeld)
                    {
                        return new IntermittentWeldCheckPresenter(connectionPresentSetup, resultsData, checkResult);
                    }
                    else
                    {
                        return new WeldCheckPresenter(connectionPresentSetup, this.resultsData, checkResult);
                    }
                }
                else if (checkResult.Subject is BoltedPlateVM)
                {
                    // A bolted plate is re-wrapped as a new check on its BoltedPlate with the same
                    // UC, drawn as a plate check and decorated with the plate's fasteners for
                    // slotted holes.
                    var check = new CheckResultVM((checkResult.Subject as BoltedPlateVM).BoltedPlate as IModelItem, checkResult.UC);
                    return new SlottedHoleDecorator(new PlateCheckPresenter(connectionPresentSetup, this.resultsData, check),
                        (checkResult.Subject as BoltedPlateVM).Fasteners);
                }
                else if (checkResult.Subject is IMember1D)
                {
                    return new MemberSegmentCheckPresenter(connectionPresentSetup, this.resultsData, checkResult);
                }
                else if (checkResult.Subject is ISolidBlock)
                {
                    return new SolidBlockCheckPresenter(connectionPresentSetup, this.resultsData, checkResult);
                }
                else if (checkResult.Subject is MemberSectionVM)
                {
                    return new MemberSectionCheckPresenter(connectionPresentSetup, this.resultsData, checkResult);
                }
                else if (checkResult.Subject is FatigueSectionsVM)
                {
                    // Both fatigue subject types are drawn by FatiguePresenter, which takes no
                    // results data.
                    return new FatiguePresenter(connectionPresentSetup, checkResult);
                }
                else if (checkResult.Subject is FatigueVM)
                {
                    return new FatiguePresenter(connectionPresentSetup, checkResult);
                }
                else if (checkResult.Subject is MemberZoneVM)
                {
                    return new MemberZoneCheckPresenter(connectionPresentSetup, this.resultsData, checkResult);
                }
            }
            else if (dataElement is SupportVM)
            {
                return new SupportPresenter3D(connectionPresentSetup, dataElement as SupportVM);
            }
            else if (dataElement is IDesignMember designMember)
            {
                return new DesignMemberPresenter(connectionPresentSetup, designMember);
            }
            else if (dataElement is IMember1D)
            {
                // Reached only for members that are not IDesignMember, since that branch is tested
                // first.
                return new MemberSegmentPresenter(connectionPresentSetup, dataElement as IMember1D);
            }
            else if (dataElement is StrutVM)
            {
                return new StrutPresenter(connectionPresentSetup, dataElement as StrutVM);
            }
            else if (dataElement is IRebarSingle)
            {
                return new RebarSinglePresenter(connectionPresentSetup, dataElement as IRebarSingle);
            }
            else if (dataElement is IRebarGroup)
            {
                return new RebarGroupPresenter(connectionPresentSetup, dataElement as IRebarGroup);
            }
            else if (dataElement is IRebarStirrup)
            {
                return new RebarStirrupPresenter(connectionPresentSetup, dataElement as IRebarStirrup);
            }

            else if (dataElement is MemberSectionVM)
            {
                // A MemberSectionVM given directly draws the section; one wrapped in a
                // CheckResultVM already took the check branch above.
                return new MemberSectionPresenter(dataElement as MemberSectionVM, connectionPresentSetup);
            }
            else if (dataElement is LongReinfResultsVM)
            {
                return new LongReinfResultsPresenter(connectionPresentSetup, ((LongReinfResultsVM)dataElement).ResultRebar, ((LongReinfResultsVM)dataElement).Isobands);
            }
            else if (dataElement is ISolidBlock)
            {
                return new SolidBlockPresenter(this.connectionPresentSetup, (ISolidBlock)dataElement);
            }
            else if (dataElement is DeformedMemberVM)
            {
                return new DeformedMemberPresenter(dataElement as DeformedMemberVM, connectionPresentSetup);
            }
            else if (dataElement is ResultsOnSurfaceMeshVM)
            {
                return new ResultsOnSurfaceMeshPresenter(dataElement as ResultsOnSurfaceMeshVM, this.connectionPresentSetup);
            }

            // Null tells the caller that no presenter exists for this item.
            return null;
        }

        /// <summary>
        /// Gets the scene.
        /// </summary>
        /// <returns></returns>
        public IScene3D GetScene()
		{
			// Always the instance created in the constructor, so every caller shares one scene.
			return scene3D;
		}

		/// <summary>
		/// Gets the layer.
		/// </summary>
		/// <param name="dataElement">The data element.</param>
		/// <returns></returns>
		public ILayer GetLayer(IModelItem dataElement)
		{
			// Every item gets a new layer numbered 0 and named Default, whatever the item is.
			return new Layer(0, "Default");
		}

		/// <summary>
		/// Adds the presenter.
		/// </summary>
		/// <param name="type">The type.</param>
		/// <param name="presenter">The presenter.</param>
		public void AddPresenter(System.Type type, System.Lazy<IPresenter> presenter)
		{
			// Dictionary.Add throws ArgumentException if a presenter for a type with the same GUID
			// was already added.
			presenterCollection.Add(type.GUID, presenter);
		}
	}
}
