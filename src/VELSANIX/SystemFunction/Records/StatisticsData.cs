/*
 * Turns a device's time-stamped report history into totals. It works out how far each of five wear
 * counters advanced across resets, how often each counter restarted, and how much each named label
 * and ribbon medium was used. The constructor sorts a copy of the reports by time and runs one
 * pass chosen by Part, then drops the copy, so results can only be read from the public arrays and
 * getters afterwards. Counter and media tracking share one idea: values are expected to grow, and
 * a lower value marks a reset that closes the current run and opens a new one. Length totals are
 * finally scaled by a per-DPI divisor, 10^-6 and a multiplier, all taken from the last report.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using VELSANIX.GlobalData;
using static VELSANIX.GlobalData.Structure;

namespace VELSANIX.SystemFunction.Records
{
    public class StatisticsData
    {
        /// <summary>
        /// Member order matches the counter indices used by LifeCycle, RenewCount and Unit:
        /// Maintenance is 0 and Cutter is 4.
        /// </summary>
        public enum Type
        {
            Maintenance,
            TPH,
            Platen,
            Label,
            Cutter
        }

        private List<_DeviceReportStruct_Statictics> Report;
        /// <summary>
        /// Fixes the length of every per-counter array. The five-element literal arrays of -1 and
        /// the checks for indices 3 and 4 below also assume five counters.
        /// </summary>
        private const int CounterNum = 5;
        /// <summary>
        /// Indices 3 and 4 (label and cutter) are skipped by the length conversion and stay counts,
        /// so they are reported as pieces. Every other index goes through the conversion and is
        /// reported in kilometres.
        /// </summary>
        public string Unit(int idx)
        {
            return (idx.Equals(4) || idx.Equals(3)) ? "Pieces" : "Km";
        }
        /// <summary>
        /// Stays all zero unless a pass with Part 0 or 1 replaces the array with its computed
        /// totals.
        /// </summary>
        public double[] LifeCycle = new double[CounterNum];// 0:Maintence / 1:TPH / 2:Platen / 3:Label / 4:Cutter
        /// <summary>
        /// Counts, per counter, how many times a reading fell below the highest value of its
        /// current run. The array is replaced by a pass with Part 0 or 1 and stays all zero
        /// otherwise.
        /// </summary>
        public int[] RenewCount = new int[CounterNum];// 0:Maintence / 1:TPH / 2:Platen / 3:Label / 4:Cutter
        /// <summary>
        /// Maps each medium name (the text before the colon in a PaperInfo line) to its used
        /// length, with keys kept in sorted order. Every value stored here is a double, which the
        /// unboxing cast in GetLabelLengthByKey relies on.
        /// </summary>
        private SortedList LabelUsage = new SortedList();
        /// <summary>
        /// Same as LabelUsage, but filled from RibbonInfo lines.
        /// </summary>
        private SortedList RibbonUsage = new SortedList();
        public StatisticsData(List<_DeviceReportStruct_Statictics> _Report, int Part = 0)
        {
            // OrderBy is stable, so reports with equal times keep their input order.
            // Convert.ToDateTime uses the current culture and throws on a time it cannot parse.
            // ToList builds a new list, so the Clear below leaves the caller's list untouched.
            Report = _Report.OrderBy(od => Convert.ToDateTime(od.Time)).ToList();
            // Part 0 computes both counters and media, 1 only counters, and 2 only media. Any
            // other value computes nothing and leaves every result at its initial zero or empty
            // state.
            switch (Part)
            { 
                case 0:
                    ParseReportData();
                    break;
                case 1:
                    CaculateLifeCycle();
                    break;
                case 2:
                    CaculateMediaUsage();
                    break;
                default:
                    break;
            }
            // Only the results are kept; the sorted copy is emptied and released once the chosen
            // pass has run.
            Report.Clear();
            Report = null;
        }
        /// <summary>
        /// On finalization, empties both usage lists and requests a full garbage collection.
        /// </summary>
        ~StatisticsData()
        {
            LabelUsage.Clear();
            RibbonUsage.Clear();
            GC.Collect();
        }
        //統計數據轉換
        private void ParseReportData()
        {
            // DPI and both multipliers are overwritten by every report, so all conversions after
            // the loop use the last report's values. With an empty report list, DPI stays 203, the
            // multipliers stay 1, and every total stays 0.
            double DPI = 203;
            double PSN_DPI = 0;
            double Multiplier = 1;   // for DPI = 600
            double MediaMultiplier = 1;   // for DPI = 600  with Model 240II
            // Per counter, Counter_val holds the sum of finished runs, Counter_val_old the start
            // of the current run, and Counter_Max its highest reading so far. A value of -1 in the
            // last two means no valid reading has been seen yet.
            double[] Counter_val = new double[CounterNum];
            double[] Counter_val_old = new double[CounterNum];
            double[] Counter_Max = new double[CounterNum];
            int[] Renew_Count = new int[CounterNum];
            // Ex.   Device PIN74608883 : A:100 B:500
            //       >>    Device PIN74608883 : A:0 B:400
            //       ---  total 500 units
            SortedList Label_OLD = new SortedList();
            // For each medium name, the OLD list holds the value at the start of its current run
            // and the NEW list the highest value seen since. NEW minus OLD is usage that has not
            // yet been added to the usage list.
            SortedList Label_NEW = new SortedList();
            SortedList Ribbon_OLD = new SortedList();
            SortedList Ribbon_NEW = new SortedList();
            LabelUsage.Clear();
            RibbonUsage.Clear();

            int far_idx;
            for (far_idx = 0; far_idx < CounterNum; far_idx++)
            {
                Counter_val[far_idx] = 0;
                Counter_val_old[far_idx] = -1;
                Counter_Max[far_idx] = -1;
                Renew_Count[far_idx] = 0;
            }

            // old_idx becomes 0 on the first iteration and never changes, so near_idx != old_idx
            // below just means "not the first report".
            int old_idx = -1; // record first report time
            for (int near_idx = 0; near_idx < Report.Count; near_idx++)
            {
                if (old_idx == -1)
                    old_idx = near_idx;

                DPI = Report[near_idx].DPI;
                PSN_DPI = Report[near_idx].PSN_DPI;
                // When PSN_DPI is set, the counter multiplier is its ratio to DPI; for example,
                // 300 over 203 gives about 1.478. When PSN_DPI is 0, the model lookup supplies
                // 1.5, 0.5 or 1.
                if (PSN_DPI == 0)
                {
                    Multiplier = GetMultiplier(Report[near_idx].Model);
                }
                else
                {
                    Multiplier = PSN_DPI / DPI;
                }
                // Media lengths always use the model-based multiplier, whatever PSN_DPI holds.
                MediaMultiplier = GetMultiplier(Report[near_idx].Model);

                // -1 marks a reading that is absent or rejected by Parser.IsNumeric. A parsed
                // negative value is skipped the same way by the >= 0 test below.
                double[] Counter_val_Now = { -1, -1, -1, -1, -1 };
                if (Parser.IsNumeric(Report[near_idx].Maintenance_Current))
                {
                    Counter_val_Now[0] = Convert.ToDouble(Report[near_idx].Maintenance_Current, CultureInfo.InvariantCulture);
                }
                if (Parser.IsNumeric(Report[near_idx].TPH_Current))
                {
                    Counter_val_Now[1] = Convert.ToDouble(Report[near_idx].TPH_Current, CultureInfo.InvariantCulture);
                }
                if (Parser.IsNumeric(Report[near_idx].Platen_Current))
                {
                    Counter_val_Now[2] = Convert.ToDouble(Report[near_idx].Platen_Current, CultureInfo.InvariantCulture);
                }
                // Cutter fills index 4 and Label index 3, following the index order documented on
                // LifeCycle.
                if (Parser.IsNumeric(Report[near_idx].Cutter_Current))
                {
                    Counter_val_Now[4] = Convert.ToDouble(Report[near_idx].Cutter_Current, CultureInfo.InvariantCulture);
                }
                if (Parser.IsNumeric(Report[near_idx].Label_Current))
                {
                    Counter_val_Now[3] = Convert.ToDouble(Report[near_idx].Label_Current, CultureInfo.InvariantCulture);
                }
                // Example for one counter reading 100, 300, 50, 120. The first reading sets start
                // and max to 100, and 300 raises the max. 50 is a drop, so the renew count becomes
                // 1, 300 - 100 = 200 is added, and a new run starts at 50. 120 raises the max, and
                // the last-report step adds 120 - 50 = 70, for a total of 270. A reading equal to
                // the max is not a drop.
                for (int counter_idx = 0; counter_idx < LifeCycle.Length; counter_idx++)
                {
                    if (Counter_val_Now[counter_idx] >= 0)
                    {
                        // The first valid reading opens the first run without adding anything.
                        // Reports before it, with no valid reading, are ignored rather than
                        // treated as zero.
                        if (Counter_val_old[counter_idx] == -1)
                        {
                            Counter_val_old[counter_idx] = Counter_val_Now[counter_idx];
                            Counter_Max[counter_idx] = Counter_val_Now[counter_idx];
                        }

                        if (Counter_val_Now[counter_idx] >= Counter_Max[counter_idx])
                        {
                            Counter_Max[counter_idx] = Counter_val_Now[counter_idx];
                        }
                        else
                        {
                            Renew_Count[counter_idx] += 1;
                            // The run ended by this drop is added here; the final loop below adds
                            // the new open run.
                            Counter_val[counter_idx] += (Counter_Max[counter_idx] - Counter_val_old[counter_idx]);

                            Counter_val_old[counter_idx] = Counter_val_Now[counter_idx];
                            Counter_Max[counter_idx] = Counter_val_Now[counter_idx];
                        }
                    }
                }

                // Parsing media info
                String[] Paper = Report[near_idx].PaperInfo.Replace("\r\n", "\n").Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);
                // Both texts are split after turning CRLF into LF, with empty lines dropped. The
                // loops below start at index 1, so the first non-empty line is never read as a
                // medium.
                String[] Ribbon = Report[near_idx].RibbonInfo.Replace("\r\n", "\n").Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);
                // LABEL
                for (int idx = 1; idx < Paper.Length; idx++)
                {
                    // Lines are expected as name:value, with the value in invariant-culture number
                    // format, and text after a second colon is ignored. A line with an empty name
                    // is skipped. A named line without a colon, or with a non-numeric value,
                    // throws and aborts construction.
                    String[] pair = Paper[idx].Split(':');
                    if (!pair[0].Equals(""))
                    {
                        String key = pair[0];
                        Double Value = Convert.ToDouble(pair[1], CultureInfo.InvariantCulture);
                        if (!Label_OLD.Contains(key))
                        {
                            // A name first seen on a later report gets a start of 0, so its whole
                            // current value counts as usage. A name present on the first report
                            // uses that value as its baseline and adds nothing for it.
                            if (near_idx != old_idx)
                            {
                                Label_OLD.Add(key, 0);
                                Label_NEW.Add(key, Value);
                            }
                            else
                            {
                                Label_OLD.Add(key, Value);
                                Label_NEW.Add(key, Value);
                            }

                        }
                        else if (Value > Convert.ToDouble(Label_NEW[key]))
                        {
                            // A higher value only extends the current run; nothing is added yet.
                            Label_NEW[key] = Value;
                        }
                        else
                        {
                            // A value equal to or below the highest one closes the run: NEW minus
                            // OLD is added, and both restart at the new value. Example for one
                            // name over reports 100, 250, 250, 40, 90: baseline 100, max 250, the
                            // second 250 adds 150, 40 adds 0, and 90 raises the max. The closing
                            // pass after the loop adds 50, for 200 before scaling.
                            if (!LabelUsage.Contains(key))
                            {
                                LabelUsage.Add(key, Convert.ToDouble(Label_NEW[key]) - Convert.ToDouble(Label_OLD[key]));
                            }
                            else
                            {
                                LabelUsage[key] = Convert.ToDouble(LabelUsage[key])
                                              + (Convert.ToDouble(Label_NEW[key]) - Convert.ToDouble(Label_OLD[key]));
                            }
                            Label_OLD[key] = Value;
                            Label_NEW[key] = Value;
                        }
                    }
                }
                // RIBBON
                for (int idx = 1; idx < Ribbon.Length; idx++)
                {
                    // Same run tracking as the label loop, applied to RibbonInfo lines with their
                    // own OLD and NEW lists.
                    String[] pair = Ribbon[idx].Split(':');
                    if (!pair[0].Equals(""))
                    {
                        String key = pair[0];
                        Double Value = Convert.ToDouble(pair[1], CultureInfo.InvariantCulture);
                        if (!Ribbon_OLD.Contains(key))
                        {
                            if (near_idx != old_idx)
                            {
                                Ribbon_OLD.Add(key, 0);
                                Ribbon_NEW.Add(key, Value);
                            }
                            else
                            {
                                Ribbon_OLD.Add(key, Value);
                                Ribbon_NEW.Add(key, Value);
                            }

                        }
                        else if (Value > Convert.ToDouble(Ribbon_NEW[key]))
                        {
                            Ribbon_NEW[key] = Value;
                        }
                        else
                        {
                            if (!RibbonUsage.Contains(key))
                            {  
                                RibbonUsage.Add(key, Convert.ToDouble(Ribbon_NEW[key]) - Convert.ToDouble(Ribbon_OLD[key]));
                            }
                            else
                            {
                                RibbonUsage[key] = Convert.ToDouble(RibbonUsage[key])
                                                 + (Convert.ToDouble(Ribbon_NEW[key]) - Convert.ToDouble(Ribbon_OLD[key]));
                            }
                            Ribbon_OLD[key] = Value;
                            Ribbon_NEW[key] = Value;
                        }
                    }
                }

                // On the last report, each counter's still-open run is added. A counter that never
                // had a valid reading has start and max both at -1, so it adds 0.
                if (near_idx == Report.Count - 1)
                {
                    for (int counter_idx = 0; counter_idx < LifeCycle.Length; counter_idx++)
                    {
                        Counter_val[counter_idx] += (Counter_Max[counter_idx] - Counter_val_old[counter_idx]);
                    }
                }
            }
            Counter_Max = null;
            Counter_val_old = null;

            // Transfer Resolution
            LifeCycle = Counter_val;
            // Counters 0 to 2 are converted in place. The divisors 8, 11.8 and 23.62 are close to
            // DPI/25.4 for 203, 300 and 600, and the result is scaled by 10^-6. At DPI 203 with
            // multiplier 1, a total of 16,000,000 becomes 16,000,000 / 8 * 10^-6 = 2; with
            // multiplier 1.5 it becomes about 1.333. Any other DPI leaves the raw totals
            // unconverted.
            for (int counter_idx = 0; counter_idx < LifeCycle.Length; counter_idx++)
            {
                if (!counter_idx.Equals(4) && !counter_idx.Equals(3))
                {
                    if (Parser.AreDoublesEqual(DPI, 203.0, 1e-9))
                    {
                        LifeCycle[counter_idx] = LifeCycle[counter_idx] / 8 / Multiplier * Math.Pow(10, -6);
                    }
                    else if (Parser.AreDoublesEqual(DPI, 300.0, 1e-9))
                    {
                        LifeCycle[counter_idx] = LifeCycle[counter_idx] / 11.8f / Multiplier * Math.Pow(10, -6);
                    }
                    else if (Parser.AreDoublesEqual(DPI, 600.0, 1e-9))
                    {
                        LifeCycle[counter_idx] = LifeCycle[counter_idx] / 23.62f / Multiplier * Math.Pow(10, -6);
                    }
                }
            }
            // Renew counts need no unit conversion and are taken over as they are.
            RenewCount = Renew_Count;
            // LABEL
            for (int idx = 0; idx < Label_NEW.Count; idx++)
            {
                // Each name's open run is closed here, and its total is then scaled like the
                // counters but with MediaMultiplier. Every name in LabelUsage also exists in
                // Label_NEW, so each total is scaled exactly once.
                String key = (String)Label_NEW.GetKey(idx);
                if (!LabelUsage.Contains(key))
                {
                    LabelUsage.Add(key, Convert.ToDouble(Label_NEW[key]) - Convert.ToDouble(Label_OLD[key]));
                }
                else
                {
                    LabelUsage[key] = Convert.ToDouble(LabelUsage[key])
                                  + (Convert.ToDouble(Label_NEW[key]) - Convert.ToDouble(Label_OLD[key]));
                }

                if (Parser.AreDoublesEqual(DPI, 203.0, 1e-9))
                {
                    LabelUsage[key] = Convert.ToDouble(LabelUsage[key]) / 8 / MediaMultiplier * Math.Pow(10, -6);
                }
                else if (Parser.AreDoublesEqual(DPI, 300.0, 1e-9))
                {
                    LabelUsage[key] = Convert.ToDouble(LabelUsage[key]) / 11.8f / MediaMultiplier * Math.Pow(10, -6);
                }
                else if (Parser.AreDoublesEqual(DPI, 600.0, 1e-9))
                {
                    LabelUsage[key] = Convert.ToDouble(LabelUsage[key]) / 23.62f / MediaMultiplier * Math.Pow(10, -6);
                }
            }
            // RIBBON
            for (int idx = 0; idx < Ribbon_NEW.Count; idx++)
            {
                // Closes and scales the ribbon runs exactly as the label loop above, using the
                // same last-report DPI and MediaMultiplier.
                String key = (String)Ribbon_NEW.GetKey(idx);
                if (!RibbonUsage.Contains(key))
                {
                    RibbonUsage.Add(key, Convert.ToDouble(Ribbon_NEW[key]) - Convert.ToDouble(Ribbon_OLD[key]));
                }
                else
                {
                    RibbonUsage[key] = Convert.ToDouble(RibbonUsage[key])
                                     + (Convert.ToDouble(Ribbon_NEW[key]) - Convert.ToDouble(Ribbon_OLD[key]));
                }
                if (Parser.AreDoublesEqual(DPI, 203.0, 1e-9))
                {
                    RibbonUsage[key] = Convert.ToDouble(RibbonUsage[key]) / 8 / MediaMultiplier * Math.Pow(10, -6);
                }
                else if (Parser.AreDoublesEqual(DPI,300.0, 1e-9))
                {
                    RibbonUsage[key] = Convert.ToDouble(RibbonUsage[key]) / 11.8f / MediaMultiplier * Math.Pow(10, -6);
                }
                else if (Parser.AreDoublesEqual(DPI, 600.0, 1e-9))
                {
                    RibbonUsage[key] = Convert.ToDouble(RibbonUsage[key]) / 23.62f / MediaMultiplier * Math.Pow(10, -6);
                }
            }
        }
        //壽命計算
        private void CaculateLifeCycle()
        {
            // Counter-only pass with the same run, reset and conversion rules as ParseReportData.
            // It leaves both usage lists empty, so a Part 1 object has no media names.
            double DPI = 203;
            double OriginalDPI = 203;
            double Multiplier = 1; // for DPI = 600
            double[] Counter_val = new double[CounterNum];
            double[] Counter_val_old = new double[CounterNum];
            double[] Counter_Max = new double[CounterNum];
            int[] Renew_Count = new int[CounterNum];

            for (int far_idx = 0; far_idx < CounterNum; far_idx++)
            {
                Counter_val[far_idx] = 0;
                Counter_val_old[far_idx] = -1;
                Counter_Max[far_idx] = -1;
                Renew_Count[far_idx] = 0;
            }

            int old_idx = -1; // record first report time
            for (int near_idx = 0; near_idx < Report.Count; near_idx++)
            {
                if (old_idx == -1)
                    old_idx = near_idx;

                DPI = Report[near_idx].DPI;
                // OriginalDPI plays the role PSN_DPI plays in ParseReportData: when it is 0, the
                // multiplier comes from the model lookup, and otherwise it is OriginalDPI / DPI.
                OriginalDPI = Report[near_idx].PSN_DPI;
                if (OriginalDPI == 0)
                {
                    Multiplier = GetMultiplier(Report[near_idx].Model);
                }
                else
                {
                    Multiplier = OriginalDPI / DPI;
                }

                double[] Counter_val_Now = { -1, -1, -1, -1, -1 };
                if (Parser.IsNumeric(Report[near_idx].Maintenance_Current))
                {
                    Counter_val_Now[0] = Convert.ToDouble(Report[near_idx].Maintenance_Current, CultureInfo.InvariantCulture);
                }
                if (Parser.IsNumeric(Report[near_idx].TPH_Current))
                {
                    Counter_val_Now[1] = Convert.ToDouble(Report[near_idx].TPH_Current, CultureInfo.InvariantCulture);
                }
                if (Parser.IsNumeric(Report[near_idx].Platen_Current))
                {
                    Counter_val_Now[2] = Convert.ToDouble(Report[near_idx].Platen_Current, CultureInfo.InvariantCulture);
                }
                if (Parser.IsNumeric(Report[near_idx].Cutter_Current))
                {
                    Counter_val_Now[4] = Convert.ToDouble(Report[near_idx].Cutter_Current, CultureInfo.InvariantCulture);
                }
                if (Parser.IsNumeric(Report[near_idx].Label_Current))
                {
                    Counter_val_Now[3] = Convert.ToDouble(Report[near_idx].Label_Current, CultureInfo.InvariantCulture);
                }
                for (int counter_idx = 0; counter_idx < LifeCycle.Length; counter_idx++)
                {
                    if (Counter_val_Now[counter_idx] >= 0)
                    {
                        if (Counter_val_old[counter_idx] == -1)
                        {
                            Counter_val_old[counter_idx] = Counter_val_Now[counter_idx];
                            Counter_Max[counter_idx] = Counter_val_Now[counter_idx];
                        }

                        if (Counter_val_Now[counter_idx] >= Counter_Max[counter_idx])
                        {
                            Counter_Max[counter_idx] = Counter_val_Now[counter_idx];
                        }
                        else
                        {
                            Renew_Count[counter_idx] += 1;
                            Counter_val[counter_idx] += (Counter_Max[counter_idx] - Counter_val_old[counter_idx]);

                            Counter_val_old[counter_idx] = Counter_val_Now[counter_idx];
                            Counter_Max[counter_idx] = Counter_val_Now[counter_idx];
                        }
                    }
                }
                // Open runs can only be closed while processing the last index. With no reports
                // this branch never runs, so every total stays 0 before conversion.
                if (near_idx == Report.Count - 1)
                {
                    for (int counter_idx = 0; counter_idx < LifeCycle.Length; counter_idx++)
                    {
                        Counter_val[counter_idx] += (Counter_Max[counter_idx] - Counter_val_old[counter_idx]);
                    }
                }
            }
            Counter_Max = null;
            Counter_val_old = null;
            // Transfer Resolution
            LifeCycle = Counter_val;
            for (int counter_idx = 0; counter_idx < LifeCycle.Length; counter_idx++)
            {
                if (!counter_idx.Equals(4) && !counter_idx.Equals(3))
                {
                    if (Parser.AreDoublesEqual(DPI, 203.0, 1e-9))
                    {
                        LifeCycle[counter_idx] = LifeCycle[counter_idx] / 8 / Multiplier * Math.Pow(10, -6);
                    }
                    else if (Parser.AreDoublesEqual(DPI, 300.0, 1e-9))
                    {
                        LifeCycle[counter_idx] = LifeCycle[counter_idx] / 11.8f / Multiplier * Math.Pow(10, -6);
                    }
                    else if (Parser.AreDoublesEqual(DPI, 600.0, 1e-9))
                    {
                        LifeCycle[counter_idx] = LifeCycle[counter_idx] / 23.62f / Multiplier * Math.Pow(10, -6);
                    }

                }
            }
            RenewCount = Renew_Count;
        }
        //耗材計算
        private void CaculateMediaUsage()
        {
            // Media-only pass. It uses the model multiplier alone and never reads PSN_DPI, and it
            // leaves LifeCycle and RenewCount at their initial zeros.
            double DPI = 203;
            double Multiplier = 1;   // for DPI = 600  with Model 240II
            SortedList Label_OLD = new SortedList();
            SortedList Label_NEW = new SortedList();
            SortedList Ribbon_OLD = new SortedList();
            SortedList Ribbon_NEW = new SortedList();
            LabelUsage.Clear();
            RibbonUsage.Clear();
            int old_idx = -1; // record first report time
            for (int near_idx = 0; near_idx < Report.Count; near_idx++)
            {
                if (old_idx == -1)
                    old_idx = near_idx;

                DPI = Report[near_idx].DPI;
                // Overwritten per report, so only the last report's model decides the scale
                // applied after the loop.
                Multiplier = GetMultiplier(Report[near_idx].Model);

                // Parsing media info
                String[] Paper = Report[near_idx].PaperInfo.Replace("\r\n", "\n").Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);
                String[] Ribbon = Report[near_idx].RibbonInfo.Replace("\r\n", "\n").Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);
                // LABEL
                for (int idx = 1; idx < Paper.Length; idx++)
                {
                    if (Paper[idx].StartsWith(":0:0"))
                        continue;
                    String[] pair = Paper[idx].Split(':');
                    if (!pair[0].Equals(""))
                    {
                        String key = pair[0];
                        Double Value = Convert.ToDouble(pair[1], CultureInfo.InvariantCulture);
                        if (!Label_OLD.Contains(key))
                        {
                            if (near_idx != old_idx)
                            {
                                Label_OLD.Add(key, 0);
                                Label_NEW.Add(key, Value);
                            }
                            else
                            {
                                Label_OLD.Add(key, Value);
                                Label_NEW.Add(key, Value);
                            }
                        }
                        else if (Value > Convert.ToDouble(Label_NEW[key]))
                        {
                            Label_NEW[key] = Value;
                        }
                        else
                        {
                            if (!LabelUsage.Contains(key))
                            {
                                LabelUsage.Add(key, Convert.ToDouble(Label_NEW[key]) - Convert.ToDouble(Label_OLD[key]));
                            }
                            else
                            {
                                LabelUsage[key] = Convert.ToDouble(LabelUsage[key])
                                                  + (Convert.ToDouble(Label_NEW[key]) - Convert.ToDouble(Label_OLD[key]));
                            }
                            Label_OLD[key] = Value;
                            Label_NEW[key] = Value;
                        }
                    }
                }
                // RIBBON
                for (int idx = 1; idx < Ribbon.Length; idx++)
                {
                    if (Ribbon[idx].StartsWith(":0:0"))
                        continue;

                    String[] pair = Ribbon[idx].Split(':');
                    if (!pair[0].Equals(""))
                    {
                        String key = pair[0];
                        Double Value = Convert.ToDouble(pair[1], CultureInfo.InvariantCulture);
                        if (!Ribbon_OLD.Contains(key))
                        {
                            if (near_idx != old_idx)
                            {
                                Ribbon_OLD.Add(key, 0);
                                Ribbon_NEW.Add(key, Value);
                            }
                            else
                            {
                                Ribbon_OLD.Add(key, Value);
                                Ribbon_NEW.Add(key, Value);
                            }
                        }
                        else if (Value > Convert.ToDouble(Ribbon_NEW[key]))
                        {
                            Ribbon_NEW[key] = Value;
                        }
                        else
                        {
                            if (!RibbonUsage.Contains(key))
                            {
                                RibbonUsage.Add(key, Convert.ToDouble(Ribbon_NEW[key]) - Convert.ToDouble(Ribbon_OLD[key]));
                            }
                            else
                            {
                                RibbonUsage[key] = Convert.ToDouble(RibbonUsage[key])
                                                   + (Convert.ToDouble(Ribbon_NEW[key]) - Convert.ToDouble(Ribbon_OLD[key]));
                            }
                            Ribbon_OLD[key] = Value;
                            Ribbon_NEW[key] = Value;
                        }
                    }
                }
            }
            // LABEL
            for (int idx = 0; idx < Label_NEW.Count; idx++)
            {
                // Closes each name's open run and converts the total using the last report's DPI
                // and model multiplier. A DPI other than 203, 300 or 600 leaves the total
                // unscaled.
                String key = (String)Label_NEW.GetKey(idx);
                if (!LabelUsage.Contains(key))
                {
                    LabelUsage.Add(key, Convert.ToDouble(Label_NEW[key]) - Convert.ToDouble(Label_OLD[key]));
                }
                else
                {
                    LabelUsage[key] = Convert.ToDouble(LabelUsage[key])
                                      + (Convert.ToDouble(Label_NEW[key]) - Convert.ToDouble(Label_OLD[key]));
                }

                if (Parser.AreDoublesEqual(DPI, 203.0, 1e-9))
                {
                    LabelUsage[key] = Convert.ToDouble(LabelUsage[key]) / 8 / Multiplier * Math.Pow(10, -6);
                }
                else if (Parser.AreDoublesEqual(DPI, 300, 1e-9))
                {
                    LabelUsage[key] = Convert.ToDouble(LabelUsage[key]) / 11.8f / Multiplier * Math.Pow(10, -6);
                }
                else if (Parser.AreDoublesEqual(DPI, 600.0, 1e-9))
                {
                    LabelUsage[key] = Convert.ToDouble(LabelUsage[key]) / 23.62f / Multiplier * Math.Pow(10, -6);
                }
            }
            // RIBBON
            for (int idx = 0; idx < Ribbon_NEW.Count; idx++)
            {
                String key = (String)Ribbon_NEW.GetKey(idx);
                if (!RibbonUsage.Contains(key))
                {
                    RibbonUsage.Add(key, Convert.ToDouble(Ribbon_NEW[key]) - Convert.ToDouble(Ribbon_OLD[key]));
                }
                else
                {
                    RibbonUsage[key] = Convert.ToDouble(RibbonUsage[key])
                                       + (Convert.ToDouble(Ribbon_NEW[key]) - Convert.ToDouble(Ribbon_OLD[key]));
                }

                if (Parser.AreDoublesEqual(DPI, 203.0, 1e-9))
                {
                    RibbonUsage[key] = Convert.ToDouble(RibbonUsage[key]) / 8 / Multiplier * Math.Pow(10, -6);
                }
                else if (Parser.AreDoublesEqual(DPI, 300.0, 1e-9))
                {
                    RibbonUsage[key] = Convert.ToDouble(RibbonUsage[key]) / 11.8f / Multiplier * Math.Pow(10, -6);
                }
                else if (Parser.AreDoublesEqual(DPI, 600.0, 1e-9))
                {
                    RibbonUsage[key] =  Convert.ToDouble(RibbonUsage[key]) / 23.62f / Multiplier * Math.Pow(10, -6);
                }
            }
        }
        /// <summary>
        /// Names come back in the sorted key order of the usage list. The array is empty when no
        /// media pass ran or no named lines were found.
        /// </summary>
        public String[] GetLabelNames()
        {
            return LabelUsage.GetKeyList().Cast<String>().ToArray();
        }
        public String[] GetRibbonNames()
        {
            return RibbonUsage.GetKeyList().Cast<String>().ToArray();
        }

        /// <summary>
        /// Returns -1 for a name that has no entry. The cast holds because every stored value is a
        /// double, and a null key makes ContainsKey throw ArgumentNullException.
        /// </summary>
        public double GetLabelLengthByKey(string _key)
        {
            if (LabelUsage.ContainsKey(_key))
            {
                return (double)LabelUsage[_key];
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Same lookup as GetLabelLengthByKey, over ribbon totals.
        /// </summary>
        public double GetRibbonLengthByKey(string _key)
        {
            if (RibbonUsage.ContainsKey(_key))
            {
                return (double)RibbonUsage[_key];
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Get Device DPI Multiplier
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        private static double GetMultiplier(string model)
        {
            // Surrounding whitespace and line breaks are removed before an exact, case-sensitive
            // match against the two lists. A null model throws NullReferenceException at Trim.
            model = model.Trim().Replace("\r", "").Replace("\n", "");
            string[] dpi300 = { "TX210",
                                "MX240",
                                "TTP2410MU",
                                "TTP2410MT",
                                "TTP2610MT",
                                "MH240",
                                "MH241",
                                "MH261",
                                "MB240",
                                "ML240",
                                "ML240P",
                                "PEX1120",
                                "PEX1121",
                                "PEX1220",
                                "PEX1221"
                              };
            string[] dpi600 = { "TX610",
                                "MX640",
                                "TTP644MU",
                                "TTP644MT",
                                "MH640",
                                "MH641",
                                "PEX1160",
                                "PEX1161",
                                "PEX1260",
                                "PEX1261"
                              };
            // Names in the first list give 1.5 and those in the second give 0.5. Any other model
            // gives 1, which leaves lengths unchanged when divided by it.
            if (dpi300.Contains(model))
            {
                return 1.5;
            }
            else if (dpi600.Contains(model))
            {
                return 0.5;
            }
            else
            {
                return 1;
            }
        }
    }
}
