using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using CI.Geometry;
using GALVENO.Common.UnitConverters;
using GALVENO.DataModel;
using GALVENO.Geometry2D;
using GALVENO.Services.Concrete.MaterialLib;
using GALVENO.Services.NonConformity;
using GALVENO.Services.ServiceContracts;
using GALVENO.Services.Setup;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.Services.Concrete.SolverService;
using PrideZa.Diagnostics;

namespace GALVENO.Services.Concrete.ReinforcedSection
{
	/// <summary>
	/// The reinforcement a section holds, the contract of the reinforced section and the helpers of
	/// the reinforcement export (ReinfSectionBase.Export.cs) and of the id remapping (ReinfSectionBase.cs).
	/// </summary>
	public abstract partial class ReinfSectionBase
	{
		static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("concrete.reinforcedsection");

		List<ILongitudinalReinforcement> longitudinalReinforcements = new List<ILongitudinalReinforcement>();
		List<ILongitudinalReinforcementLayer> rebarLayers = new List<ILongitudinalReinforcementLayer>();
		List<IConnectedReinforcement> connectedReinforcements = new List<IConnectedReinforcement>();
		List<IInternalOpening> openings = new List<IInternalOpening>();

		protected ReinfSectionBase()
		{
			ReinforcingBarsGroups = new Dictionary<int, IReinfBarsGroupBase>();
			PrestressingBarsGroups = new List<IReinfBarsGroupBase>();
			OtherPrestressingBarsGroups = new List<IReinfBarsGroupBase>();
			TendonDuctGroups = new List<IReinfBarsGroupBase>();
			ReinfBars = new List<IReinfBarsGroupBase>();
			BarCages = new List<IReinfBarsGroupBase>();
			ShearReinForcement = new ShearReinforcementData();
		}

		#region Reinforcement of the section

		/// <summary>
		/// The cross-section the reinforcement lies in.
		/// </summary>
		public ICrossSection CrossSection { get; set; }

		/// <summary>
		/// Groups (layers) of longitudinal bars, by their id.
		/// </summary>
		public IDictionary<int, IReinfBarsGroupBase> ReinforcingBarsGroups { get; set; }

		/// <summary>
		/// Groups of single bars placed one by one.
		/// </summary>
		public IList<IReinfBarsGroupBase> ReinfBars { get; set; }

		/// <summary>
		/// Bars of reinforcement cages.
		/// </summary>
		public IList<IReinfBarsGroupBase> BarCages { get; set; }

		/// <summary>
		/// Groups of prestressing tendons.
		/// </summary>
		public IList<IReinfBarsGroupBase> PrestressingBarsGroups { get; set; }

		/// <summary>
		/// Other prestressed groups (external tendons, for instance).
		/// </summary>
		public IList<IReinfBarsGroupBase> OtherPrestressingBarsGroups { get; set; }

		/// <summary>
		/// Groups of tendon ducts.
		/// </summary>
		public IList<IReinfBarsGroupBase> TendonDuctGroups { get; set; }

		/// <summary>
		/// Stirrups (by id) and looped shear bars.
		/// </summary>
		public ShearReinforcementData ShearReinForcement { get; set; }

		#endregion

		#region IReinforcedSection

		public IConcreteMaterial ConcreteMaterial
		{
			get
			{
				// the concrete is the material of the section's components
				return CrossSection?.Components?.Items?.Select(c => c.Material).OfType<IConcreteMaterial>().FirstOrDefault();
			}
		}

		public ITransverseBar ShearReinforcement { get; private set; }

		public IReadOnlyCollection<ILongitudinalReinforcement> LongitudinalReinforcements => longitudinalReinforcements.AsReadOnly();

		public IReadOnlyCollection<IConnectedReinforcement> ConnectedReinforcements => connectedReinforcements.AsReadOnly();

		public IReadOnlyCollection<IInternalOpening> Openings => openings.AsReadOnly();

		public IReadOnlyCollection<ILongitudinalReinforcementLayer> RebarLayers => rebarLayers.AsReadOnly();

		public ITransverseBar AddShearReinforcement(double diameter, double cover, double angleOfTransvReinf, double angleOfCompressedConcrete, int numberOfShearPlanes = 1)
		{
			var bar = new TransverseBar(diameter, cover, angleOfTransvReinf, angleOfCompressedConcrete, numberOfShearPlanes);
			AddShearReinforcement(bar);
			return bar;
		}

		public void AddShearReinforcement(ITransverseBar shearReinforcement)
		{
			ShearReinforcement = shearReinforcement;
			Modify();
		}

		public ILongitudinalReinforcement AddLongitudinalRebar(PointD pos, double diameter)
		{
			var bar = new LongitudinalReinforcement(pos, diameter);
			AddLongitudinalRebar(bar);
			return bar;
		}

		public void AddLongitudinalRebar(ILongitudinalReinforcement longitudinalReinforcement)
		{
			longitudinalReinforcements.Add(longitudinalReinforcement);
			Modify();
		}

		public ILongitudinalReinforcementLayer AddRebarLayer(ICrossSectionLine crossSectionLine, double diameter, double startCover, double endCover)
		{
			var layer = new LongitudinalReinforcementLayer(crossSectionLine, diameter, startCover, endCover);
			AddRebarLayer(layer);
			return layer;
		}

		public void AddRebarLayer(ILongitudinalReinforcementLayer rebarLayer)
		{
			rebarLayers.Add(rebarLayer);
			Modify();
		}

		public void AddInternalOpening(IInternalOpening opening)
		{
			openings.Add(opening);
			Modify();
		}

		public void RemoveOpening(int index)
		{
			openings.RemoveAt(index);
			Modify();
		}

		public void RemoveOpening(IInternalOpening opening)
		{
			if (openings.Remove(opening))
			{
				Modify();
			}
		}

		public void RemoveAllOpenings()
		{
			openings.Clear();
			Modify();
		}

		/// <summary>
		/// A copy holding the same reinforcement items in collections of its own.
		/// </summary>
		public override object Clone()
		{
			var copy = (ReinfSectionBase)base.Clone();
			copy.longitudinalReinforcements = new List<ILongitudinalReinforcement>(longitudinalReinforcements);
			copy.rebarLayers = new List<ILongitudinalReinforcementLayer>(rebarLayers);
			copy.connectedReinforcements = new List<IConnectedReinforcement>(connectedReinforcements);
			copy.openings = new List<IInternalOpening>(openings);
			copy.ReinforcingBarsGroups = new Dictionary<int, IReinfBarsGroupBase>(ReinforcingBarsGroups);
			copy.ReinfBars = new List<IReinfBarsGroupBase>(ReinfBars);
			copy.BarCages = new List<IReinfBarsGroupBase>(BarCages);
			copy.PrestressingBarsGroups = new List<IReinfBarsGroupBase>(PrestressingBarsGroups);
			copy.OtherPrestressingBarsGroups = new List<IReinfBarsGroupBase>(OtherPrestressingBarsGroups);
			copy.TendonDuctGroups = new List<IReinfBarsGroupBase>(TendonDuctGroups);
			copy.ShearReinForcement = new ShearReinforcementData(ShearReinForcement);
			return copy;
		}

		#endregion

		#region IReinforcedSectionCom

		ICrossSectionCom IReinforcedSectionCom.CrossSectionCom
		{
			get => CrossSection as ICrossSectionCom;
			set => CrossSection = value as ICrossSection;
		}

		IList IReinforcedSectionCom.LongReinfCom => ReinforcingBarsGroups.Values.ToList();

		// the section's own lists, so that a change made through them reaches the section
		IList IReinforcedSectionCom.TendonLayersCom => (IList)PrestressingBarsGroups;

		IList IReinforcedSectionCom.TendonDuctLayersCom => (IList)TendonDuctGroups;

		#endregion

		#region IReinforcedSectionObserver

		// Every change of a reinforcement item changes the section: it is marked modified, so that
		// it is saved and what was built from it is dropped (ElementBase.ObjectChanged).

		public void Update(object subject) => Modify();

		public void OnBarDiameterChange(object subject) => Update(subject);

		public bool OnBarDiameterChanges(IReinfBarBase bar, ICalculationSetup concSetup, INonConformityInSection nonConformity) => Changed(bar);

		public void OnBarDiameterMultiChange(object subject) => Update(subject);

		public void OnBarMaterialChange(object subject) => Update(subject);

		public void OnBarPositionChange(object subject) => Update(subject);

		public void OnGroupBarDiameterChange(object subject) => Update(subject);

		public bool OnGroupBarDiameterChanges(IReinfBarsGroupBase group, ICalculationSetup concSetup, INonConformityInSection nonConformity) => Changed(group);

		public void OnGroupBarDiameterMultiChange(object subject) => Update(subject);

		public void OnGroupNumberBarChange(object subject) => Update(subject);

		public bool OnGroupNumberBarChangeAction(IReinfBarsGroupBase reinfLayer, ICalculationSetup concSetup, INonConformityInSection nonConformity) => Changed(reinfLayer);

		public void OnGroupBarDistancesChange(object subject) => Update(subject);

		public void OnGroupBarMaterialChange(object subject) => Update(subject);

		public void OnGroupInpPosData(object subject) => Update(subject);

		public void OnStirrupDiameterChange(object subject) => Update(subject);

		public bool OnStirrupDiameterChangeAction(IOneStirrup stirrup, ICalculationSetup concSetup, INonConformityInSection nonConformity) => Changed(stirrup);

		public void OnDiameterOfMandrelChange(object subject) => Update(subject);

		public bool OnDiameterOfMandrelChangeAction(IOneStirrup stirrup, ICalculationSetup concSetup, INonConformityInSection nonConformity) => Changed(stirrup);

		public void OnStirrupDetailingChange(object subject) => Update(subject);

		public void OnStirrupShearCheckChange(object subject) => Update(subject);

		public void OnStirrupTorsionCheckChange(object subject) => Update(subject);

		public void OnStirrupMaterialChange(object subject) => Update(subject);

		public void OnStirrupVertexChange(object subject) => Update(subject);

		public void OnStirrupDistanceChange(object subject) => Update(subject);

		public void OnEdgeCoverChange(object subject) => Update(subject);

		public bool OnEdgeCoverChangeAction(ICssEdgeCover edgeCover, ICalculationSetup concSetup, INonConformityInSection nonConformity) => Changed(edgeCover);

		public void OnBentUpBarChange(object subject) => Update(subject);

		public void OnPrestressReinforcementTypeChange(object subject) => Update(subject);

		public void OnReinforcementTypeChange(object subject) => Update(subject);

		public void OnMandrelDiameterChange(object subject) => Update(subject);

		public void OnBarInclinationChange(object subject) => Update(subject);

		public void OnTendonInclinationChange(object subject) => Update(subject);

		public void OnTendonLayersInclinationChange(object subject) => Update(subject);

		public void OnTendonTimeInstallationChange(object subject) => Update(subject);

		public void OnTendonLayerTimeInstallationChange(object subject) => Update(subject);

		public void OnTendonDuctMaterialChange(object subject) => Update(subject);

		public void OnTendonDuctLayerMaterialChange(object subject) => Update(subject);

		public void OnGroupBarLayerAngle(object subject) => Update(subject);

		public void OnGroupBarLayerCoverData(object subject) => Update(subject);

		public void OnGroupTypeLayer(object subject) => Update(subject);

		public void OnChangeActualSelectedLayer(object subject) => Update(subject);

		public void OnUpdatedLayerBarsPosition(object subject) => Update(subject);

		public void OnAddBarInLayer(object subject) => Update(subject);

		public void OnLayerStringSetting(object subject) => Update(subject);

		public void OnLoopedBarLayerShapeChange(object subject) => Update(subject);

		public void OnLoopedBarLayerMaterialChange(object subject) => Update(subject);

		/// <summary>
		/// The section takes the change of the given item (there is none to take without an item).
		/// </summary>
		bool Changed(object item)
		{
			if (item == null)
			{
				return false;
			}

			Update(item);
			return true;
		}

		#endregion

		#region Export

		/// <summary>
		/// The defining data of the cross-section (its components and joints), written by the kind
		/// of section.
		/// </summary>
		protected abstract string ExportCssData();

		/// <summary>
		/// The head of the reinforcement blocks: the name of the section, on a line of its own.
		/// </summary>
		static string ReinforcementName(ReinfSectionBase section)
		{
			return section.Name + Environment.NewLine;
		}

		/// <summary>
		/// The older text of the bars. No file shows its lines, so none are made up here.
		/// </summary>
		string _oldBarsFormat()
		{
			throw new NotSupportedException("The older bars format is not available.");
		}

		/// <summary>
		/// Prestressing groups that are not two-way slab meshes (written bar by bar).
		/// </summary>
		static bool IsPrestressGroupOldFormat(IReinfBarsGroupBase group)
		{
			return !(group is IReinfBarsGroupUniformTwoWaySlab);
		}

		/// <summary>
		/// Prestressing groups laid along an edge of a component.
		/// </summary>
		static bool IsPrestressGroupOnCssEdge(IReinfBarsGroupBase group)
		{
			return group.Bars is BarTypePosLayerOnCssEdgeInclCover;
		}

		/// <summary>
		/// The prestressing groups written bar by bar. No file shows their lines, so none are made
		/// up here.
		/// </summary>
		string Export2DPrestressD(IEnumerable<IReinfBarsGroupBase> groups)
		{
			throw new NotSupportedException("The export of prestressing groups is not available.");
		}

		/// <summary>
		/// The prestressing groups laid on a component edge. No file shows their lines, so none are
		/// made up here.
		/// </summary>
		string ExportPrestressLayerOnEdge(IEnumerable<IReinfBarsGroupBase> groups)
		{
			throw new NotSupportedException("The export of prestressing groups on an edge is not available.");
		}

		/// <summary>
		/// The angle of a stirrup's plane in the section. No file shows how it is found, so no
		/// value is made up here.
		/// </summary>
		protected virtual double GetAngle2D(IOneStirrup stirrup)
		{
			throw new NotSupportedException("The angle of a stirrup is not available.");
		}

		/// <summary>
		/// The bar of the given id in any of the groups, null when none has it.
		/// </summary>
		static IReinfBarBase GetBar(IDictionary<int, IReinfBarsGroupBase> groups, int barId)
		{
			return groups?.Values.SelectMany(g => g.ReinfBars).FirstOrDefault(b => b.Id == barId);
		}

		/// <summary>
		/// The half outline of a stirrup with a middle fork. No file shows how the fork is laid, so
		/// no outline is made up here.
		/// </summary>
		static IPolyLine2D GetPolyLineHalfMainWithMiddleFork(ShearReinforcementData shear, IOneStirrup stirrup, bool closeFork)
		{
			throw new NotSupportedException("The outline of a stirrup with a middle fork is not available.");
		}

		/// <summary>
		/// The length of the arc that starts at start.
		/// </summary>
		static double GetArcSegmentLength(CircularArcSegment2D arc, ref Point start)
		{
			return arc.GetLength(ref start);
		}

		/// <summary>
		/// The point of the arc at the relative position param (0 start, 1 end).
		/// </summary>
		static Point GetPositionInArcSegmentParam(CircularArcSegment2D arc, ref Point start, double param)
		{
			Point centre = arc.GetCenter(ref start);
			double radius = arc.GetRadius(ref start);
			double sweep = arc.GetAngle(ref start) * System.Math.PI / 180;
			double dir = arc.IsCounterClockwise(ref start) > 0 ? 1 : -1;
			double a = System.Math.Atan2(start.Y - centre.Y, start.X - centre.X) + dir * param * sweep;
			return new Point(centre.X + radius * System.Math.Cos(a), centre.Y + radius * System.Math.Sin(a));
		}

		#endregion
	}

	/// <summary>
	/// The shear reinforcement of a section: its stirrups by id and its looped shear bars.
	/// </summary>
	public class ShearReinforcementData : Dictionary<int, IOneStirrup>
	{
		public ShearReinforcementData()
		{
			ShearLoopedBars = new List<IShearLoopedBars>();
		}

		public ShearReinforcementData(ShearReinforcementData source) : base(source)
		{
			ShearLoopedBars = new List<IShearLoopedBars>(source.ShearLoopedBars);
		}

		public IList<IShearLoopedBars> ShearLoopedBars { get; }
	}
}
