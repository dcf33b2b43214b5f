/*
 * Reads the application configuration file ObleZo.config in the database's folder, a .NET-style
 * configuration with one connection string (name "ObleZo") whose Password entry is the zip
 * password:
 *   <configuration><connectionStrings>
 *     <add name="ObleZo" connectionString="Data Source=ObleZoInhouse.xml;Password=..." />
 *   </connectionStrings></configuration>
 */
using System.IO;
using System.Xml;

namespace TORDEREL.Factoring.Core
{
	/// <summary>
	/// Anwendungskonfiguration im Datenbankverzeichnis.
	/// </summary>
	public class AppConfigManager
	{
		public const string DateiName = "ObleZo.config";

		public const string ConnectionStringName = "ObleZo";

		private AppConfigManager(string directory)
		{
			string file = Path.Combine(directory, DateiName);
			if (File.Exists(file))
			{
				XmlDocument doc = new XmlDocument();
				doc.Load(file);
				XmlElement add = doc.SelectSingleNode("/configuration/connectionStrings/add[@name='" + ConnectionStringName + "']") as XmlElement;
				if (add != null)
				{
					ConnectingString = add.GetAttribute("connectionString");
				}
			}
		}

		/// <summary>
		/// Reads the configuration in <paramref name="directory"/>.
		/// </summary>
		public static AppConfigManager GetInstance(string directory)
		{
			return new AppConfigManager(directory);
		}

		/// <summary>
		/// The connection string; null when the file or the entry is missing.
		/// </summary>
		public string ConnectingString { get; }
	}
}
