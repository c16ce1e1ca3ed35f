/*
 * Turns each model item into a matching 3D presenter by testing the item's runtime type in a fixed
 * chain of checks, and passes the setup object given to the constructor into nearly every
 * presenter it builds. The constructor also creates one scene, and GetScene hands back that same
 * scene each time it is called. GetLayer puts every item on one shared layer. An item whose type
 * no branch recognises, a weld without geometry, or a result whose subject matches no case
 * produces null instead of an exception, so callers must handle a null presenter.
 */
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using GALVENO.GraphlorlaNex;
using CI.Presenter;
using System;

namespace SyneLin.ConnectionPresenter
{
	class StructurePresenterManager3D : IPresenterManager
	{
		/// <summary>
		/// Set once in the constructor and handed to every presenter built below except the
		/// dimension and diagram presenters, so all of them read the same setup.
		/// </summary>
		private IStructMemberPresenterSetup structMemberPresenterSetup;

		/// <summary>
		/// Created once in the constructor; GetScene returns this instance and never replaces it.
		/// </summary>
		private IScene3D scene3D;

		/// <summary>
		/// Built once per manager and returned by GetLayer for every item, whatever its type.
		/// </summary>
		private Layer defaultLayer = new Layer(0, "Default");

		public StructurePresenterManager3D(IStructMemberPresenterSetup structMemberPresenterSetup)
		{
			this.structMemberPresenterSetup = structMemberPresenterSetup;
			this.scene3D = new Scene3D();
		}

		public void AddPresenter(Type type, Lazy<IPresenter> presenter)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Branches are tested top to bottom and the first match wins, so an item that satisfies
		/// several tests only reaches the earliest one; reordering the checks can change which
		/// presenter such an item gets.
		/// </summary>
		public IPresenter GetPresenter(GALVENO.DataModel.IModelItem dataElement)
		{
			IPresenter presenter = null;
			GALVENO.Geometry3D.IPoint3D point = dataElement as GALVENO.Geometry3D.IPoint3D;
			// Points are checked first, so any item that is also an IPoint3D is drawn as a
			// structural point even if a later test would match it.
			if (point != null)
			{
				presenter = new Presenters.StructuralPoint3DPresenter(point, this.structMemberPresenterSetup);
			}

			else if (dataElement is SyneLin.Connections.Model.IConnectedBeam connBeam)
			{

				// The IsRod test picks a rod presenter for rod-like beams and the full
				// connected-beam presenter for all others.
				presenter = SyneLin.Connections.Model.ConnectionModelExtensions.IsRod(connBeam)
					? new RodPresenter(this.structMemberPresenterSetup, connBeam)
					: new ConnectedBeamPresenter(this.structMemberPresenterSetup, connBeam);
			}
			else if (dataElement is SyneLin.Connections.Model.IWeld weld)
			{
				// A weld without geometry returns null at once, so no presenter is created for it.
				if (weld.Geometry == null)
					return presenter;

				// Intermittent welds are tested as a subtype of IWeld and get their own presenter;
				// both kinds are built with weld preview drawing turned off.
				presenter = weld is SyneLin.Connections.Model.IIntermittentWeld
						? new IntermittentWeldPresenter(this.structMemberPresenterSetup, weld, DrawWeldPreview: false)
						: new WeldPresenter(this.structMemberPresenterSetup, weld, DrawWeldPreview: false);
			}
			else if (dataElement is SyneLin.Connections.Model.IPlate plate)
			{
				// The third argument is the isSelectable flag, as named in the welded part branch
				// below.
				presenter = new PlatePresenter(this.structMemberPresenterSetup, plate, true);
			}
			else if (dataElement is SyneLin.Connections.Model.ISolidBlock block)
			{
				presenter = new Presenters.SolidBlockPresenter(this.structMemberPresenterSetup, block);
			}
            else if (dataElement is BoltedPlateVM boltedPlateVM)
            {
                // A bolted plate is drawn as a normal selectable plate, wrapped in a decorator
                // that also receives the plate's fasteners.
                presenter = new Presenters.SlottedHoleDecorator(new PlatePresenter(this.structMemberPresenterSetup, boltedPlateVM.BoltedPlate, true), boltedPlateVM.Fasteners);
            }
            else if (dataElement is ContactPlaneVM contact)
            {
                presenter = new Presenters.ContactPlanePresenter(this.structMemberPresenterSetup, contact);
            }
			else if(dataElement is ConcreteBlockVM concreteBlockGeom)
            {
				// A concrete block is drawn with the plate presenter, using the geometry the view
				// model exposes.
				presenter = new PlatePresenter(structMemberPresenterSetup, concreteBlockGeom.Geometry, true);
			}
            else if (dataElement is AnchorVM anchorVM)
            {
                presenter = new AnchorPresenter(this.structMemberPresenterSetup, anchorVM);
            }
            else if (dataElement is BoltVM boltVM)
            {
                presenter = new BoltPresenter(this.structMemberPresenterSetup, boltVM);
            }
            else if (dataElement is GALVENO.StructModel.Loading.ILoadInPoint load)
            {
                // A bare load has no view model to supply display options, so it gets a newly
                // constructed Matrix44 as its coordinate system, fixed flags, automatic beam
                // segment end handling and an empty label.
                presenter = new NodeLoadPresenter(this.structMemberPresenterSetup,
                    memberSegmentVM: null,
                    loadInPoint: load,
                    coordinateSystem: new Matrix44(),
                    true,
                    false,
                    true,
                    false,
                    SyneLin.Connections.Model.BeamSegmentEndFlags.Auto,
                    label: string.Empty,
                    OppositeDirection: false);
            }
            else if(dataElement is LoadInPointVM loadInPointVM)
            {
                // Unlike the bare load above, the view model supplies its own coordinate system,
                // flags, label and direction; the unit check and unit converters are set by the
                // object initializer after construction.
                presenter = new NodeLoadPresenter(this.structMemberPresenterSetup,
                    memberSegmentVM: null,
                    loadInPoint: loadInPointVM.LoadInPoint,
                    coordinateSystem: loadInPointVM.GetCoordinateSystemMatrix(),
                    loadInPointVM.DisplayLoadLabel,
                    loadInPointVM.InvertedPresentation,
                    loadInPointVM.Is3DArrows,
                    loadInPointVM.SupportedEdge,
                    loadInPointVM.StaticBehavior,
                    loadInPointVM.Label,
                    loadInPointVM.OppositeDirection)
                {
                    MaxUnitCheck = loadInPointVM.MaxUnitCheck,
                    ForceUnitConverter = loadInPointVM.ForceUnitConverter,
					MomentUnitConverter = loadInPointVM.MomentUnitConverter,
					IsDisabled =loadInPointVM.IsDisabled
				};
            }
            else if (dataElement is GALVENO.StructModel.Structure.IMember1D segment)
            {
				presenter = new MemberSegmentPresenter(this.structMemberPresenterSetup, segment);
			}
            else if (dataElement is GALVENO.Common.CheckMember.IDesignMember designMember)
            {
                // The explicit cast throws InvalidCastException if the injected setup does not
                // also implement IConnectionPresenterSetup.
                presenter = new Presenters.DesignMemberPresenter((IConnectionPresenterSetup)this.structMemberPresenterSetup, designMember);
            }
            else if (dataElement is SyneLin.Connections.Model.IWorkPlane workPlane)
            {
                presenter = new Presenters.WorkPlanePresenter(this.structMemberPresenterSetup, workPlane);
            }
			else if(dataElement is DimLineLinearVM dim)
            {
				presenter = new Presenters.DimensionLinearPresenter3D(dim);
            }
            else if(dataElement is WeldedPartVM weldedPartVM)
            {
                // The welded part goes to the plate presenter through an as cast to IPlate, and
                // the view model's DrawEdgeNumbers setting decides whether custom labels are
                // drawn.
                presenter = new PlatePresenter(this.structMemberPresenterSetup, weldedPartVM.WeldedPart as SyneLin.Connections.Model.IPlate, isSelectable: true)
                {
                    DrawCustomLabels = weldedPartVM.DrawEdgeNumbers
                };
            }
            else if(dataElement is SupportVM support)
            {
                presenter = new SupportPresenter3D(structMemberPresenterSetup, support);
            }
			else if(dataElement is GALVENO.StructModel.Structure.IStructurePointSupportNode pointSupportNode)
            {
				// Both point support node kinds below use the same presenter, which receives the
				// node through an as cast to ISupportGeneral.
				presenter = new Presenters.PointSupportPresenter(pointSupportNode as GALVENO.StructModel.Structure.ISupportGeneral, structMemberPresenterSetup);
            }
            else if (dataElement is GALVENO.StructModel.Structure.IPointSupportNode pSupportNode)
            {
                presenter = new Presenters.PointSupportPresenter(pSupportNode as GALVENO.StructModel.Structure.ISupportGeneral, structMemberPresenterSetup);
            }
			else if (dataElement is Diagram3DDataVM diagram3DDataVM)
			{
				presenter = new DiagramOnLinePresenter(diagram3DDataVM)
				{
				};
			}
			else if (dataElement is SimpleResultVM simpleResult)
			{
				// The presenter is chosen from the result's subject; if no case matches, presenter
				// stays null and null is returned.
				switch (simpleResult.Subject)
				{
					case SyneLin.Connections.Model.IPlate plateSubject:
						// A plate subject whose material is IMatConcrete gets the concrete block
						// check presenter; plates of any other material get the plate check
						// presenter.
						presenter = plateSubject.Material is GALVENO.StructModel.Libraries.Material.IMatConcrete
							? new SimpleConcreteBlockCheckPresenter(structMemberPresenterSetup, simpleResult)
							: new SimplePlateCheckPresenter(structMemberPresenterSetup, simpleResult);
						break;
					case AnchorVM _:
						presenter = new SimpleAnchorCheckPresenter(this.structMemberPresenterSetup, simpleResult);
						break;
					case ConnectorBaseVM _:
						presenter = new SimpleBoltCheckPresenter(structMemberPresenterSetup, simpleResult);
						break;
					case SyneLin.Connections.Model.IWeld _:
						presenter = new SimpleWeldCheckPresenter(structMemberPresenterSetup, simpleResult);
						break;
				}
			}
			else if(dataElement is PointLoadOnLineVM pointLoadOnLineVM)
			{
				presenter = new Presenters.PointLoadOnLinePresenter(structMemberPresenterSetup, pointLoadOnLineVM);
			}
			else if (dataElement is LoadOnLineVM lineLoadVM)
			{
				presenter = new Presenters.LineLoadPresenter(structMemberPresenterSetup, lineLoadVM);
			}
            else if (dataElement is LoadOnSurfaceVM loadOnSurface)
            {
                presenter = new Presenters.LoadOnSurfacePresenter(structMemberPresenterSetup, loadOnSurface);
            }
			else if(dataElement is Structure.StrutVM strutVM)
            {
                presenter = new Presenters.StrutPresenter(structMemberPresenterSetup, strutVM);
            }
            else if (dataElement is SyneLin.Connections.Model.IRebarSingle rebarSingle)
            {
                presenter = new RebarSinglePresenter(structMemberPresenterSetup, rebarSingle);
            }
            else if (dataElement is SyneLin.Connections.Model.IRebarGroup rebarGroup)
            {
                presenter = new RebarGroupPresenter(structMemberPresenterSetup, rebarGroup);
            }
            else if (dataElement is SyneLin.Connections.Model.IRebarStirrup rebarStirrup)
            {
                presenter = new RebarStirrupPresenter(structMemberPresenterSetup, rebarStirrup);
            }
			else if (dataElement is GALVENO.Results.IResultsBeamDrawData3D member1DResults)
			{
				// The item is passed again through an as cast to the results interface, and
				// movedMember is null.
				presenter = new ResultsConnectionPresenter.Member1DPresenter(dataElement as GALVENO.Results.IResultsBeamDrawData3D, this.structMemberPresenterSetup, movedMember: null);
			}
            else if (dataElement is HingeElementVM hingeElementVM)
            {
                presenter = new HingeElementPresenter(hingeElementVM, structMemberPresenterSetup);
            }
            else if (dataElement is StructureNodeVM structureNodeVM)
            {
                presenter = new StructureNodePresenter(structureNodeVM, structMemberPresenterSetup);
            }
            else if (dataElement is Structure.MemberSectionVM section)
            {
                presenter = new Presenters.MemberSectionPresenter(section, structMemberPresenterSetup);
            }
            else if (dataElement is Structure.ReactionVM reaction)
            {
                presenter = new ReactionPresenter(reaction, structMemberPresenterSetup);
            }
			else if(dataElement is ConnectionCube cube)
            {
				presenter = new ConnectionCubePresenter(cube, structMemberPresenterSetup);
            }
            else if(dataElement is LTRElementVM lTR)
            {
				presenter = new Presenters.LTRestraintPresenter(lTR, structMemberPresenterSetup);
			}

			// Null when no branch matched, or when a matched branch built nothing.
			return presenter;
		}

		public IScene3D GetScene()
		{
			// Every caller gets the scene created in the constructor.
			return this.scene3D;
		}

		public ILayer GetLayer(GALVENO.DataModel.IModelItem dataElement)
		{
			// The item is ignored; every item lands on the same default layer.
			return this.defaultLayer;
		}
    }
}
