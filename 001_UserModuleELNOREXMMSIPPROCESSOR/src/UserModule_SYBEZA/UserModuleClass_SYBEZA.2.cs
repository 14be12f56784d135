/*
 * Handles text replies from a media browsing service and keeps the browse, filter and history
 * state that shapes the commands sent back through DOCOMMAND. PARSETOKEN trims each reply at its
 * CR LF and routes it by prefix to list, property, filter and state handlers, or turns two error
 * replies into status text. Filter commands are built from the context names that SETFILTERCONTEXT
 * stores in GSFILTERCONTEXT, so that table needs to be filled before SETFILTER, SETMEDIAMODE or
 * APPLYFILTERS build a command. BROWSELIST sends a paged Browse request and records it, with its
 * filters, context, page and description, in a six-slot HISTORY array whose slot 0 is the newest
 * entry. RECALLHISTORY goes back either by sending a Back command or by replaying a saved slot and
 * shifting the history.
 */
using Crestron.Logos.SplusObjects;
using Crestron.Logos.SplusLibrary;
namespace UserModule_ELNOREX_MMS_IP_PROCESSOR
{
    public partial class UserModuleClass_ELNOREX_MMS_IP_PROCESSOR : SplusObject
    {
        /// <summary>
        /// Dispatches one reply line. The reply is trimmed in place, so the handlers it calls see
        /// the text without its line ending.
        /// </summary>
        private void PARSETOKEN ( SplusExecutionContext __context__, CrestronString IN__DOLLAR__ ) 
            { 
            
            __context__.SourceCodeLine = 1468;
            // Keeps only the text before the first CR LF. Find is 1-based, so for "End List\r\n"
            // it returns 9, and Left(…, 8) gives "End List".
            IN__DOLLAR__  .UpdateValue ( Functions.Left (  IN__DOLLAR__ ,  (int) ( Functions.Find( "\r\n" , IN__DOLLAR__ ) - 1 )  )  ) ; 
            
            __context__.SourceCodeLine = 1470;
            // When DEBUG is 1, the trimmed reply is echoed with a two-space indent.
            if ( Functions.TestForTrue  ( ( DEBUG  .Value == 1)  ) ) 
                {
                __context__.SourceCodeLine = 1470;
                Print( "  {0}\r\n", IN__DOLLAR__ ) ; 
                } 
            
            __context__.SourceCodeLine = 1472;
            {
                // Emulates a switch on true. Each branch compares 1 with BoolToInt of its own
                // test, so the first test that holds wins and the order of branches decides which
                // handler gets an ambiguous line.
                int __SPLS_TMPVAR__SWTCH_1__ = 1;
                
                if ( __SPLS_TMPVAR__SWTCH_1__ == Functions.BoolToInt  ( Functions.Left( IN__DOLLAR__, 12 ) == "TestEncoding" )) 
                    { 
                    __context__.SourceCodeLine = 1475;
                    // A line starting with "TestEncoding" is shown as-is in CAPTION, followed by a
                    // short pause before the handler returns.
                    CAPTION  .UpdateValue ( IN__DOLLAR__  ) ; 
                    __context__.SourceCodeLine = 1476;
                    Functions.Delay (  (int) ( 100 ) ) ; 
                    } 
                    
                else if ( __SPLS_TMPVAR__SWTCH_1__ == Functions.BoolToInt  ( Functions.Left( IN__DOLLAR__, 2 ) == "  " )) 
                    { 
                    __context__.SourceCodeLine = 1481;
                    // Lines starting with two spaces are list entries. They are ignored unless
                    // GBFETCHINGLIST is set, so entries that arrive outside a list fetch are
                    // dropped.
                    if ( Functions.TestForTrue  ( ( GBFETCHINGLIST)  ) ) 
                        {
                        __context__.SourceCodeLine = 1481;
                        // The entry still carries its two leading spaces when it reaches
                        // PROCESSLISTITEM.
                        PROCESSLISTITEM (  __context__ , IN__DOLLAR__) ; 
                        }
                    
                    } 
                
                else if ( __SPLS_TMPVAR__SWTCH_1__ == Functions.BoolToInt  ( Functions.Left( IN__DOLLAR__, 5 ) == "Begin" )) 
                    { 
                    __context__.SourceCodeLine = 1486;
                    // A line starting with "Begin" opens a new list; PROCESSNEWLIST gets the whole
                    // line.
                    PROCESSNEWLIST (  __context__ , IN__DOLLAR__) ; 
                    } 
                
                else if ( __SPLS_TMPVAR__SWTCH_1__ == Functions.BoolToInt  ( Functions.Left( IN__DOLLAR__, 3 ) == "End" )) 
                    { 
                    __context__.SourceCodeLine = 1491;
                    // GIMOREITEMS is set before PROCESSLISTEND runs, so that handler can read it.
                    // It is 1 when " More" appears anywhere in the line, as in "End List More",
                    // and 0 for a plain "End List".
                    GIMOREITEMS = (ushort) ( Functions.BoolToInt( Functions.Find( " More" , IN__DOLLAR__ ) > 0 ) ) ; 
                    __context__.SourceCodeLine = 1492;
                    // Closes the current list after the more-items flag is known.
                    PROCESSLISTEND (  __context__  ) ; 
                    } 
                
                else if ( __SPLS_TMPVAR__SWTCH_1__ == Functions.BoolToInt  ( Functions.Left( IN__DOLLAR__, 13 ) == "MovieProperty" )) 
                    { 
                    __context__.SourceCodeLine = 1497;
                    // Property lines are passed whole to PROCESSMOVIEPROPERTY.
                    PROCESSMOVIEPROPERTY (  __context__ , IN__DOLLAR__) ; 
                    } 
                
                else if ( __SPLS_TMPVAR__SWTCH_1__ == Functions.BoolToInt  ( Functions.Left( IN__DOLLAR__, 4 ) == "Push" ) && Functions.TestForTrue( Functions.BoolToInt (Functions.Find( "Filter" , IN__DOLLAR__ ) > 0 )) ) 
                    { 
                    __context__.SourceCodeLine = 1502;
                    // Only lines that both start with "Push" and contain "Filter" reach here.
                    // These echo the same "Push<context>Filter <value>" form that SETFILTER and
                    // APPLYFILTERS send.
                    SETFILTERDESCRIPTION (  __context__ , IN__DOLLAR__) ; 
                    } 
                
                else if ( __SPLS_TMPVAR__SWTCH_1__ == Functions.BoolToInt  ( Functions.Find( "Error: A valid license" , IN__DOLLAR__ ) > 0 )) 
                    { 
                    __context__.SourceCodeLine = 1507;
                    // The licence error is matched anywhere in the line, not only at the start,
                    // and only replaces the status text.
                    IP_STATUS  .UpdateValue ( "Your MCS demo license has expired.  Visit www.vendor-site.example for licensing information."  ) ; 
                    } 
                
                else if ( __SPLS_TMPVAR__SWTCH_1__ == Functions.BoolToInt  ( Functions.Left( IN__DOLLAR__, 29 ) == "Error: MCE shell not started." )) 
                    { 
                    __context__.SourceCodeLine = 1512;
                    // After a pause, the status text is updated and a start command is sent. A
                    // later reply then goes through this dispatcher again.
                    Functions.Delay (  (int) ( 300 ) ) ; 
                    __context__.SourceCodeLine = 1513;
                    IP_STATUS  .UpdateValue ( "Please wait while MCS starts Media Center..."  ) ; 
                    __context__.SourceCodeLine = 1514;
                    DOCOMMAND (  __context__ , "StartMCE") ; 
                    } 
                
                else if ( __SPLS_TMPVAR__SWTCH_1__ == (Functions.BoolToInt (Functions.Find( "StateChanged " , IN__DOLLAR__ ) > 0) | Functions.BoolToInt (Functions.Find( "ReportState " , IN__DOLLAR__ ) > 0))) 
                    { 
                    __context__.SourceCodeLine = 1518;
                    // Either keyword anywhere in the line routes it to PARSESTATECHANGE. The two
                    // BoolToInt results are combined with a bitwise OR, which gives 1 when at
                    // least one keyword is found.
                    PARSESTATECHANGE (  __context__ , IN__DOLLAR__) ; 
                    } 
                
                
            } 
            
            
            } 
            
        /// <summary>
        /// Fills slots 1 to 6 of GSFILTERCONTEXT with the context names. SETFILTER, SETMEDIAMODE
        /// and APPLYFILTERS use these names, indexed by the media mode, to build "Set…Filter Clear"
        /// and "Push…Filter" commands. Slot 0 is not set here.
        /// </summary>
        private void SETFILTERCONTEXT ( SplusExecutionContext __context__ ) 
            { 
            __context__.SourceCodeLine = 1531;
            GSFILTERCONTEXT [ 1]  .UpdateValue ( "Music"  ) ; 
            __context__.SourceCodeLine = 1532;
            GSFILTERCONTEXT [ 2]  .UpdateValue ( "Movie"  ) ; 
            __context__.SourceCodeLine = 1533;
            GSFILTERCONTEXT [ 3]  .UpdateValue ( "Dvr"  ) ; 
            __context__.SourceCodeLine = 1534;
            GSFILTERCONTEXT [ 4]  .UpdateValue ( "Video"  ) ; 
            __context__.SourceCodeLine = 1535;
            GSFILTERCONTEXT [ 5]  .UpdateValue ( "Picture"  ) ; 
            __context__.SourceCodeLine = 1536;
            GSFILTERCONTEXT [ 6]  .UpdateValue ( "Radio"  ) ; 
            
            } 
            
        /// <summary>
        /// Sends filter commands for one context and keeps GSFILTERS in step. With APPEND at 0 the
        /// existing filters are cleared first; with a non-empty FILTER one more filter is pushed.
        /// Calling it with an empty FILTER and APPEND 0 only clears.
        /// </summary>
        private void SETFILTER ( SplusExecutionContext __context__, ushort CONTEXT , CrestronString FILTER , ushort APPEND ) 
            { 
            CrestronString CMD;
            CMD  = new CrestronString( InheritedStringEncoding, 256, this );
            
            
            __context__.SourceCodeLine = 1543;
            // A clear resets both GSFILTERS and GSFILTERSDESC. Callers that want a description
            // need to set it after this call.
            if ( Functions.TestForTrue  ( ( Functions.Not( APPEND ))  ) ) 
                {
                __context__.SourceCodeLine = 1544;
                // For CONTEXT 2 this builds "SetMovieFilter Clear".
                CMD  .UpdateValue ( "Set" + GSFILTERCONTEXT [ CONTEXT ] + "Filter Clear"  ) ; 
                __context__.SourceCodeLine = 1545;
                DOCOMMAND (  __context__ , CMD) ; 
                __context__.SourceCodeLine = 1546;
                GSFILTERS  .UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 1547;
                GSFILTERSDESC  .UpdateValue ( ""  ) ; 
                }
            
            __context__.SourceCodeLine = 1550;
            // An empty FILTER sends nothing further, so a clear-only call ends here.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( FILTER != "" ))  ) ) 
                { 
                __context__.SourceCodeLine = 1551;
                // For CONTEXT 1 and FILTER "abc" this builds "PushMusicFilter abc".
                CMD  .UpdateValue ( "Push" + GSFILTERCONTEXT [ CONTEXT ] + "Filter " + FILTER  ) ; 
                __context__.SourceCodeLine = 1552;
                DOCOMMAND (  __context__ , CMD) ; 
                __context__.SourceCodeLine = 1553;
                // Each pushed filter is appended with a trailing space, so GSFILTERS becomes a
                // space-separated record of the active filters, for example "abc def ".
                // ADDTOHISTORY saves this record and APPLYFILTERS later replays it.
                GSFILTERS  .UpdateValue ( GSFILTERS + FILTER + " "  ) ; 
                __context__.SourceCodeLine = 1554;
                
                    {
                    __context__.SourceCodeLine = 1554;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ))  ) ) 
                        {
                        Print( "Filters are: {0}\r\n", GSFILTERS ) ; 
                        }
                    
                    }
                
                } 
            
            } 
            
        /// <summary>
        /// Switches the browse context to IMODE and resets its filters. It then sets the caption
        /// and the filter description to a display name for that mode.
        /// </summary>
        private void SETMEDIAMODE ( SplusExecutionContext __context__, ushort IMODE ) 
            { 
            
            __context__.SourceCodeLine = 1561;
            // Clears the filters for the new mode before the mode is recorded. This clear also
            // empties GSFILTERSDESC, which the switch below then sets again.
            SETFILTER (  __context__ , (ushort)( IMODE ), "", (ushort)( 0 )) ; 
            __context__.SourceCodeLine = 1562;
            // GIBROWSINGMEDIA is the context index that APPLYFILTERS and ADDTOHISTORY read later.
            GIBROWSINGMEDIA = (ushort) ( IMODE ) ; 
            __context__.SourceCodeLine = 1563;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( DEBUG.Value == 1))  ) ) 
                {
                __context__.SourceCodeLine = 1563;
                Print( "Browse Context={0}", GSFILTERCONTEXT[ GIBROWSINGMEDIA ]) ; 
                }
            
            __context__.SourceCodeLine = 1566;
            {
                // Matches on the raw mode number. The display name and the context name can
                // differ: mode 3 shows "Recorded TV", while its context name is "Dvr". A mode with
                // no case here leaves CAPTION unchanged and the description empty.
                int __SPLS_TMPVAR__SWTCH_2__ = (int)IMODE;
                
                if ( __SPLS_TMPVAR__SWTCH_2__ == 1) 
                    { 
                    __context__.SourceCodeLine = 1568;
                    CAPTION  .UpdateValue ( "Music"  ) ; 
                    __context__.SourceCodeLine = 1568;
                    GSFILTERSDESC  .UpdateValue ( "Music"  ) ; 
                    } 
                
                else if ( __SPLS_TMPVAR__SWTCH_2__ == 2) 
                    { 
                    __context__.SourceCodeLine = 1569;
                    CAPTION  .UpdateValue ( "Movies"  ) ; 
                    __context__.SourceCodeLine = 1569;
                    GSFILTERSDESC  .UpdateValue ( "Movies"  ) ; 
                    } 
                
                else if ( __SPLS_TMPVAR__SWTCH_2__ == 3) 
                    { 
                    __context__.SourceCodeLine = 1570;
                    CAPTION  .UpdateValue ( "Recorded TV"  ) ; 
                    __context__.SourceCodeLine = 1570;
                    GSFILTERSDESC  .UpdateValue ( "Recorded TV"  ) ; 
                    } 
                
                else if ( __SPLS_TMPVAR__SWTCH_2__ == 5) 
                    { 
                    __context__.SourceCodeLine = 1571;
                    CAPTION  .UpdateValue ( "Pictures"  ) ; 
                    __context__.SourceCodeLine = 1571;
                    GSFILTERSDESC  .UpdateValue ( "Pictures"  ) ; 
                    } 
                
                else if ( __SPLS_TMPVAR__SWTCH_2__ == 4) 
                    { 
                    __context__.SourceCodeLine = 1572;
                    CAPTION  .UpdateValue ( "Videos"  ) ; 
                    __context__.SourceCodeLine = 1572;
                    GSFILTERSDESC  .UpdateValue ( "Videos"  ) ; 
                    } 
                
                else if ( __SPLS_TMPVAR__SWTCH_2__ == 7) 
                    { 
                    __context__.SourceCodeLine = 1573;
                    CAPTION  .UpdateValue ( "Live TV"  ) ; 
                    __context__.SourceCodeLine = 1573;
                    GSFILTERSDESC  .UpdateValue ( "Live TV"  ) ; 
                    } 
                
                else if ( __SPLS_TMPVAR__SWTCH_2__ == 6) 
                    { 
                    __context__.SourceCodeLine = 1574;
                    CAPTION  .UpdateValue ( "Radio"  ) ; 
                    __context__.SourceCodeLine = 1574;
                    GSFILTERSDESC  .UpdateValue ( "Radio"  ) ; 
                    } 
                
                
            }
            
            
            } 
            
        /// <summary>
        /// Rebuilds the filters of the current context from a saved record. It sends a clear, then
        /// pushes each field of the record in turn, rebuilding GSFILTERS as it goes. GSFILTERSDESC
        /// is not touched, so the caller restores the description.
        /// </summary>
        private void APPLYFILTERS ( SplusExecutionContext __context__, CrestronString REFFILTERS__DOLLAR__ ) 
            { 
            CrestronString FILTERS;
            CrestronString FILTER;
            CrestronString CMD;
            FILTERS  = new CrestronString( InheritedStringEncoding, 1024, this );
            FILTER  = new CrestronString( InheritedStringEncoding, 256, this );
            CMD  = new CrestronString( InheritedStringEncoding, 256, this );
            
            
            __context__.SourceCodeLine = 1586;
            // Uses GIBROWSINGMEDIA, so a caller that restores a context needs to set it before
            // calling.
            CMD  .UpdateValue ( "Set" + GSFILTERCONTEXT [ GIBROWSINGMEDIA ] + "Filter Clear"  ) ; 
            __context__.SourceCodeLine = 1587;
            DOCOMMAND (  __context__ , CMD) ; 
            __context__.SourceCodeLine = 1589;
            // GSFILTERS is emptied here, since the loop below appends every filter that is pushed
            // again.
            GSFILTERS  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 1590;
            // Works on a local copy, so GETFIELD operates on FILTERS rather than on the caller's
            // string.
            FILTERS  .UpdateValue ( REFFILTERS__DOLLAR__  ) ; 
            __context__.SourceCodeLine = 1592;
            
                {
                __context__.SourceCodeLine = 1592;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ))  ) ) 
                    {
                    Print( "Applying Filters : {0}\r\n", FILTERS ) ; 
                    }
                
                }
            
            __context__.SourceCodeLine = 1594;
            // Runs at least once, so a clear is always followed by one GETFIELD call, even for an
            // empty record.
            do 
                { 
                __context__.SourceCodeLine = 1597;
                // Takes the next field from the local copy. An empty result both skips the push
                // and ends the loop.
                FILTER  .UpdateValue ( GETFIELD (  __context__ , FILTERS)  ) ; 
                __context__.SourceCodeLine = 1598;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( FILTER  != "" ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 1600;
                    // Sends the same "Push<context>Filter <value>" command that SETFILTER sends
                    // for one filter.
                    CMD  .UpdateValue ( "Push" + GSFILTERCONTEXT [ GIBROWSINGMEDIA ] + "Filter " + FILTER  ) ; 
                    __context__.SourceCodeLine = 1601;
                    DOCOMMAND (  __context__ , CMD) ; 
                    __context__.SourceCodeLine = 1602;
                    GSFILTERS  .UpdateValue ( GSFILTERS + FILTER + " "  ) ; 
                    } 
                
                } 
            // Stops at the first empty field. Any filters after an empty field are not replayed.
            while (!(Functions.TestForTrue ( Functions.BoolToInt (FILTER  == ""))))
                ; 
            
            } 
            
        /// <summary>
        /// Records a browse command in HISTORY when the client tracks the back history itself
        /// (GISERVERHANDLESBACK is 0). A command with the same first word as slot 0 overwrites that
        /// slot; any other command pushes the history down one place.
        /// </summary>
        private void ADDTOHISTORY ( SplusExecutionContext __context__, CrestronString CMD__DOLLAR__ , CrestronString FILTERS__DOLLAR__ ) 
            { 
            ushort I = 0;
            
            CrestronString T1;
            CrestronString T2;
            T1  = new CrestronString( InheritedStringEncoding, 20, this );
            T2  = new CrestronString( InheritedStringEncoding, 20, this );
            
            
            __context__.SourceCodeLine = 1613;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( GISERVERHANDLESBACK == 0 ))  ) ) 
                { 
                __context__.SourceCodeLine = 1615;
                // The first words of the new command and of slot 0 are taken into small working
                // strings for the comparison.
                T1  .UpdateValue ( CMD__DOLLAR__  ) ; 
                __context__.SourceCodeLine = 1616;
                T2  .UpdateValue ( HISTORY [ 0 ] . COMMAND  ) ; 
                __context__.SourceCodeLine = 1618;
                // Left up to and including the first space keeps the trailing space: "BrowseX 1 8"
                // becomes "BrowseX ".
                T1  .UpdateValue ( Functions.Left (  T1 ,  (int) ( Functions.Find( " " , T1 ) )  )  ) ; 
                __context__.SourceCodeLine = 1619;
                T2  .UpdateValue ( Functions.Left (  T2 ,  (int) ( Functions.Find( " " , T2 ) )  )  ) ; 
                __context__.SourceCodeLine = 1621;
                // Same first word means the same kind of request, for example paging through the
                // same list. Only slot 0's command and filters are replaced, while its context,
                // page and description stay as first recorded.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( T1 == T2 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 1623;
                    HISTORY [ 0 ] . COMMAND  .UpdateValue ( CMD__DOLLAR__  ) ; 
                    __context__.SourceCodeLine = 1624;
                    HISTORY [ 0 ] . FILTERS  .UpdateValue ( FILTERS__DOLLAR__  ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 1629;
                    // Shifts slots 0 to 4 into 1 to 5, discarding the old slot 5. The loop counts
                    // down so that each slot is copied before it is overwritten; counting up would
                    // copy slot 0 into every slot.
                    for ( I  = (ushort) ( 5 ) ;
                        I >= 1; I  -= (ushort)( 1 ) ) 
                        { 
                        __context__.SourceCodeLine = 1631;
                        HISTORY [ (int)I]. COMMAND  .UpdateValue ( HISTORY [ I - 1 ] . COMMAND  ) ; 
                        __context__.SourceCodeLine = 1632;
                        HISTORY [ (int)I]. FILTERS  .UpdateValue ( HISTORY [ I - 1 ] . FILTERS  ) ; 
                        __context__.SourceCodeLine = 1633;
                        HISTORY [ (int)I]. CONTEXT = (ushort) ( HISTORY[ I - 1 ].CONTEXT ) ; 
                        __context__.SourceCodeLine = 1634;
                        HISTORY [ (int)I]. PAGE = (ushort) ( HISTORY[ I - 1 ].PAGE ) ; 
                        __context__.SourceCodeLine = 1635;
                        HISTORY [ (int)I]. DESCRIPTION  .UpdateValue ( HISTORY [ I - 1 ] . DESCRIPTION  ) ; 
                        __context__.SourceCodeLine = 1629;
                        } 
                    
                    __context__.SourceCodeLine = 1638;
                    // Slot 0 takes the new command together with the current context, page and
                    // filter description.
                    HISTORY [ 0 ] . COMMAND  .UpdateValue ( CMD__DOLLAR__  ) ; 
                    __context__.SourceCodeLine = 1639;
                    HISTORY [ 0 ] . FILTERS  .UpdateValue ( FILTERS__DOLLAR__  ) ; 
                    __context__.SourceCodeLine = 1640;
                    HISTORY [ 0 ] . CONTEXT = (ushort) ( GIBROWSINGMEDIA ) ; 
                    __context__.SourceCodeLine = 1641;
                    HISTORY [ 0 ] . PAGE = (ushort) ( GICURRENTPAGE ) ; 
                    __context__.SourceCodeLine = 1642;
                    HISTORY [ 0 ] . DESCRIPTION  .UpdateValue ( GSFILTERSDESC  ) ; 
                    } 
                
                __context__.SourceCodeLine = 1645;
                // Back is enabled only when slot 1 holds a command, that is, when there is an
                // earlier entry to return to.
                BACK_ENABLE . Value = (ushort) ( Functions.BoolToInt( HISTORY[1].COMMAND != "" ) ) ; 
                __context__.SourceCodeLine = 1647;
                // The display is refreshed after every change to the history.
                SHOWHISTORY (  __context__  ) ; 
                } 
            
            
            } 
            
        /// <summary>
        /// Goes back one step. If the back history is handled remotely (GISERVERHANDLESBACK is 1),
        /// it sends a Back command. Otherwise it replays a saved HISTORY slot and restores the
        /// browse state around it.
        /// </summary>
        private void RECALLHISTORY ( SplusExecutionContext __context__ ) 
            { 
            ushort I = 0;
            
            ushort N = 0;
            
            ushort P = 0;
            
            ushort Q = 0;
            
            CrestronString LSTATEMENT;
            LSTATEMENT  = new CrestronString( InheritedStringEncoding, 64, this );
            
            
            __context__.SourceCodeLine = 1657;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( GISERVERHANDLESBACK == 1 ))  ) ) 
                { 
                __context__.SourceCodeLine = 1659;
                CLEARLIST (  __context__  ) ; 
                __context__.SourceCodeLine = 1660;
                
                    {
                    __context__.SourceCodeLine = 1660;
                    // Page 4 sends "Back 0" and every other page sends "Back 1". The list is
                    // cleared before the command is sent.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( GICURRENTPAGE == 4 ))  ) ) 
                        {
                        __context__.SourceCodeLine = 1661;
                        DOCOMMAND (  __context__ , "Back 0") ; 
                        }
                    
                    else 
                        {
                        __context__.SourceCodeLine = 1663;
                        DOCOMMAND (  __context__ , "Back 1") ; 
                        }
                    
                    }
                
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 1668;
                
                    {
                    __context__.SourceCodeLine = 1668;
                    // On page 0 or 4, slot 0 is replayed, which re-sends the newest request. On
                    // other pages slot 1 is replayed, which steps back to the previous request.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue  ( ( Functions.BoolToInt( GICURRENTPAGE == 0 ) )  ) || Functions.TestForTrue  ( ( Functions.BoolToInt( GICURRENTPAGE == 4 ) )  ) ))  ) ) 
                        {
                        __context__.SourceCodeLine = 1668;
                        N = (ushort) ( 0 ) ;}
                    
                    else 
                        {
                        __context__.SourceCodeLine = 1668;
                        N = (ushort) ( 1 ) ;}
                    
                    }
                
                __context__.SourceCodeLine = 1670;
                // An empty slot sends nothing and leaves the list as it is. The flag and display
                // updates further down still run.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( HISTORY [ N]. COMMAND  != "" ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 1673;
                    CLEARLIST (  __context__  ) ; 
                    __context__.SourceCodeLine = 1676;
                    // For a Browse command, the start position is read back out of the command
                    // text BROWSELIST built, so paging resumes where it was.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Find( "Browse" , HISTORY [ N ] . COMMAND ) > 0 ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 1678;
                        // P and Q are the first and second spaces. For "BrowseX 21 8", P is 8 and
                        // Q is 11.
                        P = (ushort) ( Functions.Find( " " , HISTORY[ N ].COMMAND ) ) ; 
                        __context__.SourceCodeLine = 1679;
                        Q = (ushort) ( Functions.Find( " " , HISTORY[ N ].COMMAND, (int)( P + 1 ) ) ) ; 
                        __context__.SourceCodeLine = 1680;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue  ( ( Functions.BoolToInt( P > 0 ) )  ) && Functions.TestForTrue  ( ( Functions.BoolToInt( Q > 0 ) )  ) ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 1682;
                            // Mid from P+1 for Q-P-1 characters takes the start field. In the
                            // example this is 2 characters from position 9, "21", so
                            // GILISTSTARTPOS becomes 21.
                            GILISTSTARTPOS = (ushort) ( Functions.Atoi( Functions.Mid( HISTORY[ N ].COMMAND , (int)( P + 1 ), (int)( Q - P - 1 ) ) ) ) ; 
                            } 
                        
                        } 
                    
                    __context__.SourceCodeLine = 1686;
                    // The context is restored first, because APPLYFILTERS builds its commands from
                    // GIBROWSINGMEDIA.
                    GIBROWSINGMEDIA = (ushort) ( HISTORY[ N ].CONTEXT ) ; 
                    __context__.SourceCodeLine = 1687;
                    // Re-sends the saved filters for the restored context and rebuilds GSFILTERS
                    // from them.
                    APPLYFILTERS (  __context__ , HISTORY[ N ].FILTERS) ; 
                    __context__.SourceCodeLine = 1688;
                    // Set after APPLYFILTERS, which does not restore the description.
                    GSFILTERSDESC  .UpdateValue ( HISTORY [ N ] . DESCRIPTION  ) ; 
                    __context__.SourceCodeLine = 1689;
                    // The saved page is shown before the command is sent again.
                    PAGEFLIP (  __context__ , (ushort)( HISTORY[ N ].PAGE )) ; 
                    __context__.SourceCodeLine = 1690;
                    // The saved request is sent last, so it runs with the restored context and
                    // filters already in place.
                    DOCOMMAND (  __context__ , HISTORY[ N ].COMMAND) ; 
                    } 
                
                __context__.SourceCodeLine = 1693;
                // After stepping back from slot 1, the history moves up one place, so the replayed
                // entry becomes slot 0. This shift runs whether or not slot 1 held a command.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( N == 1 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 1695;
                    // Counts up so that each slot reads its successor before that successor is
                    // overwritten. Slot 5 is then emptied.
                    for ( I  = (ushort) ( 0 ) ;
                        I <= 4; I  += (ushort)(1) ) 
                        { 
                        __context__.SourceCodeLine = 1697;
                        HISTORY [ (int)I]. COMMAND  .UpdateValue ( HISTORY [ I + 1 ] . COMMAND  ) ; 
                        __context__.SourceCodeLine = 1698;
                        HISTORY [ (int)I]. FILTERS  .UpdateValue ( HISTORY [ I + 1 ] . FILTERS  ) ; 
                        __context__.SourceCodeLine = 1699;
                        HISTORY [ (int)I]. DESCRIPTION  .UpdateValue ( HISTORY [ I + 1 ] . DESCRIPTION  ) ; 
                        __context__.SourceCodeLine = 1700;
                        HISTORY [ (int)I]. CONTEXT = (ushort) ( HISTORY[ I + 1 ].CONTEXT ) ; 
                        __context__.SourceCodeLine = 1701;
                        HISTORY [ (int)I]. PAGE = (ushort) ( HISTORY[ I + 1 ].PAGE ) ; 
                        __context__.SourceCodeLine = 1695;
                        } 
                    
                    __context__.SourceCodeLine = 1704;
                    HISTORY [ 5 ] . COMMAND  .UpdateValue ( ""  ) ; 
                    __context__.SourceCodeLine = 1705;
                    HISTORY [ 5 ] . FILTERS  .UpdateValue ( ""  ) ; 
                    __context__.SourceCodeLine = 1706;
                    HISTORY [ 5 ] . DESCRIPTION  .UpdateValue ( ""  ) ; 
                    __context__.SourceCodeLine = 1707;
                    HISTORY [ 5] . CONTEXT = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 1708;
                    HISTORY [ 5] . PAGE = (ushort) ( 0 ) ; 
                    } 
                
                __context__.SourceCodeLine = 1711;
                // The back flag and the display are refreshed in the same way after a recall as
                // after ADDTOHISTORY.
                BACK_ENABLE . Value = (ushort) ( Functions.BoolToInt( HISTORY[1].COMMAND != "" ) ) ; 
                __context__.SourceCodeLine = 1712;
                SHOWHISTORY (  __context__  ) ; 
                } 
            
            
            } 
            
        /// <summary>
        /// Requests COUNT items of list SLIST starting at START. It updates the paging state and
        /// the previous and scroll flags, then records the request in the history.
        /// </summary>
        private void BROWSELIST ( SplusExecutionContext __context__, CrestronString SLIST , ushort START , ushort COUNT , ushort HISTORY ) 
            { 
            CrestronString CMD;
            CMD  = new CrestronString( InheritedStringEncoding, 64, this );
            
            
            __context__.SourceCodeLine = 1720;
            // GIPAGINGVALUE keeps the page size of the latest request.
            GIPAGINGVALUE = (ushort) ( COUNT ) ; 
            __context__.SourceCodeLine = 1721;
            // Starts below 1 are raised to 1, so a START of 0 is sent as 1.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( START < 1 ))  ) ) 
                {
                __context__.SourceCodeLine = 1721;
                START = (ushort) ( 1 ) ; 
                }
            
            __context__.SourceCodeLine = 1722;
            GILISTSTARTPOS = (ushort) ( START ) ; 
            __context__.SourceCodeLine = 1725;
            // The position text and the list are cleared before the request is sent.
            LIST_POSITION  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 1727;
            CLEARLIST (  __context__  ) ; 
            __context__.SourceCodeLine = 1729;
            // For SLIST "X", START 0 and COUNT 8, the command is "BrowseX 1 8". RECALLHISTORY
            // later parses the start back out from between the first and second spaces.
            CMD  .UpdateValue ( "Browse" + SLIST + " " + Functions.ItoA ( (int) ( START ) ) + " " + Functions.ItoA ( (int) ( COUNT ) )  ) ; 
            __context__.SourceCodeLine = 1730;
            DOCOMMAND (  __context__ , CMD) ; 
            __context__.SourceCodeLine = 1732;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ))  ) ) 
                {
                __context__.SourceCodeLine = 1732;
                Print( "Start = {0:d}\r", START ) ; 
                }
            
            __context__.SourceCodeLine = 1734;
            // Previous is enabled only when the page starts after item 1.
            PREV_ENABLE . Value = (ushort) ( Functions.BoolToInt( START > 1 ) ) ; 
            __context__.SourceCodeLine = 1735;
            // Scrolling uses the current value of NEXT_ENABLE, which this method does not change,
            // together with the PREV_ENABLE value just set.
            SCROLL_ENABLE . Value = (ushort) ( Functions.BoolToInt( Functions.TestForTrue( NEXT_ENABLE.Value ) || Functions.TestForTrue( PREV_ENABLE.Value ) ) ) ; 
            __context__.SourceCodeLine = 1736;
            // The built command and the active filter record go into the history. A repeat of the
            // same list type replaces slot 0 instead of adding a new step.
            ADDTOHISTORY (  __context__ , CMD, GSFILTERS) ; 
            
            } 
            
	} 
}
