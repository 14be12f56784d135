namespace CrestronModule_CRESTRON_WEATHER_UI_PROCESSOR_V1_0_2
{
    using System;
    using System.Linq;

    using Crestron.Logos.SplusObjects;
    using Crestron.Logos.SplusLibrary;

    public partial class CrestronModuleClass_CRESTRON_WEATHER_UI_PROCESSOR_V1_0_2 : SplusObject
    {

        // Global constants
        #region Main() Initialization

        private const ushort DEFAULT_FIELDS_START_INDEX = 1;
        /// <summary>
        /// These values are stored in G_ILASTMAINMENUSELECTION to detect a change of menu. They
        /// must stay distinct from one another. Hourly and daily rely on them to decide whether to
        /// reset paging.
        /// </summary>
        private const ushort MAIN_MENU_HOURLY = 2;
        private const ushort MAIN_MENU_TOMORROW = 3;
        private const ushort MAIN_MENU_WEEKEND = 4;
        private const ushort MAIN_MENU_DAILY = 5;

        /// <summary>
        /// The next six values are arguments to MENUTRIGGERREQUEST, not menu ids. The first picks
        /// forecast or info, and the second picks the simple or detailed/text variant. Their
        /// repeated 0 and 1 values belong to different argument positions.
        /// </summary>
        private const ushort MAIN_MENU_FORECAST = 0;
        private const ushort MAIN_MENU_INFO = 1;
        private const ushort MAIN_MENU_INFO_SIMPLE = 0;
        private const ushort MAIN_MENU_INFO_DETAILED = 1;
        private const ushort SIMPLE_FORECAST = 0;
        private const ushort TEXT_FORECAST = 1;

        #endregion

        // Private Methods
        #region File Utilities - Private Methods

        /// <summary>
        /// ProcessGlobalMessage
        /// 
        /// Processes a broadcast message from the engine.
        /// </summary>
        private void PROCESSGLOBALMESSAGE(SplusExecutionContext __context__)
        {
            // Each broadcast is matched against one message type in the order below. Because the
            // branches are else-if, only the first match runs. The LocationID is extracted before
            // the type is tested, and the default and location branches use it.
            CrestronString SSEARCHPATTERN;
            CrestronString SLOCATIONID;
            CrestronString STEMPSTRING;
            STEMPSTRING = new CrestronString(InheritedStringEncoding, 10, this);
            SSEARCHPATTERN = new CrestronString(InheritedStringEncoding, 50, this);
            SLOCATIONID = new CrestronString(InheritedStringEncoding, 255, this);
            SLOCATIONID.UpdateValue("");
            ushort ItemLength = 0;
            ushort ItemStart = 0;
            ushort ItemEnd = 0;
            CrestronString SSEVEREFRONTID;
            SSEVEREFRONTID = new CrestronString(InheritedStringEncoding, 2, this);

            // add trace message if in debug mode
            if (Functions.TestForTrue(DEBUG.Value))
            {
                // add trace message
                Trace("\r\n*** ProcessGlobalMessage ***\r\n", new object[] { });
            }

            // set SSEARCHPATTERN
            SSEARCHPATTERN.UpdateValue("LocationID=\"");

            // get the length of SSEARCHPATTERN
            ItemLength = (ushort)Functions.Length(SSEARCHPATTERN);
            // get the start of SSEARCHPATTERN
            ItemStart = (ushort)(Functions.Find(SSEARCHPATTERN, G_SDATA1) + ItemLength);
            // get the end tag
            ItemEnd = (ushort)(Functions.Find("\"", G_SDATA1, ItemStart));

            // test for an action and extract the LocationID
            if (Functions.TestForTrue(Functions.BoolToInt(Functions.TestForTrue(Functions.BoolToInt((ItemStart > ItemLength))) && Functions.TestForTrue(Functions.BoolToInt((ItemEnd > 0))))))
            {
                // test for which condition we are processing
                if (Functions.TestForTrue(Functions.BoolToInt((ItemEnd - ItemStart > 0))))
                // set slocationID
                {
                    // Functions.Find returns a 1-based position, or 0 when the pattern is absent,
                    // and ItemStart already has the pattern length added. When "LocationID=\"" is
                    // missing, ItemStart equals ItemLength, so the test above requires ItemStart >
                    // ItemLength before trusting the value. For example, a 12-character pattern
                    // found at position 5 gives ItemStart 17. A closing quote at 25 then extracts
                    // the 8 characters from 17 to 24. An empty value ("") gives ItemEnd ==
                    // ItemStart and leaves SLOCATIONID empty.
                    SLOCATIONID.UpdateValue(Functions.Mid(G_SDATA1, ItemStart, ItemEnd - ItemStart));
                }
            }

            // Later branches read the id from STEMPSTRING, which is sized for 10 characters, while
            // SLOCATIONID is sized for 255.
            STEMPSTRING.UpdateValue(SLOCATIONID);

            // test for location id string in incoming broadcast
            if (Functions.TestForTrue(DEBUG.Value)) {
                // add trace message
                Trace("  LocationID:{0}\r\n", STEMPSTRING);
            }

            // The Util Engine is ready to Process requests. After the engine starts this string is received.
            if (Functions.TestForTrue(Functions.Find("EngineHasData", G_SDATA1)))
            {
                // add trace message 
                if (Functions.TestForTrue(DEBUG.Value))
                {
                    // add trace message
                    Trace("  Engine has data.\r\n", new object[] { });
                }

                // set engine Ready
                G_BENGINEREADY = 1;
            }

            // default location id was changed by user profile
            else if (Functions.TestForTrue(Functions.Find("Type=\"DefaultID\"", G_SDATA1)))
            {

                // add trace message 
                if (Functions.TestForTrue(DEBUG.Value))
                {
                    // add trace message
                    Trace("  Default id updated. Setting new default id.\r\n", new object[] { });
                }

                // set the default id
                _SplusNVRAM.G_SDEFAULTLOCATIONID.UpdateValue(STEMPSTRING);
                // set the current location id
                G_SCURRENTLOCATIONID.UpdateValue(STEMPSTRING);
            }

            // location was updated by the user (addition or deletion). Note this can update multiple locations at once.
            else if (Functions.TestForTrue(Functions.Find("Type=\"LocationUpdated\"", G_SDATA1)))
            {

                // add trace message 
                if (Functions.TestForTrue(DEBUG.Value))
                {
                    // add trace message
                    Trace("  Location updated.\r\n", new object[] { });
                }

                // get field names for location update
                SENDREQUEST(__context__, 2, STEMPSTRING, (CrestronString)"Def", (CrestronString)"", (CrestronString)"", (CrestronString)"3,4,6");

            }

            // current weather parameters updated
            else if (Functions.TestForTrue(Functions.Find("Type=\"CurrentUpdated\"", G_SDATA1)))
            {

                // add trace message 
                if (Functions.TestForTrue(DEBUG.Value))
                {
                    // add trace message
                    Trace("  Current updated.\r\n", new object[] { });
                }

                ////////////////////////////////////////
                // process all weather graphics
                ////////////////////////////////////////

                // get today's conditions
                SENDREQUEST(__context__, 4, STEMPSTRING, (CrestronString)"Def", (CrestronString)"1", (CrestronString)"1", 
                    (CrestronString)"19");

                // get today's weather pattern
                SENDREQUEST(__context__, 3, G_SCURRENTLOCATIONID, (CrestronString)"CM", (CrestronString)"", (CrestronString)"",
                    (CrestronString)"1,2,4,5,6,7,11,12,15,16,17");

                // get tonight's weather pattern
                SENDREQUEST(__context__, 5, G_SCURRENTLOCATIONID, (CrestronString)"CM", (CrestronString)"1", (CrestronString)"1",
                    (CrestronString)"2,3,5,6,9,15,16");

                // weather graphic map regions
                // set sSevereFrontId
                if (Functions.TestForTrue(Functions.BoolToInt((RADAR_SEVERE_REGION.UshortValue > 0))))
                {
                    // SSEVEREFRONTID stays empty when the region input is 0. In that case the
                    // graphics request is sent with an empty region argument rather than "0". Its
                    // two-character size fits region numbers up to 99.
                    SSEVEREFRONTID.UpdateValue(Functions.ItoA(RADAR_SEVERE_REGION.UshortValue));
                }

                // This follows the same rule as the severe region: an empty string is sent when
                // SAT_CURRENT_FRONTS_REGION is 0.
                CrestronString sCurrentFrontsId;
                sCurrentFrontsId = new CrestronString(InheritedStringEncoding, 2, this);
                // set sCurrentFrontsId
                if (Functions.TestForTrue(Functions.BoolToInt((SAT_CURRENT_FRONTS_REGION.UshortValue > 0))))
                {
                    sCurrentFrontsId.UpdateValue(Functions.ItoA(SAT_CURRENT_FRONTS_REGION.UshortValue));
                }

                // process graphics
                SENDREQUEST(__context__, 7, G_SCURRENTLOCATIONID, (CrestronString)"CD",
                    SSEVEREFRONTID, sCurrentFrontsId, (CrestronString)"");

                ////////////////////////////////////////
                // populate screen fields
                ////////////////////////////////////////
                // test for main menu selection
                if (Functions.TestForTrue(Functions.BoolToInt(
                    Functions.TestForTrue(Functions.BoolToInt(
                    Functions.TestForTrue(Functions.BoolToInt(
                    Functions.TestForTrue(MENU_HOURLY_MAIN.Value) || Functions.TestForTrue(MENU_TOMORROW_MAIN.Value)))
                    || Functions.TestForTrue(MENU_WEEKEND_MAIN.Value)))
                    || Functions.TestForTrue(MENU_DAILY_MAIN.Value))))
                {
                    // trigger request for more info on main menu
                    MENUTRIGGERREQUEST(__context__, MAIN_MENU_INFO, MAIN_MENU_INFO_SIMPLE);
                }
                // test for secondary menu selection
                else if (Functions.TestForTrue(Functions.BoolToInt(
                    Functions.TestForTrue(Functions.BoolToInt(
                    Functions.TestForTrue(Functions.BoolToInt(
                    Functions.TestForTrue(MENU_HOURLY_DETAILS.Value) || Functions.TestForTrue(MENU_TOMORROW_DETAILS.Value)))
                    || Functions.TestForTrue(MENU_WEEKEND_DETAILS.Value)))
                    || Functions.TestForTrue(MENU_DAILY_DETAILS.Value))))
                {
                    // trigger request for more info on details menu
                    MENUTRIGGERREQUEST(__context__, MAIN_MENU_INFO, MAIN_MENU_INFO_DETAILED);
                }
            }

            // hourly data updated (note this is an update triggered by a diff in conditions)
            else if (Functions.TestForTrue(Functions.Find("Type=\"HourlyUpdated\"", G_SDATA1)))
            {

                // add trace message 
                if (Functions.TestForTrue(DEBUG.Value))
                {
                    // add trace message
                    Trace("  Hourly updated.\r\n", new object[] { });
                }

                ////////////////////////////////////////
                // populate screen fields
                ////////////////////////////////////////
                // test if on hourly menu
                if (Functions.TestForTrue(MENU_HOURLY_MAIN.Value))
                {
                    // Hourly data is refreshed only while an hourly screen is shown. Other screens
                    // ignore this broadcast.
                    MENUTRIGGERREQUEST(__context__, MAIN_MENU_INFO, MAIN_MENU_INFO_SIMPLE);
                }
                else if (Functions.TestForTrue(MENU_HOURLY_DETAILS.Value))
                {
                    // The detailed hourly view is refreshed only when the main hourly flag is off,
                    // because the main flag is tested first.
                    MENUTRIGGERREQUEST(__context__, MAIN_MENU_INFO, MAIN_MENU_INFO_DETAILED);
                }
            }

            // daily forecast has been updated. So we should query for new data.
            else if (Functions.TestForTrue(Functions.Find("Type=\"DailyUpdated\"", G_SDATA1)))
            {

                // add trace message 
                if (Functions.TestForTrue(DEBUG.Value))
                {
                    // add trace message
                    Trace("  Daily updated.\r\n", new object[] { });
                }

                ////////////////////////////////////////
                // get forecast information.
                ////////////////////////////////////////
                // test if on daily menu
                if (Functions.TestForTrue(
                    Functions.BoolToInt(
                    Functions.TestForTrue(Functions.BoolToInt(
                    Functions.TestForTrue(MENU_TOMORROW_MAIN.Value) || Functions.TestForTrue(MENU_WEEKEND_MAIN.Value))) || Functions.TestForTrue(MENU_DAILY_MAIN.Value))))
                {
                    // get new forecast
                    MENUTRIGGERREQUEST(__context__, MAIN_MENU_FORECAST, SIMPLE_FORECAST);
                }
                else if (Functions.TestForTrue(Functions.BoolToInt(
                    Functions.TestForTrue(Functions.BoolToInt(
                    Functions.TestForTrue(MENU_TOMORROW_DETAILS.Value) || Functions.TestForTrue(MENU_WEEKEND_DETAILS.Value)))
                    || Functions.TestForTrue(MENU_DAILY_DETAILS.Value))))
                {
                    // get new forecast w/text summary
                    MENUTRIGGERREQUEST(__context__, MAIN_MENU_FORECAST, TEXT_FORECAST);
                }
            }
        }

        /// <summary>
        /// ProcessDataResponseIn$
        /// 
        /// Processes a response to a data request when it carries this module's request id.
        /// </summary>
        /// <param name="SDATA"></param>
        private void PROCESSDATARESPONSEIN__DOLLAR__(SplusExecutionContext __context__, CrestronString SDATA)
        {
            // test for response
            if (Functions.TestForTrue(Functions.Find(G_SMYREQUESTID, SDATA)))
            {
                // call standard response code                    
                PROCESSDATARESPONSE(__context__);
            }
            
        }


        #endregion

        #region File Utilities - Event handling for Touchpanel

        /// <summary>
        /// The hourly range is reset to 1..HOUR_FIELD_QTY only when arriving from a different menu.
        /// Reselecting hourly keeps the page reached with next or back. The request is skipped
        /// until the engine has reported "EngineHasData", but the indices are still updated, so a
        /// later request uses them.
        /// </summary>
        private object MENU_HOURLY_MAIN_OnPush_0(Object __EventInfo__)
        {
            // Every touch panel handler follows the same pattern. It opens the execution context,
            // runs its logic inside try, and releases the signal in finally even after an
            // exception.
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {   // To start the input processing.
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                // test if new menu selected
                if (Functions.TestForTrue(Functions.BoolToInt(!(G_ILASTMAINMENUSELECTION == MAIN_MENU_HOURLY))))
                {
                    // set last main menu selection
                    G_ILASTMAINMENUSELECTION = MAIN_MENU_HOURLY;
                    // set fields start index
                    G_IFIELDSSTARTINDEX = DEFAULT_FIELDS_START_INDEX;
                    // set fields end index
                    G_IFIELDSENDINDEX = HOUR_FIELD_QTY.UshortValue;
                }

                // test for engine ready
                if (Functions.TestForTrue(G_BENGINEREADY))
                {
                    // request data for fields
                    MENUTRIGGERREQUEST(__context__, MAIN_MENU_INFO, MAIN_MENU_INFO_SIMPLE);
                }

            }
            catch (Exception e)
            {
                ObjectCatchHandler(e);
            }
            // To finish the input processing.
            finally
            {
                // This runs on every path, including when ObjectCatchHandler has handled an
                // exception.
                ObjectFinallyHandler(__SignalEventArg__);
            }
            // Handlers return this. No result is read from the return value within these handlers.
            return this;

        }

        /// <summary>
        /// Unlike hourly and daily, this handler records the selection but leaves the field indices
        /// as they were.
        /// </summary>
        private object MENU_TOMORROW_MAIN_OnPush_1(Object __EventInfo__)
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {   // To start the input processing.
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                // set last main menu selection
                G_ILASTMAINMENUSELECTION = MAIN_MENU_TOMORROW;

                // test for engine ready
                if (Functions.TestForTrue(G_BENGINEREADY))
                {
                    // request data for fields
                    MENUTRIGGERREQUEST(__context__, MAIN_MENU_INFO, MAIN_MENU_INFO_SIMPLE);
                }
            }
            catch (Exception e)
            {
                ObjectCatchHandler(e);
            }
            // To finish the input processing.
            finally
            {
                ObjectFinallyHandler(__SignalEventArg__);
            }
            return this;

        }

        /// <summary>
        /// This handler changes no state. It only asks for the detailed view of whatever range is
        /// current, and only once the engine is ready.
        /// </summary>
        private object MENU_TOMORROW_DETAILS_OnPush_2(Object __EventInfo__)
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {   // To start the input processing.
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                // test for engine ready
                if (Functions.TestForTrue(G_BENGINEREADY))
                {
                    // request data for fields
                    MENUTRIGGERREQUEST(__context__, MAIN_MENU_INFO, MAIN_MENU_INFO_DETAILED);
                }
            }
            catch (Exception e)
            {
                ObjectCatchHandler(e);
            }
            // To finish the input processing.
            finally
            {
                ObjectFinallyHandler(__SignalEventArg__);
            }
            return this;

        }

        /// <summary>
        /// Weekend paging relies on DAYSUNTILWEEKEND. A result above 1 shows three fields starting
        /// that many days out, with the Fri/Sat/Sun flag set. For example, 3 days gives fields
        /// 3..5. A result of 1 shows fields 2..3. Any other value, including 0, shows fields 1..2.
        /// This menu always recomputes the range, even when it is already selected.
        /// </summary>
        private object MENU_WEEKEND_MAIN_OnPush_3(Object __EventInfo__)
        {
            ushort iDaysUntilWeekend = 0;
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {   // To start the input processing.
                // The context must be opened before any state is touched, so it is the first
                // statement inside try.
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                // set last main menu selection
                G_ILASTMAINMENUSELECTION = MAIN_MENU_WEEKEND;

                // parse days of the week
                iDaysUntilWeekend = (ushort)(DAYSUNTILWEEKEND(__context__, G_ICURRENTDAYOFWEEK));

                // add trace message if we in debug mode
                if (Functions.TestForTrue(DEBUG.Value))
                {
                    // add trace message
                    Trace("\r\n*** Menu_Weekend_Main ***\r\n", new object[] { });
                    // The trace runs before the branch below, so it records the value that chose
                    // the field range.
                    Trace("  iDaysUntilWeekend:{0:d}\r\n", iDaysUntilWeekend);
                }

                // test for non-sunday and non-saturday
                if (Functions.TestForTrue(Functions.BoolToInt((iDaysUntilWeekend > 1))))
                {
                    // set weekend index
                    WEEKEND_SHOW_FRI_SAT_SUN.Value = (ushort)(1);

                    // set fields start index
                    G_IFIELDSSTARTINDEX = iDaysUntilWeekend;
                    // set fields end index
                    G_IFIELDSENDINDEX = (ushort)(iDaysUntilWeekend + 2);
                }
                // test next an edge condition for saturday
                else if (Functions.TestForTrue(Functions.BoolToInt(iDaysUntilWeekend == 1)))
                {
                    // set weekend index
                    WEEKEND_SHOW_FRI_SAT_SUN.Value = (ushort)(0);

                    // set fields start index - has to move because it is saturday
                    G_IFIELDSSTARTINDEX = 2;
                    // set fields end index
                    G_IFIELDSENDINDEX = 3;
                }
                // this is an edge condition for a sunday
                else
                {
                    // set weekend index
                    WEEKEND_SHOW_FRI_SAT_SUN.Value = (ushort)(0);

                    // set fields start index - has to move because it is sunday
                    G_IFIELDSSTARTINDEX = DEFAULT_FIELDS_START_INDEX;
                    // set fields end index
                    G_IFIELDSENDINDEX = 2;
                }

                // test for engine ready
                if (Functions.TestForTrue(G_BENGINEREADY))
                {
                    // request data for fields
                    MENUTRIGGERREQUEST(__context__, MAIN_MENU_INFO, MAIN_MENU_INFO_SIMPLE);
                }

            }
            catch (Exception e)
            {
                // Errors raised in the day-of-week calculation or in the request end up here. Any
                // field indices already set by then remain in place.
                ObjectCatchHandler(e);
            }
            // To finish the input processing.
            finally
            {
                ObjectFinallyHandler(__SignalEventArg__);
            }
            return this;
        }

        /// <summary>
        /// Daily fields start at 2, not DEFAULT_FIELDS_START_INDEX. The range is reset only when
        /// switching in from another menu, so pressing the same menu again keeps the current page.
        /// For example, with DAY_FIELD_QTY 4 the first page is 2..5.
        /// </summary>
        private object MENU_DAILY_MAIN_OnPush_4(Object __EventInfo__)
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {   // To start the input processing.
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                // test if new menu selected
                if (Functions.TestForTrue(Functions.BoolToInt(!(G_ILASTMAINMENUSELECTION == MAIN_MENU_DAILY))))
                {
                    // set last main menu selection
                    G_ILASTMAINMENUSELECTION = MAIN_MENU_DAILY;
                    // set fields start index
                    G_IFIELDSSTARTINDEX = 2;
                    // set fields end index
                    G_IFIELDSENDINDEX = (ushort)(G_IFIELDSSTARTINDEX + DAY_FIELD_QTY.UshortValue - 1);
                }

                // test for engine ready
                if (Functions.TestForTrue(G_BENGINEREADY))
                {
                    // request data for fields
                    MENUTRIGGERREQUEST(__context__, MAIN_MENU_INFO, MAIN_MENU_INFO_SIMPLE);
                }
            }
            catch (Exception e)
            {
                ObjectCatchHandler(e);
            }
            // To finish the input processing.
            finally
            {
                ObjectFinallyHandler(__SignalEventArg__);
            }
            return this;

        }

        /// <summary>
        /// Back button pressed event.
        /// </summary>
        private object FIELDS_PREV_OnPush_5(Object __EventInfo__)
        {
            // Paging back applies only while the hourly or daily main menu is active. Hourly is
            // checked first.
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {   // To start the input processing.
                // Back moves the start down by one page, but only while a full page remains before
                // it. The guard keeps the start at 1 or above for hours and 2 or above for days.
                // Without the guard, the ushort subtraction would wrap to a large value. For
                // example, with HOUR_FIELD_QTY 6 and start 13, the new range is 7..12. The end is
                // rebuilt from the start, so a clamped final page returns to full length.
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                // first test for the hourly menu
                if (Functions.TestForTrue(MENU_HOURLY_MAIN.Value))
                {
                    // test if we are still getting values for the screen
                    if (Functions.TestForTrue(Functions.BoolToInt((G_IFIELDSSTARTINDEX > HOUR_FIELD_QTY.UshortValue))))
                    {
                        // set fields start index (hours)
                        G_IFIELDSSTARTINDEX = (ushort)(G_IFIELDSSTARTINDEX - HOUR_FIELD_QTY.UshortValue);
                        // set fields end index (hours)
                        G_IFIELDSENDINDEX = (ushort)(G_IFIELDSSTARTINDEX + HOUR_FIELD_QTY.UshortValue - 1);

                        // test for engine ready
                        if (Functions.TestForTrue(G_BENGINEREADY))
                        {
                            // request data for fields
                            MENUTRIGGERREQUEST(__context__, MAIN_MENU_INFO, MAIN_MENU_INFO_SIMPLE);
                        }
                    }
                }
                // second check for the daily menu
                else if (Functions.TestForTrue(MENU_DAILY_MAIN.Value))
                {
                    // test if we are still getting values for the screen
                    if (Functions.TestForTrue(Functions.BoolToInt((G_IFIELDSSTARTINDEX > (DAY_FIELD_QTY.UshortValue + 1)))))
                    {
                        // set fields start index (days)
                        G_IFIELDSSTARTINDEX = (ushort)(G_IFIELDSSTARTINDEX - DAY_FIELD_QTY.UshortValue);
                        // set fields end index (days)
                        G_IFIELDSENDINDEX = (ushort)(G_IFIELDSSTARTINDEX + DAY_FIELD_QTY.UshortValue - 1);

                        // test for engine ready
                        if (Functions.TestForTrue(G_BENGINEREADY))
                        {
                            // request data for fields
                            MENUTRIGGERREQUEST(__context__, MAIN_MENU_INFO, MAIN_MENU_INFO_SIMPLE);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions thrown anywhere in the paging logic are passed to the standard
                // handler. The finally block below still runs, so the signal is always released.
                ObjectCatchHandler(e);
            }
            // To finish the input processing.
            finally
            {
                ObjectFinallyHandler(__SignalEventArg__);
            }
            return this;

        }

        /// <summary>
        /// Next button pressed event.
        /// </summary>
        private object FIELDS_NEXT_OnPush_6(Object __EventInfo__)
        {
            // Next advances the window by one page and clamps the end. It stops paging once the
            // end reaches 48 for hours or 10 for days. For example, with HOUR_FIELD_QTY 6 and end
            // 42, the next page is 43..48, and a further press does nothing. If the quantity does
            // not divide evenly, the last page is shorter. For example, with quantity 5 and end
            // 45, the next page is 46..48.
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {   // To start the input processing.
                // A daily page also ends at 10. With DAY_FIELD_QTY 4 starting from 2..5, the pages
                // go 6..9 and then 10..10.
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);

                // first test for the hourly menu
                if (Functions.TestForTrue(MENU_HOURLY_MAIN.Value))
                {
                    // test if we are still getting values for the screen
                    if (Functions.TestForTrue(Functions.BoolToInt((G_IFIELDSENDINDEX < 48))))
                    {
                        // set fields start index (hours)
                        G_IFIELDSSTARTINDEX = (ushort)(G_IFIELDSENDINDEX + 1);
                        // set fields end index (hours)
                        G_IFIELDSENDINDEX = (ushort)(G_IFIELDSSTARTINDEX + HOUR_FIELD_QTY.UshortValue - 1);

                        // test that we haven't overflowed past the limit
                        if (Functions.TestForTrue(Functions.BoolToInt((G_IFIELDSENDINDEX > 48))))
                        {
                            // set fields end index (hours)
                            G_IFIELDSENDINDEX = (ushort)48;
                        }

                        // test for engine ready
                        if (Functions.TestForTrue(G_BENGINEREADY))
                        {
                            // request data for fields
                            MENUTRIGGERREQUEST(__context__, MAIN_MENU_INFO, MAIN_MENU_INFO_SIMPLE);
                        }
                    }
                }
                // second check for the daily menu
                else if (Functions.TestForTrue(MENU_DAILY_MAIN.Value))
                {
                    // test if we are still getting values for the screen
                    if (Functions.TestForTrue(Functions.BoolToInt((G_IFIELDSENDINDEX < 10))))
                    {
                        // set fields start index (days)
                        G_IFIELDSSTARTINDEX = (ushort)(G_IFIELDSENDINDEX + 1);
                        // set fields end index (days)
                        G_IFIELDSENDINDEX = (ushort)(G_IFIELDSSTARTINDEX + DAY_FIELD_QTY.UshortValue - 1);

                        // test that we haven't overflowed past the limit
                        if (Functions.TestForTrue(Functions.BoolToInt((G_IFIELDSENDINDEX > 10))))
                        {
                            // set fields end index (days)
                            G_IFIELDSENDINDEX = 10;
                        }

                        // test for engine ready
                        if (Functions.TestForTrue(G_BENGINEREADY))
                        {
                            // request data for fields
                            MENUTRIGGERREQUEST(__context__, MAIN_MENU_INFO, MAIN_MENU_INFO_SIMPLE);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions here leave whatever indices were set before the throw. The next press
                // continues from those values.
                ObjectCatchHandler(e);
            }
            // To finish the input processing.
            finally
            {
                ObjectFinallyHandler(__SignalEventArg__);
            }
            // Like the other handlers, this returns the module object regardless of whether paging
            // moved.
            return this;

        }
        #endregion

    }

}
