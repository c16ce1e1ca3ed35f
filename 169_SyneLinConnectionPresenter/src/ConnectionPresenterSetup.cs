/*
 * Holds the display options for a connection view as mutable properties, and the constructor fixes
 * their starting state. Solids, inner welds and member axes start on, most other drawing and label
 * flags start off, and text scale and main element size start at 1. The selected-items list is
 * created once and handed out by reference. MaxValueGroup is a separate holder of four maximum
 * values, each starting at 0.
 */
using SyneLin.WsBase.SharedSettings;
using System.Windows.Media;

namespace SyneLin.ConnectionPresenter
{
	using GALVENO.Results;
	using System.Collections.Generic;

	public class ConnectionPresenterSetup : IConnectionPresenterSetup
	{
		private Color topFlangeColor;

		private Color othersColor;

		private Color frameColor;

		/// <summary>
		/// Created once in the constructor and exposed only through a getter, so every caller of
		/// SelectedItems reads and changes this same list instance.
		/// </summary>
		private List<object> selectedItems;

		/// <summary>
		/// Flags not assigned here, such as DrawLoad, DrawNodeLabel and DrawConnectionLabel, keep
		/// the bool default of false.
		/// </summary>
		public ConnectionPresenterSetup()
		{
			DrawSolids = true;
			DrawInnerWelds = true;
			DrawLCS = false;
			DrawAM = false;
			DrawMemberLabel = false;
			DrawPlateLabel = false;
			DrawGroupLabel = false;
			DrawBeamModel = false;
			DrawBeamLCS = false;
			DeformedStructure = false;
			DrawMemberAxis = true;

			// The TopFlangeColor, BottomFlangeColor and WebColor getters all read this field.
			frameColor = Colors.SteelBlue;

			selectedItems = new List<object>();

			PaletteSetting = new PaletteSettingData();
			UseTexture1D = false;
			TextSizeScale = 1;
			DrawnLabel = LabelType.Name;
			SizeOfMainElement = 1d;
			ClippingBoxEditMode = false;
			ClippingBoxMode = false;

			Report = false;
			// A fresh group is created per setup object, so its Common, PointLoad, LineLoad and
			// SurfaceLoad values start at 0 and are not shared between instances.
			MaxValueForPresentation = new MaxValueGroup();
			DrawTemperature = false;
		}

		public bool DrawSolids
		{
			get;
			set;
		}

		public bool DrawInnerWelds
		{
			get;
			set;
		}

		public bool DrawLCS
		{
			get;
			set;
		}

		public bool DrawBeamLCS
		{
			get;
			set;
		}

		public bool DrawAM
		{
			get;
			set;
		}

		public bool DrawLoad
		{
			get;
			set;
		}

		public MaxValueGroup MaxValueForPresentation
		{
			get;
			set;
		}

		public bool DrawNodeLabel
		{
			get;
			set;
		}

		public bool DrawMemberLabel
		{
			get;
			set;
		}

		public bool DrawConnectionLabel
		{
			get;
			set;
		}

		public bool DrawPlateLabel
		{
			get;
			set;
		}

		public bool DrawGroupLabel
		{
			get;
			set;
		}

		public bool DrawBeamModel
		{
			get;
			set;
		}

		public bool DrawMemberAxis
		{
			get;
			set;
		}

		public bool DeformedStructure
		{
			get;
			set;
		}

		public Color TopFlangeColor
		{
			get
			{
				return frameColor;
			}
			set
			{
				topFlangeColor = value;
			}
		}

		public Color BottomFlangeColor
		{
			get
			{
				return frameColor;
			}
			set
			{
				topFlangeColor = value;
			}
		}

		public Color WebColor
		{
			get { return frameColor; }
			set
			{
				topFlangeColor = value;
			}
		}

		public Color OthersColor
		{
			get
			{
				// A fixed colour is built on each read, because Color.FromArgb takes alpha first:
				// alpha 255, red 255, green 255, blue 50.
				return Color.FromArgb(255, 255, 255, 50);
			}
			set
			{
				othersColor = value;
			}
		}

		public PaletteSettingData PaletteSetting
		{
			get;
			set;
		}

		public List<object> SelectedItems
		{
			get { return selectedItems; }
		}

		public bool UseTexture1D
		{
			get;
			set;
		}

		public float TextSizeScale
		{
			get;
			set;
		}

		public LabelType DrawnLabel
		{
			get;
			set;
		}

		public bool ClippingBoxEditMode
		{
			get;
			set;
		}

		public double SizeOfMainElement
		{
			get;
			set;
		}

		public bool ClippingBoxMode
		{
			get;
			set;
		}

		public bool Report
		{
			get;
			set;
		}

		public bool DrawTemperature { get; set; }

		private byte Opacity()
		{
			if (DrawAM)
			{
				return 136;
			}
			else if (DrawSolids)
			{
				return 255;
			}
			else
			{
				return 136;
			}
		}
	}

	/// <summary>
	/// Maximum values for presentation.
	/// </summary>
	public class MaxValueGroup
	{
		/// <summary>
		/// Gets or sets the common maximum value.
		/// </summary>
		public double Common
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the maximum value for point load.
		/// </summary>
		public double PointLoad
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the maximum value for line load.
		/// </summary>
		public double LineLoad
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the maximum value for surface load.
		/// </summary>
		public double SurfaceLoad
		{
			get;
			set;
		}
	}
}
