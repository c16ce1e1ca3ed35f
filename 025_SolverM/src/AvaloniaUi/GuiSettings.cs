/*
 * Holds three static helpers for the UI. GuiSettings stores per-user settings as indented JSON
 * under ApplicationData/SolverM. GuiTheme builds brushes and registers light and dark colour
 * resources. InputMru keeps a capped, case-insensitive list of recent input files under
 * ApplicationData/FEM. Every load and save swallows exceptions, so a load falls back to defaults
 * or an empty list, and a failed save changes nothing. BindBrush lookups resolve only after
 * ApplyResources has filled a dictionary the host can reach, and LoadVariant chooses which of its
 * variant dictionaries applies.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Media;
using Newtonsoft.Json;

namespace SolverM.AvaloniaUi;

// Sdílené uživatelské nastavení (JSON).
internal sealed class GuiSettings
{
    /// <summary>
    /// Properties missing from the JSON keep these initial values, because the deserializer only
    /// sets what it finds.
    /// </summary>
    public string XmlPath { get; set; } = "";
    public string WorkingFolder { get; set; } = "";
    public string ProgramFolder { get; set; } = "";

    // "Dark" | "Light" — téma UI (paleta v GuiTheme)
    public string Theme { get; set; } = "Dark";

    // tlačítka běhu — pamatované mezi spuštěními
    public int TasksExecution { get; set; } = 0;
    public int InputFilesExecution { get; set; } = 0;

    private static string FilePath => Path.Combine(
        Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SolverM"),
        "gui-settings.json");

    public static GuiSettings Load()
    {
        try
        {
            if (File.Exists(FilePath))
            {
                var s = JsonConvert.DeserializeObject<GuiSettings>(File.ReadAllText(FilePath));
                // A file containing only the JSON null literal deserializes to null and falls
                // through to defaults.
                if (s != null) return s;
            }
        }
        catch { /* ignore */ }
        return new GuiSettings();
    }

    public void Save()
    {
        try
        {
            // Creates the settings folder on the first save. Any failure is ignored, so settings
            // may not persist.
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath)!);
            File.WriteAllText(FilePath, JsonConvert.SerializeObject(this, Formatting.Indented));
        }
        catch { /* best-effort */ }
    }
}

// Design systém UI: teal -> blue gradient akcent, tmavá a světlá paleta.
// Dynamické prvky se barví z resource klíčů.
internal static class GuiTheme
{
    /// <summary>
    /// Color.Parse throws on a string it cannot parse, and every brush made here is a new instance.
    /// </summary>
    public static SolidColorBrush Br(string hex) => new SolidColorBrush(Color.Parse(hex));

    // akcent gradient
    public static LinearGradientBrush AccentGradient() => new LinearGradientBrush
    {
        StartPoint = new RelativePoint(0, 0, RelativeUnit.Relative),
        EndPoint = new RelativePoint(1, 1, RelativeUnit.Relative),
        GradientStops =
        {
            new GradientStop(Color.Parse("#2dd4bf"), 0),
            new GradientStop(Color.Parse("#3b82f6"), 1)
        }
    };

    // téma (Dark | Light) -> RequestedThemeVariant
    public static void LoadVariant(GuiSettings settings)
    {
        // Without a running application there is nothing to change. Any value other than "Light",
        // ignoring case, gives Dark, including an empty string.
        if (Avalonia.Application.Current is null) return;
        Avalonia.Application.Current.RequestedThemeVariant =
            string.Equals(settings.Theme, "Light", StringComparison.OrdinalIgnoreCase)
                ? Avalonia.Styling.ThemeVariant.Light
                : Avalonia.Styling.ThemeVariant.Dark;
    }

    public static void ApplyResources(IResourceDictionary res)
    {
        // The two accent keys sit at the top level and apply to both variants. The other keys live
        // in per-variant dictionaries, so a lookup resolves against the active theme.
        res["Evnoro.Accent"] = Br("#2dd4bf");
        res["Evnoro.OnAccent"] = Br("#0f141b");

        res.ThemeDictionaries[Avalonia.Styling.ThemeVariant.Dark] = new ResourceDictionary
        {
            ["Evnoro.WindowBg"] = Br("#0f141b"),
            ["Evnoro.HeaderBg"] = Br("#141b24"),
            ["Evnoro.PanelBg"] = Br("#151d26"),    // surface karty
            ["Evnoro.Border"] = Br("#232f3b"),
            ["Evnoro.FieldBg"] = Br("#0c1116"),    // vstupní pole
            ["Evnoro.FieldBorder"] = Br("#28323e"),
            ["Evnoro.Text"] = Br("#e8edf4"),
            ["Evnoro.TextDim"] = Br("#cdd6e2"),
            ["Evnoro.Muted"] = Br("#6b7788"),
            ["Evnoro.Caption"] = Br("#8895a6"),    // nadpis karty
            ["Evnoro.PillBg"] = Br("#1a222c"),
            ["Evnoro.PillActiveBg"] = Br("#1e3a36"),
            ["Evnoro.Ok"] = Br("#4ade80"),
            ["Evnoro.OkBg"] = Br("#12211a"),
            ["Evnoro.OkBorder"] = Br("#1f4433"),
            ["Evnoro.LogInfo"] = Br("#3b82f6"),
            ["Evnoro.LogWarn"] = Br("#f5b544"),
            ["Evnoro.LogErr"] = Br("#f87171"),
            ["Evnoro.DotRun"] = Br("#2dd4bf"),
            ["Evnoro.DotIdle"] = Br("#5f6b7a"),
            ["Evnoro.Selection"] = Br("#22303c")
        };
        res.ThemeDictionaries[Avalonia.Styling.ThemeVariant.Light] = new ResourceDictionary
        {
            ["Evnoro.WindowBg"] = Br("#eef1f5"),
            ["Evnoro.HeaderBg"] = Br("#ffffff"),
            ["Evnoro.PanelBg"] = Br("#ffffff"),
            ["Evnoro.Border"] = Br("#d9dce1"),
            ["Evnoro.FieldBg"] = Br("#f4f6f9"),
            ["Evnoro.FieldBorder"] = Br("#cdd3db"),
            ["Evnoro.Text"] = Br("#1b1e23"),
            ["Evnoro.TextDim"] = Br("#33383f"),
            ["Evnoro.Muted"] = Br("#6b7280"),
            ["Evnoro.Caption"] = Br("#6b7280"),
            ["Evnoro.PillBg"] = Br("#eef1f5"),
            ["Evnoro.PillActiveBg"] = Br("#d9f2ee"),
            ["Evnoro.Ok"] = Br("#059669"),
            ["Evnoro.OkBg"] = Br("#e7f6ef"),
            ["Evnoro.OkBorder"] = Br("#a7dcc4"),
            ["Evnoro.LogInfo"] = Br("#2563eb"),
            ["Evnoro.LogWarn"] = Br("#b45309"),
            ["Evnoro.LogErr"] = Br("#dc2626"),
            ["Evnoro.DotRun"] = Br("#059669"),
            ["Evnoro.DotIdle"] = Br("#9ca3af"),
            ["Evnoro.Selection"] = Br("#e3edf7")
        };
    }

    // dynamické přebarvení: brush svázaný s resource klíčem
    public static IDisposable BindBrush(Visual host, AvaloniaObject target, AvaloniaProperty property, string key)
    {
        // Binding to the resource observable re-colours the property whenever the key's value
        // changes, for example on a theme switch. The helpers below ignore the returned handle, so
        // their bindings are never disposed by this code.
        return target.Bind(property, host.GetResourceObservable(key));
    }

    // input blok (TextBox/ComboBox/NumericUpDown)
    public static void StyleField(Visual host, Avalonia.Controls.Primitives.TemplatedControl c)
    {
        BindBrush(host, c, Avalonia.Controls.Primitives.TemplatedControl.BackgroundProperty, "Evnoro.FieldBg");
        BindBrush(host, c, Avalonia.Controls.Primitives.TemplatedControl.BorderBrushProperty, "Evnoro.FieldBorder");
        BindBrush(host, c, Avalonia.Controls.Primitives.TemplatedControl.ForegroundProperty, "Evnoro.Text");
        c.CornerRadius = new CornerRadius(7);
    }

    // surface karta: rounded 12, border, padding, ClipToBounds — barva z panelového
    // resource klíče (Dark/Light)
    public static Border MakeCard(Visual host, Control child)
    {
        var card = new Border
        {
            CornerRadius = new CornerRadius(12), BorderThickness = new Thickness(1),
            Padding = new Thickness(14, 10), ClipToBounds = true, Child = child
        };
        BindBrush(host, card, Border.BackgroundProperty, "Evnoro.PanelBg");
        BindBrush(host, card, Border.BorderBrushProperty, "Evnoro.Border");
        return card;
    }

    // nadpis grupy
    public static TextBlock MakeCaption(Visual host, string text)
    {
        var tb = new TextBlock { Text = text, FontSize = 11, FontWeight = FontWeight.SemiBold,
            Margin = new Thickness(0, 0, 0, 2) };
        BindBrush(host, tb, TextBlock.ForegroundProperty, "Evnoro.Caption");
        return tb;
    }
}

// Společný MRU vstupních souborů (%AppData%/FEM/SolverM_input_recent.txt).
internal static class InputMru
{
    /// <summary>
    /// The cap is applied on load, on save and after each add.
    /// </summary>
    public const int MaxItems = 15;

    private static string FilePath => Path.Combine(
        Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "FEM"),
        "SolverM_input_recent.txt");

    public static List<string> Load()
    {
        try
        {
            // Trims lines, drops blank ones and removes case-insensitive duplicates, keeping the
            // first occurrence, then keeps at most MaxItems entries.
            if (File.Exists(FilePath))
                return File.ReadAllLines(FilePath)
                    .Select(l => l.Trim()).Where(l => l.Length > 0)
                    .Distinct(StringComparer.OrdinalIgnoreCase).Take(MaxItems).ToList();
        }
        catch { }
        return new List<string>();
    }

    public static void Save(IEnumerable<string> items)
    {
        try
        {
            var file = FilePath;
            var dir = Path.GetDirectoryName(file);
            if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                Directory.CreateDirectory(dir);
            File.WriteAllLines(file, items.Take(MaxItems).ToArray());
        }
        catch { }
    }

    /// <summary>
    /// Moves a path to the front and saves the list. Example: the file holds [a, B, c], and
    /// Add("b") removes "B", inserts "b" and saves [b, a, c]. A null or empty path returns the
    /// loaded list without saving.
    /// </summary>
    public static List<string> Add(string path)
    {
        var list = Load();
        if (string.IsNullOrEmpty(path)) return list;
        list.RemoveAll(p => string.Equals(p, path, StringComparison.OrdinalIgnoreCase));
        list.Insert(0, path);
        // Insertion can exceed the cap by only one, so truncation drops the last, oldest entry.
        if (list.Count > MaxItems) list = list.Take(MaxItems).ToList();
        Save(list);
        return list;
    }
}
