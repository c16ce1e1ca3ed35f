/*
 * Turns structural 1D members into finite elements for nonlinear analysis and sets the nonlinear
 * solver parameters. GetPossitionOfReinforcement maps interior check-zone positions of compound
 * check members onto relative positions on element line segments. Both SetNelParams overloads
 * replace the model's solver record with one Nlparm6 for a subcase. The two FEM builders cut each
 * structural element between consecutive nodes, add hinge nodes where needed, choose a physical
 * type from the reinforced section at the piece's midpoint, and set eccentricity and local axes.
 * Both builders number new elements from the shared counter lastElemen1DId, which
 * AddFemElements1DNLA resets to originElemen1DId.
 */
using GALVENO;
using AnalysisModel;
using GALVENO.Common.CheckMember;
using GALVENO.DataModel;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using GALVENO.ProjectData;
using GALVENO.Services.Common;
using GALVENO.Services.Concrete.ReinforcedSection;
using GALVENO.StructModel;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Structure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace AnalysisModelCreator
{
    public partial class StructuralAnalysisDispatch
    {
        /// <summary>
        /// finds relative position of reinforcement on corresponding 1D elements.
        /// </summary>
        /// <param name="structuralModel"></param>
        /// <returns>For element positions of reinforcement. 1D element is Tekla entity beam element.</returns>
        private IDictionary<ISegment3D, IList<BindedPointPosition>> GetPossitionOfReinforcement(IStructuralModel structuralModel)
        {
            // Keyed by element line segment; each list gathers the distinct relative positions on
            // that segment where an interior check zone falls.
            IDictionary<ISegment3D, IList<BindedPointPosition>> result =
                new Dictionary<ISegment3D, IList<BindedPointPosition>>();

            // Mapper cache per design member, cleared after each compound check member because
            // every mapper is built against that group's leading member.
            IDictionary<IDesignMember, DesignMemberCheckMemberMapper> mapForBeams = new Dictionary<IDesignMember, DesignMemberCheckMemberMapper>();

            // Only compound 1D check members contribute; every other check member is skipped.
            foreach (ICheckMember cm in structuralModel.ContainerStorage.GetContainer<ICheckMember>().GetElements().Values)
            {
                ICompoundCheckMember1D compoudnGroup = cm as ICompoundCheckMember1D;

                if (compoudnGroup == null)
                {
                    continue;
                }

                // The group's leading member is the reference for all zone positions in this
                // group, so each child mapper gets it as the validator.
                DesignMemberWrapper validator = new DesignMemberWrapper(compoudnGroup.Validator.LeadingMember as IDesignMember);

                foreach (CheckZoneOnDesignMember1D zone in compoudnGroup.Zones.OfType<CheckZoneOnDesignMember1D>())
                {
                    double zonePosistion = zone.RelativePosition;

                    // Zones at the very start or end (0 or 1) are skipped, so only interior zone
                    // positions produce bindings.
                    if (zonePosistion.IsZero() || zonePosistion.IsEqual(1))
                    {
                        continue;
                    }

                    foreach (IDesignMember cgm in compoudnGroup.GroupMembers.OfType<IDesignMember>())
                    {
                        DesignMemberCheckMemberMapper mapperForChildMember;
                        if (!mapForBeams.TryGetValue(cgm, out mapperForChildMember))
                        {
                            DesignMemberWrapper cgmWrapper = new DesignMemberWrapper(cgm);
                            mapperForChildMember = new DesignMemberCheckMemberMapper(structuralModel, validator, cgmWrapper);
                            mapForBeams.Add(cgm, mapperForChildMember);
                        }

                        // The mapper converts the zone position, given along the leading member,
                        // into a relative position on this child design member.
                        double memRelPos = mapperForChildMember.MemberPosition(zonePosistion, true, true);

                        double relPosOnMemberElements = 0, relPosOnMatElements = 0;
                        // Resolves the 1D member lying at that position, with the position on it
                        // returned through the ref arguments.
                        IMember1D member1D = mapperForChildMember.DesignMember.GetMember1D(memRelPos, true, true, ref relPosOnMemberElements, ref relPosOnMatElements);

                        double relPosElement = 0;
                        // Then resolves the element on that member, giving relPosElement, the
                        // position relative to that element's line segment.
                        IElement1D el1D = mapperForChildMember.DesignMember.GetElementOnMember1D(member1D, relPosOnMemberElements, true, true, ref relPosElement, ref relPosOnMatElements);

                        // A position that lands on no element adds nothing.
                        if (el1D == null)
                        {
                            continue;
                        }

                        IList<BindedPointPosition> reinfBindings;
                        if (!result.TryGetValue(el1D.LineSegment, out reinfBindings))
                        {
                            reinfBindings = new List<BindedPointPosition>();
                            result.Add(el1D.LineSegment, reinfBindings);
                        }

                        // Several zones or child members can resolve to the same point on a
                        // segment; the IsEqual check keeps one binding per position.
                        if (!reinfBindings.Any(b => b.Position.IsEqual(relPosElement)))
                        {
                            reinfBindings.Add(new BindedPointPosition(relPosElement, null));
                        }
                    }
                }

                // Emptied here so the next group builds fresh mappers against its own leading
                // member.
                mapForBeams.Clear();
            }

            return result;
        }

        /// <summary>
        /// Builds the solver record from the full model setup, taking CheckShape from it and
        /// leaving Excon at its default.
        /// </summary>
        private void SetNelParams(IAnalysisModel analysisModel, IAnalysisModelSetup modelCreationParam, int subCaseId)
        {
            Nlparm6 nlparams = new Nlparm6();

            // setup ID called subcase reference.
            nlparams.ID = subCaseId;

            nlparams.NLAcalculation = true;
            nlparams.NumIn = modelCreationParam.SetupNLA.NumIncrement;
            nlparams.Mbis = modelCreationParam.SetupNLA.MaxNumLoadStepBisection;

            // vrati kriterium konvergence na norma displacementu misto rezidualu
            nlparams.Ucrit = false;

            nlparams.ArcLength = modelCreationParam.SetupNLA.ArcLengthMethod;

            nlparams.CheckShape = modelCreationParam.SetupNLA.CheckShape;

            // max number of bisection is not sufficient in some cases for tension stiffning then raise the number
            // if during the calculation solution diverges for 3 times => *Exception: Tension stiffening failed too many times corresponding on one solution
            // so give it chance for adapting to change
            // input param 10, 10, 10
            if (modelCreationParam.SetupNLA.IncludingTA)
            {
                // Without tension stiffening, Miter and Mdiv keep the values the Nlparm6
                // constructor gives them.
                nlparams.Miter = 25;
                nlparams.Mdiv = 5;
            }

            // Clearing first leaves exactly one record in the model, so a repeated call replaces
            // the previous subcase's settings.
            analysisModel.NlParm6s.Clear();

            analysisModel.NlParm6s.Add(nlparams);
        }

        /// <summary>
        /// Public variant that takes the NLA setup directly. It does not set CheckShape, and
        /// lastResOnly controls Excon.
        /// </summary>
        public void SetNelParams(IAnalysisModel analysisModel, IAnalysisModelSetupNLA setupNLA, int subCaseId, bool lastResOnly = false)
        {
            Nlparm6 nlparams = new Nlparm6();

            // setup ID called subcase reference.
            nlparams.ID = subCaseId;

            nlparams.NLAcalculation = true;
            nlparams.NumIn = setupNLA.NumIncrement;
            nlparams.Mbis = setupNLA.MaxNumLoadStepBisection;

            // Unlike the private overload, this sets Ucrit to true.
            nlparams.Ucrit = true;

            nlparams.ArcLength = setupNLA.ArcLengthMethod;

            // If no results are required, the user result files are annulled. => saves space.
            nlparams.Excon = !lastResOnly;

            // max number of bisection is not sufficient in some cases for tension stiffning then raise the number
            // if during the calculation solution diverges for 3 times => *Exception: Tension stiffening failed too many times corresponding on one solution
            // so give it chance for adapting to change
            // input param 10, 10, 10
            if (setupNLA.IncludingTA)
            {
                nlparams.Miter = 25;
                nlparams.Mdiv = 5;
            }

            analysisModel.NlParm6s.Clear();

            analysisModel.NlParm6s.Add(nlparams);
        }

        /// <summary>
        /// Entry point for all 1D members of the structural model. It only prepares the element-id
        /// origin and the imperfection list, then delegates.
        /// </summary>
        private void AddFemElements1DNLA(AnalysisModelK2 analysisModel, IStructuralModel structuralModel, IDictionary<PhysicalTypeKey, PhysicalType1DComp> mapPhysicalTypes, MaterialsWrapper materials, bool includeShearAndTorsion, double strutAngle, double beta, IAppSettings appSettings,
            bool withoutDescendingBranch, ref IDictionary<int, Tuple<TensionStiffeningInputParametrContainer, TensionStiffeningInputParametrContainer>> mapTensionStiffeningParameter, bool calculateWithTensionStiffening)

        {
            // With no 2D elements the numbering starts at 1. Otherwise originElemen1DId keeps
            // whatever value it already holds.
            if (analysisModel.FemElements2D.Count == 0)
            {
                // all nodes are in common
                originElemen1DId = 1;
            }

            IContainer<IMember1D> member1Ds = structuralModel.ContainerStorage.GetContainer<IMember1D>();
            IEnumerable<IInitialImperfectionOfPoint> initialImperfections = null;
            // Imperfections are read only when geometric nonlinearity is on and the container
            // exists; otherwise null is passed, and the builder treats that the same as an empty
            // list.
            if (analysisModel.NlnGeom && structuralModel.ContainerStorage.IsContainer<IInitialImperfectionOfPoint>())
            {
                initialImperfections = structuralModel.ContainerStorage.GetContainer<IInitialImperfectionOfPoint>().GetElements().Values;
            }

            AddFemElements1DNLA(analysisModel, member1Ds, structuralModel, initialImperfections, mapPhysicalTypes, materials,
                includeShearAndTorsion, strutAngle, beta, appSettings, withoutDescendingBranch, ref mapTensionStiffeningParameter, calculateWithTensionStiffening);
        }

        /// <summary>
        /// For every element of every member, it creates one FEM element per consecutive node pair
        /// lying on the element, records them in MapStructuralElem1D and advances lastElemen1DId.
        /// </summary>
        private void AddFemElements1DNLA(AnalysisModelK2 analysisModel, IEnumerable<IMember1D> members,
            IStructuralModel structuralModel, IEnumerable<IInitialImperfectionOfPoint> initialImperfections,
            IDictionary<PhysicalTypeKey, PhysicalType1DComp> mapPhysicalTypes,
            MaterialsWrapper materials, bool includeShearAndTorsion, double strutAngle, double beta, IAppSettings appSettings,
            bool withoutDescendingBranch, ref IDictionary<int, Tuple<TensionStiffeningInputParametrContainer, TensionStiffeningInputParametrContainer>> mapTensionStiffeningParameter, bool calculateWithTensionStiffening)
        {
            // Numbering restarts at the origin on each call and rises by one for every FEM element
            // actually created.
            lastElemen1DId = originElemen1DId;

            // list of all nodes on element
            IList<IPoint3D> nodes = new List<IPoint3D>();

            // Two-level cache (compound check member, then design member) so each mapper is built
            // once for the whole call; unlike GetPossitionOfReinforcement it is never cleared.
            IDictionary<ICompoundCheckMember1D, IDictionary<IDesignMember, DesignMemberCheckMemberMapper>> mapForBeams = new Dictionary<ICompoundCheckMember1D, IDictionary<IDesignMember, DesignMemberCheckMemberMapper>>();

            foreach (IMember1D member in members)
            {
                DesignMemberCheckMemberMapper cmMapper = null;

                // When the member is not part of a design member inside a compound group, cmMapper
                // stays null, and the out values are still passed on to GetReinforcedSection.
                if (BeamDecomposition.GetDesignMeberAndDesignGroup(structuralModel, member, out ICompoundCheckMember1D parentCompoundCM, out IDesignMember parentDm))
                {
                    IDictionary<IDesignMember, DesignMemberCheckMemberMapper> mapperForBeam;

                    if (!mapForBeams.TryGetValue(parentCompoundCM, out mapperForBeam))
                    {
                        mapperForBeam = new Dictionary<IDesignMember, DesignMemberCheckMemberMapper>();
                        mapForBeams.Add(parentCompoundCM, mapperForBeam);
                    }

                    if (!mapperForBeam.TryGetValue(parentDm, out cmMapper))
                    {
                        cmMapper = new DesignMemberCheckMemberMapper(structuralModel, new DesignMemberWrapper(parentCompoundCM.Validator.LeadingMember as IDesignMember), new DesignMemberWrapper(parentDm));
                        mapperForBeam.Add(parentDm, cmMapper);
                    }
                }



                foreach (IElement1D elem1D in member.Elements1D)
                {
                    IElement1D structElem = elem1D;

                    // Elements without line geometry produce no FEM elements and no map entry.
                    if (structElem.LineSegment == null)
                    {
                        continue;
                    }

                    IList<IFemElement1D> femElements = new List<IFemElement1D>();

                    // if it is first elemenent in beam -  not defined prestress loads
                    if (analysisModel.MapLineNodes.ContainsKey(structElem.LineSegment))
                    {
                        // A copy is taken so the nodes.Clear() at the end of the element leaves
                        // the list stored in MapLineNodes intact.
                        nodes = new List<IPoint3D>(analysisModel.MapLineNodes[structElem.LineSegment]);
                    }
                    else
                    {
                        AddNodesGenerated(structElem.LineSegment, analysisModel, nodes, initialImperfections);
                    }

                    // The on-segment tests below use this segment, which
                    // TransformSegmentByInitialImperfection builds from the line and the
                    // imperfections, so relBeg and relEnd are measured along it.
                    ISegment3D elementSegment = TransformSegmentByInitialImperfection(structElem.LineSegment, initialImperfections);

                    // n nodes give at most n-1 FEM elements; with fewer than two nodes none are
                    // created.
                    for (int i = 0; i < nodes.Count - 1; i++)
                    {
                        IFemElement1D fe = new FemElement1D();
                        var nodeBeg = nodes[i];
                        var nodeEnd = nodes[i + 1];

                        // genNodes located on line
                        double relBeg = 0;
                        double relEnd = 0;
                        bool isBeg = GeomOperation.IsPointOnSegment(elementSegment, nodeBeg, ref relBeg, 1e-05, 0.0001, false);
                        bool isEnd = GeomOperation.IsPointOnSegment(elementSegment, nodeEnd, ref relEnd, 1e-05, 0.0001, false);

                        // one of node is not on segment
                        if (!isBeg || !isEnd)
                        {
                            continue;
                        }

                        fe.IdBeginNode = (nodeBeg as IModelItem).Id;
                        fe.IdEndNode = (nodeEnd as IModelItem).Id;

                        //  connection hinge
                        Node beamNode;
                        // The returned ints are discarded; only the yes/no answers decide whether
                        // hinge nodes are made.
                        bool generateHinge = GetHingeBeg(fe.IdBeginNode, structElem, member, out int _);

                        bool generateHingeEnd = GetHingeEnd(fe.IdEndNode, structElem, member, out _);

                        // A hinge gets a new node at the same point. The element attaches to the
                        // new node, and AddHinge1D links the original node to it using the
                        // member's begin-hinge definition.
                        if (generateHinge)
                        {
                            IList<IPoint3D> nN = new List<IPoint3D>();

                            AddNodeGenerated(new Point3D(nodeBeg), analysisModel.Nodes, nN, null);

                            beamNode = nN[0] as Node;

                            fe.IdBeginNode = beamNode.Id;

                            AddHinge1D((nodeBeg as IModelItem).Id, fe.IdBeginNode, member.HingeBegin, analysisModel);
                        }

                        // Same treatment at the end node, using HingeEnd.
                        if (generateHingeEnd)
                        {
                            IList<IPoint3D> nN = new List<IPoint3D>();

                            AddNodeGenerated(new Point3D(nodeEnd), analysisModel.Nodes, nN, null);

                            beamNode = nN[0] as Node;

                            fe.IdEndNode = beamNode.Id;

                            AddHinge1D((nodeEnd as IModelItem).Id, fe.IdEndNode, member.HingeEnd, analysisModel);
                        }

                        // Midpoint of the piece on the segment; for example relBeg 0.2 and relEnd
                        // 0.4 give 0.3. It selects both the thermal part and the reinforced
                        // section.
                        double relCenter = (relBeg + relEnd) * 0.5;

                        ElementPart elemMeshPart = null;
                        // Takes the first thermal part whose Begin..End range contains the
                        // midpoint within 1e-10. It stays null when the map is empty, the element
                        // has no entry, or no part matches.
                        if (materials.ElementThermalMap?.Count > 0 && materials.ElementThermalMap.TryGetValue(structElem, out IList<ElementPart> elemParts))
                        {
                            elemMeshPart = elemParts.FirstOrDefault(el =>
                               el.Begin.IsLesserOrEqual(relCenter, 1e-10) &&
                               el.End.IsGreaterOrEqual(relCenter, 1e-10));
                        }

                        // Reinforced section at the midpoint, resolved through the design member
                        // and group when cmMapper is available.
                        var reinforcedSection = GetReinforcedSection(
                            structuralModel, structElem, relCenter, member, parentCompoundCM, parentDm, cmMapper);

                        // Always null on this path, so FillPhysicalType1DComp receives no second
                        // cross-section here.
                        ICrossSection master1D_Css = null;

                        // Tension-stiffening parameters created for this physical type are
                        // collected into mapTensionStiffeningParameter through the ref argument.
                        PhysicalType1DGeneral type1D = FillPhysicalType1DComp(analysisModel, reinforcedSection, master1D_Css,
                            structuralModel.AnalysisModelSetupData.SetupNLA, mapPhysicalTypes, materials, elemMeshPart,
                            includeShearAndTorsion, strutAngle, null, appSettings, withoutDescendingBranch, ref mapTensionStiffeningParameter, calculateWithTensionStiffening);

                        // volume types will be added to dictionary after volume is checked. Becouse we do not need to add elements not containing concrete.
                        fe.IdPhysicalType1D = type1D.ID;

                        // Local eccentricity is interpolated between the piece's two relative
                        // positions.
                        CalcInterpolatedLocalEccentricity(relBeg, relEnd, structElem, fe);

                        IMatrix44 lcsFemElem;
                        // With imperfections, the node pair is shifted off the original line, so
                        // the axes are built from both the undeformed piece and the shifted piece.
                        if (initialImperfections != null && initialImperfections.Any())
                        {
                            IPoint3D geomNodeOnCss2D1DStart = null;
                            // At relative positions 0 and 1 the segment's own end points are used
                            // instead of computing a point.
                            if (relBeg.IsZero(1e-09))
                            {
                                geomNodeOnCss2D1DStart = structElem.LineSegment.StartPoint;
                            }
                            else
                            {
                                geomNodeOnCss2D1DStart = new Point3D();
                                GeomOperation.GetPointOnSegment(structElem.LineSegment, relBeg, ref geomNodeOnCss2D1DStart);
                            }

                            IPoint3D geomNodeOnCss2D1DEnd = null;
                            if (relEnd.IsEqual(1))
                            {
                                geomNodeOnCss2D1DEnd = structElem.LineSegment.EndPoint;
                            }
                            else
                            {
                                geomNodeOnCss2D1DEnd = new Point3D();
                                GeomOperation.GetPointOnSegment(structElem.LineSegment, relEnd, ref geomNodeOnCss2D1DEnd);
                            }

                            // Axes of the undeformed piece of the original line between the two
                            // computed points.
                            IMatrix44 lcsCss2D1D = LcsFemElementNoEcc(structElem, geomNodeOnCss2D1DStart, geomNodeOnCss2D1DEnd);

                            // Axes of the shifted piece running through the actual nodes.
                            IMatrix44 lcsCss2D1Dtransfromed = LcsFemElementNoEcc(structElem, nodes[i], nodes[i + 1]);

                            // Y comes from the undeformed Z axis and the shifted X axis, and Z
                            // then from X and Y. After normalizing, the element keeps the shifted
                            // direction while its section orientation follows the original axes.
                            Vector3D axesY = lcsCss2D1D.AxisZ * lcsCss2D1Dtransfromed.AxisX;

                            Vector3D axesZ = lcsCss2D1Dtransfromed.AxisX * axesY;

                            lcsFemElem = new Matrix44(nodes[i], lcsCss2D1Dtransfromed.AxisX.Normalize, axesY.Normalize, axesZ.Normalize);
                        }
                        else
                        {
                            lcsFemElem = LcsFemElementNoEcc(structElem, nodes[i], nodes[i + 1]);
                        }

                        // Global eccentricity is computed from the final axes and the two original
                        // node points.
                        CalcGlobalEccentricity(lcsFemElem, fe, nodes[i], nodes[i + 1]);

                        // The element's direction vector stores the local Y axis.
                        fe.DirectionX = lcsFemElem.AxisY.DirectionX;
                        fe.DirectionY = lcsFemElem.AxisY.DirectionY;
                        fe.DirectionZ = lcsFemElem.AxisY.DirectionZ;

                        // Principal direction is set from the cross-section at the element's
                        // beginning, whatever the piece's position along the element.
                        AnalysisModelOperation.SetPrincipleDirrection(fe, lcsFemElem, structElem.CrossSectionBegin, analysisModel.PrincipleAxisActive);

                        // The id is assigned only after all checks pass, so ids stay consecutive
                        // across created elements.
                        fe.ID = lastElemen1DId;

                        analysisModel.FemElements1D.Add(fe);

                        // Length is measured between the original nodes; hinge nodes sit at the
                        // same points, so it is unchanged.
                        fe.Length = GeomOperation.Distance(nodeBeg, nodeEnd);

                        femElements.Add(fe);

                        lastElemen1DId++;
                    }

                    // Every element with geometry gets an entry, even when no node pair produced
                    // an FEM element and the list is empty.
                    int idMember1D = structElem.Id;

                    analysisModel.MapStructuralElem1D.Add(idMember1D, femElements);

                    // clear generated nodes
                    nodes.Clear();
                }
            }
        }

        /// <summary>
        /// Builds FEM elements for one structural element from a given node list. With nla it takes
        /// the section from reinforcement boxes; otherwise it takes a plain cross-section from the
        /// member.
        /// </summary>
        public void AddFemElementsNLA(IAnalysisModel analysisModel, IList<Node> genNodes,
            IElement1D structElem, IMember1D member1D, IEnumerable<IInitialImperfectionOfPoint> initialImperfections,
            IList<ReinfSetionBox> reinfSections, IAnalysisModelSetupNLA setupNLA,
            double dmLength, double posFromStart,
            bool nla, double strutAngle,
            IDictionary<IReinforcedSection, IDictionary<int, double>> mapLongReinfSection, IAppSettings appSettings, bool withoutDescendingBranch, ref IDictionary<int, Tuple<TensionStiffeningInputParametrContainer, TensionStiffeningInputParametrContainer>> mapTensionStiffeningParameter, bool calculateWithTensionStiffening
            )
        {
            IList<IFemElement1D> femElements = new List<IFemElement1D>();

            ISegment3D elementSegment = TransformSegmentByInitialImperfection(structElem.LineSegment, initialImperfections);

            // Length of the transformed segment, used to turn the midpoint into a distance along
            // the design member.
            double elemLength = GeomOperation.GetLength(elementSegment);

            IPoint3D start = structElem.LineSegment.StartPoint;
            IPoint3D end = structElem.LineSegment.EndPoint;

            double startPos = 0;
            double endPos = 0;

            // Relative positions of the element's end points on the member geometry.
            GeomOperation.GetRelativePosition(member1D.Geometry, start, ref startPos, 0.0001);
            GeomOperation.GetRelativePosition(member1D.Geometry, end, ref endPos, 0.0001);

            // Fraction of the member the element covers; for example, ends at 0.25 and 0.75 give
            // 0.5.
            double memberElemLength = endPos - startPos;

            for (int i = 0; i < genNodes.Count - 1; i++)
            {
                IFemElement1D fe = new FemElement1D();
                var nodeBeg = genNodes[i];
                var nodeEnd = genNodes[i + 1];

                // genNodes located on line
                double relBeg = 0;
                double relEnd = 0;
                bool isBeg = GeomOperation.IsPointOnSegment(elementSegment, nodeBeg, ref relBeg, 1e-05, 0.0001, false);
                bool isEnd = GeomOperation.IsPointOnSegment(elementSegment, nodeEnd, ref relEnd, 1e-05, 0.0001, false);

                // one of node is not on segment
                if (!isBeg || !isEnd)
                {
                    continue;
                }

                fe.IdBeginNode = nodeBeg.Id;
                fe.IdEndNode = nodeEnd.Id;

                double relCenter = (relBeg + relEnd) * 0.5;

                ElementPart elemMeshPart = null;
                // Uses the class member nlaMaterials rather than a parameter for the thermal
                // lookup.
                if (nlaMaterials.ElementThermalMap?.Count > 0 && nlaMaterials.ElementThermalMap.TryGetValue(structElem, out IList<ElementPart> elemParts))
                {
                    elemMeshPart = elemParts.FirstOrDefault(el => el.Begin.IsLesserOrEqual(relCenter, 1e-10) && el.End.IsGreaterOrEqual(relCenter, 1e-10));
                }

                if (nla)
                {
                    // Distance along the design member. For example, elemLength 4, relCenter 0.5
                    // and posFromStart 2 give 4, which is then matched against the box ranges.
                    var reinforcedSection = GetReinforcedSection(reinfSections, relCenter * elemLength + posFromStart, dmLength);

                    // Defaults to the element's begin cross-section for both arguments when no box
                    // covers the position.
                    var secondPrincipleCss = structElem.CrossSectionBegin;
                    object reinfCss = structElem.CrossSectionBegin;

                    if (reinforcedSection != null)
                    {
                        reinfCss = reinforcedSection.ReinforcedSection;

                        reinforcedSection.ReinforcedSection.CheckLayersComponentOwner(true, false, true);

                        // A tapered box supplies its master cross-section; any other box supplies
                        // the cross-section of its reinforced section.
                        secondPrincipleCss = reinforcedSection is TaperedReinfSectionBox ? ((TaperedReinfSectionBox)reinforcedSection).MasterCss : reinforcedSection.ReinforcedSection.CrossSection;
                    }

                    // mapPhysicalTypes here is the class member, since this method has no such
                    // parameter.
                    PhysicalType1DGeneral type1D = FillPhysicalType1DComp(analysisModel as AnalysisModelK2, reinfCss, secondPrincipleCss,
                        setupNLA, mapPhysicalTypes, nlaMaterials, elemMeshPart,
                        true, strutAngle, mapLongReinfSection, appSettings, withoutDescendingBranch, ref mapTensionStiffeningParameter, calculateWithTensionStiffening);

                    // volume types will be added to dictionary after volume is checked. Becouse we do not need to add elements not containing concrete.
                    fe.IdPhysicalType1D = type1D.ID;
                }
                else
                {
                    // Midpoint mapped onto the member; for example, with startPos 0.25,
                    // memberElemLength 0.5 and a midpoint of 0.5 the lookup is at 0.5.
                    ICrossSection cs = member1D.GetCrossSectionAtPosition((relBeg + relEnd) * 0.5 * memberElemLength + startPos, true);

                    PhysicalType1DGeneral tpDsgn = FillPhysicalType1D(cs, analysisModel.MapMaterials, analysisModel);

                    // AddPhysicalTypes1D returns the id the element refers to.
                    fe.IdPhysicalType1D = AddPhysicalTypes1D(tpDsgn, analysisModel);
                }

                CalcInterpolatedLocalEccentricity(relBeg, relEnd, structElem, fe);

                IMatrix44 lcsFemElem;
                if (initialImperfections != null && initialImperfections.Any())
                {
                    IPoint3D geomNodeOnCss2D1DStart = null;
                    if (relBeg.IsZero(1e-09))
                    {
                        geomNodeOnCss2D1DStart = structElem.LineSegment.StartPoint;
                    }
                    else
                    {
                        geomNodeOnCss2D1DStart = new Point3D();
                        GeomOperation.GetPointOnSegment(structElem.LineSegment, relBeg, ref geomNodeOnCss2D1DStart);
                    }

                    IPoint3D geomNodeOnCss2D1DEnd = null;
                    if (relEnd.IsEqual(1))
                    {
                        geomNodeOnCss2D1DEnd = structElem.LineSegment.EndPoint;
                    }
                    else
                    {
                        geomNodeOnCss2D1DEnd = new Point3D();
                        GeomOperation.GetPointOnSegment(structElem.LineSegment, relEnd, ref geomNodeOnCss2D1DEnd);
                    }

                    IMatrix44 lcsCss2D1D = LcsFemElementNoEcc(structElem, geomNodeOnCss2D1DStart, geomNodeOnCss2D1DEnd);

                    IMatrix44 lcsCss2D1Dtransfromed = LcsFemElementNoEcc(structElem, genNodes[i], genNodes[i + 1]);

                    Vector3D axesY = lcsCss2D1D.AxisZ * lcsCss2D1Dtransfromed.AxisX;

                    Vector3D axesZ = lcsCss2D1Dtransfromed.AxisX * axesY;

                    lcsFemElem = new Matrix44(genNodes[i], lcsCss2D1Dtransfromed.AxisX.Normalize, axesY.Normalize, axesZ.Normalize);
                }
                else
                {
                    lcsFemElem = LcsFemElementNoEcc(structElem, genNodes[i], genNodes[i + 1]);
                }

                CalcGlobalEccentricity(lcsFemElem, fe, genNodes[i], genNodes[i + 1]);

                fe.DirectionX = lcsFemElem.AxisY.DirectionX;
                fe.DirectionY = lcsFemElem.AxisY.DirectionY;
                fe.DirectionZ = lcsFemElem.AxisY.DirectionZ;

                AnalysisModelOperation.SetPrincipleDirrection(fe, lcsFemElem, structElem.CrossSectionBegin, analysisModel.PrincipleAxisActive);

                // Continues the shared counter from earlier calls; this method never resets it.
                fe.ID = lastElemen1DId;

                analysisModel.FemElements1D.Add(fe);

                fe.Length = GeomOperation.Distance(nodeBeg, nodeEnd);

                femElements.Add(fe);

                lastElemen1DId++;
            }

            int idMember1D = structElem.Id;

            // Records the created elements under the structural element id; the list may be empty
            // when no node pair lay on the segment.
            analysisModel.MapStructureElem1D.Add(idMember1D, femElements);
        }

        private double DesignMemberLength(List<IMember1D> members)
        {
            // Sums the lengths of the members' geometries; an empty list gives 0.
            double length = 0;
            foreach (IMember1D member in members)
            {
                length += GeomOperation.GetLength(member.Geometry);
            }

            return length;
        }

        /// <summary>
        /// returns strip reinforcement that belongs to given position. Longitudinal strips are not returned.
        /// </summary>
        /// <param name="reinfSections"></param>
        /// <param name="posx"></param>
        /// <param name="dmLength"></param>
        /// <returns></returns>
        private ReinfSetionBox GetReinforcedSection(IList<ReinfSetionBox> reinfSections, double posx, double dmLength)
        {
            // Returns the first box in list order whose range contains posx, with both bounds
            // inclusive. A position on a shared boundary therefore goes to the earlier box, and
            // null is returned when no box matches.
            foreach (ReinfSetionBox rsBox in reinfSections)
            {
                // Relative boxes are scaled by the design member length; for example, 0.2 to 0.5
                // with dmLength 10 becomes 2 to 5.
                double startPos = rsBox.Relative ? rsBox.StartPosition * dmLength : rsBox.StartPosition;

                double endPos = rsBox.Relative ? rsBox.EndPosition * dmLength : rsBox.EndPosition;

                if (startPos <= posx && posx <= endPos)
                {
                    return rsBox;
                }
            }

            return null;
        }
    }
}
