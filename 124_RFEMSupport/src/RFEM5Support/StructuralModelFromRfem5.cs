using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using AnalysisModel;
using GALVENO.StructModel;
using StructuralModelTools.Creator;
using SyneLin.OpenModel.Message;
using H = Zennefen.RFEM5;
using Om = SyneLin.OpenModel;

namespace RFEM5Support
{
    /// <summary>
    /// Fills the structural model from the host's model: the members taken (see
    /// <see cref="TypeOfSelectedObject"/>) with the nodes of their lines, one element per straight
    /// piece of a line, their cross-sections (rolled I sections from the host's section database)
    /// and steel materials (from its material database), and the host's load cases; then builds the
    /// analysis model on them (<see cref="AnalysisModelFromRfem5"/>) and, when results are asked
    /// for, writes the host's member results into its result files (<see cref="ResultsFromRfem5"/>); the load combinations as
    /// linear combinations of the load cases. Items keep the host's numbers
    /// (members, nodes, load cases, combinations); cross-sections and materials get the project's ids of the
    /// conversion table. The global Z axis of the host points down unless the model says otherwise:
    /// Y and Z are turned (<see cref="GlobalCoordSysCoeff"/>).
    /// </summary>
    public class StructuralModelFromRfem5
    {
        private unsafe RFEM5.IModel* rfemModel;
        private readonly Rfem5Link link;
        private readonly bool tdOnly;
        private string currentLang;
        private ConversionTable myConversionTableData = new ConversionTable();
        private GlobalCoordSysCoeff globalCoordSysCoeff = new GlobalCoordSysCoeff();
        private readonly IDictionary<int, double> mapMemberLength = new Dictionary<int, double>();

        /// <summary>
        /// Set by the import into the connection project (086); no step of this conversion depends
        /// on it.
        /// </summary>
        public bool PrideZaBIM_CCM;

        /// <summary>
        /// What the last conversion reported (items left out).
        /// </summary>
        public OpenMessages Messages { get; private set; }

        public StructuralModelFromRfem5()
            : this(false)
        {
        }

        public StructuralModelFromRfem5(bool forTDOnly)
        {
            this.tdOnly = forTDOnly;
        }

        internal unsafe StructuralModelFromRfem5(Rfem5Link link, RFEM5.IModel* rfemModel)
            : this(false)
        {
            this.link = link;
            this.rfemModel = rfemModel;
        }

        public ConversionTable ConversionTableData
        {
            get { return myConversionTableData; }
            set { myConversionTableData = value; }
        }

        /// <summary>
        /// The language the caller works in (kept; the names the conversion gives are the host's).
        /// </summary>
        public void SetCurrentLang(string currLang)
        {
            currentLang = currLang;
        }

        /// <summary>
        /// The lengths of the host's members converted last, by member number.
        /// </summary>
        public IDictionary<int, double> MemberLengths
        {
            get { return mapMemberLength; }
        }

        /// <summary>
        /// Converts the host's active model (or the model of the link that made this converter).
        /// </summary>
        public unsafe void UpdateStructuralModel(IStructuralModel structuralModel, IAnalysisModel analysisModel, TypeOfSelectedObject typeOfSelectedObject,
            IList<int> selectedObjects, IList<int> extraNodes, bool internalForces, bool deformations, ref IntPtr ownerWindow)
        {
            H.IModel model = rfemModel != null ? RFEM5.IModel.GetObject(rfemModel) : GetActiveModel();
            Convert(model, structuralModel, analysisModel, typeOfSelectedObject, selectedObjects, extraNodes, internalForces, deformations);
        }

        /// <summary>
        /// Opens the model file in the host and converts it.
        /// </summary>
        public unsafe void UpdateStructuralModelFromFile(string fileName, IStructuralModel structuralModel, IAnalysisModel analysisModel, TypeOfSelectedObject typeOfSelectedObject,
            IList<int> selectedObjects, IList<int> extraNodes, bool internalForces, bool deformations, ref IntPtr ownerWindow)
        {
            H.IApplication application = Rfem5Link.GetApplication();
            if (application == null)
            {
                throw new InvalidOperationException("RFEM is not running.");
            }
            Convert(application.OpenModel(fileName), structuralModel, analysisModel, typeOfSelectedObject, selectedObjects, extraNodes, internalForces, deformations);
        }

        private static H.IModel GetActiveModel()
        {
            H.IApplication application = Rfem5Link.GetApplication();
            if (application == null)
            {
                throw new InvalidOperationException("RFEM is not running.");
            }
            return application.GetActiveModel();
        }

        private unsafe void Convert(H.IModel model, IStructuralModel structuralModel, IAnalysisModel analysisModel, TypeOfSelectedObject typeOfSelectedObject,
            IList<int> selectedObjects, IList<int> extraNodes, bool internalForces, bool deformations)
        {
            globalCoordSysCoeff = new GlobalCoordSysCoeff();
            if (model.GetGlobalZAxisOrientation() == H.OrientationType.Downward)
            {
                globalCoordSysCoeff.SetDownwardZ();
            }

            H.IModelData data = model.GetModelData();
            ISet<int> memberNos = new HashSet<int>(GetMemberNumbers(data, typeOfSelectedObject, selectedObjects));
            IDictionary<int, H.Node> nodes = data.GetNodes().ToDictionary(n => n.No);
            IDictionary<int, H.Line> lines = data.GetLines().ToDictionary(l => l.No);
            IList<H.Member> members = data.GetMembers().Where(m => memberNos.Contains(m.No)).ToList();

            var openModel = new Om.OpenModel();
            var points = new Dictionary<int, Om.Geometry3D.Point3D>();
            var crossSections = new Dictionary<int, Om.CrossSection.CrossSection>();
            var materials = new Dictionary<int, Om.Material.Material>();
            mapMemberLength.Clear();
            leftOut.Clear();
            int segmentId = 0;
            foreach (H.Member member in members)
            {
                H.Line line;
                if (!lines.TryGetValue(member.LineNo, out line))
                {
                    continue;
                }
                Om.CrossSection.CrossSection css = GetCrossSection(data, member.StartCrossSectionNo, openModel, crossSections, materials);
                if (css == null)
                {
                    continue;
                }
                // A tapered member: its element runs from the start section to the end section.
                Om.CrossSection.CrossSection cssEnd = css;
                if (member.EndCrossSectionNo != member.StartCrossSectionNo)
                {
                    cssEnd = GetCrossSection(data, member.EndCrossSectionNo, openModel, crossSections, materials);
                    if (cssEnd == null)
                    {
                        continue;
                    }
                    if (ParseID(line.NodeList).Count != 2)
                    {
                        ReportLeftOut("Member " + member.No.ToString(CultureInfo.InvariantCulture) + " is tapered on a line of more than one piece: it is left out");
                        continue;
                    }
                }

                var member1D = new Om.Model.Member1D
                {
                    Id = member.No,
                    Name = string.IsNullOrEmpty(member.ID) ? member.No.ToString(CultureInfo.InvariantCulture) : member.ID,
                    Member1DType = member.Type == H.MemberType.Truss ? Om.Model.Member1DType.Truss : Om.Model.Member1DType.Beam,
                };
                IList<int> lineNodes = ParseID(line.NodeList);
                for (int i = 0; i + 1 < lineNodes.Count; i++)
                {
                    segmentId++;
                    var segment = new Om.Geometry3D.LineSegment3D
                    {
                        Id = segmentId,
                        StartPoint = new Om.ReferenceElement(GetPoint(nodes, lineNodes[i], openModel, points)),
                        EndPoint = new Om.ReferenceElement(GetPoint(nodes, lineNodes[i + 1], openModel, points)),
                    };
                    openModel.LineSegment3D.Add(segment);
                    var element = new Om.Model.Element1D
                    {
                        Id = segmentId,
                        Name = member1D.Name + "_" + (i + 1).ToString(CultureInfo.InvariantCulture),
                        Segment = new Om.ReferenceElement(segment),
                        RotationRx = member.Rotation.Angle,
                        CrossSectionBegin = new Om.ReferenceElement(css),
                        CrossSectionEnd = new Om.ReferenceElement(cssEnd),
                    };
                    openModel.Element1D.Add(element);
                    member1D.Elements1D.Add(new Om.ReferenceElement(element));
                }
                openModel.Member1D.Add(member1D);
                mapMemberLength[member.No] = line.Length;
            }

            if (extraNodes != null)
            {
                foreach (int no in extraNodes.Where(nodes.ContainsKey))
                {
                    GetPoint(nodes, no, openModel, points);
                }
            }

            if (!tdOnly)
            {
                foreach (H.LoadCase loadCase in model.GetLoads().GetLoadCases())
                {
                    openModel.LoadCase.Add(new Om.Loading.LoadCase
                    {
                        Id = loadCase.Loading.No,
                        Name = string.IsNullOrEmpty(loadCase.ID) ? "LC" + loadCase.Loading.No.ToString(CultureInfo.InvariantCulture) : loadCase.ID,
                        Description = loadCase.Description,
                        LoadType = GetLoadType(loadCase.ActionCategory),
                        Type = GetLoadSubType(loadCase.ActionCategory),
                    });
                }
            }

            OpenMessages messages;
            new StructuralModelCreator().Create(structuralModel, openModel, out messages);
            Messages = messages;
            if (!tdOnly)
            {
                AddLoadCombinations(model.GetLoads().GetLoadCombinations(), structuralModel);
            }
            // Dangerous combinations are cleared: they may refer to load cases just replaced.
            structuralModel.GetDangerousCombiProvider().Clear();

            if (analysisModel != null)
            {
                RFEM5.IModel* pointer = RFEM5.IModel.Attach(model);
                try
                {
                    using (var analysisModelFromRfem = new AnalysisModelFromRfem5(pointer, structuralModel, analysisModel))
                    {
                        analysisModelFromRfem.LoadAnalysisModel();
                    }
                    if (internalForces || deformations)
                    {
                        new ResultsFromRfem5(pointer, structuralModel, analysisModel, mapMemberLength).LoadResults(null, null, internalForces, deformations);
                    }
                }
                finally
                {
                    RFEM5.IModel.Release(pointer);
                }
            }
        }

        private IList<int> GetMemberNumbers(H.IModelData data, TypeOfSelectedObject typeOfSelectedObject, IList<int> selectedObjects)
        {
            switch (typeOfSelectedObject)
            {
                case TypeOfSelectedObject.MEMBERS:
                    return selectedObjects ?? new List<int>();
                case TypeOfSelectedObject.ImportSelected:
                    if (link != null && link.ImportItems != null)
                    {
                        return data.GetMembers().Select(m => m.No).Where(link.ImportItems.ImportMember1DAvailable).ToList();
                    }
                    return Rfem5Link.GetSelectedMemberNumbers(data);
                default:
                    return Rfem5Link.GetSelectedMemberNumbers(data);
            }
        }

        private Om.Geometry3D.Point3D GetPoint(IDictionary<int, H.Node> nodes, int no, Om.OpenModel openModel, IDictionary<int, Om.Geometry3D.Point3D> points)
        {
            Om.Geometry3D.Point3D point;
            if (!points.TryGetValue(no, out point))
            {
                H.Node node = nodes[no];
                point = new Om.Geometry3D.Point3D
                {
                    Id = no,
                    Name = no.ToString(CultureInfo.InvariantCulture),
                    X = node.X,
                    Y = globalCoordSysCoeff.UpdateValueY(node.Y),
                    Z = globalCoordSysCoeff.UpdateValueZ(node.Z),
                };
                points.Add(no, point);
                openModel.Point3D.Add(point);
            }
            return point;
        }

        /// <summary>
        /// The cross-section of the host's number, converted once: a rolled I (IPE, HE, HEA, HEB,
        /// HEM) from the dimensions of the host's section database, of its material. Another shape
        /// is reported and its members are left out.
        /// </summary>
        private Om.CrossSection.CrossSection GetCrossSection(H.IModelData data, int no, Om.OpenModel openModel,
            IDictionary<int, Om.CrossSection.CrossSection> crossSections, IDictionary<int, Om.Material.Material> materials)
        {
            Om.CrossSection.CrossSection result;
            if (crossSections.TryGetValue(no, out result))
            {
                return result;
            }

            H.ICrossSection hostCss = data.GetCrossSection(no, H.ItemAt.AtNo);
            H.CrossSection css = hostCss.GetData();
            string name = (css.Description ?? string.Empty).Trim();
            string upper = name.ToUpperInvariant();
            Om.Material.Material material = GetMaterial(data, css.MaterialNo, openModel, materials);
            var database = hostCss.GetDatabaseCrossSection() as Zennefen.RFEM3.IrfCrossSectionDB;
            if (material != null && database != null && (upper.StartsWith("IPE") || upper.StartsWith("HE")))
            {
                var parameter = new Om.CrossSection.CrossSectionParameter
                {
                    Id = myConversionTableData.TableCrossSection.MapId(no),
                    Name = name,
                    Material = new Om.ReferenceElement(material),
                    CrossSectionRotation = css.Rotation,
                };
                Om.CrossSection.CrossSectionFactory.FillRolledI(parameter,
                    database.rfGetProperty(Zennefen.RFEM3.DB_CRSC_PROPERTY_ID.CRSC_PROP_b),
                    database.rfGetProperty(Zennefen.RFEM3.DB_CRSC_PROPERTY_ID.CRSC_PROP_h),
                    database.rfGetProperty(Zennefen.RFEM3.DB_CRSC_PROPERTY_ID.CRSC_PROP_t_w),
                    database.rfGetProperty(Zennefen.RFEM3.DB_CRSC_PROPERTY_ID.CRSC_PROP_t_f),
                    database.rfGetProperty(Zennefen.RFEM3.DB_CRSC_PROPERTY_ID.CRSC_PROP_r), 0, 0);
                result = parameter;
                openModel.CrossSection.Add(parameter);
            }
            else
            {
                ReportLeftOut("Cross-section " + no.ToString(CultureInfo.InvariantCulture) + " \"" + name + "\" is not a rolled I section of steel: its members are left out");
            }
            crossSections[no] = result;
            return result;
        }

        /// <summary>
        /// The steel material of the host's number, converted once, with its strengths from the
        /// host's material database (fyk and fuk, and the second thickness range's fyk_2 and fuk_2).
        /// </summary>
        private Om.Material.Material GetMaterial(H.IModelData data, int no, Om.OpenModel openModel, IDictionary<int, Om.Material.Material> materials)
        {
            Om.Material.Material result;
            if (materials.TryGetValue(no, out result))
            {
                return result;
            }

            H.IMaterial hostMaterial = data.GetMaterial(no, H.ItemAt.AtNo);
            H.Material material = hostMaterial.GetData();
            var database = hostMaterial.GetDatabaseMaterial() as Zennefen.RFEM3.IrfMaterialDB;
            if (database != null && (material.TextID ?? string.Empty).IndexOf("STEEL", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                var steel = new Om.Material.MatSteelEc2
                {
                    Id = myConversionTableData.TableMaterials.MapId(no),
                    Name = material.Description,
                    E = material.ElasticityModulus,
                    G = material.ShearModulus,
                    Poisson = material.PoissonRatio,
                    UnitMass = material.SpecificWeight / 9.81,
                    ThermalExpansion = material.ThermalExpansion,
                    fy = database.rfGetProperty(Zennefen.RFEM3.DB_MAT_PROPERTY.MAT_PROP_fyk),
                    fu = database.rfGetProperty(Zennefen.RFEM3.DB_MAT_PROPERTY.MAT_PROP_fuk),
                    fy40 = database.rfGetProperty(Zennefen.RFEM3.DB_MAT_PROPERTY.MAT_PROP_fyk_2),
                    fu40 = database.rfGetProperty(Zennefen.RFEM3.DB_MAT_PROPERTY.MAT_PROP_fuk_2),
                };
                result = steel;
                openModel.MatSteel.Add(steel);
            }
            else
            {
                ReportLeftOut("Material " + no.ToString(CultureInfo.InvariantCulture) + " \"" + material.Description + "\" is not a steel of the material database: its sections are left out");
            }
            materials[no] = result;
            return result;
        }

        private readonly List<string> leftOut = new List<string>();

        /// <summary>
        /// The items of the host's model left out of the last conversion, with the reason.
        /// </summary>
        public IList<string> LeftOut
        {
            get { return leftOut; }
        }

        private void ReportLeftOut(string text)
        {
            leftOut.Add(text);
        }

        private static Om.Loading.LoadCaseType GetLoadType(H.ActionCategoryType category)
        {
            switch (category)
            {
                case H.ActionCategoryType.Permanent:
                case H.ActionCategoryType.Prestress:
                    return Om.Loading.LoadCaseType.Permanent;
                case H.ActionCategoryType.Accidental:
                case H.ActionCategoryType.Earthquake:
                    return Om.Loading.LoadCaseType.Accidental;
                default:
                    return Om.Loading.LoadCaseType.Variable;
            }
        }

        /// <summary>
        /// The host's load combinations as linear combinations of the model's load cases, each its
        /// host number: the terms of the definition ("1.35*LC1 + 1.5*LC2", a load case without a
        /// factor counts once; terms of other combinations and of load cases the model lacks are
        /// left out), the kind of combination by its design situation.
        /// </summary>
        private static void AddLoadCombinations(IEnumerable<H.LoadCombination> combinations, IStructuralModel structuralModel)
        {
            var loadCases = structuralModel.ContainerStorage.GetContainer<GALVENO.StructModel.Loading.ILoadCase>();
            var combis = structuralModel.ContainerStorage.GetContainer<GALVENO.StructModel.Loading.ICombiInput>();
            var term = new System.Text.RegularExpressions.Regex(@"^\s*(?:([0-9]+(?:\.[0-9]+)?)\s*\*\s*)?LC([0-9]+)\b");
            foreach (H.LoadCombination combination in combinations)
            {
                var combi = new GALVENO.StructModel.Loading.CombiInputEC
                {
                    Name = string.IsNullOrEmpty(combination.ID) ? "CO" + combination.Loading.No.ToString(CultureInfo.InvariantCulture) : combination.ID,
                    Description = combination.Description,
                    TypeLinear_Envelope = GALVENO.StructModel.Loading.TypeLinEnv.Linear,
                    TypeCombiEC = GetCombiType(combination.DesignSituation),
                    TypeOfCombination = 1,
                };
                foreach (string part in (combination.Definition ?? string.Empty).Split('+'))
                {
                    var match = term.Match(part);
                    GALVENO.StructModel.Loading.ILoadCase loadCase;
                    if (match.Success && loadCases.GetElements().TryGetValue(int.Parse(match.Groups[2].Value, CultureInfo.InvariantCulture), out loadCase))
                    {
                        double coeff = match.Groups[1].Success ? double.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture) : 1.0;
                        combi.Items.Add(new GALVENO.StructModel.Loading.CombiItem(loadCase, coeff));
                    }
                }
                combis.AddWithId(combi, combination.Loading.No);
            }
        }

        private static GALVENO.StructModel.TypeOfCombi_EC GetCombiType(H.DesignSituationType designSituation)
        {
            switch (designSituation)
            {
                case H.DesignSituationType.SlsCharacteristic:
                    return GALVENO.StructModel.TypeOfCombi_EC.SLS_Characteristic;
                case H.DesignSituationType.SlsFrequent:
                    return GALVENO.StructModel.TypeOfCombi_EC.SLS_Frequent;
                case H.DesignSituationType.SlsQuasiPermanent:
                    return GALVENO.StructModel.TypeOfCombi_EC.SLS_QuasiPermanent;
            }
            string name = designSituation.ToString();
            if (name.Contains("Accidental"))
            {
                return GALVENO.StructModel.TypeOfCombi_EC.EC0_Accidental;
            }
            if (name.Contains("Seismic"))
            {
                return GALVENO.StructModel.TypeOfCombi_EC.EC0_Seismic;
            }
            return GALVENO.StructModel.TypeOfCombi_EC.EC0_STR_EQU;
        }

        private static Om.Loading.LoadCaseSubType GetLoadSubType(H.ActionCategoryType category)
        {
            switch (category)
            {
                case H.ActionCategoryType.Prestress:
                    return Om.Loading.LoadCaseSubType.PermanentPrestress;
                case H.ActionCategoryType.Imposed:
                    return Om.Loading.LoadCaseSubType.Imposed;
                case H.ActionCategoryType.SnowIce:
                    return Om.Loading.LoadCaseSubType.Snow;
                case H.ActionCategoryType.Wind:
                    return Om.Loading.LoadCaseSubType.Wind;
                default:
                    return Om.Loading.LoadCaseSubType.General;
            }
        }

        /// <summary>
        /// The numbers of a list of the host ("1,3-5,8" gives 1, 3, 4, 5, 8).
        /// </summary>
        public IList<int> ParseID(string str)
        {
            var result = new List<int>();
            foreach (string part in (str ?? string.Empty).Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int dash = part.IndexOf('-', 1);
                if (dash > 0)
                {
                    int from = int.Parse(part.Substring(0, dash), CultureInfo.InvariantCulture);
                    int to = int.Parse(part.Substring(dash + 1), CultureInfo.InvariantCulture);
                    for (int i = from; i <= to; i++)
                    {
                        result.Add(i);
                    }
                }
                else
                {
                    result.Add(int.Parse(part, CultureInfo.InvariantCulture));
                }
            }
            return result;
        }
    }
}
