using System.IO;
using Xunit;

namespace Framework.Tests
{
    public class AppConfigTests
    {
        [Fact]
        public void FeatureSettingsRoundTripAndFallBackToDefaults()
        {
            string file = Path.Combine(Path.GetTempPath(), "Function-test.dll");
            File.Delete(file);
            AppConfig.ConfigMng.FileName = file;

            AppConfig.ConfigMng.LoadFunConfig();
            Assert.True(AppConfig.ConfigMng.FunConfig.PTZ);
            Assert.False(AppConfig.ConfigMng.FunConfig.ModulePage.VideoWall);

            AppConfig.ConfigMng.FunConfig.PTZ = false;
            AppConfig.ConfigMng.FunConfig.ModulePage.VideoWall = true;
            AppConfig.ConfigMng.SaveFunConfig();
            AppConfig.ConfigMng.LoadFunConfig();
            Assert.False(AppConfig.ConfigMng.FunConfig.PTZ);
            Assert.True(AppConfig.ConfigMng.FunConfig.ModulePage.VideoWall);

            File.WriteAllText(file, "<Function><PTZ>not xml");
            AppConfig.ConfigMng.LoadFunConfig();
            Assert.True(AppConfig.ConfigMng.FunConfig.PTZ);
            Assert.False(AppConfig.ConfigMng.FunConfig.ModulePage.VideoWall);
            File.Delete(file);
        }
    }
}
