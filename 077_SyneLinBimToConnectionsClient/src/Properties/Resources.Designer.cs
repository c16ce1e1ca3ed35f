namespace SyneLin.BimToConnections.Client.Properties;

[global::System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
[global::System.Diagnostics.DebuggerNonUserCode]
public class Resources
{
	private static global::System.Resources.ResourceManager resourceMan;

	private static global::System.Globalization.CultureInfo resourceCulture;

	internal Resources()
	{
	}

	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public static global::System.Resources.ResourceManager ResourceManager
	{
		get
		{
			if (Resources.resourceMan == null)
			{
				Resources.resourceMan = new global::System.Resources.ResourceManager("SyneLin.BimToConnections.Client.Properties.Resources", typeof(Resources).Assembly);
			}
			return Resources.resourceMan;
		}
	}

	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public static global::System.Globalization.CultureInfo Culture
	{
		get
		{
			return Resources.resourceCulture;
		}
		set
		{
			Resources.resourceCulture = value;
		}
	}

	public static string ConPluginHeaderCaption
	{
		get
		{
			return global::SyneLin.BimToConnections.Client.Properties.Resources.ResourceManager.GetString("ConPluginHeaderCaption", global::SyneLin.BimToConnections.Client.Properties.Resources.resourceCulture);
		}
	}

	public static string ConPluginHeaderTT
	{
		get
		{
			return global::SyneLin.BimToConnections.Client.Properties.Resources.ResourceManager.GetString("ConPluginHeaderTT", global::SyneLin.BimToConnections.Client.Properties.Resources.resourceCulture);
		}
	}

	public static string JointsCaption
	{
		get
		{
			return global::SyneLin.BimToConnections.Client.Properties.Resources.ResourceManager.GetString("JointsCaption", global::SyneLin.BimToConnections.Client.Properties.Resources.resourceCulture);
		}
	}

	public static string JointsCaptionTT
	{
		get
		{
			return global::SyneLin.BimToConnections.Client.Properties.Resources.ResourceManager.GetString("JointsCaptionTT", global::SyneLin.BimToConnections.Client.Properties.Resources.resourceCulture);
		}
	}
}
