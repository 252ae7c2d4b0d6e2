/*
 * Turns time-ordered device statistics records into usage totals for five current channels and for
 * the named counters in each record's PaperInfo and RibbonInfo text. The constructor sorts the
 * records, runs one of three computations chosen by mode, and then drops the records, so results
 * are fixed once it returns and are read through Consumption, ChangeCounts and the paper and
 * ribbon getters. Each series is treated as a counter that climbs and then falls back: every
 * climbing run adds its peak minus its start, and each fall opens a new run. Sums are then scaled
 * by a DPI-chosen divisor, a printer ratio and 1e-6.
 */
using Localization;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using VELSANIX.GlobalData;
using VELSANIX.GlobalData.Structure;

namespace App.Devices
{
    #region   回收率计算
    /// <summary>
    /// All work happens in the constructor; after it returns, the instance only serves results and
    /// its private record list is null.
    /// </summary>
    public class UsageCalculator
    {
        //define enumeration
        public enum ChannelId { Maintenance = 0, Tph = 1, Platen = 2, Label = 3, Cutter = 4 };

        //private variable members
        private List<_DeviceReportStruct_Statictics> records;

        //定义陣列運用的下標常數
        private const int ChannelCount = 5;

        //获取各通道对应的单位标签
        public string GetUnitLabel(int channel)
        {
            // Cutter and Label share one label and every other channel gets the other. These are
            // the same two channels whose totals the Compute methods leave unscaled. Any int
            // outside the enum, negatives included, falls to the second branch.
            if (channel.Equals((int)ChannelId.Cutter)|| channel.Equals((int)ChannelId.Label))
            {
                return LazyStrings.CachedString1067();
            }
            else
            {
                return LazyStrings.CachedString913();
            }
        }

        //get the variable member of data grid object
        public double[] Consumption = new double[ChannelCount];
        /// <summary>
        /// Per-channel count of falls in the current readings. This array and Consumption both
        /// start as zero arrays of length ChannelCount. Modes 0 and 1 replace both with new arrays;
        /// in mode 2 or an unknown mode they stay all zero.
        /// </summary>
        public int[] ChangeCounts = new int[ChannelCount];

        /// <summary>
        /// Keyed by counter name. It holds scaled totals only after mode 0 or 2 and stays empty
        /// otherwise, so the getters then find no keys.
        /// </summary>
        private SortedList paperTotals = new SortedList();        //轉印段 (Transfer Area)
        /// <summary>
        /// Same shape and rules as paperTotals, filled from RibbonInfo instead of PaperInfo.
        /// </summary>
        private SortedList ribbonTotals = new SortedList();//碳帶面積 (Label Area)

        /// <summary>
        /// reports must be non-null, and each Time must convert with Convert.ToDateTime, or sorting
        /// throws before any computation runs. Mode 0 computes currents and counters together, mode
        /// 1 computes only currents, and mode 2 computes only the paper and ribbon counters.
        /// </summary>
        public UsageCalculator(List<_DeviceReportStruct_Statictics> reports, int mode=0) { 
            // OrderBy is stable, so records with equal times keep their input order. The run logic
            // below needs chronological order, because it reads a fall between neighbouring
            // records as the end of a run. ToList builds a new list, so the caller's list is not
            // reordered.
            records = reports.OrderBy(report => Convert.ToDateTime(report.Time)).ToList();  //依時間排序
                                   
            switch (mode)
            {
                case 0:
                    this.ComputeFull();
                    break;
                case 1:
                    this.ComputeCurrents();
                    break;
                case 2:
                    this.ComputeMedia();
                    break;
                // Any other mode computes nothing: both arrays stay zero and both totals maps stay
                // empty.
                default: break;
            }
            // Clearing affects only the sorted copy made above, never the caller's list.
            records.Clear();
            records = null;
        }
        /// <summary>
        /// Runs only when the garbage collector finalizes the instance. It empties both totals maps
        /// and requests a collection of all generations.
        /// </summary>
        ~UsageCalculator() {
            paperTotals.Clear();
            ribbonTotals.Clear();
            GC.Collect();
        }
        /// <summary>
        /// Combines the current-channel pass of ComputeCurrents with the counter pass of
        /// ComputeMedia in a single walk over the records. Unlike ComputeMedia, it does not skip
        /// counter items by prefix. It scales the paper and ribbon totals by the last record's
        /// model factor, while the currents use ratio.
        /// </summary>
        private void ComputeFull()
        {
            // These defaults survive only when records is empty. Otherwise every iteration
            // overwrites them, so the scaling after the loop uses the last record's DPI, ratio and
            // model factor.
            double dpi = 203;
            double psnDpi = 0;
            double ratio = 1;
            double modelFactor = 1;

            double[] areas = new double[ChannelCount];			//存储电流曲线总面积
            double[] startCurrents = new double[ChannelCount];			//存储电流曲线起始电流
            double[] peakCurrents = new double[ChannelCount];			//存储电流曲线峰值电流
            int[] reversals = new int[ChannelCount];	//存储各頭面对应的反转次数

            SortedList paperStart = new SortedList();//存储 PaperInfo 的起始值
            SortedList ribbonStart = new SortedList();//存储 RibbonInfo 的起始值
            SortedList paperPeak = new SortedList();//存储 PaperInfo 的峰值
            SortedList ribbonPeak = new SortedList();//存储 RibbonInfo 的峰值
            paperTotals.Clear();	//存储转印段统计
            ribbonTotals.Clear();	//存储碳带统计

            // -1 marks a channel that has no reading yet. Only readings of zero or more are
            // accepted, so the marker cannot clash with a real value.
            for (int i = 0; i < ChannelCount; i++)
            {
                areas[i] = 0;
                startCurrents[i] = -1;
                peakCurrents[i] = -1;
                reversals[i] = 0;
            }

            // Set on the first iteration and never changed afterwards, so i != firstIndex below
            // means any record after the first.
            var firstIndex = -1;
            for (int i = 0; i < records.Count; i++)
            {
                if (firstIndex == -1)
                {
                    firstIndex = i;
                }

                dpi = records[i].DPI;
                psnDpi = records[i].PSN_DPI;
                // When PSN_DPI is 0, the ratio falls back to the model factor. Otherwise it is
                // PSN_DPI over DPI; for example, 300 over 203 gives about 1.478.
                if (psnDpi == 0)
                {
                    ratio = GetModelFactor(records[i].Model);
                }
                else
                {
                    ratio = psnDpi / dpi;
                }
                // Kept separate from ratio because it scales the paper and ribbon totals, while
                // ratio scales the currents.
                modelFactor = GetModelFactor(records[i].Model);

                // -1 means missing. A field that is not numeric leaves its slot at -1, and the
                // channel loop also ignores a negative numeric value.
                double[] currents = new double[] { -1, -1, -1, -1, -1 };

                if (Parser.IsNumeric(records[i].Maintenance_Current))
                {
                    currents[0] = Convert.ToDouble(records[i].Maintenance_Current, System.Globalization.CultureInfo.InvariantCulture);
                }

                if (Parser.IsNumeric(records[i].TPH_Current))
                {
                    currents[1] = Convert.ToDouble(records[i].TPH_Current, System.Globalization.CultureInfo.InvariantCulture);
                }

                if (Parser.IsNumeric(records[i].Platen_Current))
                {
                    currents[2] = Convert.ToDouble(records[i].Platen_Current, System.Globalization.CultureInfo.InvariantCulture);
                }

                // Cutter goes to slot 4 and Label to slot 3, matching the ChannelId values rather
                // than the order of these blocks.
                if (Parser.IsNumeric(records[i].Cutter_Current))
                {
                    currents[4] = Convert.ToDouble(records[i].Cutter_Current, System.Globalization.CultureInfo.InvariantCulture);
                }

                if (Parser.IsNumeric(records[i].Label_Current))
                {
                    currents[3] = Convert.ToDouble(records[i].Label_Current, System.Globalization.CultureInfo.InvariantCulture);
                }

                // Trace for one channel reading 2, 5, 7, 3, 6. The run from 2 to 7 ends at 3,
                // adding 5 and one reversal. The run from 3 to 6 is closed after the last record,
                // adding 3, so the raw area is 8.
                for (int ch = 0; ch < Consumption.Length; ch++)
                {
                    if (currents[ch] >= 0)
                    {
                        // The first valid reading opens the first run, with start and peak equal.
                        if (startCurrents[ch] == -1)
                        {
                            startCurrents[ch] = currents[ch];
                            peakCurrents[ch] = currents[ch];
                        }
                        // >= lets an equal reading extend the run, so a flat stretch is neither a
                        // reversal nor a new run.
                        if (currents[ch] >= peakCurrents[ch])
                        {
                            peakCurrents[ch] = currents[ch];
                        }
                        else
                        {
                            // Any fall, however small, counts as one reversal and closes the run.
                            reversals[ch]++;
                            // The run ended by this drop is added here; the closing step after
                            // the channel loop adds the new open run.
                            areas[ch] += peakCurrents[ch] - startCurrents[ch];
                            // The new run starts at the fallen value, so only rises from here on
                            // are added.
                            startCurrents[ch] = currents[ch];
                            peakCurrents[ch] = currents[ch];
                        }
                    }
                }
                //paper         紙面
                //Ribbon    碳帶
                string[] paperItems = records[i].PaperInfo.Replace(LazyStrings.CachedString72(), LazyStrings.CachedString88()).Split(new string[]{LazyStrings.CachedString88() }, StringSplitOptions.RemoveEmptyEntries); //get the Transfer Area
                // Occurrences of the first cached string become the split string, so both act as
                // separators. RemoveEmptyEntries drops the empty pieces between adjacent
                // separators.
                string[] ribbonItems = records[i].RibbonInfo.Replace(LazyStrings.CachedString72(), LazyStrings.CachedString88()).Split(new string[] { LazyStrings.CachedString88() }, StringSplitOptions.RemoveEmptyEntries); //get the Label Area
                // Item 0 is skipped; only items from index 1 on are read as name:value pairs.
                for (int j = 1; j < paperItems.Length; j++)
                {
                    string[] parts = paperItems[j].Split(new char[] { ':' }); //get the Col and Value respectively and divide them into arrays
                    // An item whose name equals this cached string is ignored entirely.
                    if (!parts[0].Equals(LazyStrings.CachedString45()))
                    {
                        var key = parts[0];         //PaperInfo Column Name (當前PaperInfo中狀態値的列名)
                        var value = Convert.ToDouble(parts[1], System.Globalization.CultureInfo.InvariantCulture);      //PaperInfo Column Count (當前PaperInfo中狀態値的數值)
                        // paperStart and paperPeak always gain a key together, so any key in one
                        // is also in the other.
                        if (!paperStart.Contains(key))
                        {
                            // A counter first seen after the first record starts at 0, so its
                            // whole current value counts as used. A counter present in the first
                            // record starts from its own value, so only later growth counts. For
                            // example, a counter first seen later at 40 gets start 0 and peak 40,
                            // contributing 40.
                            if (i != firstIndex)
                            {
                                paperStart.Add(key, 0.0D);
                                paperPeak.Add(key, value);
                            }
                            else
                            {
                                paperStart.Add(key, value);
                                paperPeak.Add(key, value);
                            }
                        }
                        else
                        {
                            // Only a strictly greater value extends the run. An equal value closes
                            // the run, which adds nothing extra because the next run starts at the
                            // same value. Trace 10, 15, 15, 20 from the first record: the second
                            // 15 adds 5 and restarts at 15, and the closing pass adds 5, for a
                            // total of 10, the same as 20 minus 10.
                            if (value > Convert.ToDouble(paperPeak[key]))
                            {//若PaperInfo當前狀態的計數(value)大於 前一個狀態的計數(PaperInfo_Pre)，則PaperInfo_Pre=value
                                paperPeak[key] = value;
                            }
                            else
                            {//若PaperInfo當前狀態的計數(value)小於前一個狀態(PaperInfo_Pre)時，即是一個週期排紙的結束! 則需要將前一個週期 ((PaperInfo_Pre)-(PaperInfo_Pre_Bef))的狀態直加入 SortedList1中 ("State Column",列名, State Count 計數的累計)
                                // paperTotals gains a key only here or in the closing pass, and
                                // only for keys already in paperStart.
                                if (!paperTotals.Contains(key))
                                {//如果統計數據中沒有此列名，則新建此列(列名 (PaperInfo_Pre)-(PaperInfo_Pre_Bef))
                                    paperTotals.Add(key, (Convert.ToDouble(paperPeak[key]) - Convert.ToDouble(paperStart[key])));
                                }
                                else
                                {
                                    paperTotals[key] = (Convert.ToDouble(paperTotals[key]) + (Convert.ToDouble(paperPeak[key]) - Convert.ToDouble(paperStart[key])));
                                }
                                paperStart[key] = value;
                                paperPeak[key] = value;
                            }
                        }
                    }
                }
                // RibbonInfo items follow exactly the same start, peak and run rules as the paper
                // items, accumulating into ribbonTotals.
                for (int j = 1; j < ribbonItems.Length; j++)
                {
                    string[] parts = ribbonItems[j].Split(new char[] { ':' });      //get the Col and Value respectively and divide them into arrays
                    if (!parts[0].Equals(LazyStrings.CachedString45()))
                    {
                        var key = parts[0];
                        var value = Convert.ToDouble(parts[1], System.Globalization.CultureInfo.InvariantCulture);
                        if (!ribbonStart.Contains(key))                       //如果碳带校验中没有此列名
                        {
                            if (i != firstIndex)
                            {
                                ribbonStart.Add(key, 0.0D);     //如果此行非首列，则设置数据列数值为0
                                ribbonPeak.Add(key, value);             //增加现行值
                            }
                            else
                            {
                                ribbonStart.Add(key, value);          //增加此状态列和计数
                                ribbonPeak.Add(key, value);          //增加现行值
                            }
                        }
                        else
                        {
                            if (value > Convert.ToDouble(ribbonPeak[key]))
                            {
                                ribbonPeak[key] = value;         //若碳带当前状态的计数(value)大于前一个状态的计数(Ribbon_Pre)，则Ribbon_Pre=value
                            }
                            else
                            {
                                if (!ribbonTotals.Contains(key))
                                {//如果统计数据中没有此列名，则新建此列(列名  (Ribbon_Pre)-(Ribbon_Pre_Bef))
                                    ribbonTotals.Add(key, (Convert.ToDouble(ribbonPeak[key]) - Convert.ToDouble(ribbonStart[key])));
                                }
                                else
                                {
                                    ribbonTotals[key] = (Convert.ToDouble(ribbonTotals[key]) + (Convert.ToDouble(ribbonPeak[key]) - Convert.ToDouble(ribbonStart[key])));
                                }
                                ribbonStart[key] = value;
                                ribbonPeak[key] = value;
                            }
                        }
                    }
                }
                // After the last record, each channel's open run is added. A channel that never
                // had a reading still has start and peak at -1, so it adds 0. With no records this
                // step never runs and every area stays 0.
                if (i == records.Count - 1)
                {
                    for (int k = 0; k < Consumption.Length; k++)
                    {
                        areas[k] += peakCurrents[k] - startCurrents[k];
                    }
                }
            }
            peakCurrents = null;
            startCurrents = null;
            // Consumption is replaced by the areas array itself rather than copied into.
            Consumption = areas;
            for (int i = 0; i < Consumption.Length; i++)
            {
                // Cutter and Label keep their raw summed values; only the other three channels are
                // scaled.
                if (!i.Equals((int)ChannelId.Cutter) && !i.Equals((int)ChannelId.Label))
                {
                    // dpi here is the last record's value. Each branch matches within 1e-9, so any
                    // DPI other than 203, 300 or 600 leaves the channel unscaled.
                    if (Parser.AreDoublesEqual(dpi, 203, 1e-9))
                    {
                        // For example, a raw area of 8 at 203 DPI with ratio 1 gives 8 / 8 / 1 ×
                        // 1e-6 = 1e-6; with ratio 0.5 it gives 2e-6.
                        Consumption[i] = Consumption[i] / 8 / ratio * Math.Pow(10, -6); //引放列印机数据是每8点读取一次的
                    }
                    else if (Parser.AreDoublesEqual(dpi, 300, 1e-9))
                    {
                        // 11.8f and 23.62f are single-precision literals widened to double, so the
                        // divisors differ slightly from 11.8 and 23.62.
                        Consumption[i] = Consumption[i] / 11.8f / ratio * Math.Pow(10, -6); //300 dpi的读取脈衝每隔11.8個vari
                    }
                    else if (Parser.AreDoublesEqual(dpi, 600, 1e-9))
                    {
                        Consumption[i] = Consumption[i] / 23.62f / ratio * Math.Pow(10, -6); //600 dpi的读取脈衝每隔23.62個vari
                    }
                }
            }
            // ChangeCounts also takes the local array by reference, without copying it.
            ChangeCounts = reversals;

            //Add remain Data (將剩余數據加入消耗統計)
            //Paper State                    紙面狀態
            for (int k = 0; k < paperStart.Count; k++)
            {
                var key = (string)paperStart.GetKey(k);
                if (!paperTotals.Contains(key))
                {//如果統計數據中沒有此列名，則新建此列(paperPeak-paperStart)
                    paperTotals.Add(key, (Convert.ToDouble(paperPeak[key]) - Convert.ToDouble(paperStart[key])));
                }
                else
                {
                    paperTotals[key] = (Convert.ToDouble(paperTotals[key]) + (Convert.ToDouble(paperPeak[key]) - Convert.ToDouble(paperStart[key])));
                }

                // Scaled by modelFactor, not ratio, using the last record's DPI. Any other DPI
                // leaves the raw sum in place.
                if (Parser.AreDoublesEqual(dpi, 203, 1e-9))
                {//计算打印长度
                    paperTotals[key] = Convert.ToDouble(paperTotals[key]) / 8 / modelFactor * Math.Pow(10, -6); //引放列印机数据是每8点读取一次的
                }
                else if (Parser.AreDoublesEqual(dpi, 300, 1e-9))
                {
                    paperTotals[key] = Convert.ToDouble(paperTotals[key]) / 11.8f / modelFactor * Math.Pow(10, -6); //300 dpi的读取脈衝每隔11.8個vari
                }
                else if (Parser.AreDoublesEqual(dpi, 600, 1e-9))
                {
                    paperTotals[key] = Convert.ToDouble(paperTotals[key]) / 23.62f / modelFactor * Math.Pow(10, -6); //600 dpi的读取脈衝每隔23.62個vari
                }
            }
            //Ribbon State                  碳带状态
            for (int k = 0; k < ribbonStart.Count; k++)
            {
                var key = (string)ribbonStart.GetKey(k);
                if (!ribbonTotals.Contains(key))
                {//如果統計數據中沒有此列名，則新建此列(ribbonPeak-ribbonStart)
                    ribbonTotals.Add(key, (Convert.ToDouble(ribbonPeak[key]) - Convert.ToDouble(ribbonStart[key])));
                }
                else
                {
                    ribbonTotals[key] = (Convert.ToDouble(ribbonTotals[key]) + (Convert.ToDouble(ribbonPeak[key]) - Convert.ToDouble(ribbonStart[key])));
                }
                if (Parser.AreDoublesEqual(dpi, 203, 1e-9))
                {//计算打印长度
                    ribbonTotals[key] = Convert.ToDouble(ribbonTotals[key]) / 8 / modelFactor * Math.Pow(10, -6); //引放列印机数据是每8点读取一次的
                }
                else if (Parser.AreDoublesEqual(dpi, 300, 1e-9))
                {
                    ribbonTotals[key] = Convert.ToDouble(ribbonTotals[key]) / 11.8f / modelFactor * Math.Pow(10, -6); //300 dpi的读取脈衝每隔11.8個vari
                }
                else if (Parser.AreDoublesEqual(dpi, 600, 1e-9))
                {
                    ribbonTotals[key] = Convert.ToDouble(ribbonTotals[key]) / 23.62f / modelFactor * Math.Pow(10, -6); //600 dpi的读取脈衝每隔23.62個vari
                }
            }
        }
        /// <summary>
        /// Runs the current-channel part of ComputeFull on its own, with the same run, reversal and
        /// scaling rules; the paper and ribbon totals stay empty.
        /// </summary>
        private void ComputeCurrents()
        {
            double dpi = 203;
            // This starts at 203, unlike ComputeFull, but every record overwrites it before it is
            // used.
            double psnDpi = 203;
            double ratio = 1;

            double[] areas = new double[ChannelCount];			//存储电流曲线总面积
            double[] startCurrents = new double[ChannelCount];			//存储电流曲线起始电流
            double[] peakCurrents = new double[ChannelCount];			//存储电流曲线峰值电流
            int[] reversals = new int[ChannelCount];		//存储各头面对应的反转次数

            for (int i = 0; i < ChannelCount; i++)
            {
                areas[i] = 0;
                startCurrents[i] = -1;
                peakCurrents[i] = -1;
                reversals[i] = 0;
            }

            var firstIndex = -1;
            for (int i = 0; i < records.Count; i++)
            {
                if (firstIndex == -1)
                {
                    firstIndex = i;
                }

                dpi = records[i].DPI;
                psnDpi = records[i].PSN_DPI;
                if (psnDpi == 0)
                {
                    ratio = GetModelFactor(records[i].Model);
                }
                else
                {
                    ratio = psnDpi / dpi;
                }

                double[] currents = new double[] { -1, -1, -1, -1, -1 };

                if (Parser.IsNumeric(records[i].Maintenance_Current))
                {
                    currents[0] = Convert.ToDouble(records[i].Maintenance_Current, System.Globalization.CultureInfo.InvariantCulture);
                }

                if (Parser.IsNumeric(records[i].TPH_Current))
                {
                    currents[1] = Convert.ToDouble(records[i].TPH_Current, System.Globalization.CultureInfo.InvariantCulture);
                }

                if (Parser.IsNumeric(records[i].Platen_Current))
                {
                    currents[2] = Convert.ToDouble(records[i].Platen_Current, System.Globalization.CultureInfo.InvariantCulture);
                }

                if (Parser.IsNumeric(records[i].Cutter_Current))
                {
                    currents[4] = Convert.ToDouble(records[i].Cutter_Current, System.Globalization.CultureInfo.InvariantCulture);
                }

                if (Parser.IsNumeric(records[i].Label_Current))
                {
                    currents[3] = Convert.ToDouble(records[i].Label_Current, System.Globalization.CultureInfo.InvariantCulture);
                }

                for (int ch = 0; ch < Consumption.Length; ch++)
                {
                    if (currents[ch] >= 0)
                    {
                        if (startCurrents[ch] == -1)
                        {
                            startCurrents[ch] = currents[ch];
                            peakCurrents[ch] = currents[ch];
                        }
                        if (currents[ch] >= peakCurrents[ch])
                        {
                            peakCurrents[ch] = currents[ch];
                        }
                        else
                        {
                            reversals[ch]++;
                            areas[ch] += peakCurrents[ch] - startCurrents[ch];
                            startCurrents[ch] = currents[ch];
                            peakCurrents[ch] = currents[ch];
                        }
                    }
                }
                // Closes every channel's open run after the last record, as in ComputeFull.
                if (i == records.Count - 1)
                {
                    for (int k = 0; k < Consumption.Length; k++)
                    {
                        areas[k] += peakCurrents[k] - startCurrents[k];
                    }
                }
            }
            startCurrents = null;
            peakCurrents = null;
            Consumption = areas;
            // Only the last record's DPI and ratio apply to the whole sum, even if earlier records
            // differ.
            for (int i = 0; i < Consumption.Length; i++)
            {
                if (!i.Equals((int)ChannelId.Cutter) && !i.Equals((int)ChannelId.Label))
                {
                    if (Parser.AreDoublesEqual(dpi, 203, 1e-9))
                    {
                        Consumption[i] = Consumption[i] / 8 / ratio * Math.Pow(10, -6); //引放列印机数据是每8点读取一次的
                    }
                    else if (Parser.AreDoublesEqual(dpi, 300, 1e-9))
                    {
                        Consumption[i] = Consumption[i] / 11.8f / ratio * Math.Pow(10, -6); //300 dpi的读取脈衝每隔11.8個vari
                    }
                    else if (Parser.AreDoublesEqual(dpi, 600, 1e-9))
                    {
                        Consumption[i] = Consumption[i] / 23.62f / ratio * Math.Pow(10, -6); //600 dpi的读取脈衝每隔23.62個vari
                    }
                }
            }
            ChangeCounts = reversals;
        }
        /// <summary>
        /// Runs the paper and ribbon part of ComputeFull on its own, with two differences. PSN_DPI
        /// is never read, so ratio is always the model factor. Items beginning with a cached prefix
        /// are skipped before parsing.
        /// </summary>
        private void ComputeMedia()
        {
            double dpi = 203;
            double ratio = 1;
            SortedList paperStart = new SortedList();//存储 PaperInfo 的起始值
            SortedList paperPeak = new SortedList();//存储 PaperInfo 的峰值
            SortedList ribbonStart = new SortedList();//存储 RibbonInfo 的起始值
            SortedList ribbonPeak = new SortedList();//存储 RibbonInfo 的峰值
            paperTotals.Clear();	//存储转印段统计
            ribbonTotals.Clear();	//存储碳带统计

            var firstIndex = -1;
            for (int i = 0; i < records.Count; i++)
            {
                if (firstIndex == -1)
                {
                    firstIndex = i;
                }

                dpi = records[i].DPI;
                // ratio is the model factor for every record, so the last record's model decides
                // the final scaling.
                ratio = GetModelFactor(records[i].Model);
                //paper         紙面
                //Ribbon    碳帶
                string[] paperItems = records[i].PaperInfo.Replace(LazyStrings.CachedString72(), LazyStrings.CachedString88()).Split(new string[] { LazyStrings.CachedString88() }, StringSplitOptions.RemoveEmptyEntries); //get the Transfer Area
                string[] ribbonItems = records[i].RibbonInfo.Replace(LazyStrings.CachedString72(), LazyStrings.CachedString88()).Split(new string[] { LazyStrings.CachedString88() }, StringSplitOptions.RemoveEmptyEntries); //get the Label Area
                for (int j = 1; j < paperItems.Length; j++)
                {
                    // The prefix check runs before splitting, so a skipped item is never parsed
                    // and cannot throw.
                    if (paperItems[j].StartsWith(LazyStrings.CachedString1234())) //過濾掉因共通斷電導致清除時的統計數據
                    {
                        continue;
                    }
                    string[] parts = paperItems[j].Split(new char[] { ':' }); //get the Col and Value respectively and divide them into arrays
                    if (!parts[0].Equals(LazyStrings.CachedString45()))
                    {
                        var key = parts[0];         //PaperInfo Column Name (當前PaperInfo中狀態値的列名)
                        var value = Convert.ToDouble(parts[1], System.Globalization.CultureInfo.InvariantCulture);      //PaperInfo Column Count (當前PaperInfo中狀態値的數值)
                        if (!paperStart.Contains(key))
                        {
                            if (i != firstIndex)
                            {
                                paperStart.Add(key, 0.0D);
                                paperPeak.Add(key, value);
                            }
                            else
                            {
                                paperStart.Add(key, value);
                                paperPeak.Add(key, value);
                            }
                        }
                        else
                        {
                            if (value > Convert.ToDouble(paperPeak[key]))
                            {//若PaperInfo當前狀態的計數(value)大於 前一個狀態的計數(PaperInfo_Pre)，則PaperInfo_Pre=value
                                paperPeak[key] = value;
                            }
                            else
                            {//若PaperInfo當前狀態的計數(value)小於前一個狀態(PaperInfo_Pre)時，即是一個週期排紙的結束! 則需要將前一個週期 ((PaperInfo_Pre)-(PaperInfo_Pre_Bef))的狀態直加入 SortedList1中 ("State Column",列名, State Count 計數的累計)
                                if (!paperTotals.Contains(key))
                                {//如果統計數據中沒有此列名，則新建此列(列名 (PaperInfo_Pre)-(PaperInfo_Pre_Bef))
                                    paperTotals.Add(key, (Convert.ToDouble(paperPeak[key]) - Convert.ToDouble(paperStart[key])));
                                }
                                else
                                {
                                    paperTotals[key] = (Convert.ToDouble(paperTotals[key]) + (Convert.ToDouble(paperPeak[key]) - Convert.ToDouble(paperStart[key])));
                                }
                                paperStart[key] = value;
                                paperPeak[key] = value;
                            }
                        }
                    }
                }
                for (int j = 1; j < ribbonItems.Length; j++)
                {
                    // Ribbon items are filtered by the same prefix before parsing.
                    if (ribbonItems[j].StartsWith(LazyStrings.CachedString1234())) //過濾掉因共通斷電導致清除時的統計數據
                    {
                        continue;
                    }
                    string[] parts = ribbonItems[j].Split(new char[] { ':' });      //get the Col and Value respectively and divide them into arrays
                    if (!parts[0].Equals(LazyStrings.CachedString45()))
                    {
                        var key = parts[0];
                        var value = Convert.ToDouble(parts[1], System.Globalization.CultureInfo.InvariantCulture);
                        if (!ribbonStart.Contains(key))                       //如果碳带校验中没有此列名
                        {
                            if (i != firstIndex)
                            {
                                ribbonStart.Add(key, 0.0D);     //如果此行非首列，则设置数据列数值为0
                                ribbonPeak.Add(key, value);             //增加现行值
                            }
                            else
                            {
                                ribbonStart.Add(key, value);          //增加此状态列和计数
                                ribbonPeak.Add(key, value);          //增加现行值
                            }
                        }
                        else
                        {
                            if (value > Convert.ToDouble(ribbonPeak[key]))
                            {
                                ribbonPeak[key] = value;         //若碳带当前状态的计数(value)大于前一个状态的计数(Ribbon_Pre)，则Ribbon_Pre=value
                            }
                            else
                            {
                                if (!ribbonTotals.Contains(key))
                                {//如果统计数据中没有此列名，则新建此列(列名  (Ribbon_Pre)-(Ribbon_Pre_Bef))
                                    ribbonTotals.Add(key, (Convert.ToDouble(ribbonPeak[key]) - Convert.ToDouble(ribbonStart[key])));
                                }
                                else
                                {
                                    ribbonTotals[key] = (Convert.ToDouble(ribbonTotals[key]) + (Convert.ToDouble(ribbonPeak[key]) - Convert.ToDouble(ribbonStart[key])));
                                }
                                ribbonStart[key] = value;
                                ribbonPeak[key] = value;
                            }
                        }
                    }
                }

            }
            //Add remain Data (將剩余數據加入消耗統計)
            //Paper State                    紙面狀態
            for (int k = 0; k < paperStart.Count; k++)
            {
                // As in ComputeFull, keys come from paperStart, which holds every key in
                // paperTotals, so each total is closed and scaled once. Here the divisor uses
                // ratio, which equals the last record's model factor.
                var key = (string)paperStart.GetKey(k);
                if (!paperTotals.Contains(key))
                {//如果統計數據中沒有此列名，則新建此列(paperPeak-paperStart)
                    paperTotals.Add(key, (Convert.ToDouble(paperPeak[key]) - Convert.ToDouble(paperStart[key])));
                }
                else
                {
                    paperTotals[key] = (Convert.ToDouble(paperTotals[key]) + (Convert.ToDouble(paperPeak[key]) - Convert.ToDouble(paperStart[key])));
                }

                // Uses the last record's DPI; any value other than 203, 300 or 600 leaves the sums
                // unscaled.
                if (Parser.AreDoublesEqual(dpi, 203, 1e-9))
                {//计算打印长度
                    paperTotals[key] = Convert.ToDouble(paperTotals[key]) / 8 / ratio * Math.Pow(10, -6); //引放列印机数据是每8点读取一次的
                }
                else if (Parser.AreDoublesEqual(dpi, 300, 1e-9))
                {
                    paperTotals[key] = Convert.ToDouble(paperTotals[key]) / 11.8f / ratio * Math.Pow(10, -6); //300 dpi的读取脈衝每隔11.8個vari
                }
                else if (Parser.AreDoublesEqual(dpi, 600, 1e-9))
                {
                    paperTotals[key] = Convert.ToDouble(paperTotals[key]) / 23.62f / ratio * Math.Pow(10, -6); //600 dpi的读取脈衝每隔23.62個vari
                }
            }
            //Ribbon State                  碳带状态
            for (int k = 0; k < ribbonStart.Count; k++)
            {
                // Ribbon totals are closed and scaled the same way, with the same ratio and DPI.
                var key = (string)ribbonStart.GetKey(k);
                if (!ribbonTotals.Contains(key))
                {//如果統計數據中沒有此列名，則新建此列(ribbonPeak-ribbonStart)
                    ribbonTotals.Add(key, (Convert.ToDouble(ribbonPeak[key]) - Convert.ToDouble(ribbonStart[key])));
                }
                else
                {
                    ribbonTotals[key] = (Convert.ToDouble(ribbonTotals[key]) + (Convert.ToDouble(ribbonPeak[key]) - Convert.ToDouble(ribbonStart[key])));
                }
                if (Parser.AreDoublesEqual(dpi, 203, 1e-9))
                {//计算打印长度
                    ribbonTotals[key] = Convert.ToDouble(ribbonTotals[key]) / 8 / ratio * Math.Pow(10, -6); //引放列印机数据是每8点读取一次的
                }
                else if (Parser.AreDoublesEqual(dpi, 300, 1e-9))
                {
                    ribbonTotals[key] = Convert.ToDouble(ribbonTotals[key]) / 11.8f / ratio * Math.Pow(10, -6); //300 dpi的读取脈衝每隔11.8個vari
                }
                else if (Parser.AreDoublesEqual(dpi, 600, 1e-9))
                {
                    ribbonTotals[key] = Convert.ToDouble(ribbonTotals[key]) / 23.62f / ratio * Math.Pow(10, -6); //600 dpi的读取脈衝每隔23.62個vari
                }
            }
        }

        /// <summary>
        /// Keys come back in the SortedList's sorted order. The array is empty after mode 1 or an
        /// unknown mode.
        /// </summary>
        public string[] GetPaperKeys()
        {
            return paperTotals.GetKeyList().Cast<string>().ToArray();
        }
        public string[] GetRibbonKeys()
        {
            return ribbonTotals.GetKeyList().Cast<string>().ToArray();
        }
        /// <summary>
        /// Returns -1 when the key is absent. A null key makes SortedList.ContainsKey throw
        /// ArgumentNullException.
        /// </summary>
        public double GetPaperTotal(string key)
        {
            return paperTotals.ContainsKey(key) ? Convert.ToDouble(paperTotals[key]) : -1;
        }
        /// <summary>
        /// Same lookup and -1 result as GetPaperTotal, applied to the ribbon totals.
        /// </summary>
        public double GetRibbonTotal(string key)
        {
            return ribbonTotals.ContainsKey(key) ? Convert.ToDouble(ribbonTotals[key]) : -1;
        }
        /// <summary>
        /// model must be non-null, because Trim is called on it. After trimming and replacing two
        /// cached strings, the exact name is looked up: a name in the first list gives 1.5, a name
        /// in the second gives 0.5, and any other name gives 1.
        /// </summary>
        private static double GetModelFactor(string model)
        {
            // Normalizing before the lookup means names that differ only in surrounding whitespace
            // or the two replaced strings get the same factor.
            model = model.Trim().Replace(LazyStrings.CachedString87(), LazyStrings.CachedString45()).Replace(LazyStrings.CachedString88(), LazyStrings.CachedString45());
            string[] largeModels = new string[] { LazyStrings.CachedString1235(), LazyStrings.CachedString1236(), LazyStrings.CachedString1237(), LazyStrings.CachedString1238(), LazyStrings.CachedString1239(), LazyStrings.CachedString1240(), LazyStrings.CachedString1241(), LazyStrings.CachedString1242(), LazyStrings.CachedString1243(), LazyStrings.CachedString1244(), LazyStrings.CachedString1245(), LazyStrings.CachedString1246(), LazyStrings.CachedString1247(), LazyStrings.CachedString1352(), LazyStrings.CachedString1353() };
            string[] smallModels = new string[] { LazyStrings.CachedString1354(), LazyStrings.CachedString1355(), LazyStrings.CachedString1356(), LazyStrings.CachedString1357(), LazyStrings.CachedString1358(), LazyStrings.CachedString1359(), LazyStrings.CachedString1360(), LazyStrings.CachedString1361(), LazyStrings.CachedString1362(), LazyStrings.CachedString1363() };
            // The first list is checked first, so a name appearing in both lists would get 1.5.
            if (largeModels.Contains(model))
            {
                return 1.5;
            }
            else if (smallModels.Contains(model))
            {
                return 0.5;
            }
            else
            {
                // A factor of 1 leaves every division by it unchanged for unlisted models.
                return 1;
            }
        }
    }
    #endregion
}
