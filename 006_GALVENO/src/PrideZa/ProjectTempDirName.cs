using System;
using System.IO;
using System.Security.Cryptography;

namespace PrideZa;

/// <summary>
/// Builds directory name for a project's temp directory.
/// </summary>
/// <remarks>
/// The temp directory name is the project's <see cref="Guid"/> optionally followed by a
/// suffix derived from the project file location. 
/// </remarks>
internal static class ProjectTempDirName
{
	/// <summary>
	/// Returns the temp directory name for a project with the specified identifier at the specified location.
	/// </summary>
	/// <param name="projectId">The stable unique project identifier (matches <see cref="ProjectInfo.ProjectId"/>).</param>
	/// <param name="projectRoot">Absolute project file path (.ideaStatix, .ideaCon).</param>
	/// <returns>
	/// The directory name. When <paramref name="projectRoot"/> is not null or empty, returns
	/// <c>{projectId}-{hash}</c> where <c>hash</c> is 8 uppercase hex characters. When
	/// <paramref name="projectRoot"/> is null or empty, returns only the GUID string (legacy layout).
	/// </returns>
	public static string Get(Guid projectId, string projectRoot)
	{
		// A missing path gives the bare GUID, so callers without a location keep the older
		// directory layout.
		if (string.IsNullOrEmpty(projectRoot))
			return projectId.ToString();

		// Normalizing first maps different spellings of one file to the same name, e.g.
		// "c:\proj\a.ideacon\" and "C:\PROJ\A.IDEACON".
		return $"{projectId}-{Hash(NormalizePath(projectRoot))}";
	}

	/// <summary>
	/// Normalizes a path by applying full path resolution, removing trailing separators, and converting to uppercase.
	/// </summary>
	private static string NormalizePath(string path)
	{
		char[] chars = Path.GetFullPath(path)
			.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar)
			.ToCharArray();

		// Convert ASCII [a-z] -> [A-Z] (clears bit 5)
		for (int i = 0; i < chars.Length; i++)
		{
			// Only ASCII letters are changed, so the result never depends on the current culture.
			// Other characters stay as they are.
			if (chars[i] >= 'a' && chars[i] <= 'z')
				chars[i] = (char) (chars[i] - (byte) 'a' + (byte) 'A');
		}

		return new string(chars);
	}

	/// <summary>
	/// Computes a hash of the specified path for use in directory name.
	/// </summary>
	private static string Hash(string path)
	{
		// The hash input is the raw UTF-16 code units in memory order. Changing the encoding would
		// change every existing directory name.
		byte[] bytes = new byte[path.Length * sizeof(char)];
		Buffer.BlockCopy(path.ToCharArray(), 0, bytes, 0, bytes.Length);

		using (SHA256 sha256 = SHA256.Create())
		{
			// 4 bytes from hash 
			string hash = BitConverter.ToString(sha256.ComputeHash(bytes), 0, sizeof(Int32));
			// The first 4 hash bytes, e.g. "1A-2B-3C-4D", become "1A2B3C4D".
			return hash.Replace("-", string.Empty);
		}
	}
}
