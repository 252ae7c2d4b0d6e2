using System.Data;
using System.Linq;

namespace VELSANIX.Dataset
{
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class SOLVOFEN_CONSOLE_DB : global::System.Data.DataSet
    {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class RecordsDataTable : global::System.Data.TypedTableBase<RecordsRow>
        {
            public System.Collections.Generic.List<GlobalData.Structure._DeviceReportStruct> Load_Device_Report(System.Collections.Generic.List<System.Windows.Forms.DataGridViewRow> devices, System.DateTime? startDate = null, System.DateTime? endDate = null, GlobalData.Structure.Paging paging = null, int CurrentPage = 1, System.Collections.Generic.List<bool> Filter = null)
            {
                System.Collections.Generic.List<GlobalData.Structure._DeviceReportStruct> ReportList = new System.Collections.Generic.List<GlobalData.Structure._DeviceReportStruct>();
                try
                {
                    System.Collections.Generic.List<RecordsRow> rr = this.AsEnumerable().ToList();
                    if (startDate.HasValue && endDate.HasValue)
                    {
                        System.Collections.Generic.List<RecordsRow> mt = rr.Where(tr => System.Convert.ToDateTime(tr["Date"]).CompareTo(startDate) >= 0 && !(System.Convert.ToDateTime(tr["Date"]).CompareTo(endDate) > 0)).ToList();

                        if (mt.Any())
                        {
                            rr = mt;
                        }
                        else
                        {
                            return new System.Collections.Generic.List<GlobalData.Structure._DeviceReportStruct>();
                        }
                    }

                    System.Collections.Generic.List<RecordsRow> Data = new System.Collections.Generic.List<RecordsRow>();


                    foreach (System.Windows.Forms.DataGridViewRow device in devices)
                    {
                        string Key = "";

                        if (device.Cells["Column_Interface"].Tag.ToString().Equals("USB"))
                        {
                            string temp = device.Cells["Column_Key"].Value.ToString().Substring(device.Cells["Column_Key"].Value.ToString().IndexOf("vid_"), 17);
                            Key = GlobalData.Parser.desEncryptBase64(temp).Replace("/", "-");
                        }
                        else
                        {
                            Key = GlobalData.Parser.desEncryptBase64(device.Cells["Column_Key"].Value.ToString()).Replace("/", "-");
                        }


                        if (rr.Any())
                        {
                            System.Collections.Generic.List<RecordsRow> or = rr.Where(tr => ((string)tr["Interface"]).Equals(device.Cells["Column_Interface"].Tag.ToString()) && ((string)tr["Key"]).Equals(Key)).ToList();

                            if (or.Any())
                            {
                                Data.AddRange(or);
                            }
                        }
                    }


                    rr = Data.OrderByDescending(od => System.Convert.ToDateTime(od.Date)).ToList();

                    if (Filter != null)
                    {
                        for (int i = 0; i < Filter.Count; i++)
                        {
                            switch (i)
                            {
                                case 0: //Ready
                                    if (!Filter[i])
                                    {
                                        System.Collections.Generic.List<RecordsRow> tl = rr.Where(tr => !tr["Status"].ToString().Equals("Ready")).ToList();

                                        if (tl.Any())
                                        {
                                            rr = tl;
                                        }
                                        else
                                        {
                                            return new System.Collections.Generic.List<GlobalData.Structure._DeviceReportStruct>();
                                        }

                                    }
                                    break;
                                case 1: //Offline
                                    if (!Filter[i])
                                    {
                                        System.Collections.Generic.List<RecordsRow> tl = rr.Where(tr => !tr["Status"].ToString().Equals("Offline")).ToList();

                                        if (tl.Any())
                                        {
                                            rr = tl;
                                        }
                                        else
                                        {
                                            return new System.Collections.Generic.List<GlobalData.Structure._DeviceReportStruct>();
                                        }
                                    }
                                    break;
                                case 2: //Printing
                                    if (!Filter[i])
                                    {
                                        System.Collections.Generic.List<RecordsRow> tl = rr.Where(tr => !tr["Status"].ToString().Equals("Printing")).ToList();

                                        if (tl.Any())
                                        {
                                            rr = tl;
                                        }
                                        else
                                        {
                                            return new System.Collections.Generic.List<GlobalData.Structure._DeviceReportStruct>();
                                        }
                                    }
                                    break;
                                case 3: //Pause
                                    if (!Filter[i])
                                    {
                                        System.Collections.Generic.List<RecordsRow> tl = rr.Where(tr => !tr["Status"].ToString().Equals("Pause")).ToList();

                                        if (tl.Any())
                                        {
                                            rr = tl;
                                        }
                                        else
                                        {
                                            return new System.Collections.Generic.List<GlobalData.Structure._DeviceReportStruct>();
                                        }
                                    }
                                    break;
                                case 4: //Unhealthy TPH Dots
                                    if (!Filter[i])
                                    {
                                        System.Collections.Generic.List<RecordsRow> tl = rr.Where(tr => !tr["Status"].ToString().Equals("Unhealthy TPH Dots")).ToList();

                                        if (tl.Any())
                                        {
                                            rr = tl;
                                        }
                                        else
                                        {
                                            return new System.Collections.Generic.List<GlobalData.Structure._DeviceReportStruct>();
                                        }
                                    }
                                    break;
                                case 5: //Paper Low
                                    if (!Filter[i])
                                    {
                                        System.Collections.Generic.List<RecordsRow> tl = rr.Where(tr => !tr["Status"].ToString().Equals("Paper Low")).ToList();

                                        if (tl.Any())
                                        {
                                            rr = tl;
                                        }
                                        else
                                        {
                                            return new System.Collections.Generic.List<GlobalData.Structure._DeviceReportStruct>();
                                        }
                                    }
                                    break;
                                case 6: //Ribbon Low
                                    if (!Filter[i])
                                    {
                                        System.Collections.Generic.List<RecordsRow> tl = rr.Where(tr => !tr["Status"].ToString().Equals("Ribbon Low")).ToList();

                                        if (tl.Any())
                                        {
                                            rr = tl;
                                        }
                                        else
                                        {
                                            return new System.Collections.Generic.List<GlobalData.Structure._DeviceReportStruct>();
                                        }
                                    }
                                    break;
                                case 7: //Over Heat
                                    if (!Filter[i])
                                    {
                                        System.Collections.Generic.List<RecordsRow> tl = rr.Where(tr => !tr["Status"].ToString().Equals("Over Heat")).ToList();

                                        if (tl.Any())
                                        {
                                            rr = tl;
                                        }
                                        else
                                        {
                                            return new System.Collections.Generic.List<GlobalData.Structure._DeviceReportStruct>();
                                        }
                                    }
                                    break;
                                case 8: //Print Head Error
                                    if (!Filter[i])
                                    {
                                        System.Collections.Generic.List<RecordsRow> tl = rr.Where(tr => !tr["Status"].ToString().Equals("Print Head Error")).ToList();

                                        if (tl.Any())
                                        {
                                            rr = tl;
                                        }
                                        else
                                        {
                                            return new System.Collections.Generic.List<GlobalData.Structure._DeviceReportStruct>();
                                        }
                                    }
                                    break;
                                case 9: //Cutter Jam
                                    if (!Filter[i])
                                    {
                                        System.Collections.Generic.List<RecordsRow> tl = rr.Where(tr => !tr["Status"].ToString().Equals("Cutter Jam")).ToList();

                                        if (tl.Any())
                                        {
                                            rr = tl;
                                        }
                                        else
                                        {
                                            return new System.Collections.Generic.List<GlobalData.Structure._DeviceReportStruct>();
                                        }
                                    }
                                    break;
                                case 10: //Insufficient Memory
                                    if (!Filter[i])
                                    {
                                        System.Collections.Generic.List<RecordsRow> tl = rr.Where(tr => !tr["Status"].ToString().Equals("Insufficient Memory")).ToList();

                                        if (tl.Any())
                                        {
                                            rr = tl;
                                        }
                                        else
                                        {
                                            return new System.Collections.Generic.List<GlobalData.Structure._DeviceReportStruct>();
                                        }
                                    }
                                    break;
                                case 11: //Out of Paper
                                    if (!Filter[i])
                                    {
                                        System.Collections.Generic.List<RecordsRow> tl = rr.Where(tr => !tr["Status"].ToString().Equals("Out of Paper")).ToList();

                                        if (tl.Any())
                                        {
                                            rr = tl;
                                        }
                                        else
                                        {
                                            return new System.Collections.Generic.List<GlobalData.Structure._DeviceReportStruct>();
                                        }
                                    }
                                    break;
                                case 12: //Paper Jam
                                    if (!Filter[i])
                                    {
                                        System.Collections.Generic.List<RecordsRow> tl = rr.Where(tr => !tr["Status"].ToString().Equals("Paper Jam")).ToList();

                                        if (tl.Any())
                                        {
                                            rr = tl;
                                        }
                                        else
                                        {
                                            return new System.Collections.Generic.List<GlobalData.Structure._DeviceReportStruct>();
                                        }
                                    }
                                    break;
                                case 13: //Out of Ribbon
                                    if (!Filter[i])
                                    {
                                        System.Collections.Generic.List<RecordsRow> tl = rr.Where(tr => !tr["Status"].ToString().Equals("Out of Ribbon")).ToList();

                                        if (tl.Any())
                                        {
                                            rr = tl;
                                        }
                                        else
                                        {
                                            return new System.Collections.Generic.List<GlobalData.Structure._DeviceReportStruct>();
                                        }
                                    }
                                    break;
                                case 14: //Ribbon Encoder Err.
                                    if (!Filter[i])
                                    {
                                        System.Collections.Generic.List<RecordsRow> tl = rr.Where(tr => !tr["Status"].ToString().Equals("Ribbon Encoder Err.")).ToList();

                                        if (tl.Any())
                                        {
                                            rr = tl;
                                        }
                                        else
                                        {
                                            return new System.Collections.Generic.List<GlobalData.Structure._DeviceReportStruct>();
                                        }
                                    }
                                    break;
                                case 15: //Head Open
                                    if (!Filter[i])
                                    {
                                        System.Collections.Generic.List<RecordsRow> tl = rr.Where(tr => !tr["Status"].ToString().Equals("Head Open")).ToList();

                                        if (tl.Any())
                                        {
                                            rr = tl;
                                        }
                                        else
                                        {
                                            return new System.Collections.Generic.List<GlobalData.Structure._DeviceReportStruct>();
                                        }
                                    }
                                    break;
                                case 16: //Other Error
                                    if (!Filter[i])
                                    {
                                        System.Collections.Generic.List<RecordsRow> tl = rr.Where(tr => !tr["Status"].ToString().Equals("Other Error")).ToList();

                                        if (tl.Any())
                                        {
                                            rr = tl;
                                        }
                                        else
                                        {
                                            return new System.Collections.Generic.List<GlobalData.Structure._DeviceReportStruct>();
                                        }
                                    }
                                    break;
                            }
                        }
                    }

                    if (paging != null)
                    {
                        if (paging.TotalPages == CurrentPage)
                        {
                            System.Collections.Generic.List<RecordsRow> od;
                            if (CurrentPage == 1)
                            {
                                od = rr;
                            }
                            else
                            {
                                od = rr.Skip(paging.RowPerPage * (CurrentPage - 1)).ToList();
                            }

                            if (od.Any())
                            {
                                rr = od;
                            }
                            else
                            {
                                return new System.Collections.Generic.List<GlobalData.Structure._DeviceReportStruct>();
                            }
                        }
                        else
                        {
                            System.Collections.Generic.List<RecordsRow> od;
                            if (CurrentPage == 1)
                            {
                                od = rr.Take(paging.RowPerPage).ToList();
                            }
                            else
                            {
                                od = rr.Skip(paging.RowPerPage * (CurrentPage - 1)).Take(paging.RowPerPage).ToList();
                            }

                            if (od.Any())
                            {
                                rr = od;
                            }
                            else
                            {
                                return new System.Collections.Generic.List<GlobalData.Structure._DeviceReportStruct>();
                            }
                        }
                    }

                    foreach (System.Windows.Forms.DataGridViewRow device in devices)
                    {
                        string Key = "";

                        if (device.Cells["Column_Interface"].Tag.ToString().Equals("USB"))
                        {
                            string temp = device.Cells["Column_Key"].Value.ToString().Substring(device.Cells["Column_Key"].Value.ToString().IndexOf("vid_"), 17);
                            Key = GlobalData.Parser.desEncryptBase64(temp).Replace("/", "-");
                        }
                        else
                        {
                            Key = GlobalData.Parser.desEncryptBase64(device.Cells["Column_Key"].Value.ToString()).Replace("/", "-");
                        }

                        if (rr.Any())
                        {
                            System.Collections.Generic.List<RecordsRow> or = rr.Where(tr => ((string)tr["Interface"]).Equals(device.Cells["Column_Interface"].Tag.ToString()) && ((string)tr["Key"]).Equals(Key)).ToList();

                            if (or.Any())
                            {
                                foreach (RecordsRow trow in or)
                                {
                                    System.DateTime dt;

                                    if (System.DateTime.TryParse(trow["Date"].ToString().Replace("上午", "AM").Replace("下午", "PM"), out dt))
                                    {
                                        string dname = device.Cells["Column_Name"].Value.ToString();

                                        string dinterface = "";
                                        if (device.Cells["Column_Interface"].Tag.ToString().Equals("USB"))
                                        {
                                            dinterface = GlobalData.Global.language_data["USB"].ToString();
                                        }
                                        else if (device.Cells["Column_Interface"].Tag.ToString().Equals("NET"))
                                        {
                                            dinterface = GlobalData.Global.language_data["Network"].ToString();
                                        }
                                        else if (device.Cells["Column_Interface"].Tag.ToString().Equals("COM"))
                                        {
                                            dinterface = GlobalData.Global.language_data["COM"].ToString();
                                        }
                                        else if (device.Cells["Column_Interface"].Tag.ToString().Equals("LPT"))
                                        {
                                            dinterface = GlobalData.Global.language_data["LPT"].ToString();
                                        }

                                        double dpi = 0;

                                        if (GlobalData.Parser.IsNumeric(trow["DPI"].ToString()))
                                        {
                                            dpi = System.Convert.ToDouble(trow["DPI"].ToString(), System.Globalization.CultureInfo.InvariantCulture);
                                        }
                                        else
                                        {
                                            string keyincollection = (string)device.Cells["Column_Interface"].Tag;
                                            string key = (string)device.Cells["Column_Key"].Value;
                                            dpi = GlobalData.Parser.IsNumeric(((GlobalData.Structure.DeviceInfo)((System.Collections.SortedList)GlobalData.Global.Device_List[keyincollection])[key])._dpi) ? System.Convert.ToDouble(((GlobalData.Structure.DeviceInfo)((System.Collections.SortedList)GlobalData.Global.Device_List[keyincollection])[key])._dpi, System.Globalization.CultureInfo.InvariantCulture) : 203;
                                        }

                                        ReportList.Add(new GlobalData.Structure._DeviceReportStruct()
                                        {
                                            Key = trow["Key"].ToString(),
                                            Time = dt,
                                            Status = trow["Status"].ToString(),
                                            IP = trow["IP"].ToString(),
                                            Model = trow["Model"].ToString(),
                                            Firmware = trow["Firmware"].ToString(),
                                            Serial = trow["Serial"].ToString(),
                                            Mileage = trow["Mileage"].ToString(),
                                            BattCap = trow["BattCap"].ToString(),
                                            BattHealth = trow["BattHealth"].ToString(),
                                            DPI = dpi,
                                            TPH_SERIAL = trow["TPH_SERIAL"].ToString(),
                                            CUTTER_SERIAL = trow["CUTTER_SERIAL"].ToString(),
                                            CUTTER_COUNT = trow["CUTTER_COUNT"].ToString(),
                                            LABEL_COUNT = trow["LABEL_COUNT"].ToString(),
                                            LABEL_W = trow["LABEL_W"].ToString(),
                                            LABEL_H = trow["LABEL_H"].ToString(),
                                            SPEED = trow["SPEED"].ToString(),
                                            DENSITY = trow["DENSITY"].ToString(),
                                            PrinterName = dname,
                                            Interface = dinterface,
                                            TPHBadDot = trow["TPHBadDot"].ToString(),
                                            TPHScanMileage = trow["TPHScanMileage"].ToString(),
                                            TPHProfile = trow["TPHProfile"].ToString(),

                                            Maintenance_Current = trow["Maintenance_Current"].ToString(),
                                            Maintenance_Next = trow["Maintenance_Next"].ToString(),
                                            TPH_Current = trow["TPH_Current"].ToString(),
                                            TPH_Next = trow["TPH_Next"].ToString(),
                                            Platen_Current = trow["Platen_Current"].ToString(),
                                            Platen_Next = trow["Platen_Next"].ToString(),
                                            Cutter_Current = trow["Cutter_Current"].ToString(),
                                            Cutter_Next = trow["Cutter_Next"].ToString(),
                                            Label_Current = trow["Label_Current"].ToString(),
                                            Label_Next = trow["Label_Next"].ToString(),
                                            Maintenance_Status = trow["Maintenance_Status"].ToString(),

                                            PaperInfo = trow["PaperInfo"].ToString(),
                                            RibbonInfo = trow["RibbonInfo"].ToString()
                                        });
                                    }
                                }
                            }
                        }
                    }
                    // Order by time //
                    return ReportList.OrderByDescending(od => od.Time).ToList();
                }
                catch (System.Exception ex)
                {
                    System.Console.WriteLine(ex.Message);
                    System.Console.WriteLine(ex.StackTrace);
                    return new System.Collections.Generic.List<VELSANIX.GlobalData.Structure._DeviceReportStruct>();
                }
            }
        }
    }
}
#pragma warning restore 1591
