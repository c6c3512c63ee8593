using System.IO;
using Lorravo.IniManagement;
using Xunit;

namespace Lorravo.Tests
{
    public class IniTests
    {
        [Fact]
        public void IniFileKeepsCategoriesKeysAndValues()
        {
            ClassIniManagement ini = new ClassIniManagement("IPAGW.ini", Machine.NewFolder());
            string file = ini.GetIniFile_FullPath();
            ini.WriteKey(file, "GateWay1", "RemoteIP", "10.1.1.1");
            ini.WriteKey(file, "GateWay1", "RemoteMsgPort", "3500");
            ini.WriteKey(file, "Codec", "Mode", "A-Law");

            Assert.Equal(new[] { "GateWay1", "Codec" }, ini.GetCategories(file));
            Assert.Equal(new[] { "RemoteIP", "RemoteMsgPort" }, ini.GetKeys(file, "GateWay1"));
            Assert.Equal("10.1.1.1", ini.GetIniFileString(file, "gateway1", "remoteip", "none"));
            Assert.Equal("none", ini.GetIniFileString(file, "GateWay1", "RemoteH323Port", "none"));

            ini.WriteKey(file, "GateWay1", "RemoteIP", "10.2.2.2");
            ini.DeleteKey(file, "GateWay1", "RemoteMsgPort");
            ini.DeleteCategory(file, "Codec");

            Assert.Equal(new[] { "GateWay1" }, ini.GetCategories(file));
            Assert.Equal(new[] { "RemoteIP" }, ini.GetKeys(file, "GateWay1"));
            Assert.Equal("10.2.2.2", ini.GetIniFileString(file, "GateWay1", "RemoteIP", ""));
        }

        [Fact]
        public void MissingIniFileGivesNoCategoriesAndTheDefault()
        {
            ClassIniManagement ini = new ClassIniManagement("IPAGW.ini", Machine.NewFolder());
            string file = ini.GetIniFile_FullPath();

            Assert.Empty(ini.GetCategories(file));
            Assert.Equal("90", ini.GetIniFileString(file, "GateWayClient", "JitterBufferSize", "90"));
            Assert.False(File.Exists(file));
        }
    }
}
