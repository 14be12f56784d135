/*
 * Supports a weather data engine that fetches data over HTTP on the TCP client TCPWEATHERCLIENT
 * and reports status and events through output strings and signals. TCPCONNECT starts a named
 * timeout wait and then connects. GETDATA then builds and sends a GET request chosen by
 * G_IREQUESTMODE. TCPDISCONNECT cancels that wait, clears the receive buffer and closes the
 * socket; if the wait expires first, HTTPTIMEOUT_CallbackFn reports the outcome and does the same
 * cleanup itself. ADJUSTCLOCKCOUNT moves the shared minute counter G_ICLOCKCOUNT relative to
 * G_IREPORTTIMEMIN, SENDGLOBALMESSAGE publishes event notices, and tracing throughout depends on
 * the DEBUG input.
 */
using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;

namespace CrestronModule_CRESTRON_WEATHER_DATA_ENGINE_V1_0_3
{
    public partial class CrestronModuleClass_CRESTRON_WEATHER_DATA_ENGINE_V1_0_3 : Crestron.Logos.SplusObjects.SplusObject
    {
        /// <summary>
        /// Shifts G_ICLOCKCOUNT so that the minute of the next request lands on the report minute
        /// plus 32, wrapped into the hour. The next request minute is the current minute plus (30 -
        /// G_ICLOCKCOUNT). Example: G_IREPORTTIMEMIN 10 gives a target of 42; at minute 20 with a
        /// count of 5 the next request falls at 20 + 25 = 45, so 3 is added, the count becomes 8
        /// and the request moves to 20 + 22 = 42.
        /// </summary>
        private void ADJUSTCLOCKCOUNT(Crestron.Logos.SplusObjects.SplusExecutionContext __context__)
        {
            
            
            ushort _SIASSIGN_NEXT_MIN__DOLLAR___0__ = 0;
            ushort _SIASSIGN_CUR_MIN__DOLLAR___1__ = 0;
            ushort _SIASSIGN_MIN_TO_NEXT__DOLLAR___2__ = 0;
            ushort _SIASSIGN_NEXT_REQ_MIN__DOLLAR___3__ = 0;
            ushort _SIASSIGN_MIN_DIFF__DOLLAR___4__ = 0;
            
            
            __context__.SourceCodeLine = 659;
            if (Crestron.Logos.SplusLibrary.Functions.TestForTrue(DEBUG  .Value))
                { 
                __context__.SourceCodeLine = 661;
                Trace( "\r\n*** AdjustClockCount ***\r\n") ; 
                __context__.SourceCodeLine = 662;
                Trace( "  g_iReportTimeMin:{0:d}\r\n", G_IREPORTTIMEMIN) ; 
                } 
            
            __context__.SourceCodeLine = 666;
            // For a report minute of 0 to 59 the sum is 32 to 91, so one subtraction of 60 brings
            // it back into the hour; for example 45 gives 77, then 17.
            _SIASSIGN_NEXT_MIN__DOLLAR___0__ = (ushort) ( G_IREPORTTIMEMIN + 32 ) ; 
            __context__.SourceCodeLine = 668;
            if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( Crestron.Logos.SplusLibrary.Functions.BoolToInt( (_SIASSIGN_NEXT_MIN__DOLLAR___0__ >= 60) ) ) ) 
                {
                __context__.SourceCodeLine = 669;
                _SIASSIGN_NEXT_MIN__DOLLAR___0__ = (ushort) ( _SIASSIGN_NEXT_MIN__DOLLAR___0__ - 60 ) ; 
                }
            
            __context__.SourceCodeLine = 671;
            // GetMinutesNum gives the minute of the current hour from the system clock, 0 to 59.
            _SIASSIGN_CUR_MIN__DOLLAR___1__ = (ushort) ( Crestron.Logos.SplusLibrary.Functions.GetMinutesNum( ) ) ; 
            __context__.SourceCodeLine = 673;
            _SIASSIGN_MIN_TO_NEXT__DOLLAR___2__ = (ushort) ( 30 - G_ICLOCKCOUNT ) ; 
            __context__.SourceCodeLine = 675;
            // With a count of 0 to 30 the sum is at most 59 + 30 = 89, so the single subtraction
            // of 60 below keeps it inside the hour.
            _SIASSIGN_NEXT_REQ_MIN__DOLLAR___3__ = (ushort) ( _SIASSIGN_CUR_MIN__DOLLAR___1__ + _SIASSIGN_MIN_TO_NEXT__DOLLAR___2__ ) ; 
            __context__.SourceCodeLine = 677;
            if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( Crestron.Logos.SplusLibrary.Functions.BoolToInt( (_SIASSIGN_NEXT_REQ_MIN__DOLLAR___3__ >= 60) ) ) ) 
                {
                __context__.SourceCodeLine = 678;
                _SIASSIGN_NEXT_REQ_MIN__DOLLAR___3__ = (ushort) ( _SIASSIGN_NEXT_REQ_MIN__DOLLAR___3__ - 60 ) ; 
                }
            
            __context__.SourceCodeLine = 679;
            if (Crestron.Logos.SplusLibrary.Functions.TestForTrue(DEBUG  .Value))
                { 
                __context__.SourceCodeLine = 681;
                Trace( "  iNextReportMin:{0:d}\r\n", _SIASSIGN_NEXT_MIN__DOLLAR___0__) ; 
                __context__.SourceCodeLine = 682;
                Trace( "  iCurrentTimeMin:{0:d}\r\n", _SIASSIGN_CUR_MIN__DOLLAR___1__) ; 
                __context__.SourceCodeLine = 683;
                Trace( "  iMinToNextReq:{0:d}\r\n", _SIASSIGN_MIN_TO_NEXT__DOLLAR___2__) ; 
                __context__.SourceCodeLine = 684;
                Trace( "  iNextReqMin:{0:d}\r\n", _SIASSIGN_NEXT_REQ_MIN__DOLLAR___3__) ; 
                } 
            
            __context__.SourceCodeLine = 686;
            // A request that would fall later than the target is pulled earlier by raising the
            // count by the gap, which lowers 30 minus the count by the same amount.
            if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( Crestron.Logos.SplusLibrary.Functions.BoolToInt( (_SIASSIGN_NEXT_REQ_MIN__DOLLAR___3__ > _SIASSIGN_NEXT_MIN__DOLLAR___0__) ) )) 
                { 
                __context__.SourceCodeLine = 692;
                _SIASSIGN_MIN_DIFF__DOLLAR___4__ = (ushort) ( _SIASSIGN_NEXT_REQ_MIN__DOLLAR___3__ - _SIASSIGN_NEXT_MIN__DOLLAR___0__ ) ; 
                __context__.SourceCodeLine = 693;
                G_ICLOCKCOUNT = (short) ( G_ICLOCKCOUNT + _SIASSIGN_MIN_DIFF__DOLLAR___4__ ) ; 
                __context__.SourceCodeLine = 694;
                if (Crestron.Logos.SplusLibrary.Functions.TestForTrue(DEBUG  .Value))
                    {
                    __context__.SourceCodeLine = 695;
                    Trace( "  Added min to clock count:{0:d}\r\n,", _SIASSIGN_MIN_DIFF__DOLLAR___4__) ; 
                    } 
                
                } 
            
            else 
                {
                __context__.SourceCodeLine = 697;
                // The opposite case lowers the count to push the request later; when both minutes
                // are equal neither branch runs and the count is left as it was.
                if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( Crestron.Logos.SplusLibrary.Functions.BoolToInt( (_SIASSIGN_NEXT_MIN__DOLLAR___0__ > _SIASSIGN_NEXT_REQ_MIN__DOLLAR___3__) ) ) ) 
                    { 
                    __context__.SourceCodeLine = 703;
                    _SIASSIGN_MIN_DIFF__DOLLAR___4__ = (ushort) ( _SIASSIGN_NEXT_MIN__DOLLAR___0__ - _SIASSIGN_NEXT_REQ_MIN__DOLLAR___3__ ) ; 
                    __context__.SourceCodeLine = 704;
                    G_ICLOCKCOUNT = (short) ( G_ICLOCKCOUNT - _SIASSIGN_MIN_DIFF__DOLLAR___4__ ) ; 
                    __context__.SourceCodeLine = 705;
                    if (Crestron.Logos.SplusLibrary.Functions.TestForTrue(DEBUG  .Value))
                        {
                        __context__.SourceCodeLine = 706;
                        Trace( "  Subtracted min from clock count:{0:d}\r\n,", _SIASSIGN_MIN_DIFF__DOLLAR___4__) ; 
                        }
                    
                    } 
                
                }
            
            
        }
        
        /// <summary>
        /// Starts the named wait HTTPTIMEOUT with a delay of 1000, which in S+ wait units of
        /// hundredths of a second is ten seconds. Its callback runs when the wait expires unless
        /// KILLSOCKETTIMER cancels it first by the same name.
        /// </summary>
        private void STARTSOCKETTIMER(Crestron.Logos.SplusObjects.SplusExecutionContext __context__)
        {
            
            
            __context__.SourceCodeLine = 712;
            if (Crestron.Logos.SplusLibrary.Functions.TestForTrue(DEBUG  .Value))
                {
                __context__.SourceCodeLine = 713;
                Trace( "\r\n*** StartSocketTimer ***\r\n") ; 
                }
            
            __context__.SourceCodeLine = 714;
            CreateWait ( "HTTPTIMEOUT" , 1000 , HTTPTIMEOUT_Callback ) ;
            
        }
        
        /// <summary>
        /// Runs when the HTTPTIMEOUT wait expires, meaning no disconnect cancelled it in time. It
        /// separates two cases by the receive buffer: a 200 status line there counts as an answer
        /// with no data, and no status line counts as a real timeout.
        /// </summary>
        public void HTTPTIMEOUT_CallbackFn( object stateInfo )
        
            {
            
            try
            {
                Wait __LocalWait__ = (Wait)stateInfo;
                SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
                __LocalWait__.RemoveFromList();
                
            
            __context__.SourceCodeLine = 718;
            if (Functions.TestForTrue(Functions.Find("HTTP/1.1 200 OK" ,  ((SocketInfo)TCPWEATHERCLIENT) .SocketRxBuf ))) 
                { 
                __context__.SourceCodeLine = 723;
                if (Crestron.Logos.SplusLibrary.Functions.TestForTrue(DEBUG  .Value))
                    {
                    __context__.SourceCodeLine = 724;
                    Trace( "  Socket timeout. No data in response.\r\n") ; 
                    }
                
                __context__.SourceCodeLine = 725;
                // Mode 2 is the location lookup that GETDATA sends, so an empty answer there is
                // shown on ERROR_MESSAGE__DOLLAR__ as an empty city search; in other modes only
                // the user notice is given.
                if (Crestron.Logos.SplusLibrary.Functions.TestForTrue( Functions.BoolToInt (G_IREQUESTMODE == 2) )) 
                    { 
                    __context__.SourceCodeLine = 727;
                    ERROR_MESSAGE__DOLLAR__  .UpdateValue ( "No cities found."  ) ; 
                    __context__.SourceCodeLine = 728;
                    USERNOTICE (  __context__ , "No cities found.") ; 
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 731;
                    USERNOTICE (  __context__ , "Socket timeout. No data in response") ; 
                    }
                
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 737;
                if (Crestron.Logos.SplusLibrary.Functions.TestForTrue(DEBUG  .Value))
                    {
                    __context__.SourceCodeLine = 738;
                    Trace( "  Real socket timeout!\r\n") ; 
                    }
                
                __context__.SourceCodeLine = 739;
                USERNOTICE (  __context__ , "Socket timeout!") ; 
                __context__.SourceCodeLine = 740;
                // A real timeout resets MODULE_STATUS to 0 and blanks the status text that GETDATA
                // set when the request went out.
                MODULE_STATUS  .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 741;
                MODULE_STATUS__DOLLAR__  .UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 742;
                ERROR_MESSAGE__DOLLAR__  .UpdateValue ( "Socket timeout!"  ) ; 
                } 
            
            // Both cases end the same way: the buffer is emptied so this text cannot match the
            // status check on the next request, and the socket is closed.
            __context__.SourceCodeLine = 744;
            Functions.ClearBuffer ( TCPWEATHERCLIENT .SocketRxBuf ) ; 
            __context__.SourceCodeLine = 745;
            Functions.SocketDisconnectClient ( TCPWEATHERCLIENT ) ; 
            
            
            }
            
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
            }
            
        /// <summary>
        /// Cancels the HTTPTIMEOUT wait by name, so a request that has already finished does not
        /// later report a timeout.
        /// </summary>
        private void KILLSOCKETTIMER(Crestron.Logos.SplusObjects.SplusExecutionContext __context__)
        {
            
            
            __context__.SourceCodeLine = 751;
            if (Crestron.Logos.SplusLibrary.Functions.TestForTrue(DEBUG  .Value))
                {
                __context__.SourceCodeLine = 752;
                Trace( "\r\n*** KillSocketTimer ***\r\n") ; 
                }
            
            __context__.SourceCodeLine = 753;
            CancelWait ( "HTTPTIMEOUT" ) ; 
            
        }
        
        /// <summary>
        /// Starts the timeout before connecting so the wait covers connecting, sending and
        /// receiving, and returns the result of SocketConnectClient unchanged.
        /// </summary>
        private short TCPCONNECT(Crestron.Logos.SplusObjects.SplusExecutionContext __context__)
        {
            short _SITEMP_CONNECT_RESULT__DOLLAR___0__ = 0;
            
            
            __context__.SourceCodeLine = 760;
            if (Crestron.Logos.SplusLibrary.Functions.TestForTrue(DEBUG  .Value))
                {
                __context__.SourceCodeLine = 761;
                Trace( "\r\n*** TCPConnect ***\r\n") ; 
                }
            
            __context__.SourceCodeLine = 762;
            STARTSOCKETTIMER (  __context__ ) ; 
            __context__.SourceCodeLine = 763;
            // The signed ShortValue of TCP_PORT is cast to ushort, so its bit pattern is passed as
            // the port number.
            _SITEMP_CONNECT_RESULT__DOLLAR___0__ = (short) ( Functions.SocketConnectClient( TCPWEATHERCLIENT , TCP_URL__DOLLAR__ , (ushort) ( TCP_PORT.ShortValue ) , (ushort)( 0 ) ) ) ; 
            __context__.SourceCodeLine = 764;
            return (short)( _SITEMP_CONNECT_RESULT__DOLLAR___0__ ) ; 
            
        }
        
        /// <summary>
        /// Undoes TCPCONNECT in an order that matters: the wait is cancelled first so it cannot
        /// fire during teardown, then the buffer is cleared so the next timeout check does not see
        /// this response, then the socket is closed and its result returned.
        /// </summary>
        private short TCPDISCONNECT(Crestron.Logos.SplusObjects.SplusExecutionContext __context__)
        {
            short _SITEMP_DISCONNECT_RESULT__DOLLAR___0__ = 0;
            
            
            __context__.SourceCodeLine = 771;
            if (Crestron.Logos.SplusLibrary.Functions.TestForTrue(DEBUG  .Value))
                {
                __context__.SourceCodeLine = 772;
                Trace( "\r\n*** TCPDisconnect ***\r\n") ; 
                }
            
            __context__.SourceCodeLine = 773;
            KILLSOCKETTIMER (  __context__ ) ; 
            __context__.SourceCodeLine = 774;
            Functions.ClearBuffer ( TCPWEATHERCLIENT .SocketRxBuf ) ; 
            __context__.SourceCodeLine = 775;
            _SITEMP_DISCONNECT_RESULT__DOLLAR___0__ = (short) ( Functions.SocketDisconnectClient( TCPWEATHERCLIENT ) ) ; 
            __context__.SourceCodeLine = 776;
            return (short)( _SITEMP_DISCONNECT_RESULT__DOLLAR___0__ ) ; 
            
        }
        
        /// <summary>
        /// Traces SDATA in pieces of up to 250 characters, with 1-based start positions as S+
        /// string functions use. Only the header line depends on DEBUG; the data pieces are traced
        /// whether or not DEBUG is set.
        /// </summary>
        private void PRINTSOCKETRXBUF(Crestron.Logos.SplusObjects.SplusExecutionContext __context__, Crestron.Logos.SplusObjects.CrestronString SDATA )
        {
            
            ushort _SIITERATOR__DOLLAR___0__ = 0;
            
            
            __context__.SourceCodeLine = 783;
            if (Crestron.Logos.SplusLibrary.Functions.TestForTrue(DEBUG  .Value))
                {
                __context__.SourceCodeLine = 784;
                Trace( "\r\n*** PrintSocketRxBuf ***\r\n") ; 
                }
            
            __context__.SourceCodeLine = 785;
            _SIITERATOR__DOLLAR___0__ = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 786;
            while ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( Crestron.Logos.SplusLibrary.Functions.BoolToInt( (_SIITERATOR__DOLLAR___0__ <= Functions.Length( SDATA )) ) ) ) 
                { 
                __context__.SourceCodeLine = 788;
                // The test is on the whole length, not on what is left, so a string over 250
                // characters takes this branch on every pass: 600 characters are traced from 1,
                // 251 and 501, then the iterator reaches 751 and the loop stops.
                if (Crestron.Logos.SplusLibrary.Functions.TestForTrue( Functions.BoolToInt (Functions.Length( SDATA ) > 250) )) 
                    { 
                    __context__.SourceCodeLine = 790;
                    Trace( "{0}", Functions.Mid( SDATA ,  (int) ( _SIITERATOR__DOLLAR___0__ ) ,  (int) ( 250 ) )) ; 
                    __context__.SourceCodeLine = 791;
                    _SIITERATOR__DOLLAR___0__ = (ushort) ( _SIITERATOR__DOLLAR___0__ + 250 ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 795;
                    // Reached only when the whole string fits in one piece, with the iterator
                    // still at 1, so the count Length + 1 - 1 is the full length.
                    Trace( "{0}", Functions.Mid( SDATA ,  (int) ( _SIITERATOR__DOLLAR___0__ ) ,  (int) ( Functions.Length( SDATA ) + _SIITERATOR__DOLLAR___0__ - 1 ) )) ; 
                    __context__.SourceCodeLine = 796;
                    // Setting the iterator past the full length makes the loop test fail, so the
                    // loop ends after this last piece.
                    _SIITERATOR__DOLLAR___0__ = (ushort) ( Functions.Length( SDATA ) + 1 ) ; 
                    } 
                
                
                __context__.SourceCodeLine = 786;
                } 
            
            
        }
        
    /// <summary>
    /// Cuts a coordinate string to its first 8 characters and drops a decimal point left at the end
    /// by the cut. Example: 40.712776 becomes 40.71277, and 1234567.89 becomes 1234567. and then
    /// 1234567.
    /// </summary>
    private Crestron.Logos.SplusObjects.CrestronString FORMATLATLON( Crestron.Logos.SplusObjects.SplusExecutionContext __context__, Crestron.Logos.SplusObjects.CrestronString SDATA )
        {
        Crestron.Logos.SplusObjects.CrestronString SRESULT;
         SRESULT  = new Crestron.Logos.SplusObjects.CrestronString( InheritedStringEncoding, 25, this );
        
        ushort _SITEMP__DOLLAR___0__ = 0;
        
        
        __context__.SourceCodeLine = 806;
        if (Crestron.Logos.SplusLibrary.Functions.TestForTrue(DEBUG  .Value))
            {
            __context__.SourceCodeLine = 808;
            Trace( "\r\n*** FormatLatLon ***\r\n") ; 
            __context__.SourceCodeLine = 809;
            Trace( "  sData:{0}\r\n", SDATA ) ; 
            }
        
        __context__.SourceCodeLine = 811;
        SRESULT  .UpdateValue ( Functions.Left ( SDATA ,  (int) ( 8 ) )  ) ; 
        __context__.SourceCodeLine = 812;
        _SITEMP__DOLLAR___0__ = (ushort) ( Crestron.Logos.SplusLibrary.Functions.Length( SRESULT ) ) ; 
        __context__.SourceCodeLine = 813;
        // Byte reads the last character of the cut text at its 1-based position, and 46 is the
        // ASCII code of a period.
        if (Crestron.Logos.SplusLibrary.Functions.TestForTrue( Functions.BoolToInt (Byte( SRESULT , (int)( _SITEMP__DOLLAR___0__ )) == 46) )) 
            { 
            __context__.SourceCodeLine = 814;
            SRESULT  .UpdateValue ( Functions.Left ( SRESULT ,  (int) ( (_SITEMP__DOLLAR___0__ - 1) ) )  ) ; 
            } 
        
        __context__.SourceCodeLine = 815;
        return  SRESULT ; 
        
        }
        
    /// <summary>
    /// Builds an HTTP/1.1 GET request for the mode in G_IREQUESTMODE and sends it on
    /// TCPWEATHERCLIENT. It does not connect the socket itself, so TCPCONNECT must come first. Mode
    /// 1 appends SPARAMETER1 to the weather report path, and mode 2 appends SPARAMETER1 and
    /// SPARAMETER2 as two segments of the cities path. MODULE_STATUS becomes 2 whatever the mode.
    /// </summary>
    private void GETDATA( Crestron.Logos.SplusObjects.SplusExecutionContext __context__, Crestron.Logos.SplusObjects.CrestronString SPARAMETER1 , Crestron.Logos.SplusObjects.CrestronString SPARAMETER2 )
        {
        Crestron.Logos.SplusObjects.CrestronString SHTTPDATA;
         SHTTPDATA  = new Crestron.Logos.SplusObjects.CrestronString( InheritedStringEncoding, 2000, this );
        Crestron.Logos.SplusObjects.CrestronString SMODULESTATUS;
         SMODULESTATUS  = new Crestron.Logos.SplusObjects.CrestronString( InheritedStringEncoding, 35, this );
        
        
        __context__.SourceCodeLine = 826;
        if (Crestron.Logos.SplusLibrary.Functions.TestForTrue(DEBUG  .Value))
            {
            __context__.SourceCodeLine = 828;
            Trace( "\r\n*** GetData ***\r\n") ; 
            __context__.SourceCodeLine = 829;
            Trace( "  sParameter1:{0}\r\n", SPARAMETER1 ) ; 
            __context__.SourceCodeLine = 830;
            Trace( "  sParameter2:{0}\r\n", SPARAMETER2 ) ; 
            __context__.SourceCodeLine = 831;
            Trace( "  g_iRequestMode:{0:d}\r\n", G_IREQUESTMODE) ; 
            }
        
        __context__.SourceCodeLine = 833;
        // The buffer is emptied so that, for a mode other than 1 or 2, no path is set,
        // MODULE_STATUS__DOLLAR__ keeps its old text and the request starts directly with the
        // protocol part.
        SHTTPDATA  .UpdateValue ( ""  ) ; 
        __context__.SourceCodeLine = 834;
        MODULE_STATUS  .Value = (ushort) ( 2 ) ; 
        __context__.SourceCodeLine = 835;
        if (Crestron.Logos.SplusLibrary.Functions.TestForTrue( Functions.BoolToInt (G_IREQUESTMODE == 1) )) 
            { 
            __context__.SourceCodeLine = 838;
            MODULE_STATUS__DOLLAR__  .UpdateValue ( "Requesting weather data ..."  ) ; 
            __context__.SourceCodeLine = 839;
            SHTTPDATA  .UpdateValue ( "GET /200904-01/YOUR_PARTNER_ID/Weather/Report/" + SPARAMETER1 ) ; 
            } 
        
        else 
            {
            __context__.SourceCodeLine = 841;
            if (Crestron.Logos.SplusLibrary.Functions.TestForTrue( Functions.BoolToInt (G_IREQUESTMODE == 2) )) 
                { 
                __context__.SourceCodeLine = 844;
                MODULE_STATUS__DOLLAR__  .UpdateValue ( "Requesting location data ..."  ) ; 
                __context__.SourceCodeLine = 845;
                SHTTPDATA  .UpdateValue ( "GET /200904-01/YOUR_PARTNER_ID/Locations/Cities/" + SPARAMETER1 + "/" + SPARAMETER2 ) ; 
                } 
            
            }
        
        __context__.SourceCodeLine = 847;
        if (Crestron.Logos.SplusLibrary.Functions.TestForTrue(DEBUG  .Value))
            {
            __context__.SourceCodeLine = 848;
            Trace( "  sHTTPData:{0}\r\n", SHTTPDATA ) ; 
            }
        
        __context__.SourceCodeLine = 850;
        // The protocol and headers are added after the trace, so that trace shows only the method
        // and path. The closing empty line ends the header block as HTTP requires. Keep-Alive asks
        // the server to keep the connection open, and the module closes it itself through
        // TCPDISCONNECT or the timeout callback.
        SHTTPDATA  .UpdateValue ( SHTTPDATA + " HTTP/1.1\r\n" + "Accept: */*\r\n" + "Accept-Language: en-US\r\n" + "User-Agent: Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 5.1; GTB5;" + " .NET CLR 2.0.50727; MS-RTC LM 8; .NET CLR 3.0.04506.30; .NET CLR 3.0.04506.648; .NET CLR 1.1.4322)\r\n" + "Accept-Encoding: \r\n" + "Host: services.intellicast.com\r\n" + "Connection: Keep-Alive" + "\r\n\r\n"  ) ; 
        __context__.SourceCodeLine = 861;
        // No reply is read here; the response gathers in the socket's receive buffer, which the
        // timeout callback checks if no disconnect comes first.
        Functions.SocketSend ( TCPWEATHERCLIENT , SHTTPDATA ) ; 
        
        
    }
    
/// <summary>
/// Publishes one event on GLOBAL_MESSAGE_OUT__DOLLAR__ chosen by ITYPE. Type 1 is a bare
/// EngineHasData notice that ignores SLOCATIONID. Types 2 to 7 wrap SLOCATIONID in a Message
/// element whose Type is DefaultID, LocationUpdated, CurrentUpdated, HourlyUpdated, DailyUpdated or
/// WeatherAlert. Any other value leaves the output unchanged.
/// </summary>
private void SENDGLOBALMESSAGE( Crestron.Logos.SplusObjects.SplusExecutionContext __context__, ushort ITYPE , Crestron.Logos.SplusObjects.CrestronString SLOCATIONID )
        { 
        __context__.SourceCodeLine = 866;
        if (Crestron.Logos.SplusLibrary.Functions.TestForTrue(DEBUG  .Value))
            {
            __context__.SourceCodeLine = 868;
            Trace( "\r\n*** SendGlobalMessage ***\r\n") ; 
            __context__.SourceCodeLine = 869;
            Trace( "  iType:{0:d}\r\n", ITYPE) ; 
            __context__.SourceCodeLine = 870;
            Trace( "  sLocationID:{0}\r\n", SLOCATIONID ) ; 
            }
        
        __context__.SourceCodeLine = 872;
        switch ( ITYPE  )
            {
            case 1 : 
            
                {
                __context__.SourceCodeLine = 876;
                GLOBAL_MESSAGE_OUT__DOLLAR__  .UpdateValue ( "<Global>EngineHasData</Global>"  ) ; 
                __context__.SourceCodeLine = 877;
                break ; 
                }
            
            case 2 : 
            
                {
                __context__.SourceCodeLine = 881;
                // SLOCATIONID is placed between double quotes exactly as given, with no escaping,
                // so it must not contain a double quote if the attribute is to stay intact.
                GLOBAL_MESSAGE_OUT__DOLLAR__  .UpdateValue ( "<Global><Message LocationID=\"" + SLOCATIONID + "\"" + " Type=\"DefaultID\"" + " />" + "</Global>"  ) ; 
                __context__.SourceCodeLine = 888;
                break ; 
                }
            
            case 3 : 
            
                {
                __context__.SourceCodeLine = 892;
                GLOBAL_MESSAGE_OUT__DOLLAR__  .UpdateValue ( "<Global><Message LocationID=\"" + SLOCATIONID + "\"" + " Type=\"LocationUpdated\"" + " />" + "</Global>"  ) ; 
                __context__.SourceCodeLine = 899;
                break ; 
                }
            
            case 4 : 
            
                {
                __context__.SourceCodeLine = 903;
                GLOBAL_MESSAGE_OUT__DOLLAR__  .UpdateValue ( "<Global><Message LocationID=\"" + SLOCATIONID + "\"" + " Type=\"CurrentUpdated\"" + " />" + "</Global>"  ) ; 
                __context__.SourceCodeLine = 910;
                break ; 
                }
            
            case 5 : 
            
                {
                __context__.SourceCodeLine = 914;
                GLOBAL_MESSAGE_OUT__DOLLAR__  .UpdateValue ( "<Global><Message LocationID=\"" + SLOCATIONID + "\"" + " Type=\"HourlyUpdated\"" + " />" + "</Global>"  ) ; 
                __context__.SourceCodeLine = 921;
                break ; 
                }
            
            case 6 : 
            
                {
                __context__.SourceCodeLine = 925;
                GLOBAL_MESSAGE_OUT__DOLLAR__  .UpdateValue ( "<Global><Message LocationID=\"" + SLOCATIONID + "\"" + " Type=\"DailyUpdated\"" + " />" + "</Global>"  ) ; 
                __context__.SourceCodeLine = 932;
                break ; 
                }
            
            case 7 : 
            
                {
                __context__.SourceCodeLine = 936;
                GLOBAL_MESSAGE_OUT__DOLLAR__  .UpdateValue ( "<Global><Message LocationID=\"" + SLOCATIONID + "\"" + " Type=\"WeatherAlert\"" + " />" + "</Global>"  ) ; 
                __context__.SourceCodeLine = 943;
                break ; 
                }
            
            } 
            
        
        
        }
        
}
}
