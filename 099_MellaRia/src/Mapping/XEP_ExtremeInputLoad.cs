/*
 * Fills one StagedCheckSectionExtreme with the internal forces of the current load case or
 * combination and appends it to the staged check section held in XEP_MappingCurrentData. Run reads
 * forces and load combinations from XEP_EmdDir and picks the forces whose ID matches the current
 * combination. It sends load cases to AddInputLoadsForLC and combinations to
 * AddInputLoadsForCombinations. Both first call AddExtremeInputLoadEmpty, which creates
 * placeholders only for the combination types that InternalForcesByLoadCombiEnabled allows;
 * AddExtremeInputLoad then overwrites those placeholders with permanent or variable forces and
 * skips any type left without one. Run finally stores the new extreme's index in m_extremeInx.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using GALVENO;
using CI.Mathematics;
using GALVENO.Services.NonConformity;

using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.Connection.Tendon;
using SyneLin.OpenModel.CrossSection;
using SyneLin.OpenModel.CrossSection.Material;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.OpenModel.Model;
using SyneLin.OpenModel.Result;
using SyneLin.OpenModel.Concrete;
using SyneLin.OpenModel.Concrete.CheckResult;
using SyneLin.OpenModel.Concrete.Load;
using SyneLin.OpenModel.Concrete.Additional;
using SyneLin.OpenModel.Connection.PointReinforcement;

using XEP_EsaModelData;
using XEP_EsaModelData.EmdData;
using XEP_EsaModelData.EmdData.Interface;

using SyneLin.OpenModel.Extension;
using MellaRia.Common;

namespace MellaRia.Mapping
{
    public class XEP_ExtremeInputLoad : XEP_BaseIomMapping
    {
        public XEP_ExtremeInputLoad() : base("Load.emd")
        {
        }

        /// <summary>
        /// Preconditions: m_stagedCheckSection and m_loadCombiData must be set. Nothing is added
        /// when either list read from XEP_EmdDir is empty or when no internal forces share the
        /// combination's ID; in those cases m_extremeInx keeps its previous value.
        /// </summary>
        public override void Run(XEP_MappingCurrentData mapCrtData)
        {
            if (mapCrtData.m_stagedCheckSection == null)
            {
                throw new Exception("Staged check section not set!");
            }
            List<IXEP_EmdInternalForcesData> internalForces = XEP_EmdDir.GetData().InternalForcesFile.GetInternalForces();
            List<IXEP_EmdLoadCombiData> emdLoadCombies = XEP_EmdDir.GetData().LoadFile.GetLoad();
            if (!internalForces.Any() || ! emdLoadCombies.Any())
            {
                return;
            }

            IXEP_EmdLoadCombiData lc = mapCrtData.m_loadCombiData;
            IXEP_EmdInternalForcesData internalForce = internalForces.FirstOrDefault(intForce => intForce.ID == lc.ID);
            if (internalForce == null)
            {
                return;
            }

            // EMD_CombiType.NONE marks a single load case; any other value is treated as a
            // combination.
            if (lc.CombiType == (int)EMD_CombiType.NONE)
            {
                // For a prestress load case, the forces found in the file are not used; a new
                // object from XEP_EmdFactory is mapped in their place.
                if (IsPrestressLC(lc))
                {
                    internalForce = XEP_EmdFactory.CreateEmdInternalForcesData();
                }
                // Both branches stamp the extreme with the time that Conversions.DaysToSystem
                // returns for 28.1 days.
                AddInputLoadsForLC(mapCrtData, lc, internalForce, Conversions.DaysToSystem(28.1));
            }
            else
            {
                List<IXEP_EmdSLSInternalForcesData> sLSInternalForcesDatas = XEP_EmdDir.GetData().SLSInternalForcesFile.GetInternalForces();
                AddInputLoadsForCombinations(mapCrtData, lc, internalForce, sLSInternalForcesDatas, Conversions.DaysToSystem(28.1));
            }
            // Run has already routed by CombiType to the method whose guard passes, so exactly one
            // extreme was appended and Count - 1 is its index.
            mapCrtData.m_extremeInx = mapCrtData.m_stagedCheckSection.Extremes.Count - 1;
        }

        /// <summary>
        /// True only when the entry is an action whose action type is prestress.
        /// </summary>
        private bool IsPrestressLC(IXEP_EmdLoadCombiData lc)
        {
            return lc.Type == (int)Eval_Type.EVAL_TYPE_ACT && lc.ActionType == (int)Eval_ActionType.EVAL_ACTION_TYPE_PREST;
        }

        /// <summary>
        /// For a load case, all five slots are enabled, so both relevant subcombinations are
        /// written to every combination type. Unlike the combination path, no prestress difference
        /// is added to the permanent forces here.
        /// </summary>
        private void AddInputLoadsForLC(XEP_MappingCurrentData mapCrtData, IXEP_EmdLoadCombiData lc, IXEP_EmdInternalForcesData internalForce, double verifTime)
        {
            if (lc.CombiType != (int)EMD_CombiType.NONE)
                return;
            StagedCheckSectionExtreme stagedExtreme = new StagedCheckSectionExtreme() { Time = verifTime };
            AddExtremeInputLoadEmpty(stagedExtreme, lc.CombiType);
            foreach (IXEP_EmdInternalForcesSubCombiData intSubLC in internalForce.InternalForceSubCombiData)
            {
                // Only these two subcombinations are mapped; any other name, including the
                // prestress difference sets, is skipped. A later subcombination with the same name
                // would overwrite an earlier one in every slot.
                if (intSubLC.Name != "OnlyPermanentWithoutPrestress" &&
                    intSubLC.Name != "OnlyVariable")
                {
                    continue;
                }
                LoadType type = intSubLC.Name == "OnlyPermanentWithoutPrestress" ? LoadType.Permanent : LoadType.Variable;
                AddExtremeInputLoad(stagedExtreme, SyneLin.OpenModel.Concrete.CheckResult.CombinationType.Fundamental, type, intSubLC);
                AddExtremeInputLoad(stagedExtreme, SyneLin.OpenModel.Concrete.CheckResult.CombinationType.Accidental, type, intSubLC);
                AddExtremeInputLoad(stagedExtreme, SyneLin.OpenModel.Concrete.CheckResult.CombinationType.Frequent, type, intSubLC);
                AddExtremeInputLoad(stagedExtreme, SyneLin.OpenModel.Concrete.CheckResult.CombinationType.Characteristic, type, intSubLC);
                AddExtremeInputLoad(stagedExtreme, SyneLin.OpenModel.Concrete.CheckResult.CombinationType.QuasiPermanent, type, intSubLC);

            }
            mapCrtData.m_stagedCheckSection.Extremes.Add(stagedExtreme);
        }

        /// <summary>
        /// The combination's own forces fill the slots for its type. For C3, C4 and C5, the other
        /// two SLS sets are looked up by the same ID, and the switch pairs "Char" with C3, "Freq"
        /// with C4 and "Quasi" with C5. Every other combination type gets only its own set.
        /// </summary>
        private void AddInputLoadsForCombinations(XEP_MappingCurrentData mapCrtData, IXEP_EmdLoadCombiData lc,
            IXEP_EmdInternalForcesData internalForce, List<IXEP_EmdSLSInternalForcesData> slsForces, double verifTime)
        {
            if (lc.CombiType == (int)EMD_CombiType.NONE)
                return;

            StagedCheckSectionExtreme stagedExtreme = new StagedCheckSectionExtreme() { Time = verifTime };
            AddExtremeInputLoadEmpty(stagedExtreme, lc.CombiType);

            // SLS InternalForces result in given combination
            AddExtremeInputLoadOneSet(internalForce, lc.CombiType, stagedExtreme);

            // SLS InternalForces dif in given combination
            switch (lc.CombiType)
            {
                // Example: for a C3 combination with ID 7, its own forces go in as C3. The "Quasi"
                // entry with ID 7 is then written as C5 and the "Freq" entry as C4, each landing
                // only in slots that AddExtremeInputLoadEmpty created.
                case (int)EMD_CombiType.COMBI_C3:
                    {
                        IXEP_EmdSLSInternalForcesData quasi = slsForces.FirstOrDefault(intForce => intForce.ID == lc.ID && intForce.Name() == "Quasi");
                        IXEP_EmdSLSInternalForcesData freq = slsForces.FirstOrDefault(intForce => intForce.ID == lc.ID && intForce.Name() == "Freq");
                        AddExtremeInputLoadOneSet(quasi, (int)EMD_CombiType.COMBI_C5, stagedExtreme);
                        AddExtremeInputLoadOneSet(freq, (int)EMD_CombiType.COMBI_C4, stagedExtreme);
                        break;
                    }
                case (int)EMD_CombiType.COMBI_C4:
                    {
                        IXEP_EmdSLSInternalForcesData chareact = slsForces.FirstOrDefault(intForce => intForce.ID == lc.ID && intForce.Name() == "Char");
                        IXEP_EmdSLSInternalForcesData quasi = slsForces.FirstOrDefault(intForce => intForce.ID == lc.ID && intForce.Name() == "Quasi");
                        AddExtremeInputLoadOneSet(chareact, (int)EMD_CombiType.COMBI_C3, stagedExtreme);
                        AddExtremeInputLoadOneSet(quasi, (int)EMD_CombiType.COMBI_C5, stagedExtreme);
                        break;
                    }
                case (int)EMD_CombiType.COMBI_C5:
                    {
                        IXEP_EmdSLSInternalForcesData chareact = slsForces.FirstOrDefault(intForce => intForce.ID == lc.ID && intForce.Name() == "Char");
                        IXEP_EmdSLSInternalForcesData freq = slsForces.FirstOrDefault(intForce => intForce.ID == lc.ID && intForce.Name() == "Freq");
                        AddExtremeInputLoadOneSet(chareact, (int)EMD_CombiType.COMBI_C3, stagedExtreme);
                        AddExtremeInputLoadOneSet(freq, (int)EMD_CombiType.COMBI_C4, stagedExtreme);
                        break;
                    }
            }
            mapCrtData.m_stagedCheckSection.Extremes.Add(stagedExtreme);
        }

        /// <summary>
        /// Add internal forces for each set in given combination.
        /// </summary>
        /// <param name="internalForce"></param>
        /// <param name="typeOfCombi"></param>
        /// <param name="sectionExtreme"></param>
        private void AddExtremeInputLoadOneSet(IXEP_EmdInternalForcesData internalForce, int typeOfCombi, StagedCheckSectionExtreme sectionExtreme)
        {
            // MappingConverters.EMDCombiTypeConvert turns the EMD code into the check-result
            // combination types this set is written to, so one set can fill several slots.
            List<SyneLin.OpenModel.Concrete.CheckResult.CombinationType> combiTypes = MappingConverters.EMDCombiTypeConvert(typeOfCombi);
            // A FirstOrDefault miss in the switch above passes null; that set is then skipped and
            // its slots keep the empty forces.
            if (internalForce == null)
            {
                return;
            }
            foreach (IXEP_EmdInternalForcesSubCombiData intSubLC in internalForce.InternalForceSubCombiData)
            {
                if (intSubLC.Name != "OnlyPermanentWithoutPrestress" &&
                    intSubLC.Name != "OnlyVariable")
                {
                    continue;
                }
                LoadType type = intSubLC.Name == "OnlyPermanentWithoutPrestress" ? LoadType.Permanent : LoadType.Variable;
                // The correction runs before AddExtremeInputLoad takes its copy, so the permanent
                // slots receive forces with the prestress differences added. AddForces acts on the
                // subcombination object from the file data, so passing the same set through here
                // twice calls it twice on that object.
                PermanentForcesCorrection(internalForce.InternalForceSubCombiData, intSubLC);
                foreach(SyneLin.OpenModel.Concrete.CheckResult.CombinationType combiType in combiTypes)
                {
                    AddExtremeInputLoad(sectionExtreme, combiType, type, intSubLC);
                }
            }
        }

        /// <summary>
        /// Adds the primary prestress difference and then the secondary one to the
        /// permanent-without-prestress subcombination, each only if present. For any other
        /// subcombination it returns without change.
        /// </summary>
        private void PermanentForcesCorrection(
            List<IXEP_EmdInternalForcesSubCombiData> internalForces, IXEP_EmdInternalForcesSubCombiData permanentForces)
        {
            if (permanentForces.Name != "OnlyPermanentWithoutPrestress")
                return;

            IXEP_EmdInternalForcesSubCombiData differenceDate = internalForces.FirstOrDefault(
                intf => intf.Name == "PrimaryPrestressDifference");
            if (differenceDate != null)
            {
                permanentForces.AddForces(differenceDate);
            }

            differenceDate = internalForces.FirstOrDefault(
                intf => intf.Name == "SecondaryPrestressDifference");
            if (differenceDate != null)
            {
                permanentForces.AddForces(differenceDate);
            }
        }

        /// <summary>
        /// Decides which combination-type slots an EMD combination may fill. NONE allows all five;
        /// C1F and C2F allow Fundamental and Accidental; C3, C4, C5, LT_NAT_FROST and LT_NAT_HEAT
        /// allow the three SLS types; LT_WS10 and LT_CH1 allow Fundamental; LT_TM20, LT_AT and
        /// LT_CRM allow Accidental. Any other code allows none, and C4 with Fundamental returns
        /// false.
        /// </summary>
        private bool InternalForcesByLoadCombiEnabled(int loadCombi, SyneLin.OpenModel.Concrete.CheckResult.CombinationType combinationType)
        {
            if (loadCombi == (int)EMD_CombiType.NONE)
            {
                return true;
            }

            switch (loadCombi)
            {
                case (int)EMD_CombiType.COMBI_C1F:
                case (int)EMD_CombiType.COMBI_C2F:
                    if (combinationType == SyneLin.OpenModel.Concrete.CheckResult.CombinationType.Fundamental ||
                        combinationType == SyneLin.OpenModel.Concrete.CheckResult.CombinationType.Accidental)
                    {
                        return true;
                    }
                    break;
                case (int)EMD_CombiType.COMBI_C3:
                case (int)EMD_CombiType.COMBI_C4:
                case (int)EMD_CombiType.COMBI_C5:
                case (int)EMD_CombiType.LT_NAT_FROST:
                case (int)EMD_CombiType.LT_NAT_HEAT:
                    if (combinationType == SyneLin.OpenModel.Concrete.CheckResult.CombinationType.Frequent ||
                        combinationType == SyneLin.OpenModel.Concrete.CheckResult.CombinationType.Characteristic || 
                        combinationType == SyneLin.OpenModel.Concrete.CheckResult.CombinationType.QuasiPermanent)
                    {
                        return true;
                    }
                    break;
                case (int)EMD_CombiType.LT_WS10:
                case (int)EMD_CombiType.LT_CH1:
                    if (combinationType == SyneLin.OpenModel.Concrete.CheckResult.CombinationType.Fundamental)
                    {
                        return true;
                    }
                    break;
                case (int)EMD_CombiType.LT_TM20:
                case (int)EMD_CombiType.LT_AT:
                case (int)EMD_CombiType.LT_CRM:
                    if (combinationType == SyneLin.OpenModel.Concrete.CheckResult.CombinationType.Accidental)
                    {
                        return true;
                    }
                    break;
            }
            return false;
        }

        /// <summary>
        /// One ResultOfInternalForces instance is shared by every enabled slot and by both its
        /// permanent and variable fields, and it stays wherever no forces are written later. A slot
        /// whose type is not allowed is left unassigned here, which is how AddExtremeInputLoad
        /// later knows to skip it.
        /// </summary>
        private void AddExtremeInputLoadEmpty(StagedCheckSectionExtreme sectionExtreme, int typeOfCombi, bool loadCase = false)
        {
            ResultOfInternalForces results = new ResultOfInternalForces();
            if (InternalForcesByLoadCombiEnabled(typeOfCombi, SyneLin.OpenModel.Concrete.CheckResult.CombinationType.Fundamental))
            {
                sectionExtreme.Fundamental = new LoadingULS()
                {
                    InternalForces = results,
                    InternalForcesVariable = results
                };
            }
            if (InternalForcesByLoadCombiEnabled(typeOfCombi, SyneLin.OpenModel.Concrete.CheckResult.CombinationType.Accidental))
            {
                sectionExtreme.Accidental = new LoadingULS()
                {
                    InternalForces = results,
                    InternalForcesVariable = results
                };
            }
            if (InternalForcesByLoadCombiEnabled(typeOfCombi, SyneLin.OpenModel.Concrete.CheckResult.CombinationType.Frequent))
            {
                sectionExtreme.Frequent = new LoadingSLS()
                {
                    InternalForces = results,
                    InternalForcesVariable = results
                };
            }
            if (InternalForcesByLoadCombiEnabled(typeOfCombi, SyneLin.OpenModel.Concrete.CheckResult.CombinationType.Characteristic))
            {
                sectionExtreme.Characteristic = new LoadingSLS()
                {
                    InternalForces = results,
                    InternalForcesVariable = results
                };
            }
            if (InternalForcesByLoadCombiEnabled(typeOfCombi, SyneLin.OpenModel.Concrete.CheckResult.CombinationType.QuasiPermanent))
            {
                sectionExtreme.QuasiPermanent = new LoadingSLS()
                {
                    InternalForces = results,
                    InternalForcesVariable = results
                };
            }
        }

        /// <summary>
        /// Writes the result of CopyForces into one slot, putting Permanent into InternalForces and
        /// Variable into InternalForcesVariable. Any other load type leaves the slot unchanged.
        /// </summary>
        private void AddExtremeInputLoad(StagedCheckSectionExtreme sectionExtreme,
            SyneLin.OpenModel.Concrete.CheckResult.CombinationType combinationType, LoadType loadType,
            IXEP_EmdBaseInternalForcesData internalForcesData)
        {
            // Shrinkage, relaxation and prestress load types return before any copy is taken.
            switch(loadType)
            {
                case LoadType.Shrinkage:
                case LoadType.Relaxation:
                case LoadType.PrimaryPrestress:
                case LoadType.SecondaryPrestress:
                    return;
            }

            ResultOfInternalForces results = internalForcesData.CopyForces();
            switch (combinationType)
            {
                case SyneLin.OpenModel.Concrete.CheckResult.CombinationType.Fundamental:
                    // A null slot means AddExtremeInputLoadEmpty did not enable this type for the
                    // combination, so the forces are dropped without notice.
                    if (sectionExtreme.Fundamental == null)
                    {
                        return;
                    }
                    if (loadType == LoadType.Permanent)
                    {
                        sectionExtreme.Fundamental.InternalForces = results;
                    }
                    else if (loadType == LoadType.Variable)
                    {
                        sectionExtreme.Fundamental.InternalForcesVariable = results;
                    }
                    break;
                case SyneLin.OpenModel.Concrete.CheckResult.CombinationType.Accidental:
                    if (sectionExtreme.Accidental == null)
                    {
                        return;
                    }
                    if (loadType == LoadType.Permanent)
                    {
                        sectionExtreme.Accidental.InternalForces = results;
                    }
                    else if (loadType == LoadType.Variable)
                    {
                        sectionExtreme.Accidental.InternalForcesVariable = results;
                    }
                    break;
                case SyneLin.OpenModel.Concrete.CheckResult.CombinationType.Frequent:
                    if (sectionExtreme.Frequent == null)
                    {
                        return;
                    }
                    if (loadType == LoadType.Permanent)
                    {
                        sectionExtreme.Frequent.InternalForces = results;
                    }
                    else if (loadType == LoadType.Variable)
                    {
                        sectionExtreme.Frequent.InternalForcesVariable = results;
                    }
                    break;
                case SyneLin.OpenModel.Concrete.CheckResult.CombinationType.Characteristic:
                    if (sectionExtreme.Characteristic == null)
                    {
                        return;
                    }
                    if (loadType == LoadType.Permanent)
                    {
                        sectionExtreme.Characteristic.InternalForces = results;
                    }
                    else if (loadType == LoadType.Variable)
                    {
                        sectionExtreme.Characteristic.InternalForcesVariable = results;
                    }
                    break;
                case SyneLin.OpenModel.Concrete.CheckResult.CombinationType.QuasiPermanent:
                    if (sectionExtreme.QuasiPermanent == null)
                    {
                        return;
                    }
                    if (loadType == LoadType.Permanent)
                    {
                        sectionExtreme.QuasiPermanent.InternalForces = results;
                    }
                    else if (loadType == LoadType.Variable)
                    {
                        sectionExtreme.QuasiPermanent.InternalForcesVariable = results;
                    }
                    break;
            }
        }
    }
}
