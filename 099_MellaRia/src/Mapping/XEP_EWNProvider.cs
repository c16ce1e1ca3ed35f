/*
 * Assigns each non-conformity ID a short code made of a severity letter and a running number, and
 * turns IDs into codes prefixed with the EWN_Idea.xml file name. InitEWNData fills the shared
 * dictionary from the Ec2 non-conformity setup and then appends seven further IDs declared on the
 * class. GetEWNCode and GetEWNCodes only read that dictionary, so InitEWNData must run first or
 * every lookup misses. One instance is shared through Instance, so all callers see the same
 * mapping.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.OpenModel.Message;
using SyneLin.OpenModel.Connection.Tendon;
using SyneLin.OpenModel.Connection.PointReinforcement;
using SyneLin.OpenModel.Connection.ReinforcementLayout;
using SyneLin.OpenModel.CrossSection;
using SyneLin.OpenModel.Model;
using SyneLin.OpenModel.Concrete;
using SyneLin.OpenModel.Concrete.CheckResult;
using SyneLin.OpenModel.Concrete.Load;
using SyneLin.OpenModel.Concrete.Additional;
using SyneLin.OpenModel.CrossSection.Material;
using SyneLin.OpenModel.Extension;
using SyneLin.OpenModel.CrossSection.Template;
using SyneLin.OpenModel.CrossSection.Design;
using SyneLin.OpenModel.Result;
using SyneLin.OpenModel.CrossSectionDesign;

using GALVENO;
using GALVENO.Geometry3D;
using CI.Mathematics;
using GALVENO.Services.NonConformity;
using GALVENO.Services.NonConformity.NationalSetup.Ec2;

using XEP_EsaModelData.EmdData.Interface;


using MellaRia.Common;

namespace MellaRia.Mapping
{
    /// <summary>
    /// Responsible for mapping of non conformities and warnings from XEP to EWN.idea
    /// </summary>
    public sealed class XEP_EWNProvider
    {
        /// <summary>
        /// Lazy&lt;T&gt; creates the instance the first time Instance is read and returns that same
        /// object on every later read.
        /// </summary>
        private static readonly Lazy<XEP_EWNProvider> instance =
    new Lazy<XEP_EWNProvider>(() => new XEP_EWNProvider());

        public static XEP_EWNProvider Instance
        {
            get
            {
                return instance.Value;
            }
        }

        /// <summary>
        /// Keyed by non-conformity Guid, with values such as "E/3", "W/1" or "N/2". Each
        /// InitEWNData call clears and rebuilds it from scratch.
        /// </summary>
        private Dictionary<Guid, string> EWNMapping = new Dictionary<Guid, string>();

        public void InitEWNData()
        {
            EWNMapping.Clear();
            NonConformitySetupEc2 setup = new NonConformitySetupEc2();
            Dictionary<Guid, INonConformityIssue> issues = setup.GetNonConformityIssues();

            // Each letter has its own counter, so numbering restarts per severity; Critical and
            // Error share the E counter. Numbers follow the order in which the issues dictionary
            // enumerates its entries.
            int errCounter = 0;
            int warnCounter = 0;
            int infoCounter = 0;
            string ewnCode;
            foreach (KeyValuePair<Guid, INonConformityIssue> nonConformity in issues)
            {
                ewnCode = "";
                switch (nonConformity.Value.Severity)
                {
                    case NonConformitySeverity.Critical:
                    case NonConformitySeverity.Error:
                        ewnCode += "E/" + (++errCounter).ToString(); ;
                        break;
                    case NonConformitySeverity.Warning:
                        ewnCode += "W/" + (++warnCounter).ToString();
                        break;
                    case NonConformitySeverity.Info:
                        ewnCode += "N/" + (++infoCounter).ToString();
                        break;
                    // An issue with any other severity still gets an entry, with an empty code.
                    default:
                        break;
                }
                EWNMapping[nonConformity.Key] = ewnCode;
            }

            // The extra IDs continue the counters instead of restarting them. If the setup held 4
            // warnings, 2 errors and 1 info, StressPriorAnchoringEWN gets W/5,
            // NumericalCSSNotSupportedEWN gets E/3 and NoTensileReinforcementEWN gets N/2. The
            // indexer replaces any code the loop gave the same Guid.
            EWNMapping[StressPriorAnchoringEWN] = "W/" + (++warnCounter).ToString();
            EWNMapping[StressAfterAnchoringEWN] = "W/" + (++warnCounter).ToString();
            EWNMapping[TorsionInteractionCheckBeamAsSlabHollowCoreAsSlabEWN] = "W/" + (++warnCounter).ToString();
            EWNMapping[NumericalCSSNotSupportedEWN] = "E/" + (++errCounter).ToString();
            EWNMapping[MemberTypeNotSupportedEWN] = "E/" + (++errCounter).ToString();
            EWNMapping[NoPrestressingReinfEWN] = "E/" + (++errCounter).ToString();
            EWNMapping[NoTensileReinforcementEWN] = "N/" + (++infoCounter).ToString();
        }

        // 88150818-2CCC-4F29-93C1-E9ABC7BD3AA0
        public static Guid StressPriorAnchoringEWN = new Guid("88150818-2CCC-4F29-93C1-E9ABC7BD3AA0");
        // 4002FD6E-3B7B-47D1-9960-C5F3736A7C9C
        public static Guid StressAfterAnchoringEWN = new Guid("4002FD6E-3B7B-47D1-9960-C5F3736A7C9C");
        // 2EEA9A82-26E7-4874-8CF0-036ECA790D4D
        public static Guid NumericalCSSNotSupportedEWN = new Guid("2EEA9A82-26E7-4874-8CF0-036ECA790D4D");
        // 218DB110-1C5A-4507-B4BC-CD20DC0B0CD0
        public static Guid MemberTypeNotSupportedEWN = new Guid("218DB110-1C5A-4507-B4BC-CD20DC0B0CD0");
        /// <summary>
        /// Like the IDs above, these get their final codes from the explicit assignments at the end
        /// of InitEWNData.
        /// </summary>
        public static Guid NoPrestressingReinfEWN = new Guid("49D0D3D0-D3D1-477b-AFAF-0164749578B4");
        public static Guid TorsionInteractionCheckBeamAsSlabHollowCoreAsSlabEWN = new Guid("59D0D3D0-D3D1-477b-AFAF-0164749578B4");
        public static Guid NoTensileReinforcementEWN = new Guid("9CD16376-656F-475C-804C-2977C3D36B65");

        /// <summary>
        /// For an unknown Guid, TryGetValue leaves ewnCode null, and concatenating null adds
        /// nothing, so the result is just "EWN_Idea.xml|". A known ID yields a code such as
        /// "EWN_Idea.xml|W/2".
        /// </summary>
        public string GetEWNCode(Guid EWNId)
        {
            string ewnCode;
            EWNMapping.TryGetValue(EWNId, out ewnCode);
            return "EWN_Idea.xml|" + ewnCode;
        }

        /// <summary>
        /// Returns one code per non-conformity in input order, with duplicates kept. A null
        /// sequence gives an empty list rather than an exception.
        /// </summary>
        public List<string> GetEWNCodes(IEnumerable<NonConformity> nonConformities)
        {
            List<string> ewnCodes = new List<string>();
            if (nonConformities == null)
                return ewnCodes;
            foreach (NonConformity nonConf in nonConformities)
            {
                string ewnCode = GetEWNCode(nonConf.Guid);
                ewnCodes.Add(ewnCode);
            }
            return ewnCodes;
        }
    }
}
