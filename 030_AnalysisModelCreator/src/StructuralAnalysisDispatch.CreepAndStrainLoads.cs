/*
 * Turns strain impulses on member lines into nodal forces, nodal moments and uniform line loads
 * for the solver. For each load case and FEM element it also records, in
 * analysisModel.StrainLoadMap, the primary end forces those loads stand for. After the solver has
 * written its binary files, UpdateInternalForcesOfStrainLoads uses two index files to find each
 * stored section of the element results, removes the interpolated primary forces from it in place,
 * and then clears the map, so AddStrainLineLoad must have filled the map for that model first. The
 * remaining methods support the analysis model: thermal expansion diagrams for materials, a
 * cross-section mesh with its characteristics, a creep coefficient taken from a standard or a user
 * table, and a cached lookup of 1D physical types.
 */
using System;
using AnalysisModel;
using GALVENO;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows;
using GALVENO.K2Solver;
using CI.Mathematics;
using GALVENO.Services.Common;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.ECEN;
using GALVENO.StructModel;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Structure;
using GALVENO.StructModel.Loading;
using GALVENO.DataModel.Materials;
using GALVENO.Services.Concrete.ServicePoint.Calculations;

namespace AnalysisModelCreator
{
    public partial class StructuralAnalysisDispatch
    { 
        /// <summary>
        /// Adds one thermal expansion diagram per entry of MaterialThermalMap and links each
        /// analysis material listed under that entry to the diagram. New diagram IDs continue after
        /// the largest existing one, so existing IDs 3 and 7 give 8, 9 and so on; with no diagrams
        /// the IDs start at 1.
        /// </summary>
        void AddMaterialsTemperatureDependence(AnalysisModelK2 analysisModel, MaterialsWrapper materials)
        {
            var maximumId = 0;
            if (analysisModel.MaterialsDiagram.Count > 0)
            {
                maximumId = analysisModel.MaterialsDiagram.Max((md) => { return md.ID; });
            }

            foreach (var thermalMat in materials.MaterialThermalMap)
            {               
                var mat = thermalMat.Key.Material;
                IPolygon2D temperatureCurve = null;
                // A material whose thermal expansion state is the default keeps a null curve, and
                // the null check below then adds nothing for it.
                if (mat.StateOfThermalExpansion != default(ThermalExpansionState)) 
                {
                    // Only concrete, reinforcement and steel supply a curve; any other material
                    // with a non-default state skips the whole entry.
                    if (mat is IMatConcrete)
                    {
                        temperatureCurve = (mat as IMatConcrete).GetThermalExpansionCurvature();
                    }
                    else if (mat is IMatReinforcement)
                    {
                        temperatureCurve = (mat as IMatReinforcement).GetThermalExpansionCurvature();
                    }
                    else if (mat is IMatSteel)
                    {
                        temperatureCurve = (mat as IMatSteel).GetThermalExpansionCurvature();
                    }
                    else
                        continue;
                }

                if (temperatureCurve != null)
                {
                    MaterialDiagram mdg = new MaterialDiagram();
                    // The ID is assigned before the links below are created, because each link
                    // stores this ID in AId.
                    mdg.ID = ++maximumId;
                    mdg.Values.AddRange(temperatureCurve);
                    analysisModel.MaterialsDiagram.Add(mdg);


                    foreach (var therm_mat in thermalMat.Value)
                    {
                        IMaterialIsoTemperatureDependence matTemp = new MaterialIsoTemperatureDependence();
                        // Each item of the entry's value is turned into an analysis material ID
                        // through MapThermalMatAM, so one diagram can serve several analysis
                        // materials.
                        matTemp.ID = materials.MapThermalMatAM[therm_mat];
                        matTemp.AId = mdg.ID;
                        analysisModel.MaterialsIsoTemperatureDependence.Add(matTemp);
                    }

                }


            }
         }




        /// <summary>
        /// Meshes the components whose Phase is at most phase, giving each component its own target
        /// element size, and then runs the section calculation on that mesh. The default of 100
        /// includes every component with Phase up to 100. cssCharacteristics stays null when the
        /// mesh or the calculation result is null, but the mesh is returned in either case.
        /// </summary>
        private IMesh CreateMeshCss(ICrossSection css, IAnalysisModelSetupNLA setupNLA, out ICssCharacteristics cssCharacteristics, int phase=100)
        {
            cssCharacteristics = null;

            CrossSectionFService service = new CrossSectionFService(setupNLA.TypeOfMesh);

            IList<double> elementSizes = new List<double>();
            IList<IRegion2D> geometryPolygons = new List<IRegion2D>();
            foreach (var comp in css.Components.Items)
            {
                if (comp.Phase > phase)
                    continue;

                if (comp.Material is IMatConcrete)
                {
                    // Concrete size is the shorter bounding-box side divided by
                    // MinNumMassiveElementOfCrossSection, capped by
                    // MaxMassiveElementSizeOfCrossSection; bounds of 0.3 by 0.6 with 10 elements
                    // give 0.03 unless the cap is smaller.
                    var outline = comp.Geometry.Outline.Bounds;
                    var sizeElem = Math.Min(outline.Width, outline.Height) / setupNLA.MinNumMassiveElementOfCrossSection;
                    sizeElem = Math.Min(sizeElem, setupNLA.MaxMassiveElementSizeOfCrossSection);

                    elementSizes.Add(sizeElem);
                }
                else
                {               
                    // Other materials are sized from a wall thickness, so that about
                    // MinNumThinElementOfCrossSection elements span it.
                    double thickness = GetMinThickness(comp.Geometry, setupNLA);

                    double minSizeElem = thickness / setupNLA.MinNumThinElementOfCrossSection;                    
                    // A size below 0.005 falls back to the bounding-box rule used for concrete; a
                    // thickness of 0.01 with 4 elements gives 0.0025 and is replaced.
                    if (minSizeElem < 0.005)
                    {
                        var outline = comp.Geometry.Outline.Bounds;
                        minSizeElem = Math.Min(outline.Width, outline.Height) / setupNLA.MinNumMassiveElementOfCrossSection;
                    }

                    minSizeElem = Math.Min(minSizeElem, setupNLA.MaxMassiveElementSizeOfCrossSection);
                    elementSizes.Add(minSizeElem);

                }

                // elementSizes and geometryPolygons grow in step, so index i of one list belongs
                // to index i of the other when the service meshes them.
                geometryPolygons.Add(comp.Geometry);
            }

            var mesh = service.CreateMesh(geometryPolygons, elementSizes);
            if (mesh != null)
            {
                var res = service.Calculate(css, mesh, false);
                if (res != null)
                {
                    cssCharacteristics = res.Characteristics;
                }
            }



            return mesh;
        }

        /// <summary>
        /// Takes the results of cw along the global x and y directions through the region's
        /// centroid and keeps the smaller one. If elements of size thickness /
        /// MinNumThinElementOfCrossSection would number more than 5000 over the region's area, the
        /// thickness is enlarged so the count comes to about 5000.
        /// </summary>
        private static double GetMinThickness(IRegion2D region, IAnalysisModelSetupNLA setupNLA)       
        {
            IIntersectionLocator2D locator = new IntersectionLocator2D();
            // The winding rule decides whether a point lies inside the region.
            PointInsideRegion2D pointInside = new PointInsideRegion2D(region) { Method = PointInsideRegion2D.MethodType.Winding };
            var region2DChar = new Region2DCharacteristics();
            var ch = region2DChar.Calculate(region);

            var cgy = ch.Cgy;
            var cgx = ch.Cgx;

            var cgPoint = new Point(cgx, cgy);

            var P1 = new Vector(1, 0);
            var P2 = new Vector(0, 1);

            double thicknessX = cw(cgPoint, P1, region, locator, pointInside);
            double thicknessY = cw(cgPoint, P2, region, locator, pointInside);

            double minThickness = Math.Min(thicknessX, thicknessY);
                       

            double optSizeElem = minThickness / setupNLA.MinNumThinElementOfCrossSection;
            // Example: area 0.01, thickness 0.002 and 4 elements give size 0.0005 and 0.01 /
            // 2.5e-7 = 40000 elements, so the thickness becomes sqrt(0.01 / 5000) * 4 ≈ 0.00566
            // and the size becomes about 0.001414, which is exactly 5000 elements.
            var numElem = (int)(ch.A / (optSizeElem * optSizeElem));
            if (numElem > 5000)
            {
                minThickness = Math.Sqrt(ch.A / 5000d) * setupNLA.MinNumThinElementOfCrossSection;
            }
           
            return minThickness;
        }
     

        /// <summary>
        /// Returns the creep coefficient of component compInx for the time span CreepT - CreepT0.
        /// Input from the standard uses the calculator only for ECEN concrete and gives 0 for any
        /// other material. User input reads the (X, Y) table and gives 0 when the table is null or
        /// empty.
        /// </summary>
        internal double CalculateCreep(ICreepAndShrinkageCoeffCalculator calc, IAnalysisModelSetupNLA setupNLA, ICrossSection css, int compInx, IComponentCreepCoefficientDataItem dataItem)
        {
            double creepCoeff = 0;
            double deltaTime = setupNLA.CreepT - setupNLA.CreepT0;
            if (dataItem.CreepInput == InputValueType.FromStandard)
            {
                if (css.Components.Items[compInx].Material is IMatConcreteECEN)
                {
                    // Both times are converted from days with Conversions.DaysToSystem before the
                    // call; the humidity comes from dataItem.
                    creepCoeff = calc.CalculateCreepCoefficient(compInx, Conversions.DaysToSystem(setupNLA.CreepT), Conversions.DaysToSystem(setupNLA.CreepT0), 0, dataItem.Humidity);                                        
                }
                else
                {
                    creepCoeff = 0;
                }
            
            }
            else
            {
                // The walk relies on X ascending. An exact match returns its Y, a span before the
                // first X takes the first Y, a span between two points is interpolated linearly,
                // and a span past the last X takes the last Y. With points (10, 1.0) and (30,
                // 2.0), a span of 20 gives ratio 0.5 and 1.5, a span of 5 gives 1.0 and a span of
                // 40 gives 2.0.
                if (dataItem.UserCreepCoeeficient?.Count > 0)
                { 
                    for (int i = 0; i < dataItem.UserCreepCoeeficient.Count;i++)
                    {
                        if (dataItem.UserCreepCoeeficient[i].X.IsEqual(deltaTime))
                        {
                            creepCoeff = dataItem.UserCreepCoeeficient[i].Y;
                            break;
                        }
                        else if (i == 0)
                        {
                            if (dataItem.UserCreepCoeeficient[0].X.IsGreater(deltaTime))
                            {
                                creepCoeff = dataItem.UserCreepCoeeficient[i].Y;
                                break;
                            }
                            else if (i == dataItem.UserCreepCoeeficient.Count - 1)
                            {
                                // A table with one point makes index 0 also the last index, so its
                                // Y is used for any span.
                                creepCoeff = dataItem.UserCreepCoeeficient[i].Y;
                            }
                        }                        
                        else if ((dataItem.UserCreepCoeeficient[i-1].X.IsLesser(deltaTime)) && dataItem.UserCreepCoeeficient[i].X.IsGreater(deltaTime))
                        {
                            var ratio = (deltaTime - dataItem.UserCreepCoeeficient[i - 1].X) / (dataItem.UserCreepCoeeficient[i].X - dataItem.UserCreepCoeeficient[i - 1].X);
                            creepCoeff = dataItem.UserCreepCoeeficient[i - 1].Y + ratio * (dataItem.UserCreepCoeeficient[i].Y - dataItem.UserCreepCoeeficient[i - 1].Y);
                            break;
                        }
                        else if (i == dataItem.UserCreepCoeeficient.Count -1)
                        {
                            // Reached only when no earlier step broke out of the loop, which means
                            // the span lies past the last X.
                            creepCoeff = dataItem.UserCreepCoeeficient[i].Y;
                        }
                    }
                }
            }

            return creepCoeff;
        }

        /// <summary>
        /// Update internal forces obtained from NLA based on strain loads
        /// </summary>
        public static void UpdateInternalForcesOfStrainLoads(AnalysisModelK2 analysisModel)
        {
            // Work is done only for a StrainLoadPrimaryForcesLcMap with entries. The map is set to
            // null afterwards even when the linked files are missing, so the correction can run at
            // most once per filling.
            var strainLoadPrimaryForcesMap = analysisModel.StrainLoadMap as StrainLoadPrimaryForcesLcMap;
            if (strainLoadPrimaryForcesMap != null && strainLoadPrimaryForcesMap.Count > 0)
            {
                string filePath04, filePath99, sIndexPath;
                // Following the out order of GetLinkedFiles, filePath04 gets ".s04" (element
                // index), filePath99 gets ".r04" (the results rewritten below) and sIndexPath gets
                // ".s99" (load case index).
                if (GetLinkedFiles("04", analysisModel, out filePath04, out filePath99, out sIndexPath))
                {
                    var indexFile = ReadResultsIndexFile(filePath04);
                    var loadIndexMap = ReadLoadCasesIndexFile(sIndexPath);

                    // The file is opened for writing too, because the corrected values overwrite
                    // the read ones at the same offsets.
                    using (FileStream fs = File.Open(filePath99, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite))
                    {
                        int intSize = 4;// sizeof(int);
                        byte[] seekBytes = new byte[intSize];
                        int floatSize = 4;// sizeof(float);
                        int nValLinesCount = 6;
                        byte[] newVals = new byte[nValLinesCount * floatSize];
                        var arr = new float[nValLinesCount];
                        // The array is pinned so that Marshal.Copy can move the six floats between
                        // the byte buffer and arr in both directions; the handle is released after
                        // all load cases.
                        var handle = GCHandle.Alloc(arr, GCHandleType.Pinned);
                        // Each section line holds one float for the position, followed by six
                        // floats for each load case; 3 load cases give (3 * 6 + 1) * 4 = 76 bytes
                        // per line.
                        int lineLenghtResults = ((int)indexFile.LoadCasesCount * nValLinesCount + 1) * floatSize;

                        foreach (var lcIt in strainLoadPrimaryForcesMap)
                        {
                            // The key is the load case ID stored by AddStrainLineLoad. An ID that
                            // is absent from ".s99" makes the dictionary indexer throw
                            // KeyNotFoundException.
                            int globalElementIndex = lcIt.Key;
                            long elementIndexOffsetSR = loadIndexMap[globalElementIndex];
                            // The map value is the load case's position in ".s99", so multiplying
                            // by float size and the six values per block gives the byte offset of
                            // the load case block.
                            long elementIndexOffsetSRBytes = elementIndexOffsetSR * floatSize * nValLinesCount;

                            foreach (var elemIt in lcIt.Value)
                            {
                                int elementId = elemIt.Key;
                                var femElemIndex = indexFile.GetIndexedItem(elementId);
                                // Elements that have no entry in the results index are skipped.
                                if (femElemIndex.HasValue)
                                {
                                    for (int y = 0; y < femElemIndex.Value.Sections; y++)
                                    {
                                        long resultPositionSec = femElemIndex.Value.Seek + y * lineLenghtResults;

                                        fs.Seek(resultPositionSec, SeekOrigin.Begin);
                                        fs.Read(seekBytes, 0, seekBytes.Length);
                                        // x is the section's position, which GetPrimaryForce
                                        // treats as the begin end at 0 and the end end at 1.
                                        float x = BitConverter.ToSingle(seekBytes, 0);

                                        // The seek is relative to the position after the 4-byte x,
                                        // so load case position 2 gives 2 * 4 * 6 = 48 bytes and
                                        // the block is read at line start + 52.
                                        fs.Seek(elementIndexOffsetSRBytes, SeekOrigin.Current);
                                        fs.Read(newVals, 0, newVals.Length);

                                        Marshal.Copy(newVals, 0, handle.AddrOfPinnedObject(), newVals.Length);
                                        var f = GetPrimaryForce(x, elemIt.Value);

                                        // The primary forces are removed from the solver's values;
                                        // component 4 is added instead of subtracted.
                                        arr[0] -= f.V[0];
                                        arr[1] -= f.V[1];
                                        arr[2] -= f.V[2];
                                        arr[3] -= f.V[3];
                                        arr[4] += f.V[4];
                                        arr[5] -= f.V[5];

                                        // Stepping back over the 24 bytes just read makes the
                                        // write replace the same block.
                                        fs.Seek(-newVals.Length, SeekOrigin.Current);
                                        Marshal.Copy(handle.AddrOfPinnedObject(), newVals, 0, newVals.Length);

                                        fs.Write(newVals, 0, newVals.Length);
                                    }
                                }
                            }
                        }

                        handle.Free();
                    }
                }

                //reset
                analysisModel.StrainLoadMap = null;
            }
        }

        /// <summary>
        /// Builds the three paths from the solver input name and the extension letters sType, and
        /// returns true only if all three files exist.
        /// </summary>
        private static bool GetLinkedFiles(string sType, AnalysisModelK2 analysisModel, out string sFilePath, out string rFilePath, out string s99FilePath)
        {
            var fileName = analysisModel.NameSolverInputFileNoExt;
            sFilePath = $"{fileName}.s{sType}";
            rFilePath = $"{fileName}.r{sType}";
            s99FilePath = $"{fileName}.s99";

            return File.Exists(sFilePath) && File.Exists(rFilePath) && File.Exists(s99FilePath);
        }

        /// <summary>
        /// Interpolates linearly from -Fab at x = 0 to Fba at x = 1; the two exact cases give the
        /// same values as the general formula. For example, x = 0.25 gives -0.75 Fab + 0.25 Fba.
        /// </summary>
        private static InternalForce GetPrimaryForce(float x, StrainLoadPrimaryForces f)
        {
            if (x == 0)
            {
                return -f.Fab;
            }
            else if (x == 1)
            {
                return f.Fba;
            }
            else
            {
                var t = x;
                return f.Fab * (t - 1) + f.Fba * t;
            }
        }

        private static Dictionary<long, long> ReadLoadCasesIndexFile(string filePath)
        {
            var bytes = File.ReadAllBytes(filePath);
            int seek = 0;
            // The header holds the load case count; the load case ids follow, one long each, in
            // the order of the load case blocks of ".r04".
            long elemCount = BitConverter.ToInt64(bytes, seek);
            seek += sizeof(long);

            var ar = new long[elemCount];
            var handle = GCHandle.Alloc(ar, GCHandleType.Pinned);
            // Every byte after the header is copied, so the file must hold no more than elemCount
            // longs after it.
            Marshal.Copy(bytes, seek, handle.AddrOfPinnedObject(), bytes.Length - seek);
            handle.Free();

            var map = new Dictionary<long, long>((int)elemCount);

            for (int i = 0; i < elemCount; i++)
            {
                // The stored value is the id's position, and a duplicate id keeps the last
                // position.
                map[ar[i]] = i;
            }

            return map;
        }

        /// <summary>
        /// Reads a header of two longs, the element count and then the load case count, and copies
        /// the remaining bytes as raw FemElem1DIndex structs. This needs the struct layout to match
        /// the file, and the bytes after the header must fit ElementsCount entries.
        /// </summary>
        private static FemElem1DIndexFile ReadResultsIndexFile(string filePath)
        {
            FemElem1DIndexFile fileIndex = new FemElem1DIndexFile();
            var bytes = File.ReadAllBytes(filePath);
            int seek = 0;
            fileIndex.ElementsCount = BitConverter.ToInt64(bytes, seek);
            seek += sizeof(long);

            fileIndex.LoadCasesCount = BitConverter.ToInt64(bytes, seek);
            seek += sizeof(long);

            var ar = new FemElem1DIndex[fileIndex.ElementsCount];
            var handle = GCHandle.Alloc(ar, GCHandleType.Pinned);
            Marshal.Copy(bytes, seek, handle.AddrOfPinnedObject(), bytes.Length - seek);
            handle.Free();

            fileIndex.Indexes = ar;

            return fileIndex;
        }

        /// <summary>
        /// Turns an axial force X and a moment vector from the element's lcs into global axes and
        /// moves them from nodeFrom to nodeTo. It then adds a nodal force, a nodal moment or both
        /// to the load case, each only if one of its components is nonzero, so an all-zero input
        /// adds nothing.
        /// </summary>
        private void AddNodeLoad(double X, double Mx, double My, double Mz, int nodeId, SolverLoadCase analysisLoadCase, Matrix44 lcs, IPoint3D nodeFrom, IPoint3D nodeTo)
        {
            var algomPlusForce = new[] { 0d, 0, 0, 0, 0, 0 };

            if (X != 0)
            {
                IPoint3D F_loc = new Point3D(X, 0, 0); // member 1D

                // algom 4641 # solver NLA+ force
                F_loc = lcs.TransformToGCS(F_loc);

                algomPlusForce[0] = F_loc.X;
                algomPlusForce[1] = F_loc.Y;
                algomPlusForce[2] = F_loc.Z;
            }

            if (Mx != 0 || My != 0 || Mz != 0)
            {
                IPoint3D M_loc = new Point3D(Mx, My, Mz);
                M_loc = lcs.TransformToGCS(M_loc);
                algomPlusForce[3] = M_loc.X;
                algomPlusForce[4] = M_loc.Y;
                algomPlusForce[5] = M_loc.Z;
            }

            // After this move the moments can be nonzero even if only X was, because the offset
            // between the two points creates a lever arm.
            algomPlusForce = Translate(algomPlusForce, nodeFrom, nodeTo);

            if (algomPlusForce[0] != 0 || algomPlusForce[1] != 0 || algomPlusForce[2] != 0)
            {
                var forceInNode = new ForceInNode();
                forceInNode.ForceX = algomPlusForce[0];
                forceInNode.ForceY = algomPlusForce[1];
                forceInNode.ForceZ = algomPlusForce[2];
                forceInNode.ID = analysisLoadCase.ID;
                forceInNode.IdNode = nodeId;

                analysisLoadCase.ForcesInNode.Add(forceInNode);
            }

            if (algomPlusForce[3] != 0 || algomPlusForce[4] != 0 || algomPlusForce[5] != 0)
            {
                var momentInNode = new MomentInNode();
                momentInNode.MomentX = algomPlusForce[3];
                momentInNode.MomentY = algomPlusForce[4];
                momentInNode.MomentZ = algomPlusForce[5];
                momentInNode.ID = analysisLoadCase.ID;
                momentInNode.IdNode = nodeId;

                analysisLoadCase.MomentsInNode.Add(momentInNode);
            }
        }

        /// <summary>
        /// convert strain load to nodal load
        /// </summary>
        private void AddStrainLineLoad(IList<IStrainLoadOnLine> loadsOnLine, SolverLoadCase analysisLoadCase, IEnumerable<IMember1D> members1D, IDictionary<int, IList<IFemElement2D>> mapFemElemGeometry, AnalysisModelK2 analysisModel)
        {
            // Returns before touching the model when there are no loads. Otherwise it creates the
            // model's map on first use and adds one dictionary of primary forces for this load
            // case, keyed by its ID, which UpdateInternalForcesOfStrainLoads reads after the
            // solve.
            if (loadsOnLine == null || loadsOnLine.Count == 0)
                return;

            if (!(analysisModel.StrainLoadMap is StrainLoadPrimaryForcesLcMap strainLoadPrimaryForcesMap))
            {
                strainLoadPrimaryForcesMap = new StrainLoadPrimaryForcesLcMap();
                analysisModel.StrainLoadMap = strainLoadPrimaryForcesMap;
            }

            var curveIntervals = new StrainLoadPrimaryForcesDictionary(loadsOnLine.Count);
            strainLoadPrimaryForcesMap.Add(analysisLoadCase.ID, curveIntervals);

            // lastInx is shared across all elements of all lines, so each FindPhysicalType search
            // starts where the previous match was found.
            int lastInx = 0;

            // Positions are cached per curve, so lines that share one curve compute them once.
            IDictionary<IPolyLine3D, IDictionary<int, double>> femElemRelativePositionsMap = new Dictionary<IPolyLine3D, IDictionary<int, double>>();
            double start = 0, end = 0;
            foreach (var line in loadsOnLine)
            {
                var curve = line.GeometryPolyLine; // line on which the strainLoad is applied

                var ElemsOnSegment = GetElementsOnSegment(curve, members1D); // Select elements that exactly lay on the defined segment 

                if (ElemsOnSegment != null)
                { 
                    if (!femElemRelativePositionsMap.TryGetValue(curve, out var dictPositions))
                    {
                        dictPositions = GetFemPointsPositions(analysisModel, curve, ElemsOnSegment);
                        femElemRelativePositionsMap.Add(curve, dictPositions);
                    }

                    IDictionary<IFemElement1D, Matrix44> FemElemLcsMap = new Dictionary<IFemElement1D, Matrix44>();

                    foreach (var e in GetImpulsElems(line, members1D, FemElemLcsMap, dictPositions, analysisModel))
                    {
                        // load acts from start to end, always calculate in element's cross-section
                        var femNodeBeg = analysisModel.MapedNodes[e.IdBeginNode];
                        // The element's FEM nodes are looked up by ID; the relative positions of
                        // both ends on the curve must be found within 0.0001, or the element gets
                        // no load.
                        var femNodeEnd = analysisModel.MapedNodes[e.IdEndNode];
                        ISegment3D femSegemnt = new LineSegment3D(femNodeBeg, femNodeEnd);
                        bool isStartFound = GeomOperation.GetRelativePosition(curve, femSegemnt.StartPoint, ref start, 0.0001);
                        bool isEndFound = GeomOperation.GetRelativePosition(curve, femSegemnt.EndPoint, ref end, 0.0001);

                        if (isStartFound && isEndFound)
                        {
                            PhysicalType1D nPhysicalType1D; // x,my,mz N/m, N/rad, NM/rad

                            // Inside the loaded range the impulse is interpolated at the element
                            // end; at or before the load's begin, or at or after its end, the
                            // line's own end impulse is used.
                            StrainImpulse b = start > line.RelativeBeginPosition ? line.GetImpulseOnPosition(start) : line.Bimp;
                            StrainImpulse ee = end < line.RelativeEndPosition ? line.GetImpulseOnPosition(end) : line.Eimp;
                            // When every component at both ends is zero, no load is added and no
                            // primary forces are recorded.
                            if (b.EpsX != 0 || b.GammaXY != 0 || b.GammaXZ != 0 || b.PhiX != 0 || b.PhiY != 0 || b.PhiZ != 0 ||
                                ee.EpsX != 0 || ee.GammaXY != 0 || ee.GammaXZ != 0 || ee.PhiX != 0 || ee.PhiY != 0 || ee.PhiZ != 0)
                            {
                                nPhysicalType1D = FindPhysicalType(e, analysisModel, ref lastInx);
                                var mat = nPhysicalType1D != null ? analysisModel.MaterialsIso.FirstOrDefault((m) => { return m.ID == nPhysicalType1D.IdMaterial; }) : null;

                                // An element without a physical type or a matching material is
                                // skipped.
                                if (nPhysicalType1D != null && mat != null)
                                {
                                    GetFemNodesWithEcc(e, femNodeBeg, femNodeEnd, out var nodeFromBeg, out var nodeFromEnd);
                                    // lcsFrom is built on the nodes shifted by the element's own
                                    // eccentricity, and lcsTo on the ideal nodes.
                                    var lcsFrom = LcsFemElementNoEcc(e, nodeFromBeg, nodeFromEnd);

                                    GetFemNodesIdeal(e, femNodeBeg, femNodeEnd, out var nodeToBeg, out var nodeToEnd);
                                    var lcsTo = LcsFemElementNoEcc(e, nodeToBeg, nodeToEnd);

                                    // fem node eccentricity
                                    var femNodeEccBegin = GeomOperation.Subtract(nodeFromBeg, nodeToBeg);
                                    // The offset between the two node sets is zero when no ideal
                                    // eccentricity is stored, and GetEps then reduces to EpsX.
                                    var femNodeEccEnd = GeomOperation.Subtract(nodeFromEnd, nodeToEnd);

                                    var epsBegin = GetEps(b, femNodeEccBegin.DirectionY, femNodeEccBegin.DirectionZ);
                                    var epsEnd = GetEps(ee, femNodeEccEnd.DirectionY, femNodeEccEnd.DirectionZ);

                                    var emod = mat.Emodulus;

                                    var ea = emod * nPhysicalType1D.AreaCrosssection;
                                    var gj = 1 * nPhysicalType1D.Ixx;
                                    var ei_y = emod * nPhysicalType1D.LocalAxisIy;
                                    var ei_z = -emod * nPhysicalType1D.LocalAxisIz;                                    

                                    var length = GeomOperation.GetLength(femSegemnt);
                                    // The end forces are -k times the begin value and +k times the
                                    // end value, and the line load is their negated sum over the
                                    // length, so the loads balance. EA = 1e9 with strains 1e-4 and
                                    // 3e-4 over length 2 gives -1e5, 3e5 and -1e5 per unit length,
                                    // and the sum -1e5 + 3e5 - 2e5 = 0; a uniform strain gives no
                                    // line load.
                                    var xAb = -ea * epsBegin;
                                    var xEb = ea * epsEnd;
                                    var xMb = -(xAb + xEb) / length;

                                    var myAb = -gj * b.PhiX;
                                    var myEb = gj * ee.PhiX;
                                    var myMb = -(myAb + myEb) / length;

                                    var mzAb = -ei_y * b.PhiZ;
                                    var mzEb = ei_y * ee.PhiZ;
                                    var mzMb = -(mzAb + mzEb) / length;

                                    var yAb = -ei_z * b.PhiY;
                                    var yEb = ei_z * ee.PhiY;
                                    var yMb = -(yAb + yEb) / length;

                                    // myAb is passed as Mx, mzAb as My and yAb as Mz. The loads
                                    // are moved from the eccentric node to the actual FEM node.
                                    AddNodeLoad(xAb, myAb, mzAb, yAb, e.IdBeginNode, analysisLoadCase, lcsTo, nodeFromBeg, femNodeBeg);
                                    AddNodeLoad(xEb, myEb, mzEb, yEb, e.IdEndNode, analysisLoadCase, lcsTo, nodeFromEnd, femNodeEnd);

                                    AddLoadLine(analysisLoadCase, e, xMb, myMb, mzMb, yMb, lcsTo, nodeToBeg, nodeFromBeg, nodeToEnd, nodeFromEnd);

                                  

                                    // these forces are local to the member
                                    var fb = RecalculateForceToGCS(xAb, myAb, mzAb, yAb, lcsFrom);
                                    // The stored begin and end forces hold the axial force and
                                    // three moments without shear;
                                    // UpdateInternalForcesOfStrainLoads later interpolates between
                                    // them along each section.
                                    var fe = RecalculateForceToGCS(xEb, myEb, mzEb, yEb, lcsFrom);

                                    curveIntervals.Add(e.ID, new StrainLoadPrimaryForces(fb, fe));
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Strain at a point offset by (x, y): with EpsX = 1e-4, PhiY = 2e-4 and x = 0.1, y = 0,
        /// the result is 1.2e-4.
        /// </summary>
        private static double GetEps(StrainImpulse i, double x, double y) => i.EpsX + x * i.PhiY + y * i.PhiZ;

        /// <summary>
        /// Puts X at index 0 and the three moments at indices 3 to 5, with zeros at 1 and 2, all
        /// converted to float.
        /// </summary>
        private static InternalForce RecalculateForceToGCS(double X, double Mx, double My, double Mz, Matrix44 lcs)
        {
            return new InternalForce((float)X, 0, 0, (float)Mx, (float)My, (float)Mz);
        }

        /// <summary>
        /// Moves an axial force and the moments My, Mz from the lcsFrom axes at nodeFrom into the
        /// lcsTo axes at nodeTo: local to global, then Translate, then global to local. The moment
        /// vector enters as (0, My, Mz), so it has no torsion term.
        /// </summary>
        private static InternalForce RecalculateForce(double X, double My, double Mz, Matrix44 lcsFrom, IPoint3D nodeFrom, Matrix44 lcsTo, IPoint3D nodeTo)
        {
            var algomPlusForce = new[] { 0d, 0, 0, 0, 0, 0 };

            // X must be homogenious
            if (X != 0)
            {
                IPoint3D F_loc = new Point3D(X, 0, 0); // member 1D
                F_loc = lcsFrom.TransformToGCS(F_loc);
                algomPlusForce[0] = F_loc.X;
                algomPlusForce[1] = F_loc.Y;
                algomPlusForce[2] = F_loc.Z;
            }

            // My must be homogenious
            // Mz must be homogenious
            if (My != 0 || Mz != 0)
            {
                IPoint3D M_loc = new Point3D(0, My, Mz);
                M_loc = lcsFrom.TransformToGCS(M_loc);

                algomPlusForce[3] = M_loc.X;
                algomPlusForce[4] = M_loc.Y;
                algomPlusForce[5] = M_loc.Z;
            }

            algomPlusForce = Translate(algomPlusForce, nodeFrom, nodeTo);


            var result = new InternalForce();
            result.V = new float[6];
            IPoint3D F_loc_2 = new Point3D(algomPlusForce[0], algomPlusForce[1], algomPlusForce[2]);
            F_loc_2 = lcsTo.TransformToLCS(F_loc_2);
            result.V[0] = (float)F_loc_2.X;
            result.V[1] = (float)F_loc_2.Y;
            result.V[2] = (float)F_loc_2.Z;

            IPoint3D M_loc_2 = new Point3D(algomPlusForce[3], algomPlusForce[4], algomPlusForce[5]);
            M_loc_2 = lcsTo.TransformToLCS(M_loc_2);
            result.V[3] = (float)M_loc_2.X;
            result.V[4] = (float)M_loc_2.Y;
            result.V[5] = (float)M_loc_2.Z;

            return result;
        }

        /// <summary>
        /// Each node is shifted by the element's own begin or end eccentricity.
        /// </summary>
        private static void GetFemNodesWithEcc(IFemElement1D femElem, IPoint3D femNodeBeg, IPoint3D femNodeEnd, out IPoint3D femNodeWithEccBeg, out IPoint3D femNodeWithEccEnd)
        {
            femNodeWithEccBeg = new Point3D(femNodeBeg.X + femElem.EccentricityBeginX, femNodeBeg.Y + femElem.EccentricityBeginY, femNodeBeg.Z + femElem.EccentricityBeginZ);
            femNodeWithEccEnd = new Point3D(femNodeEnd.X + femElem.EccentricityEndX, femNodeEnd.Y + femElem.EccentricityEndY, femNodeEnd.Z + femElem.EccentricityEndZ);
        }

        /// <summary>
        /// Uses the ideal eccentricity stored for the element ID in femElem1DIdealEcc. Without one,
        /// it returns the same nodes as GetFemNodesWithEcc, so the offsets computed from the two
        /// node sets become zero.
        /// </summary>
        private void GetFemNodesIdeal(IFemElement1D femElem, IPoint3D femNodeBeg, IPoint3D femNodeEnd, out IPoint3D femNodeIdealBeg, out IPoint3D femNodeIdealEnd)
        {
            if (femElem1DIdealEcc == null || !femElem1DIdealEcc.TryGetValue(femElem.ID, out var ecc))
            {
                // no ecc
                GetFemNodesWithEcc(femElem, femNodeBeg, femNodeEnd, out femNodeIdealBeg, out femNodeIdealEnd);
                return;
            }

            femNodeIdealBeg = new Point3D(femNodeBeg.X + ecc.EccBegX, femNodeBeg.Y + ecc.EccBegY, femNodeBeg.Z + ecc.EccBegZ);
            femNodeIdealEnd = new Point3D(femNodeEnd.X + ecc.EccEndX, femNodeEnd.Y + ecc.EccEndY, femNodeEnd.Z + ecc.EccEndZ);
        }

        private static double[] Translate(double[] f, IPoint3D from, IPoint3D to)
        {
            // Forces stay the same, and the moment about the new point is M - ecc × F with ecc =
            // to - from. For example, F = (0, 0, 10) moved from the origin to (1, 0, 0) gives the
            // moment (0, 10, 0).
            var ecc = GeomOperation.ToPoint(GeomOperation.Subtract(to, from));

            return new[] { 
                f[0], 
                f[1], 
                f[2], 
                f[3] - (-f[1] * ecc.Z + f[2] * ecc.Y),
                f[4] - (f[0] * ecc.Z - f[2] * ecc.X),
                f[5] - (-f[0] * ecc.Y + f[1] * ecc.X)
            };
        }

        /// <summary>
        /// Turns the element-local line load into global axes and hands each nonzero component,
        /// with its index from 0 to 5, to AddLoadLineImpuls.
        /// </summary>
        private void AddLoadLine(SolverLoadCase analysisLoadCase, IFemElement1D femElem, double Xab, double Mxab, double Myab, double Mzab, Matrix44 lcs, IPoint3D nodeFromBeg, IPoint3D nodeToBeg, IPoint3D nodeFromEnd, IPoint3D nodeToEnd)
        {
            var algomPlusForce = new[] { 0d, 0, 0, 0, 0, 0 };

            // X must be homogenious
            if (Xab != 0)
            {
                IPoint3D F_loc = new Point3D(Xab, 0, 0); // member 1D
                F_loc = lcs.TransformToGCS(F_loc);
                algomPlusForce[0] = F_loc.X;
                algomPlusForce[1] = F_loc.Y;
                algomPlusForce[2] = F_loc.Z;
            }

            // My must be homogenious
            // Mz must be homogenious
            if (Mxab != 0 || Myab != 0 || Mzab != 0)
            {
                IPoint3D M_loc = new Point3D(Mxab, Myab, Mzab);
                M_loc = lcs.TransformToGCS(M_loc);

                algomPlusForce[3] = M_loc.X;
                algomPlusForce[4] = M_loc.Y;
                algomPlusForce[5] = M_loc.Z;
            }

            // Both names refer to the same array, so the begin and end values are equal and each
            // load is constant along the element.
            var algomPlusForceB = algomPlusForce;
            var algomPlusForceE = algomPlusForce;

            for (int i = 0; i < 6; i++)
            {   
                if (algomPlusForceB[i] != 0 || algomPlusForceE[i] != 0)
                {
                    AddLoadLineImpuls(femElem.ID, algomPlusForceB[i], algomPlusForceE[i], i, analysisLoadCase);
                }
            }

        }

        /// <summary>
        /// Find type of physical type using a cache
        /// </summary>
        private PhysicalType1D FindPhysicalType(IFemElement1D e, AnalysisModelK2 analysisModel, ref int lastIndex)
        {
            // Scans from lastIndex to the end of the list and then from 0 up to lastIndex, storing
            // the hit position for the next call; a lastIndex outside the list starts the scan at
            // 0. With 10 types, lastIndex 7 and a match at 2, positions 7 to 9 are checked first,
            // then 0 to 2. It returns null when no ID matches or when the match is not a
            // PhysicalType1D.
            int idPhysicalType1D = e.IdPhysicalType1D;
            var pt1Ds = analysisModel.PhysicalTypes1D;
            int count = pt1Ds.Count;
            int from = 0;
            if (lastIndex >= 0 && lastIndex < count)
                from = lastIndex;

            for (int i = from; i < count; i++)
            {
                var pt1D = pt1Ds[i];
                if (pt1D.ID == idPhysicalType1D)
                {
                    lastIndex = i;
                    return pt1D as PhysicalType1D;
                }
            }

            for (int i = 0; i < from; i++)
            {
                var pt1D = pt1Ds[i];
                if (pt1D.ID == idPhysicalType1D)
                {
                    lastIndex = i;
                    return pt1D as PhysicalType1D;
                }
            }
            return null;
        }    
    }
}
