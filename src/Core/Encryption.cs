/*
 * Takes the zip password out of the connection string of the application configuration
 * (AppConfigManager): its "Password" entry.
 */
using System.Data.Common;

namespace TORDEREL.Factoring.Core
{
	/// <summary>
	/// Liefert das Passwort der Zip-Archive.
	/// </summary>
	public static class Encryption
	{
		/// <summary>
		/// The "Password" (or "Pwd") entry of the connection string; null when the string is null
		/// or has none.
		/// </summary>
		public static string GetPassword(string connectingString)
		{
			if (string.IsNullOrEmpty(connectingString))
			{
				return null;
			}
			DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
			builder.ConnectionString = connectingString;
			object value;
			if (builder.TryGetValue("Password", out value) || builder.TryGetValue("Pwd", out value))
			{
				return value as string;
			}
			return null;
		}
	}
}
