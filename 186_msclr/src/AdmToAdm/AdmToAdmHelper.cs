/*
 * Static entry points take native wide-string paths and a ulong dataServer value, and use them to
 * move models between a data server and JSON files, compare two JSON files, and stop hub
 * processes. Each model call pairs a new ModelExchangerService with the object returned by
 * Module1.pg(). Export runs the service first and then writes JSON; update and import read JSON
 * first and then run the service. Every bool method returns false as soon as a step reports a
 * status other than Success, so later steps never see a failed model. The two hub starters differ
 * only in the path and flag they pass to StartHubClientManaged.
 */
using ModelExchangerService;
using msclr.interop;
using Newtonsoft.Json;
using DraneNia.AdmToAdm.Integration.Tortetra;
using DraneNia.BimExchange.Integration.Models.Base;
using DraneNia.ThirdParty.Business.Implementation.Base.EnumUtils;
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;

namespace AdmToAdm
{
    public partial class AdmToAdmHelper
    {
        public unsafe static AdmToAdmHubClientStartResult StartHubClient(AdmToAdmHubClientStartConfig config)
        {
            // The object from Module1.pg() is passed on with a null test data path and the flag
            // set to true.
            var admToAdmSignalRService = Module1.pg();

            return StartHubClientManaged(config, admToAdmSignalRService, null, true);
        }

        public unsafe static AdmToAdmHubClientStartResult StartHubClientIntegrationTest(AdmToAdmHubClientStartConfig config, char* testDataFilePath)
        {
            // Same as StartHubClient, except that the caller's test data path is passed on and the
            // flag is false.
            var admToAdmSignalRService = Module1.pg();

            return StartHubClientManaged(config, admToAdmSignalRService, testDataFilePath, false);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe static Boolean ExportToJson(char* filePath, ulong dataServer)
        {
            // A new service instance is created on every call, so nothing is shared between calls.
            var exchangeCoreResult = new ModelExchangerService.ModelExchangerService().ExportCoreModel(dataServer, null);
            if (exchangeCoreResult.Status != DraneNia.Kernel.ModelExchangerExtension.Models.Exchange.AdmChangeStatus.Success)
            {
                return false;
            }
            // filePath must point to a null-terminated UTF-16 string, and it is only read after
            // the export has succeeded.
            var path = new string(filePath);
            var resultWriteJson = Module1.pg().WriteJson(exchangeCoreResult.Model, path);
            return resultWriteJson.Status == DraneNia.Kernel.ModelExchangerExtension.Models.Exchange.AdmChangeStatus.Success;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe static Boolean UpdateWithJson(char* filePath, ulong dataServer)
        {
            var path = new string(filePath);
            // The JSON is read before any service is created, so a read failure returns false
            // without touching dataServer.
            var exchangeCoreResult = Module1.pg().ReadJson(path);
            if (exchangeCoreResult.Status != DraneNia.Kernel.ModelExchangerExtension.Models.Exchange.AdmChangeStatus.Success)
            {
                return false;
            }

            // Updates the model already in dataServer; ImportJson runs the same read but calls
            // ImportCoreModel instead.
            var exchangeResult = new ModelExchangerService.ModelExchangerService().UpdateWithCoreModel(dataServer, exchangeCoreResult.Model);
            return exchangeResult.Status == DraneNia.Kernel.ModelExchangerExtension.Models.Exchange.AdmChangeStatus.Success;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe static Boolean ImportJson(char* filePath, ulong dataServer)
        {
            var path = new string(filePath);
            var exchangeCoreResult = Module1.pg().ReadJson(path);
            if (exchangeCoreResult.Status != DraneNia.Kernel.ModelExchangerExtension.Models.Exchange.AdmChangeStatus.Success)
            {
                return false;
            }

            var exchangeResult = new ModelExchangerService.ModelExchangerService().ImportCoreModel(dataServer, exchangeCoreResult.Model);
            return exchangeResult.Status == DraneNia.Kernel.ModelExchangerExtension.Models.Exchange.AdmChangeStatus.Success;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe static Boolean CompareJsonFiles(char* stringContextJsonFirst, char* stringContextJsonSecond)
        {
            // Checked before new string(char*), so a null pointer gives false instead of being
            // converted.
            if (stringContextJsonFirst == null || stringContextJsonSecond == null)
            {
                return false;
            }
            var firstPath = new string(stringContextJsonFirst);

            var secondPath = new string(stringContextJsonSecond);
            // A missing file gives false, and neither file is read unless both paths exist.
            if(!System.IO.File.Exists(firstPath) || !System.IO.File.Exists(secondPath))
            {
                return false;
            }
            var jsonTextImprover = Module1.pg().GetJsonImprover();

            var contentFirstJson = File.ReadAllText(firstPath);


            // Both texts go through RoundDoublesInJson with the same argument 6, so the comparison
            // sees the rewritten texts, not the raw files.
            contentFirstJson = jsonTextImprover.RoundDoublesInJson(contentFirstJson, 6);
            var contentSecondJson = File.ReadAllText(secondPath);
            contentSecondJson = jsonTextImprover.RoundDoublesInJson(contentSecondJson, 6);


            // string.Equals is an ordinal, case-sensitive match, so any remaining difference in
            // whitespace, key order or casing gives false.
            return contentFirstJson.Equals(contentSecondJson);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static Boolean DisposeAdmToAdm()
        {
            // Stays false unless at least one process with one of the three names is found, even
            // if that process has already exited.
            Boolean result = false;

            // Server processes are handled first, then client processes, then the combined test
            // process.
            Process[] processesServer = Process.GetProcessesByName("DraneNia.AdmToAdm.HubServer");

            foreach (Process process in processesServer)
            {
                result = true;
                if (!process.HasExited)
                {
                    process.Kill();
                    // Waits at most 5000 ms per process and ignores the result of WaitForExit, so
                    // a process still running after the wait is not reported.
                    process.WaitForExit(5000);
                }
            }

            Process[] processes = Process.GetProcessesByName("DraneNia.AdmToAdm.HubClient");

            foreach (Process process in processes)
            {
                result = true;
                if (!process.HasExited)
                {
                    process.Kill();
                    process.WaitForExit(5000);
                }
            }

            Process[] processesGroup = Process.GetProcessesByName("DraneNia.AdmToAdm.HubServerHubClientTest");

            foreach (Process process in processesGroup)
            {
                result = true;
                if (!process.HasExited)
                {
                    process.Kill();
                    process.WaitForExit(5000);
                }
            }

            return result;
        }
    }
}
