namespace PrideZa.CheckbotPlugin;

/// <summary>The plug-in to run: its assembly file and class.</summary>
public sealed record PluginLaunchRequest(string Path, string ClassName);

/// <summary>The plug-in created for a launch request, and the request.</summary>
public sealed record PluginLaunchResponse(PluginLaunchRequest Request, IPlugin Plugin);
