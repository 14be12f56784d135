// Stand-in for the control processor's runtime library (not to be had): the string type of the
// modules, with a capacity and 1-based positions, as its callers in 001-006 use it.
using System;
using System.Text;
using System.Threading;

namespace Crestron.Logos.SplusObjects
{
    public enum CrestronStringEncoding { eEncodingASCII, eEncodingUTF16, eEncodingANSI }

    public class CrestronString
    {
        public StringBuilder Value = new StringBuilder();
        public int MaxCapacity { get; set; }
        public SplusObject Owner;
        public CrestronStringEncoding StringEncoding { get; set; }

        public CrestronString(CrestronStringEncoding encoding, int capacity, SplusObject owner)
        {
            StringEncoding = encoding; MaxCapacity = capacity; Owner = owner;
        }
        public CrestronString(string value, CrestronStringEncoding encoding, int capacity) : this(encoding, capacity, null) { Set(value); }
        public CrestronString(char c) : this(c.ToString()) { }
        public CrestronString(string value) : this(value ?? "", CrestronStringEncoding.eEncodingASCII, Math.Max((value ?? "").Length, 65535)) { }
        public CrestronString(int capacity, SplusObject owner) : this(owner == null ? CrestronStringEncoding.eEncodingASCII : owner.InheritedStringEncoding, capacity, owner) { }
        public CrestronString(string value, SplusObject owner) : this(value ?? "") { Owner = owner; }

        public static implicit operator CrestronString(string s) => new CrestronString(s);

        public override string ToString() { lock (Value) return Value.ToString(); }
        public int GetCapacity() => MaxCapacity;

        /// <summary>Sets the text, cut to the capacity, then tells whoever watches this signal.</summary>
        protected void Set(string s)
        {
            s ??= "";
            lock (Value)
            {
                Value.Clear();
                Value.Append(s.Length > MaxCapacity ? s.Substring(0, MaxCapacity) : s);
                Monitor.PulseAll(Value);
                // a Gather woken by this counts as running from now on, so WaitIdle cannot slip in before it runs
                for (; sleepers > 0; sleepers--, woken++) Scheduler.Resume();
            }
        }
        int sleepers, woken;
        public virtual void UpdateValue(string s) => Set(s);
        public void UpdateValue(CrestronString s) => UpdateValue(s?.ToString());
        public virtual void SendValueToLogic() { }
        public void ClearBuffer() => Set("");

        public static CrestronString operator +(CrestronString a, CrestronString b) => new CrestronString(a?.ToString() + b?.ToString());
        public static CrestronString operator +(CrestronString a, string b) => new CrestronString(a?.ToString() + b);
        public static CrestronString operator +(string a, CrestronString b) => new CrestronString(a + b?.ToString());
        public static bool operator ==(CrestronString a, CrestronString b) => a?.ToString() == b?.ToString();
        public static bool operator !=(CrestronString a, CrestronString b) => !(a == b);
        public static bool operator ==(CrestronString a, string b) => a?.ToString() == b;
        public static bool operator !=(CrestronString a, string b) => !(a == b);
        public static bool operator ==(string a, CrestronString b) => a == b?.ToString();
        public static bool operator !=(string a, CrestronString b) => !(a == b);
        public override bool Equals(object o) => o is CrestronString || o is string ? ToString() == o.ToString() : false;
        public override int GetHashCode() => ToString().GetHashCode();

        CrestronString Make(string s) => new CrestronString(s, Owner);
        public int Len() => ToString().Length;
        public int Length() => Len();

        /// <summary>1-based position of match at or after start, 0 when absent.</summary>
        public int Find(string match, int start) => Find(match, start, StringComparison.Ordinal);
        public int FindNoCase(string match, int start) => Find(match, start, StringComparison.OrdinalIgnoreCase);
        int Find(string match, int start, StringComparison cmp)
        {
            string s = ToString();
            if (string.IsNullOrEmpty(match) || start < 1 || start > s.Length) return 0;
            return s.IndexOf(match, start - 1, cmp) + 1;
        }
        public int ReverseFind(string match) => ReverseFind(match, Len(), StringComparison.Ordinal);
        public int ReverseFind(string match, int start) => ReverseFind(match, start, StringComparison.Ordinal);
        public int ReverseFindNoCase(string match) => ReverseFind(match, Len(), StringComparison.OrdinalIgnoreCase);
        public int ReverseFindNoCase(string match, int start) => ReverseFind(match, start, StringComparison.OrdinalIgnoreCase);
        /// <summary>1-based position of the last match that starts at or before start, 0 when absent.</summary>
        int ReverseFind(string match, int start, StringComparison cmp)
        {
            string s = ToString();
            if (string.IsNullOrEmpty(match) || start < 1 || s.Length == 0) return 0;
            return s.LastIndexOf(match, Math.Min(start, s.Length) - 1, cmp) + 1;
        }

        /// <summary>Removes the first character and returns its code; 65535 when empty.</summary>
        public ushort GetC()
        {
            lock (Value)
            {
                if (Value.Length == 0) return 65535;
                char c = Value[0];
                Value.Remove(0, 1);
                return c;
            }
        }

        // A negative count is a 16-bit count past the end: the whole string.
        public CrestronString Left(int n) { string s = ToString(); return Make(n < 0 || n >= s.Length ? s : s.Substring(0, n)); }
        public CrestronString Right(int n) { string s = ToString(); return Make(n < 0 || n >= s.Length ? s : s.Substring(s.Length - n)); }
        public CrestronString Mid(int start, int n)
        {
            string s = ToString();
            if (start < 1) start = 1;
            if (start > s.Length) return Make("");
            string rest = s.Substring(start - 1);
            return Make(n < 0 || n >= rest.Length ? rest : rest.Substring(0, n));
        }
        public CrestronString Lower() => Make(ToString().ToLowerInvariant());
        public CrestronString Upper() => Make(ToString().ToUpperInvariant());

        /// <summary>Cuts n characters from the left and returns them.</summary>
        public CrestronString Remove(int n)
        {
            lock (Value)
            {
                n = n < 0 ? 0 : Math.Min(n, Value.Length);
                string r = Value.ToString(0, n);
                Value.Remove(0, n);
                return Make(r);
            }
        }
        /// <summary>Cuts the text up to and including the first match at or after start and returns it; "" when absent.</summary>
        public CrestronString Remove(string match, int start)
        {
            lock (Value)
            {
                int p = Find(match, start);
                return p == 0 ? Make("") : Remove(p - 1 + match.Length);
            }
        }

        public CrestronString ToASCII() => new CrestronString(ToString(), CrestronStringEncoding.eEncodingASCII, MaxCapacity) { Owner = Owner };
        public CrestronString ToUTF16() => new CrestronString(ToString(), CrestronStringEncoding.eEncodingUTF16, MaxCapacity) { Owner = Owner };

        /// <summary>Waits (hundredths of a second; -2 forever, -1 not at all) until test finds its end in the text, then cuts and returns it.</summary>
        internal CrestronString Gather(Func<string, int> test, int timeout)
        {
            DateTime until = timeout >= 0 ? DateTime.UtcNow.AddMilliseconds(timeout * 10.0) : DateTime.MaxValue;
            SplusObject module = null;
            bool waiting = false;
            CrestronString r;
            lock (Value)
            {
                int end;
                while ((end = test(Value.ToString())) <= 0)
                {
                    TimeSpan left = until - DateTime.UtcNow;
                    if (timeout == -1 || left <= TimeSpan.Zero) break;
                    if (!waiting) { module = SplusObject.Leave(); waiting = true; }
                    Scheduler.Suspend();
                    sleepers++;
                    Monitor.Wait(Value, timeout == -2 ? Timeout.InfiniteTimeSpan : left);
                    if (woken > 0) woken--; else { sleepers--; Scheduler.Resume(); }
                }
                r = end > 0 ? Remove(end) : Make("");
            }
            module?.Enter(module.Ticket());
            return r;
        }
    }
}
