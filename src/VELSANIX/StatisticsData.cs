/*
 * Turns a list of printer device reports into usage statistics. The reports are sorted by time,
 * then one pass over the online rows tracks five wear counters and the positions of each named
 * label and ribbon. A drop in any value is read as a reset: it closes one segment and starts the
 * next, and the segments are summed into totals. Maintenance, TPH and Platen totals and all label
 * and ribbon usage are converted from dots to kilometres using the printer's DPI. All parsing
 * happens in the constructor, after which the public arrays and getters only read the stored
 * results.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Management;
using System.Threading;
using System.Timers;
using System.Globalization;
using VELSANIX.PrinterManager.Language;

using Timer  = System.Timers.Timer;
using Elapsed = System.Timers.ElapsedEventHandler;


namespace VELSANIX
{
    public class StatisticsData
    {
        /// <summary>
        /// Device reports in ascending time order, set once by the constructor.
        /// </summary>
        private List<Structure._DeviceReportStruct> Report;


        /// <summary>
        /// The enum values double as indexes into LifeCycle, RenewCount and the counter arrays in
        /// ParseReportData, so their order must match the slot each report field is written to.
        /// </summary>
        public enum Type
        {
            Maintenance, TPH, Platen,Label,Cutter
        }
        /// <summary>
        /// Must equal the number of Type members and the length of the literal counter array in
        /// ParseReportData.
        /// </summary>
        private const int CounterNum = 5;
        /// <summary>
        /// Label and Cutter totals stay raw counts, while every other counter is converted to
        /// kilometres, and the unit text follows that split.
        /// </summary>
        public string Unit(int idx)
        {
            if (idx.Equals((int)Type.Label) || idx.Equals((int)Type.Cutter))
                return "Pieces";
            return "Km";
        }
     

        


        /// <summary>
        /// Per-counter total over all segments, replaced as a whole by ParseReportData: Label and
        /// Cutter in pieces, the rest in km.
        /// </summary>
        public double[] LifeCycle = new double[CounterNum];//km
        /// <summary>
        /// Number of drops seen per counter, that is, how often each counter was reset.
        /// </summary>
        public int[] RenewCount = new int[CounterNum];


        /// <summary>
        /// Maps each name to its total used length in km; the SortedList keeps names sorted for
        /// GetLabelNames.
        /// </summary>
        SortedList LabelUsage = new SortedList();
        SortedList RibbonUsage = new SortedList();

        /// <summary>
        /// Convert.ToDateTime requires every Time to parse as a date in the current culture; rows
        /// with equal times keep their input order because LINQ ordering is stable.
        /// </summary>
        public StatisticsData(List<Structure._DeviceReportStruct> _Report)
        {
            Report = (from od in _Report 
                       orderby Convert.ToDateTime(od.Time)
                       select od).ToList();
            ParseReportData();
        }


        /// <summary>
        /// For each counter, a segment runs from its first value to its highest value before a
        /// drop. For example, readings 100, 300, 50, 80 add 300-100 on the drop and 80-50 at the
        /// end, giving 230 in all with one renewal. Label and ribbon positions follow the same
        /// segment rule per name.
        /// </summary>
        private void ParseReportData()
        {
            // Used only if no row is online; otherwise it ends as the DPI of the last online row,
            // which converts everything not already converted inside the loop.
            double DpiDefault = 203;
            

            double[] currLifeCycle = new double[CounterNum];
            double[] firstCounterValue = new double[CounterNum];
            double[] lastCounterValue = new double[CounterNum];
            int[] renewCount = new int[CounterNum];


            

            SortedList tmpLabelLength = new SortedList();
            SortedList tmpLabelMaxPos = new SortedList();

            SortedList tmpRibbonLength = new SortedList();
            SortedList tmpRibbonMaxPos = new SortedList();


            LabelUsage.Clear();
            RibbonUsage.Clear();

            for (int i = 0; i < CounterNum; i++)
            {
                currLifeCycle[i] = 0;
                // -1 marks a counter with no reading yet; because first and last are both -1, the
                // closing pass adds zero for it.
                firstCounterValue[i] = -1;
                lastCounterValue[i] = -1;
                renewCount[i] = 0;
            }

            // Index of the first online row: names seen there start from their current position,
            // while names first seen later start from zero.
            int firstIndex = -1;

            for (int i = 0; i < Report.Count; i++)
            {

                // Offline rows add nothing, but they still count for the closing pass at the last
                // index.
                if (Report[i].Status != "Offline")
                {
                    if (firstIndex == -1)
                        firstIndex = i;
                    DpiDefault = Report[i].DPI;

                    // Fields that are not numeric keep -1 and are skipped below.
                    double[] currCounterValue = {-1,-1,-1,-1,-1};

                    
                    if (Parser.IsNumeric(Report[i].Maintenance_Current))
                        currCounterValue[0] = Convert.ToDouble(Report[i].Maintenance_Current, CultureInfo.InvariantCulture);//km
                    if (Parser.IsNumeric(Report[i].TPH_Current))
                        currCounterValue[1] = Convert.ToDouble(Report[i].TPH_Current, CultureInfo.InvariantCulture);//km
                    if (Parser.IsNumeric(Report[i].Platen_Current))
                        currCounterValue[2] = Convert.ToDouble(Report[i].Platen_Current, CultureInfo.InvariantCulture);//km
                    if (Parser.IsNumeric(Report[i].Cutter_Current))
                        currCounterValue[4] = Convert.ToDouble(Report[i].Cutter_Current, CultureInfo.InvariantCulture);//Cuts
                    if (Parser.IsNumeric(Report[i].Label_Current))
                        currCounterValue[3] = Convert.ToDouble(Report[i].Label_Current, CultureInfo.InvariantCulture);//Labels


                    for (int j = 0; j < LifeCycle.Length; j++)
                    {
                        if (currCounterValue[j] >= 0)
                        {
                            if (firstCounterValue[j] == -1)
                            {
                                firstCounterValue[j] = currCounterValue[j];
                                lastCounterValue[j] = currCounterValue[j];
                            }

                            // An equal or rising value extends the segment; any fall counts as a
                            // reset.
                            if (currCounterValue[j] >= lastCounterValue[j])
                            {
                                lastCounterValue[j] = currCounterValue[j];
                            }
                            else
                            {
                                renewCount[j]++;
                                // The segment ended by this drop is added here; the closing pass
                                // at the end of the loop adds the new open segment.
                                currLifeCycle[j] += (lastCounterValue[j] - firstCounterValue[j]);

                                firstCounterValue[j] = currCounterValue[j];
                                lastCounterValue[j] = currCounterValue[j];
                            }
                        }
                    }

 
 

                    // The first line of each block is skipped; each further non-empty line is read
                    // as name:position, with the position parsed in the invariant culture.
                    string[] labelInfo = Report[i].PaperInfo.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                    string[] ribbonInfo = Report[i].RibbonInfo.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

                    for (int j = 1; j < labelInfo.Length; j++)
                    {
                        string[] pair = labelInfo[j].Split(new Char[] { ':' });
                        if (!pair[0].Equals(""))
                        {
                            string key = pair[0];
                            double value = Convert.ToDouble(pair[1], CultureInfo.InvariantCulture);

                            if (!tmpLabelLength.Contains(key))
                            {
                                // A name first seen after the first online row counts its whole
                                // position; for example, 406 dots at 203 dpi is 2 inches, 50.8 mm,
                                // or 0.0000508 km.
                                if (i != firstIndex)
                                {
                                    tmpLabelLength.Add(key, (double)0);
                                    tmpLabelMaxPos.Add(key, value);
                                }
                                else
                                {
                                    tmpLabelLength.Add(key, value);
                                    tmpLabelMaxPos.Add(key, value);
                                }
                            }
                            else
                            {
                                // Only a strictly higher position extends the segment; an equal or
                                // lower one closes it.
                                if (value > (double)tmpLabelMaxPos[key])
                                {
                                    tmpLabelMaxPos[key] = value;

                                }
                                else
                                {

                                    // The closed segment is converted with this row's DPI: dots
                                    // divided by dpi gives inches, times 25.4 gives mm, and times
                                    // 10^-6 gives km.
                                    if (!LabelUsage.Contains(key))
                                        LabelUsage.Add(key, ((double)tmpLabelMaxPos[key] - (double)tmpLabelLength[key]) / DpiDefault * 25.4 * Math.Pow(10, -6));
                                    else
                                        LabelUsage[key] = (double)LabelUsage[key] + ((double)tmpLabelMaxPos[key] - (double)tmpLabelLength[key]) / DpiDefault * 25.4 * Math.Pow(10, -6);

                                    // The new segment starts at the current position.
                                    tmpLabelLength[key] = value;
                                    tmpLabelMaxPos[key] = value;
                                }
                            }
                        }
                    }

                    // Ribbon names follow the same segment logic as labels, with separate tracking
                    // lists.
                    for (int j = 1; j < ribbonInfo.Length; j++)
                    {
                        string[] pair = ribbonInfo[j].Split(new Char[] { ':' });
                        if (!pair[0].Equals(""))
                        {
                            string key = pair[0];
                            double value = Convert.ToDouble(pair[1], CultureInfo.InvariantCulture);

                            if (!tmpRibbonLength.Contains(key))
                            {
                                if (i != firstIndex)
                                {
                                    tmpRibbonLength.Add(key, (double)0);
                                    tmpRibbonMaxPos.Add(key, value);
                                }
                                else
                                {
                                    tmpRibbonLength.Add(key, value);
                                    tmpRibbonMaxPos.Add(key, value);
                                }
                            }
                            else
                            {
                                if (value > (double)tmpRibbonMaxPos[key])
                                {
                                    tmpRibbonMaxPos[key] = value;

                                }
                                else
                                {


                                    if (!RibbonUsage.Contains(key))
                                        RibbonUsage.Add(key, ((double)tmpRibbonMaxPos[key] - (double)tmpRibbonLength[key]) / DpiDefault * 25.4 * Math.Pow(10, -6));
                                    else
                                        RibbonUsage[key] = (double)RibbonUsage[key] + ((double)tmpRibbonMaxPos[key] - (double)tmpRibbonLength[key]) / DpiDefault * 25.4 * Math.Pow(10, -6);



                                    tmpRibbonLength[key] = value;
                                    tmpRibbonMaxPos[key] = value;
                                }
                            }
                        }
                    }

                  }

                // Runs on the last row even when that row is offline, adding each counter's
                // still-open segment.
                if (i == Report.Count - 1)
                {
                    for (int j = 0; j < LifeCycle.Length; j++)
                    {
                        currLifeCycle[j] += (lastCounterValue[j] - firstCounterValue[j]);
                    }

                }
            }


            // Only Maintenance, TPH and Platen are treated as dot counts and converted with the
            // final DPI; for example, 203,000,000 at 203 dpi gives 25.4 km.
            LifeCycle = currLifeCycle;
            for (int i = 0; i < LifeCycle.Length; i++)
            {
                if (i != ((int)Type.Cutter) && i != ((int)Type.Label)) 
                    LifeCycle[i] = LifeCycle[i] / DpiDefault * 25.4 * Math.Pow(10, -6);
            
            }
            RenewCount = renewCount;



            // Adds each name's still-open segment, converted with the final DPI; a name whose
            // position never rose after its last reset adds zero here.
            for (int i = 0; i < tmpLabelLength.Count; i++)
            {
                string key = (string)tmpLabelLength.GetKey(i);
                if (!LabelUsage.Contains(key))
                    LabelUsage.Add(key, ((double)tmpLabelMaxPos[key] - (double)tmpLabelLength[key]) / DpiDefault * 25.4 * Math.Pow(10, -6));
                else
                    LabelUsage[key] = (double)LabelUsage[key] + ((double)tmpLabelMaxPos[key] - (double)tmpLabelLength[key]) / DpiDefault * 25.4 * Math.Pow(10, -6);

            }

            for (int i = 0; i < tmpRibbonLength.Count; i++)
            {
                string key = (string)tmpRibbonLength.GetKey(i);
                if (!RibbonUsage.Contains(key))
                    RibbonUsage.Add(key, ((double)tmpRibbonMaxPos[key] - (double)tmpRibbonLength[key]) / DpiDefault * 25.4 * Math.Pow(10, -6));
                else
                    RibbonUsage[key] = (double)RibbonUsage[key] + ((double)tmpRibbonMaxPos[key] - (double)tmpRibbonLength[key]) / DpiDefault * 25.4 * Math.Pow(10, -6);

            }
        }


        /// <summary>
        /// Names are returned in the SortedList's key order.
        /// </summary>
        public string[] GetLabelNames()
        {
            return (from c in LabelUsage.GetKeyList().Cast<string>() select c).ToArray();
        }
        public string[] GetRibbonNames()
        {
            return (from c in RibbonUsage.GetKeyList().Cast<string>() select c).ToArray(); ;
        }
        /// <summary>
        /// Returns -1 for an unknown name, while a known name can hold 0.
        /// </summary>
        public double GetLabelLengthByKey(string _key)
        {
            if (LabelUsage.ContainsKey(_key))
                return (double)LabelUsage[_key];
            else
                return -1;
        }
        /// <summary>
        /// Returns -1 for an unknown ribbon name, matching GetLabelLengthByKey.
        /// </summary>
        public double GetRibbonLengthByKey(string _key)
        {
            if (RibbonUsage.ContainsKey(_key))
                return (double)RibbonUsage[_key];
            else
                return -1;
        }
    }
}
