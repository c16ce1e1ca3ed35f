/*
 * Builds open-model load cases from ElroLia data and records conversion problems as open messages.
 * CreateNEL makes the nonlinear companion case of a parent case, with its id mapped through the
 * conversion table when one is present. SetLoadCaseType copies the ElroLia load case kind onto
 * LoadType, Type and Variable. An unknown kind goes through Error into m_openMessages.
 * Dispose(true) calls ReleaseResources.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElroLia;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Actions;
using SyneLin.OpenModel.Geometry2D;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.OpenModel.Loading;
using PrideZa.Plugin.Messages;
using PrideZa.Plugin;
using SyneLin.OpenModel.Message;
using SyneLin.OpenModel.Result;
using ElroLiaToIOMLib;


namespace ElroLiaToIOMLib
{
    public partial class LoadCaseAxisFactory : IDisposable
    {
        /// <summary>
        /// Get nonlinear part of combination.
        /// </summary>
        /// <param name="lcNameBstr">parent load case name</param>
        /// <returns>nonlinear load case</returns>
        unsafe public LoadCase CreateNEL(char* lcNameBstr, int nuid, int luid)
        {
            // If neither nuid nor luid is positive, the new case keeps id 0.
            int id = 0;

            LoadCase nonLinearLoadCase = new LoadCase();
            //change Id
            if (nuid > 0)
            {
                // nuid takes precedence, and luid is used only when nuid is not positive.
                id = nuid;
                int intResult = nuid;

                var table = m_ConversionTable?.TableLoadCases;
                if (table != null)
                {
                    // The key is "NC/" plus the uid, so nuid 5 is looked up as "NC/5". The mapped
                    // id replaces the raw uid, and the raw uid stays only when there is no table.
                    string caseName = string.Concat("NC/", intResult);
                    id = table.MapId(caseName);
                }
            }
            else if (luid > 0)
            {
                id = luid;
                int intResult = luid;

                var table = m_ConversionTable?.TableLoadCases;
                if (table != null)
                {
                    // The same lookup for the luid path uses the "NL/" prefix, for example "NL/3".
                    string caseName = string.Concat("NL/", intResult);
                    id = table.MapId(caseName);
                }
            }
            nonLinearLoadCase.Id = id;

            nonLinearLoadCase.LoadType = LoadCaseType.Nonlinear;
            // The name is set only when a parent name pointer is given; "Dead" becomes
            // "Dead-Nonlinear".
            if (lcNameBstr != null)
            {
                string nameOfCase = "-Nonlinear";
                string name = string.Concat(new string(lcNameBstr), nameOfCase);

                nonLinearLoadCase.Name = name;
            }
            return nonLinearLoadCase;
        }

        /// <summary>
        /// Fill properties on error.
        /// </summary>
        /// <param name="description">error description</param>
        /// <param name="avmId">load case Id</param>
        /// <param name="loadCaseName">load case name</param>
        private void Error(OpenObject obj, string propertyName, string description, int avmId, string loadCaseName)
        {
		    // Example message: "Unknown type of load case, Load case id = 4, Load case name =
		    // Wind".
		    string message = string.Format("{0}, Load case id = {1}, Load case name = {2}", description, avmId.ToString(), loadCaseName);
            // The message is attached to the object and property name, so the report points at the
            // failing field.
            m_openMessages.Add(OpenMessage.Create(MessageNumber.Mess_0004_002_005, obj, propertyName, message, null));
        }

        /// <summary>
        /// Convert load case type
        /// </summary>
        /// <param name="lcType">load case type from AxiVM</param>
        /// <param name="loadCase">load case to set</param>
        void SetLoadCaseType(ELoadCaseType lcType, LoadCase loadCase)
        {
            // Each case sets only the properties it lists, and the rest keep their earlier values;
            // for example, lct_Variable changes LoadType alone and leaves Type and Variable as
            // they were.
            switch (lcType)
            {
                case ELoadCaseType.lct_Permanent:
                    loadCase.LoadType = LoadCaseType.Static;
                    loadCase.Type = LoadCaseSubType.None;
                    break;

                case ELoadCaseType.lct_Variable:
                    loadCase.LoadType = LoadCaseType.Temperature;
                    break;

                case ELoadCaseType.lct_VariableCombined:
                    loadCase.LoadType = LoadCaseType.Temperature;
                    loadCase.Type = LoadCaseSubType._10;
                    loadCase.Variable = VariableType._2;
                    break;

                case ELoadCaseType.lct_VariableAccompanying:
                    loadCase.LoadType = LoadCaseType.Temperature;
                    loadCase.Type = LoadCaseSubType._10;
                    break;

                case ELoadCaseType.lct_Accidental:
                    loadCase.LoadType = LoadCaseType.Static;
                    loadCase.Type = LoadCaseSubType.Accidental;
                    break;

                case ELoadCaseType.lct_Seismic:
                    loadCase.LoadType = LoadCaseType.Temperature;
                    loadCase.Variable = VariableType._1;
                    break;

                // Both response-spectrum kinds give the same result: LoadType Temperature with
                // subtype _9.
                case ELoadCaseType.lct_AdaptedResponseSpectra:
                case ELoadCaseType.lct_ResponseSpectraVertical:
                    loadCase.LoadType = LoadCaseType.Temperature;
                    loadCase.Type = LoadCaseSubType._9;
                    break;

                // An unknown kind changes nothing on the load case. It only adds a message built
                // from the case's current Id and Name, so these should be set before this call.
                default:
                    string description = "Unknown type of load case";
                    const string propertyName = "LoadType";
                    Error(loadCase, propertyName, description, loadCase.Id, loadCase.Name);
                    break;
            }
        }

        /// <summary>
        /// ElroLia load cases.
        /// </summary>
        unsafe private IElroLiaLoadCases* m_avmLoadCases;

        /// <summary>
        /// A conversion table between axis and IDEA IDs.
        /// </summary>
        ConversionTable m_ConversionTable;

        /// <summary>
        /// Container of messages.
        /// </summary>
        OpenMessages m_openMessages;

        /// <summary>
        /// Load groups.
        /// </summary>
        IList<LoadGroup> m_loadGroups;


        #region IDisposable Members

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ReleaseResources();
            }
        }

        public void Dispose()
        {
            // Dispose(true) calls ReleaseResources; SuppressFinalize then skips finalization.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
