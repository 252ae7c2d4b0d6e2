/*
 * Wraps one per-user registry key, opened or created when each instance is built, with an
 * existence check, a read and two writes keyed by value name; the static name fields are the value
 * names callers pass in. Reads turn a missing value into an empty string, so a caller that must
 * tell missing from empty calls find_registry first. Every write, including the int overload,
 * flushes the key straight away.
 */
using Microsoft.Win32;

namespace VELSANIX
{
    /// <summary>
    /// The program's settings store: one value per name under the current user's
    /// Software\VELSANIX key. Booleans and numbers are stored as their text.
    /// </summary>
    public class Registry
    {
        /// <summary>
        /// Setting uses this as the value name under the Run key held in rkApp, not as a value
        /// under this class's own key.
        /// </summary>
        public static string _reg_name = "VELSANIX";
        public static string _reg_sizew = "SizeW";
        public static string _reg_sizeh = "SizeH";
        public static string _reg_locationx = "LocationX";
        public static string _reg_locationy = "LocationY";
        public static string _reg_show_offline_printer = "ShowOfflinePrinter";
        public static string _reg_auto_refresh_status = "AutoRefreshStatus";
        public static string _reg_auto_refresh_status_time_interval = "AutoRefreshStatusTimeInterval";
        public static string _reg_auto_renew_ip = "AutoRenewIP";
        public static string _reg_auto_renew_ip_time_interval = "AutoRenewIPTimeInterval";
        public static string _reg_auto_renew_ip_subnet = "AutoRenewIPSubnet";
        public static string _reg_data_retention_period = "DataRetentionPeriod";
        public static string _reg_model_visible = "ModelVisible";
        public static string _reg_version_visible = "VersionVisible";
        public static string _reg_serial_visible = "SerialVisible";
        public static string _reg_mileage_visible = "MileageVisible";
        public static string _reg_battcap_visible = "BattCapVisible";
        public static string _reg_battlife_visible = "BattLifeVisible";
        public static string _reg_lastupdate_visible = "LastUpdateVisible";
        public static string _reg_battcap_remaining_enable = "BattCapRemainingEnable";
        public static string _reg_battcap_remaining_value = "BattCapRemainingValue";
        public static string _reg_group = "Group";
        public static string _reg_users_value = "Users";
        public static string _reg_subnet_ip_region = "SubnetIPRegion";

        /// <summary>The current user's Run key; the program's value there means "run at startup".</summary>
        public static RegistryKey rkApp = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run");

        /// <summary>
        /// Each instance opens its own handle; CreateSubKey creates the key if it is absent, so
        /// reads and writes never meet a missing key.
        /// </summary>
        private readonly RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\VELSANIX");

        public bool find_registry(string name)
        {
            // A value that exists but holds an empty string still counts as found.
            return key.GetValue(name) != null;
        }

        public string get_registry(string name)
        {
            object value = key.GetValue(name);
            // A missing value and an empty one both come back as "", and a non-string value comes
            // back as its ToString text.
            return value == null ? "" : value.ToString();
        }

        public void set_registry(string name, string value)
        {
            // A null value is stored as an empty string, so it afterwards reads as found but
            // empty.
            key.SetValue(name, value ?? "");
            // Flush commits the change at once instead of waiting for the key to be closed.
            key.Flush();
        }

        public void set_registry(string name, int value)
        {
            // Stored as decimal text, so 30 is written as "30" and must be parsed after
            // get_registry.
            set_registry(name, value.ToString());
        }
    }
}
