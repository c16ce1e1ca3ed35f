/*
 * Property grid item that shows the moment, shear and truss icons for a connection's load transfer
 * type in one horizontal panel. The constructor reduces the load transfer type to three booleans.
 * CreateEditor then builds the panel, either showing only the icons whose flag is set or showing
 * all three, and wraps it in a CustomValueEditor bound to the grid item.
 */
using System;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows;
using SyneLin.Controls.PropertyGrid;
using ConDesignBrowserUI.Properties;
using PrideZa.ConDesignProposer.Common;
using LoadTransferType = SyneLin.OpenModel.Connection.LoadTransferType;

namespace ConDesignBrowserUI.PropertyGrid
{
	/// <summary>
	/// StackPanel with steel connection icons (moment, shear, truss) - has multiple PGItem values, based on LoadTransferType (@displayAllThreeIcons = false)
	/// or multiple StackPanels, based on LoadTransferType (@displayAllThreeIcons = true)
	/// </summary>
	internal sealed class StackPanelWithIconsPGItem : PGItem, IPropertyGridEditorService
	{
		/// <summary>
		/// Pack URIs into the assembly's Assets folder. Their order must match the flag and tooltip
		/// arrays built in CreateEditor.
		/// </summary>
		const string momentIconPath = "/PrideZa.ConDesignBrowserUI;component/Assets/Moment.png";
		const string shearIconPath = "/PrideZa.ConDesignBrowserUI;component/Assets/Shear.png";
		const string trusstIconPath = "/PrideZa.ConDesignBrowserUI;component/Assets/Truss.png";

		bool isMoment;
		bool isShear;
		bool isTruss;
		bool displayAllThreeIcons;

		public StackPanelWithIconsPGItem(string name, object parent, LoadTransferType loadTransferType, bool displayAllThreeIcons) : base(name, parent)
		{
			// The flags are captured once here. A later change to the load transfer type needs a
			// new item.
			isMoment = BitMultiplicationFromFlags.HasMoment(loadTransferType);
			isShear = BitMultiplicationFromFlags.HasShear(loadTransferType);
			isTruss = BitMultiplicationFromFlags.HasTruss(loadTransferType);
			this.displayAllThreeIcons = displayAllThreeIcons;
		}

		public ValueEditorBase CreateEditor(IPropertyGridItem pgItem, PropertyGridLabel label)
		{
			StackPanel stackPanel = new StackPanel
			{
				Orientation = System.Windows.Controls.Orientation.Horizontal,
				Margin = new Thickness(0, 3.5, 0, 3.5),
			};

			// The paths, flags and tooltips are parallel arrays indexed by i, in the order moment,
			// shear, truss.
			string[] iconPaths = new string[]
			{
				momentIconPath,
				shearIconPath,
				trusstIconPath
			};

			bool[] boolValues = new bool[]
				{
					isMoment,
					isShear,
					isTruss
				};

			string[] tooltips = new string[]
				{
					Properties.Resources.LoadTransferType_Moment_Tooltip,
					Properties.Resources.LoadTransferType_Shear_Tooltip,
					Properties.Resources.LoadTransferType_Truss_Tooltip
				};

			for (int i = 0; i < iconPaths.Length; i++)
			{
				// A new Image is created on every pass, even one that is not added, because the
				// flags are checked only afterwards.
				Image image = new Image()
				{
					Uid = "ProposePropertyImage",
					Margin = new Thickness(0, 0, 5, 0),
					ToolTip = tooltips[i],
				};

				image.Source = new BitmapImage(new Uri(iconPaths[i], UriKind.Relative));

				// In filtered mode, moment and truss alone show two icons, and no set flags leave
				// the panel empty.
				if (displayAllThreeIcons == false)
				{
					if (boolValues[i])//show bool is true
					{
						//show the corresponding image
						stackPanel.Children.Add(image);
					}

				}

				if (displayAllThreeIcons)
				{
					stackPanel.Children.Add(image);
				}
			}

			// The grid item becomes the panel's data context, the same way TextBlockPGItem binds
			// its text block.
			stackPanel.DataContext = pgItem;
			stackPanel.Uid = "StackPanelId";

			return new CustomValueEditor(label, pgItem, stackPanel);
		}
	}
}
