/*
 * Checks shared helpers one at a time: numeric comparison of IPv4 addresses, numeric text
 * detection, the Base64 text encoding round trip, the byte form of the printer configuration,
 * registry persistence, subnet collection, and the permission check for the logged-in user. The
 * class is in the "printer" xUnit collection, so it never runs in parallel with the other classes
 * that change the static Global state.
 */
using System.Collections.Generic;
using VELSANIX.GlobalData;
using Xunit;

namespace VELSANIX.Tests
{
    [Collection("printer")]
    public class CoreTests
    {
        [Fact]
        public void AddressesCompareAsNumbers()
        {
            Assert.True(Parser.Dot2LongIP("10.0.0.9") < Parser.Dot2LongIP("10.0.0.10"));
            Assert.True(Parser.Dot2LongIP("9.255.255.255") < Parser.Dot2LongIP("10.0.0.0"));
        }

        [Fact]
        public void NumbersAreToldFromText()
        {
            Assert.True(Parser.IsNumeric("203"));
            Assert.True(Parser.IsNumeric("12.5"));
            // IsNumeric can also be called as a string extension, and a leading minus sign still
            // counts as numeric.
            Assert.True("-3".IsNumeric());
            Assert.False(Parser.IsNumeric(""));
            Assert.False(Parser.IsNumeric("12a"));
            // Empty, mixed and null input all give false and do not throw.
            Assert.False(Parser.IsNumeric(null));
        }

        [Fact]
        public void EncodedTextDecodesBack()
        {
            // The fields are joined with the app's own separator and include non-ASCII text, so
            // the round trip has to keep multi-byte characters intact.
            string line = "NET" + Global.data_separ + "127.0.0.1" + Global.data_separ + "打印機";
            string encoded = line.desEncryptBase64();
            Assert.NotEqual(line, encoded);
            Assert.Equal(line, encoded.desDecryptBase64());
        }

        [Fact]
        public void ConfigurationSurvivesItsFileForm()
        {
            PrinterConfigStruct c = new PrinterConfigStruct();
            c.Speed = 4.5f;
            c.SpeedFlag = FUNC_FLAG.ON;
            c.PrinterName = "Dock 7";
            c.DHCP = true;
            c.IsWiFi = 1;
            // Converts the struct to bytes and back; the float, the flag, the fixed name string,
            // the bool and the int must all keep their values.
            PrinterConfigStruct back = Parser.ByteToStruct<PrinterConfigStruct>(Parser.StructToByte(c));
            Assert.Equal(4.5f, back.Speed);
            Assert.Equal(FUNC_FLAG.ON, back.SpeedFlag);
            Assert.Equal("Dock 7", back.PrinterName);
            Assert.True(back.DHCP);
            Assert.Equal(1, back.IsWiFi);
        }

        [Fact]
        public void SettingsPersistAcrossRegistryInstances()
        {
            // Each write uses a fresh Registry and the reads use a third one, so the values must
            // reach the persisted store rather than stay in one instance; the int 1280 reads back
            // as the string "1280".
            new Registry().set_registry(Registry._reg_sizew, 1280);
            new Registry().set_registry(Registry._reg_auto_renew_ip_subnet, "127.0.0.*");
            Registry r = new Registry();
            Assert.True(r.find_registry(Registry._reg_sizew));
            Assert.Equal("1280", r.get_registry(Registry._reg_sizew));
            Assert.Equal("127.0.0.*", r.get_registry(Registry._reg_auto_renew_ip_subnet));
            Assert.NotNull(Registry.rkApp);
        }

        [Fact]
        public void EachSubnetIsAddedOnce()
        {
            // The subnet list is static, so it is cleared first to make the expected contents
            // exact.
            Global.SNMP_SubnetList.Clear();
            Global.AddSubnetByIPList(new List<string> { "127.0.0.1", "127.0.0.7", "127.0.1.2", "" });
            Assert.Equal(new[] { "127.0.0.*", "127.0.1.*" }, Global.SNMP_SubnetList);
        }

        [Fact]
        public void PermissionToChangeSettingsFollowsTheLoggedInUser()
        {
            using (new StandIn(start: false))
            {
                // With no user logged in, the check allows changes.
                Assert.True(Global.CheckPermission());
                Global.User_List.Add("admin", new Structure._UserStruct { UserID = "admin", Admin = true });
                Global.User_List.Add("op", new Structure._UserStruct { UserID = "op", UserPermission_Add = true });
                Global.LoginUser = "admin";
                Assert.True(Global.CheckPermission());
                Global.LoginUser = "op";
                // A user who has only the add permission and no Admin flag is refused.
                Assert.False(Global.CheckPermission());
                // Clears the static login so later tests in the collection start with no user.
                Global.LoginUser = "";
            }
        }
    }
}
