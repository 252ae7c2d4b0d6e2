using System.Linq;

namespace App.Devices {
    public partial class DeviceDataSet : global::System.Data.DataSet {
        
        public partial class DeviceInfoTable : global::System.Data.TypedTableBase<DeviceRow> {
            public void AddDeviceRow(VELSANIX.GlobalData.Structure.DeviceInfo deviceInfo) {
                try {
                    string deviceKey = Localization.LazyStrings.CachedString45();
                    string interfaceName = Localization.LazyStrings.CachedString45();
                    if (deviceInfo._io_interface.GetType().Equals(typeof(VELSANIX.GlobalData.Connection.NET))) {
                        interfaceName = Localization.LazyStrings.CachedString177();
                    } else if (deviceInfo._io_interface.GetType().Equals(typeof(VELSANIX.GlobalData.Connection.USB))) {
                        interfaceName = Localization.LazyStrings.CachedString532();
                    } else if (deviceInfo._io_interface.GetType().Equals(typeof(VELSANIX.GlobalData.Connection.COM))) {
                        interfaceName = Localization.LazyStrings.CachedString533();
                    } else if (deviceInfo._io_interface.GetType().Equals(typeof(VELSANIX.GlobalData.Connection.LPT))) {
                        interfaceName = Localization.LazyStrings.CachedString47();
                    } else {
                        return;
                    }
                    if (deviceInfo._io_interface.GetType().Equals(typeof(VELSANIX.GlobalData.Connection.USB))) {
                        deviceKey = VELSANIX.GlobalData.Parser.desEncryptBase64(deviceInfo._device_key.Substring(deviceInfo._device_key.IndexOf(Localization.LazyStrings.CachedString973()), 17)).Replace(Localization.LazyStrings.CachedString974(), Localization.LazyStrings.CachedString277());
                    } else {
                        deviceKey = VELSANIX.GlobalData.Parser.desEncryptBase64(deviceInfo._device_key).Replace(Localization.LazyStrings.CachedString974(), Localization.LazyStrings.CachedString277());
                    }
                    string batteryText = Localization.LazyStrings.CachedString45();
                    int batteryLevel;
                    if (deviceInfo._battery_capacity != null && VELSANIX.GlobalData.Parser.IsNumeric(deviceInfo._battery_capacity)) {
                        batteryLevel = System.Convert.ToInt32(deviceInfo._battery_capacity);
                        if (batteryLevel >= 0 && batteryLevel <= 100) {
                            batteryText = batteryLevel.ToString() + Localization.LazyStrings.CachedString16();
                        }
                    }
                    global::System.Data.DataRow row = this.NewRow();
                    row[Localization.LazyStrings.CachedString401()] = interfaceName;
                    row[Localization.LazyStrings.CachedString977()] = deviceKey;
                    row[Localization.LazyStrings.CachedString1007()] = deviceInfo._last_update_time.ToString(Localization.LazyStrings.CachedString4366());
                    row[Localization.LazyStrings.CachedString897()] = deviceInfo._status;
                    row[Localization.LazyStrings.CachedString1374()] = deviceInfo._io_interface.GetType().Equals(typeof(VELSANIX.GlobalData.Connection.NET)) ? deviceInfo._io_interface_info : Localization.LazyStrings.CachedString277();
                    row[Localization.LazyStrings.CachedString645()] = deviceInfo._model_name;
                    row[Localization.LazyStrings.CachedString4337()] = deviceInfo._fw_version;
                    row[Localization.LazyStrings.CachedString4338()] = deviceInfo._serial;
                    row[Localization.LazyStrings.CachedString1008()] = deviceInfo._mileage;
                    row[Localization.LazyStrings.CachedString4339()] = batteryText;
                    row[Localization.LazyStrings.CachedString4340()] = deviceInfo._battery_health == null ? Localization.LazyStrings.CachedString45() : deviceInfo._battery_health;
                    row[Localization.LazyStrings.CachedString4341()] = deviceInfo._dpi;
                    row[Localization.LazyStrings.CachedString4342()] = deviceInfo._tph_serial == null ? Localization.LazyStrings.CachedString45() : deviceInfo._tph_serial;
                    row[Localization.LazyStrings.CachedString4343()] = deviceInfo._cutter_serial == null ? Localization.LazyStrings.CachedString45() : deviceInfo._cutter_serial;
                    row[Localization.LazyStrings.CachedString4344()] = deviceInfo._cutter_count == null ? Localization.LazyStrings.CachedString45() : deviceInfo._cutter_count;
                    row[Localization.LazyStrings.CachedString4345()] = deviceInfo._print_count == null ? Localization.LazyStrings.CachedString45() : deviceInfo._print_count;
                    row[Localization.LazyStrings.CachedString4346()] = deviceInfo._label_w == null ? Localization.LazyStrings.CachedString45() : deviceInfo._label_w;
                    row[Localization.LazyStrings.CachedString4347()] = deviceInfo._label_h == null ? Localization.LazyStrings.CachedString45() : deviceInfo._label_h;
                    row[Localization.LazyStrings.CachedString4348()] = deviceInfo._speed == null ? Localization.LazyStrings.CachedString45() : deviceInfo._speed;
                    row[Localization.LazyStrings.CachedString4349()] = deviceInfo._density == null ? Localization.LazyStrings.CachedString45() : deviceInfo._density;
                    row[Localization.LazyStrings.CachedString4350()] = deviceInfo._last_tph_baddot == null ? Localization.LazyStrings.CachedString45() : deviceInfo._last_tph_baddot;
                    row[Localization.LazyStrings.CachedString4351()] = deviceInfo._last_tph_scan_mileage == null ? Localization.LazyStrings.CachedString45() : deviceInfo._last_tph_scan_mileage;
                    row[Localization.LazyStrings.CachedString4352()] = deviceInfo._last_tph_scan_data == null ? Localization.LazyStrings.CachedString45() : deviceInfo._last_tph_scan_data;
                    row[Localization.LazyStrings.CachedString4353()] = deviceInfo.Maintenance_Current == null ? Localization.LazyStrings.CachedString45() : deviceInfo.Maintenance_Current;
                    row[Localization.LazyStrings.CachedString4354()] = deviceInfo.Maintenance_Next == null ? Localization.LazyStrings.CachedString45() : deviceInfo.Maintenance_Next;
                    row[Localization.LazyStrings.CachedString4355()] = deviceInfo.TPH_Current == null ? Localization.LazyStrings.CachedString45() : deviceInfo.TPH_Current;
                    row[Localization.LazyStrings.CachedString4356()] = deviceInfo.TPH_Next == null ? Localization.LazyStrings.CachedString45() : deviceInfo.TPH_Next;
                    row[Localization.LazyStrings.CachedString4357()] = deviceInfo.Platen_Current == null ? Localization.LazyStrings.CachedString45() : deviceInfo.Platen_Current;
                    row[Localization.LazyStrings.CachedString4358()] = deviceInfo.Platen_Next == null ? Localization.LazyStrings.CachedString45() : deviceInfo.Platen_Next;
                    row[Localization.LazyStrings.CachedString4359()] = deviceInfo.Cutter_Current == null ? Localization.LazyStrings.CachedString45() : deviceInfo.Cutter_Current;
                    row[Localization.LazyStrings.CachedString4360()] = deviceInfo.Cutter_Next == null ? Localization.LazyStrings.CachedString45() : deviceInfo.Cutter_Next;
                    row[Localization.LazyStrings.CachedString4361()] = deviceInfo.Label_Current == null ? Localization.LazyStrings.CachedString45() : deviceInfo.Label_Current;
                    row[Localization.LazyStrings.CachedString4362()] = deviceInfo.Label_Next == null ? Localization.LazyStrings.CachedString45() : deviceInfo.Label_Next;
                    row[Localization.LazyStrings.CachedString4363()] = deviceInfo.Maintenance_Status == null ? Localization.LazyStrings.CachedString45() : deviceInfo.Maintenance_Status;
                    row[Localization.LazyStrings.CachedString4364()] = deviceInfo.PaperInfo == null ? Localization.LazyStrings.CachedString45() : deviceInfo.PaperInfo;
                    row[Localization.LazyStrings.CachedString4365()] = deviceInfo.RibbonInfo == null ? Localization.LazyStrings.CachedString45() : deviceInfo.RibbonInfo;
                    this.Rows.Add(row);
                } catch (global::System.Exception ex) {
                    System.Console.WriteLine(ex.Message);
                    System.Console.WriteLine(ex.StackTrace);
                }
            }
            
            public void LoadFilteredRows(int filter, global::System.Windows.Forms.DataGridViewRow selectedRow = null) {
                FilterContext context = new FilterContext();
                context.SelectedRow = selectedRow;
                lock (SyncRoot) {
                    try {
                        context.DeviceKey = Localization.LazyStrings.CachedString45();
                        string usbKey;
                        if (context.SelectedRow.Cells[Localization.LazyStrings.CachedString20()].Tag.ToString().Equals(Localization.LazyStrings.CachedString532())) {
                            usbKey = context.SelectedRow.Cells[Localization.LazyStrings.CachedString21()].Value.ToString().Substring(context.SelectedRow.Cells[Localization.LazyStrings.CachedString21()].Value.ToString().IndexOf(Localization.LazyStrings.CachedString973()), 17);
                            context.DeviceKey = VELSANIX.GlobalData.Parser.desEncryptBase64(usbKey).Replace(Localization.LazyStrings.CachedString974(), Localization.LazyStrings.CachedString277());
                        } else {
                            context.DeviceKey = VELSANIX.GlobalData.Parser.desEncryptBase64(context.SelectedRow.Cells[Localization.LazyStrings.CachedString21()].Value.ToString()).Replace(Localization.LazyStrings.CachedString974(), Localization.LazyStrings.CachedString277());
                        }
                        global::System.Collections.Generic.List<DeviceRow> rows = global::System.Data.TypedTableBaseExtensions.AsEnumerable(this).ToList();
                        if (!rows.Any()) {
                            return;
                        }
                        if (filter != -999) {
                            global::System.Collections.Generic.List<DeviceRow> matchingRows = rows.Where(context.MatchesKey).ToList();
                            switch (filter) {
                                case 0:
                                    if (matchingRows.Any()) {
                                        global::System.Collections.Generic.List<DeviceRow> filteredRows = matchingRows.Where(FilterPredicates.RowFilters.FilterCase0).ToList();
                                        if (filteredRows.Any()) {
                                            rows = filteredRows;
                                            break;
                                        }
                                    }
                                    return;
                                case 1:
                                    if (matchingRows.Any()) {
                                        global::System.Collections.Generic.List<DeviceRow> filteredRows = matchingRows.Where(FilterPredicates.RowFilters.FilterCase1).ToList();
                                        if (filteredRows.Any()) {
                                            rows = filteredRows;
                                            break;
                                        }
                                    }
                                    return;
                                case 2:
                                    if (matchingRows.Any()) {
                                        global::System.Collections.Generic.List<DeviceRow> filteredRows = matchingRows.Where(FilterPredicates.RowFilters.FilterCase2).ToList();
                                        if (filteredRows.Any()) {
                                            rows = filteredRows;
                                            break;
                                        }
                                    }
                                    return;
                                case 3:
                                    if (matchingRows.Any()) {
                                        global::System.Collections.Generic.List<DeviceRow> filteredRows = matchingRows.Where(FilterPredicates.RowFilters.FilterCase3).ToList();
                                        if (filteredRows.Any()) {
                                            rows = filteredRows;
                                            break;
                                        }
                                    }
                                    return;
                                case 4:
                                    if (matchingRows.Any()) {
                                        global::System.Collections.Generic.List<DeviceRow> filteredRows = matchingRows.Where(FilterPredicates.RowFilters.FilterCase4).ToList();
                                        if (filteredRows.Any()) {
                                            rows = filteredRows;
                                            break;
                                        }
                                    }
                                    return;
                                case 5:
                                    if (matchingRows.Any()) {
                                        global::System.Collections.Generic.List<DeviceRow> filteredRows = matchingRows.Where(FilterPredicates.RowFilters.FilterCase5).ToList();
                                        if (filteredRows.Any()) {
                                            rows = filteredRows;
                                            break;
                                        }
                                    }
                                    return;
                                case 6:
                                    if (matchingRows.Any()) {
                                        global::System.Collections.Generic.List<DeviceRow> filteredRows = matchingRows.Where(FilterPredicates.RowFilters.FilterCase6).ToList();
                                        if (filteredRows.Any()) {
                                            rows = filteredRows;
                                            break;
                                        }
                                    }
                                    return;
                                case 7:
                                    if (matchingRows.Any()) {
                                        rows = matchingRows;
                                    } else {
                                        return;
                                    }
                                    break;
                            }
                        }
                        foreach (DeviceRow deviceRow in rows) {
                            this.ProcessRow(deviceRow);
                        }
                        return;
                    } catch (global::System.Exception ex) {
                        System.Console.WriteLine(ex.Message);
                        System.Console.WriteLine(ex.StackTrace);
                        return;
                    }
                }
            }
        }
    }
}
