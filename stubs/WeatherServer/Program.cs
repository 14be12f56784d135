// Stand-in for the weather server that the weather data engine (part 002) fetches its data from.
// That server is not to be had; this one answers the engine's two HTTP/1.1 requests on 127.0.0.1,
// building each reply from the request and the locations in weather.xml:
//   GET /200904-01/{partner}/Weather/Report/{LocationId}  -> <Cities><City ...>current, 48 hours, 10 days, alerts</City></Cities>
//   GET /200904-01/{partner}/Locations/Cities/{lat}/{lon} -> <Cities><City ... /></Cities> of the nearest location
// Any other request, or an unknown location, gets 404 Not Found.
// Run: dotnet run --project stubs/WeatherServer -- PORT [DATAFILE]; in-process: WeatherServer.Start(0), then Port and Stop().
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;

namespace WeatherServerStub
{
    public sealed class WeatherServer
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        // Day to day change of the temperatures, added to the location's HiTempF and LoTempF.
        static readonly int[] Swing = { 0, 2, -1, -4, -2, 1, 3, 5, 2, 0 };
        static readonly string[] Points = "N NNE NE ENE E ESE SE SSE S SSW SW WSW W WNW NW NNW".Split(' ');

        readonly TcpListener listener;
        readonly XElement[] locations;
        volatile bool stopped;

        /// <summary>The port the server listens on (the free port picked when Start was given 0).</summary>
        public int Port { get; }

        /// <summary>weather.xml beside the program (copied to the output of projects referencing this one).</summary>
        public static string DefaultDataFile => Path.Combine(AppContext.BaseDirectory, "weather.xml");

        WeatherServer(int port, string dataFile)
        {
            locations = XDocument.Load(dataFile).Root.Elements("Location").ToArray();
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        /// <summary>Listens on 127.0.0.1:port (0 picks a free port) and answers in the background until Stop.</summary>
        public static WeatherServer Start(int port, string dataFile = null)
        {
            var server = new WeatherServer(port, dataFile ?? DefaultDataFile);
            new Thread(server.AcceptLoop) { IsBackground = true }.Start();
            return server;
        }

        /// <summary>Stops listening; connections still open get no further answers.</summary>
        public void Stop()
        {
            stopped = true;
            listener.Stop();
        }

        public static void Main(string[] args)
        {
            if (args.Length < 1 || !int.TryParse(args[0], out int port))
            {
                Console.WriteLine("usage: WeatherServer PORT [DATAFILE]");
                return;
            }
            WeatherServer server = Start(port, args.Length > 1 ? args[1] : null);
            Console.WriteLine("Stand-in weather server listening on 127.0.0.1:" + server.Port);
            Thread.Sleep(Timeout.Infinite);
        }

        void AcceptLoop()
        {
            while (true)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (Exception) { return; }   // stopped
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        // Answers the requests on one connection until the client closes it or is idle for 15 s.
        // The engine asks for Keep-Alive and closes the connection itself once it has gathered the
        // reply; it parses only after its socket is closed, so the server leaves the closing to it.
        void Serve(TcpClient client)
        {
            using (client)
            {
                NetworkStream stream = client.GetStream();
                stream.ReadTimeout = 15000;
                var received = new StringBuilder();
                var chunk = new byte[4096];
                try
                {
                    while (true)
                    {
                        int end;
                        while ((end = received.ToString().IndexOf("\r\n\r\n", StringComparison.Ordinal)) < 0)
                        {
                            int n = stream.Read(chunk, 0, chunk.Length);
                            if (n == 0 || received.Length > 16384) return;
                            received.Append(Encoding.Latin1.GetString(chunk, 0, n));
                        }
                        if (stopped) return;
                        string head = received.ToString(0, end);
                        received.Remove(0, end + 4);
                        bool close = Regex.IsMatch(head, @"^Connection:\s*close", RegexOptions.IgnoreCase | RegexOptions.Multiline);
                        byte[] reply = Reply(head.Split("\r\n")[0], close);
                        stream.Write(reply, 0, reply.Length);
                        if (close) return;
                    }
                }
                catch (IOException) { }   // idle timeout or connection dropped
            }
        }

        byte[] Reply(string requestLine, bool close)
        {
            Match report = Regex.Match(requestLine, @"^GET /200904-01/[^/ ]+/Weather/Report/([^/ ]+) HTTP/1\.1$");
            Match cities = Regex.Match(requestLine, @"^GET /200904-01/[^/ ]+/Locations/Cities/([^/ ]+)/([^/ ]+) HTTP/1\.1$");
            XElement location = null;
            if (report.Success)
                location = locations.FirstOrDefault(l => (string)l.Element("City").Attribute("Id") == report.Groups[1].Value);
            else if (cities.Success && double.TryParse(cities.Groups[1].Value, NumberStyles.Float, Inv, out double lat)
                && double.TryParse(cities.Groups[2].Value, NumberStyles.Float, Inv, out double lon))
                location = locations.OrderBy(l => Distance(l.Element("City"), lat, lon)).FirstOrDefault();

            string status = "200 OK", body;
            // The error body keeps the Cities root, whose end tag the engine gathers up to.
            if (location == null) { status = "404 Not Found"; body = "<Cities><Error>No such location or request</Error></Cities>"; }
            else if (report.Success) body = Report(location, DateTime.UtcNow);
            else body = "<Cities>" + CityTag(location, DateTime.UtcNow, " />") + "</Cities>";
            Console.WriteLine(requestLine + " -> " + status);
            string head = "HTTP/1.1 " + status + "\r\nContent-Type: text/xml\r\nContent-Length: " + Encoding.UTF8.GetByteCount(body)
                + "\r\nConnection: " + (close ? "close" : "Keep-Alive") + "\r\n\r\n";
            return Encoding.UTF8.GetBytes(head + body);
        }

        static double Distance(XElement city, double lat, double lon)
        {
            double dLon = Math.Abs((double)city.Attribute("Longitude") - lon);
            if (dLon > 180) dLon = 360 - dLon;
            dLon *= Math.Cos(lat * Math.PI / 180);
            double dLat = (double)city.Attribute("Latitude") - lat;
            return dLat * dLat + dLon * dLon;
        }

        static string CityTag(XElement location, DateTime now, string end)
        {
            string dst = Zone(location).IsDaylightSavingTime(now) ? "True" : "False";
            return "<City" + string.Concat(location.Element("City").Attributes().Select(a =>
                Attr(a.Name.LocalName, a.Name == "IsDaylightSavings" ? dst : a.Value))) + end;
        }

        static string Report(XElement location, DateTime now)
        {
            TimeZoneInfo zone = Zone(location);
            XElement current = location.Element("CurrentObservation");
            XElement[] skies = location.Elements("Sky").ToArray();
            int hiTemp = (int)location.Attribute("HiTempF"), loTemp = (int)location.Attribute("LoTempF"), uvMax = (int)location.Attribute("UvIdx");
            int humidity = (int)current.Attribute("RelHumidity"), wind = (int)current.Attribute("WndSpdMph"), direction = (int)current.Attribute("WndDirDegr");
            int dewSpread = (int)current.Attribute("TempF") - (int)current.Attribute("DewPtF");
            DateTime today = TimeZoneInfo.ConvertTimeFromUtc(now, zone).Date;
            DateTime hour0 = new DateTime(now.Year, now.Month, now.Day, now.Hour, 0, 0, DateTimeKind.Utc);

            var sb = new StringBuilder("<Cities>");
            sb.Append(CityTag(location, now, ">")).Append("\r\n");
            sb.Append("<CurrentObservation").Append(Attr("ReportTime", Gmt(now)))
              .Append(string.Concat(current.Attributes().Select(a => Attr(a.Name.LocalName, a.Value)))).Append(" />\r\n");

            sb.Append("<HourlyForecast>\r\n");
            for (int i = 1; i <= 48; i++)
            {
                DateTime utc = hour0.AddHours(i), local = TimeZoneInfo.ConvertTimeFromUtc(utc, zone);
                int day = (local.Date - today).Days;
                XElement sky = skies[day % skies.Length];
                double warmth = Math.Cos((local.Hour - 15) * Math.PI / 12);   // 1 at 3 PM, -1 at 3 AM
                int hi = hiTemp + Swing[day % 10], lo = loTemp + Swing[day % 10];
                int temp = (int)Math.Round((hi + lo) / 2.0 + (hi - lo) / 2.0 * warmth);
                int speed = Math.Max(0, wind + i % 5 - 2), degrees = (direction + 7 * i) % 360;
                int uv = local.Hour >= 7 && local.Hour <= 17 ? (int)Math.Round(uvMax * Math.Sin((local.Hour - 6) * Math.PI / 12)) : 0;
                int precip = Math.Clamp((int)sky.Attribute("PrecipChance") + i % 3 * 5 - 5, 0, 100);
                sb.Append("<Hour").Append(Attr("HourNum", i)).Append(Attr("ReportTime", Gmt(utc))).Append(Attr("DayOfWeek", local.DayOfWeek))
                  .Append(Attr("ValidDateLocal", local.ToString("M/d/yyyy h:mm tt", Inv))).Append(Attr("TempF", temp))
                  .Append(Attr("IconCode", sky.Attribute("Icon").Value)).Append(Attr("SkyShort", sky.Attribute("Short").Value))
                  .Append(Attr("SkyMedium", sky.Attribute("Medium").Value)).Append(Attr("PrecipChance", precip))
                  .Append(Attr("SnowChance", Math.Min(precip, (int)sky.Attribute("SnowChance"))))
                  .Append(Attr("RelHumidity", Math.Clamp(humidity - (int)Math.Round(10 * warmth), 0, 100)))
                  .Append(Attr("WndSpdMph", speed)).Append(Attr("WndDirDegr", degrees)).Append(Attr("WndDirCardinal", Cardinal(degrees)))
                  .Append(Attr("HeatIdxF", HeatIndex(temp, humidity))).Append(Attr("WndChillF", WindChill(temp, speed)))
                  .Append(Attr("Visibility", current.Attribute("Visibility").Value)).Append(Attr("DewPtF", temp - dewSpread))
                  .Append(Attr("UvIdx", uv)).Append(Attr("UvDescr", UvText(uv))).Append(" />\r\n");
            }
            sb.Append("</HourlyForecast>\r\n");

            sb.Append("<DailyForecast>\r\n");
            for (int d = 1; d <= 10; d++)
            {
                XElement sky = skies[(d - 1) % skies.Length];
                int hi = hiTemp + Swing[d - 1], lo = loTemp + Swing[d - 1];
                int speed = Math.Max(0, wind + d % 3 - 1), degrees = (direction + 25 * d) % 360;
                string cardinal = Cardinal(degrees), dayText = sky.Attribute("Day").Value, nightText = sky.Attribute("Night").Value;
                sb.Append("<Day").Append(Attr("DayNum", d)).Append(Attr("ValidDateLocal", today.AddDays(d - 1).ToString("M/d/yyyy", Inv) + " 7:00 AM"))
                  .Append(Attr("HiTempF", hi)).Append(Attr("LoTempF", lo)).Append(Attr("ShortPhrase", sky.Attribute("Short").Value))
                  .Append(Attr("PhraseDay", dayText + " High " + hi + "F. Winds " + cardinal + " at " + speed + " mph."))
                  .Append(Attr("PhraseDayC", dayText + " High " + Celsius(hi) + "C. Winds " + cardinal + " at " + Math.Round(speed * 1.609) + " km/h."))
                  .Append(Attr("PhraseNight", nightText + " Low " + lo + "F."))
                  .Append(Attr("PhraseNightC", nightText + " Low " + Celsius(lo) + "C."))
                  .Append(Attr("IconCode", sky.Attribute("Icon").Value)).Append(Attr("SkyText", sky.Attribute("Medium").Value))
                  .Append(Attr("PrecipChance", sky.Attribute("PrecipChance").Value)).Append(Attr("SnowChance", sky.Attribute("SnowChance").Value))
                  .Append(Attr("RelHumidity", humidity)).Append(Attr("WndSpdMph", speed)).Append(Attr("WndDirDegr", degrees))
                  .Append(Attr("WndDirCardinal", cardinal)).Append(Attr("UvIdx", uvMax)).Append(Attr("UvDescr", UvText(uvMax)))
                  .Append(Attr("Sunrise", location.Attribute("Sunrise").Value)).Append(Attr("Sunset", location.Attribute("Sunset").Value)).Append(" />\r\n");
            }
            sb.Append("</DailyForecast>\r\n");

            XElement[] alerts = location.Elements("Alert").ToArray();
            if (alerts.Length == 0)
                sb.Append("<WeatherAlerts />\r\n");
            else
            {
                sb.Append("<WeatherAlerts>\r\n");
                DateTime start = TimeZoneInfo.ConvertTimeFromUtc(hour0, zone);
                foreach (XElement alert in alerts)
                    sb.Append("<Alert").Append(string.Concat(alert.Attributes().Where(a => a.Name != "Hours").Select(a => Attr(a.Name.LocalName, a.Value))))
                      .Append(Attr("StartTime", start.ToString("M/d/yyyy HH:mm", Inv)))
                      .Append(Attr("EndTime", start.AddHours((int)alert.Attribute("Hours")).ToString("M/d/yyyy HH:mm", Inv))).Append(" />\r\n");
                sb.Append("</WeatherAlerts>\r\n");
            }
            return sb.Append("</City></Cities>").ToString();
        }

        // The location's time zone; where the system lacks it, the fixed City TimeZone ("-5", "5.30").
        static TimeZoneInfo Zone(XElement location)
        {
            try { return TimeZoneInfo.FindSystemTimeZoneById((string)location.Attribute("Zone")); }
            catch (Exception)
            {
                string text = (string)location.Element("City").Attribute("TimeZone");
                string[] parts = text.TrimStart('-').Split('.');
                TimeSpan offset = new TimeSpan(int.Parse(parts[0]), parts.Length > 1 ? int.Parse(parts[1]) : 0, 0);
                return TimeZoneInfo.CreateCustomTimeZone(text, text.StartsWith("-") ? -offset : offset, text, text);
            }
        }

        // One attribute; the engine reads a value up to the next quote and a tag up to the next '>'.
        static string Attr(string name, object value) =>
            " " + name + "=\"" + Convert.ToString(value, Inv).Replace("\"", "").Replace(">", "").Replace("<", "") + "\"";

        static string Gmt(DateTime utc) => utc.ToString("M/d/yyyy h:mm:ss tt", Inv);

        static string Cardinal(int degrees) => Points[(int)Math.Round(degrees / 22.5) % 16];

        static int Celsius(int f) => (int)Math.Round((f - 32) * 5 / 9.0);

        static int WindChill(int t, int v) =>
            t <= 50 && v >= 3 ? (int)Math.Round(35.74 + 0.6215 * t - 35.75 * Math.Pow(v, 0.16) + 0.4275 * t * Math.Pow(v, 0.16)) : t;

        static int HeatIndex(int t, int rh) => t >= 80 ? (int)Math.Round(0.5 * (t + 61 + (t - 68) * 1.2 + rh * 0.094)) : t;

        static string UvText(int uv) => uv <= 2 ? "Low" : uv <= 5 ? "Moderate" : uv <= 7 ? "High" : uv <= 10 ? "Very High" : "Extreme";
    }
}
