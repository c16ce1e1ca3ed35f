/*
 * Static helpers drive the native FemBase wrappers to map analysis type codes to result file
 * extensions, merge weighted analysis results into .S and .OST files, and read result arrays back
 * from a stored model. Most readers follow one path: open the model with CFemBaseNetW, wrap its
 * pointer in CFemBaseResW, call SetResults to request one analysis or an additive combination,
 * choose location, group and magnitude, then copy each native float buffer into a managed double
 * array. A caller may pass a prepared CFemBaseResW instead; the reader then skips opening,
 * requesting and disposing, but still changes selection, group and magnitude on that object. The
 * section, line and polygon readers work only on objects the caller supplies, and the
 * min-curvature helpers split creation, reading and disposal so one native object can serve many
 * queries.
 */
using CLI;
using SolverMc;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using Newtonsoft.Json;

namespace SolverMc
{
    public partial class FemBase
    {
        /// <summary>
        /// Monitor object; ReadFrequencies holds it from creating its native model and result
        /// objects until disposing them, so concurrent ReadFrequencies calls run one at a time.
        /// </summary>
        public static object lock_fembase = new object();

        /// <summary>
        /// Vrati priponu vysledkoveho souboru ze zadaneho typu
        /// </summary>
        /// <param name="femBaseType">Druh analyzy</param>
        /// <returns>Pripona vysl. souboru</returns>
        public static string GetResFileExt(int femBaseType)
        {
            // Returns the bare extension with no leading dot. Codes 7 and 15 both map to RM, and
            // any code not listed (for example 5) falls through to String.Empty instead of
            // throwing.
            switch (femBaseType)
            {
                case 1: // linearni
                    return "RO";
                case 2: // linearni kompletni
                    return "RXC";
                case 3: // nelinearni
                    return "RN";
                case 4: // linearizovana
                    return "ROI";
                case 6: // material nonlinear incremental
                    return "ROM";
                case 7: // dynamic harmonic response
                    return "RM";
                case 8: // eigenshape
                    return "RS";
                case 11: // imperfection
                    return "RT";
                case 15: // transient solution, num integration
                    return "RM";
                case 16: // nonlinear stability
                    return "RNC";
                case 17: // Cableman
                    return "RC";
            }

            return String.Empty;
        }

        /// <summary>
        /// Counterpart of GetResFileExt for a second family of result files, with a narrower table:
        /// codes 2, 15 and 17, which GetResFileExt accepts, are absent here and throw, and codes 6
        /// and 7 share HXE.
        /// </summary>
        public static string GetSprutResFileExt(int femBaseType)
        {
            switch (femBaseType)
            {
                case 1: // linearni
                    return "HXL";
                case 3: // nelinearni
                    return "HXN";
                case 4: // linearizovana
                    return "HXI";
                case 6: // material nonlinear incremental
                    return "HXE";
                case 7: // dynamic harmonic response
                    return "HXE";
                case 8: // eigenshape
                    return "HXS";
                case 11: // imperfection
                    return "HXT";
                case 16: // nonlinear stability
                    return "HXR";
            }

            throw new Exception("Unknown Analysis Ext type.");
        }


        /// <summary>
        /// Vytvori .S soubor s daty a kombinacnimi souchiniteli pro snadne nacitani vysledku
        /// </summary>
        /// <param name="folder">Slozka s modelem</param>
        /// <param name="name">Nazev modelu</param>
        /// <param name="analysisId">Id analyzy a kombinacni souchinitel</param>
        /// <param name="femBaseType">Typ analyzy</param>
        /// <param name="iter_number">Cislo iterace</param>
        public static void MakeS(string folder, string name, List<(int, double)> analysisId, List<int> femBaseType, int iter_number)
        {
            // analysisId and femBaseType are parallel lists: entry i pairs an analysis id and its
            // combination coefficient with the type code of that same analysis, so femBaseType
            // needs at least analysisId.Count entries.
            string full_name = Path.Combine(folder, name);
            // The iteration number is zero padded to two digits: 3 gives .S03, 12 gives .S12, and
            // 123 keeps all three digits as .S123.
            string s_ext = ".S" + iter_number.ToString("D2"); 

            uint no_files = Convert.ToUInt32(analysisId.Count);
            byte[] aType = new byte[no_files];
            uint[] aId = new uint[no_files];
            double[] aCoef = new double[no_files];

            // Each entry is narrowed for the native call; Convert.ToByte throws OverflowException
            // for a type code outside 0 to 255 and Convert.ToUInt32 throws for a negative id.
            for (int i = 0; i < no_files; i++)
            {
                aType[i] = Convert.ToByte(femBaseType[i]);
                aId[i] = Convert.ToUInt32(analysisId[i].Item1);
                aCoef[i] = analysisId[i].Item2;
            }

            // The three arrays stay pinned only while SumFiles runs, which receives them with the
            // file count. With an empty list the count is 0 and, as C# defines fixed over an empty
            // array, each pointer is null.
            unsafe
            {
                fixed (byte* pType = aType)
                fixed( uint* pId = aId)
                fixed (double* pCoef = aCoef)
                CFemBaseNetW.SumFiles(full_name, s_ext, no_files, pType, pId, pCoef);
            }
        }

        /// <summary>
        /// Vytvori .OST soubor s daty a kombinacnimi souchiniteli pro snadne nacitani vysledku
        /// </summary>
        /// <param name="folder">Slozka s modelem</param>
        /// <param name="name">Nazev modelu</param>
        /// <param name="analysisId">Id analyzy a kombinacni souchinitel</param>
        /// <param name="femBaseType">Typ analyzy</param>
        /// <param name="createdAnalysisId">Nove vytvorene Id analyzy</param>
        public static void MakeOST(string folder, string name, List<(int, double)> analysisId, List<int> femBaseType, int createdAnalysisId)
        {
            // Same merge as MakeS, but the extension carries the new analysis id unpadded:
            // createdAnalysisId 5 gives .OST5 and 42 gives .OST42.
            string full_name = Path.Combine(folder, name);
            string out_ext = ".OST" + createdAnalysisId.ToString();

            uint no_files = Convert.ToUInt32(analysisId.Count);
            byte[] aType = new byte[no_files];
            uint[] aId = new uint[no_files];
            double[] aCoef = new double[no_files];


            // The same parallel-list and narrowing rules as in MakeS apply here.
            for (int i = 0; i < no_files; i++)
            {
                aType[i] = Convert.ToByte(femBaseType[i]);
                aId[i] = Convert.ToUInt32(analysisId[i].Item1);
                aCoef[i] = analysisId[i].Item2;
            }

            unsafe
            {
                fixed (byte* pType = aType)
                fixed (uint* pId = aId)
                fixed (double* pCoef = aCoef)
                    CFemBaseNetW.SumFiles(full_name, out_ext, no_files, pType, pId, pCoef);
            }
        }

        /// <summary>
        /// Single-analysis variant: instead of the static SumFiles it opens the model, calls
        /// MakeOST on that instance with a count of 1 and pointers to locals, then disposes the
        /// instance. The default coef of 1 writes the analysis unscaled.
        /// </summary>
        public static void MakeOST(string folder, string name, int analysisId, int femBaseType, double coef = 1)
        {
            CFemBaseNetW fbN = new CFemBaseNetW(Path.Combine(folder, name), Const.FBW_PLANE_XY());

            byte type = Convert.ToByte(femBaseType);
            uint id = Convert.ToUInt32(analysisId);

            unsafe
            {
                // type, id and coef are locals, so their addresses need no fixed statement.
                fbN.MakeOST(1, &type, &id, &coef);
            }

            fbN.Dispose();
        }

        /// <summary>
        /// Performs the same steps as the single-analysis MakeOST overload above, including the
        /// call to MakeOST on the native instance.
        /// </summary>
        public static void MakeOS(string folder, string name, int analysisId, int femBaseType, double coef = 1)
        {
            CFemBaseNetW fbN = new CFemBaseNetW(Path.Combine(folder, name), Const.FBW_PLANE_XY());

            byte type = Convert.ToByte(femBaseType);
            uint id = Convert.ToUInt32(analysisId);

            unsafe
            {
                fbN.MakeOST(1, &type, &id, &coef);
            }

            fbN.Dispose();
        }

        /// <summary>
        /// Nastavi vypocet vysledku
        /// </summary>
        /// <param name="fbR"> Objekt fbResult</param>
        /// <param name="analysisId">Id analyz</param>
        /// <param name="femBaseType">Typ analyzy</param>
        /// <param name="step">Numericka analyza - cislo iterace</param>
        /// <exception cref="System.Exception">FemBase vrati chybovy kod</exception>
        public static void SetResults(CFemBaseResW fbR, List<(int, double)> analysisId, List<int> femBaseType, List<int?> step)
        {
            // Turns the managed lists into the result request on fbR; every reader that opens its
            // own model calls this before reading, and a caller passing its own fbR must have done
            // the same. An empty analysisId list reaches nType[0] and throws
            // IndexOutOfRangeException.
            uint no_analysis = Convert.ToUInt32(analysisId.Count);
            byte[] nType = new byte[no_analysis];
            byte[] lcoType = new byte[no_analysis];
            uint[] aId = new uint[no_analysis];
            uint[] aStep = new uint[no_analysis];
            double[] aCoef = new double[no_analysis];

            // Checks run before any native call. A single analysis of type 7 or 8 must carry a
            // coefficient of 1 within 1e-9, so 2.0 on type 8 throws. With several analyses each
            // type must be at most 6 or be 11 or 16: [1, 11] passes, [1, 7] throws.
            if (femBaseType.Count == 1)
            {
                if ((femBaseType[0] == 7 || femBaseType[0] == 8) && Math.Abs(analysisId[0].Item2 - 1) > 1e-9)
                    throw new Exception("Multiplication of modal or lin.stability analysis is not supported by FemBase!");
            }
            else if (femBaseType.Count > 1 && femBaseType.Any(x => x > 6 && x != 11 && x != 16))
            {
                throw new Exception("Combination with nonstatic analysis is not supported by FemBase!");
            }

            for (int i = 0; i < no_analysis; i++)
            {
                nType[i] = Convert.ToByte(femBaseType[i]);
                aId[i] = Convert.ToUInt32(analysisId[i].Item1);
                aCoef[i] = analysisId[i].Item2;

                // The default step is the count GetNoResultComponents reports for that analysis; a
                // non-null step[i] overrides it. When step itself is non-null it needs an entry
                // for every analysis.
                uint noSteps = fbR.GetNoResultComponents(nType[i], aId[i]);

                if (step != null && step[i].HasValue)
                {
                    noSteps = (uint)step[i].Value;
                }
                else
                {
                    if (femBaseType[i] == 16) // nonlinear stability
                        noSteps = fbR.GetNoResultComponents(nType[i], aId[i]);
                    else if (femBaseType[i] == 11) // imperfection
                        noSteps = fbR.GetNoResultComponents(nType[i], aId[i]);
                }

                aStep[i] = noSteps;
                // The same operation code is stored for every entry, so no analysis in the
                // combination is treated differently from another.
                lcoType[i] = 1; // loadcaseoperationtype_add je 1
            }

            bool b = true;

            // Two or more analyses are registered as combination rule 1 with all five parallel
            // arrays, and the request then targets that combination through SetRequestedResults(2,
            // 1). A single analysis is requested directly by type, id and step; its coefficient is
            // not passed on in that branch.
            if (no_analysis > 1)
            {
                unsafe
                {
                    // Taking &array[0] is valid because this branch guarantees at least two
                    // elements.
                    fixed (byte* pType = &nType[0])
                    fixed (byte* pOp = &lcoType[0])
                    fixed (uint* pId = &aId[0])
                    fixed (uint* pStep = &aStep[0])
                    fixed (double* pCoef = &aCoef[0])
                    {
                        fbR.SetCombiRule(1, no_analysis, pType, pId, pCoef, pOp, pStep);
                    }
                }

                b = fbR.SetRequestedResults(2, 1); // LCO

            }
            else
            {
                b = fbR.SetRequestedResults(nType[0], aId[0], aStep[0]);
            }


            // A true return from SetRequestedResults is treated as failure, and the exception
            // embeds the JSON form of all three inputs for diagnosis.
            if (b)
            {
                throw new Exception("FemBase returned error exit code! analysisId: " + JsonConvert.SerializeObject(analysisId) + "femBaseType " + JsonConvert.SerializeObject(femBaseType) + "step " + JsonConvert.SerializeObject(step));

            }
        }

        /// <summary>
        /// Pouze ze souboru precte zadané výsledky a ulozi do pole
        /// </summary>
        /// <param name="folder">Slozka s modelem</param>
        /// <param name="name">Nazev modelu</param>
        /// <param name="analysisId">Id analyzy</param>
        /// <param name="femBaseType">Typ analyzy</param>
        /// <param name="step">Numericka analyza - cislo iterace</param>
        /// <param name="sumDeformation">Nastaveni posunu</param>
        /// <returns>Pole [pocet bodu, pocet slozek]</returns>
        /// 
        public static double[,] ReadDeformation(string folder, string name, List<(int, double)> analysisId, List<int> femBaseType, List<int?> step, bool sumDeformation = false, int start_index = 0, int count = 3, bool set_max_combi = false, CFemBaseResW fbR = null)
        {

            // The result has one row per value GetResult reports and count columns, one per
            // magnitude; it stays null when count is 0.
            double[,] arrRes = null;

            // With a supplied fbR the file arguments, analysis lists, step and set_max_combi are
            // ignored and fbR is left undisposed; only a locally opened model and result object
            // are released at the end.
            bool fbR_existed = fbR != null;

            CFemBaseNetW fbN = null;

            if (!fbR_existed)
            {
                fbN = new CFemBaseNetW(Path.Combine(folder, name), Const.FBW_PLANE_XY());
                fbR = new CFemBaseResW(fbN.GetPointer(), false);

                // SetMaxCombi is applied before SetResults, the order every reader here that
                // offers it uses.
                if (set_max_combi)
                    fbR.SetMaxCombi(true);

                SetResults(fbR, analysisId, femBaseType, step);

            }

            // DefNode for 2D element
            fbR.SetSelectionAllNode(true);
            // The third argument 1 is the value ReadDeformationInSections passes for non-local
            // results; sumDeformation is passed through unchanged.
            fbR.SetActGroup(Const.FBW_2D(), Const.Group.deformace, 1, sumDeformation);

            byte i0 = 0;

            // i0 counts filled columns while i walks magnitude indices from start_index:
            // start_index 0 and count 3 read magnitudes 0, 1, 2 into columns 0, 1, 2, and
            // start_index 3 would read 3, 4, 5.
            for (byte i = (byte)start_index; i0 < count; i++)
            {
                fbR.SetActMagnitude(Const.FBW_2D(), i);

                uint ca = 0;
                uint vDim = 0;
                uint noVals = 0;
                bool dll_owned = true;


                unsafe
                {
                    // GetResult writes the value count into noVals; the pointer is then advanced
                    // by one float, so the first float of the native buffer is skipped and the
                    // next noVals floats are copied.
                    float* pArr = fbR.GetResult(Const.FBW_2D(), &ca, &vDim, &noVals, dll_owned);
                    pArr++;
                    float[] tmpRes = new float[noVals];
                    Marshal.Copy(new IntPtr(pArr), tmpRes, 0, (int)noVals);

                    // The array is sized from the first magnitude's noVals; later magnitudes write
                    // into the same rows by index.
                    if (i0 == 0)
                        arrRes = new double[noVals, count];
                    for (int j = 0; j < noVals; j++)
                        arrRes[j, i0] = tmpRes[j];

                }
                i0++;
            }

            if (!fbR_existed)
            {
                fbR.Dispose();
                fbN.Dispose();
            }

            return arrRes;
        }

        /// <summary>
        /// Same flow as ReadDeformation, but it sets location 0 and passes 0 as the group's third
        /// argument, the value ReadDeformationInSections uses for local results.
        /// </summary>
        public static double[,] ReadDeformationLocal2D(string folder, string name, List<(int, double)> analysisId, List<int> femBaseType, List<int?> step, bool sumDeformation = false, int start_index = 0, int count = 3, bool set_max_combi = false, CFemBaseResW fbR = null)
        {

            double[,] arrRes = null;

            bool fbR_existed = fbR != null;

            CFemBaseNetW fbN = null;

            if (!fbR_existed)
            {
                fbN = new CFemBaseNetW(Path.Combine(folder, name), Const.FBW_PLANE_XY());
                fbR = new CFemBaseResW(fbN.GetPointer(), false);

                if (set_max_combi)
                    fbR.SetMaxCombi(true);

                SetResults(fbR, analysisId, femBaseType, step);

            }


            // DefNode for 2D element
            fbR.SetSelectionAllNode(true);

            fbR.SetLocation(Const.FBW_2D(), 0);
            fbR.SetActGroup(Const.FBW_2D(), Const.Group.deformace, 0, sumDeformation);

            byte i0 = 0;

            for (byte i = (byte)start_index; i0 < count; i++)
            {
                fbR.SetActMagnitude(Const.FBW_2D(), i);

                uint ca = 0;
                uint vDim = 0;
                uint noVals = 0;
                bool dll_owned = true;


                unsafe
                {
                    float* pArr = fbR.GetResult(Const.FBW_2D(), &ca, &vDim, &noVals, dll_owned);
                    pArr++;
                    float[] tmpRes = new float[noVals];
                    Marshal.Copy(new IntPtr(pArr), tmpRes, 0, (int)noVals);

                    if (i0 == 0)
                        arrRes = new double[noVals, count];
                    for (int j = 0; j < noVals; j++)
                        arrRes[j, i0] = tmpRes[j];

                }
                i0++;
            }

            if (!fbR_existed)
            {
                fbR.Dispose();
                fbN.Dispose();
            }

            return arrRes;
        }

        /// <summary>
        /// Averages one deformation component over an element's nodes. node_on_elem holds 1-based
        /// node numbers, hence d-1 as the row, and direction is the column. Nodes 1 to 4 holding
        /// 0.1, 0.2, 0.3, 0.4 give 1.0 / 4 = 0.25. An empty list divides 0.0 by 0 and yields NaN.
        /// </summary>
        public static double GetDeformationOn2dElementInCenter(double[,] node_deformation, List<int> node_on_elem, int direction)
        {
            double u = 0;

            foreach (int d in node_on_elem)
            {
                u += node_deformation[d-1,direction];
            }

            return u / node_on_elem.Count;
        }

        /// <summary>
        /// Always opens and disposes its own model, as there is no fbR parameter. It selects every
        /// 2D macro instead of every node, sets location 0 and reads the contact-stress group; the
        /// defaults start_index 7 and count 1 read magnitude 7 alone into one column. The same
        /// one-float skip as in ReadDeformation applies.
        /// </summary>
        public static double[,] ReadContactStress(string folder, string name, List<(int, double)> analysisId, List<int> femBaseType, List<int?> step, bool sumDeformation = false, int start_index = 7, int count = 1, bool set_max_combi = false)
        {

            double[,] arrRes = null;

            CFemBaseNetW fbN = new CFemBaseNetW(Path.Combine(folder, name), Const.FBW_PLANE_XY());
            CFemBaseResW fbR = new CFemBaseResW(fbN.GetPointer(), false);

            if (set_max_combi)
                fbR.SetMaxCombi(true);

            SetResults(fbR, analysisId, femBaseType, step);


            // DefNode for 2D element

            fbR.SetSelectionAllMacro(Const.FBW_2D(), true);

            fbR.SetLocation(Const.FBW_2D(), 0);
            fbR.SetActGroup(Const.FBW_2D(), Const.Group.kontaktni_napeti, 1, sumDeformation);

            byte i0 = 0;

            for (byte i = (byte)start_index; i0 < count; i++)
            {
                fbR.SetActMagnitude(Const.FBW_2D(), i);

                uint ca = 0;
                uint vDim = 0;
                uint noVals = 0;
                bool dll_owned = true;


                unsafe
                {
                    float* pArr = fbR.GetResult(Const.FBW_2D(), &ca, &vDim, &noVals, dll_owned);
                    pArr++;
                    float[] tmpRes = new float[noVals];
                    Marshal.Copy(new IntPtr(pArr), tmpRes, 0, (int)noVals);

                    if (i0 == 0)
                        arrRes = new double[noVals, count];
                    for (int j = 0; j < noVals; j++)
                        arrRes[j, i0] = tmpRes[j];

                }
                i0++;
            }

            fbR.Dispose();
            fbN.Dispose();

            return arrRes;
        }

        /// <summary>
        /// Cte lokalni posuny v rezech - prurez, poradnice
        /// </summary>
        /// <param name="folder">Slozka s modelem</param>
        /// <param name="name">Nazev modelu</param>
        /// <param name="analysisId">Id analyzy</param>
        /// <param name="femBaseType">Typ analyzy</param>
        /// <param name="step">Numericka analyza - cislo iterace</param>
        /// <param name="member_id">Idcko prutu</param>
        /// <param name="sumDeformation">Nastaveni posunu</param>
        /// <returns></returns>
        public static double[,] ReadLocalTranslationDeformationInSections(string folder, string name, List<(int, double)> analysisId, List<int> femBaseType, List<int?> step, int member_id, bool sumDeformation = false, CFemBaseResW fbR = null)
        {
            // Returns one row per point on member member_id and three columns, magnitudes 0, 1 and
            // 2 of the deformation group with 0 as the group's third argument.
            double[,] arrRes = null;
            bool fbR_existed = fbR != null;
            CFemBaseNetW fbN = null;

            if (!fbR_existed)
            {
                fbN = new CFemBaseNetW(Path.Combine(folder, name), Const.FBW_PLANE_XY());
                fbR = new CFemBaseResW(fbN.GetPointer(), false);
                SetResults(fbR, analysisId, femBaseType, step);
            }

            // lokalni deformace
            fbR.SetActGroup(Const.FBW_1D(), Const.Group.deformace, 0, sumDeformation);

            for (byte i = 0; i < 3; i++)
            {
                fbR.SetActMagnitude(Const.FBW_1D(), i);

                uint noVals = 0;

                unsafe
                {
                    // GetPointsOnMacro1D is called for the count it writes into noVals;
                    // GetValuesForMacro1D then returns the values for the current magnitude,
                    // copied from the start of the buffer without skipping a float.
                    fbR.GetPointsOnMacro1D((uint)member_id, &noVals);

                    float* pArr = fbR.GetValuesForMacro1D((uint)member_id, null, null, null, null, null);

                    float[] tmpRes = new float[noVals];
                    Marshal.Copy(new IntPtr(pArr), tmpRes, 0, (int)noVals);

                    // The array is sized on the first magnitude; later magnitudes fill the same
                    // rows.
                    if (i == 0)
                        arrRes = new double[noVals, 3];
                    for (int j = 0; j < noVals; j++)
                        arrRes[j, i] = tmpRes[j];

                }
            }

            if (!fbR_existed)
            {
                fbR.Dispose();
                fbN.Dispose();
            }

            return arrRes;
        }

        public static double[,] ReadDeformationInSections(bool local, string folder, string name, List<(int, double)> analysisId, List<int> femBaseType, List<int?> step, int member_id, bool sumDeformation = false, CFemBaseResW fbR = null)
        {
            // Reads all six magnitudes 0 to 5; local selects 0, otherwise 1, as the group's third
            // argument.
            byte no_dirs = 6; // uorag
            double[,] arrRes = null;

            bool fbR_existed = fbR != null;

            CFemBaseNetW fbN = null;

            if (!fbR_existed)
            {
                fbN = new CFemBaseNetW(Path.Combine(folder, name), Const.FBW_PLANE_XY());
                fbR = new CFemBaseResW(fbN.GetPointer(), false);
                SetResults(fbR, analysisId, femBaseType, step);
            }

            fbR.SetActGroup(Const.FBW_1D(), Const.Group.deformace, (byte)(local ? 0 : 1), sumDeformation);

            for (byte i = 0; i < no_dirs; i++)
            {
                fbR.SetActMagnitude(Const.FBW_1D(), i);

                uint noVals = 0;

                unsafe
                {
                    fbR.GetPointsOnMacro1D((uint)member_id, &noVals);

                    float* pArr = fbR.GetValuesForMacro1D((uint)member_id, null, null, null, null, null);

                    float[] tmpRes = new float[noVals];
                    Marshal.Copy(new IntPtr(pArr), tmpRes, 0, (int)noVals);

                    if (i == 0)
                        arrRes = new double[noVals, no_dirs];
                    for (int j = 0; j < noVals; j++)
                        arrRes[j, i] = tmpRes[j];

                }
            }

            if (!fbR_existed)
            {
                fbR.Dispose();
                fbN.Dispose();
            }

            return arrRes;
        }

        /// <summary>
        /// Cte lokalni pootoceni v rezech
        /// </summary>
        /// <param name="folder">Slozka s modelem</param>
        /// <param name="name">Nazev modelu</param>
        /// <param name="analysisId">Id analyzy</param>
        /// <param name="femBaseType">Typ analyzy</param>
        /// <param name="step">Numericka analyza - cislo iterace</param>
        /// <param name="member_id">Idcko prutu</param>
        /// <param name="sumDeformation">Nastaveni posunu</param>
        /// <returns></returns>
        public static double[,] ReadLocalRotationInSections(string folder, string name, List<(int, double)> analysisId, List<int> femBaseType, List<int?> step, int member_id, bool sumDeformation = false, CFemBaseResW fbR = null)
        {
            // Rotations are magnitudes 3, 4 and 5, so column i holds magnitude i + 3 and the
            // result has three columns, like the translation reader.
            double[,] arrRes = null;
            bool fbR_existed = fbR != null;
            CFemBaseNetW fbN = null;

            if (!fbR_existed)
            {
                fbN = new CFemBaseNetW(Path.Combine(folder, name), Const.FBW_PLANE_XY());
                fbR = new CFemBaseResW(fbN.GetPointer(), false);
                SetResults(fbR, analysisId, femBaseType, step);
            }

            // lokalni deformace
            fbR.SetActGroup(Const.FBW_1D(), Const.Group.deformace, 0, sumDeformation);

            for (byte i = 0; i < 3; i++)
            {
                fbR.SetActMagnitude(Const.FBW_1D(), (byte)(i + 3));

                uint noVals = 0;

                unsafe
                {
                    fbR.GetPointsOnMacro1D((uint)member_id, &noVals);

                    float* pArr = fbR.GetValuesForMacro1D((uint)member_id, null, null, null, null, null);

                    float[] tmpRes = new float[noVals];
                    Marshal.Copy(new IntPtr(pArr), tmpRes, 0, (int)noVals);

                    if (i == 0)
                        arrRes = new double[noVals, 3];
                    for (int j = 0; j < noVals; j++)
                        arrRes[j, i] = tmpRes[j];

                }
            }

            if (!fbR_existed)
            {
                fbR.Dispose();
                fbN.Dispose();
            }

            return arrRes;
        }
        /// <summary>
        /// Cte globalni pootoceni v rezech
        /// </summary>
        /// <param name="folder">Slozka s modelem</param>
        /// <param name="name">Nazev modelu</param>
        /// <param name="analysisId">Id analyzy</param>
        /// <param name="femBaseType">Typ analyzy</param>
        /// <param name="step">Numericka analyza - cislo iterace</param>
        /// <param name="member_id">Idcko prutu</param>
        /// <param name="sumDeformation">Nastaveni posunu</param>
        /// <returns></returns>
        public static double[,] ReadGlobalRotationInSections(string folder, string name, List<(int, double)> analysisId, List<int> femBaseType, List<int?> step, int member_id, bool sumDeformation = false, CFemBaseResW fbR = null)
        {
            // Same as ReadLocalRotationInSections except that the group's third argument is 1
            // instead of 0.
            double[,] arrRes = null;
            bool fbR_existed = fbR != null;
            CFemBaseNetW fbN = null;

            if (!fbR_existed)
            {
                fbN = new CFemBaseNetW(Path.Combine(folder, name), Const.FBW_PLANE_XY());
                fbR = new CFemBaseResW(fbN.GetPointer(), false);
                SetResults(fbR, analysisId, femBaseType, step);
            }

            // globalni deformace
            fbR.SetActGroup(Const.FBW_1D(), Const.Group.deformace, 1, sumDeformation);

            for (byte i = 0; i < 3; i++)
            {
                fbR.SetActMagnitude(Const.FBW_1D(), (byte)(i + 3));

                uint noVals = 0;

                unsafe
                {
                    fbR.GetPointsOnMacro1D((uint)member_id, &noVals);

                    float* pArr = fbR.GetValuesForMacro1D((uint)member_id, null, null, null, null, null);

                    float[] tmpRes = new float[noVals];
                    Marshal.Copy(new IntPtr(pArr), tmpRes, 0, (int)noVals);

                    if (i == 0)
                        arrRes = new double[noVals, 3];
                    for (int j = 0; j < noVals; j++)
                        arrRes[j, i] = tmpRes[j];

                }
            }

            if (!fbR_existed)
            {
                fbR.Dispose();
                fbN.Dispose();
            }

            return arrRes;
        }
        /// <summary>
        /// Cte lokalni vnitrni sily v rezech
        /// </summary>
        /// <param name="folder">Slozka s modelem</param>
        /// <param name="name">Nazev modelu</param>
        /// <param name="analysisId">Id analyzy</param>
        /// <param name="femBaseType">Typ analyzy</param>
        /// <param name="step">Numericka analyza - cislo iterace</param>
        /// <param name="member_id">Idcko prutu</param>
        /// <param name="sumDeformation">Nastaveni posunu</param>
        /// <returns></returns>
        public static double[,] ReadLocalInternalForcesInSections(string folder, string name, List<(int, double)> analysisId, List<int> femBaseType, List<int?> step, int member_id, bool sumDeformation = false, CFemBaseResW fbR = null)
        {
            // Reads six magnitudes 0 to 5 of the internal-forces group with 0 as the third
            // argument; sumDeformation is still passed to SetActGroup for this group.
            byte no_dirs = 6; // uorag
            double[,] arrRes = null;

            bool fbR_existed = fbR != null;

            CFemBaseNetW fbN = null;

            if (!fbR_existed)
            {
                fbN = new CFemBaseNetW(Path.Combine(folder, name), Const.FBW_PLANE_XY());
                fbR = new CFemBaseResW(fbN.GetPointer(), false);
                SetResults(fbR, analysisId, femBaseType, step);
            }

            fbR.SetActGroup(Const.FBW_1D(), Const.Group.vnitrni_sily, 0, sumDeformation);

            for (byte i = 0; i < no_dirs; i++)
            {
                fbR.SetActMagnitude(Const.FBW_1D(), i);

                uint noVals = 0;

                unsafe
                {
                    fbR.GetPointsOnMacro1D((uint)member_id, &noVals);

                    float* pArr = fbR.GetValuesForMacro1D((uint)member_id, null, null, null, null, null);

                    float[] tmpRes = new float[noVals];
                    Marshal.Copy(new IntPtr(pArr), tmpRes, 0, (int)noVals);

                    if (i == 0)
                        arrRes = new double[noVals, no_dirs];
                    for (int j = 0; j < noVals; j++)
                        arrRes[j, i] = tmpRes[j];

                }
            }

            if (!fbR_existed)
            {
                fbR.Dispose();
                fbN.Dispose();
            }

            return arrRes;
        }

        /// <summary>
        /// Shortcut for a prepared fbR; the null file and analysis arguments are never used because
        /// fbR is non-null. fbR must not be null, or the null folder and name reach Path.Combine,
        /// which throws ArgumentNullException.
        /// </summary>
        public static double[,] ReadLocalDeformationInSections(CFemBaseResW fbR, int member_id, bool sumDeformation = false)
        {
            return ReadLocalTranslationDeformationInSections(null, null, null, null, null, member_id, sumDeformation, fbR);
        }

        /// <summary>
        /// Same shortcut for internal forces; fbR must be non-null.
        /// </summary>
        public static double[,] ReadLocalInternalForcesInSections(CFemBaseResW fbR, int member_id, bool sumDeformation = false)
        {
            return ReadLocalInternalForcesInSections(null, null, null, null, null, member_id, sumDeformation, fbR);
        }

        /// <summary>
        /// Same shortcut for ordinates; fbR must be non-null.
        /// </summary>
        public static double[] ReadOrdinatesForSections(CFemBaseResW fbR, int member_id)
        {
            return ReadOrdinatesForSections(null, null, null, null, null, member_id, fbR);
        }

        /// <summary>
        /// Returns one ordinate per point that GetOrdinatesOnMacro1D reports for the member, read
        /// as doubles instead of floats.
        /// </summary>
        public static double[] ReadOrdinatesForSections(string folder, string name, List<(int, double)> analysisId, List<int> femBaseType, List<int?> step, int member_id, CFemBaseResW fbR = null)
        {
            double[] arrRes;

            bool fbR_existed = fbR != null;

            CFemBaseNetW fbN = null;

            if (!fbR_existed)
            {
                fbN = new CFemBaseNetW(Path.Combine(folder, name), Const.FBW_PLANE_XY());
                fbR = new CFemBaseResW(fbN.GetPointer(), false);
                SetResults(fbR, analysisId, femBaseType, step);
            }

            uint noVals = 0;

            unsafe
            {
                double* pPosses = fbR.GetOrdinatesOnMacro1D((uint)member_id, &noVals);

                double[] tmpRes = new double[noVals];
                Marshal.Copy(new IntPtr(pPosses), tmpRes, 0, (int)noVals);

                arrRes = new double[noVals];
                for (int j = 0; j < noVals; j++)
                    arrRes[j] = tmpRes[j];

            }


            if (!fbR_existed)
            {
                fbR.Dispose();
                fbN.Dispose();
            }

            return arrRes;
        }

        /// <summary>
        /// Cte vlastni frekvence zvolene analyzy
        /// </summary>
        /// <param name="folder">Slozka s modelem</param>
        /// <param name="name">Nazev modelu</param>
        /// <param name="analysisId">Id analyzy</param>
        /// <param name="freq">Nactene frekvence</param>
        /// <returns></returns>
        public static void ReadFrequencies(string folder, string name, int analysisId, out List<double> freq)
        {
            // The whole open, read and dispose sequence runs under lock_fembase.
            lock (lock_fembase)
            {
                CFemBaseNetW fbN = new CFemBaseNetW(Path.Combine(folder, name), Const.FBW_PLANE_XY());
                CFemBaseResW fbR = new CFemBaseResW(fbN.GetPointer(), false);

                freq = new List<double>();

                unsafe
                {
                    uint no_vals = 0;
                    double* pFreq = (double*)IntPtr.Zero;
                    // GetFrequencies writes both the count and the buffer address, so the pointer
                    // is passed by address; values are read only up to no_vals entries.
                    double** ppFreq = &pFreq;

                    // The requested result kind is DispModel.eigen_shape cast to ushort.
                    fbR.GetFrequencies(Convert.ToUInt32(analysisId), (ushort)DispModel.eigen_shape, &no_vals, ppFreq);

                    for (int i = 0; i < no_vals; i++)
                        freq.Add(pFreq[i]);
                }

                fbR.Dispose();
                fbN.Dispose();
            }
        }

        /// <summary>
        /// One-shot query: creates the native min-curvature object for the model, has GetValues
        /// write into a float buffer of length size for point (x, y), disposes the object and
        /// returns the buffer. size must cover every value GetValues writes.
        /// </summary>
        public static void StartMinCurvature(string folder, string name, int size, double x, double y, out float[] ven)
        {
            string full_name = Path.Combine(folder, name);
            int index = 0;
            bool iscreep = false;
            // The creep flag is passed as the int that GetHashCode returns for false.
            CMinCurvatureW min_curvature = new CMinCurvatureW(full_name, index, iscreep.GetHashCode());

            float[] arr_output = new float[size];

            unsafe
            {
                fixed (float* pArr = arr_output)
                {
                    min_curvature.GetValues(x, y, pArr);
                }
            }

            min_curvature.Dispose();
            ven = arr_output;
        }

        /// <summary>
        /// First of a three-call lifecycle: MinCurvatureAllocate, any number of
        /// MinCurvatureGetValues calls, then MinCurvatureDeAllocare. The caller owns the returned
        /// object until that last call; arguments match StartMinCurvature.
        /// </summary>
        public static void MinCurvatureAllocate(string folder, string name, out CMinCurvatureW min_curvature)
        {
            string full_name = Path.Combine(folder, name);
            int index = 0;
            bool iscreep = false;

            min_curvature = new CMinCurvatureW(full_name, index, iscreep.GetHashCode());
        }

        /// <summary>
        /// Same buffer rule as StartMinCurvature, but the floats are converted to doubles with
        /// Functions.ConvertArrayFloatToArrayDouble before returning.
        /// </summary>
        public static void MinCurvatureGetValues(CMinCurvatureW min_curvature, int size, double x, double y, out double[] ven)
        {
            float[] arr_output = new float[size];

            unsafe
            {
                fixed (float* pArr = arr_output)
                {
                    min_curvature.GetValues(x, y, pArr);
                }
            }

            ven = Functions.ConvertArrayFloatToArrayDouble(arr_output);
        }

        /// <summary>
        /// Releases an object created by MinCurvatureAllocate.
        /// </summary>
        public static void MinCurvatureDeAllocare(CMinCurvatureW ven)
        {
            ven.Dispose();
        }

        /// <summary>
        /// Opens the model at the path in name directly, without Path.Combine, requests type 3 with
        /// id 20, and copies magnitude 3 of the 2D deformation group for all nodes into a local
        /// array. Unlike ReadDeformation it copies from the start of the buffer; nothing is
        /// returned.
        /// </summary>
        public static void Try(string name)
        {
            var bd = Encoding.Unicode.GetBytes(name);

            CFemBaseNetW fbN = new CFemBaseNetW(name, Const.FBW_PLANE_XY());
            CFemBaseResW fbR = new CFemBaseResW(fbN.GetPointer(), false);
            fbR.SetRequestedResults(3, 20);

            fbR.SetSelectionAllNode(true);
            fbR.SetActGroup(Const.FBW_2D(), Const.Group.deformace);
            fbR.SetActMagnitude(Const.FBW_2D(), 3);

            uint ca = 0;
            uint vDim = 0;
            uint noVals = 0;
            float[] resArr = null;


            unsafe
            {
                float* pArr = fbR.GetResult(Const.FBW_2D(), &ca, &vDim, &noVals, true);
                resArr = new float[noVals];
                Marshal.Copy(new IntPtr(pArr), resArr, 0, (int)noVals);
            }

            fbR.Dispose();
            fbN.Dispose();
        }


        /// <summary>
        /// Places a moving point section from point and vector and reads 2D deformation there
        /// through GetResultForPointSection; fbR must already have its results requested.
        /// result_type 6 reads magnitudes 0 to 5; any other value fills only that slot, so
        /// result_type 2 returns [0, 0, r, 0, 0, 0].
        /// </summary>
        public static double[] ReadResultsFromMovingPoint(CFemBaseNetW fbN, CFemBaseResW fbR, double[] point, double[] vector, byte result_type = 6, byte coord_type = 0, bool sumDeformation = false)
        {
            double[] results = new double[6];
            fbR.SetActGroup(Const.FBW_2D(), Const.Group.deformace, coord_type, sumDeformation);

            unsafe
            {
                fixed (double* p = point)
                fixed (double* pV = vector)
                fbR.SetMovingPointSection(p, pV, false);
            }

            double[] global_coord = new double[3];
            // result is one float reused for every magnitude; as a local its address is stable, so
            // only global_coord needs fixed.
            float result = 0;

            if (result_type == 6)
            {
                for (byte i = 0; i < 6; i++)
                {
                    fbR.SetActMagnitude(Const.FBW_2D(), i);

                    unsafe
                    {
                        float* pR = &result;
                        fixed (double* pGC = global_coord)
                            fbR.GetResultForPointSection(-1, pGC, null, pR, null, null, Const.FBW_2D(), null, null);
                    }
                    results[i] = result;
                }
            }
            else
            {
                fbR.SetActMagnitude(Const.FBW_2D(), result_type);

                unsafe
                {
                    float* pR = &result;
                    fixed (double* pGC = global_coord)
                        fbR.GetResultForPointSection(-1, pGC, null, pR, null, null, Const.FBW_2D(), null, null);
                }
                results[result_type] = result;
            }

            return results;
        }

        /// <summary>
        /// Builds a line section from point and vector and reads one float per section element for
        /// each macro id. The element count is taken once, before any macro is selected, so the
        /// result holds ids.Count times that count values, appended id by id in the order of ids.
        /// </summary>
        public static double[] ReadResultsFromPoint(CFemBaseNetW fbN, CFemBaseResW fbR, double[] point, double[] vector, byte result_type, List<int> ids, bool local, bool sumDeformation = false)
        {
            List<double> results = new List<double>();

            fbR.SetActGroup(Const.FBW_2D(), Const.Group.deformace, (byte)(local ? 0 : 1), sumDeformation);
            fbR.SetActMagnitude(Const.FBW_2D(), result_type);

            unsafe
            {
                fixed (double* p = point)
                fixed (double* pV = vector)
                {
                    uint nSec = fbR.NewLineSection(p, pV);
                    int no_el_in_sec = fbR.GetNoElementsInLineSection(Const.FBW_2D(), nSec);

                    foreach (int id in ids)
                    {
                        fbR.SetSelectionSingleMacro(Const.FBW_2D(), (uint)id, true);

                        for (int el = 0; el < no_el_in_sec; el++)
                        {
                            float* pX = fbR.GetLineSectionOnElement(Const.FBW_2D(), nSec, (uint)el);
                            results.Add(*pX);
                        }
                    }

                }
            }

            return results.ToArray();
        }

        /// <summary>
        /// Like ReadResultsFromPoint, but the section runs between point1 and point2 with vector,
        /// and each element yields two floats, so the flat list holds pairs: 3 elements and 2 ids
        /// give 12 values.
        /// </summary>
        public static List<double> ReadResultsFromLine(CFemBaseNetW fbN, CFemBaseResW fbR, double[] point1, double[] point2, double[] vector, byte result_type, List<int> ids, byte coord_type = 0, bool sumDeformation = false)
        {
            List<double> results = new List<double>();

            fbR.SetActGroup(Const.FBW_2D(), Const.Group.deformace, coord_type, sumDeformation);
            fbR.SetActMagnitude(Const.FBW_2D(), result_type);

            unsafe
            {
                fixed (double* p1 = point1)
                fixed (double* p2 = point2)
                fixed (double* pV = vector)
                {
                    uint nSec = fbR.NewSection(p1, p2, pV, 0, null);
                    int no_el_in_sec = fbR.GetNoElementsInSection(nSec);

                    foreach (int id in ids)
                    {
                        fbR.SetSelectionSingleMacro(Const.FBW_2D(), (uint)id, true);

                        for (int el = 0; el < no_el_in_sec; el++)
                        {
                            // The section is queried with 0 and true, and the first two floats at
                            // the returned pointer are appended.
                            float* pX = fbR.GetSectionOnElement(nSec, (uint)el, 0, true);
                            double[] pos = new double[] { pX[0], pX[1] };
                            results.AddRange(pos);
                        }
                    }

                }
            }

            return results;
        }

        /// <summary>
        /// Returns the two ordinates of each section element between point1 and point2, flattened
        /// as pairs per element and per id, without setting any group or magnitude. A null pointer
        /// still adds a pair of zeros, so the length stays 2 × ids.Count × elements.
        /// </summary>
        public static List<double> ReadOrdinatesFromLine(CFemBaseNetW fbN, CFemBaseResW fbR, double[] point1, double[] point2, double[] vector, List<int> ids)
        {
            List<double> ords = new List<double>();

            unsafe
            {
                fixed (double* p1 = point1)
                fixed (double* p2 = point2)
                fixed (double* pV = vector)
                {
                    uint nSec = fbR.NewSection(p1, p2, pV, 0, null);
                    int no_el_in_sec = fbR.GetNoElementsInSection(nSec);

                    foreach (int id in ids)
                    {
                        fbR.SetSelectionSingleMacro(Const.FBW_2D(), (uint)id, true);

                        for (int el = 0; el < no_el_in_sec; el++)
                        {
                            double* pX = fbR.GetOrdinateForElementInSection(nSec, (uint)el);
                            double[] pos = new double[2];
                            if (pX != null)
                            {
                                pos[0] = *pX;
                                pos[1] = *(pX + 1);
                            }
                            ords.AddRange(pos);
                        }
                    }
                }
            }
            return ords;
        }

        /// <summary>
        /// All macro ids are selected before the projection is created; points is a flat x, y, z
        /// array, so 12 doubles give 4 vertices. The projection records are returned unfiltered.
        /// </summary>
        public static List<ElemInPoly> ReadResultFromPolygon(CFemBaseNetW fbN, CFemBaseResW fbR, double[] points, double[] vector, byte result_type, List<int> ids, byte coord_type = 0, bool sumDeformation = false)
        {
            List<ElemInPoly> results = new List<ElemInPoly>();

            fbR.SetActGroup(Const.FBW_2D(), Const.Group.deformace, coord_type, sumDeformation);
            fbR.SetActMagnitude(Const.FBW_2D(), result_type);

            unsafe
            {
                fixed (double* p1 = points)
                fixed (double* pV = vector)
                {
                    foreach (int id in ids)
                    {
                        fbR.SetSelectionSingleMacro(Const.FBW_2D(), (uint)id, true);
                    }
                    uint projId = fbR.SetPolygonProjection((uint)points.Length / 3, p1, pV, 1, null);

                    results.AddRange(fbR.GetResultPolygonProjection(projId));
                }
            }

            return results;
        }

        // tato metoda cte pouze prvky pod polygonem; ne jejich cast
        public static List<int> GetFiniteElementsUnderPolygon(string folder, string name, int surface_id, double[] poly_points, double[] vector, bool type = false)
        {
            // Returns ids of finite elements of surface surface_id covered by the polygon. The
            // projection uses its own model with location 1 and only that surface selected.
            // Elements reported without parts are added as they stand; the rest pass a test chosen
            // by type.
            List<int> ids = new List<int>();

            // Regroups the flat x, y, z array into one three-element array per vertex; its length
            // must be a multiple of 3.
            List<double[]> ConvertToPointList(double[] point_array)
            {
                List<double[]> point_list = new List<double[]>();

                for (int i = 0; i < point_array.Length; i += 3)
                {
                    double[] poin = new double[] { point_array[i], point_array[i + 1], point_array[i + 2] };
                    point_list.Add(poin);
                }

                return point_list;
            }


            List<ElemInPoly> results = new List<ElemInPoly>();

            // The CFemBaseNetW and fbR made here are disposed once the projection has been read.
            CFemBaseNetW fbN = new CFemBaseNetW(Path.Combine(folder, name), Const.FBW_PLANE_XY());
            CFemBaseResW fbR = new CFemBaseResW(fbN.GetPointer(), false);
            fbR.SetLocation(Const.FBW_2D(), 1);
            fbR.SetSelectionSingleMacro(Const.FBW_2D(), (uint)surface_id, true);

            unsafe
            {
                fixed (double* p1 = poly_points)
                fixed (double* pV = vector)
                {
                    uint projId = fbR.SetPolygonProjection((uint)poly_points.Length / 3, p1, pV, 1, null);
                    results.AddRange(fbR.GetResultPolygonProjection(projId));
                }
            }

            fbR.Dispose();
            fbN.Dispose();

            foreach (var el in results)
            {
                ElemInPoly r = el;

                if (r.elemPart.Count() != 0)
                {
                    if (type) // podle obsahu casti elementu
                    {

                        // With type true an element counts when its parts cover at least half its
                        // projected area, tested as element area ≤ 2 × parts sum: area 1.0 with
                        // parts 0.6 gives 1.0 ≤ 1.2 and is kept, parts 0.4 gives 1.0 ≤ 0.8 and is
                        // dropped.
                        double area = 0;

                        foreach (var el2 in r.elemPart)
                        {
                            area += el2.projArea;
                        }

                        if (r.elem.projArea <= 2 * area)
                            ids.Add((int)r.iElem);
                    }
                    else if (!type) // podle stredniku prvku
                    {
                        // With type false the element's projected centre, with z forced to 0, is
                        // tested against the polygon; the point list is rebuilt for every such
                        // element.
                        List<double[]> p = ConvertToPointList(poly_points);
                        double[] pnt = new double[] { r.elem.projCenter.x, r.elem.projCenter.y, 0 };

                        if (Functions.IsPointInsidePolygon(p, pnt, true))
                        {
                            ids.Add((int)r.iElem);
                        }
                    }

                }
                else
                {
                    ids.Add((int)r.iElem);
                }
            }

            return ids;
        }

        /// <summary>
        /// Flattens (coefficient, macro ids) pairs into two parallel arrays, repeating each
        /// coefficient for each of its ids and narrowing it to float: [(1.5, [3, 4]), (2.0, [7])]
        /// gives iMac [3, 4, 7] and macCoef [1.5, 1.5, 2.0]. Returns false with both outputs null
        /// when coefs is null or every id list is empty.
        /// </summary>
        internal static bool GetMacroCoefficients(List<(double, List<int>)> coefs, out uint[] iMac, out float[] macCoef)
        {
            bool ok = false;
            iMac = null;
            macCoef = null;

            if (coefs != null)
            {
                List<uint> macros = new List<uint>();
                List<float> macroCoefs = new List<float>();

                for (int i = 0; i < coefs.Count; i++)
                {
                    double coef = coefs[i].Item1;

                    for (int j = 0; j < coefs[i].Item2.Count; j++)
                    {
                        macros.Add((uint)coefs[i].Item2[j]);
                        macroCoefs.Add(Convert.ToSingle(coef));
                    }
                }

                if (macros.Count > 0 && macroCoefs.Count > 0)
                {
                    iMac = macros.ToArray();
                    macCoef = macroCoefs.ToArray();
                    ok = true;
                }
            }

            return ok;
        }

    }
}
