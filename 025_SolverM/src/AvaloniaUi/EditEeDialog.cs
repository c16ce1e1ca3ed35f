/*
 * Shows a window that loads one text file into a monospace editor and writes the edited text back
 * to the same path. Loading waits for the window's Opened event. Reading and writing both take
 * their encoding from Coding(). The prg_dir button changes only the editor text, so nothing
 * reaches disk until Save. Save closes the window with true only after the write succeeds. Cancel
 * closes it with false. A failed read or write shows a message and leaves the window open.
 */
using System.Text;
using SolverMc;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Layout;
using Avalonia.Media;
using SolverM.Worker;

namespace SolverM.AvaloniaUi;

// Dialog pro editaci EE$ souboru.
internal sealed class EditEeDialog : Window
{
    private readonly string _path;
    private readonly TextBox _txtContent;

    public EditEeDialog(string path)
    {
        _path = path;
        // Only the file name goes into the title. A null path gives an empty name here and an
        // empty label below.
        Title = $"Edit EE$ — {Path.GetFileName(path ?? "")}";
        Width = 640;
        Height = 440;
        WindowStartupLocation = WindowStartupLocation.CenterOwner;

        var path2 = new TextBlock
        {
            Text = path ?? "",
            TextTrimming = Avalonia.Media.TextTrimming.CharacterEllipsis,
            Margin = new Thickness(0, 0, 0, 6)
        };
        _txtContent = new TextBox
        {
            AcceptsReturn = true,
            AcceptsTab = true,
            FontFamily = new FontFamily("Consolas,monospace"),
            FontSize = 13,
            TextWrapping = TextWrapping.NoWrap
        };
        var btnFromExe = new Button
        {
            Content = @"prg_dir = SolverM",
            Height = 28,
            Padding = new Thickness(12, 0)
        };
        ToolTip.SetTip(btnFromExe, "Nastaví prg_dir (4. řádek) na adresář běžícího SolverM:" +
            Environment.NewLine + AppContext.BaseDirectory);
        btnFromExe.Click += PrgDirFromExe_Click;

        var btnSave = new Button { Content = "Save", Width = 90, Margin = new Thickness(0, 0, 8, 0), IsDefault = true }; btnSave.Click += Save_Click;
        // IsCancel lets Escape close the dialog the same way Cancel does, with the result false.
        var btnCancel = new Button { Content = "Cancel", Width = 90, IsCancel = true }; btnCancel.Click += (s, e) => Close(false);

        var buttons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = Avalonia.Layout.HorizontalAlignment.Right };
        buttons.Children.Add(btnSave); buttons.Children.Add(btnCancel);
        // The star column between the two Auto columns keeps the prg_dir button at the left and
        // pushes Save and Cancel to the right edge.
        var bottom = new Grid { Margin = new Thickness(0, 8, 0, 0), ColumnDefinitions = new ColumnDefinitions("Auto,*,Auto") };
        Grid.SetColumn(btnFromExe, 0); bottom.Children.Add(btnFromExe);
        Grid.SetColumn(buttons, 2); bottom.Children.Add(buttons);

        var root = new Grid { Margin = new Thickness(8), RowDefinitions = new RowDefinitions("Auto,*,Auto") };
        Grid.SetRow(path2, 0); root.Children.Add(path2);
        // The editor does not wrap lines, so long lines are reached by scrolling this viewer
        // horizontally.
        var sv = new ScrollViewer { Content = _txtContent, HorizontalScrollBarVisibility = Avalonia.Controls.Primitives.ScrollBarVisibility.Auto, VerticalScrollBarVisibility = Avalonia.Controls.Primitives.ScrollBarVisibility.Auto };
        Grid.SetRow(sv, 1); root.Children.Add(sv);
        Grid.SetRow(bottom, 2); root.Children.Add(bottom);
        Content = root;
        // Reading waits until the window is open, so an error message has an existing window to be
        // shown over.
        Opened += (s, e) => LoadFile();
    }

    /// <summary>
    /// Falls back to Encoding.Default when no arguments object is available or reading it throws.
    /// </summary>
    private static Encoding Coding()
    {
        try { return LibGlob.Arguments?.coding ?? Encoding.Default; }
        catch { return Encoding.Default; }
    }

    private async void LoadFile()
    {
        try
        {
            // A missing file leaves the editor empty, and Save then creates the file at that path.
            if (File.Exists(_path))
                _txtContent.Text = File.ReadAllText(_path, Coding());
        }
        catch (Exception ex)
        {
            await MessageDialog.ShowAsync(this, ex.Message, "Could not read EE$");
        }
    }

    /// <summary>
    /// Normalizes CRLF to LF, splits the text into lines and pads with empty lines until a fourth
    /// line exists, then replaces that line. Example: "a\r\nb" becomes [a, b], is padded to [a, b,
    /// "", ""], and its fourth entry is set to the base directory before being joined with
    /// Environment.NewLine.
    /// </summary>
    private void PrgDirFromExe_Click(object? sender, RoutedEventArgs e)
    {
        var lines = new System.Collections.Generic.List<string>(
            (_txtContent.Text ?? "").Replace("\r\n", "\n").Split('\n'));
        while (lines.Count <= 3)
            lines.Add("");
        lines[3] = AppContext.BaseDirectory;
        _txtContent.Text = string.Join(Environment.NewLine, lines);
    }

    private async void Save_Click(object? sender, RoutedEventArgs e)
    {
        try
        {
            // Close(true) is reached only when the write does not throw.
            File.WriteAllText(_path, _txtContent.Text ?? "", Coding());
            Close(true);
        }
        catch (Exception ex)
        {
            await MessageDialog.ShowAsync(this, ex.Message, "Could not write EE$");
        }
    }
}
