/*
 * Handles the weather module's touch-panel field selections, its two delimited serial inputs and
 * its startup state. A field press turns the panel-relative position into a global index and, if
 * that index is in range, builds a label from the field's two label strings for whichever main
 * menu is active. It may also request a menu trigger and pulses the details-page output. Each
 * serial input is drained by a loop that gathers one delimited message at a time and passes it to
 * a parser. FunctionMain clears the shared buffers and flags, fills the weekday names and resets
 * the stored location once per NVRAM marker change.
 */
using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;

namespace CrestronModule_CRESTRON_WEATHER_UI_PROCESSOR_V1_0_2
{
    public partial class CrestronModuleClass_CRESTRON_WEATHER_UI_PROCESSOR_V1_0_2 : Crestron.Logos.SplusObjects.SplusObject
    {
        # region Event Handler Methods
        /// <summary>
        /// FIELD_SELECTED is a 1-based position on the current page, while the label arrays are
        /// read at that same panel position rather than at the computed global index.
        /// </summary>
        object FIELD_SELECTED_OnChange_7(Object __EventInfo__)
        {
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                /* #BEGIN_SOURCECODE# */ 
                __context__.SourceCodeLine = 2166;
                // Maps the panel position into the global list, for example start index 5 and
                // field 3 give 5 + 3 - 1 = 7.
                G_ISELECTEDINDEX = (ushort) ( ((G_IFIELDSSTARTINDEX + FIELD_SELECTED  .UshortValue) - 1) ) ; 
                __context__.SourceCodeLine = 2168;
                // Diagnostic output only, and it runs before the range check, so it also reports
                // selections that are then ignored.
                if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                    { 
                    __context__.SourceCodeLine = 2170;
                    Trace( "\r\n*** Field_Selected ***\r\n") ; 
                    __context__.SourceCodeLine = 2171;
                    Trace( "  g_iFieldsStartIndex:{0:d}\r\n", G_IFIELDSSTARTINDEX ) ; 
                    __context__.SourceCodeLine = 2172;
                    Trace( "  g_iFieldsEndIndex:{0:d}\r\n", G_IFIELDSENDINDEX ) ; 
                    __context__.SourceCodeLine = 2173;
                    Trace( "  g_iSelectedIndex:{0:d}\r\n", G_ISELECTEDINDEX ) ; 
                    } 
                
                __context__.SourceCodeLine = 2177;
                // A selection that maps past G_IFIELDSENDINDEX does nothing at all: no trigger, no
                // label update and no pulse.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( G_ISELECTEDINDEX <= G_IFIELDSENDINDEX ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 2179;
                    // The hourly, weekend and daily menus are tested in that order and only the
                    // first high one is handled; if none is high, the selection has no effect.
                    if ( Functions.TestForTrue  ( ( MENU_HOURLY_MAIN  .Value)  ) ) 
                        { 
                        __context__.SourceCodeLine = 2181;
                        // The trigger request is skipped until the engine flag is set, but the
                        // label update and details pulse below still happen.
                        if ( Functions.TestForTrue  ( ( G_BENGINEREADY)  ) ) 
                            {
                            __context__.SourceCodeLine = 2182;
                            MENUTRIGGERREQUEST (  __context__ , (ushort)( 1 ), (ushort)( 1 )) ; 
                            }
                        
                        __context__.SourceCodeLine = 2185;
                        // When the second label matches today's date according to DATETHESAME,
                        // only the first label is shown; otherwise both labels are joined with a
                        // single space.
                        if ( Functions.TestForTrue  ( ( DATETHESAME( __context__ , G_SFIELDLABEL2[ FIELD_SELECTED.UshortValue ] , Functions.Date( (ushort)( 1 ) ) ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 2186;
                            UI_LABEL__DOLLAR__  .UpdateValue ( G_SFIELDLABEL1 [ FIELD_SELECTED . UshortValue ]  ) ; 
                            } 
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 2188;
                            UI_LABEL__DOLLAR__  .UpdateValue ( G_SFIELDLABEL1 [ FIELD_SELECTED . UshortValue ]  + " " + G_SFIELDLABEL2 [ FIELD_SELECTED . UshortValue ] ) ; 
                            } 
                        
                        __context__.SourceCodeLine = 2190;
                        // Driving the output to 1 and straight back to 0 gives a pulse rather than
                        // a held level on SHOW_DETAILS_PAGE.
                        SHOW_DETAILS_PAGE  .Value = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 2191;
                        SHOW_DETAILS_PAGE  .Value = (ushort) ( 0 ) ; 
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 2193;
                        // Same steps as the hourly branch: optional trigger, date-dependent label,
                        // then the details pulse.
                        if ( Functions.TestForTrue  ( ( MENU_WEEKEND_MAIN  .Value)  ) ) 
                            { 
                            __context__.SourceCodeLine = 2195;
                            if ( Functions.TestForTrue  ( ( G_BENGINEREADY)  ) ) 
                                {
                                __context__.SourceCodeLine = 2196;
                                MENUTRIGGERREQUEST (  __context__ , (ushort)( 1 ), (ushort)( 1 )) ; 
                                }
                            
                            __context__.SourceCodeLine = 2199;
                            if ( Functions.TestForTrue  ( ( DATETHESAME( __context__ , G_SFIELDLABEL2[ FIELD_SELECTED.UshortValue ] , Functions.Date( (ushort)( 1 ) ) ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 2200;
                                UI_LABEL__DOLLAR__  .UpdateValue ( G_SFIELDLABEL1 [ FIELD_SELECTED . UshortValue ]  ) ; 
                                } 
                            
                            else 
                                { 
                                __context__.SourceCodeLine = 2202;
                                UI_LABEL__DOLLAR__  .UpdateValue ( G_SFIELDLABEL1 [ FIELD_SELECTED . UshortValue ]  + " " + G_SFIELDLABEL2 [ FIELD_SELECTED . UshortValue ] ) ; 
                                } 
                            
                            __context__.SourceCodeLine = 2204;
                            SHOW_DETAILS_PAGE  .Value = (ushort) ( 1 ) ; 
                            __context__.SourceCodeLine = 2205;
                            SHOW_DETAILS_PAGE  .Value = (ushort) ( 0 ) ; 
                            } 
                        
                        else 
                            {
                            __context__.SourceCodeLine = 2207;
                            if ( Functions.TestForTrue  ( ( MENU_DAILY_MAIN  .Value)  ) ) 
                                { 
                                __context__.SourceCodeLine = 2209;
                                if ( Functions.TestForTrue  ( ( G_BENGINEREADY)  ) ) 
                                    {
                                    __context__.SourceCodeLine = 2210;
                                    MENUTRIGGERREQUEST (  __context__ , (ushort)( 1 ), (ushort)( 1 )) ; 
                                    }
                                
                                __context__.SourceCodeLine = 2212;
                                // Unlike the hourly and weekend branches, the daily menu always
                                // shows both labels with no date comparison.
                                UI_LABEL__DOLLAR__  .UpdateValue ( G_SFIELDLABEL1 [ FIELD_SELECTED . UshortValue ]  + " " + G_SFIELDLABEL2 [ FIELD_SELECTED . UshortValue ] ) ; 
                                __context__.SourceCodeLine = 2214;
                                SHOW_DETAILS_PAGE  .Value = (ushort) ( 1 ) ; 
                                __context__.SourceCodeLine = 2215;
                                SHOW_DETAILS_PAGE  .Value = (ushort) ( 0 ) ; 
                                } 
                            
                            }
                        
                        }
                    
                    }
                
                
                /* #END_SOURCECODE# */ 
            }
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            // Returns the module object as the handler result, whether or not the try block threw.
            return this;
            
        }
        
    /// <summary>
    /// Runs on each change of GLOBAL_MESSAGE_IN$, but only the first invocation after startup gets
    /// past the flag test.
    /// </summary>
    object GLOBAL_MESSAGE_IN__DOLLAR___OnChange_8(Object __EventInfo__)
    {
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            /* #BEGIN_SOURCECODE# */ 
            __context__.SourceCodeLine = 2224;
            if ( Functions.TestForTrue  ( ( G_BRXOK1)  ) ) 
                { 
                __context__.SourceCodeLine = 2226;
                // Clearing the flag before looping makes every later change event skip this block,
                // so only one loop reads the input.
                G_BRXOK1 = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 2228;
                // The loop has no exit condition. Functions.Gather waits until "</Global>"
                // arrives, so the loop consumes one complete message per pass.
                while ( Functions.TestForTrue  ( ( 1)  ) ) 
                    { 
                    __context__.SourceCodeLine = 2230;
                    // The gathered text includes the delimiter and is kept in the shared G_SDATA1
                    // buffer. PROCESSGLOBALMESSAGE takes no argument, so that buffer is where the
                    // message is handed over.
                    G_SDATA1  .UpdateValue ( Functions.Gather ( "</Global>" , GLOBAL_MESSAGE_IN__DOLLAR__ )  ) ; 
                    __context__.SourceCodeLine = 2232;
                    PROCESSGLOBALMESSAGE (  __context__  ) ; 
                    __context__.SourceCodeLine = 2228;
                    } 
                
                } 
            
            
            /* #END_SOURCECODE# */ 
        }
        catch (Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Mirrors the global handler for the data-response input, with its own flag G_BRXOK2 and buffer
/// G_SDATA2.
/// </summary>
object DATA_RESPONSE_IN__DOLLAR___OnChange_9(Object __EventInfo__)
{
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        /* #BEGIN_SOURCECODE# */ 
        __context__.SourceCodeLine = 2239;
        if ( Functions.TestForTrue  ( ( G_BRXOK2)  ) ) 
            { 
            __context__.SourceCodeLine = 2241;
            // Cleared on entry so that later change events do not start a second loop on the same
            // input.
            G_BRXOK2 = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 2243;
            while ( Functions.TestForTrue  ( ( 1)  ) ) 
                { 
                __context__.SourceCodeLine = 2245;
                // Gathers up to and including "</DataResponse>". Unlike the global handler, the
                // buffer is passed to the parser explicitly.
                G_SDATA2  .UpdateValue ( Functions.Gather ( "</DataResponse>" , DATA_RESPONSE_IN__DOLLAR__ )  ) ; 
                __context__.SourceCodeLine = 2247;
                PROCESSDATARESPONSEIN__DOLLAR__ (  __context__ , G_SDATA2 ) ; 
                __context__.SourceCodeLine = 2243;
                } 
            
            } 
        
        
        /* #END_SOURCECODE# */ 
    }
    catch (Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

# endregion

 /// <summary>
 /// Startup routine: it sets initial values for the state that the event handlers read.
 /// </summary>
 public override object FunctionMain (  object __obj__ ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusFunctionMainStartCode();
        /* #BEGIN_SOURCECODE# */ 
        __context__.SourceCodeLine = 2262;
        // Waits for module initialization to complete before any signal or variable below is
        // written.
        WaitForInitializationComplete ( ) ; 
        __context__.SourceCodeLine = 2264;
        // The request id is the current hundredths-of-seconds count as decimal text, taken once at
        // startup.
        G_SMYREQUESTID  .UpdateValue ( Functions.ItoA (  (int) ( Functions.GetHSeconds() ) )  ) ; 
        __context__.SourceCodeLine = 2266;
        MODULE_STATUS  .Value = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 2268;
        // The menu selection and the engine-ready flag start at 0, so field selections do not
        // request menu triggers until the engine flag is set.
        G_ILASTMAINMENUSELECTION = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 2270;
        G_BENGINEREADY = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 2272;
        // Both receive flags start at 1, so the first change on each serial input starts its
        // gather loop.
        G_BRXOK1 = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 2273;
        G_BRXOK2 = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 2275;
        // The gather buffers and current coordinates start out empty.
        G_SDATA1  .UpdateValue ( ""  ) ; 
        __context__.SourceCodeLine = 2276;
        G_SDATA2  .UpdateValue ( ""  ) ; 
        __context__.SourceCodeLine = 2278;
        G_SCURRENTLATITUDE  .UpdateValue ( ""  ) ; 
        __context__.SourceCodeLine = 2279;
        G_SCURRENTLONGITUDE  .UpdateValue ( ""  ) ; 
        __context__.SourceCodeLine = 2281;
        // The weekday names fill indexes 0 to 6, starting from Sunday at 0.
        G_SDAYOFWEEK [ 0 ]  .UpdateValue ( "Sun"  ) ; 
        __context__.SourceCodeLine = 2282;
        G_SDAYOFWEEK [ 1 ]  .UpdateValue ( "Mon"  ) ; 
        __context__.SourceCodeLine = 2283;
        G_SDAYOFWEEK [ 2 ]  .UpdateValue ( "Tue"  ) ; 
        __context__.SourceCodeLine = 2284;
        G_SDAYOFWEEK [ 3 ]  .UpdateValue ( "Wed"  ) ; 
        __context__.SourceCodeLine = 2285;
        G_SDAYOFWEEK [ 4 ]  .UpdateValue ( "Thu"  ) ; 
        __context__.SourceCodeLine = 2286;
        G_SDAYOFWEEK [ 5 ]  .UpdateValue ( "Fri"  ) ; 
        __context__.SourceCodeLine = 2287;
        G_SDAYOFWEEK [ 6 ]  .UpdateValue ( "Sat"  ) ; 
        __context__.SourceCodeLine = 2289;
        // The marker string lives in NVRAM. When it does not match, the marker is rewritten and
        // the default location id is cleared, and later startups with a matching marker keep the
        // stored location.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( _SplusNVRAM.G_SNVRAMRESET != "NVRAMRst123" ))  ) ) 
            { 
            __context__.SourceCodeLine = 2291;
            _SplusNVRAM.G_SNVRAMRESET  .UpdateValue ( "NVRAMRst123"  ) ; 
            __context__.SourceCodeLine = 2292;
            _SplusNVRAM.G_SDEFAULTLOCATIONID  .UpdateValue ( ""  ) ; 
            } 
        
        
        /* #END_SOURCECODE# */ 
    }
    catch (Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(); }
    return __obj__;
    }
    
}
}
