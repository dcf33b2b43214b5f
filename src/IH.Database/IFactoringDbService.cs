/*
 * The program's own database: a DataSet kept in one XML file (with its schema) at PathToDb. It
 * holds the clients' factoring settings, the debtors, the open items and the export transactions
 * with their files.
 */
using System.Data;
using TORDEREL.Factoring.Interfaces;

namespace TORDEREL.Factoring.IH.Database
{
	/// <summary>
	/// Datenbank-Service des Factoring-Programms.
	/// </summary>
	public interface IFactoringDbService
	{
		/// <summary>Full path of the database file.</summary>
		string PathToDb { get; set; }

		/// <summary>Loads the database file, or creates it at the current version when it is missing.</summary>
		void DbStartUp();

		/// <summary>The loaded database; null before DbStartUp.</summary>
		DataSet Datenbank { get; }

		/// <summary>The version of the loaded database (its Info row; none = V1Point6).</summary>
		DbVersion Version { get; set; }

		/// <summary>Writes the database with its schema to PathToDb.</summary>
		void Speichern();

		/// <summary>Data read from the database for the managers.</summary>
		FactoringDbData Data { get; }

		/// <summary>The stored procedures: reads and writes of clients, debtors, open items.</summary>
		FactoringDbProcedures Procedures { get; }
	}
}
