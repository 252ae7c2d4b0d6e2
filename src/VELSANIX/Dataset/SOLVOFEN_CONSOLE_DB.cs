/*
 * Adds and removes rows in the Records table of the typed dataset, one row per snapshot of a
 * device. Insert_Device_Records flattens a DeviceInfo into the row's columns and stores the device
 * key after passing it through Parser.desEncryptBase64, with "/" replaced by "-".
 * Delete_Device_Report builds that same key again from a grid row's cells, so both methods must
 * transform keys the same way or no stored row will match. It then removes either every row or one
 * device's rows, optionally only those older than an age threshold. Both methods catch exceptions
 * and only write them to the console.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace VELSANIX.Dataset {


    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class SOLVOFEN_CONSOLE_DB : global::System.Data.DataSet {
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class RecordsDataTable : global::System.Data.TypedTableBase<RecordsRow> {

            /// <summary>
            /// Builds one new row from refreshedDevice and appends it. Nothing is updated in place,
            /// so repeated calls for the same device build up a dated history that
            /// Delete_Device_Report later prunes by age.
            /// </summary>
            public void Insert_Device_Records(GlobalData.Structure.DeviceInfo refreshedDevice)
            {
                try
                {
                    string Key = "";
                    string Interface = "";
                    // GetType().Equals matches the exact runtime type only, so a subclass of one
                    // of these connection classes falls through to the final else.
                    if (refreshedDevice._io_interface.GetType().Equals(typeof(GlobalData.Connection.NET))) {
                        Interface = "NET";
                    } else if (refreshedDevice._io_interface.GetType().Equals(typeof(GlobalData.Connection.USB))) {
                        Interface = "USB";
                    } else if (refreshedDevice._io_interface.GetType().Equals(typeof(GlobalData.Connection.COM))) {
                        Interface = "COM";
                    } else if (refreshedDevice._io_interface.GetType().Equals(typeof(GlobalData.Connection.LPT))) {
                        Interface = "LPT";
                    } else {
                        // Any other connection type adds no row and reports nothing.
                        return;
                    }
                    // For USB the key is cut to the 17 characters that start at "vid_". For
                    // example, if "vid_" begins at index 8, characters 8 through 24 are kept. If
                    // "vid_" is absent, or fewer than 17 characters follow it, Substring throws
                    // and the catch below logs it, so no row is added.
                    if (refreshedDevice._io_interface.GetType().Equals(typeof(GlobalData.Connection.USB)))
                    {
                        Key = VELSANIX.GlobalData.Parser.desEncryptBase64(refreshedDevice._device_key.Substring(refreshedDevice._device_key.IndexOf("vid_"), 17)).Replace("/", "-");
                    }
                    else
                    {
                        // Other interfaces use the whole device key. Delete_Device_Report repeats
                        // this same USB/non-USB split, so keys computed there compare equal to the
                        // stored ones.
                        Key = VELSANIX.GlobalData.Parser.desEncryptBase64(refreshedDevice._device_key).Replace("/", "-");
                    }
                    // BattCap stays empty unless the capacity is numeric and between 0 and 100.
                    // For example, "87" becomes "87%", while "150" or "-3" leave it empty.
                    string BattCap = "";
                    if (refreshedDevice._battery_capacity != null && GlobalData.Parser.IsNumeric(refreshedDevice._battery_capacity))
                    {
                        int cap = Convert.ToInt32(refreshedDevice._battery_capacity);
                        if (cap >= 0 && cap <= 100)
                        {
                            BattCap = cap + "%";
                        }
                    }

                    // NewRow gives a row with this table's columns, but the row is not part of the
                    // table until Rows.Add below.
                    global::System.Data.DataRow drout = NewRow();
                    drout["Interface"] = Interface;
                    drout["Key"] = Key;
                    // The date is stored as text in this fixed format. Delete_Device_Report parses
                    // it back with Convert.ToDateTime to compare ages, so changing the format
                    // affects deletion.
                    drout["Date"] = refreshedDevice._last_update_time.ToString("yyyy/MM/dd HH:mm:ss");
                    drout["Status"] = refreshedDevice._status;
                    // Only network devices carry an address in _io_interface_info; every other
                    // interface stores "-".
                    drout["IP"] = (refreshedDevice._io_interface.GetType().Equals(typeof(GlobalData.Connection.NET))) ? refreshedDevice._io_interface_info : "-";

                    drout["Model"] = refreshedDevice._model_name;
                    drout["Firmware"] = refreshedDevice._fw_version;
                    drout["Serial"] = refreshedDevice._serial;
                    drout["Mileage"] = refreshedDevice._mileage;
                    drout["BattCap"] = BattCap;
                    // From here on, each null field is written as an empty string, so these
                    // columns hold "" rather than null.
                    drout["BattHealth"] = (refreshedDevice._battery_health == null) ? "" : refreshedDevice._battery_health;
                    drout["DPI"] = refreshedDevice._dpi;
                    drout["TPH_SERIAL"] = (refreshedDevice._tph_serial == null) ? "" : refreshedDevice._tph_serial;
                    drout["CUTTER_SERIAL"] = (refreshedDevice._cutter_serial == null) ? "" : refreshedDevice._cutter_serial;
                    drout["CUTTER_COUNT"] = (refreshedDevice._cutter_count == null) ? "" : refreshedDevice._cutter_count;
                    drout["LABEL_COUNT"] = (refreshedDevice._print_count == null) ? "" : refreshedDevice._print_count;
                    drout["LABEL_W"] = (refreshedDevice._label_w == null) ? "" : refreshedDevice._label_w;
                    drout["LABEL_H"] = (refreshedDevice._label_h == null) ? "" : refreshedDevice._label_h;
                    drout["SPEED"] = (refreshedDevice._speed == null) ? "" : refreshedDevice._speed;
                    drout["DENSITY"] = (refreshedDevice._density == null) ? "" : refreshedDevice._density;
                    drout["TPHBadDot"] = (refreshedDevice._last_tph_baddot == null) ? "" : refreshedDevice._last_tph_baddot;
                    drout["TPHScanMileage"] = (refreshedDevice._last_tph_scan_mileage == null) ? "" : refreshedDevice._last_tph_scan_mileage;
                    drout["TPHProfile"] = (refreshedDevice._last_tph_scan_data == null) ? "" : refreshedDevice._last_tph_scan_data;

                    // The maintenance fields follow the same rule: a null becomes an empty string.
                    drout["Maintenance_Current"] = (refreshedDevice.Maintenance_Current == null) ? "" : refreshedDevice.Maintenance_Current;
                    drout["Maintenance_Next"] = (refreshedDevice.Maintenance_Next == null) ? "" : refreshedDevice.Maintenance_Next;
                    drout["TPH_Current"] = (refreshedDevice.TPH_Current == null) ? "" : refreshedDevice.TPH_Current;
                    drout["TPH_Next"] = (refreshedDevice.TPH_Next == null) ? "" : refreshedDevice.TPH_Next;
                    drout["Platen_Current"] = (refreshedDevice.Platen_Current == null) ? "" : refreshedDevice.Platen_Current;
                    drout["Platen_Next"] = (refreshedDevice.Platen_Next == null) ? "" : refreshedDevice.Platen_Next;
                    drout["Cutter_Current"] = (refreshedDevice.Cutter_Current == null) ? "" : refreshedDevice.Cutter_Current;
                    drout["Cutter_Next"] = (refreshedDevice.Cutter_Next == null) ? "" : refreshedDevice.Cutter_Next;
                    drout["Label_Current"] = (refreshedDevice.Label_Current == null) ? "" : refreshedDevice.Label_Current;
                    drout["Label_Next"] = (refreshedDevice.Label_Next == null) ? "" : refreshedDevice.Label_Next;
                    drout["Maintenance_Status"] = (refreshedDevice.Maintenance_Status == null) ? "" : refreshedDevice.Maintenance_Status;
                    drout["PaperInfo"] = (refreshedDevice.PaperInfo == null) ? "" : refreshedDevice.PaperInfo;
                    drout["RibbonInfo"] = (refreshedDevice.RibbonInfo == null) ? "" : refreshedDevice.RibbonInfo;

                    // The row joins the table only here, so an exception on any earlier line
                    // leaves the table unchanged.
                    Rows.Add(drout);
                }
                catch (Exception e)
                {
                    // Errors are swallowed after printing, so the caller cannot tell whether a row
                    // was added.
                    Console.WriteLine(e.Message);
                    Console.WriteLine(e.StackTrace);
                }
            }

            /// <summary>
            /// Removes rows for the device in grid row r. A deleteMode of -999 removes every row in
            /// the table, whatever the device. Modes 0 to 6 remove this device's rows older than 1,
            /// 7, 30, 60, 90, 180 or 365 days, and mode 7 removes all of this device's rows. When
            /// nothing matches, the method returns without removing anything.
            /// </summary>
            public void Delete_Device_Report(int deleteMode, DataGridViewRow r = null)
            {
                // The lock on obj is held for the whole lookup and removal, so other code that
                // locks obj waits until pruning finishes.
                lock (obj)
                {
                    try
                    {
                        // The key is computed before deleteMode is checked, so even mode -999
                        // reads the Column_Interface tag and the Column_Key value of r.
                        string Key = "";
                        if (r.Cells["Column_Interface"].Tag.ToString().Equals("USB"))
                        {
                            // This is the same 17-character cut from "vid_" as in
                            // Insert_Device_Records, applied to the grid's key text so the result
                            // can equal the stored Key.
                            string origKey = r.Cells["Column_Key"].Value.ToString().Substring(r.Cells["Column_Key"].Value.ToString().IndexOf("vid_"), 17);
                            Key = VELSANIX.GlobalData.Parser.desEncryptBase64(origKey).Replace("/", "-");
                        }
                        else
                        {
                            Key = VELSANIX.GlobalData.Parser.desEncryptBase64(r.Cells["Column_Key"].Value.ToString()).Replace("/", "-");
                        }
                        // Takes a snapshot list of all rows, so rows removed later are not removed
                        // from a collection still being enumerated. An empty table ends the method
                        // here.
                        List<RecordsRow> drs = this.AsEnumerable().ToList();
                        if (!drs.Any()) return;
                        if (deleteMode != -999)
                        {
                            // A row belongs to the device when its stored Interface equals the
                            // cell's Tag text and its stored Key equals the key computed above.
                            List<RecordsRow> drs2 = drs.Where(tr => ((string)tr["Interface"]).Equals(r.Cells["Column_Interface"].Tag.ToString()) && ((string)tr["Key"]).Equals(Key)).ToList();
                            switch (deleteMode)
                            {
                                case 0: // clear 1 day ago
                                    if (drs2.Any())
                                    {
                                        // A row is chosen when its parsed Date is strictly before
                                        // now minus one day. For example, a row stamped 30 hours
                                        // ago is removed, and one stamped 20 hours ago stays.
                                        List<RecordsRow> drs3 = drs2.Where(
                                            tr => Convert.ToDateTime(tr["Date"]).CompareTo(DateTime.Now.AddDays(-1)) < 0
                                        ).ToList();
                                        if (drs3.Any())
                                        {
                                            drs = drs3;
                                        } else
                                        {
                                            return;
                                        }
                                    } else
                                    {
                                        return;
                                    }
                                    break;
                                case 1: // clear 7 day ago
                                    if (drs2.Any())
                                    {
                                        // With the 7-day threshold, a row 10 days old is removed,
                                        // but the same row would stay under mode 2's 30-day
                                        // threshold.
                                        List<RecordsRow> drs3 = drs2.Where(
                                            tr => Convert.ToDateTime(tr["Date"]).CompareTo(DateTime.Now.AddDays(-7)) < 0
                                        ).ToList();
                                        if (drs3.Any())
                                        {
                                            drs = drs3;
                                        }
                                        else
                                        {
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        return;
                                    }
                                    break;
                                case 2: // clear 1 month ago
                                    if (drs2.Any())
                                    {
                                        // A "month" here is a fixed 30 days, and modes 3 to 5 use
                                        // 60, 90 and 180 days in the same way.
                                        List<RecordsRow> drs3 = drs2.Where(
                                            tr => Convert.ToDateTime(tr["Date"]).CompareTo(DateTime.Now.AddDays(-30)) < 0
                                        ).ToList();
                                        if (drs3.Any())
                                        {
                                            drs = drs3;
                                        }
                                        else
                                        {
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        return;
                                    }
                                    break;
                                case 3: // clear 2 month ago
                                    if (drs2.Any())
                                    {
                                        List<RecordsRow> drs3 = drs2.Where(
                                            tr => Convert.ToDateTime(tr["Date"]).CompareTo(DateTime.Now.AddDays(-60)) < 0
                                        ).ToList();
                                        if (drs3.Any())
                                        {
                                            drs = drs3;
                                        }
                                        else
                                        {
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        return;
                                    }
                                    break;
                                case 4: // clear 3 month ago
                                    if (drs2.Any())
                                    {
                                        // This is the 90-day threshold; matching rows replace drs,
                                        // and no match returns early.
                                        List<RecordsRow> drs3 = drs2.Where(
                                            tr => Convert.ToDateTime(tr["Date"]).CompareTo(DateTime.Now.AddDays(-90)) < 0
                                        ).ToList();
                                        if (drs3.Any())
                                        {
                                            drs = drs3;
                                        }
                                        else
                                        {
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        return;
                                    }
                                    break;
                                case 5: // clear 6 month ago
                                    if (drs2.Any())
                                    {
                                        // This is the 180-day threshold, with the same early
                                        // return when no row is old enough.
                                        List<RecordsRow> drs3 = drs2.Where(
                                            tr => Convert.ToDateTime(tr["Date"]).CompareTo(DateTime.Now.AddDays(-180)) < 0
                                        ).ToList();
                                        if (drs3.Any())
                                        {
                                            drs = drs3;
                                        }
                                        else
                                        {
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        return;
                                    }
                                    break;
                                case 6: // clear 1 year ago
                                    if (drs2.Any())
                                    {
                                        // A "year" is a fixed 365 days, not a calendar year.
                                        List<RecordsRow> drs3 = drs2.Where(
                                            tr => Convert.ToDateTime(tr["Date"]).CompareTo(DateTime.Now.AddDays(-365)) < 0
                                        ).ToList();
                                        if (drs3.Any())
                                        {
                                            drs = drs3;
                                        }
                                        else
                                        {
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        return;
                                    }
                                    break;
                                // This mode ignores dates and takes every row of this device.
                                case 7: // clear only this device records
                                    if (drs2.Any())
                                    {
                                        drs = drs2;
                                    }
                                    else
                                    {
                                        return;
                                    }
                                    break;
                            }
                        }
                        // Copies drs to an array and removes each row through RemoveRecordsRow.
                        // The array does not depend on Rows, so removing rows does not change what
                        // the loop walks.
                        DataRow[] drs_sub = drs.ToArray();
                        foreach (RecordsRow dr in drs_sub){
                            RemoveRecordsRow(dr);
                        }
                    }
                    catch (Exception e)
                    {
                        // If an exception occurs part-way through the loop, rows already removed
                        // stay removed; the error is only printed.
                        Console.WriteLine(e.Message);
                        Console.WriteLine(e.StackTrace);
                    }
                }
            }

        }
    }
}

#pragma warning restore 1591
