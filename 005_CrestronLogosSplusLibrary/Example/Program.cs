// The library's example: reads typed calls such as `Find "b" "abc"` or `ItoHex 255` from stdin and
// prints what Functions returns. Arguments: "text" (C# escapes), numbers (0x.. for hex), enum names,
// "path" for a FILE_INFO, or names of objects made once here: client, server, udp (sockets, on
// 127.0.0.1 only), out (a digital output), module, args, error, ints, grid, strs (arrays), null.
// A ref string takes no argument: a fresh one is printed after the call; a ref array is printed too.
// Sockets print their status changes and what they receive.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;

namespace Example
{
    /// <summary>
    /// Owner module for every library object made here; its one digital output is what the name
    /// "out" stands for.
    /// </summary>
    public class Module : SplusObject
    {
        public readonly DigitalOutput Out;
        public Module() : base("example", "1", CrestronStringEncoding.eEncodingASCII) { Out = new DigitalOutput(1, this); }
    }

    public static class Program
    {
        /// <summary>
        /// Must stay above names: static fields start in the order they are written, and the
        /// objects in names are built with this module.
        /// </summary>
        static readonly Module module = new Module();
        static readonly Dictionary<string, object> names = new()
        {
            ["client"] = new SplusTcpClient(65535, module), ["server"] = new SplusTcpServer(65535, module),
            ["udp"] = new SplusUdpSocket(65535, module), ["out"] = module.Out, ["module"] = module,
            ["args"] = new SignalEventArgs(null, 3), ["error"] = new SimplPlusException("example error", 7),
            ["ints"] = new ushort[6], ["grid"] = new ushort[3, 4], ["null"] = null,
            ["strs"] = Enumerable.Range(0, 4).Select(i => new CrestronString(10, module)).ToArray(),
        };

        public static void Main()
        {
            // Prints each output change of the module; the cast expects the sender to be a
            // DigitalOutput.
            module.Output += s => Console.WriteLine("out=" + ((DigitalOutput)s).Value);
            foreach (string n in new[] { "client", "server", "udp" })
            {
                var s = (SocketInfo)names[n];
                s.OnSocketStatus.Add(new SocketHandlerWrapper(a => { Console.WriteLine(n + " status " + ((SocketEventInfo)a).SocketStatus); return null; }, false));
                // Remove is given the buffer's whole length, so each receive prints everything the
                // buffer held, escaped by Show.
                s.OnSocketReceive.Add(new SocketHandlerWrapper(a => { Console.WriteLine(n + " received " + Show(s.SocketRxBuf.Remove(s.SocketRxBuf.Len()))); return null; }, false));
            }
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                // A quoted token becomes a leading " and its unescaped text, with no closing
                // quote; Convert uses that mark to tell text from names and numbers. `Find "b"
                // "abc"` gives Find, "b and "abc, and a quoted "client" stays text rather than the
                // socket.
                var tokens = Regex.Matches(line, "\"((?:[^\"\\\\]|\\\\.)*)\"|\\S+").Select(m => m.Groups[1].Success ? "\"" + Regex.Unescape(m.Groups[1].Value) : m.Value).ToList();
                if (tokens.Count > 0) Console.WriteLine(Call(tokens[0], tokens.Skip(1).ToList()));
            }
        }

        /// <summary>Calls the first Functions overload that takes the arguments, signed ones first.</summary>
        static string Call(string name, List<string> tokens)
        {
            // Overloads with fewer uint parameters are tried first, then in declaration order.
            // ItoHex 255 fits an int and a uint overload, and the int one wins.
            foreach (var g in typeof(Functions).GetMethods().Where(m => m.Name == name && m.IsStatic)
                .OrderBy(m => m.GetParameters().Count(p => p.ParameterType == typeof(uint))).ThenBy(m => m.MetadataToken))
            {
                var m = g;
                if (m.IsGenericMethodDefinition)
                {
                    // T is the element type of the first array argument of the parameter's rank.
                    var a = m.GetParameters().Zip(tokens, (p, t) => (p: Plain(p.ParameterType), o: names.GetValueOrDefault(t) as Array))
                        .FirstOrDefault(x => x.p.IsArray && x.o != null && x.o.Rank == x.p.GetArrayRank()).o;
                    // No array argument of the right rank, so T can't be inferred and this
                    // overload is skipped.
                    if (a == null) continue;
                    // `ints` is a ushort[], so T becomes ushort; `grid` matches only a
                    // two-dimensional parameter.
                    m = m.MakeGenericMethod(a.GetType().GetElementType());
                }
                var ps = m.GetParameters();
                var args = new object[ps.Length];
                // Holds the token index each parameter came from, or -1, so ref results can be
                // saved under that token's name.
                var from = new int[ps.Length];
                int k = 0;
                foreach (var p in ps)
                {
                    Type t = Plain(p.ParameterType);
                    from[p.Position] = -1;
                    // A ref string gets a fresh value here and uses up no token.
                    if (p.ParameterType.IsByRef && t == typeof(CrestronString)) args[p.Position] = new CrestronString(256, module);
                    else if (p.ParameterType.IsByRef && t == typeof(string)) args[p.Position] = "";
                    else if (k < tokens.Count && Convert(tokens[k], t, out args[p.Position])) from[p.Position] = k++;
                    else { k = -1; break; }
                }
                // Rejects an overload that failed a token (k is -1) or left tokens over. With
                // `ItoHex 255 1`, a one-parameter overload stops at k=1, so the next overload is
                // tried.
                if (k != tokens.Count) continue;
                object r;
                // Only exceptions thrown inside the called function are caught, and they are shown
                // as the line's result.
                try { r = m.Invoke(null, args); }
                catch (TargetInvocationException e) { return "exception " + e.InnerException.GetType().Name + ": " + e.InnerException.Message; }
                string s = m.ReturnType == typeof(void) ? "= ok" : "= " + Show(r);
                foreach (var p in ps.Where(p => p.ParameterType.IsByRef))
                {
                    if (from[p.Position] >= 0) names[tokens[from[p.Position]]] = args[p.Position];
                    // A ref argument that used no token is listed under its parameter name.
                    s += "\n" + (from[p.Position] >= 0 ? tokens[from[p.Position]] : p.Name) + " = " + Show(args[p.Position]);
                }
                return s;
            }
            // Reached when every overload was skipped.
            return "no Functions." + name + " taking " + string.Join(" ", tokens);
        }

        /// <summary>
        /// Removes the by-ref wrapper, so a ref ushort[] is compared as ushort[].
        /// </summary>
        static Type Plain(Type t) => t.IsByRef ? t.GetElementType() : t;

        static bool Convert(string token, Type t, out object v)
        {
            v = null;
            // A known name wins over every other reading of the token. The object must fit the
            // parameter type.
            if (names.TryGetValue(token, out object o)) { v = o; return o == null ? !t.IsValueType : t.IsInstanceOfType(o); }
            if (token.StartsWith("\""))
            {
                string s = token.Substring(1);
                if (t == typeof(string)) v = s;
                else if (t == typeof(CrestronString)) v = new CrestronString(s);
                else if (typeof(StringInput).IsAssignableFrom(t)) { var b = new BufferInput(0, 65535, module); b.UpdateValue(s); v = b; }
                else if (t == typeof(FILE_INFO) && (File.Exists(s) || Directory.Exists(s))) v = Info(s);
                // False when the parameter takes no text, or when the FILE_INFO path doesn't
                // exist, so the next overload is tried.
                return v != null;
            }
            // Enum.TryParse also accepts a number such as "3".
            if (t.IsEnum) return Enum.TryParse(t, token, out v);
            bool hex = token.StartsWith("0x");
            // Only primitive types get here. The token is read as a long first, then narrowed.
            if (!t.IsPrimitive || !long.TryParse(hex ? token.Substring(2) : token, hex ? NumberStyles.HexNumber : NumberStyles.Integer, null, out long n)) return false;
            // Narrowing checks the range. 70000 or -1 for a ushort parameter throws
            // OverflowException, which gives false.
            try { v = System.Convert.ChangeType(n, t); return true; } catch (OverflowException) { return false; }
        }

        /// <summary>A file's directory entry as the processor fills a FILE_INFO: time and date packed as in FAT.</summary>
        static FILE_INFO Info(string path)
        {
            // A directory is checked first and gets size 0.
            FileSystemInfo f = Directory.Exists(path) ? new DirectoryInfo(path) : new FileInfo(path);
            DateTime t = f.LastWriteTime;
            return new FILE_INFO
            {
                Name = f.Name, iAttributes = (ushort)f.Attributes, lSize = f is FileInfo fi ? fi.Length : 0,
                iTime = (ushort)(t.Hour << 11 | t.Minute << 5 | t.Second / 2), iDate = (ushort)((t.Year - 1980) << 9 | t.Month << 5 | t.Day),
            };
        }

        /// <summary>
        /// Text is quoted and escaped, so CR and LF show and each result stays on one line. Arrays
        /// are shown element by element, and `grid` comes out as one flat list of 12 values in row
        /// order.
        /// </summary>
        static string Show(object r) => r switch
        {
            null => "null",
            CrestronString or string => "\"" + r.ToString().Replace("\\", "\\\\").Replace("\r", "\\r").Replace("\n", "\\n").Replace("\"", "\\\"") + "\"",
            Array a => "[" + string.Join(", ", a.Cast<object>().Select(Show)) + "]",
            _ => r.ToString(),
        };
    }
}
