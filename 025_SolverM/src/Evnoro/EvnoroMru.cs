// Per-user MRU projektů pro prohlížeč souborů programu EVNORO, uložené v %ApplicationData%\FEM.
#pragma warning disable CS1591
namespace SolverM.Evnoro;

/// <summary>
/// Stores one path per line, newest first.
/// </summary>
internal static class EvnoroMru
{
	public const int MaxItems = 15;

	private static string FilePath
		=> System.IO.Path.Combine(
			System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "FEM"),
			"SolverM_EVNORO_recent.txt");

	/// <summary>Nejnovější první, bez prázdných položek.</summary>
	public static IEnumerable<string> Load()
	{
		try
		{
			// Distinct keeps the first occurrence, so the newest copy of a duplicate survives
			// before the limit of 15.
			if (System.IO.File.Exists(FilePath))
				return System.IO.File.ReadAllLines(FilePath)
					.Select(l => l.Trim())
					.Where(l => l.Length > 0)
					.Distinct(StringComparer.OrdinalIgnoreCase)
					.Take(MaxItems)
					.ToList();
		}
		catch
		{
			/* poškozený soubor / nepovolený adresář — prázdné combo */
		}
		return Enumerable.Empty<string>();
	}

	public static void Save(IEnumerable<string> items)
	{
		try
		{
			string fp = FilePath;
			string? dir = System.IO.Path.GetDirectoryName(fp);
			if (!string.IsNullOrEmpty(dir) && !System.IO.Directory.Exists(dir))
				System.IO.Directory.CreateDirectory(dir);
			// The caller's order is kept without deduplication, because Load removes duplicates.
			// Write failures are ignored.
			System.IO.File.WriteAllLines(fp, items.Take(MaxItems).ToArray());
		}
		catch
		{
			/* nepovolený zápis do AppData */
		}
	}
}
#pragma warning restore CS1591
