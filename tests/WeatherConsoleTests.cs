/*
 * Tests the weather console commands as typed lines, each test with a fresh NVRAM folder from
 * WeatherProgram.
 */
using System;
using System.IO;
using Crestron.Logos.SplusObjects;
using Host;
using WeatherServerStub;

namespace Tests
{
    /// <summary>004 (console) in the host's weather program: typed lines that name no signal are console lines.</summary>
    public class WeatherConsoleTests : WeatherProgram
    {

        [Fact]
        public void RestartRestoresDebugAndLogging()
        {
            // The first program stores debug mode 2 and logging in the test's folder; a second
            // start restores them, with mode 2 turning on only the UI debug flag.
            Start().Set("Weather Debug Mode:2", "Weather En Logging:1");
            var r = Start();
            r.Expect("console.EN_LOGGING=1");
            r.Expect("console.EN_DEBUG_UI=1");
            Assert.Equal("0", r.W.Value("console.EN_DEBUG_ENGINE"));
        }

        [Fact]
        public void CommandsAnswer()
        {
            var r = Start().Set("Weather Help", "weather debug mode:1", "Weather En Logging:1", "Weather Get Data", "Weather Status", "Weather Foo");
            r.ExpectText(" Weather Get Data\r\n");
            r.Expect("console.EN_DEBUG_ENGINE=1");
            r.ExpectText("\r\nDebug Mode:1\r\n");
            r.Expect("console.EN_LOGGING=1");
            r.Expect("console.GET_DATA=1");
            r.Expect("engine.ERROR_MESSAGE$=Missing default location id.");
            r.ExpectText("  Error_Status$: Missing default location id.\r\n");
            r.ExpectText("\r\nCommand Not Found!\r\n");
            r.Set("engine.DEFAULT_LOCATIONID$=USNY0996", "Weather Get Data");
            // Substring(21) drops the 21-character prefix engine.LAST_REQUEST$= and TrimEnd drops
            // the line's newline, leaving the time that Status must print.
            string last = r.ExpectText("engine.LAST_REQUEST$=").Substring(21).TrimEnd('\n');
            r.Set("Weather Status");
            r.ExpectText("  Last_Request$: " + last + "\r\n");
        }
    }
}
