/*
 * Extension methods that look up rows in a DataTable by a SortedList of column-name/value pairs,
 * where every pair must match. CheckExist builds a DataTable.Select filter and reports whether any
 * row matches, while FindRow filters rows in memory and returns the first match. Both give false
 * or null on empty pairs, and also on any exception after printing it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Data;

namespace VELSANIX.Dataset
{
    public static class DatasetTools
    {
        public static bool CheckExist(this DataTable tb, string v, SortedList keyPairs)
        {
            try
            {
                if (keyPairs.Count == 0)
                    return false;

                var query = "";
                for (int row = 0; row < keyPairs.Count; row++)
                {
                    // Pairs are joined in key order, e.g. {A:1, B:"x"} gives "[A] = 1 and [B] = 'x'".
                    var value = keyPairs.GetByIndex(row);
                    // Column names sit in brackets, so backslashes and closing brackets are
                    // escaped. String values are quoted with inner quotes doubled, e.g. O'Neil
                    // becomes 'O''Neil'. Other values use ToString, so that text must parse as
                    // filter syntax.
                    query += "[" + keyPairs.GetKey(row).ToString().Replace("\\", "\\\\").Replace("]", "\\]") + "] = "
                        + (value is string ? "'" + ((string)value).Replace("'", "''") + "'" : value.ToString());
                    if (row != keyPairs.Count - 1) query += " and ";
                }
                return tb.Select(query).Any();
            }

            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                Console.WriteLine(ex.StackTrace);
                return false;
            }
        }
        public static DataRow FindRow(this DataTable tb, SortedList keyPairs)
        {
            try
            {

                if (keyPairs.Count == 0) return null;
                var query = tb.AsEnumerable();
                if (query.Any() == false)
                    return null;

                for (int i = 0; i < keyPairs.Count; i++)
                {
                    string Key = keyPairs.GetKey(i).ToString();
                    Object Value = keyPairs.GetByIndex(i);

                    // Equals also compares the boxed type, so an int value never matches a long
                    // cell. An unknown column throws, and the method then returns null.
                    var tmp = query.Where(r => r[Key].Equals(Value));
                    if (tmp.Any())
                        query = tmp;
                    else
                        return null;
                }
                return query.Any() ? query.First() : null;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                Console.WriteLine(ex.StackTrace);
                return null;
            }
        }
    }
}
