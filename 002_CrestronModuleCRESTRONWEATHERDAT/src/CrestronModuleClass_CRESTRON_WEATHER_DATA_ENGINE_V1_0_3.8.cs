/*
 * Handles three runtime paths of a weather data module: status events from the TCP weather client,
 * changes on the data-request input, and module startup. The socket handler turns negative status
 * codes into text on ERROR_MESSAGE$, clears MODULE_STATUS and disconnects, while non-negative
 * codes go through a chain where only some codes set a message or clear the status. The
 * data-request handler uses G_BRXOK2 as an entry gate, then loops forever, cutting each message
 * ending in "</DataRequest>" into G_SDATA2 and passing control to PROCESSREQUEST. FunctionMain
 * must run first: it opens both receive gates, empties buffers, zeroes counters and flags, and
 * fills two 1-based sector name tables before waiting for initialization and setting MODULE_STATUS
 * to 0.
 */
using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;

namespace CrestronModule_CRESTRON_WEATHER_DATA_ENGINE_V1_0_3
{
    public partial class CrestronModuleClass_CRESTRON_WEATHER_DATA_ENGINE_V1_0_3 : SplusObject
    {
        /// <summary>
        /// Socket status event handler for the weather client: it reads the signed status from the
        /// event, reports and disconnects on negative codes, and otherwise acts per code, with all
        /// work wrapped so that exceptions go to ObjectCatchHandler and ObjectFinallyHandler always
        /// runs on the same event object.
        /// </summary>
        private object TCPWEATHERCLIENT_OnSocketStatus_7(object __Info__)
        {
            // Signed on purpose: negative values are error codes and zero or above are connection
            // states, so an unsigned type would break the first branch test.
            short nStatus = 0;

            SocketEventInfo __SocketInfo__ = (SocketEventInfo) __Info__;
            try
            {
                // The execution context opened here belongs to this event; every exit, including
                // an exception, goes through the finally block that closes it with the same
                // __SocketInfo__.
                SplusExecutionContext __context__ = SplusThreadStartCode(__SocketInfo__);
                __context__.SourceCodeLine = 2963;
                // Tracing runs only when DEBUG equals exactly 1; any other value, such as 2,
                // prints nothing, and both trace blocks use the same test.
                if (Functions.TestForTrue(Functions.BoolToInt(DEBUG.Value == 1)))
                    {
                    __context__.SourceCodeLine = 2964;
                    Trace("\r\n*** SOCKETSTATUS ***\r\n"); 
                    }
                
                __context__.SourceCodeLine = 2966;
                // The status is narrowed to short so codes like -3 keep their sign for the
                // comparisons below.
                nStatus = (short) ( __SocketInfo__.SocketStatus ) ; 
                __context__.SourceCodeLine = 2968;
                if (Functions.TestForTrue(Functions.BoolToInt(DEBUG.Value == 1)))
                    {
                    __context__.SourceCodeLine = 2969;
                    Trace("  nStatus:{0:d}\r\n", nStatus); 
                    }
                
                __context__.SourceCodeLine = 2972;
                // Negative branch: each known error code gets its own message and notice, and then
                // the shared clean-up after the ladder runs for every negative code.
                if (Functions.TestForTrue(Functions.BoolToInt((nStatus < 0))))
                    {
                    __context__.SourceCodeLine = 2976;
                    // Codes are compared as signed values, so -1 matches here rather than some
                    // large unsigned number. The ladder covers -1 to -6; a code such as -7 matches
                    // none, sets no message or notice, yet still reaches the status clear and
                    // disconnect below.
                    if (Functions.TestForTrue(Functions.BoolToInt(nStatus == Functions.ToSignedLongInteger( -1))))
                        {
                        __context__.SourceCodeLine = 2978;
                        ERROR_MESSAGE__DOLLAR__  .UpdateValue ( "Client variable not a TCP/IP variable"  ) ; 
                        __context__.SourceCodeLine = 2979;
                        USERNOTICE ( __context__ , "SOCKETSTATUS: nStatus:-1") ; 
                        }
                    
                    else 
                        {
                        __context__.SourceCodeLine = 2981;
                        if (Functions.TestForTrue(Functions.BoolToInt(nStatus == Functions.ToSignedLongInteger( -2))))
                            {
                            __context__.SourceCodeLine = 2983;
                            ERROR_MESSAGE__DOLLAR__  .UpdateValue ( "Could not create the connection task"  ) ; 
                            __context__.SourceCodeLine = 2984;
                            USERNOTICE ( __context__ , "SOCKETSTATUS: nStatus:-2") ; 
                            }
                        
                        else 
                            {
                            __context__.SourceCodeLine = 2986;
                            if (Functions.TestForTrue(Functions.BoolToInt(nStatus == Functions.ToSignedLongInteger( -3))))
                                {
                                __context__.SourceCodeLine = 2988;
                                ERROR_MESSAGE__DOLLAR__  .UpdateValue ( "Could not resolve address"  ) ; 
                                __context__.SourceCodeLine = 2989;
                                USERNOTICE ( __context__ , "SOCKETSTATUS: nStatus:-3") ; 
                                }
                            
                            else 
                                {
                                __context__.SourceCodeLine = 2991;
                                if (Functions.TestForTrue(Functions.BoolToInt(nStatus == Functions.ToSignedLongInteger( -4))))
                                    {
                                    __context__.SourceCodeLine = 2993;
                                    ERROR_MESSAGE__DOLLAR__  .UpdateValue ( "Port not in range of 0-65535"  ) ; 
                                    __context__.SourceCodeLine = 2994;
                                    USERNOTICE ( __context__ , "SOCKETSTATUS: nStatus:-4") ; 
                                    }
                                
                                else 
                                    {
                                    __context__.SourceCodeLine = 2996;
                                    if (Functions.TestForTrue(Functions.BoolToInt(nStatus == Functions.ToSignedLongInteger( -5))))
                                        {
                                        __context__.SourceCodeLine = 2998;
                                        ERROR_MESSAGE__DOLLAR__  .UpdateValue ( "No connection has been established"  ) ; 
                                        __context__.SourceCodeLine = 2999;
                                        USERNOTICE ( __context__ , "SOCKETSTATUS: nStatus:-5") ; 
                                        }
                                    
                                    else 
                                        {
                                        __context__.SourceCodeLine = 3001;
                                        if (Functions.TestForTrue(Functions.BoolToInt(nStatus == Functions.ToSignedLongInteger( -6))))
                                            {
                                            __context__.SourceCodeLine = 3003;
                                            ERROR_MESSAGE__DOLLAR__  .UpdateValue ( "Not enough room in string parameter to hold IP address"  ) ; 
                                            __context__.SourceCodeLine = 3004;
                                            USERNOTICE ( __context__ , "SOCKETSTATUS: nStatus:-6") ; 
                                            }
                                        
                                        }
                                    
                                    }
                                
                                }
                            
                            }
                        
                        }
                    
                    // Reached for every negative code, known or not, so a failed socket always
                    // leaves MODULE_STATUS at 0.
                    __context__.SourceCodeLine = 3007;
                    MODULE_STATUS.Value = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 3009;
                    // TCPDISCONNECT is called after the status is cleared; its return value
                    // overwrites nStatus, but nothing later in this handler reads it.
                    nStatus = (short) ( TCPDISCONNECT( __context__ ) ) ; 
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 3015;
                    nStatus = (short) ( nStatus) ; 
                    // The status is copied to an int and checked by an if-else chain in which each
                    // code matches at most one branch; codes above 8 match none and change
                    // nothing.
                    int __SPLS_TMPVAR__SWTCH_2__ = ((int)nStatus);
                    
                        { 
                        // Status 0 clears MODULE_STATUS with no message.
                        if  ( (__SPLS_TMPVAR__SWTCH_2__ == 0) ) 
                            {
                            __context__.SourceCodeLine = 3020;
                            MODULE_STATUS.Value = (ushort) ( 0 ) ; 
                            } 
                        
                        else 
                        if  ( (__SPLS_TMPVAR__SWTCH_2__ == 1) ) 
                            {
                            // Statuses 1, 2 and 6 take empty branches, so MODULE_STATUS and
                            // ERROR_MESSAGE$ keep whatever they held before the event.
                            __context__.SourceCodeLine = 3028;
                            } 
                        
                        else 
                        if  ( (__SPLS_TMPVAR__SWTCH_2__ == 2) ) 
                            {
                            __context__.SourceCodeLine = 3034;
                            } 
                        
                        else 
                        if  ( (__SPLS_TMPVAR__SWTCH_2__ == 3) ) 
                            {
                            __context__.SourceCodeLine = 3040;
                            // Status 3 is one of two non-negative codes that write an error
                            // message and notice; both also clear MODULE_STATUS.
                            ERROR_MESSAGE__DOLLAR__  .UpdateValue ( "Connection failed."  ) ; 
                            __context__.SourceCodeLine = 3041;
                            USERNOTICE ( __context__ , "SOCKETSTATUS: 3-Connection failed") ; 
                            __context__.SourceCodeLine = 3043;
                            MODULE_STATUS.Value = (ushort) ( 0 ) ; 
                            } 
                        
                        else 
                        if  ( (__SPLS_TMPVAR__SWTCH_2__ == 4) ) 
                            {
                            __context__.SourceCodeLine = 3051;
                            // Statuses 4 and 5 clear MODULE_STATUS without writing any message, so
                            // ERROR_MESSAGE$ may still show an older error.
                            MODULE_STATUS.Value = (ushort) ( 0 ) ; 
                            } 
                        
                        else 
                        if  ( (__SPLS_TMPVAR__SWTCH_2__ == 5) ) 
                            {
                            __context__.SourceCodeLine = 3059;
                            MODULE_STATUS.Value = (ushort) ( 0 ) ; 
                            } 
                        
                        else 
                        if  ( (__SPLS_TMPVAR__SWTCH_2__ == 6) ) 
                            {
                            __context__.SourceCodeLine = 3067;
                            } 
                        
                        else 
                        if  ( (__SPLS_TMPVAR__SWTCH_2__ == 7) ) 
                            {
                            __context__.SourceCodeLine = 3073;
                            // Status 7 is handled like status 3: message, notice, then
                            // MODULE_STATUS cleared.
                            ERROR_MESSAGE__DOLLAR__  .UpdateValue ( "DNS lookup failed."  ) ; 
                            __context__.SourceCodeLine = 3074;
                            USERNOTICE ( __context__ , "SOCKETSTATUS: 7-DNS lookup failed") ; 
                            __context__.SourceCodeLine = 3076;
                            MODULE_STATUS.Value = (ushort) ( 0 ) ; 
                            } 
                        
                        else 
                        if  ( (__SPLS_TMPVAR__SWTCH_2__ == 8) ) 
                            {
                            __context__.SourceCodeLine = 3084;
                            // Status 8 only resets the local nStatus, so no output changes for
                            // this code.
                            nStatus = (short) ( 0 ) ; 
                            } 
                        
                        }
                    
                    }
                
                
            }
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SocketInfo__); }
            // Every path returns the module object, including after an exception has been handled.
            return this;
            
        }
        
    /// <summary>
    /// Change handler for DATA_REQUEST_IN$: the first event enters a loop that splits the incoming
    /// stream into messages and hands each to PROCESSREQUEST.
    /// </summary>
    private object DATA_REQUEST_IN__DOLLAR___OnChange_8(object __EventInfo__)
    {
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            __context__.SourceCodeLine = 3093;
            // G_BRXOK2 is the entry gate. FunctionMain sets it to 1, and it is cleared at once so
            // that later change events while the loop is running skip the body instead of starting
            // a second reader on the same buffer. Nothing here sets it back to 1.
            if (Functions.TestForTrue(G_BRXOK2))
                {
                __context__.SourceCodeLine = 3095;
                G_BRXOK2 = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 3097;
                // The condition is always true, so this loop never ends by its own test; each pass
                // waits in Gather until a full message has arrived, which keeps this single event
                // reading the input for all later data.
                while (Functions.TestForTrue(Functions.BoolToInt(1 == 1)))
                    {
                    __context__.SourceCodeLine = 3099;
                    // Gather takes text from DATA_REQUEST_IN$ up to and including the first
                    // "</DataRequest>" and leaves the rest buffered. For example, with
                    // "<DataRequest>a</DataRequest><Da" buffered, G_SDATA2 gets
                    // "<DataRequest>a</DataRequest>" and "<Da" waits for more data.
                    G_SDATA2  .UpdateValue ( Functions.Gather ( "</DataRequest>" , DATA_REQUEST_IN__DOLLAR__ )  ) ; 
                    __context__.SourceCodeLine = 3101;
                    // G_SDATA2 is overwritten on the next pass, so anything needed from the
                    // current message has to be taken during this call before control returns to
                    // Gather.
                    PROCESSREQUEST ( __context__  ) ; 
                    __context__.SourceCodeLine = 3097;
                    }
                
                }
            
            
        }
        catch (Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__SignalEventArg__); }
        return this;
        
    }
    
    /// <summary>
    /// Startup routine: it sets every shared flag, buffer and counter to a known state and fills
    /// the sector name tables before the module begins driving outputs.
    /// </summary>
    public override object FunctionMain (object __obj__)
    {
        try
        {
            SplusExecutionContext __context__ = SplusFunctionMainStartCode();
            __context__.SourceCodeLine = 3117;
            // Both receive gates start open so the first change on each matching input can enter
            // its loop; the data-request handler above closes G_BRXOK2 as soon as it enters.
            G_BRXOK1 = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 3118;
            G_BRXOK2 = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 3120;
            // Both gather buffers start empty so no partial text carries over into the first
            // message.
            G_SDATA1  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 3121;
            G_SDATA2  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 3123;
            // The request mode, clock count, report time, alert count and three boolean flags all
            // start at zero, meaning no socket is active, no default data is held and nothing is
            // waiting to be processed.
            G_IREQUESTMODE = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 3125;
            G_ICLOCKCOUNT = (short) ( 0 ) ; 
            __context__.SourceCodeLine = 3127;
            G_IREPORTTIMEMIN = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 3129;
            G_IALERTCOUNT = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 3131;
            G_BSOCKETACTIVE = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 3132;
            G_BHAVEDEFAULTDATA = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 3133;
            G_BNEEDPROCESSDATA = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 3135;
            // The default location ID starts empty until some other code assigns one.
            G_SDEFAULTLOCATIONID  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 3137;
            // The first sector table is filled from index 1 to 13. Index 0 is never written, and
            // the position of each name is what an index lookup returns, so reordering these lines
            // changes which name a given index gives.
            G_SIMAGESECTORNAME1 [ 1 ]  .UpdateValue ( "usa"  ) ; 
            __context__.SourceCodeLine = 3138;
            G_SIMAGESECTORNAME1 [ 2 ]  .UpdateValue ( "r03"  ) ; 
            __context__.SourceCodeLine = 3139;
            G_SIMAGESECTORNAME1 [ 3 ]  .UpdateValue ( "r11"  ) ; 
            __context__.SourceCodeLine = 3140;
            G_SIMAGESECTORNAME1 [ 4 ]  .UpdateValue ( "r08"  ) ; 
            __context__.SourceCodeLine = 3141;
            G_SIMAGESECTORNAME1 [ 5 ]  .UpdateValue ( "r05"  ) ; 
            __context__.SourceCodeLine = 3142;
            G_SIMAGESECTORNAME1 [ 6 ]  .UpdateValue ( "r07"  ) ; 
            __context__.SourceCodeLine = 3143;
            G_SIMAGESECTORNAME1 [ 7 ]  .UpdateValue ( "r04"  ) ; 
            __context__.SourceCodeLine = 3144;
            G_SIMAGESECTORNAME1 [ 8 ]  .UpdateValue ( "r02"  ) ; 
            __context__.SourceCodeLine = 3145;
            G_SIMAGESECTORNAME1 [ 9 ]  .UpdateValue ( "r01"  ) ; 
            __context__.SourceCodeLine = 3146;
            G_SIMAGESECTORNAME1 [ 10 ]  .UpdateValue ( "r06"  ) ; 
            __context__.SourceCodeLine = 3147;
            G_SIMAGESECTORNAME1 [ 11 ]  .UpdateValue ( "r10"  ) ; 
            __context__.SourceCodeLine = 3148;
            G_SIMAGESECTORNAME1 [ 12 ]  .UpdateValue ( "r12"  ) ; 
            __context__.SourceCodeLine = 3149;
            G_SIMAGESECTORNAME1 [ 13 ]  .UpdateValue ( "r09"  ) ; 
            __context__.SourceCodeLine = 3151;
            // The second sector table is 1-based as well and gets 46 entries from index 1 to 46.
            // As with the first table, a name's position is its lookup key, so adding or moving an
            // entry shifts every name after it.
            G_SIMAGESECTORNAME2 [ 1 ]  .UpdateValue ( "conus"  ) ; 
            __context__.SourceCodeLine = 3152;
            G_SIMAGESECTORNAME2 [ 2 ]  .UpdateValue ( "ceusa"  ) ; 
            __context__.SourceCodeLine = 3153;
            G_SIMAGESECTORNAME2 [ 3 ]  .UpdateValue ( "ecusa"  ) ; 
            __context__.SourceCodeLine = 3154;
            G_SIMAGESECTORNAME2 [ 4 ]  .UpdateValue ( "ncusa"  ) ; 
            __context__.SourceCodeLine = 3155;
            G_SIMAGESECTORNAME2 [ 5 ]  .UpdateValue ( "neusa"  ) ; 
            __context__.SourceCodeLine = 3156;
            G_SIMAGESECTORNAME2 [ 6 ]  .UpdateValue ( "nwusa"  ) ; 
            __context__.SourceCodeLine = 3157;
            G_SIMAGESECTORNAME2 [ 7 ]  .UpdateValue ( "scusa"  ) ; 
            __context__.SourceCodeLine = 3158;
            G_SIMAGESECTORNAME2 [ 8 ]  .UpdateValue ( "seusa"  ) ; 
            __context__.SourceCodeLine = 3159;
            G_SIMAGESECTORNAME2 [ 9 ]  .UpdateValue ( "swusa"  ) ; 
            __context__.SourceCodeLine = 3160;
            G_SIMAGESECTORNAME2 [ 10 ]  .UpdateValue ( "wcusa"  ) ; 
            __context__.SourceCodeLine = 3161;
            G_SIMAGESECTORNAME2 [ 11 ]  .UpdateValue ( "world"  ) ; 
            __context__.SourceCodeLine = 3162;
            G_SIMAGESECTORNAME2 [ 12 ]  .UpdateValue ( "afric"  ) ; 
            __context__.SourceCodeLine = 3163;
            G_SIMAGESECTORNAME2 [ 13 ]  .UpdateValue ( "eafri"  ) ; 
            __context__.SourceCodeLine = 3164;
            G_SIMAGESECTORNAME2 [ 14 ]  .UpdateValue ( "nwafr"  ) ; 
            __context__.SourceCodeLine = 3165;
            G_SIMAGESECTORNAME2 [ 15 ]  .UpdateValue ( "safri"  ) ; 
            __context__.SourceCodeLine = 3166;
            G_SIMAGESECTORNAME2 [ 16 ]  .UpdateValue ( "wafri"  ) ; 
            __context__.SourceCodeLine = 3167;
            G_SIMAGESECTORNAME2 [ 17 ]  .UpdateValue ( "asian"  ) ; 
            __context__.SourceCodeLine = 3168;
            G_SIMAGESECTORNAME2 [ 18 ]  .UpdateValue ( "chjap"  ) ; 
            __context__.SourceCodeLine = 3169;
            G_SIMAGESECTORNAME2 [ 19 ]  .UpdateValue ( "seasi"  ) ; 
            __context__.SourceCodeLine = 3170;
            G_SIMAGESECTORNAME2 [ 20 ]  .UpdateValue ( "austr"  ) ; 
            __context__.SourceCodeLine = 3171;
            G_SIMAGESECTORNAME2 [ 21 ]  .UpdateValue ( "neaus"  ) ; 
            __context__.SourceCodeLine = 3172;
            G_SIMAGESECTORNAME2 [ 22 ]  .UpdateValue ( "seaus"  ) ; 
            __context__.SourceCodeLine = 3173;
            G_SIMAGESECTORNAME2 [ 23 ]  .UpdateValue ( "waust"  ) ; 
            __context__.SourceCodeLine = 3174;
            G_SIMAGESECTORNAME2 [ 24 ]  .UpdateValue ( "ccana"  ) ; 
            __context__.SourceCodeLine = 3175;
            G_SIMAGESECTORNAME2 [ 25 ]  .UpdateValue ( "ecana"  ) ; 
            __context__.SourceCodeLine = 3176;
            G_SIMAGESECTORNAME2 [ 26 ]  .UpdateValue ( "wcana"  ) ; 
            __context__.SourceCodeLine = 3177;
            G_SIMAGESECTORNAME2 [ 27 ]  .UpdateValue ( "carib"  ) ; 
            __context__.SourceCodeLine = 3178;
            G_SIMAGESECTORNAME2 [ 28 ]  .UpdateValue ( "camer"  ) ; 
            __context__.SourceCodeLine = 3179;
            G_SIMAGESECTORNAME2 [ 29 ]  .UpdateValue ( "europ"  ) ; 
            __context__.SourceCodeLine = 3180;
            G_SIMAGESECTORNAME2 [ 30 ]  .UpdateValue ( "neeur"  ) ; 
            __context__.SourceCodeLine = 3181;
            G_SIMAGESECTORNAME2 [ 31 ]  .UpdateValue ( "nweur"  ) ; 
            __context__.SourceCodeLine = 3182;
            G_SIMAGESECTORNAME2 [ 32 ]  .UpdateValue ( "seeur"  ) ; 
            __context__.SourceCodeLine = 3183;
            G_SIMAGESECTORNAME2 [ 33 ]  .UpdateValue ( "sweur"  ) ; 
            __context__.SourceCodeLine = 3184;
            G_SIMAGESECTORNAME2 [ 34 ]  .UpdateValue ( "uking"  ) ; 
            __context__.SourceCodeLine = 3185;
            G_SIMAGESECTORNAME2 [ 35 ]  .UpdateValue ( "india"  ) ; 
            __context__.SourceCodeLine = 3186;
            G_SIMAGESECTORNAME2 [ 36 ]  .UpdateValue ( "indon"  ) ; 
            __context__.SourceCodeLine = 3187;
            G_SIMAGESECTORNAME2 [ 37 ]  .UpdateValue ( "mexic"  ) ; 
            __context__.SourceCodeLine = 3188;
            G_SIMAGESECTORNAME2 [ 38 ]  .UpdateValue ( "midea"  ) ; 
            __context__.SourceCodeLine = 3189;
            G_SIMAGESECTORNAME2 [ 39 ]  .UpdateValue ( "nzeal"  ) ; 
            __context__.SourceCodeLine = 3190;
            G_SIMAGESECTORNAME2 [ 40 ]  .UpdateValue ( "namer"  ) ; 
            __context__.SourceCodeLine = 3191;
            G_SIMAGESECTORNAME2 [ 41 ]  .UpdateValue ( "rusia"  ) ; 
            __context__.SourceCodeLine = 3192;
            G_SIMAGESECTORNAME2 [ 42 ]  .UpdateValue ( "scand"  ) ; 
            __context__.SourceCodeLine = 3193;
            G_SIMAGESECTORNAME2 [ 43 ]  .UpdateValue ( "samer"  ) ; 
            __context__.SourceCodeLine = 3194;
            G_SIMAGESECTORNAME2 [ 44 ]  .UpdateValue ( "brazl"  ) ; 
            __context__.SourceCodeLine = 3195;
            G_SIMAGESECTORNAME2 [ 45 ]  .UpdateValue ( "nsamr"  ) ; 
            __context__.SourceCodeLine = 3196;
            G_SIMAGESECTORNAME2 [ 46 ]  .UpdateValue ( "ssamr"  ) ; 
            __context__.SourceCodeLine = 3198;
            // Waits for initialization to complete, so the output write below happens only after
            // the wait returns.
            WaitForInitializationComplete ( ) ; 
            __context__.SourceCodeLine = 3200;
            // MODULE_STATUS starts at 0, the same value the socket handler writes after failures,
            // disconnects and status 0.
            MODULE_STATUS.Value = (ushort) ( 0 ) ; 
            
            
        }
        catch (Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
        // Returns the object passed in, whether or not an exception was handled above.
        return __obj__;
        
    }
    
}
}
