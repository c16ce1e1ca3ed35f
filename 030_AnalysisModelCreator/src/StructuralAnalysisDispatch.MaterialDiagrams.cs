using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Globalization;
using System.Linq;

using AnalysisModel;


using GALVENO;
using GALVENO.ApplicationSettings.Concrete;
using GALVENO.DataModel;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using GALVENO.ProjectData;
using GALVENO.ServiceTypes;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.ECEN;

using PrideZa.Diagnostics;

using Point = System.Windows.Point;

namespace AnalysisModelCreator
{
	public partial class StructuralAnalysisDispatch
	{
        /// <summary>
        /// Adds one diagram per material, in the order given, and maps the material to that
        /// diagram's ID. No nonlinearity records are made here.
        /// </summary>
        private void AddMaterialsDiagram(AnalysisModelK2 analysisModel, IEnumerable materials)
        {
            // IDs continue from the highest existing diagram ID, so diagrams from earlier calls
            // keep their IDs. With an empty model the first new ID is 1.
            int materialDiaID = 0;
            if (analysisModel.MaterialsDiagram.Count > 0)
            {
                materialDiaID = analysisModel.MaterialsDiagram.Max(md => md.ID);
            }

            // The three type checks are separate ifs, not else-ifs. A material matching none of
            // them still gets a diagram, one with no points.
            foreach (object mat in materials)
            {
                IPolygon2D diag = new Polygon2D();
                IPolygon2D userDiag = null;

                if (mat is IMatConcreteECEN)
                {

                    IMatConcreteECEN crtMat = mat as IMatConcreteECEN;

                    // A user diagram replaces generation. It is padded after all the type checks,
                    // so diag is only filled for generated diagrams.
                    if (crtMat.DiagramType == ConcDiagramType.User)
                    {
                        userDiag = crtMat.UserDiagram;
                    }
                    else
                    {
                        FillDiagramPointsCrtEc(crtMat, diag);
                    }
                }

                if (mat is IMatReinforcementECEN)
                {
                    IMatReinforcementECEN rfMat = mat as IMatReinforcementECEN;

                    if (rfMat.DiagramType == ReinfDiagramType.User)
                    {
                        userDiag = rfMat.UserDiagram;
                    }
                    else
                    {
                        // The reinforcement fill gets null concrete settings here, while the creep
                        // and temperature variants pass their settings.
                        FillDiagramPointsRfEc(rfMat, diag, null);
                    }
                }

                if (mat is IMatSteelECEN)
                {
                    IMatSteelECEN stMat = mat as IMatSteelECEN;

                    if (stMat.DiagramType == SteelDiagramType.User)
                    {
                        userDiag = stMat.UserDiagram;
                    }
                    else
                    {
                        FillDiagramPointsStEc(stMat, diag);
                    }
                }

                // Only user diagrams are padded with zero-stress points; generated ones are used
                // as filled. The padding works on the polygon returned by UserDiagram.
                if (userDiag != null)
                {
                    PatchDiagramZero(userDiag);
                    diag = userDiag;
                }

                MaterialDiagram materialDiag = new MaterialDiagram();
                // Pre-increment: with a highest existing ID of 4, the first material gets 5 and
                // the next gets 6.
                materialDiag.ID = ++materialDiaID;
                materialDiag.Values.AddRange(diag);
                analysisModel.MaterialsDiagram.Add(materialDiag);
                // This map lets AddMaterialsNonLin find the diagram from the material later.
                analysisModel.MapMaterialDiagrams.Add(mat as IMaterial, materialDiag.ID);
            }
        }

        /// <summary>
        /// Pads a diagram so it starts and ends with two zero-stress points, placed 1e-5 and 2e-5
        /// in strain beyond the outer point. Example: stresses -30 at -0.002 and 5 at 0.001, with a
        /// zero between them, gain zeros at -0.00202 and -0.00201 in front and at 0.00101 and
        /// 0.00102 behind.
        /// </summary>
        private void PatchDiagramZero(IPolygon2D diag)
        {
            if (diag.Count > 0)
            {
                if (diag.Count > 1)
                {
                    Point p0 = diag[0];
                    Point p1 = diag[1];

                    // A leading zero followed by a non-zero stress needs one more zero in front.
                    // Two leading zeros need nothing. A non-zero first point needs two zeros.
                    if (p0.Y.IsZero(1e-8))
                    {
                        if (!p1.Y.IsZero(1e-8))
                        {
                            diag.Insert(0, new Point(p0.X - 1e-5, 0));
                        }
                    }
                    else
                    {
                        // Inserting at 0 and then at 1 keeps the new points in ascending strain:
                        // x-2e-5, x-1e-5, then the old first point.
                        diag.Insert(0, new Point(p0.X - 2e-5, 0));
                        diag.Insert(1, new Point(p0.X - 1e-5, 0));
                    }

                    // The end is read after the front insertions. Those only add points ahead, so
                    // the last two points are still the original ones.
                    p0 = diag[diag.Count - 1];
                    p1 = diag[diag.Count - 2];

                    if (p0.Y.IsZero(1e-8))
                    {
                        if (!p1.Y.IsZero(1e-8))
                        {
                            diag.Add(new Point(p0.X + 1e-5, 0));
                        }
                    }
                    else
                    {
                        diag.Add(new Point(p0.X + 1e-5, 0));
                        diag.Add(new Point(p0.X + 2e-5, 0));
                    }
                }
                else
                {
                    // With a single point, a zero gets one zero after it. Any other stress is
                    // wrapped by two zeros on each side, giving five points.
                    Point p0 = diag[0];
                    if (p0.Y.IsZero(1e-8))
                    {
                        diag.Add(new Point(p0.X + 1e-5, 0));
                    }
                    else
                    {
                        diag.Insert(0, new Point(p0.X - 2e-5, 0));
                        diag.Insert(1, new Point(p0.X - 1e-5, 0));
                        diag.Add(new Point(p0.X + 1e-5, 0));
                        diag.Add(new Point(p0.X + 2e-5, 0));
                    }
                }
            }
            else
            {
                // An empty diagram becomes two points at zero strain, the second with stress 1e-5.
                diag.Add(new Point(0.0, 0.0));
                diag.Add(new Point(0.0, 1e-5));
            }
        }

        /// <summary>
        /// Zero can be anywhere in the diagram
        /// </summary>
        private void PatchDiagramNoZeroInclinedBranch(IPolygon2D diag)
        {
            if (diag.Count > 0)
            {
                // The forward pass covers the leading part. It walks pairs from the start and
                // stops at the first pair touching a zero stress, so points past the first zero
                // are not changed here.
                for (int i = 0; i < diag.Count - 1; i++)
                {
                    Point p0 = diag[i];
                    Point p1 = diag[i + 1];

                    if (p0.Y.IsZero(1e-8) || p1.Y.IsZero(1e-8))
                    {
                        break;
                    }
                    else
                    {
                        // A pair is patched when both stresses print the same in the compact
                        // format, or when their reparsed difference is under 1e-8. minErr is then
                        // one unit in the last printed digit of the coarser value.
                        if (CompareDoubleFormated(p1.Y, p0.Y, out double delta, out double minErr) ||
                            Math.Abs(delta).IsLesser(1e-8, 1e-10)) 
                        {
                            // distance 0 <- to patch
                            minErr = Math.Abs(minErr);

                            // Either branch leaves the later point's stress higher than the
                            // earlier one by minErr: below zero the later point is raised, above
                            // zero the earlier one is lowered. Example: -30 and -30 both print as
                            // -30.0 with minErr 1e-6, so the second becomes -29.999999. A raised
                            // point is read as p0 of the next pair.
                            if (p0.Y < 0)
                            {
                                // patch shift right 
                                diag[i + 1] = new Point(p1.X, p0.Y + minErr);

                            }
                            else if (p1.Y > 0)
                            {
                                // patch shift left
                                diag[i] = new Point(p0.X, p1.Y - minErr);
                            }
                        }
                    }
                }

                // The backward pass covers the trailing part, from the last pair down to the last
                // zero. Here p0 is the later point and p1 the earlier one.
                for (int i = diag.Count - 1; i > 0; i--)
                {
                    Point p0 = diag[i];
                    Point p1 = diag[i - 1];

                    if (p0.Y.IsZero(1e-8) || p1.Y.IsZero(1e-8))
                    {
                        break;
                    }
                    else
                    {
                        if (CompareDoubleFormated(p1.Y, p0.Y, out double delta, out double minErr) ||
                            Math.Abs(delta).IsLesser(1e-8, 1e-10))
                        {
                            // distance 0 <- to patch
                            minErr = Math.Abs(minErr);

                            // As in the forward pass, the later point ends minErr above the
                            // earlier one: below zero the later point is raised, above zero the
                            // earlier one is lowered.
                            if (p0.Y < 0)
                            {
                                // patch shift right 
                                diag[i] = new Point(p0.X, p1.Y + minErr);

                            }
                            else if (p1.Y > 0)
                            {
                                // patch shift left
                                diag[i - 1] = new Point(p1.X, p0.Y - minErr);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Formats both values the way DoubleToStringFormated prints them and reparses the strings
        /// through AddExp. It returns whether the printed forms match, ignoring case. delta is the
        /// difference of the reparsed values (second minus first), and minDelta is the larger of
        /// the two last-digit units. Example: 1.23456e-5 and 1.23461e-5 both print as 1.2346-5, so
        /// they compare equal with delta 0 and minDelta 1e-9.
        /// </summary>
        private static bool CompareDoubleFormated(double value1, double value2, out double delta, out double minDelta)
        {
            string s1 = DoubleToStringFormated(value1);
            string s2 = DoubleToStringFormated(value2);
            string delta1;
            string s1gen = AddExp(s1, out delta1);
            string delta2;
            string s2gen;
            s2gen = AddExp(s2, out delta2);

            // A string that fails to parse leaves its value at 0.
            double.TryParse(s1gen, NumberStyles.Float | NumberStyles.AllowThousands | NumberStyles.AllowTrailingSign, CultureInfo.InvariantCulture, out double s1Val);
            double.TryParse(s2gen, NumberStyles.Float | NumberStyles.AllowThousands | NumberStyles.AllowTrailingSign, CultureInfo.InvariantCulture, out double s2Val);

            delta = s2Val - s1Val;

            double.TryParse(delta1, NumberStyles.Float | NumberStyles.AllowThousands | NumberStyles.AllowTrailingSign, CultureInfo.InvariantCulture, out double delta1Val);
            double.TryParse(delta2, NumberStyles.Float | NumberStyles.AllowThousands | NumberStyles.AllowTrailingSign, CultureInfo.InvariantCulture, out double delta2Val);

            minDelta = Math.Max(delta1Val, delta2Val);

            // Equality is decided on the printed strings, not on delta. Callers look at delta when
            // the strings differ.
            return string.Compare(s1, s2, true, CultureInfo.InvariantCulture) == 0;
        }

        /// <summary>
        /// Turns the compact exponent form back into a parsable one. minDelta gets one unit of the
        /// mantissa's last decimal, scaled by the same exponent. Plain decimal strings come back
        /// unchanged with minDelta 1e-6, which matches the six decimals the plain format allows.
        /// </summary>
        private static string AddExp(string s, out string minDelta)
        {
            minDelta = "0.000001";

            // Searching from index 1 skips a leading minus sign, so only the exponent's sign is
            // found.
            int i = s.IndexOf("+", 1);

            if (i > 0)
            {
                minDelta = "0.";
                // remPos counts the mantissa's decimals. It is i - 2 for one integer digit and a
                // point, one more when the string starts with the point, and one less for a
                // leading minus. Example: "1.2345-5" has its sign at index 6, so remPos is 4 and
                // minDelta becomes 0.0001.
                int remPos = i - 2;
                if (s[0] == '.')
                {
                    remPos++;
                }
                if (s[0] == '-')
                {
                    remPos--;
                    if (s[1] == '.')
                    {
                        remPos++;
                    }
                }
                for (int j = 0; j < remPos - 1; j++)
                {
                    minDelta += "0";
                }
                minDelta += "1";

                // A plus sign is replaced by e, so "1.5+10" becomes "1.5e10", and minDelta gets
                // the same exponent tail.
                s = s.Remove(i, 1);
                s = s.Insert(i, "e");
                minDelta = minDelta + s.Substring(i, s.Length - i);
                return s;
            }

            // A minus sign stays in place and e goes before it. "1.2345-5" becomes "1.2345e-5",
            // and minDelta becomes "0.0001e-5", which is 1e-9.
            i = s.IndexOf("-", 1);

            if (i > 0)
            {
                minDelta = "0.";
                int remPos = i - 2;
                if (s[0] == '.')
                {
                    remPos++;
                }
                if (s[0] == '-')
                {
                    remPos--;
                    if (s[1] == '.')
                    {
                        remPos++;
                    }
                }
                for (int j = 0; j < remPos - 1; j++)
                {
                    minDelta += "0";
                }
                minDelta += "1";

                s = s.Insert(i, "e");
                minDelta = minDelta + s.Substring(i, s.Length - i);
                return s;
            }

            // No exponent sign was found, so the string is already in plain decimal form.
            return s;
        }

        /// <summary>
        /// Prints a number in a compact form. Magnitudes inside the limits checked below, and zero,
        /// print as plain decimals. Other values print as a mantissa followed directly by a signed
        /// exponent with no e, such as "1.2346-5".
        /// </summary>
        private static string DoubleToStringFormated(double value)
        {
            string s;

            // The positive upper limit is 9999999.5, but the negative one is -999999.5, one digit
            // less. Zero always uses the plain form.
            if (value > 9e-3 && value < 9999999.5 || value > -999999.5 && value < -9e-3 || value == 0.0)
            {
                s = value.ToString("0.0#####", CultureInfo.InvariantCulture);
                // Longer results are rounded to (7 minus the point's index) decimals and cut to 8
                // characters. Example: 1234.56789 has its point at index 4, so it rounds to 3
                // decimals and prints as 1234.568.
                if (s.Length > 8)
                {
                    int digs = 7 - s.IndexOf('.');
                    s = Math.Round(value, digs).ToString("0.0######", CultureInfo.InvariantCulture);
                    if (s.Length > 8)
                    {
                        s = s.Substring(0, 8);
                    }
                }
            }
            else
            {
                // Scientific form with 2 to 5 mantissa decimals and a signed exponent, such as
                // 1.2345e-3.
                s = value.ToString("0.00###e+0", CultureInfo.InvariantCulture);

                int plusPlus = 0;
                // An exponent of exactly +10 is printed again with the pattern #0.00###e+0, and
                // plusPlus takes one decimal off the rounding below.
                if (s.EndsWith("+10"))
                {
                    s = value.ToString("#0.00###e+0", CultureInfo.InvariantCulture);
                    plusPlus = 1;
                }

                int ie = s.IndexOf('e');

                // Strings under 10 characters only lose the e, which leaves at most 8 characters,
                // for example 1.2345-3.
                if (s.Length < 10)
                {
                    s = s.Remove(ie, 1);
                }
                else
                {
                    double dcom = double.Parse(s.Substring(0, ie), CultureInfo.InvariantCulture);

                    int digs = 1;
                    // s.Length - ie is the length of the e, the sign and the exponent digits. A
                    // one-digit exponent leaves 3 decimals, a two-digit one leaves 2, and anything
                    // longer leaves 1.
                    switch (s.Length - ie)
                    {
                        case 3: digs = 3; break;
                        case 4: digs = 2; break;
                    }
                    digs -= plusPlus;

                    // Positive mantissas keep one more decimal than negative ones. Example:
                    // 1.23456e-5 rounds to 1.2346 and prints as 1.2346-5, while -1.23456e-5 rounds
                    // to -1.235 and prints as -1.235-5; both are 8 characters.
                    dcom = Math.Round(dcom, value < 0 ? digs : digs + 1);
                    s = dcom.ToString("0.0###", CultureInfo.InvariantCulture) + s.Substring(ie + 1);
                }
            }

            return s;
        }

        /// <summary>
        /// Builds one base diagram per material in MaterialMap, then one diagram and one
        /// nonlinearity record for each map entry of that material. Creep entries get their strains
        /// scaled by creep, while reinforcement and prestress entries copy the base diagram. Only
        /// the first entry's diagram is mapped to the material. withoutDescendingBranch switches
        /// every generated diagram to the variant fill followed by
        /// PatchDiagramNoZeroInclinedBranch, and it is stored as Ucrit.
        /// </summary>
        private void AddMaterialsDiagramCreep(AnalysisModelK2 analysisModel, MaterialsWrapper materials, double beta, IConcreteSettings concreteSettings, bool withoutDescendingBranch, bool disableWithThermal)
        {
            int materialDiaID = 0;
            if (analysisModel.MaterialsDiagram.Count > 0)
            {
                materialDiaID = analysisModel.MaterialsDiagram.Max(md => md.ID);
            }

            bool firstUseOfM2C = true;

            foreach (KeyValuePair<IMaterial, IList<IMaterialMap>> mwKP in materials.MaterialMap)
            {
                IList<IMaterialMap> mwList = mwKP.Value;
                IMaterial mat = mwKP.Key;

                IPolygon2D diag = new Polygon2D();
                IPolygon2D userDiag = null;

                if (mat is IMatConcreteECEN)
                {

                    IMatConcreteECEN crtMat = mat as IMatConcreteECEN;

                    if (crtMat.DiagramType == ConcDiagramType.User)
                    {
                        userDiag = crtMat.UserDiagram;
                    }
                    else
                    {
                        if (withoutDescendingBranch)
                        {
                            FillDiagramPointsCrtEcWithoutDescendingBranch(crtMat, diag, concreteSettings);
                            PatchDiagramNoZeroInclinedBranch(diag);
                        }
                        else
                        {
                            FillDiagramPointsCrtEc(crtMat, diag, concreteSettings);
                        }
                    }
                }

                IMatReinforcementECEN rfMat = mat as IMatReinforcementECEN;
                if (rfMat != null)
                {
                    if (rfMat.DiagramType == ReinfDiagramType.User)
                    {
                        userDiag = rfMat.UserDiagram;
                    }
                    else
                    {
                        if (withoutDescendingBranch)
                        {
                            FillDiagramPointsRfEcWithoutDescendingBranch(rfMat, diag, concreteSettings);
                            PatchDiagramNoZeroInclinedBranch(diag);
                        }
                        else
                        {
                            FillDiagramPointsRfEc(rfMat, diag, concreteSettings);
                        }
                    }
                }

                IMatPrestressSteelECEN psMat = mat as IMatPrestressSteelECEN;
                // For prestress steel only generated diagrams are taken. With a user diagram type
                // no points are filled here, and userDiag stays as the earlier checks left it.
                if (psMat != null && psMat.DiagramType != ReinfDiagramType.User)
                {
                    if (withoutDescendingBranch)
                    {
                        FillDiagramPointsPsEcWithoutDescendingBranch(psMat, diag, concreteSettings);
                        PatchDiagramNoZeroInclinedBranch(diag);
                    }
                    else
                    {
                        FillDiagramPointsPsEc(psMat, diag, concreteSettings);
                    }
                }

                if (mat is IMatSteelECEN)
                {
                    IMatSteelECEN stMat = mat as IMatSteelECEN;

                    if (stMat.DiagramType == SteelDiagramType.User)
                    {
                        userDiag = stMat.UserDiagram;
                    }
                    else
                    {
                        if (withoutDescendingBranch)
                        {
                            FillDiagramPointsStEcWithoutDescendingBranch(stMat, diag);
                            PatchDiagramNoZeroInclinedBranch(diag);
                        }
                        else
                        {
                            FillDiagramPointsStEc(stMat, diag);
                        }
                    }
                }

                // User diagrams are padded with zero-stress points and never go through
                // PatchDiagramNoZeroInclinedBranch, whatever withoutDescendingBranch says.
                if (userDiag != null)
                {
                    PatchDiagramZero(userDiag);
                    diag = userDiag;
                }

                // Reset for each material, so the first map entry of every material is the one
                // recorded in MapMaterialDiagrams.
                firstUseOfM2C = true;
                IPolygon2D baseDiag = diag;

                foreach (IMaterialMap matMap in mwList)
                {
                    diag = baseDiag;
                    MaterialDiagram materialDia = new MaterialDiagram();
                    materialDia.ID = ++materialDiaID;

                    // Entries are matched by their map type. An entry of none of the three types
                    // leaves its diagram without points.
                    if (matMap is CreepMaterial)
                    {
                        CreepMaterial creepMap = matMap as CreepMaterial;

                        // NaN marks a value that the creep entry does not set.
                        if (!double.IsNaN(creepMap.Age) || !double.IsNaN(creepMap.Fck) || !double.IsNaN(creepMap.E))
                        {
                            // A creep entry that has its own age, fck or E gets a concrete diagram
                            // regenerated for those values. It replaces diag for this entry only,
                            // and later entries start again from the material's base diagram.
                            if (userDiag == null && mat is IMatConcreteECEN)
                            {
                                IMatConcreteECEN crtMat = mat as IMatConcreteECEN;

                                if (crtMat.DiagramType != ConcDiagramType.User)
                                {
                                    diag = new Polygon2D();

                                    if (withoutDescendingBranch)
                                    {
                                        FillDiagramPointsCrtEcWithoutDescendingBranch(crtMat, diag, concreteSettings, creepMap.Age, creepMap.Fck, creepMap.E);
                                        PatchDiagramNoZeroInclinedBranch(diag);
                                    }
                                    else
                                    {
                                        FillDiagramPointsCrtEc(crtMat, diag, concreteSettings, creepMap.Age, creepMap.Fck, creepMap.E);
                                    }
                                }
                            }
                        }

                        foreach (Point pt in diag)
                        {
                            // Strains are stretched by 1 + beta·creep coefficient and stresses are
                            // kept. A coefficient within 1e-9 of zero copies the point unchanged.
                            // Example: beta 1 and coefficient 2 move strain -0.0035 to -0.0105.
                            if (!creepMap.CreepCoeff.IsZero(1e-9))
                            {
                                materialDia.Values.Add(new Point(pt.X * (1.0 + beta * creepMap.CreepCoeff), pt.Y));
                            }
                            else
                            {
                                materialDia.Values.Add(pt);
                            }
                        }
                    }

                    if (matMap is ReinforcementMaterial)
                    {
                        foreach (Point pt in diag)
                        {
                            materialDia.Values.Add(pt);
                        }
                    }

                    if (matMap is PrestressSteelMaterial)
                    {
                        foreach (Point pt in diag)
                        {
                            materialDia.Values.Add(pt);
                        }
                    }

                    analysisModel.MaterialsDiagram.Add(materialDia);
                    if (firstUseOfM2C)
                    {
                        analysisModel.MapMaterialDiagrams.Add(mat, materialDia.ID);
                        firstUseOfM2C = false;
                    }

                    IMaterialNonlinearity materialNel = new MaterialNonlinearity();
                    // The analysis material ID comes from the wrapper for each map entry. Entries
                    // of one material therefore get separate records, each pointing at its own
                    // diagram.
                    materialNel.ID = materials.GetMaterialIdAM(matMap);
                    materialNel.TID = materialDia.ID;
                    // The strain limits are read from the last and first points, so they are the
                    // extremes only when the points run in ascending strain.
                    materialNel.Epmax = materialDia.Values.Last().X;
                    materialNel.Epmin = materialDia.Values[0].X;
                    materialNel.Ucrit = withoutDescendingBranch;
                    analysisModel.MaterialsNel.Add(materialNel);
                }
            }
        }

        /// <summary>
        /// Adds a nonlinearity record for every material, using the analysis ID from MapMaterials.
        /// When the material has a mapped diagram, that diagram becomes the TID. Ucrit is false and
        /// no strain limits are set.
        /// </summary>
        private void AddMaterialsNonLin(AnalysisModelK2 analysisModel, IEnumerable materials)
        {
            foreach (object mat in materials)
            {
                IMaterial casted = mat as IMaterial;
                int matId;
                analysisModel.MapMaterials.TryGetValue(casted, out matId);

                IMaterialNonlinearity materialNel = new MaterialNonlinearity();
                materialNel.ID = matId;
                materialNel.Ucrit = false;
                // Without a mapped diagram, TID keeps the value MaterialNonlinearity starts with.
                if (analysisModel.MapMaterialDiagrams.ContainsKey(casted))
                {
                    materialNel.TID = analysisModel.MapMaterialDiagrams[casted];
                }

                analysisModel.MaterialsNel.Add(materialNel);
            }
        }

        /// <summary>
        /// Builds diagrams for materials that have thermal entries. Within one material map entry,
        /// thermal entries with zero reference temperature share one plain diagram. The other
        /// thermal entries share one temperature table, which holds a fire-degraded diagram for
        /// each temperature step from minTemp. Each thermal entry gets its own nonlinearity record,
        /// with its ID from MapThermalMatAM, pointing at the plain diagram or the table.
        /// </summary>
        private void AddMaterialsDiagramTemperatureDependence(AnalysisModelK2 analysisModel, double minTemp, double maxTemp, MaterialsWrapper materials, double beta, IConcreteSettings concreteSettings, bool withoutDescendingBranch, IAppSettings sharedSettings)
        {
            int materialDiaID = 0;
            if (analysisModel.MaterialsDiagram.Count > 0)
            {
                materialDiaID = analysisModel.MaterialsDiagram.Max(md => md.ID);
            }

            // Temperature table TIDs share the diagram numbering, so the counter starts above the
            // highest value of both.
            if (analysisModel.MaterialsTemperatureDependentDiagram.Count > 0)
            {
                materialDiaID = Math.Max(materialDiaID, analysisModel.MaterialsTemperatureDependentDiagram.Max(md => md.TID));
            }

            // The temperature step is a tenth of the range, at most 100. Example: 20 to 520 gives
            // a step of 50, and 20 to 1200 gives 100.
            double dl = Math.Min(100.0, (maxTemp - minTemp) / 10.0);

            // Keyed by material map entry, with the material taken from the entry, so two entries
            // of one material build separate diagrams.
            foreach (KeyValuePair<IMaterialMap, IList<ThermalMaterial>> tmKP in materials.MaterialThermalMap)
            {
                IList<ThermalMaterial> tmList = tmKP.Value;
                IMaterial mat = tmKP.Key.Material;

                MaterialTemperatureDependentDiagram matTD = null;
                MaterialDiagram matDia = null;
                // Strain extremes over all temperature diagrams of this map entry. They start
                // inverted so the first point sets them.
                double maxX = double.MinValue;
                double minX = double.MaxValue;

                foreach (ThermalMaterial thermMat in tmList)
                {
                    // A reference temperature within 1e-9 of zero selects the plain diagram; any
                    // other value selects the temperature table.
                    if (thermMat.ReferenceTemperature.IsZero(1e-9))
                    {
                        // Built once per map entry and reused by its later zero-reference entries.
                        if (matDia == null)
                        {
                            IPolygon2D diag = new Polygon2D();
                            IPolygon2D userDiag = null;

                            if (mat is IMatConcreteECEN)
                            {
                                IMatConcreteECEN crtMat = mat as IMatConcreteECEN;

                                if (crtMat.DiagramType == ConcDiagramType.User)
                                {
                                    userDiag = crtMat.UserDiagram;
                                }
                                else
                                {
                                    if (withoutDescendingBranch)
                                    {
                                        FillDiagramPointsCrtEcWithoutDescendingBranch(crtMat, diag, concreteSettings);
                                    }
                                    else
                                    {
                                        FillDiagramPointsCrtEc(crtMat, diag, concreteSettings);
                                    }
                                }
                            }

                            if (mat is IMatReinforcementECEN)
                            {
                                IMatReinforcementECEN rfMat = mat as IMatReinforcementECEN;

                                if (rfMat.DiagramType == ReinfDiagramType.User)
                                {
                                    userDiag = rfMat.UserDiagram;
                                }
                                else
                                {
                                    if (withoutDescendingBranch)
                                    {
                                        FillDiagramPointsRfEcWithoutDescendingBranch(rfMat, diag, concreteSettings);
                                    }
                                    else
                                    {
                                        FillDiagramPointsRfEc(rfMat, diag, concreteSettings);
                                    }
                                }
                            }

                            if (mat is IMatSteelECEN)
                            {
                                IMatSteelECEN stMat = mat as IMatSteelECEN;

                                if (stMat.DiagramType == SteelDiagramType.User)
                                {
                                    userDiag = stMat.UserDiagram;
                                }
                                else
                                {
                                    if (withoutDescendingBranch)
                                    {
                                        FillDiagramPointsStEcWithoutDescendingBranch(stMat, diag);
                                    }
                                    else
                                    {
                                        FillDiagramPointsStEc(stMat, diag);
                                    }
                                }
                            }

                            if (userDiag != null)
                            {
                                PatchDiagramZero(userDiag);
                                diag = userDiag;
                            }

                            matDia = new MaterialDiagram();
                            matDia.ID = ++materialDiaID;

                            foreach (Point pt in diag)
                            {
                                // A creep map entry stretches strains by 1 + beta·creep
                                // coefficient, as in the creep variant.
                                if (tmKP.Key is CreepMaterial creepMap && !creepMap.CreepCoeff.IsZero(1e-9))
                                {
                                    matDia.Values.Add(new Point(pt.X * (1.0 + beta * creepMap.CreepCoeff), pt.Y));
                                }
                                else
                                {
                                    matDia.Values.Add(pt);
                                }
                            }
                            analysisModel.MaterialsDiagram.Add(matDia);
                            // The material may already be mapped by an earlier map entry or an
                            // earlier call. In that case the first mapping is kept.
                            if (!analysisModel.MapMaterialDiagrams.ContainsKey(mat))
                                analysisModel.MapMaterialDiagrams.Add(mat, matDia.ID);
                        }

                        IMaterialNonlinearity materialNel = new MaterialNonlinearity();
                        materialNel.ID = materials.MapThermalMatAM[thermMat];
                        materialNel.TID = matDia.ID;
                        materialNel.Epmax = matDia.Values.Last().X;
                        materialNel.Epmin = matDia.Values[0].X;
                        materialNel.Ucrit = withoutDescendingBranch;
                        analysisModel.MaterialsNel.Add(materialNel);
                    }
                    else
                    {
                        // The temperature table is built only for the first thermal entry of a
                        // map. Later entries reuse its TID and the strain range gathered for it.
                        if (matTD == null)
                        {
                            matTD = new MaterialTemperatureDependentDiagram();
                            // The table takes its TID before its diagrams. With the counter at 5,
                            // the table gets 6 and its temperature diagrams get 7, 8 and so on.
                            matTD.TID = ++materialDiaID;

                            analysisModel.MaterialsTemperatureDependentDiagram.Add(matTD);

                            // t starts one step below minTemp and is advanced before use, so the
                            // first diagram is for minTemp, and steps continue while t is below
                            // maxTemp. Example: 20 to 520 with step 50 runs t through 20, 70 and
                            // up to 520. 20 to 1200 with step 100 ends at 1220, past maxTemp.
                            double t = minTemp - dl;
                            while (t.IsLesser(maxTemp, 1e-10))
                            {
                                t = t + dl;
                                // Each step asks MatFireDegradation for the material's diagram at
                                // t. That diagram is then trimmed or padded in place below.
                                var el = MatFireDegradation.GetMaterialFireDegradation(t, mat, sharedSettings);

                                if (withoutDescendingBranch)
                                {
                                    // remove zero points
                                    for (int i = 1; i < el.Count; i++)
                                    {
                                        // Example: stresses 0, 30, 0, 0 lose the zero at index 2
                                        // and then the zero that moves into that index, leaving 0,
                                        // 30. The rising first segment is never checked.
                                        Point p0 = el[i - 1];
                                        Point p1 = el[i];
                                        // Only decreasing segments are checked. A zero-stress
                                        // point on a decreasing segment is dropped: the later
                                        // point when it is zero or last, otherwise the earlier
                                        // point, and i steps back so the new neighbour is
                                        // checked.
                                        if ((p1.Y - p0.Y).IsLesser(0.0, 1e-7))
                                        {
                                            // points with zero stress
                                            if (p0.Y.IsZero(1e-7) || p1.Y.IsZero(1e-7))
                                            {
                                                // remove point
                                                if (i == el.Count - 1 || p1.Y.IsZero(1e-7))
                                                {
                                                    el.RemoveAt(i);
                                                    i--;
                                                }
                                                else
                                                {
                                                    el.RemoveAt(i - 1);
                                                    // Stepping back two, followed by the loop increment,
                                                    // makes the next pair the removed point's former
                                                    // neighbours.
                                                    i = Math.Max(0, i - 2);
                                                }
                                            }
                                        }
                                    }

                                }
                                else
                                {
                                    // When the descending branch is kept, the step diagram is
                                    // padded with zero-stress points at both ends instead.
                                    PatchDiagramZero(el);
                                }

                                MaterialDiagram matDiaT = new MaterialDiagram();
                                matDiaT.ID = ++materialDiaID;

                                foreach (Point pt in el)
                                {
                                    Point ptc = pt;

                                    if (tmKP.Key is CreepMaterial creepMap && !creepMap.CreepCoeff.IsZero(1e-9))
                                    {
                                        ptc = new Point(pt.X * (1.0 + beta * creepMap.CreepCoeff), pt.Y);
                                    }
                                    matDiaT.Values.Add(ptc);
                                    // Extremes are taken after creep scaling, over every point of
                                    // every temperature step.
                                    maxX = Math.Max(maxX, ptc.X);
                                    minX = Math.Min(minX, ptc.X);
                                }
                                analysisModel.MaterialsDiagram.Add(matDiaT);
                                // The table pairs each temperature with the ID of its diagram.
                                matTD.Values.Add(new TemperatureMaterialDiagram(t, matDiaT.ID));
                            }
                        }

                        // The limits always straddle zero. A table with only positive strains
                        // still gets an Epmin of -1e-14, and an empty table gets 1e-14 and -1e-14.
                        maxX = Math.Max(maxX, 1e-14);
                        minX = Math.Min(minX, -1e-14);

                        {
                            IMaterialNonlinearity materialNel = new MaterialNonlinearity();
                            // Unlike the plain case, the strain limits here cover all temperature
                            // steps rather than one diagram's end points.
                            materialNel.ID = materials.MapThermalMatAM[thermMat];
                            materialNel.TID = matTD.TID;
                            materialNel.Epmax = maxX;
                            materialNel.Epmin = minX;
                            materialNel.Ucrit = withoutDescendingBranch;
                            analysisModel.MaterialsNel.Add(materialNel);
                        }
                    }
                }
            }
        }
    }
}
