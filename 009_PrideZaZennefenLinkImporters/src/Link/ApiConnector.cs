using Zennefen.WS.Rstab9.Model;

namespace PrideZa.ZennefenLink.Api
{
	/// <summary>Orientation of the host model's global axes.</summary>
	public enum GlobalAxesOrientation
	{
		ZUp,
		ZDown,
	}

	/// <summary>Orientation of the host model's local member axes.</summary>
	public enum LocalAxesOrientation
	{
		ZUp,
		ZDown,
		YUpXDirection,
		YUpZDirection,
	}

	/// <summary>The settings of the host model the import reads it by.</summary>
	public class ModelImportParameters
	{
		public GlobalAxesOrientation GlobalAxesOrientation { get; set; }

		public LocalAxesOrientation LocalAxesOrientation { get; set; }
	}

	/// <summary>
	/// The connection to the host's model service: its client and the model's axes settings (read
	/// once, on first use).
	/// </summary>
	public class ApiConnector
	{
		private ModelImportParameters importParameters;

		public ApiConnector(RstabModelClient client)
		{
			Client = client;
		}

		public RstabModelClient Client { get; }

		public ModelImportParameters ImportParameters
		{
			get
			{
				if (importParameters == null)
				{
					model_settings_and_options settings = Client.get_model_settings_and_options();
					importParameters = new ModelImportParameters
					{
						GlobalAxesOrientation = settings.global_axes_orientation == model_settings_and_options_global_axes_orientation.E_GLOBAL_AXES_ORIENTATION_ZDOWN
							? GlobalAxesOrientation.ZDown
							: GlobalAxesOrientation.ZUp,
						LocalAxesOrientation = GetLocalAxesOrientation(settings.local_axes_orientation),
					};
				}

				return importParameters;
			}
		}

		private static LocalAxesOrientation GetLocalAxesOrientation(model_settings_and_options_local_axes_orientation orientation)
		{
			switch (orientation)
			{
				case model_settings_and_options_local_axes_orientation.E_LOCAL_AXES_ORIENTATION_ZUP:
					return LocalAxesOrientation.ZUp;
				case model_settings_and_options_local_axes_orientation.E_LOCAL_AXES_ORIENTATION_YUPX:
					return LocalAxesOrientation.YUpXDirection;
				case model_settings_and_options_local_axes_orientation.E_LOCAL_AXES_ORIENTATION_YUPZ:
					return LocalAxesOrientation.YUpZDirection;
				default:
					return LocalAxesOrientation.ZDown;
			}
		}
	}
}
