/*
 * Builds the finite-element pieces that stand for bolts and pins in a connection analysis model,
 * and sets up the dispatcher that generates the whole model. CreateBoltProp picks a bearing or a
 * friction spring property. Both paths compute a tension stiffness, then reshape it into a
 * bilinear tension curve in AdaptBoltProp, using the grade constants from CalcBoltC1/CalcBoltC2
 * and resistances from the code bridge. The methods share instance state: the id counters,
 * meshSetup, connectionModel, codeBridge and rigidBoltPlates. GenerateAnalysModel assigns
 * connectionModel, meshSetup and the code bridge first, and only then runs the steps that add
 * bolts and other elements, so the bolt helpers depend on that order.
 */
namespace AnalysisModelCreator
{
	using System.Collections.Generic;
	using System.Threading;
	using GALVENO.Geometry3D;
	using GALVENO.StructModel.Libraries.CrossSection;
	using ConModeler.ConnectionPlugIn;
	using AnalysisModel;
	using CI.Material;
	using WelmeVan;
	using SyneLin.Connections.Model;
	using SyneLin.Connections.Wrapper;
	using System;
	using PrideZa.ConnectionBasicTypes;
	using SyneLin.ConnectionCalculator;
	using ConnectionBasicTypes;
	using SyneLin.OpenModel.Connection;
	using System.Windows;
	using System.Linq;
	using SyneLin.ConnectionCalculator.FireDesign;
	using GALVENO.StructModel.Libraries.Material;
	using PrideZa.Diagnostics;
	using Tuple = System.Tuple;
	using GALVENO.Geometry3D.Model;
	using AnalysisModelCreator.Profiles;
	using System.Runtime.CompilerServices;
	using SyneLin.Connections.Wrapper.FireDesign;

	/// <summary>
	/// Defines the <see cref="ConnectionAnalysisDispatch" />
	/// </summary>
	public partial class ConnectionAnalysisDispatch : StructuralAnalysisDispatch
	{
		#region Private methods

		/// <summary>
		/// The AddBoltFemElementBush
		/// </summary>
		/// <param name="position">The position<see cref="double"/></param>
		/// <param name="bnd">The bnd<see cref="AnalysisModel.Node"/></param>
		/// <param name="end">The end<see cref="AnalysisModel.Node"/></param>
		/// <param name="lcs">The lcs<see cref="Matrix44"/></param>
		/// <param name="physicalType1DPropertyID">The physicalType1DPropertyID<see cref="int"/></param>
		/// <param name="analysisModel">The analysisModel<see cref="IAnalysisModel"/></param>
		/// <returns>The <see cref="IFemElement1D"/></returns>
		private IFemElement1D AddBoltFemElementBush(double position, AnalysisModel.Node bnd, AnalysisModel.Node end,
			Matrix44 lcs, int physicalType1DPropertyID, IAnalysisModel analysisModel)
		{
			// The element id is taken from the shared 1D counter by post-increment: if
			// lastElemen1DId is 100, this bush gets id 100 and the counter moves to 101. The
			// orientation vector is the Y axis of the given local system.
			IFemElement1D bush = new CBush
			{
				IdBeginNode = bnd.Id,
				IdEndNode = end.Id,
				ID = lastElemen1DId++,
				DirectionX = lcs.AxisY.DirectionX,
				DirectionY = lcs.AxisY.DirectionY,
				DirectionZ = lcs.AxisY.DirectionZ,
				IdPhysicalType1D = physicalType1DPropertyID,
			};

			// Length is the straight distance between the two nodes, so it must be set before the
			// principal direction is derived from the element.
			bush.Length = GeomOperation.Distance(bnd, end);
			// RelPosition is assigned only after this call, so the direction setup works on the
			// element without it.
			AnalysisModelOperation.SetPrincipleDirrection(bush, null, null, false);
			(bush as CBush).RelPosition = position;
			// The element is registered in the model here; the returned reference is the same
			// object, so later edits by the caller show up in the model.
			analysisModel.CBushs.Add(bush);
			return bush;

		}

		/// <summary>
		/// The AddBoltFemElement
		/// </summary>
		/// <param name="bnd">The bnd<see cref="AnalysisModel.Node"/></param>
		/// <param name="end">The end<see cref="AnalysisModel.Node"/></param>
		/// <param name="lcs">The lcs<see cref="Matrix44"/></param>
		/// <param name="physicalType1DPropertyID">The physicalType1DPropertyID<see cref="int"/></param>
		/// <param name="analysisModel">The analysisModel<see cref="IAnalysisModel"/></param>
		/// <returns>The <see cref="IFemElement1D"/></returns>
		private IFemElement1D AddBoltFemElement(AnalysisModel.Node bnd, AnalysisModel.Node end,
			Matrix44 lcs, int physicalType1DPropertyID, IAnalysisModel analysisModel)
		{
			// Same construction as AddBoltFemElementBush, except the element is a generic 1D
			// element typed as Bolt and has no relative position. It still draws its id from the
			// shared counter.
			IFemElement1D bushBolt = new FemElement1D(FemElement1DType.Bolt)
			{
				IdBeginNode = bnd.Id,
				IdEndNode = end.Id,
				ID = lastElemen1DId++,
				DirectionX = lcs.AxisY.DirectionX,
				DirectionY = lcs.AxisY.DirectionY,
				DirectionZ = lcs.AxisY.DirectionZ,
				IdPhysicalType1D = physicalType1DPropertyID,
			};

			bushBolt.Length = GeomOperation.Distance(bnd, end);
			AnalysisModelOperation.SetPrincipleDirrection(bushBolt, null, null, false);
			// Bolt-typed elements go into the same CBushs collection as the bush elements.
			analysisModel.CBushs.Add(bushBolt);
			return bushBolt;

		}

		/// <summary>
		/// The CreateConnectorPropBeamLinear
		/// </summary>
		/// <param name="connector">The connector<see cref="IConnector"/></param>
		/// <param name="analysisModel">The analysisModel<see cref="IAnalysisModel"/></param>
		/// <returns>The <see cref="PhysicalType1D"/></returns>
		private PhysicalType1D CreateConnectorPropBeamLinear(IConnector connector, IAnalysisModel analysisModel)
		{
			// Shear modulus comes from the isotropic relation G = E / (2(1 + ν)); for example, E =
			// 2.1e11 and ν = 0.3 give about 8.08e10. Density and thermal expansion are read only
			// when the properties are PinConnectorProp with a material and a value, and are 0
			// otherwise.
			MaterialIso mat = new MaterialIso()
			{
				Emodulus = connector.Properties.E,
				Nu = connector.Properties.Ny,
				Gmodulus = connector.Properties.E / (2 * (1 + connector.Properties.Ny)),
				ID = lastMaterialId++,
				Rho = (connector.Properties as PinConnectorProp)?.Material?.UnitMass is double ? (connector.Properties as PinConnectorProp).Material.UnitMass : 0,
				A = (connector.Properties as PinConnectorProp)?.Material?.ThermalExpansion is double ? (connector.Properties as PinConnectorProp).Material.ThermalExpansion : 0,
			};

			(analysisModel as AnalysisModelK2).MaterialsIso.Add(mat);
			// Solid circular section of the connector diameter: for d = 0.02, r = 0.01, area =
			// π·1e-4 ≈ 3.14e-4, torsional Ixx = 0.5·π·r⁴ ≈ 1.57e-8, and each bending inertia =
			// 0.25·π·r⁴ ≈ 7.85e-9, so Ixx equals Iyy + Izz.
			double r = connector.Properties.Diameter * 0.5;
			var prop = new PhysicalType1D();
			prop.AreaCrosssection = Math.PI * Math.Pow(r, 2);
			prop.Ixx = 0.5 * Math.PI * Math.Pow(r, 4);
			prop.Iyy = 0.25 * Math.PI * Math.Pow(r, 4);
			prop.Izz = 0.25 * Math.PI * Math.Pow(r, 4);
			// The property takes the next shared property id and links to the material just added.
			// The property itself is only returned, not added to the model here.
			prop.ID = lastPropertyId++;
			prop.IdMaterial = mat.ID;
			return prop;
		}

		/// <summary>
		/// The CreateBoltPropBeam
		/// </summary>
		/// <param name="lastPropertyId">The lastPropertyId<see cref="int"/></param>
		/// <param name="connector">The connector<see cref="IConnector"/></param>
		/// <param name="analysisModel">The analysisModel<see cref="IAnalysisModel"/></param>
		/// <returns>The <see cref="PhysicalType1DComp"/></returns>
		private PhysicalType1DComp CreateBoltPropBeam(int lastPropertyId, IConnector connector, IAnalysisModel analysisModel)
		{
			// A fixed isotropic material is used regardless of the connector: E = 2.1e11, ν = 0.3,
			// G = 2.1e11 / 2.6 ≈ 8.08e10.
			MaterialIso mat = new MaterialIso()
			{
				Emodulus = 210000.0 * 1000 * 1000,
				Nu = 0.3,
				Gmodulus = 210000.0 * 1000 * 1000 / (2 * (1 + 0.3)),
				ID = lastMaterialId++,
			};

			(analysisModel as AnalysisModelK2).MaterialsIso.Add(mat);
			// The bolt section is modelled as six point components, each carrying one sixth of the
			// gross area.
			double numberComp = 6.0;
			double areaComp = connector.Properties.ConnectorGrossArea / numberComp;
			double fu = connector.Properties.fu;
			// Components sit on a circle of radius d/3 (half the diameter times 2/3); for d =
			// 0.024, r = 0.008.
			double r = connector.Properties.Diameter * 0.5 * 2 / 3;
			// Angular step between components: 2π/6, i.e. 60°.
			double fiComp = 2 * Math.PI / numberComp;
			IMatrix44 matLcs = new Matrix44();
			matLcs.SetToIdentity();
			PhysicalType1DComp propPin = new PhysicalType1DComp();
			// The id comes from the parameter, not from the lastPropertyId field, and no counter
			// is advanced here.
			propPin.ID = lastPropertyId;
			propPin.IdMaterial = mat.ID;
			List<int> lstBranches = new List<int>();
			for (int i = 0; i < numberComp; i++)
			{
				// Each point is the local point (r, 0, 0) taken to global coordinates through a
				// frame that is rotated by one step after every component. So the first point is
				// (r, 0), the second is at 60°, and so on around the circle; only X and Y are
				// kept.
				IPoint3D ptComp = matLcs.TransformToGCS(new Point3D(r, 0, 0));
				// Components are numbered from 1 and all share the same empty branch list.
				Physical1DComp comp = new Physical1DComp(new Point(ptComp.X, ptComp.Y), areaComp, mat.ID, Physical1DCompType.BoltComp, i + 1, lstBranches, 0, 0);
				propPin.Components.Add(comp);
				matLcs.Rotate(fiComp, matLcs.AxisZ);
			}

			return propPin;
		}

		/// <summary>
		/// The CreateBoltData
		/// </summary>
		/// <param name="connector">The connector<see cref="IConnector"/></param>
		/// <param name="fastenerGrid">Grid, includes connector profile and other data</param>
		/// <param name="isAnchor">True, if it is an anchor</param>
		/// <param name="applyBetapInfluence">True, if bolt application on anchor revites, from which Betap values come</param>
		/// <returns>The <see cref="BoltData"/></returns>
		private BoltData CreateBoltData(IConnector connector, IFastenerGrid fastenerGrid, bool isAnchor, bool applyBetapInfluence)
		{
			// plates with no contact are filler plates
			var fillerPlatesIds = AnalysisModelCreatorConnection.AnalysisModelCreatorOperations.GetPlateNotConnected(connectionModel);
			// Filler plates are the plates that GetPlateNotConnected reports. They are passed
			// together with the simplified grid, so the resistance data knows about packing
			// plates.
			var data = AnalysisModelCreatorConnection.AnalysisModelCreatorOperations.CreateBoltData(connector.Properties, fastenerGrid.ToSimpleConnectorGrid(), isAnchor, applyBetapInfluence, fillerPlatesIds, fastenerGrid);
			// The connector is attached after creation so later code-bridge calls can reach the
			// bolt itself.
			data.Connector = connector;

			return data;
		}

		/// <summary>
		/// The CreateBoltProp
		/// </summary>
		/// <param name="propertyId">The propertyId<see cref="int"/></param>
		/// <param name="connector">The connector<see cref="IConnector"/></param>
		/// <param name="grid">The grid<see cref="IBoltGrid"/></param>
		/// <param name="thp">The thp<see cref="double"/></param>
		/// <param name="fup">The fup<see cref="double"/></param>
		/// <param name="plateDistance">The plateDistance<see cref="double"/></param>
		/// <param name="meshData">The meshData<see cref="IMeshSetup"/></param>
		/// <returns>The <see cref="IPBush20"/></returns>
		public IPBush20 CreateBoltProp(int propertyId, IConnector connector, IBoltGrid grid,
		double thp, double fup, double plateDistance, IMeshSetup meshData)
		{
			// Starts from the interaction mode stored on the grid; the analysis check can override
			// it below.
			BoltShearType interactionType = grid.ApplyInteractionBolt;
			// Checks 5 and 6 read meshSetup, the field set in GenerateAnalysModel, not the
			// meshData parameter. Both force the bearing path.
			if (meshSetup.AnalysisCheck == 5 || meshSetup.AnalysisCheck == 6)
			{
				// The analytical calculation of tension behavior without interaction
				interactionType = BoltShearType.Bearing;
			}

			// This writes into the grid, so the thread-in-shear-plane setting persists on that
			// grid after the call, not only for this property.
			if (meshData.DesignCode == 1 && meshSetup.AnalysisCheck == 5)
			{
				// For tension stiffness analysis with Eurocode, the thread is set to be always in the shear plane - the limit state is conservative
				grid.ShearPlaneThread = true;
			}

			// Bearing and Interaction share the bearing property. Every other mode becomes a
			// preloaded friction bolt.
			if (interactionType == BoltShearType.Bearing || interactionType == BoltShearType.Interaction)
			{
				return this.CreateBoltPropBearing(propertyId, connector, grid, thp, fup);
			}

			IPBush20 physicalType1D = this.CreateBoltPropFriction(propertyId, connector, grid, meshData, plateDistance);
			// The friction property gets a further code-specific update after it is built.
			this.codeBridge.UpdateFrictionData(physicalType1D, meshData);
			return physicalType1D;
		}

		/// <summary>
		/// The IsSlotted
		/// </summary>
		/// <param name="grid">The grid<see cref="IBoltGrid"/></param>
		/// <returns>The <see cref="bool"/></returns>
		private bool IsSlotted(IBoltGrid grid)
		{
			// Returns true as soon as any fastener has a size factor above 1; an empty grid yields
			// false.
			foreach (IConnector item in grid.Fasteners)
			{
				if (item.Properties.SizeFactor > 1)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// The CreateBoltPropFriction
		/// </summary>
		/// <param name="propertyId">The propertyId<see cref="int"/></param>
		/// <param name="connector">The connector<see cref="IConnector"/></param>
		/// <param name="grid">The grid<see cref="IFastenerGrid"/></param>
		/// <param name="meshData">The meshData<see cref="IMeshSetup"/></param>
		/// <param name="plateDistance">The plateDistance<see cref="double"/></param>
		/// <returns>The <see cref="IPBush20"/></returns>
		private IPBush20 CreateBoltPropFriction(int propertyId, IConnector connector, IFastenerGrid grid, IMeshSetup meshData, double plateDistance)
		{
			// Gross area drives shear stiffness and tension stiffness; tensile area sets the
			// elastic tension limit.
			double area1 = connector.Properties.ConnectorGrossArea;
			double area2 = connector.Properties.ConnectorTensileArea;
			double innerLengthOfShank = grid.InnerLengthOfShank;
			double fu = connector.Properties.fu;
			// When any connected plate is in rigidBoltPlates, the shank length used for stiffness
			// is doubled, which halves the shank part of the axial flexibility.
			if (grid.ConnectedParts.Any(b => rigidBoltPlates.Contains(b.Plate)))
			{
				innerLengthOfShank *= 2;
			}

			// Fallback for a connector with practically no gross area: a 14 mm radius gives area ≈
			// π·1.96e-4 ≈ 6.16e-4 for both areas, and fu = 8e8.
			if (area1 < 1e-8)
			{
				double radius = 0.014;
				area1 = Math.PI * radius * radius;
				area2 = area1;
				fu = 800e6;
			}

			// Friction bolts read the Betap switch from the meshData parameter, whereas the
			// bearing path reads it from meshSetup.
			var bd = this.CreateBoltData(connector, grid, false, meshData.ApplyBetapBoltShearResistance);
			bd.Connector = connector;

			// Connected-plate and filler-plate lists are refreshed on the bolt data before any
			// resistance is requested from the code bridge.
			bd.AllConnectedPlatesConnector = connectionModel.GetFastenerPlates();
			bd.FillerPlatesIDs = AnalysisModelCreatorConnection.AnalysisModelCreatorOperations.GetPlateNotConnected(connectionModel);

			double nu = 0.3;
			double emodule = connector.Properties.E;
			double gmodule = emodule / (2 * (1 + nu));
			double dnom = connector.Properties.Diameter;
			double hnom = connector.Properties.HeadDiameter;
			// Inputs to the tension stiffness formula: the shank diameter is taken 1 mm below
			// nominal, the washer thickness is doubled (one washer per side), and no threaded
			// length is used.
			double dm = dnom - 0.001;
			double dwnom = connector.Properties.WasherDiameter;
			double hwnom = connector.Properties.WasherThickness * 2;
			double ls = innerLengthOfShank;
			double le = 0;

			IPBush20 physicalType1D = new PBush20();

			// The initial elastic limit fu·A_t and a post-limit slope of KT/1000 are provisional;
			// AdaptBoltProp replaces both below.
			physicalType1D.KT = AnalysisModelCreatorConnection.AnalysisModelCreatorOperations.StiffnessBoltTension(emodule, dnom, hnom, dm, dwnom, hwnom, ls, le, area1, area2);
			physicalType1D.FLT = fu * area2;
			physicalType1D.KTN = physicalType1D.KT * 1E-3;

			// Linear approximation of non-linear strain - force dependency for tension, for Efstathiou
			// Bolt tension stresses concentration due to preload is expected negligible.
			double c1 = this.CalcBoltC1(connector);
			// c1 and c2 come from measured elongation when available, otherwise from the grade
			// table.
			double c2 = this.CalcBoltC2(connector);

			bd.Connector = connector;
			// The bolt data is marked as preloaded before the tension resistance is queried, so
			// the code bridge evaluates a preloaded bolt.
			bd.IsPreloadedBolt = true;
			bd.FactorPreloadedBolt = meshData.FactorPreloadBolt;
			double ftrd = this.codeBridge.BoltTensionResistance(bd);
			// After this, FLT is the elastic limit that makes the bilinear curve reach ftrd at
			// Ult, so the preload cap further down compares against that value, not fu·A_t.
			this.AdaptBoltProp(physicalType1D, c1, c2, ftrd);

			// No compression capacity; compression stiffness is only KT·1e-5.
			physicalType1D.FLC = 0;
			physicalType1D.KTC = physicalType1D.KT * 1E-5;

			// friction
			physicalType1D.KS = 3 * area1 * gmodule / plateDistance;

			this.codeBridge.GetFrictionFactors(out double alpha, out double gamma);

			// From GUI
			double mu = this.codeBridge.SizeFactorCoeff(connector.Properties.SizeFactor) * meshData.FrictionCoefficientPbolt;
			double fpre = this.codeBridge.BoltPreloadForce(bd, mu);

			// All connectors and plates are set before the preload factors are computed, since
			// those calls receive the whole bolt data.
			bd.AllConnectors = connectionModel.AllConnectors;
			bd.AllConnectedPlatesConnector = connectionModel.GetFastenerPlates();
			double prFactor = this.codeBridge.FactorPreloadBolt(meshData.FactorPreloadBolt, bd, mu);
			double prFactorFriction = this.codeBridge.FactorPreloadBoltFrictionSide(bd, mu);
			// Preload and friction coefficient are each scaled by their own code factor before the
			// cap is checked.
			fpre *= prFactor;
			mu *= prFactorFriction;
			// Preload cannot exceed the tension limit. If it does, fpre is cut to FLT, alpha is
			// scaled down by the same ratio, and mu is raised so mu·fpre is unchanged. Example:
			// FLT = 200, fpre = 250, mu = 0.3 gives fpre = 200, mu = 0.375, alpha ×0.8, and
			// mu·fpre stays 75.
			if (fpre > physicalType1D.FLT)
			{
				alpha *= physicalType1D.FLT / fpre;
				mu *= fpre / physicalType1D.FLT;
				fpre = physicalType1D.FLT;
			}

			double beta = 0.980;
			// Dividing by gamma happens after the possible cap, so both scalings apply.
			alpha /= gamma;
			physicalType1D.Fpre = fpre;
			physicalType1D.Prestr = false;
			physicalType1D.Fric = true;
			// Unlike the bearing path, the shear limit displacement is a fixed 1 % of the nominal
			// diameter. It is set after AdaptBoltProp, so it replaces the 1e30 set there.
			physicalType1D.Uls = dnom * 0.01;
			physicalType1D.Mmm = 0;
			physicalType1D.Alpha = alpha;
			physicalType1D.Mu = mu;
			physicalType1D.Beta = beta;
			physicalType1D.Rft = 1E-5;
			physicalType1D.ID = (propertyId);

			return physicalType1D;
		}

		/// <summary>
		/// The CreateBoltPropBearing
		/// </summary>
		/// <param name="propertyId">The propertyId<see cref="int"/></param>
		/// <param name="connector">The connector<see cref="IConnector"/></param>
		/// <param name="grid">The grid<see cref="IBoltGrid"/></param>
		/// <param name="thp">The thp<see cref="double"/></param>
		/// <param name="fup">The fup<see cref="double"/></param>
		/// <returns>The <see cref="IPBush20"/></returns>
		private IPBush20 CreateBoltPropBearing(int propertyId, IConnector connector, IBoltGrid grid, double thp, double fup)
		{
			// Missing inputs are only logged; execution continues and dereferences connector, its
			// properties and grid on the lines below.
			if (connector == null)
			{
				this.ideaLogger.LogWarning("CreateBoltPropBearing parameter connector is null");
			}

			if (connector.Properties == null)
			{
				this.ideaLogger.LogWarning("CreateBoltPropBearing parameter connector.Properties is null");
			}

			if (grid == null)
			{
				this.ideaLogger.LogWarning("CreateBoltPropBearing parameter grid is null");
			}

			if (this.codeBridge == null)
			{
				this.ideaLogger.LogWarning("CreateBoltPropBearing parameter codeBridge is null");
			}

			double area1 = connector.Properties.ConnectorGrossArea;
			double area2 = connector.Properties.ConnectorTensileArea;
			double fu = connector.Properties.fu;
			double innerLengthOfShank = grid.InnerLengthOfShank;
			bool shearPlaneThread = grid.ShearPlaneThread;
			// Same rigid-plate shank doubling and zero-area fallback as the friction path.
			if (grid.ConnectedParts.Any(b => rigidBoltPlates.Contains(b.Plate)))
			{
				innerLengthOfShank *= 2;
			}

			if (area1 < 1e-8)
			{
				double radius = 0.014;
				area1 = Math.PI * radius * radius;
				area2 = area1;
				fu = 800e6;
			}

			var bd = this.CreateBoltData(connector, grid, false, meshSetup.ApplyBetapBoltShearResistance);
			bd.Connector = connector;

			bd.AllConnectedPlatesConnector = connectionModel.GetFastenerPlates();
			bd.FillerPlatesIDs = AnalysisModelCreatorConnection.AnalysisModelCreatorOperations.GetPlateNotConnected(connectionModel);

			double emodule = connector.Properties.E;
			double dnom = connector.Properties.Diameter;
			double hnom = connector.Properties.HeadDiameter;
			double dm = dnom - 0.001;
			double dwnom = connector.Properties.WasherDiameter;
			double hwnom = connector.Properties.WasherThickness * 2;
			double ls = innerLengthOfShank;
			double le = 0;

			IPBush20 physicalType1D = new PBush20();

			physicalType1D.KT = AnalysisModelCreatorConnection.AnalysisModelCreatorOperations.StiffnessBoltTension(emodule, dnom, hnom, dm, dwnom, hwnom, ls, le, area1, area2);
			physicalType1D.FLT = fu * area2;
			physicalType1D.KTN = physicalType1D.KT * 1E-3;

			double c1 = this.CalcBoltC1(connector);
			double c2 = this.CalcBoltC2(connector);

			double ftrd = this.codeBridge.BoltTensionResistance(bd);
			// With interaction on, the tension resistance is reduced by 0.1 %, e.g. 200 becomes
			// 199.8.
			if (grid.ApplyInteractionBolt == BoltShearType.Interaction)
			{
				ftrd *= 0.999;
			}

			this.AdaptBoltProp(physicalType1D, c1, c2, ftrd);

			physicalType1D.FLC = 0;
			physicalType1D.KTC = physicalType1D.KT * 1E-5;

			// shear
			physicalType1D.KS = AnalysisModelCreatorConnection.AnalysisModelCreatorOperations.StiffnessBoltShear(emodule, dnom, fu, fup, thp);
			double fvrd = this.codeBridge.BoltShearResistance(shearPlaneThread, bd);
			// The same 0.1 % reduction applies to shear for interaction and for checks 5 and 6.
			if (grid.ApplyInteractionBolt == BoltShearType.Interaction || meshSetup.AnalysisCheck == 5 || meshSetup.AnalysisCheck == 6)
			{
				fvrd *= 0.999;
			}

			// Bilinear shear: elastic up to FLS at displacement uel = FLS/KS, then slope KS/1000.
			// The shear limit is 3·uel, which replaces the 1e30 from AdaptBoltProp.
			physicalType1D.KSN = physicalType1D.KS * 1E-3;
			physicalType1D.FLS = fvrd;
			double uel = physicalType1D.FLS / physicalType1D.KS;
			physicalType1D.Uls = 3 * uel;
			// Force at the shear limit: FLS + (KS/1000)·2·uel = 1.002·FLS, e.g. 100 gives 100.2;
			// it is only logged.
			double fvrdUls = physicalType1D.FLS + physicalType1D.KSN * (physicalType1D.Uls - physicalType1D.FLS / physicalType1D.KS);
			this.ideaLogger.LogInformation(string.Format("Calculated Fvrd in Analysis Model from Uls for Stop at Limit Strain is: {0}", fvrdUls));

			// The interaction coefficient is 0 unless interaction is on; checks 5 and 6 switch it
			// on even when the grid does not use interaction.
			physicalType1D.Mmm = this.GetInteractionCoeff(grid.ApplyInteractionBolt == BoltShearType.Interaction);
			if (meshSetup.AnalysisCheck == 5 || meshSetup.AnalysisCheck == 6)
			{
				physicalType1D.Mmm = this.GetInteractionCoeff(true);
			}

			physicalType1D.Mtype = this.codeBridge.Mtype();
			physicalType1D.ID = propertyId;
			return physicalType1D;
		}

		/// <summary>
		/// The GetInteractionCoeff
		/// </summary>
		/// <param name="applyInteractionBolt">True, if the interaction of tension and shear is applied</param>
		/// <returns>The <see cref="double"/></returns>
		private double GetInteractionCoeff(bool applyInteractionBolt)
		{
			// 0 means tension and shear are treated without interaction.
			if (applyInteractionBolt)
			{
				return this.codeBridge.GetInteractionCoeff();
			}

			return 0;
		}

		/// <summary>
		/// The CalcBoltC1
		/// </summary>
		/// <param name="bolt">The bolt<see cref="IConnector"/></param>
		/// <returns>The <see cref="double"/></returns>
		private double CalcBoltC1(IConnector bolt)
		{
			// With elongation above 1e-4, c1 is the post-yield slope relative to E, with the
			// strain limit taken as a quarter of the elongation. Example: fu = 8e8, fy = 6.4e8, E
			// = 2.1e11, elongation 0.12 gives a strain limit of 0.03, and c1 = 1.6e8 / ((0.03 −
			// 0.00305)·2.1e11) ≈ 0.028.
			if (bolt.Properties.Elongation > 0.0001)
			{
				double strainLimit = 0.25 * bolt.Properties.Elongation;
				double fu = bolt.Properties.fu;
				double fy = bolt.Properties.fy;
				double emodule = bolt.Properties.E;
				return (fu - fy) / ((strainLimit - fy / emodule) * emodule);
			}

			return this.CalcBoltC1Grade(bolt);
		}

		/// <summary>
		/// The CalcBoltC2
		/// </summary>
		/// <param name="bolt">The bolt<see cref="IConnector"/></param>
		/// <returns>The <see cref="double"/></returns>
		private double CalcBoltC2(IConnector bolt)
		{
			// c2 is the strain limit divided by the yield strain, 0.25·elongation·E/fy. With the
			// same example, 0.03·2.1e11/6.4e8 ≈ 9.84.
			if (bolt.Properties.Elongation > 0.0001)
			{
				double fy = bolt.Properties.fy;
				double elongation = bolt.Properties.Elongation;
				double emodule = bolt.Properties.E;
				return 0.25 * elongation * emodule / fy;
			}

			return this.CalcBoltC2Grade(bolt);
		}

		/// <summary>
		/// The CalcBoltC1Grade
		/// </summary>
		/// <param name="bolt">The bolt<see cref="IConnector"/></param>
		/// <returns>The <see cref="double"/></returns>
		private double CalcBoltC1Grade(IConnector bolt)
		{
			// A grade name containing a space is cut to the text before the first space, e.g. "8.8
			// HV" becomes "8.8" and gets 0.03.
			string[] parts = bolt.Properties.GradeName.Split(' ', StringSplitOptions.None);
			string grade = bolt.Properties.GradeName;
			if (parts.Count() > 1)
			{
				grade = parts[0];
			}

			// Any grade not listed keeps the default 0.03.
			double c1 = 0.03;
			switch (grade)
			{
				case "A307":
				case "A307M":
				case "4.6":
				case "4.8":
				case "B400 S":
				case "B400 SD":
					c1 = 0.011;
					break;
				case "5.6":
					c1 = 0.02;
					break;
				case "5.8":
				case "B500 S":
				case "B500 SD":
					c1 = 0.021;
					break;
				case "6.8":
					c1 = 0.032;
					break;
				case "A325":
				case "A325M":
				case "8.8":
					c1 = 0.03;
					break;
				case "A490":
				case "10.9":
				case "A490M":
					c1 = 0.026;
					break;
			}

			return c1;
		}

		/// <summary>
		/// The CalcBoltC2Grade
		/// </summary>
		/// <param name="bolt">The bolt<see cref="IConnector"/></param>
		/// <returns>The <see cref="double"/></returns>
		private double CalcBoltC2Grade(IConnector bolt)
		{
			// Same name trimming as CalcBoltC1Grade; unlisted grades keep the default c2 = 8.
			string[] parts = bolt.Properties.GradeName.Split(' ', StringSplitOptions.None);
			string grade = bolt.Properties.GradeName;
			if (parts.Count() > 1)
			{
				grade = parts[0];
			}

			double c2 = 8;
			switch (grade)
			{
				case "A307":
				case "A307M":
				case "4.6":
				case "4.8":
				case "B400 S":
				case "B400 SD":
					c2 = 21.6;
					break;
				case "5.6":
					c2 = 35;
					break;
				case "5.8":
				case "B500 S":
				case "B500 SD":
					c2 = 12.5;
					break;
				case "6.8":
					c2 = 8.8;
					break;
				case "A325":
				case "A325M":
				case "8.8":
					c2 = 9.5;
					break;
				case "A490":
				case "10.9":
				case "A490M":
					c2 = 5;
					break;
			}

			return c2;
		}

		/// <summary>
		/// Adapt spring characteristic to have correct ultimate tensile strength
		/// </summary>
		/// <param name="physicalType1D">The physicalType1D<see cref="IPBush20"/></param>
		/// <param name="c1">Bolt gade specific value</param>
		/// <param name="c2">Bolt gade specific value</param>
		/// <param name="ftrd">Tension resistance of the bolt</param>
		private void AdaptBoltProp(IPBush20 physicalType1D, double c1, double c2, double ftrd)
		{
			// Solves for the yield displacement ufr so that the bilinear curve, elastic with KT up
			// to FLT, then with slope c1·KT up to c2·ufr, ends exactly at ftrd: FLT + c1·KT·(c2 −
			// 1)·ufr = KT·ufr·(1 + c1·c2 − c1) = ftrd. Example: c1 = 0.03, c2 = 9.5 gives the
			// divisor 1.255, so FLT ≈ 0.797·ftrd.
			double fk = physicalType1D.KT;
			double ufr = ftrd / (fk * (c1 * c2 - c1 + 1));
			physicalType1D.FLT = fk * ufr;
			physicalType1D.KTN = physicalType1D.KT * c1;
			// The critical strain comes from meshSetup, so it must be set before any bolt property
			// is built.
			physicalType1D.Ucrit = meshSetup.StopAtLimitStrain;
			physicalType1D.Ult = ufr * c2;
			// Shear limit displacement is left effectively unbounded here; callers that need a
			// finite value set Uls afterwards.
			physicalType1D.Uls = 1e30;
			// By the relation above this equals ftrd, so the logged value lets the curve be
			// checked against the resistance.
			double ftrdUlt = physicalType1D.FLT + physicalType1D.KTN * (physicalType1D.Ult - physicalType1D.FLT / physicalType1D.KT);
			this.ideaLogger.LogInformation(string.Format("Calculated Ftrd in Analysis Model from Ult for Stop at Limit Strin is: {0}", ftrdUlt));
		}

		/// <summary>
		/// Adapt spring characteristic to have correct ultimate tensile strength
		/// </summary>
		/// <param name="physicalType1D">The physicalType1D<see cref="IPBush21"/></param>
		/// <param name="c1">Bolt gade specific value</param>
		/// <param name="c2">Bolt gade specific value</param>
		/// <param name="ftrd">Tension resistance of the bolt</param>
		private void AdaptBoltProp(IPBush21 physicalType1D, double c1, double c2, double ftrd)
		{
			// Same bilinear fit as the IPBush20 overload, without logging the end force.
			double fk = physicalType1D.KT;
			double ufr = ftrd / (fk * (c1 * c2 - c1 + 1));
			physicalType1D.FLT = fk * ufr;
			physicalType1D.KTN = physicalType1D.KT * c1;
			physicalType1D.Ucrit = meshSetup.StopAtLimitStrain;
			physicalType1D.Ult = ufr * c2;
			physicalType1D.Uls = 1e30;
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="ConnectionAnalysisDispatch"/> class.
		/// </summary>
		public ConnectionAnalysisDispatch()
		{
			// Support node sets are hash sets, so adding the same node twice keeps one entry.
			this.supportedPointsFullFix = new HashSet<AnalysisModel.Node>();

			this.supportedPointsFreeX = new HashSet<AnalysisModel.Node>();

			this.supportedPointsFreeZ = new HashSet<AnalysisModel.Node>();

			this.supportedPointsFixRxRyRz = new HashSet<AnalysisModel.Node>();

			this.supportedPointsFixZRxRy = new HashSet<AnalysisModel.Node>();

			this.supportedPointsFixYRxRz = new HashSet<AnalysisModel.Node>();

			this.supportedPointsAll = new HashSet<AnalysisModel.Node>();

			this.drivedPoints = new List<int>();

			this.drivedPointsRbe3 = new List<int>();

			this.drivedPointsRbe2 = new List<int>();

			// meshSetup stays null until GenerateAnalysModel reads it from the analysis model, so
			// bolt property methods cannot run before that.
			meshSetup = null;

			this.plateHoleShearElements = new Dictionary<IRegion3D, IDictionary<RefinePoint, IList<IPoint3D>>>();

			this.mpcDepencines = new Dictionary<int, IList<int>>();

			this.nodeLcss = new Dictionary<int, Matrix44>();

			this.refPointBeams = new Dictionary<AnalysisModel.Node, IConnectedBeam>();

			this.platesElemSize = new Dictionary<int, double>();

			this.mapMaterialsAdp = new Dictionary<int, IMaterial>();

			this.mapMaterialsWld = new Dictionary<int, MaterialIso>();

			// The 1D element counter restarts at originElemen1DId; the bolt helpers and
			// ActualElemen1DId draw from it.
			this.lastElemen1DId = this.originElemen1DId;

			this.tensionCancelled = true;

			this.lastConnectorUid = 0;

			// Node and property counters start at 1.
			this.maxNodeId = 1;

			this.lastPropertyId = 1;

			this.weldPairedRbe3RefPoints = new Dictionary<int, IList<Tuple<AnalysisModel.Node, AnalysisModel.Node>>>();

			this.pairedRbe3RefPoints1 = new List<AnalysisModel.Node>();

			this.pairedRbe3RefPoints2 = new List<AnalysisModel.Node>();

			this.mapMatNelWithMatSteel = new Dictionary<IMaterialNonlinearity, IMatSteel>();

			this.eigbIgnoreList = new List<IFemElement1D>();
			this.mapRigidPlateBeamWithRbe2 = new Dictionary<int, Rbe2>();
			// rigidBoltPlates starts empty; the bolt property methods double the shank length only
			// for plates that are in this list.
			this.rigidBoltPlates = new List<IPlate>();
			this.mapCalculatedFdPlatesTempr = new Dictionary<IPlate, double>();
			this.matIdsForHss = new List<int>();
			this.plateRegionElementSizes = new Dictionary<int, double>();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ConnectionAnalysisDispatch"/> class.
		/// </summary>
		/// <param name="fireDesignService">The fireDesignService<see cref="IFireDesignService"/></param>
		/// <param name="connectionSetup">The connectionSetup<see cref="IConnectionSetup"/></param>
		/// <param name="headerDataCodeBase">The headerDataCodeBase<see cref="IConnectionHeaderDataCodeBase"/></param>
		public ConnectionAnalysisDispatch(
			IFireDesignService fireDesignService,
			IConnectionSetup connectionSetup,
			IConnectionHeaderDataCodeBase headerDataCodeBase) : this()
		{
			// These services are stored for later; SetCodeBridge receives the connection setup and
			// header data in GenerateAnalysModel.
			this.fireDesignService = fireDesignService;
			this.connectionSetup = connectionSetup;
			this.headerDataCodeBase = headerDataCodeBase;
		}

		#endregion

		#region public methods

		/// <summary>
		/// The GenerateAnalysModel
		/// </summary>
		/// <param name="connectionModel">The connectionModel<see cref="IConnectionModel"/></param>
		/// <param name="analysisModel">The analysisModel<see cref="IAnalysisModel"/></param>
		/// <param name="analysisType">The analysisType<see cref="SolverAnalysisType"/></param>
		/// <param name="cancellationToken">The cancellationToken<see cref="CancellationToken"/></param>
		public void GenerateAnalysModel(IConnectionModel connectionModel, IAnalysisModel analysisModel, SolverAnalysisType analysisType, CancellationToken cancellationToken)
		{
			var startTime = DateTime.Now;
			// connectionModel and meshSetup are assigned first because later steps, including the
			// bolt property builders, read them from the fields.
			this.connectionModel = connectionModel;

			analysisModel.AnalysisType = analysisType;
			meshSetup = analysisModel.MeshSetupData;
			// The code bridge must exist before materials, bolts and anchors, which query
			// resistances and factors through it.
			this.SetCodeBridge(analysisModel, this.connectionSetup, this.headerDataCodeBase);
			this.AddMaterials(analysisModel, connectionModel);

			this.AddPlateElementsSize(analysisModel, connectionModel);
			this.AddBeamElementsSize(analysisModel, connectionModel);
			this.AddBoreHolesShearGapNets(analysisModel, connectionModel);

			// Rigid base plates are collected before any elements are generated.
			this.AddRigidInfluence(connectionModel);
			this.AddBeamElements(analysisModel, connectionModel, cancellationToken);
			this.AddPlateElements(analysisModel, connectionModel, cancellationToken);
			this.UpdateElements(analysisModel);
			// Element data is initialized after plates and beams are meshed, and again at the end
			// after free nodes are removed.
			this.InitializeData(analysisModel);
			this.AddSupperElements(analysisModel, connectionModel);
			this.AddBolts(analysisModel, connectionModel);
			this.AddBoltsTim(analysisModel, connectionModel);
			this.AddPins(analysisModel, connectionModel);

			// Rods, anchors and welds are added only while holding freeLoadLock. If it cannot be
			// taken within lockTimeSpan, generation stops with InvalidOperationException, and the
			// finally block always releases it.
			if (Monitor.TryEnter(freeLoadLock, lockTimeSpan))
			{
				try
				{
					this.AddRodElements(analysisModel, connectionModel);
					this.AddAnchors(analysisModel, connectionModel);

					this.AddWeldElements(analysisModel, connectionModel);

					//bug IKXDEV-6124 - Add contacts before Add WeldsInContact to Cgaps
					this.AddWeldElementsContacts(analysisModel, connectionModel, cancellationToken);
					// Edge contacts follow surface contacts, and both come before the Cgap step
					// that works on welds in contact.
					this.AddWeldElementsContactsEdge(analysisModel, connectionModel);

					//change model - add Cgaps to joints of welds
					this.AddCgapElementsToWeldsInContact(analysisModel, connectionModel);
				}
				finally
				{
					Monitor.Exit(freeLoadLock);
				}
			}
			else
			{
				throw new InvalidOperationException("FreeLoad lock timeout");
			}

			this.AddElementOrientation(analysisModel, connectionModel);
			this.AddFoundation(analysisModel, connectionModel);
			this.AddLateralTorsionalRestraintAreas(analysisModel, connectionModel);
			this.AddShearIron(analysisModel, connectionModel);
			this.AddShearFrictionn(analysisModel, connectionModel);
			this.AddShearFrictionnSubsoil(analysisModel, connectionModel);
			this.AddClosedSectionList(connectionModel, analysisModel);
			this.SetNelParams(analysisModel, 1);
			// Single-point constraints are added after all elements and supports exist.
			this.AddSpc(analysisModel);

			this.SetFireAnalysisDegradations(analysisModel, connectionModel);
			//add degradations after adding materials into element mesh

			AnalysisModelOperation.RemFreeNodes(analysisModel, cancellationToken);
			// Removing free nodes changes the node set, so the mapping is refreshed and element
			// data initialized again.
			analysisModel.RefreshMappedNodes();
			InitializeData(analysisModel);

			var calcDuration = DateTime.Now - startTime;
		}

		/// <summary>
		/// The AddRigidInfluence
		/// </summary>
		/// <param name="connectionModel">The connectionModel<see cref="IConnectionModel"/></param>
		private void AddRigidInfluence(IConnectionModel connectionModel)
		{
			// influence of a base plate rigidity
			this.rigidPlates = new List<int>();
			// engineering test - ikpre 108110
			if (meshSetup.RigidBP)
			{
				// The list is rebuilt on every call and filled only when the rigid base plate
				// option is on. It then holds the unique id of each anchor grid's base plate and
				// skips grids without one.
				foreach (var ai in connectionModel.ConnectorGrids.Values.OfType<IAnchorGrid>())
				{
					if (ai.BasePlate != null)
					{
						this.rigidPlates.Add(ai.BasePlate.UniqueId);
					}
				}
			}
		}

		/// <summary>
		/// The ActualElemen1DId
		/// </summary>
		/// <returns>The <see cref="int"/></returns>
		public int ActualElemen1DId()
		{
			// Returns the current 1D element id and advances the shared counter, so consecutive
			// calls return 7, then 8.
			return this.lastElemen1DId++;
		}
		#endregion
	}
}
