/*
 * Drives the module's weather requests and replies from timer pushes, input changes and TCP socket
 * events. PROCESSREQUEST reads an incoming request held in G_SDATA2, pulls out its RequestID and
 * parameters, and answers through SENDRESPONSEDATA with a numeric code chosen by the request's
 * Type text. A counted clock push, a default-location change and a manual push all lead to
 * GETDEFAULTLOCATIONWEATHER, and a longitude change can lead to GETDEFAULTLOCATIONID. The socket
 * handlers share G_BSOCKETACTIVE, G_IREQUESTMODE, G_BNEEDPROCESSDATA, G_BRXOK1 and G_SDATA1.
 * Connect sends the request for the current mode, receive gathers and checks the HTTP reply, and
 * disconnect finishes any pending processing.
 */
using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;

namespace CrestronModule_CRESTRON_WEATHER_DATA_ENGINE_V1_0_3
{

    public partial class CrestronModuleClass_CRESTRON_WEATHER_DATA_ENGINE_V1_0_3 : Crestron.Logos.SplusObjects.SplusObject
    {
        /// <summary>
        /// Answers one request held in G_SDATA2. It takes the RequestID between its tags, reads
        /// LocationID and ParamList through PARAMETERVALUE, then tests Type markers in a fixed
        /// order: DefaultLocation, Location, Current, Hourly, Daily, Alert, Image. The first match
        /// calls SENDRESPONSEDATA with codes 2 to 8. Only one branch runs per call. If no RequestID
        /// is found, or no Type marker matches, nothing is sent.
        /// </summary>
        private void PROCESSREQUEST (  SplusExecutionContext __context__ ) 
            { 
            CrestronString sRequestID;
            CrestronString sLocationID;
            CrestronString sStartPeriod;
            CrestronString sEndPeriod;
            CrestronString sParamList;
            // Each working string has a fixed capacity: 50 characters for these, and 12 for the
            // location ID.
            sRequestID  = new CrestronString( InheritedStringEncoding, 50, this );
            sLocationID  = new CrestronString( InheritedStringEncoding, 12, this );
            sStartPeriod  = new CrestronString( InheritedStringEncoding, 50, this );
            sEndPeriod  = new CrestronString( InheritedStringEncoding, 50, this );
            sParamList  = new CrestronString( InheritedStringEncoding, 50, this );
            ushort iData = 0;
            ushort BeginPos = 0;
            ushort EndPos = 0;
            
            
            __context__.SourceCodeLine = 2697;
            if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                { 
                __context__.SourceCodeLine = 2699;
                Trace( "\r\n*** ProcessRequest ***\r\n") ; 
                } 
            
            __context__.SourceCodeLine = 2703;
            // Starts empty so that a missing or malformed RequestID leaves it empty, which later
            // blocks any response.
            sRequestID  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 2704;
            // Find gives the 1-based position of the opening tag, or 0 when absent. Adding 11, the
            // length of "<RequestID>", moves to the first character after the tag. For example, a
            // tag at position 5 gives BeginPos 16, and a missing tag gives exactly 11.
            BeginPos = (ushort) ( (Functions.Find( "<RequestID>" , G_SDATA2 ) + 11) ) ; 
            __context__.SourceCodeLine = 2705;
            // Searches for the closing tag from BeginPos onward, so a closing tag earlier in the
            // buffer is not matched. It yields 0 when none follows.
            EndPos = (ushort) ( Functions.Find( "</RequestID>" , G_SDATA2 , BeginPos ) ) ; 
            __context__.SourceCodeLine = 2707;
            // BeginPos > 11 rejects the missing-opening-tag case, where Find returned 0 and
            // BeginPos became 11. EndPos > 0 requires a closing tag after it.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue  ( Functions.BoolToInt( (BeginPos > 11) )) && Functions.TestForTrue  ( Functions.BoolToInt( (EndPos > 0) ))) ))  ) 
                { 
                __context__.SourceCodeLine = 2708;
                // The ushort operands are promoted to int, so the difference can be zero or
                // negative rather than wrapping. An empty element such as
                // "<RequestID></RequestID>" gives 0 and leaves sRequestID empty.
                if ( Functions.TestForTrue  ( Functions.BoolToInt( ( EndPos - BeginPos) > 0 ))  ) 
                    { 
                    __context__.SourceCodeLine = 2709;
                    // Mid copies from BeginPos for EndPos - BeginPos characters. For example,
                    // "<RequestID>ab</RequestID>" at position 1 gives BeginPos 12, EndPos 14, a
                    // length of 2, and the result "ab". The copy is limited by the 50-character
                    // capacity of sRequestID.
                    sRequestID  .UpdateValue ( Functions.Mid ( G_SDATA2 ,  (int) ( BeginPos ) ,  (int) ( ( EndPos - BeginPos) ) )  ) ; 
                    } 
                
                } 
            
            __context__.SourceCodeLine = 2711;
            if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                { 
                __context__.SourceCodeLine = 2712;
                Trace( "  sRequestID:{0}\r\n", sRequestID ) ; 
                } 
            
            __context__.SourceCodeLine = 2716;
            // PARAMETERVALUE is given the selector 2 and the key text up to and including the
            // opening quote. The same form is used for every parameter read in this method.
            sLocationID  .UpdateValue ( PARAMETERVALUE (__context__, 2, "LocationID=\"")  ) ; 
            __context__.SourceCodeLine = 2718;
            if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                { 
                __context__.SourceCodeLine = 2719;
                Trace( "  sLocationID:{0}\r\n", sLocationID ) ; 
                } 
            
            __context__.SourceCodeLine = 2722;
            sParamList  .UpdateValue ( PARAMETERVALUE (__context__, 2, "ParamList=\"")  ) ; 
            __context__.SourceCodeLine = 2724;
            if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                { 
                __context__.SourceCodeLine = 2725;
                Trace( "  sParamList:{0}\r\n", sParamList ) ; 
                } 
            
            __context__.SourceCodeLine = 2728;
            // A request is answered only when a non-empty RequestID was extracted; otherwise the
            // whole request is ignored.
            if ( Functions.TestForTrue  ( Functions.BoolToInt( (Functions.Length( sRequestID ) > 0) ))  ) 
                { 
                __context__.SourceCodeLine = 2731;
                if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                    { 
                    __context__.SourceCodeLine = 2732;
                    Trace( "  iData:{0:d}\r\n", iData) ; 
                    } 
                
                __context__.SourceCodeLine = 2734;
                // Each Type test is a plain substring search over the entire G_SDATA2 buffer, so
                // it matches the text anywhere and also matches longer values with the same
                // prefix. Because the tests are chained, the earliest matching test in this order
                // decides the response code.
                if ( Functions.TestForTrue  ( Functions.Find( "Type=\"DefaultLocation" , G_SDATA2 )  ) ) 
                    { 
                    __context__.SourceCodeLine = 2736;
                    if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                        { 
                        __context__.SourceCodeLine = 2737;
                        Trace( "  Request is DefaultLocation.\r\n") ; 
                        } 
                    
                    __context__.SourceCodeLine = 2739;
                    // Code 2 carries only the RequestID and ParamList; the location and both
                    // period fields are sent empty.
                    SENDRESPONSEDATA (  __context__ , (ushort)( 2 ), sRequestID, "", "", "", sParamList) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 2741;
                    if ( Functions.TestForTrue  ( Functions.Find( "Type=\"Location" , G_SDATA2 )  ) ) 
                        { 
                        __context__.SourceCodeLine = 2743;
                        if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                            { 
                            __context__.SourceCodeLine = 2744;
                            Trace( "  Request is Location.\r\n") ; 
                            } 
                        
                        __context__.SourceCodeLine = 2746;
                        // Code 3 sends the module's stored default location ID rather than the
                        // LocationID parsed from the request. Current (code 4) and Alert (code 7)
                        // do the same.
                        SENDRESPONSEDATA (  __context__ , (ushort)( 3 ), sRequestID, G_SDEFAULTLOCATIONID, "", "", sParamList) ; 
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 2748;
                        if ( Functions.TestForTrue  ( Functions.Find( "Type=\"Current" , G_SDATA2 )  ) ) 
                            { 
                            __context__.SourceCodeLine = 2750;
                            if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                                { 
                                __context__.SourceCodeLine = 2751;
                                Trace( "  Request is for Current.\r\n") ; 
                                } 
                            
                            __context__.SourceCodeLine = 2753;
                            SENDRESPONSEDATA (  __context__ , (ushort)( 4 ), sRequestID, G_SDEFAULTLOCATIONID, "", "", sParamList) ; 
                            } 
                        
                        else 
                            {
                            __context__.SourceCodeLine = 2755;
                            if ( Functions.TestForTrue  ( Functions.Find( "Type=\"Hourly" , G_SDATA2 )  ) ) 
                                { 
                                __context__.SourceCodeLine = 2757;
                                if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 2758;
                                    Trace( "  Request is for Hourly.\r\n") ; 
                                    } 
                                
                                __context__.SourceCodeLine = 2761;
                                // Hourly requests fill the two period fields from StartHour and
                                // EndHour before sending code 5.
                                sStartPeriod  .UpdateValue ( PARAMETERVALUE (__context__, 2, "StartHour=\"")  ) ; 
                                __context__.SourceCodeLine = 2764;
                                sEndPeriod  .UpdateValue ( PARAMETERVALUE (__context__, 2, "EndHour=\"")  ) ; 
                                __context__.SourceCodeLine = 2766;
                                SENDRESPONSEDATA (  __context__ , (ushort)( 5 ), sRequestID, G_SDEFAULTLOCATIONID, sStartPeriod, sEndPeriod, sParamList) ; 
                                } 
                            
                            else 
                                { 
                                __context__.SourceCodeLine = 2768;
                                if ( Functions.TestForTrue  ( Functions.Find( "Type=\"Daily" , G_SDATA2 )  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 2770;
                                    if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 2771;
                                        Trace( "  Request is for Daily.\r\n") ; 
                                        } 
                                    
                                    __context__.SourceCodeLine = 2774;
                                    // Daily requests use StartDay and EndDay in the same two
                                    // period slots, sent with code 6.
                                    sStartPeriod  .UpdateValue ( PARAMETERVALUE (__context__, 2, "StartDay=\"")  ) ; 
                                    __context__.SourceCodeLine = 2777;
                                    sEndPeriod  .UpdateValue ( PARAMETERVALUE (__context__, 2, "EndDay=\"")  ) ; 
                                    __context__.SourceCodeLine = 2779;
                                    SENDRESPONSEDATA (  __context__ , (ushort)( 6 ), sRequestID, G_SDEFAULTLOCATIONID, sStartPeriod, sEndPeriod, sParamList) ; 
                                    } 
                                
                                else 
                                    {
                                    __context__.SourceCodeLine = 2781;
                                    if ( Functions.TestForTrue  ( Functions.Find( "Type=\"Alert" , G_SDATA2 )  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 2783;
                                        if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                                            { 
                                            __context__.SourceCodeLine = 2784;
                                            Trace( "  Request is for Alert.\r\n") ; 
                                            } 
                                        
                                        __context__.SourceCodeLine = 2786;
                                        SENDRESPONSEDATA (  __context__ , (ushort)( 7 ), sRequestID, G_SDEFAULTLOCATIONID, "", "", sParamList) ; 
                                        } 
                                    
                                    else 
                                        {
                                        __context__.SourceCodeLine = 2788;
                                        if ( Functions.TestForTrue  ( Functions.Find( "Type=\"Image" , G_SDATA2 )  ) ) 
                                            { 
                                            __context__.SourceCodeLine = 2796;
                                            if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                                                { 
                                                __context__.SourceCodeLine = 2797;
                                                Trace( "  Request is for Image Sector.\r\n") ; 
                                                } 
                                            
                                            __context__.SourceCodeLine = 2800;
                                            // Image requests reuse the period slots for the Reg1
                                            // and Reg2 values, sent with code 8. If none of the
                                            // seven markers is present, the chain ends without a
                                            // response.
                                            sStartPeriod  .UpdateValue ( PARAMETERVALUE (__context__, 2, "Reg1=\"")  ) ; 
                                            __context__.SourceCodeLine = 2803;
                                            sEndPeriod  .UpdateValue ( PARAMETERVALUE (__context__, 2, "Reg2=\"")  ) ; 
                                            __context__.SourceCodeLine = 2805;
                                            SENDRESPONSEDATA (  __context__ , (ushort)( 8 ), sRequestID, G_SDEFAULTLOCATIONID, sStartPeriod, sEndPeriod, sParamList) ; 
                                            } 
                                        
                                        }
                                    
                                    }
                                
                                }
                            
                            }
                        
                        }
                    
                    }
                
                }
            
            
            }
            
        /// <summary>
        /// Counts clock pushes in G_ICLOCKCOUNT and fetches default-location weather on every 30th
        /// push. For example, after 29 pushes the count is 29 and nothing happens; the 30th push
        /// reaches 30, resets the count to 0 and calls GETDEFAULTLOCATIONWEATHER.
        /// </summary>
        object CLOCK_1MIN_OnPush_0 ( Object __EventInfo__ )
        {
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 2820;
                G_ICLOCKCOUNT = (short) ( (G_ICLOCKCOUNT + 1) ) ; 
                __context__.SourceCodeLine = 2821;
                if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                    { 
                    __context__.SourceCodeLine = 2823;
                    Trace( "\r\n*** Clock ***\r\n") ; 
                    __context__.SourceCodeLine = 2824;
                    // G_ICLOCKCOUNT is a short, so it is cast to ushort for the unsigned trace
                    // format.
                    Trace( "  g_iClockCount:{0:d}\r\n", (ushort)G_ICLOCKCOUNT) ; 
                    } 
                
                __context__.SourceCodeLine = 2826;
                // Using >= rather than == still triggers a fetch if the count is ever above 30.
                if ( Functions.TestForTrue  ( Functions.BoolToInt( (G_ICLOCKCOUNT >= 30) ))  ) 
                    { 
                    __context__.SourceCodeLine = 2828;
                    if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                        { 
                        __context__.SourceCodeLine = 2829;
                        Trace( "  Clock >= REQUEST_FREQUENCY\r\n") ; 
                        } 
                    
                    __context__.SourceCodeLine = 2830;
                    // The count is reset before the fetch so the next cycle starts from zero even
                    // if the fetch throws into the catch handler.
                    G_ICLOCKCOUNT = (short) ( 0 ) ; 
                    __context__.SourceCodeLine = 2831;
                    GETDEFAULTLOCATIONWEATHER ( __context__  ) ; 
                    } 
                
                
                }
                catch(Exception e) { ObjectCatchHandler(e); }
                finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Runs when the default location ID input changes. An empty value is ignored, so clearing the
    /// input keeps the previously stored ID. A non-empty value is stored, broadcast with
    /// SENDGLOBALMESSAGE code 2, and followed by a delayed weather fetch.
    /// </summary>
    object DEFAULT_LOCATIONID__DOLLAR___OnChange_1 ( Object __EventInfo__ )
    {
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            __context__.SourceCodeLine = 2837;
            if ( Functions.TestForTrue  ( Functions.BoolToInt ( (Functions.Length( DEFAULT_LOCATIONID__DOLLAR__ ) > 0) ))  ) 
                { 
                __context__.SourceCodeLine = 2839;
                G_SDEFAULTLOCATIONID  .UpdateValue ( DEFAULT_LOCATIONID__DOLLAR__  ) ; 
                __context__.SourceCodeLine = 2840;
                SENDGLOBALMESSAGE (  __context__ , (ushort)( 2 ), G_SDEFAULTLOCATIONID) ; 
                __context__.SourceCodeLine = 2841;
                // Schedules the weather fetch through a 500-unit named wait, so the fetch runs
                // after the stored ID and the broadcast are in place. The callback below performs
                // the fetch.
                CreateWait ( "__SPLS_TMPVAR__WAITLABEL_0__" , 500 , __SPLS_TMPVAR__WAITLABEL_0___Callback ) ;
                } 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    /// <summary>
    /// Wait callback for the location-ID change. It removes its wait from the list first, then
    /// fetches weather for the newly stored default location.
    /// </summary>
    public void __SPLS_TMPVAR__WAITLABEL_0___CallbackFn(object stateInfo)
    {
    
        try
        {
            Wait __LocalWait__ = (Wait)stateInfo;
            SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
            __LocalWait__.RemoveFromList();
            
                    __context__.SourceCodeLine = 2842;
                GETDEFAULTLOCATIONWEATHER ( __context__  ) ; 
                
        
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
    }
    
    /// <summary>
    /// Manual trigger that fetches default-location weather immediately, with no counter or wait
    /// involved.
    /// </summary>
    object GET_DEFAULT_WEATHER_DATA_OnPush_2 ( Object __EventInfo__ )
    {
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            __context__.SourceCodeLine = 2848;
            GETDEFAULTLOCATIONWEATHER ( __context__  ) ; 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
    /// <summary>
    /// Runs when the longitude input changes. It only acts while no default location ID is stored,
    /// scheduling a lookup of the ID after a 500-unit wait. Once an ID exists, longitude changes
    /// have no effect here.
    /// </summary>
    object DEFAULT_LOCATION_LONGITUDE__DOLLAR___OnChange_3 ( Object __EventInfo__ )
    {
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            __context__.SourceCodeLine = 2853;
            if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                { 
                __context__.SourceCodeLine = 2854;
                Trace( "\r\n*** Default_Location_Longitude$ ***\r\n") ; 
                } 
            
            __context__.SourceCodeLine = 2857;
            if ( Functions.TestForTrue  ( Functions.BoolToInt( Functions.Length( G_SDEFAULTLOCATIONID ) == 0 ))  ) 
                { 
                __context__.SourceCodeLine = 2858;
                CreateWait ( "__SPLS_TMPVAR__WAITLABEL_1__" , 500 , __SPLS_TMPVAR__WAITLABEL_1___Callback ) ;
                } 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    /// <summary>
    /// Wait callback for the longitude change. It removes its wait, then calls
    /// GETDEFAULTLOCATIONID.
    /// </summary>
    public void __SPLS_TMPVAR__WAITLABEL_1___CallbackFn(object stateInfo)
    {
    
        try
        {
            Wait __LocalWait__ = (Wait)stateInfo;
            SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
            __LocalWait__.RemoveFromList();
            
                    __context__.SourceCodeLine = 2859;
                GETDEFAULTLOCATIONID ( __context__  ) ; 
                
        
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
    }
    
    /// <summary>
    /// Runs when the TCP client connects. It restarts the HTTPTIMEOUT wait, marks the socket
    /// active, sets MODULE_STATUS to 2, and sends a request according to G_IREQUESTMODE. Mode 1
    /// sends the default location ID, mode 2 sends formatted latitude and longitude, and any other
    /// mode sends nothing.
    /// </summary>
    object TCPWEATHERCLIENT_OnSocketConnect_4 ( Object __Info__ )
    {
        Crestron.Logos.SplusObjects.SocketEventInfo __socketInfo__ = (Crestron.Logos.SplusObjects.SocketEventInfo)__Info__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__socketInfo__);
            CrestronString sLatitude;
            CrestronString sLongitude;
            sLatitude  = new CrestronString( InheritedStringEncoding, 15, this );
            sLongitude  = new CrestronString( InheritedStringEncoding, 15, this );
            
            
            __context__.SourceCodeLine = 2867;
            if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                { 
                __context__.SourceCodeLine = 2868;
                Trace( "\r\n*** SOCKETCONNECT ***\r\n") ; 
                } 
            
            __context__.SourceCodeLine = 2870;
            // Resets the HTTPTIMEOUT wait to 1000 so the timeout counts from the moment of
            // connection.
            RetimeWait ( (ushort)( 1000 ) , "HTTPTIMEOUT" ) ; 
            __context__.SourceCodeLine = 2872;
            // G_BSOCKETACTIVE records that a connection is open. The disconnect handler clears it.
            G_BSOCKETACTIVE = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 2874;
            MODULE_STATUS  .Value = (ushort) ( 2 ) ; 
            __context__.SourceCodeLine = 2876;
            if ( Functions.TestForTrue  ( Functions.BoolToInt( G_IREQUESTMODE == 1 ))  ) 
                { 
                __context__.SourceCodeLine = 2878;
                MODULE_STATUS__DOLLAR__  .UpdateValue ( "Requesting weather data ..."  ) ; 
                __context__.SourceCodeLine = 2880;
                // In mode 1 the second GETDATA argument is empty and the first carries the stored
                // location ID.
                GETDATA ( __context__, G_SDEFAULTLOCATIONID, "" ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 2882;
                if ( Functions.TestForTrue  ( Functions.BoolToInt( G_IREQUESTMODE == 2 ))  ) 
                    { 
                    __context__.SourceCodeLine = 2884;
                    MODULE_STATUS__DOLLAR__  .UpdateValue ( "Requesting location data ..."  ) ; 
                    __context__.SourceCodeLine = 2886;
                    // Both coordinates pass through FORMATLATLON into 15-character strings before
                    // being sent as the two GETDATA arguments.
                    sLatitude  .UpdateValue ( FORMATLATLON (  __context__ , DEFAULT_LOCATION_LATITUDE__DOLLAR__)  ) ; 
                    __context__.SourceCodeLine = 2887;
                    sLongitude  .UpdateValue ( FORMATLATLON (  __context__ , DEFAULT_LOCATION_LONGITUDE__DOLLAR__)  ) ; 
                    __context__.SourceCodeLine = 2892;
                    GETDATA ( __context__, sLatitude, sLongitude ) ; 
                    } 
                
                }
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __socketInfo__ ); }
        return this;
        
    }
    
    /// <summary>
    /// Runs when the TCP client disconnects. It stops the socket timer and marks the socket
    /// inactive. If G_BNEEDPROCESSDATA is set, the received data is processed now. Otherwise the
    /// status is reset to 0 with empty text, unless it is 3, in which case status 3 and its text
    /// are left in place.
    /// </summary>
    object TCPWEATHERCLIENT_OnSocketDisconnect_5 ( Object __Info__ )
    {
        Crestron.Logos.SplusObjects.SocketEventInfo __auxSocketInfo__ = (Crestron.Logos.SplusObjects.SocketEventInfo)__Info__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__auxSocketInfo__);
            
            __context__.SourceCodeLine = 2900;
            if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                { 
                __context__.SourceCodeLine = 2901;
                Trace( "\r\n*** SOCKETDISCONNECT ***\r\n") ; 
                } 
            
            __context__.SourceCodeLine = 2903;
            // The timer is stopped first so that it cannot fire against a connection that has
            // already closed.
            KILLSOCKETTIMER ( __context__  ) ; 
            __context__.SourceCodeLine = 2905;
            G_BSOCKETACTIVE = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 2907;
            if ( Functions.TestForTrue  ( G_BNEEDPROCESSDATA)  ) 
                { 
                __context__.SourceCodeLine = 2908;
                PROCESSDATA ( __context__  ) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 2912;
                // Status 3 is excluded from the reset, so a status of 3 and its text stay visible
                // after the disconnect.
                if ( Functions.TestForTrue  ( Functions.BoolToInt( !(MODULE_STATUS  .Value == 3) ))  ) 
                    { 
                    __context__.SourceCodeLine = 2914;
                    MODULE_STATUS  .Value = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 2915;
                    MODULE_STATUS__DOLLAR__  .UpdateValue ( ""  ) ; 
                    } 
                
                }
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __auxSocketInfo__ ); }
        return this;
        
    }
    
    /// <summary>
    /// Runs on each chunk of received data. It extends the HTTP timeout, then gathers the socket
    /// buffer up to the closing "&lt;/Cities&gt;" marker into G_SDATA1 and processes it only if the
    /// reply contains a 200 OK status line.
    /// </summary>
    object TCPWEATHERCLIENT_OnSocketReceive_6 ( Object __Info__ )
    {
        Crestron.Logos.SplusObjects.SocketEventInfo __socketInfo__ = (Crestron.Logos.SplusObjects.SocketEventInfo)__Info__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__socketInfo__);
            
            __context__.SourceCodeLine = 2926;
            // Restarting the timeout on every chunk keeps a long reply that arrives in pieces from
            // timing out while data is still flowing.
            RetimeWait ( (ushort)( 1000 ) , "HTTPTIMEOUT" ) ; 
            __context__.SourceCodeLine = 2927;
            if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                { 
                __context__.SourceCodeLine = 2929;
                Trace( "\r\n*** SOCKETRECEIVE ***\r\n") ; 
                } 
            
            __context__.SourceCodeLine = 2932;
            // G_BRXOK1 is a guard: it is cleared while one receive event is gathering and set
            // again afterward, so a receive event that arrives meanwhile skips the gather
            // entirely.
            if ( Functions.TestForTrue  ( G_BRXOK1)  ) 
                { 
                __context__.SourceCodeLine = 2934;
                G_BRXOK1 = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 2935;
                // Gather takes text from TCPWEATHERCLIENT's receive buffer through the "</Cities>"
                // delimiter, with 3000 as its third argument. An empty result leaves everything
                // unchanged for this event.
                G_SDATA1  .UpdateValue ( Functions.Gather ( "</Cities>" ,TCPWEATHERCLIENT.SocketRxBuf, 3000 )  ) ; 
                __context__.SourceCodeLine = 2936;
                if ( Functions.TestForTrue  ( Functions.BoolToInt( (Functions.Length( G_SDATA1 ) != 0) ))  ) 
                    { 
                    __context__.SourceCodeLine = 2939;
                    // The reply must contain the exact text "HTTP/1.1 200 OK". Any other reply,
                    // such as an error status, is rejected.
                    if ( Functions.TestForTrue  ( Functions.Find( "HTTP/1.1 200 OK" , G_SDATA1 )  ) ) 
                        { 
                        __context__.SourceCodeLine = 2942;
                        PROCESSDATA ( __context__  ) ; 
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 2947;
                        // A rejected reply sets the error output and a user notice, then closes
                        // the connection; the disconnect handler then resets status as described
                        // there.
                        ERROR_MESSAGE__DOLLAR__  .UpdateValue ( "Invalid HTTP response."  ) ; 
                        __context__.SourceCodeLine = 2948;
                        USERNOTICE (  __context__ , "SOCKETRECEIVE: Invalid HTTP response.") ; 
                        __context__.SourceCodeLine = 2949;
                        TCPDISCONNECT ( __context__  ) ; 
                        } 
                    
                    } 
                
                __context__.SourceCodeLine = 2953;
                // Re-arms the guard only after gathering and processing have finished, so the next
                // receive event can gather again.
                G_BRXOK1 = (ushort) ( 1 ) ; 
                } 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __socketInfo__ ); }
        return this;
        
    }
    
}
}
