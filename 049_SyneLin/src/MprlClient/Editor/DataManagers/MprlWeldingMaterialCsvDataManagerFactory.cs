/*
 * Chooses the regional CSV data manager for welding materials, either from the runtime type of the
 * first stored element or from a country code. Both overloads return null when nothing matches, so
 * callers must check the result before use. The chosen manager's own RegisterHeaderData repeats
 * the first-element type check.
 */
namespace SyneLin.MprlClient.Editor.DataManagers
{
    using System.Collections.Generic;
    using System.Linq;

    using GALVENO;
    using SyneLin.MprlModel;

    public static class MprlWeldingMaterialCsvDataManagerFactory
    {
        public static MprlWeldingMaterialCsvDataManager CreateObj(IStorage storage, IList<IMprlElementHeader> table)
        {
            // Only the first element is inspected, and an empty table makes First throw. If an
            // element implemented several of these interfaces, the first matching case would win,
            // so case order matters.
            IMprlElement testElement = storage.GetElement(table.First());

            switch (testElement)
            {
                case SyneLin.MprlModel.Material.ECEN.IMprlWeldingMaterialECEN _:
                    return new MprlWeldingMaterialCsvDataManagerECEN(storage, table);
                case SyneLin.MprlModel.Material.CHN.IMprlWeldingMaterialCHN _:
                    return new MprlWeldingMaterialCsvDataManagerCHN(storage, table);
                case SyneLin.MprlModel.Material.HKG.IMprlWeldingMaterialHKG _:
                    return new MprlWeldingMaterialCsvDataManagerHKG(storage, table);
                case SyneLin.MprlModel.Material.IS.IMprlWeldingMaterialIS _:
                    return new MprlWeldingMaterialCsvDataManagerIS(storage, table);
                // The RUS interface maps to the manager named SP, the same class the
                // CountryCode.SP branch below creates.
                case SyneLin.MprlModel.Material.RUS.IMprlWeldingMaterialRUS _:
                    return new MprlWeldingMaterialCsvDataManagerSP(storage, table);
                case SyneLin.MprlModel.Material.AISC.IMprlWeldingMaterialAISC _:
                    return new MprlWeldingMaterialCsvDataManagerAISC(storage, table);
                case SyneLin.MprlModel.Material.CISC.IMprlWeldingMaterialCISC _:
                    return new MprlWeldingMaterialCsvDataManagerCISC(storage, table);
                case SyneLin.MprlModel.Material.AS.IMprlWeldingMaterialAS _:
                    return new MprlWeldingMaterialCsvDataManagerAS(storage, table);
            }

            // Also reached for a MprlElementData element, even though the managers' header checks
            // would accept one.
            return null;
        }

        /// <summary>
        /// No table is passed, so each manager receives the constructor's default of null.
        /// </summary>
        public static MprlWeldingMaterialCsvDataManager CreateObj(IStorage storage, CountryCode countryCode)
        {
            switch (countryCode)
            {
                case CountryCode.ECEN:
                    return new MprlWeldingMaterialCsvDataManagerECEN(storage);
                case CountryCode.CHN:
                    return new MprlWeldingMaterialCsvDataManagerCHN(storage);
                case CountryCode.HKG:
                    return new MprlWeldingMaterialCsvDataManagerHKG(storage);
                case CountryCode.IS:
                    return new MprlWeldingMaterialCsvDataManagerIS(storage);
                case CountryCode.SP:
                    return new MprlWeldingMaterialCsvDataManagerSP(storage);
                case CountryCode.AISC:
                    return new MprlWeldingMaterialCsvDataManagerAISC(storage);
                case CountryCode.CISC:
                    return new MprlWeldingMaterialCsvDataManagerCISC(storage);
                case CountryCode.AS:
                    return new MprlWeldingMaterialCsvDataManagerAS(storage);
            }

            // Any country code not listed above yields null.
            return null;
        }
    }
}
