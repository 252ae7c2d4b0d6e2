/*
 * Holds two unrelated helpers: an immutable generic pair with value equality, and a static timer
 * that prints the time between successive marks. Pair compares and hashes both elements through
 * their default equality comparers, and formats both element strings through a cached format
 * string. TimedLog keeps the time and label of the previous Mark call in static state, reports the
 * gap since then, and replaces that state on every call.
 */
using Localization;

namespace App.Devices
{
    sealed class Pair<T0, T1>
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T0 first;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T1 second;

        public T0 GetFirst() { return first; }

        public T1 GetSecond() { return second; }

        [System.Diagnostics.DebuggerHidden]
        public Pair(T0 firstValue, T1 secondValue)
        {
            first = firstValue;
            second = secondValue;
        }

        [System.Diagnostics.DebuggerHidden]
        public override bool Equals(object obj)
        {
            Pair<T0, T1> other = obj as Pair<T0, T1>;
            // Reference equality returns true first; an object of another type becomes null
            // through the as cast and compares false.
            return (object)this == (object)other || other != null && System.Collections.Generic.EqualityComparer<T0>.Default.Equals(first, other.first) && System.Collections.Generic.EqualityComparer<T1>.Default.Equals(second, other.second);
        }

        [System.Diagnostics.DebuggerHidden]
        public override int GetHashCode()
        {
            // The first element's hash is folded in before the second's, so swapped values usually
            // hash differently; unchecked lets the multiplications wrap instead of throwing.
            return unchecked((575594221 * -1521134295 + System.Collections.Generic.EqualityComparer<T0>.Default.GetHashCode(first)) * -1521134295 + System.Collections.Generic.EqualityComparer<T1>.Default.GetHashCode(second));
        }

        [System.Diagnostics.DebuggerHidden]
        public override string ToString()
        {
            string format = LazyStrings.CachedString0();
            object[] args = new object[2];
            T0 firstValue = first;
            // A null element becomes a null argument, which string.Format renders as empty text.
            args[0] = (object)firstValue != null ? firstValue.ToString() : null;
            T1 secondValue = second;
            args[1] = (object)secondValue != null ? secondValue.ToString() : null;
            return string.Format((System.IFormatProvider)null, format, args);
        }
    }
}

namespace App.Devices
{
    public static class TimedLog
    {
        private static System.DateTime lastTime;
        private static string lastLabel;

        static TimedLog()
        {
            // Starting the clock here means the first Mark measures from type initialization.
            lastTime = System.DateTime.Now;
            lastLabel = string.Empty;
        }

        public static void Mark()
        {
            Mark(string.Empty);
        }

        public static void Mark(string label)
        {
            System.DateTime now = System.DateTime.Now;
            System.TimeSpan elapsed = now - lastTime;
            double milliseconds = elapsed.TotalMilliseconds;
            System.Console.Write(LazyStrings.CachedString1());
            // Prints both labels, only the previous, only the current, or none when both are
            // empty.
            if (!string.IsNullOrEmpty(lastLabel) && !string.IsNullOrEmpty(label))
            {
                System.Console.Write(LazyStrings.CachedString2() + lastLabel + LazyStrings.CachedString3() + label);
            }
            else if (!string.IsNullOrEmpty(lastLabel))
            {
                System.Console.Write(LazyStrings.CachedString4() + lastLabel);
            }
            else if (!string.IsNullOrEmpty(label))
            {
                System.Console.Write(LazyStrings.CachedString5() + label);
            }
            System.Console.WriteLine(string.Format(LazyStrings.CachedString6(), (object)milliseconds));
            // Updating after printing makes the next call measure from this one, for example marks
            // at 100 ms and 350 ms report 250.
            lastTime = now;
            lastLabel = label;
        }
    }
}
