/*
 * Shows a bound collection of tiles as a grid of WebView2 browsers, one per cell. Setting Layout
 * clears the previous grid and drops the old collection's handlers. It then adds star-sized rows
 * and columns for the positions the tiles use and subscribes to collection and tile changes. A
 * tile's HtmlContent change replaces any WebView2 in that tile's cell with a new one, which loads
 * the HTML using a user data folder for that cell. Pages asking for a new window are never given
 * one; http and https links open in the shell instead.
 */
using CommunityToolkit.Mvvm.Messaging;
using PrideZa.Diagnostics.AsyncTools;
using PrideZa.Launcher.Models;
using PrideZa.Launcher.Services;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.Wpf;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Application = System.Windows.Application;
using MessageBox = System.Windows.MessageBox;

namespace PrideZa.Launcher.Controls
{
	/// <summary>
	/// Interaction logic for ContentTileGridControl.xaml
	/// </summary>
	public partial class ContentTileGridControl : UserControl
	{
		public ContentTileGridControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Default null. WPF calls OnLayoutChanged only when a different value is set, so adding or
		/// removing items does not rebuild the grid; OnTilesChanged only keeps subscriptions in
		/// step.
		/// </summary>
		public static readonly DependencyProperty LayoutProperty =
			DependencyProperty.Register(nameof(Layout), typeof(ObservableCollection<ObservableTile>), typeof(ContentTileGridControl), new PropertyMetadata(null, OnLayoutChanged));

		public ObservableCollection<ObservableTile> Layout
		{
			get => (ObservableCollection<ObservableTile>)GetValue(LayoutProperty);
			set => SetValue(LayoutProperty, value);
		}

		/// <summary>
		/// Adds at most two rows and two columns of equal star size, one for each Row or Column
		/// value any tile uses. All tiles Top with both Left and Right gives one row and two
		/// columns. Definitions are appended, so the grid should be cleared first.
		/// </summary>
		public void GenerateGridLayout(ObservableCollection<ObservableTile> tiles)
		{
			// Rows
			if (tiles.Any(tile => tile.Layout.Row == Row.Top))
			{
				MainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
			}
			if (tiles.Any(tile => tile.Layout.Row == Row.Bottom))
			{
				MainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
			}

			// Columns:
			if (tiles.Any(tile => tile.Layout.Column == Column.Left))
			{
				MainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
			}
			if (tiles.Any(tile => tile.Layout.Column == Column.Right))
			{
				MainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
			}
		}

		/// <summary>
		/// Removes every child and every row and column definition, so the next GenerateGridLayout
		/// starts from an empty grid.
		/// </summary>
		public void ClearGrid()
		{
			MainGrid.Children.Clear();
			MainGrid.RowDefinitions.Clear();
			MainGrid.ColumnDefinitions.Clear();
		}

		/// <summary>
		/// The old collection is torn down before the new one is set up, so tiles from a replaced
		/// collection no longer trigger WebView creation here.
		/// </summary>
		private static void OnLayoutChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var grid = (ContentTileGridControl)d;

			if (e.OldValue is ObservableCollection<ObservableTile> oldCollection)
			{
				// Clear the old layout
				grid.ClearGrid();
				oldCollection.CollectionChanged -= grid.OnTilesChanged;

				// Unsubscribe from changes to each tile's HtmlContent property
				foreach (var tile in oldCollection)
				{
					tile.PropertyChanged -= grid.OnTilePropertyChanged;
				}
			}

			if (e.NewValue is ObservableCollection<ObservableTile> newCollection)
			{
				grid.GenerateGridLayout(newCollection);
				newCollection.CollectionChanged += grid.OnTilesChanged;

				// Subscribe to changes to each tile's HtmlContent property
				foreach (var tile in newCollection)
				{
					tile.PropertyChanged += grid.OnTilePropertyChanged;
				}
			}
		}

		/// <summary>
		/// Only Add and Remove change subscriptions. Replace, Move and Reset leave them as they
		/// are, and rows and columns are never regenerated here.
		/// </summary>
		private void OnTilesChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
			{
				foreach (ObservableTile tile in e.NewItems)
				{
					tile.PropertyChanged += OnTilePropertyChanged;
				}
			}
			else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
			{
				foreach (ObservableTile tile in e.OldItems)
				{
					tile.PropertyChanged -= OnTilePropertyChanged;
				}
			}
		}

		private void OnTilePropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Each non-null HtmlContent change replaces the WebView in the tile's cell. Null content is ignored.
			if (e.PropertyName == nameof(ObservableTile.HtmlContent))
			{
				var tile = (ObservableTile)sender;
				if (tile.HtmlContent != null)
				{
					// The task is not awaited, so this handler returns at once.
					CreateWebViewAsync(tile.HtmlContent, tile.Layout).FireAndForget();
				}
			}
		}

		/// <summary>
		/// The view is placed and swapped into the grid before any await, so it shows at once. The
		/// HTML is loaded only after its environment is ready.
		/// </summary>
		private async Task CreateWebViewAsync(string cellContent, Services.Layout layout)
		{
			WebView2 webView = new WebView2
			{
				DefaultBackgroundColor = System.Drawing.Color.FromArgb(255, System.Drawing.Color.White),
			};
			Grid.SetRow(webView, (int)layout.Row);
			Grid.SetColumn(webView, (int)layout.Column);
			// A value of 0 spans one row and 1 spans two.
			Grid.SetRowSpan(webView, (int)layout.Height + 1);
			Grid.SetColumnSpan(webView, (int)layout.Width + 1);
			// ToList takes a snapshot first, because removing from Children while enumerating it
			// would throw. Only views at the exact same row and column are replaced.
			foreach (var oldView in MainGrid.Children.OfType<WebView2>()
				.Where(w => Grid.GetRow(w) == (int)layout.Row && Grid.GetColumn(w) == (int)layout.Column).ToList())
			{
				MainGrid.Children.Remove(oldView);
				oldView.Dispose();
			}
			MainGrid.Children.Add(webView);

			// Tiles at the same row and column share one user data folder.
			CoreWebView2Environment env = await SetupWebViewEnvironmentAsync((int)layout.Row, (int)layout.Column);

			// CoreWebView2 is null until this await completes, so the handler and the navigation
			// must come after it.
			await webView.EnsureCoreWebView2Async(env);
			webView.CoreWebView2.NewWindowRequested += (sender, args) =>
			{
				// Set for every request, so WebView2 never opens its own popup; non-web URIs are
				// simply dropped.
				args.Handled = true;
				if (!IsWebUri(args.Uri))
				{
					return;
				}
				// With shell execute, the URL opens in the user's default handler for that scheme.
				Process.Start(new ProcessStartInfo
				{
					FileName = args.Uri,
					UseShellExecute = true,
				});
			};
			webView.CoreWebView2.NavigateToString(cellContent);
		}

		/// <summary>
		/// Accepts only absolute URIs with the http or https scheme; "mailto:x" and "/page" both
		/// return false.
		/// </summary>
		private static bool IsWebUri(string uri)
		{
			return Uri.TryCreate(uri, UriKind.Absolute, out var target)
				&& (target.Scheme == Uri.UriSchemeHttp || target.Scheme == Uri.UriSchemeHttps);
		}

		/// <summary>
		/// Builds LocalApplicationData\WebView2\UserData\Instance_{row}_{col}, so row 1, column 0
		/// uses Instance_1_0. CreateDirectory does nothing if the folder already exists. A null
		/// browser folder uses the installed WebView2 runtime.
		/// </summary>
		private static async Task<CoreWebView2Environment> SetupWebViewEnvironmentAsync(int row, int col)
		{
			string folderPath = Path.Combine(
				Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
				"WebView2",
				"UserData",
				$"Instance_{row}_{col}");

			Directory.CreateDirectory(folderPath);

			var options = new CoreWebView2EnvironmentOptions();
			return await CoreWebView2Environment.CreateAsync(null, folderPath, options);
		}
	}
}
