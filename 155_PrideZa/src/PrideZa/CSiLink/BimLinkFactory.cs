using PrideZa.BimApiLink;
using PrideZa.Diagnostics;

#nullable enable

namespace PrideZa.CSiLink;

/// <summary>
/// Gives the plugin a CSiBimLink. The project path passed in is the folder derived from the model
/// location.
/// </summary>
public class BimLinkFactory : IBimLinkFactory
{
    
    private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("csiplugin.bimlinkfactory");
    
    public BimLink Create(string applicationName, string checkbotProjectPath) {
        
        ideaLogger.LogDebug("Created CSiBimLink, application name: {applicationName}, checkbot project path: {checkbotProjectPath}", applicationName, checkbotProjectPath);
        // global:: is required because inside PrideZa.CSiLink the bare name CSiLink would bind
        // to this namespace instead of the top-level one.
        return new global::CSiLink.CSiBimLink(applicationName, checkbotProjectPath);
    }
}
