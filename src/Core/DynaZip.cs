/*
 * The program's zip wrapper: packs the files of an exchange into a password-protected archive and
 * unpacks archives again. The zipping itself is SharpZipLib's.
 */
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace TORDEREL.Factoring.Core
{
	/// <summary>
	/// Packt und entpackt passwortgeschützte Zip-Archive.
	/// </summary>
	public class DynaZip
	{
		/// <summary>
		/// What an archive holds.
		/// </summary>
		public enum FileTyp
		{
			ExportDebitoren,
			ExportOpos,
			DebitorImportDateien
		}

		private readonly string password;

		private DynaZip(string password)
		{
			this.password = password;
		}

		/// <summary>
		/// A zipper for the password; null or empty gives archives without a password.
		/// </summary>
		public static DynaZip GetInstance(string password)
		{
			return new DynaZip(password);
		}

		/// <summary>
		/// Packs every file below <paramref name="sourceDir"/> into <paramref name="zipFile"/>.
		/// </summary>
		/// <param name="anhaengen">Every caller passes false: the archive is replaced.</param>
		/// <param name="quelleLeeren">true deletes the packed files from the source folder afterwards.</param>
		/// <returns>false when the source folder does not exist.</returns>
		public bool Zip(string sourceDir, string zipFile, FileTyp typ, bool anhaengen, bool quelleLeeren)
		{
			if (!Directory.Exists(sourceDir))
			{
				return false;
			}
			string zipDir = Path.GetDirectoryName(zipFile);
			if (!string.IsNullOrEmpty(zipDir))
			{
				Directory.CreateDirectory(zipDir);
			}

			FastZip fastZip = new FastZip();
			fastZip.Password = string.IsNullOrEmpty(password) ? null : password;
			fastZip.CreateZip(zipFile, sourceDir, true, null);

			if (quelleLeeren)
			{
				foreach (string file in Directory.GetFiles(sourceDir, "*", SearchOption.AllDirectories))
				{
					File.Delete(file);
				}
			}
			return true;
		}

		/// <summary>
		/// Unpacks <paramref name="zipFile"/> into <paramref name="targetDir"/>.
		/// </summary>
		public void Unzip(string zipFile, string targetDir)
		{
			FastZip fastZip = new FastZip();
			fastZip.Password = string.IsNullOrEmpty(password) ? null : password;
			fastZip.ExtractZip(zipFile, targetDir, null);
		}
	}
}
