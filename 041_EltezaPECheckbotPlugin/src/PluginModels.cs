/*
 * Payload for the design post: CheckbotDesign is the JSON body, and its DesignDetails string holds
 * a DesignDetails instance serialized as base64-encoded UTF-16 JSON.
 */
using Elteza.PE.Checkbot.Plugin.Elteza.AuthenticateNSW.Models;
using PrideZa.CheckbotPlugin.Models;
using System.Collections.Generic;

namespace Elteza.PE.Checkbot.Plugin
{
    public class CheckbotDesign
    {
        public string Id { get; set; }
        public string DesignDetails { get; set; }
    }

    public class DesignDetails
    {
        public string DesignXML { get; set; }
        public ProjectInfo ProjectInfo { get; set; }
        public List<SettingsValue> ApplicationSettingValues { get; set; }
    }
}
