/*
 * A button whose style comes from one resource dictionary, loaded once into a static field and
 * shared by every instance.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace PrideZa.PropertyGrid.Controls.BuildingBlocks
{
	public class PGButton : Button
	{
		protected static ResourceDictionary _styleSource = new ResourceDictionary() { Source = new Uri("pack://application:,,,/CI.CommonUI;component/Themes/PGButtonTheme.xaml") };

		public PGButton()
		{
			Style = (Style)_styleSource["PGButtonStyle"];
		}
	}
}
