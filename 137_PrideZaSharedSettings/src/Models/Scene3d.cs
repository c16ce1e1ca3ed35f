/*
 * Settings for 3D rendering: hardware acceleration, antialiasing and its Sampling value, shading,
 * 1D textures, a mode for incompatible graphic adapters and the RendererType. Unset booleans are
 * false.
 */
using GALVENO.Services.Common.Setup;

using Newtonsoft.Json;

using Sentry;

namespace PrideZa.SharedSettings.Models
{
	public class Scene3d
	{
		public bool UseHardwareAcceleration { get; set; }

		public bool EnableAntialiasing { get; set; }

		public Sampling AntialiasingSampleNumber { get; set; }

		public bool ShadeVisibility { get; set; }

		public bool Use1dTextures { get; set; }

		public bool ModeForIncompatibleGraphicAdapters { get; set; }

		public RendererType Standard3dGraphics { get; set; }
	}
}
