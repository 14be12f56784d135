/*
 * Tests the weather engine against a weather server on loopback. A default location id, typed or
 * found from latitude and longitude, triggers a fetch whose results appear as analog outputs and
 * global XML messages. Requests on DATA_REQUEST_IN$ are answered as XML on DATA_RESPONSE_OUT$, and
 * ExpectResponse joins the response pieces because one reply may span several printed lines. Other
 * tests cover fetch timing, failed and non-200 connections, a missing id, a report time without
 * seconds and metric units.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Crestron.Logos.SplusObjects;
using Host;
using WeatherServerStub;

namespace Tests
{
    /// <summary>002 (engine) in the host's weather program, fetching from the stand-in weather server.</summary>
    public class WeatherEngineTests : WeatherProgram
    {

        /// <summary>Waits until the DATA_RESPONSE_OUT$ pieces, joined, hold the text.</summary>
        static string ExpectResponse(Run r, string text)
        {
            var sw = Stopwatch.StartNew();
            string all;
            // l[26..^1] drops the 26-character prefix engine.DATA_RESPONSE_OUT$= and the line's
            // trailing newline before the pieces are joined in print order.
            while (!(all = string.Concat(r.Lines.Where(l => l.StartsWith("engine.DATA_RESPONSE_OUT$=")).Select(l => l[26..^1]))).Contains(text))
            {
                if (sw.ElapsedMilliseconds > 10000) Assert.Fail("no response " + text + " in:\n" + all);
                Thread.Sleep(20);
            }
            return all;
        }

        [Fact]
        public void FetchesOnPushAndEveryThirtyClockMinutes()
        {
            var r = Start().Set("engine.DEFAULT_LOCATIONID$=USNY0996", "engine.GET_DEFAULT_WEATHER_DATA=1");
            r.Expect("engine.HAVE_DEFAULT_WEATHER_DATA=1");
            r.Expect("engine.GLOBAL_MESSAGE_OUT$=<Global>EngineHasData</Global>");
            r.Expect("engine.GLOBAL_MESSAGE_OUT$=<Global><Message LocationID=\"USNY0996\" Type=\"LocationUpdated\" /></Global>");
            r.Expect("engine.GLOBAL_MESSAGE_OUT$=<Global><Message LocationID=\"USNY0996\" Type=\"CurrentUpdated\" /></Global>");
            r.Expect("engine.MODULE_STATUS=0");
            Assert.True(r.Has("engine.CURRENT_TEMP=36") && r.Has("engine.CURRENT_RELHUMIDITY=70") && r.Has("engine.CURRENT_WINDGUST=21"));
            // The stamp is two digits, two digits and a four-digit year, then a time with hours,
            // minutes and seconds.
            Assert.Matches(@"^engine\.LAST_REQUEST\$=\d\d/\d\d/\d{4} \d\d:\d\d:\d\d\n$", r.ExpectText("engine.LAST_REQUEST$="));
            // the ID change fetches once more 5 s on; then the clock alone
            r.Clear();
            r.ExpectText("engine.LAST_REQUEST$=");
            r.Expect("engine.MODULE_STATUS=0");
            r.Clear();
            // The clock minute is pulsed 32 times, past the thirty minutes the test name gives,
            // before a new request is expected.
            for (int i = 0; i < 32; i++) r.Set("engine.CLOCK_1MIN=1", "engine.CLOCK_1MIN=0");
            r.ExpectText("engine.LAST_REQUEST$=");
        }

        [Fact]
        public void SettingTheIdAnnouncesAndFetchesIt()
        {
            var r = Start().Set("engine.DEFAULT_LOCATIONID$=USIL0225");
            r.Expect("engine.GLOBAL_MESSAGE_OUT$=<Global><Message LocationID=\"USIL0225\" Type=\"DefaultID\" /></Global>");
            // No push is typed; setting the id alone fetches, and 24 is the current temperature at
            // that id.
            r.Expect("engine.CURRENT_TEMP=24");
        }

        [Fact]
        public void LatitudeAndLongitudeFindTheNearestId()
        {
            var r = Start().Set("engine.DEFAULT_LOCATION_LATITUDE$=51.5072", "engine.DEFAULT_LOCATION_LONGITUDE$=-0.1276");
            r.Expect("engine.GLOBAL_MESSAGE_OUT$=<Global><Message LocationID=\"UKXX0085\" Type=\"DefaultID\" /></Global>");
            r.Expect("engine.GLOBAL_MESSAGE_OUT$=<Global><Message LocationID=\"UKXX0085\" Type=\"CurrentUpdated\" /></Global>");
        }

        [Fact]
        public void DataRequestsAreAnswered()
        {
            var r = Start().Set("engine.DEFAULT_LOCATIONID$=USNY0996", "engine.GET_DEFAULT_WEATHER_DATA=1");
            r.Expect("engine.HAVE_DEFAULT_WEATHER_DATA=1");
            // Each request leaves LocationID empty so the default is used; each type string ends
            // in the quote that closes Type, and ParamList limits which P attributes come back.
            string[] types = { "DefaultLocation\"", "Location\" ParamList=\"3,4\"", "Current\" ParamList=\"2,4\"", "Hourly\" StartHour=\"1\" EndHour=\"2\" ParamList=\"15\"",
                "Daily\" StartDay=\"1\" EndDay=\"1\" ParamList=\"2,3\"", "Alert\"", "Image\" Reg1=\"3\" Reg2=\"4\"" };
            for (int i = 0; i < types.Length; i++)
                r.Set("engine.DATA_REQUEST_IN$=<DataRequest><RequestID>T" + i + "</RequestID><Request LocationID=\"\" Type=\"" + types[i] + " /></DataRequest>");
            string head = "</RequestID><LocationID>USNY0996</LocationID>";
            // DefaultLocation answers with an empty LocationID element.
            ExpectResponse(r, "<DataResponse><RequestID>T0</RequestID><LocationID></LocationID></DataResponse>");
            ExpectResponse(r, "T1" + head + "<City P3=\"New York\" P4=\"NY\" /></DataResponse>");
            ExpectResponse(r, "T2" + head + "<CurrentObservation P2=\"36\" P4=\"70\" /></DataResponse>");
            ExpectResponse(r, "T3" + head + "<HourlyForecast><Hour HourNum=\"1\" P15=\"4\" /><Hour HourNum=\"2\" P15=\"4\" /></HourlyForecast></DataResponse>");
            ExpectResponse(r, "T4" + head + "<DailyForecast><Day DayNum=\"1\" P2=\"41\" P3=\"31\" /></DailyForecast></DataResponse>");
            // Both alerts arrive in the one T5 response, found by two separate searches.
            ExpectResponse(r, "T5" + head + "<WeatherAlerts><Alert StateAbbr=\"NY\" Type=\"Winter Weather Advisory\"");
            ExpectResponse(r, "Type=\"Wind Advisory\"");
            ExpectResponse(r, "T6" + head + "<Image><Sector  P1=\"ncusa\" P2=\"r11\" P3=\"r11\" P4=\"ncusa\" /></Image></DataResponse>");
        }

        [Fact]
        public void FullHourlyReplyComesWhole()
        {
            var r = Start().Set("engine.DEFAULT_LOCATIONID$=USNY0996", "engine.GET_DEFAULT_WEATHER_DATA=1");
            r.Expect("engine.HAVE_DEFAULT_WEATHER_DATA=1");
            // no range and no ParamList: hours 1 to 48 with all 18 attributes (UV Low all along), above 10000 characters
            r.Set("engine.DATA_REQUEST_IN$=<DataRequest><RequestID>F</RequestID><Request LocationID=\"\" Type=\"Hourly\" /></DataRequest>");
            string all = ExpectResponse(r, "P18=\"Low\" /></HourlyForecast></DataResponse>");
            // The pattern fixes hour 48 as the last row and P18 as its last attribute.
            Assert.Matches("<Hour HourNum=\"48\" P1=[^>]* P18=\"Low\" /></HourlyForecast></DataResponse>", all);
        }

        [Fact]
        public void ReportTimeWithoutSecondsKeepsItsMinutes()
        {
            // a server whose GMT report time has the hour:minute AM/PM layout
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            string reply = "HTTP/1.1 200 OK\r\n\r\n<Cities><City Id=\"USNY0996\" Name=\"New York\" TimeZone=\"-5\"><CurrentObservation ReportTime=\"12/13/2026 6:22 PM\" TempF=\"36\" /></City></Cities>";
            // The listener thread reads only the request line and answers every connection with
            // the same reply; as a background thread it does not keep the test process alive.
            new Thread(() => { while (true) { var s = listener.AcceptTcpClient().GetStream(); new StreamReader(s).ReadLine(); s.Write(Encoding.ASCII.GetBytes(reply)); } }) { IsBackground = true }.Start();
            var r = Start(((IPEndPoint)listener.LocalEndpoint).Port).Set("engine.DEFAULT_LOCATIONID$=USNY0996", "engine.GET_DEFAULT_WEATHER_DATA=1");
            r.Expect("engine.HAVE_DEFAULT_WEATHER_DATA=1");
            r.Set("engine.DATA_REQUEST_IN$=<DataRequest><RequestID>R</RequestID><Request LocationID=\"\" Type=\"Current\" ParamList=\"1\" /></DataRequest>");
            // 6:22 PM is 18:22 GMT; with TimeZone -5 that becomes 13:22, shown as 1:22 PM with its
            // minutes kept.
            ExpectResponse(r, "<CurrentObservation P1=\"12/13/2026 1:22 PM\" />");
        }

        [Fact]
        public void NoServerIsReported()
        {
            var gone = WeatherServer.Start(0);
            // Starting and stopping a server yields a port it has just released.
            gone.Stop();
            var r = Start(gone.Port).Set("engine.DEFAULT_LOCATIONID$=USNY0996", "engine.GET_DEFAULT_WEATHER_DATA=1");
            r.Expect("engine.MODULE_STATUS$=Connecting ...");
            r.Expect("engine.ERROR_MESSAGE$=Connection failed.");
            r.Expect("engine.MODULE_STATUS=0");
        }

        [Fact]
        public void ReplyOtherThan200IsReported()
        {
            // The id XXXX0000 is expected to draw a reply other than 200, after which the data
            // flag never turns on.
            var r = Start().Set("engine.DEFAULT_LOCATIONID$=XXXX0000", "engine.GET_DEFAULT_WEATHER_DATA=1");
            r.Expect("engine.ERROR_MESSAGE$=Invalid HTTP response.");
            r.Expect("engine.MODULE_STATUS=0");
            Assert.False(r.Has("engine.HAVE_DEFAULT_WEATHER_DATA=1"));
        }

        [Fact]
        public void MissingLocationIsReported()
        {
            // Without DEFAULT_LOCATIONID$, the push reports the missing id.
            Start().Set("engine.GET_DEFAULT_WEATHER_DATA=1").Expect("engine.ERROR_MESSAGE$=Missing default location id.");
        }

        [Fact]
        public void UnitsFormatOneConvertsToMetric()
        {
            var r = Start().Set("engine.UNITS_FORMAT=1", "engine.DEFAULT_LOCATIONID$=USIL0225", "engine.GET_DEFAULT_WEATHER_DATA=1");
            r.Expect("engine.HAVE_DEFAULT_WEATHER_DATA=1");
            // 24 F is -4 C, 14 F -10 C, 11 F (wind chill and feels like) -12 C (as 16-bit analogs); 15 mph 24 km/h, 25 mph 40 km/h
            Assert.True(r.Has("engine.CURRENT_TEMP=65532") && r.Has("engine.CURRENT_DEWPOINT=65526") && r.Has("engine.CURRENT_WINDCHILL=65524"));
            Assert.True(r.Has("engine.CURRENT_FEELSLIKE=65524"));
            Assert.True(r.Has("engine.CURRENT_WINDSPEED=24") && r.Has("engine.CURRENT_WINDGUST=40"));
            r.Set("engine.DATA_REQUEST_IN$=<DataRequest><RequestID>U</RequestID><Request LocationID=\"\" Type=\"Daily\" StartDay=\"1\" EndDay=\"1\" ParamList=\"6\" /></DataRequest>");
            // Daily forecast text is converted too, so the low appears as -8C.
            ExpectResponse(r, "<Day DayNum=\"1\" P6=\"Partly cloudy. Low -8C.\" />");
        }
    }
}
