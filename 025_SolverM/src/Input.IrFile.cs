/*
 * Builds, for one analysis task, the text lines of a keyword file in "KEY = value" form and
 * registers it with Files under the task name. The content depends on the type of the task's
 * analysis settings. Spectral settings produce records for seismic type, summation, mode
 * selection, damping, the spectrum table and excitation direction. Time settings produce records
 * for the solution method, load-case tables, time range and damping, then time-diagram and
 * accelerogram records. Non-analysis tasks and unmatched settings types produce no file. Spectral
 * settings with neither a direction nor spatial coefficients raise an exception before anything is
 * registered.
 */
using System;
using System.Collections.Generic;
using SolverMc;
using System.Threading.Tasks;
using static SolverMc.Functions;
using static SolverM.VelkaData.SpectralAnalysis.MethodClass;

namespace SolverM
{
    public partial class Input
    {
        /// <summary>
        /// Collects lines in IrFile and only hands them to Files.AddFile at the end, so any
        /// exception thrown while building leaves no partial file registered. VD supplies function
        /// lookups, supports, mesh and the global digit format. taskInfo supplies the file name and
        /// the system string checked for the default mode filter.
        /// </summary>
        public void CreateIrFile(VelkaData VD, VelkaData.Task task, MinorTask.TaskInfo taskInfo)
        {
            // Stays null unless a settings case below allocates it; the final null/empty check
            // relies on this to skip unsupported settings.
            List<string> IrFile = null;
            // Any task that is not an AnalysisTask falls through and the method returns without
            // writing anything.
            if (task is VelkaData.AnalysisTask an)
            {
                // Dispatches on the runtime type of the settings object; a settings type matching
                // neither case reaches default and leaves IrFile null.
                switch (an.analysis.settings)
                {
                    case VelkaData.SpectralAnalysis sa:
                        {
                            // The spectral block writes FD_TYPE first, then the spectrum abscissa
                            // flag and the combination taken from Modal_analysis.ToString().
                            IrFile = new List<string>();
                            IrFile.Add("FD_TYPE = SEISM" + Environment.NewLine);
                            // YES only when the spectrum's second item is the Frequency enum
                            // value; every other spectrum type writes NO.
                            IrFile.Add("FD_SEISM_LIN_ISFREQ = " + (sa.Spectrum.Item2 == VelkaData.SpectralAnalysis.e_spectrumType.Frequency ? "YES" : "NO") + Environment.NewLine);
                            IrFile.Add("FD_COMB = " + sa.Modal_analysis.ToString() + Environment.NewLine);


                            // Eccentricity is a tuple whose two items are nullable and written
                            // independently, e.g. (0.05, null) adds only "FD_TORS_EX = 0.05".
                            // Numbers are concatenated with the current culture's formatting.
                            if (sa.Eccentricity != null)
                            {
                                // X eccentricity goes to FD_TORS_EX and Y to FD_TORS_EY, each only
                                // when it has a value.
                                if (sa.Eccentricity.Item1.HasValue)
                                    IrFile.Add("FD_TORS_EX = " + sa.Eccentricity.Item1.Value + Environment.NewLine);
                                if (sa.Eccentricity.Item2.HasValue)
                                    IrFile.Add("FD_TORS_EY = " + sa.Eccentricity.Item2.Value + Environment.NewLine);
                            }

                            // Residual mode adds FD_RESIDUAL = YES; the ZPA record is only
                            // possible inside this branch, so a ZPA setting is ignored when
                            // Residual is false.
                            if (sa.Method.Residual)
                            {
                                IrFile.Add("FD_RESIDUAL = YES" + Environment.NewLine);
                                // The none value suppresses the ZPA record entirely; other values
                                // are translated below.
                                if (sa.Method.Zero_periodic_accel != VelkaData.SpectralAnalysis.MethodClass.e_type_zero_periodic_accel.none)
                                {
                                    // Two modes become keywords, while user_defined writes the
                                    // numeric Zpa_value itself. An enum value outside these three
                                    // throws, which aborts the whole file.
                                    var zpa = sa.Method.Zero_periodic_accel switch
                                    {
                                        VelkaData.SpectralAnalysis.MethodClass.e_type_zero_periodic_accel.response_spectrum => "SPECTRUM",
                                        VelkaData.SpectralAnalysis.MethodClass.e_type_zero_periodic_accel.last_calculated_fequency => "FREQ",
                                        VelkaData.SpectralAnalysis.MethodClass.e_type_zero_periodic_accel.user_defined => sa.Method.Zpa_value.ToString(),
                                        _ => throw new Exception("Unknown zero periodic acceleration " + sa.Method.Zero_periodic_accel + "!"),
                                    };
                                    // Produces e.g. "FD_RESIDUAL_ZPA = SPECTRUM" or, for
                                    // user-defined, "FD_RESIDUAL_ZPA = 0.3" when Zpa_value is 0.3.
                                    IrFile.Add("FD_RESIDUAL_ZPA = " + zpa + Environment.NewLine);
                                }
                            }

                            // Maps the summation type to its keyword; this record is always
                            // written for spectral analysis, and an unmapped type throws.
                            var sum = sa.Method.Type switch
                            {
                                VelkaData.SpectralAnalysis.MethodClass.e_type.Srss => "SRSS",
                                VelkaData.SpectralAnalysis.MethodClass.e_type.Cqc => "CQC",
                                VelkaData.SpectralAnalysis.MethodClass.e_type.Sum_Abs => "SUM_ABS",
                                VelkaData.SpectralAnalysis.MethodClass.e_type.Max => "MAX",
                                _ => throw new Exception("Unknown SpectralAnalysis method " + sa.Method.Type + "!")
                            };
                            IrFile.Add("FD_SUM_METHOD = " + sum + Environment.NewLine);
                            // Only the YES form is ever written; when the flag is false the key is
                            // omitted rather than set to NO.
                            if (sa.Method.Use_equivalent_linear_combination)
                            {
                                IrFile.Add("FD_SUM_KATZ = YES" + Environment.NewLine);
                            }
                            // Written only when a reference level is set, using the value's
                            // default string form.
                            if (sa.Method.Overturning_reference_level_Z != null)
                            {
                                IrFile.Add("FD_GROUND_LEVEL = " + sa.Method.Overturning_reference_level_Z + Environment.NewLine);
                            }
                            // Signed_results pairs a mode selector (Item1) with a manual mode
                            // number (Item2); none suppresses the record.
                            if (sa.Method.Signed_results.Item1 != VelkaData.SpectralAnalysis.MethodClass.e_type_mode.none)
                            {
                                // The two automatic variants map to keywords, while manual writes
                                // Item2 as the value; other enum values throw.
                                var UDM = sa.Method.Signed_results.Item1 switch
                                {
                                    VelkaData.SpectralAnalysis.MethodClass.e_type_mode.using_dominant_mode_auto => "AUTO",
                                    VelkaData.SpectralAnalysis.MethodClass.e_type_mode.using_dominant_mode_auto_directional => "AUTO_DIR",
                                    VelkaData.SpectralAnalysis.MethodClass.e_type_mode.using_dominant_mode_manual => sa.Method.Signed_results.Item2.ToString(),
                                    _ => throw new Exception("Unknown using dominant mode " + sa.Method.Signed_results.Item1 + "!")
                                }; ;
                                // E.g. manual selection with Item2 = 4 writes "FD_SIGN_MODE = 4".
                                IrFile.Add("FD_SIGN_MODE = " + UDM + Environment.NewLine);
                            }
                            // Written only when set, as the value's default string form.
                            if (sa.Method.Unify_eigenshapes != null)
                            {
                                // Value is concatenated directly after the key, so its ToString
                                // form is what the file receives.
                                IrFile.Add("FD_DUALPROC = " + sa.Method.Unify_eigenshapes + Environment.NewLine);
                            }
                            // An explicit mode list takes precedence; the modal-mass filters below
                            // are consulted only when Mode_shapes is empty.
                            if (sa.Mode_shapes.Count > 0)
                                IrFile.Add("FD_NFREQ = " + ConvertToString(sa.Mode_shapes) + Environment.NewLine);
                            else
                            {

                                // Filter chain: only the minimum ratio set, only the total set,
                                // both set (minimum first), neither set with system string "ESA",
                                // or otherwise ALL. For example min = 0.01 and total = null yields
                                // "FD_NFREQ = MIN_MODAL_MASS, 0.01".
                                if (sa.Filter_min_modal_mass_ratio != null && sa.Filter_total_modal_mass_ratio == null)
                                {
                                    IrFile.Add("FD_NFREQ = MIN_MODAL_MASS, " + sa.Filter_min_modal_mass_ratio + Environment.NewLine);
                                }
                                else if (sa.Filter_total_modal_mass_ratio != null && sa.Filter_min_modal_mass_ratio == null)
                                {
                                    // Total ratio alone gives e.g. "FD_NFREQ = TOTAL_MODAL_MASS,
                                    // 0.9" for a ratio of 0.9.
                                    IrFile.Add("FD_NFREQ = TOTAL_MODAL_MASS, " + sa.Filter_total_modal_mass_ratio + Environment.NewLine);
                                }
                                else if (sa.Filter_min_modal_mass_ratio != null && sa.Filter_total_modal_mass_ratio != null)
                                {
                                    // Both filters are emitted on one line in a fixed order,
                                    // minimum then total.
                                    IrFile.Add("FD_NFREQ = MIN_MODAL_MASS, " + sa.Filter_min_modal_mass_ratio + ", TOTAL_MODAL_MASS, " + sa.Filter_total_modal_mass_ratio + Environment.NewLine);
                                }
                                else if(sa.Filter_min_modal_mass_ratio is null && sa.Filter_total_modal_mass_ratio is null && taskInfo.GetSystemProString() == "ESA")
                                {
                                    // With no filters and that system string, explicit defaults 0
                                    // and 1 are written instead of ALL.
                                    IrFile.Add("FD_NFREQ = MIN_MODAL_MASS, 0, TOTAL_MODAL_MASS, 1" + Environment.NewLine);
                                }
                                else
                                    IrFile.Add("FD_NFREQ = ALL" + Environment.NewLine);
                            }
                            // Global damping value, written only when set; mode-specific rows
                            // follow in the table below.
                            if (sa.Method.Cqc_damping != null)
                            {
                                // Value is concatenated directly, so the nullable's underlying
                                // value is written.
                                IrFile.Add("FD_DAMP_KSI = " + sa.Method.Cqc_damping + Environment.NewLine);
                            }
                            // The table length is the shorter of the two lists, e.g. 5 dampings
                            // with 3 modes gives 3 rows and drops the last 2 dampings. An empty
                            // mode list means no table even if dampings exist.
                            int n = Math.Min(sa.Damping_of_shapes.Count, sa.Mode_shapes.Count);
                            if (n > 0)
                            {
                                // The row count is written before the rows.
                                IrFile.Add("FD_DAMP_TAB_NLINES = " + n + Environment.NewLine);
                                // Damping rows pair Damping_of_shapes[i] with Mode_shapes[i] by
                                // index; rows without a listed mode are not written (the global
                                // CQC damping covers them).
                                for (int i = 0; i < n; i++)
                                    IrFile.Add("FD_DAMP_TAB = " + sa.Mode_shapes[i] + ", " + sa.Damping_of_shapes[i] + Environment.NewLine);
                            }


                            // Reuses n for the spectrum node count. The spectrum is always written
                            // as table 1, which the direction records below refer to.
                            n = sa.Spectrum.Item1.nodes.Count;
                            // Written as "table id, row count"; an empty node list still writes
                            // "1, 0" with no rows following.
                            IrFile.Add("FD_SEISM_LIN_TAB_NLINES = 1, " + n + Environment.NewLine);
                            // Each node contributes one row with its x and y values, in list
                            // order.
                            for (int i = 0; i < n; i++)
                                IrFile.Add("FD_SEISM_LIN_TAB = 1, " + sa.Spectrum.Item1.nodes[i].x + ", " + sa.Spectrum.Item1.nodes[i].y + Environment.NewLine);
                            // Direction takes precedence over SpacialCoeffs; if both are null the
                            // analysis is rejected below.
                            if (sa.Direction != null)
                            {
                                // Each axis writes table 1, the scale Factor and ALL to its own
                                // key. A direction value outside x, y and z writes nothing here
                                // but still reaches the rotation check.
                                switch (sa.Direction)
                                {
                                    // X-axis excitation uses the DIRX key.
                                    case VelkaData.direction.x:
                                        IrFile.Add("FD_SEISM_LIN_DIRX = 1, " + sa.Factor + ", ALL" + Environment.NewLine);
                                        break;
                                    // Y-axis excitation uses the DIRY key.
                                    case VelkaData.direction.y:
                                        IrFile.Add("FD_SEISM_LIN_DIRY = 1, " + sa.Factor + ", ALL" + Environment.NewLine);
                                        break;
                                    // Z-axis excitation uses the DIRZ key.
                                    case VelkaData.direction.z:
                                        IrFile.Add("FD_SEISM_LIN_DIRZ = 1, " + sa.Factor + ", ALL" + Environment.NewLine);
                                        break;
                                    default:
                                        break;
                                }

                                // Rotation is only considered with a direction; it is stored in
                                // radians and written in degrees, e.g. π/2 gives "90! DEG =
                                // 1.5707963267949 RAD", with the radian value appended after the
                                // "!".
                                if (sa.RotationZ != null)
                                {
                                    IrFile.Add("FD_SEISM_LIN_ALFA = " + (sa.RotationZ.Value * (180.0 / Math.PI)) + "! DEG = " + sa.RotationZ + " RAD" + Environment.NewLine);
                                }
                            }
                            else if (sa.SpacialCoeffs != null)
                            {
                                // Spatial coefficients give one record per axis, each pairing that
                                // axis's coefficient with the common Factor. Item1 is X, Item2 Y
                                // and Item3 Z.
                                IrFile.Add(string.Format("FD_SEISM_COEF_X = {0}, {1}", sa.SpacialCoeffs.Value.Item1, sa.Factor) + Environment.NewLine);
                                IrFile.Add(string.Format("FD_SEISM_COEF_Y = {0}, {1}", sa.SpacialCoeffs.Value.Item2, sa.Factor) + Environment.NewLine);
                                IrFile.Add(string.Format("FD_SEISM_COEF_Z = {0}, {1}", sa.SpacialCoeffs.Value.Item3, sa.Factor) + Environment.NewLine);
                            }
                            else
                            {
                                // Reached when neither direction nor spatial coefficients are set;
                                // the message carries both ids so the offending analysis can be
                                // located.
                                throw new Exception(string.Format("Wrong data in Spectral analysis id: {0} orgId: {1}!",
                                    sa.id, sa.idOrg));
                            }

                            break;
                        }
                    // Time analysis: the subtype decides the method header, while load tables,
                    // time range and damping follow the same pattern in every case.
                    case VelkaData.TimeAnalysis ta:
                        {
                            IrFile = new List<string>();
                            // MaxValue is kept as the end time for time diagrams only if the
                            // subtype matches none of the four cases below.
                            double endTime = double.MaxValue;
                            switch (ta)
                            {
                                // Eigenmode solution: also writes modal combination, FD_TYPE =
                                // TIME, a fixed SRSS sum and all frequencies, none of which the
                                // Newmark or explicit cases write.
                                case VelkaData.TimeAnalysis.ModalTimeAnalysis mta:
                                    {
                                        // 1. solution using eigenmodes
                                        IrFile.Add("FD_TIME_METHOD = EIGENMODE" + Environment.NewLine);
                                        // Combination comes from mta.modalAnalysis via its string
                                        // form.
                                        IrFile.Add("FD_COMB = " + mta.modalAnalysis + Environment.NewLine);
                                        IrFile.Add("FD_TYPE = TIME" + Environment.NewLine);
                                        IrFile.Add("FD_SUM_METHOD = SRSS" + Environment.NewLine);

                                        IrFile.Add("FD_NFREQ = ALL" + Environment.NewLine);
                                        // loads
                                        int nt = 0;
                                        // Each StringProValues accumulates values for one keyword
                                        // line and is written through its string form below; TFUNC
                                        // additionally receives per-load comments.
                                        StringProValues TCASE = new StringProValues("TCASE = ", 79);
                                        StringProValues TFUNC = new StringProValues("TFUNC = ", 79, "real_functions ");
                                        StringProValues TCOEF = new StringProValues("TCOEF = ", 79);
                                        StringProValues TSHIFT = new StringProValues("TSHIFT = ", 79);
                                        // Only TimeLoads are numbered, 1..nt in load order. E.g.
                                        // [TimeLoads(diagram 7), AccelerogramLoads,
                                        // TimeLoads(diagram 9, shift 0.5)] gives TCASE 1, 2; TFUNC
                                        // 1, 2 with comments ", 7" and ", 9"; TCOEF 1, 1; TSHIFT
                                        // 0, 0.5.
                                        foreach (VelkaData.Loads loads in an.analysis.loads)
                                        {
                                            if (loads is VelkaData.TimeLoads tl)
                                            {
                                                nt++;
                                                TCASE.AddValue(nt);
                                                TFUNC.AddValue(nt);
                                                TFUNC.AddComment(", " + tl.time_diagram);
                                                TCOEF.AddValue(1);
                                                // A missing time shift is written as "0" so every
                                                // case has a shift entry.
                                                TSHIFT.AddValue(tl.time_shift == null ? "0" : tl.time_shift.Value.ToString());
                                            }
                                        }
                                        // The count and the four tables are written only when at
                                        // least one time load exists.
                                        if (nt > 0)
                                        {
                                            IrFile.Add("TCASE_N = " + nt + Environment.NewLine);
                                            IrFile.Add(TCASE + Environment.NewLine);
                                            IrFile.Add(TFUNC + Environment.NewLine);
                                            IrFile.Add(TCOEF + Environment.NewLine);
                                            IrFile.Add(TSHIFT + Environment.NewLine);
                                        }
                                        // The time range always starts at 0; the end time is also
                                        // kept in endTime for the diagram records written after
                                        // this switch.
                                        IrFile.Add("FD_TIME_T0 = 0" + Environment.NewLine);
                                        IrFile.Add("FD_TIME_TN = " + mta.time.end_time + Environment.NewLine);
                                        endTime = mta.time.end_time;
                                        // Calculation step and saving step are written as separate
                                        // keys.
                                        IrFile.Add("FD_TIME_STEP = " + mta.time.calculation_time_step + Environment.NewLine);
                                        IrFile.Add("FD_TIME_KTIME = " + mta.time.saving_time_step + Environment.NewLine);
                                        // Damping is optional, and its text comes entirely from
                                        // GetIrString; no line break is appended here, so that
                                        // string supplies its own.
                                        string damp = mta.damping == null ? null : mta.damping.GetIrString();
                                        if (!string.IsNullOrEmpty(damp))
                                        {
                                            IrFile.Add(damp);
                                        }
                                        break;
                                    }
                                // Linear Newmark: identifies the load case by the analysis id
                                // instead of writing modal combination and frequency records.
                                case VelkaData.TimeAnalysis.NewmarkLinearAnalysis nla:
                                    {
                                        // 2. solution using Newmark
                                        IrFile.Add("FD_TIME_METHOD = LIN_NEWMARK" + Environment.NewLine);
                                        // The case number is the analysis id, the same id used in
                                        // the file name.
                                        IrFile.Add("FD_CASE = " + an.analysis.id + Environment.NewLine);
                                        // loads
                                        int nt = 0;
                                        StringProValues TCASE = new StringProValues("TCASE = ", 79);
                                        StringProValues TFUNC = new StringProValues("TFUNC = ", 79, "real_functions ");
                                        StringProValues TCOEF = new StringProValues("TCOEF = ", 79);
                                        StringProValues TSHIFT = new StringProValues("TSHIFT = ", 79);
                                        foreach (VelkaData.Loads loads in an.analysis.loads)
                                        {
                                            if (loads is VelkaData.TimeLoads tl)
                                            {
                                                nt++;
                                                TCASE.AddValue(nt);
                                                TFUNC.AddValue(nt);
                                                TFUNC.AddComment(", " + tl.time_diagram);
                                                TCOEF.AddValue(1);
                                                TSHIFT.AddValue(tl.time_shift == null ? "0" : tl.time_shift.Value.ToString());
                                            }
                                        }
                                        if (nt > 0)
                                        {
                                            IrFile.Add("TCASE_N = " + nt + Environment.NewLine);
                                            IrFile.Add(TCASE + Environment.NewLine);
                                            IrFile.Add(TFUNC + Environment.NewLine);
                                            IrFile.Add(TCOEF + Environment.NewLine);
                                            IrFile.Add(TSHIFT + Environment.NewLine);
                                        }
                                        IrFile.Add("FD_TIME_T0 = 0" + Environment.NewLine);
                                        IrFile.Add("FD_TIME_TN = " + nla.time.end_time + Environment.NewLine);
                                        endTime = nla.time.end_time;
                                        IrFile.Add("FD_TIME_STEP = " + nla.time.calculation_time_step + Environment.NewLine);
                                        IrFile.Add("FD_TIME_KTIME = " + nla.time.saving_time_step + Environment.NewLine);
                                        string damp = nla.damping == null ? null : nla.damping.GetIrString();
                                        if (!string.IsNullOrEmpty(damp))
                                        {
                                            IrFile.Add(damp);
                                        }
                                        break;
                                    }
                                // Nonlinear Newmark follows the same record sequence as the linear
                                // case; only the method keyword differs.
                                case VelkaData.TimeAnalysis.NewmarkNonlinearAnalysis nna:
                                    {
                                        // 3. solution using Newmark nonlinear
                                        IrFile.Add("FD_TIME_METHOD = NONLIN_NEWMARK" + Environment.NewLine);
                                        // The case number is again the analysis id.
                                        IrFile.Add("FD_CASE = " + an.analysis.id + Environment.NewLine);
                                        // loads
                                        int nt = 0;
                                        StringProValues TCASE = new StringProValues("TCASE = ", 79);
                                        StringProValues TFUNC = new StringProValues("TFUNC = ", 79, "real_functions ");
                                        StringProValues TCOEF = new StringProValues("TCOEF = ", 79);
                                        StringProValues TSHIFT = new StringProValues("TSHIFT = ", 79);
                                        foreach (VelkaData.Loads loads in an.analysis.loads)
                                        {
                                            if (loads is VelkaData.TimeLoads tl)
                                            {
                                                nt++;
                                                TCASE.AddValue(nt);
                                                TFUNC.AddValue(nt);
                                                TFUNC.AddComment(", " + tl.time_diagram);
                                                TCOEF.AddValue(1);
                                                TSHIFT.AddValue(tl.time_shift == null ? "0" : tl.time_shift.Value.ToString());
                                            }
                                        }
                                        if (nt > 0)
                                        {
                                            IrFile.Add("TCASE_N = " + nt + Environment.NewLine);
                                            IrFile.Add(TCASE + Environment.NewLine);
                                            IrFile.Add(TFUNC + Environment.NewLine);
                                            IrFile.Add(TCOEF + Environment.NewLine);
                                            IrFile.Add(TSHIFT + Environment.NewLine);
                                        }
                                        IrFile.Add("FD_TIME_T0 = 0" + Environment.NewLine);
                                        IrFile.Add("FD_TIME_TN = " + nna.time.end_time + Environment.NewLine);
                                        endTime = nna.time.end_time;
                                        IrFile.Add("FD_TIME_STEP = " + nna.time.calculation_time_step + Environment.NewLine);
                                        IrFile.Add("FD_TIME_KTIME = " + nna.time.saving_time_step + Environment.NewLine);
                                        string damp = nna.damping == null ? null : nna.damping.GetIrString();
                                        if (!string.IsNullOrEmpty(damp))
                                        {
                                            IrFile.Add(damp);
                                        }
                                        break;
                                    }
                                // Explicit solution: same sequence, except that the calculation
                                // step is optional.
                                case VelkaData.TimeAnalysis.ExplicitAnalysis ea:
                                    {
                                        // 4. solution using explicit solution
                                        IrFile.Add("FD_TIME_METHOD = EXPLICIT" + Environment.NewLine);
                                        IrFile.Add("FD_CASE = " + an.analysis.id + Environment.NewLine);
                                        // loads
                                        int nt = 0;
                                        StringProValues TCASE = new StringProValues("TCASE = ", 79);
                                        StringProValues TFUNC = new StringProValues("TFUNC = ", 79, "real_functions ");
                                        StringProValues TCOEF = new StringProValues("TCOEF = ", 79);
                                        StringProValues TSHIFT = new StringProValues("TSHIFT = ", 79);
                                        foreach (VelkaData.Loads loads in an.analysis.loads)
                                        {
                                            if (loads is VelkaData.TimeLoads tl)
                                            {
                                                nt++;
                                                TCASE.AddValue(nt);
                                                TFUNC.AddValue(nt);
                                                TFUNC.AddComment(", " + tl.time_diagram);
                                                TCOEF.AddValue(1);
                                                TSHIFT.AddValue(tl.time_shift == null ? "0" : tl.time_shift.Value.ToString());
                                            }
                                        }
                                        if (nt > 0)
                                        {
                                            IrFile.Add("TCASE_N = " + nt + Environment.NewLine);
                                            IrFile.Add(TCASE + Environment.NewLine);
                                            IrFile.Add(TFUNC + Environment.NewLine);
                                            IrFile.Add(TCOEF + Environment.NewLine);
                                            IrFile.Add(TSHIFT + Environment.NewLine);
                                        }

                                        IrFile.Add("FD_TIME_T0 = 0" + Environment.NewLine);
                                        IrFile.Add("FD_TIME_TN = " + ea.time.end_time + Environment.NewLine);
                                        endTime = ea.time.end_time;
                                        // A null calculation step omits FD_TIME_STEP entirely
                                        // rather than writing an empty value.
                                        if (ea.time.calculation_time_step != null)
                                            IrFile.Add("FD_TIME_STEP = " + ea.time.calculation_time_step.Value + Environment.NewLine);
                                        // The saving step is always written.
                                        IrFile.Add("FD_TIME_KTIME = " + ea.time.saving_time_step + Environment.NewLine);
                                        string damp = ea.damping == null ? null : ea.damping.GetIrString();
                                        if (!string.IsNullOrEmpty(damp))
                                        {
                                            IrFile.Add(damp);
                                        }
                                        break;
                                    }
                                // An unrecognised time subtype writes no method or range records,
                                // but the load records below are still added.
                                default:
                                    break;
                            }

                            // Second pass over the loads, counting TimeLoads in the same order as
                            // nt above, so diagram n here matches TFUNC value n. Each diagram is
                            // looked up by its id and converted with the end time.
                            int n = 0;
                            foreach (VelkaData.Loads loads in an.analysis.loads)
                            {
                                if (loads is VelkaData.TimeLoads tl)
                                {
                                    n++;
                                    IrFile.Add(VD.functions.GetTimeDiagramById(tl.time_diagram).ConvertToIrString(n, endTime));
                                }
                            }
                            // Accelerogram loads are handled after all time diagrams; each one
                            // adds five records: definition, rotation, support nodes, coefficients
                            // and application mode.
                            foreach (VelkaData.Loads loads in an.analysis.loads)
                            {
                                if (loads is VelkaData.AccelerogramLoads al)
                                {
                                    // The accelerogram definition text comes from
                                    // ConvertToIrString on the record found by id and is added as
                                    // returned.
                                    IrFile.Add(VD.functions.GetAccelerogramById(al.accelerogram).ConvertToIrString());
                                    // z_rotation is in radians and written in degrees first, then
                                    // the radian value after "! DEG =", e.g. π gives "180 ! DEG =
                                    // 3.14159265358979 RAD".
                                    IrFile.Add(
                                        "FD_TIME_ACCEL_ALFAZ = " + al.accelerogram + ", " +
                                        (al.z_rotation * (180 / Math.PI)).ToString() +
                                        " ! DEG = " + al.z_rotation + " RAD" + Environment.NewLine);
                                    // Lists the accelerogram id, the three axis multipliers and
                                    // the supported nodes computed from the supports over the
                                    // mesh. That node list is recomputed for each accelerogram
                                    // load.
                                    IrFile.Add(
                                        "FD_TIME_ACCEL_NODESUP = " + al.accelerogram + ", " +
                                        al.ax_multiplier + ", " +
                                        al.ay_multiplier + ", " +
                                        al.az_multiplier + ", " +
                                        ConvertToString(VD.supports.GetListOfSupportedNodes(VD.mesh)) + Environment.NewLine);
                                    // Same id and multipliers as the node record, without the node
                                    // list.
                                    IrFile.Add(
                                        "FD_TIME_ACCEL_COEF = " + al.accelerogram + ", " +
                                        al.ax_multiplier + ", " +
                                        al.ay_multiplier + ", " +
                                        al.az_multiplier + Environment.NewLine);
                                    // Forces maps to TO_FORCES and Displacements to TO_SUPPORTS;
                                    // any other value throws and aborts the file.
                                    IrFile.Add(
                                        "ACCELEROGRAM = " + al.apply_as switch
                                        {
                                            VelkaData.AccelerogramLoads.application.Forces => "TO_FORCES",
                                            VelkaData.AccelerogramLoads.application.Displacements => "TO_SUPPORTS",
                                            _ => throw new Exception("Unknown AccelerogramLoads.application: " + al.apply_as + "!")
                                        } + Environment.NewLine);
                                }
                            }
                            break;
                        }
                    default:
                        break;
                }
                // Registers the file only when lines were collected; the name is the task name,
                // ".IR" and the analysis id formatted with nDigitsFormat. With a format of "000",
                // task "job" and id 3, this gives "job.IR003".
                if ((IrFile != null) && (IrFile.Count > 0))
                {
                    Files.AddFile(new SolverMc.FilesMy.File(taskInfo.name + ".IR" + an.analysis.id.ToString(VD.globalStructureSettings.nDigitsFormat), IrFile, null));
                }
            }
        }
    }
}
