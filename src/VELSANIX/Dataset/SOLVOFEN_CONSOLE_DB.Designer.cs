#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace VELSANIX.Dataset {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class SOLVOFEN_CONSOLE_DB : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class SNMPIPMappingTableDataTable : global::System.Data.TypedTableBase<SNMPIPMappingTableRow> {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
            public event SNMPIPMappingTableRowChangeEventHandler SNMPIPMappingTableRowChanged;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
            public event SNMPIPMappingTableRowChangeEventHandler SNMPIPMappingTableRowDeleting;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
            public event SNMPIPMappingTableRowChangeEventHandler SNMPIPMappingTableRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
            public void AddSNMPIPMappingTableRow(SNMPIPMappingTableRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
            public SNMPIPMappingTableRow AddSNMPIPMappingTableRow(string NETIP, string NETSNMPMAC) {
                SNMPIPMappingTableRow rowSNMPIPMappingTableRow = ((SNMPIPMappingTableRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        NETIP,
                        NETSNMPMAC};
                rowSNMPIPMappingTableRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowSNMPIPMappingTableRow);
                return rowSNMPIPMappingTableRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                SNMPIPMappingTableDataTable cln = ((SNMPIPMappingTableDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new SNMPIPMappingTableDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
            internal void InitVars() {
                this.columnNETIP = base.Columns["NETIP"];
                this.columnNETSNMPMAC = base.Columns["NETSNMPMAC"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
            private void InitClass() {
                this.columnNETIP = new global::System.Data.DataColumn("NETIP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNETIP);
                this.columnNETSNMPMAC = new global::System.Data.DataColumn("NETSNMPMAC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNETSNMPMAC);

                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnNETIP}, false));
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint2", new global::System.Data.DataColumn[] {
                                this.columnNETSNMPMAC}, false));
                this.columnNETIP.Unique = true;
                this.columnNETSNMPMAC.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
            public SNMPIPMappingTableRow NewSNMPIPMappingTableRow() {
                return ((SNMPIPMappingTableRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SNMPIPMappingTableRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(SNMPIPMappingTableRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.SNMPIPMappingTableRowChanged != null)) {
                    this.SNMPIPMappingTableRowChanged(this, new SNMPIPMappingTableRowChangeEvent(((SNMPIPMappingTableRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.SNMPIPMappingTableRowChanging != null)) {
                    this.SNMPIPMappingTableRowChanging(this, new SNMPIPMappingTableRowChangeEvent(((SNMPIPMappingTableRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.SNMPIPMappingTableRowDeleted != null)) {
                    this.SNMPIPMappingTableRowDeleted(this, new SNMPIPMappingTableRowChangeEvent(((SNMPIPMappingTableRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.SNMPIPMappingTableRowDeleting != null)) {
                    this.SNMPIPMappingTableRowDeleting(this, new SNMPIPMappingTableRowChangeEvent(((SNMPIPMappingTableRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
            public void RemoveSNMPIPMappingTableRow(SNMPIPMappingTableRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                SOLVOFEN_CONSOLE_DB ds = new SOLVOFEN_CONSOLE_DB();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "SNMPIPMappingTableDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                xs.Add(dsSchema);
                return type;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class RecordsDataTable : global::System.Data.TypedTableBase<RecordsRow> {
            

            private global::System.Data.DataColumn columnId;
            
            private global::System.Data.DataColumn columnInterface;

            private global::System.Data.DataColumn columnKey;

            private global::System.Data.DataColumn columnDate;

            private global::System.Data.DataColumn columnStatus;

            private global::System.Data.DataColumn columnIP;

            private global::System.Data.DataColumn columnModel;

            private global::System.Data.DataColumn columnFirmware;

            private global::System.Data.DataColumn columnSerial;

            private global::System.Data.DataColumn columnMileage;

            private global::System.Data.DataColumn columnBattHealth;

            private global::System.Data.DataColumn columnBattCap;

            private global::System.Data.DataColumn columnDPI;

            private global::System.Data.DataColumn columnTPH_SERIAL;

            private global::System.Data.DataColumn columnCUTTER_SERIAL;

            private global::System.Data.DataColumn columnCUTTER_COUNT;

            private global::System.Data.DataColumn columnLABEL_COUNT;

            private global::System.Data.DataColumn columnLABEL_W;

            private global::System.Data.DataColumn columnLABEL_H;

            private global::System.Data.DataColumn columnSPEED;

            private global::System.Data.DataColumn columnDENSITY;

            private global::System.Data.DataColumn columnTPHBadDot;

            private global::System.Data.DataColumn columnTPH_Current;

            private global::System.Data.DataColumn columnTPH_Next;

            private global::System.Data.DataColumn columnPlaten_Current;

            private global::System.Data.DataColumn columnPlaten_Next;

            private global::System.Data.DataColumn columnCutter_Current;

            private global::System.Data.DataColumn columnCutter_Next;

            private global::System.Data.DataColumn columnLabel_Current;

            private global::System.Data.DataColumn columnLabel_Next;

            private global::System.Data.DataColumn columnMaintenance_Current;

            private global::System.Data.DataColumn columnMaintenance_Next;

            private global::System.Data.DataColumn columnMaintenance_Status;

            private global::System.Data.DataColumn columnPaperInfo;
            
            private global::System.Data.DataColumn columnRibbonInfo;
            
            private global::System.Data.DataColumn columnTPHScanMileage;
            
            private global::System.Data.DataColumn columnTPHProfile;

            public void Load_Device_Record_Table_To_DB()
            {
                try
                {
                    string reportPath = GlobalData.Global.DirPath + "ReportData\\";
                    List<System.Collections.SortedList> ReportList = new List<System.Collections.SortedList>();

                    for (int device_index = 0; device_index < GlobalData.Global._Interface.Length; device_index++)
                    {
                        string device_interface = GlobalData.Global._Interface[device_index];

                        string recordPath = reportPath + GlobalData.Global._Interface[device_index] + "\\";

                        foreach (System.IO.FileInfo _File in FindFile(recordPath))
                        {
                            string key = _File.ToString();

                            using (System.IO.StreamReader sr = new System.IO.StreamReader(recordPath + key))
                            {
                                while (sr.EndOfStream == false)
                                {
                                    string[] strArray = GlobalData.Parser.desDecryptBase64(sr.ReadLine()).Split(GlobalData.Global.data_separ);

                                    if (strArray.Length == 40)
                                    {
                                        System.Collections.SortedList Report = new System.Collections.SortedList();
                                        DateTime _DateTime;
                                        if (DateTime.TryParse(strArray[0].Replace("上午", "AM").Replace("下午", "PM"), out _DateTime))
                                        {
                                            Report.Add("Interface", device_interface);
                                            Report.Add("Key", key);
                                            Report.Add("Date", _DateTime);
                                            Report.Add("Status", strArray[1].Replace("TPH Bad Dots", "Unhealthy TPH Dots"));
                                            Report.Add("IP", strArray[2]);
                                            Report.Add("Model", strArray[3]);
                                            Report.Add("Firmware", strArray[4]);
                                            Report.Add("Serial", strArray[5]);
                                            Report.Add("Mileage", strArray[6]);
                                            Report.Add("BattCap", strArray[7]);
                                            Report.Add("BattHealth", strArray[8]);
                                            Report.Add("DPI", "");
                                            Report.Add("TPH_SERIAL", strArray[9]);
                                            Report.Add("CUTTER_SERIAL", strArray[10]);
                                            Report.Add("CUTTER_COUNT", strArray[11]);
                                            Report.Add("LABEL_COUNT", strArray[12]);                                            
                                            Report.Add("LABEL_W", strArray[13]);
                                            Report.Add("LABEL_H", strArray[14]);
                                            Report.Add("SPEED", strArray[15]);
                                            Report.Add("DENSITY", strArray[16]);
                                            Report.Add("TPHBadDot", strArray[17]);
                                            Report.Add("TPHScanMileage", strArray[18]);
                                            Report.Add("TPHProfile", strArray[19]);
                                            Report.Add("Maintenance_Current", strArray[20]);
                                            Report.Add("Maintenance_Next", strArray[21]);
                                            Report.Add("TPH_Current", strArray[22]);
                                            Report.Add("TPH_Next", strArray[23]);
                                            Report.Add("Platen_Current", strArray[28]);
                                            Report.Add("Platen_Next", strArray[29]);
                                            Report.Add("Cutter_Current", strArray[34]);
                                            Report.Add("Cutter_Next", strArray[35]);
                                            Report.Add("Label_Current", strArray[36]);
                                            Report.Add("Label_Next", strArray[37]);
                                            Report.Add("Maintenance_Status", "");
                                            Report.Add("PaperInfo", strArray[38]);
                                            Report.Add("RibbonInfo", strArray[39]);
                                        }


                                        lock (_loadReport)
                                        {
                                            if (Report.Count > 0 && ValidateReportData(Report))
                                            {
                                                ReportList.Add(Report);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Sort report via Date...
                    ReportList.Sort(delegate (System.Collections.SortedList x, System.Collections.SortedList y) {
                        return DateTime.Compare((DateTime)x["Date"], (DateTime)y["Date"]);
                    });


                    foreach (System.Collections.SortedList report in ReportList)
                        Insert_Device_Records(report);


                    if (System.IO.Directory.Exists(reportPath))
                        System.IO.Directory.Delete(reportPath, true);

                    if (System.IO.File.Exists(GlobalData.Global.DirPath + GlobalData.Global.AlertListName))
                        System.IO.File.Delete(GlobalData.Global.DirPath + GlobalData.Global.AlertListName);
                }
                catch (Exception e)
                {
                    System.Console.WriteLine(e.Message);
                    System.Console.WriteLine(e.StackTrace);
                }
            }

            public void Load_Device_Record_Table_To_SQLite()
            {
                try
                {
                    // 轉成 List 物件型態
                    List<RecordsRow> RecordsRowList = this.AsEnumerable().ToList();

                    if (RecordsRowList.Any())
                    {
                        // list 內所有的值 insert into SQLite...
                        GlobalData.FileIO_SQLite.Insert_ReportList(RecordsRowList);
                    }

                    RecordsRowList.Clear();
                }
                catch (Exception e)
                {
                    System.Console.WriteLine(e.Message);
                    System.Console.WriteLine(e.StackTrace);
                }
            }

            public static List<System.IO.FileInfo> FindFile(string dirPath)
            {
                System.IO.DirectoryInfo _dirInfo = new System.IO.DirectoryInfo(dirPath);
                
                try
                {
                    if (_dirInfo.GetFiles("*").Where(x => x.Extension == "").Any())
                    {
                        return _dirInfo.GetFiles("*").Where(x => x.Extension == "").ToList();
                    }
                    return new List<System.IO.FileInfo>();
                }
                catch (Exception e)
                {
                    System.Console.WriteLine(e.StackTrace);
                }

                return new List<System.IO.FileInfo>();
            }

            public static bool ValidateReportData(System.Collections.SortedList load_deviceReport)
            {
                if (load_deviceReport["Status"].ToString().Equals("Offline"))
                    return true;
                                
                if (!GlobalData.Parser.IsNumeric(load_deviceReport["CUTTER_COUNT"].ToString())) return false;

                if (!GlobalData.Parser.IsNumeric(load_deviceReport["LABEL_COUNT"].ToString())) return false;

                if (!GlobalData.Parser.IsNumeric(load_deviceReport["LABEL_W"].ToString())) return false;

                if (!GlobalData.Parser.IsNumeric(load_deviceReport["LABEL_H"].ToString())) return false;

                if (!GlobalData.Parser.IsNumeric(load_deviceReport["SPEED"].ToString())) return false;

                if (!GlobalData.Parser.IsNumeric(load_deviceReport["DENSITY"].ToString())) return false;
                                
                if (!load_deviceReport["TPHBadDot"].ToString().Equals(""))
                {
                    if (!GlobalData.Parser.IsNumeric(load_deviceReport["TPHBadDot"].ToString())) return false;
                }
                
                if (!load_deviceReport["TPHScanMileage"].ToString().Equals(""))
                {
                    if (!GlobalData.Parser.IsNumeric(load_deviceReport["TPHScanMileage"].ToString())) return false;
                }

                if (!load_deviceReport["TPHProfile"].ToString().Equals(""))
                {
                    if (!GlobalData.Parser.IsIntegerWhithoutSign(load_deviceReport["TPHProfile"].ToString().Replace("\r\n", ""))) return false;
                }


                bool isMaintenance = false;
                if (!load_deviceReport["Maintenance_Current"].ToString().Equals("")) 
                {
                    if (GlobalData.Parser.IsNumeric(load_deviceReport["Maintenance_Current"].ToString().Replace("\r\n", ""))) isMaintenance = true;
                }
                

                if (isMaintenance)
                {                                        
                    if (!load_deviceReport["Maintenance_Next"].ToString().Equals("")) 
                        if (!GlobalData.Parser.IsNumeric(load_deviceReport["Maintenance_Next"].ToString().Replace("\r\n", ""))) return false;
                        

                    if (!load_deviceReport["TPH_Current"].ToString().Equals("")) 
                        if (!GlobalData.Parser.IsNumeric(load_deviceReport["TPH_Current"].ToString().Replace("\r\n", ""))) return false;                                                
                        
                    if (!load_deviceReport["TPH_Next"].ToString().Equals("")) 
                        if (!GlobalData.Parser.IsNumeric(load_deviceReport["TPH_Next"].ToString().Replace("\r\n", ""))) return false;
                        

                    if (!load_deviceReport["Platen_Current"].ToString().Equals("")) 
                        if (!GlobalData.Parser.IsNumeric(load_deviceReport["Platen_Current"].ToString().Replace("\r\n", ""))) return false;
                        
                    if (!load_deviceReport["Platen_Next"].ToString().Equals("")) 
                        if (!GlobalData.Parser.IsNumeric(load_deviceReport["Platen_Next"].ToString().Replace("\r\n", ""))) return false;                           
                        

                    if (!load_deviceReport["Cutter_Current"].ToString().Equals("")) 
                        if (!GlobalData.Parser.IsNumeric(load_deviceReport["Cutter_Current"].ToString().Replace("\r\n", ""))) return false;

                    if (!load_deviceReport["Cutter_Next"].ToString().Equals("")) 
                        if (!GlobalData.Parser.IsNumeric(load_deviceReport["Cutter_Next"].ToString().Replace("\r\n", ""))) return false;                            

                    if (!load_deviceReport["Label_Current"].ToString().Equals("")) 
                        if (!GlobalData.Parser.IsNumeric(load_deviceReport["Label_Current"].ToString().Replace("\r\n", ""))) return false;
                        
                    if (!load_deviceReport["Label_Next"].ToString().Equals("")) 
                        if (!GlobalData.Parser.IsNumeric(load_deviceReport["Label_Next"].ToString().Replace("\r\n", ""))) return false;
                }

                if (!load_deviceReport["PaperInfo"].ToString().Equals(""))
                {
                    string[] strPaper = load_deviceReport["PaperInfo"].ToString().Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

                    if (GlobalData.Parser.IsNumeric(strPaper[0]))
                    {
                        for (int i = 1; i < strPaper.Length; i++)
                        {
                            string[] strRecord = strPaper[i].Split(new char[] { ':' });

                            if (strRecord.Length < 3) return false;

                            if (!GlobalData.Parser.IsNumeric(strRecord[strRecord.Length - 1])) return false;

                            if (!GlobalData.Parser.IsNumeric(strRecord[strRecord.Length - 2])) return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }

                if (!load_deviceReport["RibbonInfo"].ToString().Equals(""))
                {
                    string[] strRibbon = load_deviceReport["RibbonInfo"].ToString().Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

                    if (GlobalData.Parser.IsNumeric(strRibbon[0]))
                    {
                        for (int i = 1; i < strRibbon.Length; i++)
                        {
                            string[] strRecord = strRibbon[i].Split(new char[] { ':' });

                            if (strRecord.Length < 3) return false;

                            if (!GlobalData.Parser.IsNumeric(strRecord[strRecord.Length - 1])) return false;

                            if (!GlobalData.Parser.IsNumeric(strRecord[strRecord.Length - 2])) return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                
                return true;
            }

            public void Insert_Device_Records(System.Collections.SortedList parameters)
            {
                try
                {
                    System.Data.DataRow _findRow = this.NewRow();
                    _findRow["Interface"] = parameters["Interface"].ToString();
                    _findRow["Key"] = parameters["Key"].ToString();
                    _findRow["Date"] = ((DateTime)parameters["Date"]).ToString("yyyy/MM/dd HH:mm:ss");
                    _findRow["Status"] = parameters["Status"].ToString();
                    _findRow["IP"] = parameters["IP"].ToString();
                    _findRow["Model"] = parameters["Model"].ToString();
                    _findRow["Firmware"] = parameters["Firmware"].ToString();
                    _findRow["Serial"] = parameters["Serial"].ToString();
                    _findRow["Mileage"] = parameters["Mileage"].ToString();
                    _findRow["BattCap"] = parameters["BattCap"].ToString();
                    _findRow["BattHealth"] = parameters["BattHealth"].ToString();
                    _findRow["DPI"] = parameters["DPI"].ToString();
                    _findRow["TPH_SERIAL"] = parameters["TPH_SERIAL"].ToString();
                    _findRow["CUTTER_SERIAL"] = parameters["CUTTER_SERIAL"].ToString();
                    _findRow["CUTTER_COUNT"] = parameters["CUTTER_COUNT"].ToString();
                    _findRow["LABEL_COUNT"] = parameters["LABEL_COUNT"].ToString();
                    _findRow["LABEL_W"] = parameters["LABEL_W"].ToString();
                    _findRow["LABEL_H"] = parameters["LABEL_H"].ToString();
                    _findRow["SPEED"] = parameters["SPEED"].ToString();
                    _findRow["DENSITY"] = parameters["DENSITY"].ToString();
                    _findRow["TPHBadDot"] = parameters["TPHBadDot"].ToString();
                    _findRow["TPHScanMileage"] = parameters["TPHScanMileage"].ToString();
                    _findRow["TPHProfile"] = parameters["TPHProfile"].ToString();
                    _findRow["Maintenance_Current"] = parameters["Maintenance_Current"].ToString();
                    _findRow["Maintenance_Next"] = parameters["Maintenance_Next"].ToString();
                    _findRow["TPH_Current"] = parameters["TPH_Current"].ToString();
                    _findRow["TPH_Next"] = parameters["TPH_Next"].ToString();
                    _findRow["Platen_Current"] = parameters["Platen_Current"].ToString();
                    _findRow["Platen_Next"] = parameters["Platen_Next"].ToString();
                    _findRow["Cutter_Current"] = parameters["Cutter_Current"].ToString();
                    _findRow["Cutter_Next"] = parameters["Cutter_Next"].ToString();
                    _findRow["Label_Current"] = parameters["Label_Current"].ToString();
                    _findRow["Label_Next"] = parameters["Label_Next"].ToString();
                    _findRow["Maintenance_Status"] = parameters["Maintenance_Status"].ToString();
                    _findRow["PaperInfo"] = parameters["PaperInfo"].ToString();
                    _findRow["RibbonInfo"] = parameters["RibbonInfo"].ToString();

                    // 寫入資料庫...
                    this.Rows.Add(_findRow);
                }
                catch (Exception e)
                {
                    System.Console.WriteLine(e.Message);
                    System.Console.WriteLine(e.StackTrace);
                }
            }
        }
    }
}

#pragma warning restore 1591
