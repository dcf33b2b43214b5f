using System.IO;
using TORDEREL.Factoring.FS.ObleZo.Presentation;
using Xunit;

namespace ObleZo.Tests
{
	public class SpecificConfigurationTests
	{
		[Fact]
		public void SavedFlagsAreLoadedAgain()
		{
			string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(folder);
			SpecificConfiguration configuration = SpecificConfiguration.GetInstance(folder);
			configuration.Load();
			configuration.CreateBackup = true;
			configuration.AutoIndexFile = true;
			configuration.ZahlungsbedingungenFromDebitor = false;
			configuration.Save();

			configuration.CreateBackup = false;
			configuration.AutoIndexFile = false;
			configuration.ZahlungsbedingungenFromDebitor = true;
			configuration.Load();

			Assert.True(configuration.CreateBackup);
			Assert.True(configuration.AutoIndexFile);
			Assert.False(configuration.ZahlungsbedingungenFromDebitor);
		}
	}
}
