// Replacement for NGUI's Localization: a key's text in the current language, from Resources/Localization.txt (CSV, one column a language).
using System;
using System.Collections.Generic;
using System.IO;

public static class Localization
{
	static Dictionary<string, string[]> rows;
	static string[] header;

	public static string language { get; set; }

	public static string Get(string key)
	{
		if (rows == null)
		{
			rows = new Dictionary<string, string[]>();
			string[] lines = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Resources", "Localization.txt"));
			header = lines[0].Split(',');
			for (int i = 1; i < lines.Length; i++)
			{
				string[] cells = lines[i].Split(',');
				if (cells[0].Length > 0) rows[cells[0]] = cells;
			}
		}
		int column = Array.IndexOf(header, language);
		string[] row;
		if (column > 0 && rows.TryGetValue(key, out row) && column < row.Length && row[column].Length > 0) return row[column];
		return key;
	}
}
