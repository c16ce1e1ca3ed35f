/*
 * Builds load cases from source load-case data, resolving ids through an optional conversion table
 * and reporting unsupported types as messages instead of failing. CreateNEL makes a nonlinear load
 * case whose id comes from nuid or luid, SetLoadCaseType writes a translated source type onto an
 * existing LoadCase, and both it and any other caller report problems through Error into the
 * shared message list. Cleanup runs ReleaseResources only on the explicit Dispose path.
 */
using System;
using System.Collections.Generic;
using ElroLia;
using ElroLiaToIOMLib;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Loading;
using SyneLin.OpenModel.Message;

namespace ElroLiaToIOMLib
{
    /// <summary>
    /// Converts IAxisVMloadCase to LoadCase
    /// </summary>
    public partial class LoadCaseAxisFactory : IDisposable
    {
        #region fields

        /// <summary>
        /// Raw native pointer to the source load cases.
        /// </summary>
        private unsafe IElroLiaLoadCases* m_avmLoadCases;
        /// <summary>
        /// May be null; then the uids are used as ids unchanged.
        /// </summary>
        private ConversionTable m_ConversionTable;
        /// <summary>
        /// Receives messages from Error, which assumes this list is set.
        /// </summary>
        private OpenMessages m_openMessages;
        private IList<LoadGroup> m_loadGroups;

        #endregion fields

        #region methods

        /// <summary>
        /// When both uids are positive the luid branch runs last and wins, e.g. nuid 3 and luid 5
        /// with no table give id 5; when neither is positive the id stays 0.
        /// </summary>
        public unsafe LoadCase CreateNEL(char* lcNameBstr, int nuid, int luid)
        {
            int id = 0;
            LoadCase loadCase = new LoadCase();
            if (nuid > 0) {
                string caseName = "NC/" + nuid;
                id = nuid;
                ConversionTable conversion = m_ConversionTable;
                if (conversion != null) {
                    // The key "NC/<nuid>" is looked up in the table, so the raw uid is replaced by
                    // the id the table maps for that key.
                    id = conversion.TableLoadCases.MapId(caseName);
                }
            }
            if (luid > 0) {
                string caseName = "NL/" + luid;
                id = luid;
                ConversionTable conversion = m_ConversionTable;
                if (conversion != null) {
                    id = conversion.TableLoadCases.MapId(caseName);
                }
            }
            loadCase.Id = id;
            loadCase.LoadType = LoadCaseType.Nonlinear;
            // A null name pointer leaves Name unset; otherwise "-Nonlinear" is appended to the
            // string read from the character pointer.
            if (!(lcNameBstr == null)) {
                loadCase.Name = new string(lcNameBstr) + "-Nonlinear";
            }
            GC.KeepAlive(this);
            return loadCase;
        }

        private void Error(OpenObject obj, string propertyName, string description, int avmId, string loadCaseName)
        {
            // Every message uses MessageNumber.UnknownLoadType and appends the source id and
            // load-case name to the given description.
            m_openMessages.Add(OpenMessage.Create(MessageNumber.UnknownLoadType, obj, propertyName, $"{description}, Load case id = {avmId}, Load case name = {loadCaseName}", null));
            GC.KeepAlive(this);
        }

        /// <summary>
        /// LoadType is set for every known type, but Type and Variable only for some; e.g.
        /// LCT_VARIABLE sets just LoadType and leaves Type and Variable as the LoadCase already
        /// holds them.
        /// </summary>
        private void SetLoadCaseType(ELoadCaseType lcType, LoadCase loadCase)
        {
            switch (lcType) {
            case ELoadCaseType.LCT_PERMANENT:
                loadCase.LoadType = LoadCaseType.Permanent;
                loadCase.Type = LoadCaseSubType.PermanentSelfweight;
                return;
            case ELoadCaseType.LCT_VARIABLE:
                loadCase.LoadType = LoadCaseType.Variable;
                return;
            case ELoadCaseType.LCT_MOVING:
                loadCase.LoadType = LoadCaseType.Variable;
                loadCase.Type = LoadCaseSubType.VariableDynamic;
                loadCase.Variable = VariableType.Moving;
                return;
            case ELoadCaseType.LCT_DYNAMIC:
                loadCase.LoadType = LoadCaseType.Variable;
                loadCase.Type = LoadCaseSubType.VariableDynamic;
                return;
            case ELoadCaseType.LCT_PRESTRESS:
                loadCase.LoadType = LoadCaseType.Permanent;
                loadCase.Type = LoadCaseSubType.PermanentPrestress;
                return;
            case ELoadCaseType.LCT_TEMPERATURE:
                loadCase.LoadType = LoadCaseType.Variable;
                loadCase.Variable = VariableType.Temperature;
                return;
            // Snow and wind map to the same static variable case, so the two are not told apart
            // afterwards.
            case ELoadCaseType.LCT_SNOW:
            case ELoadCaseType.LCT_WIND:
                loadCase.LoadType = LoadCaseType.Variable;
                loadCase.Type = LoadCaseSubType.VariableStatic;
                return;
            // Unrecognised types leave the load case untouched and add a message instead of
            // throwing, so conversion goes on.
            default:
                {
                    string name = loadCase.Name;
                    int id = loadCase.Id;
                    Error(loadCase, "LoadType", "Unknown type of load case", id, name);
                    return;
                }
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing) {
                ReleaseResources();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        #endregion methods
    }
}
