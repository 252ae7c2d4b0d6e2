using System;
using System.Data;
using System.Diagnostics;
using System.Xml.Serialization;
using VELSANIX.GlobalData;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;
using VELSANIX.GlobalData;
using System.Globalization;
using System.CodeDom.Compiler;
using System.Collections;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Diagnostics;

using System.Xml.Serialization;

namespace VELSANIX.Dataset {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class SOLVOFEN_CONSOLE_DB : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class RecordsDataTable : global::System.Data.TypedTableBase<RecordsRow> {

            #region  methods

            /// <summary>
            ///回傳指定 DGV Row 的裝置在指定日期區段且在指定頁碼之下的報表，如果該裝置都沒有 或是符合條件的報表都沒有則回傳 null
            ///$$param0: DataGridViewRow 指定的裝置
            ///$$param1: DateTime 起始日期；預設 = null
            ///$$param2: DateTime 終止日期；預設 = null
            ///$$param3: Paging 分頁資訊；預設 = null
            ///$$param4: int 當前頁碼；預設 = 1
            ///$$param5: List 篩選條件；預設 = null
            ///$$return: List 報表資料清單，如果該裝置都沒有 或是符合條件的報表都沒有則回傳 null
            ///</summary>
            public List<Structure._DeviceReportStruct> Load_Device_Report(DataGridViewRow device, DateTime? startDate = null, DateTime? endDate = null, Structure.Paging paging = null, int CurrentPage = 1, List<bool> Filter = null) {
                List<Structure._DeviceReportStruct> listTest = new List<Structure._DeviceReportStruct>();
                try {
                    //Key
                    #region Key

                    string Key = "";
                    if (device.Cells["Column_Interface"].Tag.ToString().Equals("USB")) {
                        string tempString = device.Cells["Column_Key"].Value.ToString().Substring(device.Cells["Column_Key"].Value.ToString().IndexOf("vid_"), 17);
                        Key = Parser.desEncryptBase64(tempString).Replace("/", "-");
                    }
                    else {
                        Key = Parser.desEncryptBase64(device.Cells["Column_Key"].Value.ToString()).Replace("/", "-");
                    }

                    #endregion


                    //先確認該裝置有沒有資料
                    #region 找出該裝置有沒有報表

                    List<RecordsRow> filterData = this.AsEnumerable().ToList();
                    if (filterData.Any()) {
                        List<RecordsRow> filterData2 = filterData.Where(tr => ((string)tr["Interface"]).Equals(device.Cells["Column_Interface"].Tag.ToString()) && ((string)tr["Key"]).Equals(Key)).ToList();
                        if (filterData2.Any()) {
                            filterData = filterData2.OrderByDescending(tr2 => Convert.ToDateTime(tr2["Date"])).ToList();
                        }
                        else {
                            //該裝置沒有任何資料
                            return new List<Structure._DeviceReportStruct>();
                        }
                    }
                    else {
                        //整個報表都沒有資料那肯定沒有裝置有報表
                        return new List<Structure._DeviceReportStruct>();
                    }

                    #endregion


                    //查詢指定裝置在指定時間範圍之間的報表
                    #region 指定日期

                    if (startDate != null && endDate != null) {
                        List<RecordsRow> filterData3 = filterData.Where(tr => Convert.ToDateTime(tr["Date"]).CompareTo(startDate) >= 0 && Convert.ToDateTime(tr["Date"]).CompareTo(endDate) <= 0).ToList();
                        if (filterData3.Any()) {
                            filterData = filterData3;
                        }
                        else {
                            //該裝置在指定日期內沒有任何資料
                            return new List<Structure._DeviceReportStruct>();
                        }
                    }

                    #endregion


                    //查詢指定裝置在指定的Status
                    #region 指定Status

                    if (Filter != null) {
                        for (int i = 0; i < Filter.Count; i++) {
                            switch (i) {
                                case 0:
                                    //Ready
                                    if (!Filter[i]) {
                                        List<RecordsRow> filterData2 = filterData.Where(tr => !tr["Status"].ToString().Equals("Ready")).ToList();
                                        if (filterData2.Any()) {
                                            filterData = filterData2;
                                        }
                                        else {
                                            return new List<Structure._DeviceReportStruct>();
                                        }
                                    }
                                    break;
                                case 1:
                                    //Offline
                                    if (!Filter[i]) {
                                        List<RecordsRow> filterData2 = filterData.Where(tr => !tr["Status"].ToString().Equals("Offline")).ToList();
                                        if (filterData2.Any()) {
                                            filterData = filterData2;
                                        }
                                        else {
                                            return new List<Structure._DeviceReportStruct>();
                                        }
                                    }
                                    break;
                                case 2:
                                    //Printing
                                    if (!Filter[i]) {
                                        List<RecordsRow> filterData2 = filterData.Where(tr => !tr["Status"].ToString().Equals("Printing")).ToList();
                                        if (filterData2.Any()) {
                                            filterData = filterData2;
                                        }
                                        else {
                                            return new List<Structure._DeviceReportStruct>();
                                        }
                                    }
                                    break;
                                case 3:
                                    //Pause
                                    if (!Filter[i]) {
                                        List<RecordsRow> filterData2 = filterData.Where(tr => !tr["Status"].ToString().Equals("Pause")).ToList();
                                        if (filterData2.Any()) {
                                            filterData = filterData2;
                                        }
                                        else {
                                            return new List<Structure._DeviceReportStruct>();
                                        }
                                    }
                                    break;
                                case 4:
                                    //Unhealthy TPH Dots
                                    if (!Filter[i]) {
                                        List<RecordsRow> filterData2 = filterData.Where(tr => !tr["Status"].ToString().Equals("Unhealthy TPH Dots")).ToList();
                                        if (filterData2.Any()) {
                                            filterData = filterData2;
                                        }
                                        else {
                                            return new List<Structure._DeviceReportStruct>();
                                        }
                                    }
                                    break;
                                case 5:
                                    //Paper Low
                                    if (!Filter[i]) {
                                        List<RecordsRow> filterData2 = filterData.Where(tr => !tr["Status"].ToString().Equals("Paper Low")).ToList();
                                        if (filterData2.Any()) {
                                            filterData = filterData2;
                                        }
                                        else {
                                            return new List<Structure._DeviceReportStruct>();
                                        }
                                    }
                                    break;
                                case 6:
                                    //Ribbon Low
                                    if (!Filter[i]) {
                                        List<RecordsRow> filterData2 = filterData.Where(tr => !tr["Status"].ToString().Equals("Ribbon Low")).ToList();
                                        if (filterData2.Any()) {
                                            filterData = filterData2;
                                        }
                                        else {
                                            return new List<Structure._DeviceReportStruct>();
                                        }
                                    }
                                    break;
                                case 7:
                                    //Over Heat
                                    if (!Filter[i]) {
                                        List<RecordsRow> filterData2 = filterData.Where(tr => !tr["Status"].ToString().Equals("Over Heat")).ToList();
                                        if (filterData2.Any()) {
                                            filterData = filterData2;
                                        }
                                        else {
                                            return new List<Structure._DeviceReportStruct>();
                                        }
                                    }
                                    break;
                                case 8:
                                    //Print Head Error
                                    if (!Filter[i]) {
                                        List<RecordsRow> filterData2 = filterData.Where(tr => !tr["Status"].ToString().Equals("Print Head Error")).ToList();
                                        if (filterData2.Any()) {
                                            filterData = filterData2;
                                        }
                                        else {
                                            return new List<Structure._DeviceReportStruct>();
                                        }
                                    }
                                    break;
                                case 9:
                                    //Cutter Jam
                                    if (!Filter[i]) {
                                        List<RecordsRow> filterData2 = filterData.Where(tr => !tr["Status"].ToString().Equals("Cutter Jam")).ToList();
                                        if (filterData2.Any()) {
                                            filterData = filterData2;
                                        }
                                        else {
                                            return new List<Structure._DeviceReportStruct>();
                                        }
                                    }
                                    break;
                                case 10:
                                    //Insufficient Memory
                                    if (!Filter[i]) {
                                        List<RecordsRow> filterData2 = filterData.Where(tr => !tr["Status"].ToString().Equals("Insufficient Memory")).ToList();
                                        if (filterData2.Any()) {
                                            filterData = filterData2;
                                        }
                                        else {
                                            return new List<Structure._DeviceReportStruct>();
                                        }
                                    }
                                    break;
                                case 11:
                                    //Out of Paper
                                    if (!Filter[i]) {
                                        List<RecordsRow> filterData2 = filterData.Where(tr => !tr["Status"].ToString().Equals("Out of Paper")).ToList();
                                        if (filterData2.Any()) {
                                            filterData = filterData2;
                                        }
                                        else {
                                            return new List<Structure._DeviceReportStruct>();
                                        }
                                    }
                                    break;
                                case 12:
                                    //Paper Jam
                                    if (!Filter[i]) {
                                        List<RecordsRow> filterData2 = filterData.Where(tr => !tr["Status"].ToString().Equals("Paper Jam")).ToList();
                                        if (filterData2.Any()) {
                                            filterData = filterData2;
                                        }
                                        else {
                                            return new List<Structure._DeviceReportStruct>();
                                        }
                                    }
                                    break;
                                case 13:
                                    //Out of Ribbon
                                    if (!Filter[i]) {
                                        List<RecordsRow> filterData2 = filterData.Where(tr => !tr["Status"].ToString().Equals("Out of Ribbon")).ToList();
                                        if (filterData2.Any()) {
                                            filterData = filterData2;
                                        }
                                        else {
                                            return new List<Structure._DeviceReportStruct>();
                                        }
                                    }
                                    break;
                                case 14:
                                    //Ribbon Encoder Err.
                                    if (!Filter[i]) {
                                        List<RecordsRow> filterData2 = filterData.Where(tr => !tr["Status"].ToString().Equals("Ribbon Encoder Err.")).ToList();
                                        if (filterData2.Any()) {
                                            filterData = filterData2;
                                        }
                                        else {
                                            return new List<Structure._DeviceReportStruct>();
                                        }
                                    }
                                    break;
                                case 15:
                                    //Head Open
                                    if (!Filter[i]) {
                                        List<RecordsRow> filterData2 = filterData.Where(tr => !tr["Status"].ToString().Equals("Head Open")).ToList();
                                        if (filterData2.Any()) {
                                            filterData = filterData2;
                                        }
                                        else {
                                            return new List<Structure._DeviceReportStruct>();
                                        }
                                    }
                                    break;
                                case 16:
                                    //Other Error
                                    if (!Filter[i]) {
                                        List<RecordsRow> filterData2 = filterData.Where(tr => !tr["Status"].ToString().Equals("Other Error")).ToList();
                                        if (filterData2.Any()) {
                                            filterData = filterData2;
                                        }
                                        else {
                                            return new List<Structure._DeviceReportStruct>();
                                        }
                                    }
                                    break;
                            }
                        }
                    }

                    #endregion


                    //在指定頁碼的報表
                    #region 指定頁碼

                    if (paging != null) {
                        if (paging.TotalPages == CurrentPage) {
                            List<RecordsRow> filterData2 = (CurrentPage == 1) ? filterData : filterData.Skip(paging.RowPerPage * (CurrentPage - 1)).ToList();
                            if (filterData2.Any()) {
                                filterData = filterData2;
                            }
                            else {
                                return new List<Structure._DeviceReportStruct>();
                            }
                        }
                        else {
                            List<RecordsRow> filterData2 = (CurrentPage == 1) ? filterData.Take(paging.RowPerPage).ToList() : filterData.Skip(paging.RowPerPage * (CurrentPage - 1)).Take(paging.RowPerPage).ToList();
                            if (filterData2.Any()) {
                                filterData = filterData2;
                            }
                            else {
                                return new List<Structure._DeviceReportStruct>();
                            }
                        }
                    }

                    #endregion


                    foreach (RecordsRow datarow in filterData) {
                        DateTime dt = new DateTime();
                        bool check_date = DateTime.TryParse(datarow["Date"].ToString().Replace("上午", "AM").Replace("下午", "PM"), out dt);

                        if (check_date == true) {

                            string printer_name = device.Cells["Column_Name"].Value.ToString();
                            string interface_name = "";

                            if (device.Cells["Column_Interface"].Tag.ToString().Equals("USB")) {
                                interface_name = Global.language_data["USB"].ToString();
                            }
                            else if (device.Cells["Column_Interface"].Tag.ToString().Equals("NET")) {
                                interface_name = Global.language_data["Network"].ToString();
                            }
                            else if (device.Cells["Column_Interface"].Tag.ToString().Equals("COM")) {
                                interface_name = Global.language_data["COM"].ToString();
                            }
                            else if (device.Cells["Column_Interface"].Tag.ToString().Equals("LPT")) {
                                interface_name = Global.language_data["LPT"].ToString();
                            }

                            //確認DPI是否為數字
                            double DPI = 0.0;
                            if (Parser.IsNumeric(datarow["DPI"].ToString())) {
                                DPI = Convert.ToDouble(datarow["DPI"].ToString(), System.Globalization.CultureInfo.InvariantCulture);
                            }
                            else {
                                string _interface = (string)device.Cells["Column_Interface"].Tag;
                                string _key = (string)device.Cells["Column_Key"].Value;
                                DPI = (Parser.IsNumeric(((Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._dpi)) ? Convert.ToDouble(((Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._dpi, System.Globalization.CultureInfo.InvariantCulture) : 203;
                            }

                            Structure._DeviceReportStruct dtTemp = new Structure._DeviceReportStruct {
                                Key = datarow["Key"].ToString(),
                                Time = dt,
                                Status = datarow["Status"].ToString(),
                                IP = datarow["IP"].ToString(),
                                Model = datarow["Model"].ToString(),
                                Firmware = datarow["Firmware"].ToString(),
                                Serial = datarow["Serial"].ToString(),
                                Mileage = datarow["Mileage"].ToString(),
                                BattCap = datarow["BattCap"].ToString(),
                                BattHealth = datarow["BattHealth"].ToString(),
                                DPI = DPI,
                                TPH_SERIAL = datarow["TPH_SERIAL"].ToString(),
                                CUTTER_SERIAL = datarow["CUTTER_SERIAL"].ToString(),
                                CUTTER_COUNT = datarow["CUTTER_COUNT"].ToString(),
                                LABEL_COUNT = datarow["LABEL_COUNT"].ToString(),
                                LABEL_W = datarow["LABEL_W"].ToString(),
                                LABEL_H = datarow["LABEL_H"].ToString(),
                                SPEED = datarow["SPEED"].ToString(),
                                DENSITY = datarow["DENSITY"].ToString(),
                                PrinterName = printer_name,
                                Interface = interface_name,
                                TPHBadDot = datarow["TPHBadDot"].ToString(),
                                TPHScanMileage = datarow["TPHScanMileage"].ToString(),
                                TPHProfile = datarow["TPHProfile"].ToString(),
                                Maintenance_Current = datarow["Maintenance_Current"].ToString(),
                                Maintenance_Next = datarow["Maintenance_Next"].ToString(),
                                TPH_Current = datarow["TPH_Current"].ToString(),
                                TPH_Next = datarow["TPH_Next"].ToString(),
                                Platen_Current = datarow["Platen_Current"].ToString(),
                                Platen_Next = datarow["Platen_Next"].ToString(),
                                Cutter_Current = datarow["Cutter_Current"].ToString(),
                                Cutter_Next = datarow["Cutter_Next"].ToString(),
                                Label_Current = datarow["Label_Current"].ToString(),
                                Label_Next = datarow["Label_Next"].ToString(),
                                Maintenance_Status = datarow["Maintenance_Status"].ToString(),
                                PaperInfo = datarow["PaperInfo"].ToString(),
                                RibbonInfo = datarow["RibbonInfo"].ToString()
                            };
                            listTest.Add(dtTemp);
                        }
                    }
                    return listTest;
                }
                catch (Exception ex) {
                    Console.WriteLine(ex.Message);
                    Console.WriteLine(ex.StackTrace);
                    return new List<Structure._DeviceReportStruct>();
                }
            }

            #endregion

        }
    }
}
