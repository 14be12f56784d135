/*
 * Tests drive the weather UI processor through `Run`, setting inputs by name and checking the
 * output lines it records. `Panel` starts a panel with five hourly and five daily fields.
 * `Fetched` has the engine load the default location and waits for the data feedback. Most tests
 * then read the number that ends the ui's request ids and build the exact `DataRequest` text they
 * expect with it. Expected day labels are worked out from New York's current date, so the checks
 * follow the calendar.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Crestron.Logos.SplusObjects;
using Host;
using WeatherServerStub;

namespace Tests
{
    /// <summary>003 (ui) in the host's weather program, joined to the engine and the stand-in weather server.</summary>
    public class WeatherPanelTests : WeatherProgram
    {

        /// <summary>
        /// Five fields per page set the ranges the tests expect: hours 1–5 on the first hourly
        /// page, then 6–10 after `FIELDS_NEXT`.
        /// </summary>
        static Run Panel() => Start().Set("ui.HOUR_FIELD_QTY=5", "ui.DAY_FIELD_QTY=5");
        /// <summary>A panel whose engine has fetched New York.</summary>
        static Run Fetched(params string[] first)
        {
            // `Set` applies its arguments in order, so the caller's inputs (units, regions, a
            // menu) take effect before the engine is asked for data.
            var r = Panel().Set(first).Set("engine.DEFAULT_LOCATIONID$=USNY0996", "engine.GET_DEFAULT_WEATHER_DATA=1");
            // Waiting for this feedback makes sure the first requests have been sent before a test
            // reads the id suffix from them.
            r.Expect("ui.HAVE_DEFAULT_WEATHER_DATA_FB=1");
            return r;
        }
        /// <summary>The number the ui ends its request ids with.</summary>
        static string Suffix(Run r) => Regex.Match(r.ExpectText("</RequestID>"), @"<RequestID>\w+?_[A-Za-z]+(\d+)</RequestID>").Groups[1].Value;
        /// <summary>
        /// The match is on the exact text, so the attribute order, quoting and the closing " /&gt;"
        /// must be the same as the ui's. For example, `Request("HM_Hourly" + s, …)` gives the
        /// hourly-menu request.
        /// </summary>
        static string Request(string id, string rest) => "ui.DATA_REQUEST_OUT$=<DataRequest><RequestID>" + id + "</RequestID><Request LocationID=\"USNY0996\" " + rest + " /></DataRequest>";
        /// <summary>New York's date, days on from today, as the panel labels it ("Mon 12-14").</summary>
        static string Day(int days)
        {
            // The date is taken after converting to New York time, so a test run late in the UTC
            // day still expects New York's calendar day.
            DateTime d = TimeZoneInfo.ConvertTime(DateTime.UtcNow, TimeZoneInfo.FindSystemTimeZoneById("America/New_York")).Date.AddDays(days);
            // The invariant culture keeps "ddd" as English day names on any machine. Tests that
            // need only the weekday take its first three characters.
            return d.ToString("ddd MM-dd", CultureInfo.InvariantCulture);
        }

        [Fact]
        public void StartUpMarksNvramAndKeepsTheDefaultLocationOverARestart()
        {
            // The module saves its non-volatile values to this file, one "NAME=value" per line.
            string file = Path.Combine(SplusObject.NvramFolder, "CrestronModuleClass_CRESTRON_WEATHER_UI_PROCESSOR_V1_0_2.ui.txt");
            Panel().Set("engine.DEFAULT_LOCATIONID$=USNY0996");
            // The reset marker and the default location must appear on consecutive lines, in this
            // order.
            Assert.Contains("G_SNVRAMRESET=NVRAMRst123\nG_SDEFAULTLOCATIONID=USNY0996", File.ReadAllText(file));
            // The second start does not set a location, so the later check passes only if the
            // value saved before the restart was kept.
            Panel();
            Assert.Contains("G_SDEFAULTLOCATIONID=USNY0996", File.ReadAllText(file));
        }

        [Fact]
        public void GlobalMessagesBecomeRequests()
        {
            var r = Fetched();
            string s = Suffix(r);
            r.Expect(Request("Def_Location" + s, "Type=\"Location\" ParamList=\"3,4,6\""));
            r.Expect(Request("Def_Hourly" + s, "Type=\"Hourly\" StartHour=\"1\" EndHour=\"1\" ParamList=\"19\""));
            r.Expect(Request("CM_Current" + s, "Type=\"Current\" ParamList=\"1,2,4,5,6,7,11,12,15,16,17\""));
            r.Expect(Request("CM_Daily" + s, "Type=\"Daily\" StartDay=\"1\" EndDay=\"1\" ParamList=\"2,3,5,6,9,15,16\""));
            r.Expect(Request("CD_Image" + s, "Type=\"Image\" Reg1=\"\" Reg2=\"\" ParamList=\"\""));
        }

        [Fact]
        public void MenuButtonsRequestTheirData()
        {
            var r = Fetched();
            string s = Suffix(r);
            // Each press-and-release pair sends one page's requests. The daily menu is left
            // pressed, so its field labels are what the last check sees.
            r.Set("ui.MENU_HOURLY_MAIN=1", "ui.MENU_HOURLY_MAIN=0", "ui.MENU_TOMORROW_MAIN=1", "ui.MENU_TOMORROW_MAIN=0", "ui.MENU_TOMORROW_DETAILS=1", "ui.MENU_TOMORROW_DETAILS=0", "ui.MENU_DAILY_MAIN=1");
            r.Expect(Request("HM_Hourly" + s, "Type=\"Hourly\" StartHour=\"1\" EndHour=\"5\" ParamList=\"2,3,4,7,19\""));
            r.Expect(Request("TM_Daily" + s, "Type=\"Daily\" StartDay=\"2\" EndDay=\"2\" ParamList=\"1,2,3,5,6,7,8,9\""));
            r.Expect(Request("TD_Daily" + s, "Type=\"Daily\" StartDay=\"2\" EndDay=\"2\" ParamList=\"11,12,14,15,16\""));
            r.Expect(Request("DM_Hourly" + s, "Type=\"Hourly\" StartHour=\"1\" EndHour=\"1\" ParamList=\"19\""));
            // The daily page starts at tomorrow (day 2) and spans five fields, so field 1 is
            // labelled with today + 1.
            r.Expect(Request("DM_Daily" + s, "Type=\"Daily\" StartDay=\"2\" EndDay=\"6\" ParamList=\"1,2,3,7,9\""));
            r.Expect("ui.FIELD_LABEL_1$[1]=" + Day(1).Substring(0, 3));
        }

        [Fact]
        public void NextAndPrevPageTheFields()
        {
            // Choosing the hourly menu before the data arrives means that page's request goes out
            // with the first fetch.
            var r = Fetched("ui.MENU_HOURLY_MAIN=1");
            string s = Suffix(r);
            r.Set("ui.FIELDS_NEXT=1");
            r.Expect(Request("HM_Hourly" + s, "Type=\"Hourly\" StartHour=\"6\" EndHour=\"10\" ParamList=\"2,3,4,7,19\""));
            // `Clear` drops the outputs seen so far, so the next checks match only the requests
            // made after it.
            r.Clear();
            // `FIELDS_NEXT` is dropped to 0 and raised again, so the daily menu gets a fresh press
            // for its second page.
            r.Set("ui.FIELDS_PREV=1", "ui.MENU_HOURLY_MAIN=0", "ui.MENU_DAILY_MAIN=1", "ui.FIELDS_NEXT=0", "ui.FIELDS_NEXT=1");
            r.Expect(Request("HM_Hourly" + s, "Type=\"Hourly\" StartHour=\"1\" EndHour=\"5\" ParamList=\"2,3,4,7,19\""));
            // The second daily page stops at day 10, so only four fields are used. Field 4 is day
            // 10, which is today + 9, and field 5 is turned off.
            r.Expect(Request("DM_Daily" + s, "Type=\"Daily\" StartDay=\"7\" EndDay=\"10\" ParamList=\"1,2,3,7,9\""));
            r.Expect("ui.FIELD_LABEL_1$[4]=" + Day(9).Substring(0, 3));
            r.Expect("ui.FIELD_ENABLE[5]=0");
        }

        [Fact]
        public void SelectingAFieldShowsItsDetails()
        {
            var r = Fetched("ui.MENU_DAILY_MAIN=1");
            r.Expect("ui.FIELD_ENABLE[5]=1");
            r.Set("ui.FIELD_SELECTED=3");
            // On the first daily page field 3 is day 4 (days 2–6), so the details request and the
            // label use today + 3.
            r.ExpectText("<RequestID>DD_Daily" + Suffix(r) + "</RequestID><Request LocationID=\"USNY0996\" Type=\"Daily\" StartDay=\"4\" EndDay=\"4\"");
            r.Expect("ui.UI_LABEL$=" + Day(3));
            r.Expect("ui.SHOW_DETAILS_PAGE=0");
            // `Has` is used because the earlier `Expect` on hiding the page has already passed
            // over this later output.
            Assert.True(r.Has("ui.SHOW_DETAILS_PAGE=1"));
            r.Expect("ui.UI_DAYLABEL$=Day");
        }

        [Fact]
        public void ResponsesFillTheOutputsInTheChosenUnits()
        {
            // Units format 1 gives Celsius and kph. The region inputs choose the map images whose
            // URLs are checked below.
            var r = Fetched("ui.UNITS_FORMAT=1", "ui.RADAR_SEVERE_REGION=3", "ui.SAT_CURRENT_FRONTS_REGION=5");
            r.Expect("ui.DEFAULT_NAMECOMBINED$=New York, NY, US");
            r.Expect("ui.CURRENT_TEMPERATURE$=2° C");
            r.Expect("ui.CURRENT_WIND$=From WNW at 19 kph");
            r.Expect("ui.DEFAULT_ICONMODE=14");
            r.Expect("ui.CURRENT_DAYLABEL$=Day");
            r.Expect("ui.IMAGE_RADAR_URL$=http://services.intellicast.com/200904-01/YOUR_APP_ID/Image/Radar/Radar2009.13L/SectorName/r11?image=.bmp");
            r.Set("ui.MENU_HOURLY_MAIN=1");
            r.Expect("ui.FIELD_PRECIP_LABEL$[5]=Precip.");
            r.ExpectText("ui.FIELD_TEMPERATURE$[5]=");
        }

        /// <summary>New York's low of 31° F is -0.56° C, which rounds away from zero to -1.</summary>
        [Fact]
        public void CelsiusJustBelowZeroKeepsItsSign()
        {
            Fetched("ui.UNITS_FORMAT=1").Expect("ui.CURRENT_TEMPERATUREL$=-1°");
        }

        /// <summary>The weekend page counts from today's weekday, which the "Def" hourly reply gives.</summary>
        [Fact]
        public void WeekendCountsFromTodaysWeekday()
        {
            // The global message is sent straight to the ui without the engine, so no location is
            // set and later requests carry an empty `LocationID`.
            var r = Panel().Set("ui.GLOBAL_MESSAGE_IN$=<Global>EngineHasData</Global>", "ui.MENU_TOMORROW_MAIN=1", "ui.MENU_TOMORROW_MAIN=0");
            // This reply gives today's weekday, which the weekend page counts from.
            r.Set("ui.DATA_RESPONSE_IN$=<DataResponse><RequestID>Def_Hourly" + Suffix(r) + "</RequestID><LocationID>USNY0996</LocationID><HourlyForecast><Hour HourNum=\"1\" P19=\"Wednesday\" /></HourlyForecast></DataResponse>");
            r.Set("ui.MENU_WEEKEND_MAIN=1");
            // Counted from Wednesday as day 1, Friday is day 3 and Sunday day 5.
            r.ExpectText("<RequestID>WM_Daily" + Suffix(r) + "</RequestID><Request LocationID=\"\" Type=\"Daily\" StartDay=\"3\" EndDay=\"5\"");
            r.Expect("ui.WEEKEND_SHOW_FRI_SAT_SUN=1");
        }

        /// <summary>From a Saturday, day 8 of the second daily page is a Saturday again (6 + 6 + 1 = 13 folds to 6).</summary>
        [Fact]
        public void SecondDailyPageNamesItsDays()
        {
            var r = Panel().Set("ui.GLOBAL_MESSAGE_IN$=<Global>EngineHasData</Global>", "ui.MENU_DAILY_MAIN=1", "ui.FIELDS_NEXT=1");
            string s = Suffix(r), head = "ui.DATA_RESPONSE_IN$=<DataResponse><RequestID>DM_";
            r.Set(head + "Hourly" + s + "</RequestID><LocationID>USNY0996</LocationID><HourlyForecast><Hour HourNum=\"1\" P19=\"Saturday\" /></HourlyForecast></DataResponse>");
            // Only days 7 and 8 are answered. The checked labels match the weekday count from
            // Saturday: day 7 gives 6 + 6 = 12, which folds to 5, Fri.
            r.Set(head + "Daily" + s + "</RequestID><LocationID>USNY0996</LocationID><DailyForecast><Day DayNum=\"7\" P1=\"12/18/2026\" /><Day DayNum=\"8\" P1=\"12/19/2026\" /></DailyForecast></DataResponse>");
            r.Expect("ui.FIELD_LABEL_1$[1]=Fri");
            r.Expect("ui.FIELD_LABEL_1$[2]=Sat");
        }

        [Fact]
        public void HourlyDetailsShowTheSky()
        {
            var r = Fetched("ui.MENU_HOURLY_MAIN=1");
            r.Expect("ui.FIELD_ENABLE[5]=1");
            r.Set("ui.FIELD_SELECTED=2");
            r.Expect("ui.SHOW_DETAILS_PAGE=0");
            // Only the start of the sky text is checked, since it comes from the live reply.
            Assert.Matches(@"^ui\.UI_SKY\$=\w", r.ExpectText("ui.UI_SKY$="));
        }
    }
}
