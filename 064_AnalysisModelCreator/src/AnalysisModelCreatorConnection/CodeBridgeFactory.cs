/*
 * Maps a CodeType to the matching ICodeBridge. EN, NBN and NEN share the EN bridge, the CHN bridge
 * takes no arguments, AISC also receives the header data, and only the EN bridge receives
 * analysisCheckType.
 */
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Model;
using SyneLin.WsLibCssService;
using PrideZa.ConnectionBasicTypes;
using System;

namespace AnalysisModelCreatorConnection
{
    public static class CodeBridgeFactory
    {
        public static ICodeBridge CreateCodeBridge(CodeType designCode, IConnectionSetup connectionSetup, IConnectionHeaderDataCodeBase headerDataCodeBase, int analysisCheckType)
        {
            switch (designCode)
            {
                case CodeType.EN:
                case CodeType.NBN:
                case CodeType.NEN:
                    // Bridges that cast connectionSetup.SteelSetup, such as EN, HKG and IND, throw
                    // ArgumentException here when its type doesn't match.
                    return new CodeBridgeEN(connectionSetup, analysisCheckType);
                case CodeType.AISC:
                    return new CodeBridgeAISC(connectionSetup, headerDataCodeBase);
                case CodeType.CAN:
                    return new CodeBridgeCAN(connectionSetup);
                case CodeType.AUS:
                    return new CodeBridgeAUS(connectionSetup);
                case CodeType.IND:
                    return new CodeBridgeIND(connectionSetup);
                case CodeType.HKG:
                    return new CodeBridgeHKG(connectionSetup);
                case CodeType.CHN:
                    return new CodeBridgeCHN();
                case CodeType.RUS:
                    return new CodeBridgeRUS(connectionSetup);
                // A code type without a case throws rather than falling back to a default bridge.
                default:
                    throw new NotImplementedException();
            }
        }
    }
}
