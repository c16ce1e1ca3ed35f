using GALVENO.Analysis;
using GALVENO.Common;
using GALVENO.Services.Concrete.AnchorageLengths;
using GALVENO.Services.NonConformity;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.SIA;
using System.Collections.Generic;

namespace GALVENO.Services.Concrete.SectionModel.SIA
{
    /// <summary>
    /// Tendon diagram for accidental ultimate situations. Its design strength is scaled by the
    /// accidental tendon-strength coefficient from the setup.
    /// </summary>
    public class MatDiagCreatorTendonUlsAccidentalSIA : MatDiagCreatorBaseSIA, IMatTendonDiagramCreator
    {
        public MatDiagCreatorTendonUlsAccidentalSIA(
            GALVENO.Services.Setup.Concrete.SIA.IConcSetupSIA setup
            )
            : base(setup)
        { }

        public GALVENO.StructModel.Libraries.Material.IStressStrainDiagram GetDiagram(
            GALVENO.StructModel.Libraries.Material.IMaterial material, 
            IInputLoadAnchorageZone data, 
            GALVENO.Common.PlaneDeformation initial, 
            GALVENO.Services.NonConformity.INonConformityInSection nonConformityInSection, 
            TypeOfAnchorageZoneData typeOfAnchorageZoneData
            )
        {
            // The cast gives null for materials that are not SIA prestressing steel, and the
            // CalcFpd call below then throws a NullReferenceException.
            var steelSIA = material as IMatPrestressSteelSIA;
            var Diagram = MatDiagCreatorHelper.GetDiagram();
            Diagram.Material = material;

            // The yield strain is Fpd / E. For example, Fpd = 1400 and E = 195000 give a yield
            // strain of about 0.00718.
            double Fpd = steelSIA.CalcFpd(Setup.CoeffTendonStrength(CombinationType.Accidental));
            
            List<StressStrainPoint> points = new List<StressStrainPoint>(3);
            switch (steelSIA.DiagramType)
            {
                case ReinfDiagramType.Linear:
                    points.Add(new StressStrainPoint(0, 0, StressStrainPointType.Ultimate));
                    // This point ends the elastic branch at the design strength.
                    points.Add(new StressStrainPoint(Fpd / steelSIA.E, Fpd, StressStrainPointType.Ultimate));
                    // The last point sits at the design ultimate strain Epsud with stress Fpk /
                    // GammaS, so the diagram stops at Epsud.
                    points.Add(new StressStrainPoint(steelSIA.Epsud, steelSIA.Fpk / Setup.GammaS, StressStrainPointType.Ultimate));
                    break;
                case ReinfDiagramType.Horizontal:
                    points.Add(new StressStrainPoint(0, 0, StressStrainPointType.Ultimate));
                    points.Add(new StressStrainPoint(Fpd / steelSIA.E, Fpd, StressStrainPointType.Ultimate));
                    // The plateau runs out to a strain of 0.5 so that any strain reached in the
                    // section analysis still finds a stress at Fpd.
                    points.Add(new StressStrainPoint(0.5, Fpd, StressStrainPointType.Ultimate));
                    break;
                default:
                    // Only the linear and horizontal diagram types are supported. Any other type
                    // throws.
                    throw new System.NotImplementedException();
            }

            // Points are added in ascending strain. The diagram receives them in this order.
            Diagram.AddPoints(points.GetEnumerator());
            return Diagram;
        }
    }

    /// <summary>
    /// Tendon diagram for permanent ultimate situations. The tendon-strength coefficient is taken
    /// from the setup for the SLS combination type.
    /// </summary>
    public class MatDiagCreatorTendonUlsPermanentSIA : MatDiagCreatorBaseSIA, IMatTendonDiagramCreator
    {
        public MatDiagCreatorTendonUlsPermanentSIA(
            GALVENO.Services.Setup.Concrete.SIA.IConcSetupSIA setup
            )
            : base(setup)
        { }

        public GALVENO.StructModel.Libraries.Material.IStressStrainDiagram GetDiagram(
            GALVENO.StructModel.Libraries.Material.IMaterial material, 
            IInputLoadAnchorageZone data, 
            GALVENO.Common.PlaneDeformation initial, 
            GALVENO.Services.NonConformity.INonConformityInSection nonConformityInSection, 
            TypeOfAnchorageZoneData typeOfAnchorageZoneData
            )
        {
            var steelSIA = material as IMatPrestressSteelSIA;
            var Diagram = MatDiagCreatorHelper.GetDiagram();
            Diagram.Material = material;

            double Fpd = steelSIA.CalcFpd(Setup.CoeffTendonStrength(CombinationType.SLS));
            
            List<StressStrainPoint> points = new List<StressStrainPoint>(3);
            switch (steelSIA.DiagramType)
            {
                case ReinfDiagramType.Linear:
                    points.Add(new StressStrainPoint(0, 0, StressStrainPointType.Ultimate));
                    points.Add(new StressStrainPoint(Fpd / steelSIA.E, Fpd, StressStrainPointType.Ultimate));
                    points.Add(new StressStrainPoint(steelSIA.Epsud, steelSIA.Fpk / Setup.GammaS, StressStrainPointType.Ultimate));
                    break;
                case ReinfDiagramType.Horizontal:
                    points.Add(new StressStrainPoint(0, 0, StressStrainPointType.Ultimate));
                    points.Add(new StressStrainPoint(Fpd / steelSIA.E, Fpd, StressStrainPointType.Ultimate));
                    points.Add(new StressStrainPoint(0.5, Fpd, StressStrainPointType.Ultimate));
                    break;
                default:
                    throw new System.NotImplementedException();
            }
            Diagram.AddPoints(points.GetEnumerator());
            return Diagram;
        }
    }

    /// <summary>
    /// Tendon diagram for ultimate situations. In an anchorage zone the stress is capped by the
    /// zone's limit at the tendon position.
    /// </summary>
    public class MatDiagCreatorTendonUlsSIA : MatDiagCreatorBaseSIA, IMatTendonDiagramCreator
    {
        public MatDiagCreatorTendonUlsSIA(
            GALVENO.Services.Setup.Concrete.SIA.IConcSetupSIA setup
            )
            : base(setup)
        { }

        public GALVENO.StructModel.Libraries.Material.IStressStrainDiagram GetDiagram(
            GALVENO.StructModel.Libraries.Material.IMaterial material, 
            IInputLoadAnchorageZone data, 
            GALVENO.Common.PlaneDeformation initial, 
            GALVENO.Services.NonConformity.INonConformityInSection nonConformityInSection, 
            TypeOfAnchorageZoneData typeOfAnchorageZoneData
            )
        {
            var steelSIA = material as IMatPrestressSteelSIA;
            var Diagram = MatDiagCreatorHelper.GetDiagram();
            Diagram.Material = material;

            double Fpd = steelSIA.CalcFpd(Setup.CoeffTendonStrength(CombinationType.SLS));

            List<StressStrainPoint> points = new List<StressStrainPoint>(3);

            // With anchorage data, the material diagram type is ignored. The curve rises
            // elastically to the ULS stress limit at this position and then stays flat.
            if (data != null && data.Data != null)
            {
                double limStress = data.Data.GetStressLimitationULS(data.Position);
                // The limit strain comes from the material's modulus, so the elastic slope matches
                // the plain diagram.
                var limStrain = limStress / material.E;
                points.Add(new StressStrainPoint(0, 0, StressStrainPointType.Ultimate));
                points.Add(new StressStrainPoint(limStrain, limStress, StressStrainPointType.Ultimate));
                points.Add(new StressStrainPoint(0.5, limStress, StressStrainPointType.Ultimate));

            }
            else
            {
                // Without anchorage data, the material's own Fpd is used in both branches.
                switch (steelSIA.DiagramType)
                {
                    case ReinfDiagramType.Linear:
                        points.Add(new StressStrainPoint(0, 0, StressStrainPointType.Ultimate));
                        points.Add(new StressStrainPoint(steelSIA.Fpd / steelSIA.E, steelSIA.Fpd, StressStrainPointType.Ultimate));
                        points.Add(new StressStrainPoint(steelSIA.Epsud, steelSIA.Fpk / Setup.GammaS, StressStrainPointType.Ultimate));
                        break;
                    case ReinfDiagramType.Horizontal:
                        points.Add(new StressStrainPoint(0, 0, StressStrainPointType.Ultimate));
                        points.Add(new StressStrainPoint(steelSIA.Fpd / steelSIA.E, steelSIA.Fpd, StressStrainPointType.Ultimate));
                        points.Add(new StressStrainPoint(0.5, steelSIA.Fpd, StressStrainPointType.Ultimate));

                        break;
                    default:
                        throw new System.NotImplementedException();
                }
            }
            Diagram.AddPoints(points.GetEnumerator());
            return Diagram;
        }
    }

    /// <summary>
    /// Purely elastic reinforcement with no yield limit, symmetric in tension and compression.
    /// </summary>
    public class MatDiagReinfLinearCreatorSIA : MatDiagCreatorBaseSIA, IMatDiagramCreator
    {
        public MatDiagReinfLinearCreatorSIA(
            GALVENO.Services.Setup.Concrete.SIA.IConcSetupSIA setup
            )
            : base(setup)
        { }

        public GALVENO.StructModel.Libraries.Material.IStressStrainDiagram GetDiagram(
            GALVENO.StructModel.Libraries.Material.IMaterial material,
            double? temperature = null
            )
        {
            var reinfSIA = material as IMatReinforcementSIA;
            var Diagram = MatDiagCreatorHelper.GetDiagram();
            Diagram.Material = material;
            double E = reinfSIA.E;

            if (E.IsZero(reinfSIA.E)) return Diagram;

            List<StressStrainPoint> points = new List<StressStrainPoint>(3);

            // The end points at strains of ±0.5 keep the line defined over any strain the analysis
            // can produce.
            points.Add(new StressStrainPoint(-0.5, -0.5 * E, StressStrainPointType.Ultimate));
            points.Add(new StressStrainPoint(0, 0, StressStrainPointType.Ultimate));
            points.Add(new StressStrainPoint(0.5, 0.5 * E, StressStrainPointType.Ultimate));

            Diagram.AddPoints(points.GetEnumerator());

            return Diagram;
        }
    }
}
