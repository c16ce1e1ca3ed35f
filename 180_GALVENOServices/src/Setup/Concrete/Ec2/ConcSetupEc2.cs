/*
 * Builds the default settings table for this calculation setup. InitValues allocates a fixed array
 * of 225 slots and fills chosen indices with typed SetupValueEc objects, each built with its own
 * slot index and a default value. Many entries also get a localized note, fetched by resource id
 * through ResourceStringLookup and attached by WithNote, which returns the same object so the note
 * can be set in one expression. After its own assignments, InitValues passes the same array to
 * InitBaseValues1 and then InitBaseValues2. Any slot those two calls write therefore replaces what
 * was stored here.
 */
using System;
using Singletons;
using C = GALVENO.Services.Setup;

namespace GALVENO.Services.Setup.Concrete.Ec2 {
    public partial class ConcSetupEc2 : CalculationSetup, IConcSetupECEN {
        /// <summary>
        /// Calls SetNote on the given object and returns that same reference, not a new one, so a
        /// constructor call can be wrapped inline and stored directly. T is inferred from the
        /// argument, which keeps the concrete SetupValueEc&lt;T&gt; type of the result.
        /// </summary>
        private static C.SetupValueEc<T> WithNote<T>(C.SetupValueEc<T> setupValue, string note) {
            setupValue.SetNote(note);
            return setupValue;
        }

        /// <summary>
        /// The out parameter is assigned first, so it is definitely assigned on every path. Each
        /// entry is built with the index of the slot it is stored in, and the local i is set once
        /// and reused for both. Changing where a value lives therefore means changing only the i
        /// line. Statement order does not matter, because each statement writes its own slot,
        /// except where a slot is written twice; then the later write wins.
        /// </summary>
        private void InitValues(out C.SetupValueBase[] setupValues) {
            int i;
            // The array's runtime element type is SetupValueBaseEc, while the out parameter is
            // typed SetupValueBase[]. Through array covariance, storing any element that is not a
            // SetupValueBaseEc would throw ArrayTypeMismatchException at runtime. Valid indices
            // are 0 to 224, and 224 is the highest index written in this method. A slot not
            // written here stays null unless a later call fills it.
            setupValues = new C.SetupValueBaseEc[225];

            // Slot 0 holds the double 1.0. Slot 1 is given the int literal 10, which converts
            // implicitly to 10.0 because the type argument is double.
            i = 0;
            setupValues[i] = new C.SetupValueEc<double>(i, 1.0);
            i = 1;
            setupValues[i] = new C.SetupValueEc<double>(i, 10);

            // Indices are not written in numeric order: slots 2 to 6 are filled further down,
            // after slots 7 to 9 and many others.
            i = 7;
            // Slot 7 stores two doubles, 0.01 and 100.0, bundled into one Setup2Values. The whole
            // pair is a single setting with no note attached.
            setupValues[i] = new C.SetupValueEc<Setup2Values<double, double>>(i,
                new C.Setup2Values<double, double>(0.01, 100.0));
            i = 8;
            setupValues[i] = new C.SetupValueEc<int>(i, 20);
            i = 9;
            // The IntDiagCheckMethod enum is stored here as linearInterpolation. It is stored
            // again in slot 146 with the member doSectionAnalysisWithoutSteelStress, so the two
            // slots share a type but differ in default.
            setupValues[i] = new C.SetupValueEc<GALVENO.Services.Concrete.IntDiagram.IntDiagCheckMethod>(i,
                GALVENO.Services.Concrete.IntDiagram.IntDiagCheckMethod.linearInterpolation);

            // Slots 69 and 70 are ints, 18 and 100. Slots 58 to 60 that follow are bools: false,
            // false and true, all without notes.
            i = 69;
            setupValues[i] = new C.SetupValueEc<int>(i, 18);
            i = 70;
            setupValues[i] = new C.SetupValueEc<int>(i, 100);
            i = 58;
            setupValues[i] = new C.SetupValueEc<bool>(i, false);
            i = 59;
            setupValues[i] = new C.SetupValueEc<bool>(i, false);
            i = 60;
            setupValues[i] = new C.SetupValueEc<bool>(i, true);
            i = 61;
            // The type argument names EModulusType without the alias, while the value is taken
            // through C. Both resolve, because the enclosing namespace chain reaches
            // GALVENO.Services.Setup.
            setupValues[i] = new C.SetupValueEc<EModulusType>(i, C.EModulusType.FinalCreepDefRatio_Tab317);

            i = 137;
            // Slot 137 holds the Default member of a separate long-term-effects enum. It is
            // independent of the EModulusType value in slot 61.
            setupValues[i] = new C.SetupValueEc<C.EModulusTypeLongTermEffects>(i,
                C.EModulusTypeLongTermEffects.Default);
            i = 71;
            // 60 * 60 * 24 * 7 is evaluated as int arithmetic to 604800, well inside int range. It
            // is then converted to the double 604800.0 for the SetupValueEc<double>.
            setupValues[i] = WithNote(new C.SetupValueEc<double>(i, 60 * 60 * 24 * 7), ResourceStringLookup.Get(33931));
            i = 72;
            setupValues[i] = WithNote(new C.SetupValueEc<bool>(i, false), ResourceStringLookup.Get(34358));
            i = 151;
            setupValues[i] = new C.SetupValueEc<bool>(i, false);
            i = 152;
            setupValues[i] = new C.SetupValueEc<bool>(i, false);
            i = 112;
            // Slot 112 holds 100000 as the double 100000.0, with no note.
            setupValues[i] = new C.SetupValueEc<double>(i, 100000);

            i = 146;
            setupValues[i] = new C.SetupValueEc<GALVENO.Services.Concrete.IntDiagram.IntDiagCheckMethod>(i,
                GALVENO.Services.Concrete.IntDiagram.IntDiagCheckMethod.doSectionAnalysisWithoutSteelStress);

            i = 157;
            // Slot 157 holds the pair (0.05, 0.2). Slots 158 and 206 hold the identical pair
            // (0.0002, 0.00005) with the same note id 34404. That id is also attached to the bool
            // in slot 159.
            setupValues[i] = WithNote(new C.SetupValueEc<Setup2Values<double, double>>(i,
                new C.Setup2Values<double, double>(0.05, 0.2)), ResourceStringLookup.Get(34381));
            i = 158;
            setupValues[i] = WithNote(new C.SetupValueEc<Setup2Values<double, double>>(i,
                new C.Setup2Values<double, double>(0.0002, 0.00005)), ResourceStringLookup.Get(34404));
            i = 206;
            setupValues[i] = WithNote(new C.SetupValueEc<Setup2Values<double, double>>(i,
                new C.Setup2Values<double, double>(0.0002, 0.00005)), ResourceStringLookup.Get(34404));

            i = 161;
            setupValues[i] = new C.SetupValueEc<bool>(i, false);
            i = 197;
            setupValues[i] = new C.SetupValueEc<bool>(i, false);
            // Slot 2 holds (1.5, 1.2) with note 34427. The same note id is reused for slots 3, 4,
            // 124, 125, 126 and 198 to 200. Slot 198 repeats this exact pair, and slots 199 and
            // 200 repeat the (1.15, 1) pair of slots 3 and 4.
            i = 2;
            setupValues[i] = WithNote(new C.SetupValueEc<Setup2Values<double, double>>(i,
                new C.Setup2Values<double, double>(1.5, 1.2)), ResourceStringLookup.Get(34427));
            i = 56;
            setupValues[i] = WithNote(new C.SetupValueEc<double>(i, 1.2), ResourceStringLookup.Get(34450));
            // Slots 19 to 24 are plain doubles: 1.0, 1.0, 0.8, 0.8, 0.85 and 1.0. Slots 21 and 22
            // share one note id, and so do slots 23 and 24.
            i = 19;
            setupValues[i] = WithNote(new C.SetupValueEc<double>(i, 1.0), ResourceStringLookup.Get(33912));
            i = 20;
            setupValues[i] = WithNote(new C.SetupValueEc<double>(i, 1.0), ResourceStringLookup.Get(34469));
            i = 21;
            setupValues[i] = WithNote(new C.SetupValueEc<double>(i, 0.8), ResourceStringLookup.Get(34488));
            i = 22;
            setupValues[i] = WithNote(new C.SetupValueEc<double>(i, 0.8), ResourceStringLookup.Get(34488));
            i = 23;
            setupValues[i] = WithNote(new C.SetupValueEc<double>(i, 0.85), ResourceStringLookup.Get(34509));
            i = 24;
            setupValues[i] = WithNote(new C.SetupValueEc<double>(i, 1.0), ResourceStringLookup.Get(34509));
            i = 3;
            // The literal 1 in Setup2Values<double, double>(1.15, 1) converts to 1.0, so slots 3
            // and 4 both store (1.15, 1.0).
            setupValues[i] = WithNote(new C.SetupValueEc<C.Setup2Values<double, double>>(i,
                new C.Setup2Values<double, double>(1.15, 1)), ResourceStringLookup.Get(34427));

            i = 5;
            setupValues[i] = WithNote(new C.SetupValueEc<double>(i, 0.9), ResourceStringLookup.Get(34532));
            i = 4;
            setupValues[i] = WithNote(new C.SetupValueEc<C.Setup2Values<double, double>>(i,
                new C.Setup2Values<double, double>(1.15, 1)), ResourceStringLookup.Get(34427));
            i = 57;
            setupValues[i] = WithNote(new C.SetupValueEc<double>(i, 1.1), ResourceStringLookup.Get(34551));
            i = 6;
            setupValues[i] = WithNote(new C.SetupValueEc<double>(i, 0.9), ResourceStringLookup.Get(34570));
            // Slots 98 to 101 are doubles 0.8, 0.9, 0.75 and 0.85. They come in two pairs, each
            // pair sharing a note id.
            i = 98;
            setupValues[i] = WithNote(new C.SetupValueEc<double>(i, 0.8), ResourceStringLookup.Get(34589));
            i = 99;
            setupValues[i] = WithNote(new C.SetupValueEc<double>(i, 0.9), ResourceStringLookup.Get(34589));
            i = 100;
            setupValues[i] = WithNote(new C.SetupValueEc<double>(i, 0.75), ResourceStringLookup.Get(34616));
            i = 101;
            setupValues[i] = WithNote(new C.SetupValueEc<double>(i, 0.85), ResourceStringLookup.Get(34616));
            i = 10;
            // The table's contents come from the static Default() factory of its own type, not
            // from this method. Slot 73 below uses a different table type with its own Default().
            setupValues[i] = WithNote(new C.SetupValueEc<C.SetupTable_W_max_1992_1_1>(i, C.SetupTable_W_max_1992_1_1.Default()),
                ResourceStringLookup.Get(34637));

            i = 73;
            setupValues[i] = WithNote(new C.SetupValueEc<C.SetupTable_W_max_1992_2>(i, C.SetupTable_W_max_1992_2.Default()),
                ResourceStringLookup.Get(34656));

            i = 11;
            // Slots 11 to 15 hold 0.6, 0.45, 0.8, 1.0 and 0.75. The last three share note id
            // 34709.
            setupValues[i] = WithNote(new C.SetupValueEc<double>(i, 0.6), ResourceStringLookup.Get(34679));
            i = 12;
            setupValues[i] = WithNote(new C.SetupValueEc<double>(i, 0.45), ResourceStringLookup.Get(34694));
            i = 13;
            setupValues[i] = WithNote(new C.SetupValueEc<double>(i, 0.8), ResourceStringLookup.Get(34709));
            i = 14;
            setupValues[i] = WithNote(new C.SetupValueEc<double>(i, 1.0), ResourceStringLookup.Get(34709));
            i = 15;
            setupValues[i] = WithNote(new C.SetupValueEc<double>(i, 0.75), ResourceStringLookup.Get(34709));
            i = 192;
            // Slots 192 and 193 each call EC2_DisplacementDoc.Default() separately for their
            // string value. They share note 34724 with the doubles 3.4 in slot 16 and 0.425 in
            // slot 17, and with the bool in slot 135.
            setupValues[i] = WithNote(new C.SetupValueEc<string>(i, EC2_DisplacementDoc.Default()), ResourceStringLookup.Get(34724));
            i = 193;
            setupValues[i] = WithNote(new C.SetupValueEc<string>(i, EC2_DisplacementDoc.Default()), ResourceStringLookup.Get(34724));
            i = 16;
            setupValues[i] = WithNote(new C.SetupValueEc<double>(i, 3.4), ResourceStringLookup.Get(34724));
            i = 17;
            setupValues[i] = WithNote(new C.SetupValueEc<double>(i, 0.425), ResourceStringLookup.Get(34724));
            i = 18;
            // Slot 18 stores the pair (0.6, 0.4) under its own note id.
            setupValues[i] = WithNote(new C.SetupValueEc<C.Setup2Values<double, double>>(i,
                new C.Setup2Values<double, double>(0.6, 0.4)), ResourceStringLookup.Get(34743));
            i = 68;
            // Slots 68 and 77 (0.1 and 0.025) share note 34637 with the table in slot 10. Slot 78
            // (0.1) shares note 34656 with the table in slot 73.
            setupValues[i] = WithNote(new C.SetupValueEc<double>(i, 0.1), ResourceStringLookup.Get(34637));
            i = 77;
            setupValues[i] = WithNote(new C.SetupValueEc<double>(i, 0.025), ResourceStringLookup.Get(34637));
            i = 78;
            setupValues[i] = WithNote(new C.SetupValueEc<double>(i, 0.1), ResourceStringLookup.Get(34656));
            i = 167;
            // EC2_BasicPractice94Doc.Default() supplies the string default for 14 slots: 163 to
            // 165, 167, 170 to 174, 177, 190, 191, 195 and 224. Each slot gets the result of its
            // own call. The notes differ between groups of those slots.
            setupValues[i] = WithNote(new C.SetupValueEc<string>(i, EC2_BasicPractice94Doc.Default()), ResourceStringLookup.Get(34762));
            i = 173;
            setupValues[i] = WithNote(new C.SetupValueEc<string>(i, EC2_BasicPractice94Doc.Default()), ResourceStringLookup.Get(34789));
            i = 174;
            setupValues[i] = WithNote(new C.SetupValueEc<string>(i, EC2_BasicPractice94Doc.Default()), ResourceStringLookup.Get(34789));
            i = 177;
            setupValues[i] = WithNote(new C.SetupValueEc<string>(i, EC2_BasicPractice94Doc.Default()), ResourceStringLookup.Get(34789));
            i = 48;
            // Slots 48, 102, 134 and 135 are bools defaulting to false. Only 48 and 135 carry
            // notes.
            setupValues[i] = WithNote(new C.SetupValueEc<bool>(i, false), ResourceStringLookup.Get(34820));
            i = 102;
            setupValues[i] = new C.SetupValueEc<bool>(i, false);
            i = 134;
            setupValues[i] = new C.SetupValueEc<bool>(i, false);
            i = 135;
            setupValues[i] = WithNote(new C.SetupValueEc<bool>(i, false), ResourceStringLookup.Get(34724));
            i = 159;
            setupValues[i] = WithNote(new C.SetupValueEc<bool>(i, false), ResourceStringLookup.Get(34404));
            i = 25;
            // Math.PI / 4 is about 0.7854 and is used for slots 25, 27 and 54. Slots 26 and 50 to
            // 53 instead store literal doubles exactly as written, with no formula behind them in
            // this method.
            setupValues[i] = WithNote(new C.SetupValueEc<double>(i, Math.PI / 4), ResourceStringLookup.Get(34839));
            i = 26;
            setupValues[i] = WithNote(new C.SetupValueEc<double>(i, 0.38048177693476387), ResourceStringLookup.Get(34858));
            i = 27;
            setupValues[i] = WithNote(new C.SetupValueEc<double>(i, Math.PI / 4), ResourceStringLookup.Get(34858));
            i = 28;
            setupValues[i] = WithNote(new C.SetupValueEc<double>(i, 0.18), ResourceStringLookup.Get(34877));
            i = 29;
            setupValues[i] = WithNote(new C.SetupValueEc<double>(i, 0.15), ResourceStringLookup.Get(34877));
            i = 30;
            // Slot 30's value is itself a localized string (resource 34896), separate from its
            // note 34877, which it shares with the doubles 0.18 and 0.15 in slots 28 and 29. Slot
            // 104 likewise takes both its value and its note from resources.
            setupValues[i] = WithNote(new C.SetupValueEc<string>(i, ResourceStringLookup.Get(34896)), ResourceStringLookup.Get(34877));
            i = 104;
            setupValues[i] = WithNote(new C.SetupValueEc<string>(i, ResourceStringLookup.Get(34943)), ResourceStringLookup.Get(34986));

            i = 31;
            // Slots 31 and 183 both default to 0.6 but carry different notes. Note 35005 on slot
            // 31 is reused by slots 32 and 39.
            setupValues[i] = WithNote(new C.SetupValueEc<double>(i, 0.6), ResourceStringLookup.Get(35005));
            i = 183;
            setupValues[i] = WithNote(new C.SetupValueEc<double>(i, 0.6), ResourceStringLookup.Get(35024));

            i = 32;
            // The literal 1 converts to 1.0, so slot 32 stores (false, 1.0).
            setupValues[i] = WithNote(new C.SetupValueEc<Setup2Values<bool, double>>(i, new Setup2Values<bool, double>(false, 1)),
                ResourceStringLookup.Get(35005));
            i = 33;
            setupValues[i] = WithNote(new C.SetupValueEc<double>(i, 1.5), ResourceStringLookup.Get(35047));
            i = 74;
            setupValues[i] = WithNote(new C.SetupValueEc<bool>(i, true), ResourceStringLookup.Get(35068));
            i = 75;
            // Slot 75 bundles two equal doubles, (0.9, 0.9), and slot 154 is the double 1.0.
            setupValues[i] = WithNote(new C.SetupValueEc<Setup2Values<double, double>>(i, new Setup2Values<double, double>(0.9, 0.9)),
                ResourceStringLookup.Get(35087));
            i = 154;
            setupValues[i] = WithNote(new C.SetupValueEc<double>(i, 1), ResourceStringLookup.Get(35098));
            i = 155;
            // Slot 155 pairs a bool false with the StrutAngleMethod member minAngleCriterion. It
            // shares note 34858 with slots 26 and 27.
            setupValues[i] = WithNote(new C.SetupValueEc<Setup2Values<bool, GALVENO.Services.Concrete.StrutAngleMethod>>(i,
                new Setup2Values<bool, GALVENO.Services.Concrete.StrutAngleMethod>(false,
                    GALVENO.Services.Concrete.StrutAngleMethod.minAngleCriterion)), ResourceStringLookup.Get(34858));
            i = 178;
            // Slot 178 stores (false, 0.6). It is one of only three Setup2Values<bool, double>
            // entries here with false as the bool, the other two being slots 32 and 108.
            setupValues[i] = WithNote(new C.SetupValueEc<Setup2Values<bool, double>>(i, new Setup2Values<bool, double>(false, 0.6)),
                ResourceStringLookup.Get(35109));

            i = 49;
            setupValues[i] = WithNote(new C.SetupValueEc<double>(i, 0.4), ResourceStringLookup.Get(35128));
            i = 50;
            setupValues[i] = WithNote(new C.SetupValueEc<double>(i, 0.6981317007977318), ResourceStringLookup.Get(35147));
            i = 51;
            setupValues[i] = WithNote(new C.SetupValueEc<double>(i, 0.6981317007977318), ResourceStringLookup.Get(35147));
            i = 52;
            setupValues[i] = WithNote(new C.SetupValueEc<double>(i, 0.6736970912698113), ResourceStringLookup.Get(35147));
            i = 53;
            setupValues[i] = WithNote(new C.SetupValueEc<double>(i, 0.4625122517784973), ResourceStringLookup.Get(35147));
            i = 54;
            setupValues[i] = WithNote(new C.SetupValueEc<double>(i, Math.PI / 4), ResourceStringLookup.Get(35147));
            i = 44;
            // Scientific literals are stored as written: 0.8E-2 is 0.008, so slot 44 holds (true,
            // 0.008).
            setupValues[i] = WithNote(new C.SetupValueEc<C.Setup2Values<bool, double>>(i,
                new C.Setup2Values<bool, double>(true, 0.8E-2)), ResourceStringLookup.Get(35166));
            i = 42;
            // Slot 42 holds three values: true, 2E-3 = 0.002 and 0.1E0 = 0.1.
            setupValues[i] = WithNote(new C.SetupValueEc<C.Setup3Values<bool, double, double>>(i,
                new C.Setup3Values<bool, double, double>(true, 2E-3, 0.1E0)), ResourceStringLookup.Get(35185));
            i = 43;
            setupValues[i] = WithNote(new C.SetupValueEc<C.Setup2Values<bool, double>>(i,
                new C.Setup2Values<bool, double>(true, 0.4E-1)), ResourceStringLookup.Get(35204));
            i = 45;
            // 0.4E1 is 4.0 and 0.4E-1 is 0.04, so slot 43 holds (true, 0.04) and slot 45 holds
            // (true, 4.0).
            setupValues[i] = WithNote(new C.SetupValueEc<C.Setup2Values<bool, double>>(i,
                new C.Setup2Values<bool, double>(true, 0.4E1)), ResourceStringLookup.Get(35223));
            i = 46;
            // 0.4E0 is 0.4 and 0.2E2 is 20.0, so slot 46 holds (true, 0.4, 20.0). Slots 47 and 182
            // both hold (true, 0.006) under different notes.
            setupValues[i] = WithNote(new C.SetupValueEc<C.Setup3Values<bool, double, double>>(i,
                new C.Setup3Values<bool, double, double>(true, 0.4E0, 0.2E2)), ResourceStringLookup.Get(35242));
            i = 47;
            setupValues[i] = WithNote(new C.SetupValueEc<C.Setup2Values<bool, double>>(i,
                new C.Setup2Values<bool, double>(true, 0.6E-2)), ResourceStringLookup.Get(35261));
            i = 182;
            setupValues[i] = WithNote(new C.SetupValueEc<C.Setup2Values<bool, double>>(i,
                new C.Setup2Values<bool, double>(true, 0.6E-2)), ResourceStringLookup.Get(35280));
            i = 34;
            // Slots 34 and 184 are identical: (true, 0.0013, 0.26) with note 35303. Slots 35 and
            // 185 are likewise identical: (true, 0.04) with note 35326.
            setupValues[i] = WithNote(new C.SetupValueEc<C.Setup3Values<bool, double, double>>(i,
                new C.Setup3Values<bool, double, double>(true, 1.3E-3, 0.26E0)), ResourceStringLookup.Get(35303));
            i = 184;
            setupValues[i] = WithNote(new C.SetupValueEc<C.Setup3Values<bool, double, double>>(i,
                new C.Setup3Values<bool, double, double>(true, 1.3E-3, 0.26E0)), ResourceStringLookup.Get(35303));
            i = 35;
            setupValues[i] = WithNote(new C.SetupValueEc<C.Setup2Values<bool, double>>(i,
                new C.Setup2Values<bool, double>(true, 0.4E-1)), ResourceStringLookup.Get(35326));
            i = 185;
            setupValues[i] = WithNote(new C.SetupValueEc<C.Setup2Values<bool, double>>(i,
                new C.Setup2Values<bool, double>(true, 0.4E-1)), ResourceStringLookup.Get(35326));
            i = 36;
            // Slot 36 holds four values: true, 0.02, 1.0 and 0.005.
            setupValues[i] = WithNote(new C.SetupValueEc<C.Setup4Values<bool, double, double, double>>(i,
                new C.Setup4Values<bool, double, double, double>(true, 2E-2, 1E0, 0.5E-2)), ResourceStringLookup.Get(33950));
            i = 37;
            // 0.35E0 is 0.35 for slot 37, and 0.8E-1 is 0.08 for slot 38.
            setupValues[i] = WithNote(new C.SetupValueEc<C.Setup2Values<bool, double>>(i,
                new C.Setup2Values<bool, double>(true, 0.35E0)), ResourceStringLookup.Get(35347));
            i = 38;
            setupValues[i] = WithNote(new C.SetupValueEc<C.Setup2Values<bool, double>>(i,
                new C.Setup2Values<bool, double>(true, 0.8E-1)), ResourceStringLookup.Get(35366));
            i = 39;
            // Slot 39 is a plain bool true, not a tuple. It is the third slot carrying note 35005.
            setupValues[i] = WithNote(new C.SetupValueEc<bool>(i, true), ResourceStringLookup.Get(35005));
            i = 40;
            // Slot 40 holds (true, 0.75). Slot 41 holds (true, 0.6, 0.75).
            setupValues[i] = WithNote(new C.SetupValueEc<C.Setup2Values<bool, double>>(i,
                new C.Setup2Values<bool, double>(true, 0.75E0)), ResourceStringLookup.Get(33980));
            i = 41;
            setupValues[i] = WithNote(new C.SetupValueEc<C.Setup3Values<bool, double, double>>(i,
                new C.Setup3Values<bool, double, double>(true, 0.6E0, 0.75E0)), ResourceStringLookup.Get(35385));
            i = 79;
            // Slots 79 and 80 share note 35404 with (true, 0.002) and (true, 0.04). Slot 81 holds
            // (true, 0.4, 3.0).
            setupValues[i] = WithNote(new C.SetupValueEc<C.Setup2Values<bool, double>>(i,
                new C.Setup2Values<bool, double>(true, 0.2E-2)), ResourceStringLookup.Get(35404));
            i = 80;
            setupValues[i] = WithNote(new C.SetupValueEc<C.Setup2Values<bool, double>>(i,
                new C.Setup2Values<bool, double>(true, 0.4E-1)), ResourceStringLookup.Get(35404));
            i = 81;
            setupValues[i] = WithNote(new C.SetupValueEc<C.Setup3Values<bool, double, double>>(i,
                new C.Setup3Values<bool, double, double>(true, 0.4E0, 0.3E1)), ResourceStringLookup.Get(35423));
            i = 82;
            // Slot 82 holds (true, 0.001, 0.25). Slots 83 and 188 both hold (true, 0.4) under
            // different notes.
            setupValues[i] = WithNote(new C.SetupValueEc<C.Setup3Values<bool, double, double>>(i,
                new C.Setup3Values<bool, double, double>(true, 0.1E-2, 0.25E0)), ResourceStringLookup.Get(35442));
            i = 83;
            setupValues[i] = WithNote(new C.SetupValueEc<C.Setup2Values<bool, double>>(i,
                new C.Setup2Values<bool, double>(true, 0.4E0)), ResourceStringLookup.Get(35461));
            i = 188;
            setupValues[i] = WithNote(new C.SetupValueEc<C.Setup2Values<bool, double>>(i,
                new C.Setup2Values<bool, double>(true, 0.4E0)), ResourceStringLookup.Get(35480));
            i = 84;
            // Slots 84 and 189 are identical: 0.1E-2 is 0.001 and 0.15E-3 is 0.00015, giving
            // (true, 0.001, 0.00015).
            setupValues[i] = WithNote(new C.SetupValueEc<C.Setup3Values<bool, double, double>>(i,
                new C.Setup3Values<bool, double, double>(true, 0.1E-2, 0.15E-3)), ResourceStringLookup.Get(35503));
            i = 189;
            setupValues[i] = WithNote(new C.SetupValueEc<C.Setup3Values<bool, double, double>>(i,
                new C.Setup3Values<bool, double, double>(true, 0.1E-2, 0.15E-3)), ResourceStringLookup.Get(35503));
            i = 85;
            // Slot 85 holds (true, 0.3). Slots 223, 86 and 87 are plain bools set to true, and 86
            // and 87 share one note.
            setupValues[i] = WithNote(new C.SetupValueEc<C.Setup2Values<bool, double>>(i,
                new C.Setup2Values<bool, double>(true, 0.3E0)), ResourceStringLookup.Get(35518));
            i = 223;
            setupValues[i] = WithNote(new C.SetupValueEc<bool>(i, true), ResourceStringLookup.Get(35533));
            i = 86;
            setupValues[i] = WithNote(new C.SetupValueEc<bool>(i, true), ResourceStringLookup.Get(35552));
            i = 87;
            setupValues[i] = WithNote(new C.SetupValueEc<bool>(i, true), ResourceStringLookup.Get(35552));
            i = 88;
            // Slot 88 holds (true, 0.2).
            setupValues[i] = WithNote(new C.SetupValueEc<C.Setup2Values<bool, double>>(i,
                new C.Setup2Values<bool, double>(true, 0.2E0)), ResourceStringLookup.Get(35575));
            i = 89;
            // Slots 89 and 186 hold (true, 0.4, 3.0), and slots 90 and 187 hold (true, 0.45, 3.5).
            // All four share note 35598.
            setupValues[i] = WithNote(new C.SetupValueEc<C.Setup3Values<bool, double, double>>(i,
                new C.Setup3Values<bool, double, double>(true, 0.4E0, 0.3E1)), ResourceStringLookup.Get(35598));
            i = 186;
            setupValues[i] = WithNote(new C.SetupValueEc<C.Setup3Values<bool, double, double>>(i,
                new C.Setup3Values<bool, double, double>(true, 0.4E0, 0.3E1)), ResourceStringLookup.Get(35598));
            i = 90;
            setupValues[i] = WithNote(new C.SetupValueEc<C.Setup3Values<bool, double, double>>(i,
                new C.Setup3Values<bool, double, double>(true, 0.45E0, 0.35E1)), ResourceStringLookup.Get(35598));
            i = 187;
            setupValues[i] = WithNote(new C.SetupValueEc<C.Setup3Values<bool, double, double>>(i,
                new C.Setup3Values<bool, double, double>(true, 0.45E0, 0.35E1)), ResourceStringLookup.Get(35598));
            i = 94;
            // 0.0E0 is zero, so slot 94 holds (true, 0.0, 2.0). It shares note 35621 with the
            // four-value entry in slot 95.
            setupValues[i] = WithNote(new C.SetupValueEc<C.Setup3Values<bool, double, double>>(i,
                new C.Setup3Values<bool, double, double>(true, 0.0E0, 0.2E1)), ResourceStringLookup.Get(35621));
            i = 95;
            // Slot 95 holds (true, 0.005, 2.0, 0.02).
            setupValues[i] = WithNote(new C.SetupValueEc<C.Setup4Values<bool, double, double, double>>(i,
                new C.Setup4Values<bool, double, double, double>(true, 0.5E-2, 0.2E1, 0.2E-1)), ResourceStringLookup.Get(35621));
            i = 96;
            // Slot 96 holds (true, 0.0, 1.0, 0.04), and slot 97 holds (true, 0.005, 1.0, 0.05).
            // Both use note 35646.
            setupValues[i] = WithNote(new C.SetupValueEc<C.Setup4Values<bool, double, double, double>>(i,
                new C.Setup4Values<bool, double, double, double>(true, 0.0E0, 0.1E1, 0.4E-1)), ResourceStringLookup.Get(35646));
            i = 97;
            setupValues[i] = WithNote(new C.SetupValueEc<C.Setup4Values<bool, double, double, double>>(i,
                new C.Setup4Values<bool, double, double, double>(true, 0.5E-2, 0.1E1, 0.5E-1)), ResourceStringLookup.Get(35646));
            i = 103;
            // 4E0 and 7E0 are 4.0 and 7.0 for slot 103. Slot 121 holds (true, 5.0, 0.05).
            setupValues[i] = WithNote(new C.SetupValueEc<C.Setup3Values<bool, double, double>>(i,
                new C.Setup3Values<bool, double, double>(true, 4E0, 7E0)), ResourceStringLookup.Get(33965));
            i = 121;
            setupValues[i] = WithNote(new C.SetupValueEc<C.Setup3Values<bool, double, double>>(i,
                new C.Setup3Values<bool, double, double>(true, 5E0, 0.5E-1)), ResourceStringLookup.Get(33999));
            i = 179;
            // Slots 179 to 181 hold (true, 0.08), (true, 0.75) and (true, 1.5). 0.15E1 evaluates
            // to 1.5.
            setupValues[i] = WithNote(new C.SetupValueEc<Setup2Values<bool, double>>(i,
                new Setup2Values<bool, double>(true, 0.8E-1)), ResourceStringLookup.Get(35671));
            i = 180;
            setupValues[i] = WithNote(new C.SetupValueEc<Setup2Values<bool, double>>(i,
                new Setup2Values<bool, double>(true, 0.75E0)), ResourceStringLookup.Get(35690));
            i = 181;
            setupValues[i] = WithNote(new C.SetupValueEc<Setup2Values<bool, double>>(i,
                new Setup2Values<bool, double>(true, 0.15E1)), ResourceStringLookup.Get(35709));
            i = 55;
            // Slot 55 is the double 0.005, with a note.
            setupValues[i] = WithNote(new C.SetupValueEc<double>(i, 0.005), ResourceStringLookup.Get(35728));
            i = 110;
            // Slots 110 and 111 store enum members from the Setup.Concrete namespace, with no
            // notes.
            setupValues[i] = new C.SetupValueEc<GALVENO.Services.Setup.Concrete.ImperfectionDirection>(i,
                GALVENO.Services.Setup.Concrete.ImperfectionDirection.HorizontalInsideAngles);
            i = 111;
            setupValues[i] = new C.SetupValueEc<GALVENO.Services.Setup.Concrete.InterpolationCurve>(i,
                GALVENO.Services.Setup.Concrete.InterpolationCurve.BilinearLocal);

            i = 219;
            // Slot 219 stores a MinimumEccentricity member named sqrt20EffLengthPlusl20_600 and
            // carries its own note.
            setupValues[i] = WithNote(new C.SetupValueEc<GALVENO.Services.Setup.Concrete.MinimumEccentricity>(i,
                GALVENO.Services.Setup.Concrete.MinimumEccentricity.sqrt20EffLengthPlusl20_600), ResourceStringLookup.Get(35743));
            i = 224;
            setupValues[i] = WithNote(new C.SetupValueEc<string>(i, EC2_BasicPractice94Doc.Default()), ResourceStringLookup.Get(35758));
            // Slots 62 to 67 are six doubles sharing note 35773: 1.05, 0.95, 1.1, 0.9, 1.0 and
            // 1.3.
            i = 62;
            setupValues[i] = WithNote(new C.SetupValueEc<double>(i, 1.05), ResourceStringLookup.Get(35773));
            i = 63;
            setupValues[i] = WithNote(new C.SetupValueEc<double>(i, 0.95), ResourceStringLookup.Get(35773));
            i = 64;
            setupValues[i] = WithNote(new C.SetupValueEc<double>(i, 1.1), ResourceStringLookup.Get(35773));
            i = 65;
            setupValues[i] = WithNote(new C.SetupValueEc<double>(i, 0.9), ResourceStringLookup.Get(35773));
            i = 66;
            setupValues[i] = WithNote(new C.SetupValueEc<double>(i, 1.0), ResourceStringLookup.Get(35773));
            i = 67;
            setupValues[i] = WithNote(new C.SetupValueEc<double>(i, 1.3), ResourceStringLookup.Get(35773));
            i = 176;
            // Slot 176's table comes from SetupTable74N_1991_1_1.Default().
            setupValues[i] = WithNote(new C.SetupValueEc<C.SetupTable74N_1991_1_1>(i, C.SetupTable74N_1991_1_1.Default()),
                ResourceStringLookup.Get(33540));
            i = 91;
            // Slots 91 to 93, 105 and 106 are doubles without notes: 600, 200, 100, 250 and 500,
            // each int literal converted to double.
            setupValues[i] = new C.SetupValueEc<double>(i, 600);

            i = 92;
            setupValues[i] = new C.SetupValueEc<double>(i, 200);

            i = 93;
            setupValues[i] = new C.SetupValueEc<double>(i, 100);

            i = 105;
            setupValues[i] = new C.SetupValueEc<double>(i, 250);

            i = 106;
            setupValues[i] = new C.SetupValueEc<double>(i, 500);

            i = 108;
            // Slot 108 is written before slot 107; order has no effect because each index is
            // distinct. It holds (false, 0.025).
            setupValues[i] = new C.SetupValueEc<Setup2Values<bool, double>>(i,
                new Setup2Values<bool, double>(false, 0.025));

            i = 107;
            setupValues[i] = new C.SetupValueEc<double>(i, 1.0);

            i = 109;
            setupValues[i] = new C.SetupValueEc<bool>(i, false);

            i = 204;
            // Slot 204 is the int 10 and slot 205 is true.
            setupValues[i] = new C.SetupValueEc<int>(i, 10);
            i = 205;
            setupValues[i] = new C.SetupValueEc<bool>(i, true);

            i = 113;
            // Slot 113's default value is the localized string for resource 33559, not a literal.
            setupValues[i] = WithNote(new C.SetupValueEc<string>(i, ResourceStringLookup.Get(33559)), ResourceStringLookup.Get(35794));

            i = 114;
            // Slots 114 to 116 share one note (1.0, 0.85 and 0.75). Slots 117 and 118 hold 0.25
            // and 0.5 under separate notes.
            setupValues[i] = WithNote(new C.SetupValueEc<double>(i, 1.0), ResourceStringLookup.Get(35813));

            i = 115;
            setupValues[i] = WithNote(new C.SetupValueEc<double>(i, 0.85), ResourceStringLookup.Get(35813));

            i = 116;
            setupValues[i] = WithNote(new C.SetupValueEc<double>(i, 0.75), ResourceStringLookup.Get(35813));

            i = 117;
            setupValues[i] = WithNote(new C.SetupValueEc<double>(i, 0.25), ResourceStringLookup.Get(35832));

            i = 118;
            setupValues[i] = WithNote(new C.SetupValueEc<double>(i, 0.50), ResourceStringLookup.Get(35847));

            i = 119;
            // These three enums, for slots 119, 120 and 122, come from the SyneLin namespace. They
            // are written fully qualified because no using directive imports it.
            setupValues[i] = new C.SetupValueEc<SyneLin.Services.Concrete.ServiceOne.Details.SaTMethodType>(i,
                SyneLin.Services.Concrete.ServiceOne.Details.SaTMethodType.d2_twobrackets);
            i = 120;
            setupValues[i] = new C.SetupValueEc<SyneLin.Services.Concrete.ServiceOne.Details.DetailingBracketMethodType>(i,
                SyneLin.Services.Concrete.ServiceOne.Details.DetailingBracketMethodType.angleConstant);
            i = 122;
            setupValues[i] = new C.SetupValueEc<SyneLin.Services.Concrete.ServiceOne.Details.AnchorageDetailType>(i,
                SyneLin.Services.Concrete.ServiceOne.Details.AnchorageDetailType.beforeBend);
            i = 123;
            setupValues[i] = WithNote(new C.SetupValueEc<double>(i, 1.0), ResourceStringLookup.Get(35862));
            i = 124;
            // Slots 124 to 126 are single doubles, 1.5, 1.15 and 1.15. They carry the same note id
            // as the pair-valued slots 2 to 4.
            setupValues[i] = WithNote(new C.SetupValueEc<double>(i, 1.5), ResourceStringLookup.Get(34427));
            i = 125;
            setupValues[i] = WithNote(new C.SetupValueEc<double>(i, 1.15), ResourceStringLookup.Get(34427));
            i = 126;
            setupValues[i] = WithNote(new C.SetupValueEc<double>(i, 1.15), ResourceStringLookup.Get(34427));
            i = 127;
            // Five fatigue tables (slots 127, 128, 168, 169 and 129) share note 35885. Each gets
            // its contents from its own type's Default().
            setupValues[i] = WithNote(new C.SetupValueEc<C.SetupTableFat63N>(i, C.SetupTableFat63N.Default()), ResourceStringLookup.Get(35885));
            i = 128;
            setupValues[i] = WithNote(new C.SetupValueEc<C.SetupTableFat64N>(i, C.SetupTableFat64N.Default()), ResourceStringLookup.Get(35885));
            i = 168;
            setupValues[i] = WithNote(new C.SetupValueEc<C.SetupTableFat63N_1992_2>(i, C.SetupTableFat63N_1992_2.Default()),
                ResourceStringLookup.Get(35885));
            i = 169;
            setupValues[i] = WithNote(new C.SetupValueEc<C.SetupTableFat64N_1992_2>(i, C.SetupTableFat64N_1992_2.Default()),
                ResourceStringLookup.Get(35885));
            i = 129;
            setupValues[i] = WithNote(new C.SetupValueEc<C.SetupTableFat6101N>(i, C.SetupTableFat6101N.Default()), ResourceStringLookup.Get(35885));
            i = 130;
            // Slot 130 is 1.0 and slot 131 is 0.85. Slot 166 is the int 5.
            setupValues[i] = WithNote(new C.SetupValueEc<double>(i, 1.0), ResourceStringLookup.Get(35896));

            i = 131;
            setupValues[i] = WithNote(new C.SetupValueEc<double>(i, 0.85), ResourceStringLookup.Get(35915));

            i = 166;
            setupValues[i] = WithNote(new C.SetupValueEc<int>(i, 5), ResourceStringLookup.Get(35934));
            i = 132;
            // Slot 132's table is stored without a note.
            setupValues[i] = new C.SetupValueEc<C.SetupTable45n1991_2>(i, C.SetupTable45n1991_2.Default());
            i = 133;
            // Slot 133 stores the simplified_6_74 member of the compression fatigue method enum.
            setupValues[i] = WithNote(
                new C.SetupValueEc<GALVENO.Services.Concrete.FatigueMethodConcreteUnderCompression_1992_1_1>(i,
                    GALVENO.Services.Concrete.FatigueMethodConcreteUnderCompression_1992_1_1.simplified_6_74), ResourceStringLookup.Get(35953));
            i = 136;
            // Slot 136 holds a joint parameter table. Slot 138 selects the Eq69 member of
            // JointShearStressType, and slot 175 is 0.5.
            setupValues[i] = WithNote(new C.SetupValueEc<SetupTableJointParametersEc2>(i,
                SetupTableJointParametersEc2.Default()), ResourceStringLookup.Get(35964));
            i = 138;
            setupValues[i] = WithNote(new C.SetupValueEc<JointShearStressType>(i, JointShearStressType.Eq69), ResourceStringLookup.Get(35983));
            i = 175;
            setupValues[i] = WithNote(new C.SetupValueEc<double>(i, 0.5), ResourceStringLookup.Get(36002));
            i = 140;
            // Slots 140 to 145 all share note 33693. The doubles 0.44, 0.54, 0.7 and 0.8 sit in
            // slots 140, 142, 144 and 145. Slots 141 and 143 are strings that both take resource
            // 33700 as their value.
            setupValues[i] = WithNote(new C.SetupValueEc<double>(i, 0.44), ResourceStringLookup.Get(33693));

            i = 141;
            setupValues[i] = WithNote(new C.SetupValueEc<string>(i, ResourceStringLookup.Get(33700)), ResourceStringLookup.Get(33693));
            i = 142;
            setupValues[i] = WithNote(new C.SetupValueEc<double>(i, 0.54), ResourceStringLookup.Get(33693));

            i = 143;
            setupValues[i] = WithNote(new C.SetupValueEc<string>(i, ResourceStringLookup.Get(33700)), ResourceStringLookup.Get(33693));
            i = 144;
            setupValues[i] = WithNote(new C.SetupValueEc<double>(i, 0.7), ResourceStringLookup.Get(33693));

            i = 145;
            setupValues[i] = WithNote(new C.SetupValueEc<double>(i, 0.8), ResourceStringLookup.Get(33693));

            i = 190;
            setupValues[i] = WithNote(new C.SetupValueEc<string>(i, EC2_BasicPractice94Doc.Default()), ResourceStringLookup.Get(36021));
            i = 191;
            setupValues[i] = WithNote(new C.SetupValueEc<string>(i, EC2_BasicPractice94Doc.Default()), ResourceStringLookup.Get(36021));
            i = 139;
            // Slot 139 is the int 10, with no note.
            setupValues[i] = new C.SetupValueEc<int>(i, 10);

            i = 198;
            setupValues[i] = WithNote(new C.SetupValueEc<C.Setup2Values<double, double>>(i,
                new C.Setup2Values<double, double>(1.5, 1.2)), ResourceStringLookup.Get(34427));
            i = 199;
            setupValues[i] = WithNote(new C.SetupValueEc<C.Setup2Values<double, double>>(i,
                new C.Setup2Values<double, double>(1.15, 1)), ResourceStringLookup.Get(34427));
            i = 200;
            setupValues[i] = WithNote(new C.SetupValueEc<C.Setup2Values<double, double>>(i,
                new C.Setup2Values<double, double>(1.15, 1)), ResourceStringLookup.Get(34427));
            i = 201;
            // 1.0 / 1e2 is a constant expression evaluating to 0.01.
            setupValues[i] = new C.SetupValueEc<double>(i, 1.0 / 1e2);
            i = 147;
            // Slot 147 defaults to false and slot 156 to true.
            setupValues[i] = new C.SetupValueEc<bool>(i, false);
            i = 156;
            setupValues[i] = new C.SetupValueEc<bool>(i, true);
            i = 148;
            // Slots 148 and 203 both default to the Infinity member of the same enum.
            setupValues[i] = new C.SetupValueEc<C.TypeOfNoResistanceOfConcreteInTension1D>(i,
                GALVENO.Services.Setup.TypeOfNoResistanceOfConcreteInTension1D.Infinity);
            i = 203;
            setupValues[i] = new C.SetupValueEc<C.TypeOfNoResistanceOfConcreteInTension1D>(i,
                GALVENO.Services.Setup.TypeOfNoResistanceOfConcreteInTension1D.Infinity);
            i = 149;
            // Slot 149 is 0.1. Slot 153 starts from AllConcrete.
            setupValues[i] = new C.SetupValueEc<double>(i, 0.1);
            i = 153;
            setupValues[i] = new C.SetupValueEc<C.TypeOfInitialstateOfCSS>(i,
                GALVENO.Services.Setup.TypeOfInitialstateOfCSS.AllConcrete);
            // Slot 161 was already set to false further up. This second assignment stores a new
            // object with the same value, and that later object is the one kept.
            i = 161;
            setupValues[i] = new C.SetupValueEc<bool>(i, false);
            i = 160;
            // Slot 160 defaults to NoAnnex, with its own note.
            setupValues[i] = WithNote(new C.SetupValueEc<C.NationalAnnexCode>(i, C.NationalAnnexCode.NoAnnex), ResourceStringLookup.Get(36052));

            i = 163;
            setupValues[i] = WithNote(new C.SetupValueEc<string>(i, EC2_BasicPractice94Doc.Default()), ResourceStringLookup.Get(36063));
            i = 164;
            setupValues[i] = WithNote(new C.SetupValueEc<string>(i, EC2_BasicPractice94Doc.Default()), ResourceStringLookup.Get(36090));
            i = 165;
            setupValues[i] = WithNote(new C.SetupValueEc<string>(i, EC2_BasicPractice94Doc.Default()), ResourceStringLookup.Get(36117));
            i = 170;
            setupValues[i] = WithNote(new C.SetupValueEc<string>(i, EC2_BasicPractice94Doc.Default()), ResourceStringLookup.Get(36144));
            i = 171;
            setupValues[i] = WithNote(new C.SetupValueEc<string>(i, EC2_BasicPractice94Doc.Default()), ResourceStringLookup.Get(36171));
            i = 172;
            setupValues[i] = WithNote(new C.SetupValueEc<string>(i, EC2_BasicPractice94Doc.Default()), ResourceStringLookup.Get(36190));
            i = 162;
            // Slot 162 is false. Slot 194 is the int literal 1 converted to 1.0.
            setupValues[i] = new C.SetupValueEc<bool>(i, false);
            i = 194;
            setupValues[i] = WithNote(new C.SetupValueEc<double>(i, 1), ResourceStringLookup.Get(36217));
            i = 195;
            setupValues[i] = WithNote(new C.SetupValueEc<string>(i, EC2_BasicPractice94Doc.Default()), ResourceStringLookup.Get(36230));
            i = 202;
            // Slot 202 stores the enum member includeDelayedDeformations_byStep_NO under its own
            // name.
            setupValues[i] = new C.SetupValueEc<C.TypeOfSLSCalculation>(i,
                GALVENO.Services.Setup.TypeOfSLSCalculation.includeDelayedDeformations_byStep_NO);
            i = 207;
            // Slots 207 to 209 and 220 to 222 are bools defaulting to true, with no notes.
            setupValues[i] = new C.SetupValueEc<bool>(i, true);
            i = 208;
            setupValues[i] = new C.SetupValueEc<bool>(i, true);
            i = 209;
            setupValues[i] = new C.SetupValueEc<bool>(i, true);
            i = 220;
            setupValues[i] = new C.SetupValueEc<bool>(i, true);
            i = 221;
            setupValues[i] = new C.SetupValueEc<bool>(i, true);
            i = 222;
            setupValues[i] = new C.SetupValueEc<bool>(i, true);

            // Both calls receive the same array reference after every assignment above. If
            // InitBaseValues1 and InitBaseValues2 write the same slot, the value from
            // InitBaseValues2 remains, since it runs last.
            InitBaseValues1(setupValues);
            InitBaseValues2(setupValues);
        }
    }
}
