/*
 * Reads the factor's ';'-separated text files (D2 dispo files) into a DataTable: one row per line,
 * one column per field, without a header line.
 */
using System;
using System.Data;
using System.IO;

namespace TORDEREL.Factoring.FS.ObleZo.Business
{
	public static class FileService
	{
		public const char Trennzeichen = ';';

		/// <summary>
		/// Replaces table by a table of the fields of the file at path: columns "Spalte0", "Spalte1" ... of type
		/// object holding the field texts (surrounding quotes removed). Returns false and leaves the
		/// table as it was for an empty path, a missing, unreadable or empty file, or lines with
		/// different field counts.
		/// </summary>
		public static bool GetTableFromCsv(string path, ref DataTable table)
		{
			string[] zeilen;
			try
			{
				if (string.IsNullOrEmpty(path) || !File.Exists(path))
					return false;
				zeilen = File.ReadAllLines(path);
			}
			catch (IOException)
			{
				return false;
			}
			catch (UnauthorizedAccessException)
			{
				return false;
			}

			DataTable neu = new DataTable();
			foreach (string zeile in zeilen)
			{
				if (zeile.Trim().Length == 0)
					continue;

				string[] felder = zeile.Split(Trennzeichen);
				if (neu.Columns.Count == 0)
				{
					for (int i = 0; i < felder.Length; i++)
						neu.Columns.Add("Spalte" + i, typeof(object));
				}
				else if (felder.Length != neu.Columns.Count)
				{
					return false;
				}

				DataRow row = neu.NewRow();
				for (int i = 0; i < felder.Length; i++)
					row[i] = felder[i].Trim().Trim('"');
				neu.Rows.Add(row);
			}

			if (neu.Rows.Count == 0)
				return false;

			table = neu;
			return true;
		}
	}
}
