/*
 * Turns touch-panel presses and signal changes into text commands for a media server connection,
 * mostly through DOCOMMAND, or into list browsing through BROWSELIST, BROWSEFILTERS and SETFILTER.
 * Soft-key handlers read the current context labels (GSCONTEXT1$ to GSCONTEXT4$) and run the same
 * steps as the matching dedicated buttons. Keyboard prompts pulse PAGE_KB_FB and set
 * GISAVEPLAYLIST or GISEARCHACTIVE. The COMMAND$ change handler later reads the "KB " reply,
 * checks GIKBUI first, and uses and clears whichever flag is set. Each handler gets its execution
 * context from SplusThreadStartCode, calls ObjectFinallyHandler in its finally block and returns
 * this.
 */
using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
namespace UserModule_ELNOREX_MMS_IP_PROCESSOR
{
    public partial class UserModuleClass_ELNOREX_MMS_IP_PROCESSOR : SplusObject
    {
        /// <summary>
        /// Wraps the given name in double quotes so names with spaces stay one argument, then sends
        /// the result through DOCOMMAND. Its caller passes at most 128 characters of keyboard text,
        /// so the 256-character buffer always holds the prefix, the name and both quotes.
        /// </summary>
        private void PLAYLISTSAVE(SplusExecutionContext __context__, CrestronString PLISTNAME__DOLLAR__ ) 
            { 
            CrestronString ICMD__DOLLAR__;
            ICMD__DOLLAR__  = new CrestronString( InheritedStringEncoding, 256, this );
            
            
            __context__.SourceCodeLine = 2327;
            // For example, the name Road Trip becomes SavePlaylist "Road Trip".
            ICMD__DOLLAR__ .UpdateValue ( "SavePlaylist " + "\"" + PLISTNAME__DOLLAR__  + "\"" ) ; 
            __context__.SourceCodeLine = 2329;
            DOCOMMAND (  __context__ , ICMD__DOLLAR__) ; 
            
            }
            
        /// <summary>
        /// Chooses the action for the first soft key from the text it now shows, not from which key
        /// was pressed. A label that matches neither case exactly, including a difference in case
        /// or spacing, does nothing.
        /// </summary>
        object CONTEXTBUTTON1_OnPush_0 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 2343;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( GSCONTEXT1__DOLLAR__ == "Now Playing" ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 2344;
                    PAGEFLIP (  __context__ , (ushort)( 4 )) ; 
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 2346;
                    // Runs the same two steps as the dedicated Actions button. The list is cleared
                    // before the server is asked, so the reply fills an empty list.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( GSCONTEXT1__DOLLAR__ == "Actions" ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 2348;
                        CLEARLIST (  __context__  ) ; 
                        __context__.SourceCodeLine = 2349;
                        DOCOMMAND (  __context__ , "AckButton CONTEXT") ; 
                        } 
                    
                    } 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Chooses the action for the second soft key by its label. "Zones" acts like the Zones button
    /// and "Save Playlist" acts like the Save Playlist button; any other label does nothing.
    /// </summary>
    object CONTEXTBUTTON2_OnPush_1 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            __context__.SourceCodeLine = 2356;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( GSCONTEXT2__DOLLAR__ == "Zones" ))  ) ) 
                { 
                __context__.SourceCodeLine = 2358;
                CLEARLIST (  __context__  ) ; 
                __context__.SourceCodeLine = 2359;
                DOCOMMAND (  __context__ , "BrowseInstances") ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 2362;
                // These steps match the Save Playlist button handler: fill the keyboard prompt,
                // show the keyboard page, then mark that the next keyboard reply is a playlist
                // name.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( GSCONTEXT2__DOLLAR__ == "Save Playlist" ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 2365;
                    MESSAGECAPTION__DOLLAR__  .UpdateValue ( "Save Playlist"  ) ; 
                    __context__.SourceCodeLine = 2366;
                    MESSAGETEXT__DOLLAR__  .UpdateValue ( "Enter a name to save the current queue as a playlist."  ) ; 
                    __context__.SourceCodeLine = 2367;
                    // The entry value is emptied so the keyboard opens with no text left from an
                    // earlier prompt.
                    MESSAGEVALUE__DOLLAR__  .UpdateValue ( ""  ) ; 
                    __context__.SourceCodeLine = 2369;
                    // Pulse(10, ...) raises PAGE_KB_FB for 10 hundredths of a second, which is
                    // long enough for the panel to take the page flip.
                    Functions.Pulse ( 10, PAGE_KB_FB ) ; 
                    __context__.SourceCodeLine = 2370;
                    // This flag is read and cleared in the COMMAND$ handler. There, a "KB " reply
                    // goes to PLAYLISTSAVE while the flag is 1, unless GIKBUI is also 1.
                    GISAVEPLAYLIST = (ushort) ( 1 ) ; 
                    } 
                
                } 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Chooses the action for the third soft key by its label: clear the queue, open a search prompt,
/// or browse Favorites. TEMP$ is allocated here but not read.
/// </summary>
object CONTEXTBUTTON3_OnPush_2 ( Object __EventInfo__ )

    { 
    CrestronString TEMP__DOLLAR__;
    TEMP__DOLLAR__  = new CrestronString( InheritedStringEncoding, 48, this );
    
    
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            __context__.SourceCodeLine = 2380;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( GSCONTEXT3__DOLLAR__ == "Clear Queue" ))  ) ) 
                { 
                __context__.SourceCodeLine = 2382;
                DOCOMMAND (  __context__ , "ClearNowPLaying") ; 
                __context__.SourceCodeLine = 2384;
                // After the queue is cleared, the view that opens depends on GIUICAPABILITIES.
                // When it is 0, the Music filter menu opens. Any other value resets filter 1 and
                // lists albums starting at item 1, with GIMAXTHUMBNAILS as the count.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( GIUICAPABILITIES == 0 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 2386;
                    BROWSEFILTERS (  __context__ , "Music") ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 2390;
                    // An empty filter text clears filter 1 before the albums are listed, so the
                    // album view is not narrowed by an earlier search.
                    SETFILTER (  __context__ , (ushort)( 1 ), "" , (ushort)( 0 )) ; 
                    __context__.SourceCodeLine = 2391;
                    BROWSELIST (  __context__ , "Albums", (ushort)( 1 ), (ushort)( GIMAXTHUMBNAILS ), (ushort)( 1 )) ; 
                    } 
                
                } 
            
            else 
                {
                __context__.SourceCodeLine = 2395;
                // These steps match the Search button handler. The GISEARCHACTIVE flag set at the
                // end routes the next keyboard reply to a wildcard search.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( GSCONTEXT3__DOLLAR__ == "Search" ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 2397;
                    MESSAGECAPTION__DOLLAR__  .UpdateValue ( "Search"  ) ; 
                    __context__.SourceCodeLine = 2398;
                    MESSAGETEXT__DOLLAR__  .UpdateValue ( "Enter text to search the current listing."  ) ; 
                    __context__.SourceCodeLine = 2399;
                    MESSAGEVALUE__DOLLAR__  .UpdateValue ( ""  ) ; 
                    __context__.SourceCodeLine = 2401;
                    Functions.Pulse ( 10, PAGE_KB_FB ) ; 
                    __context__.SourceCodeLine = 2403;
                    GISEARCHACTIVE = (ushort) ( 1 ) ; 
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 2405;
                    // Lists Favorites from item 1, with up to GIMAXLISTITEMS entries.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( GSCONTEXT3__DOLLAR__ == "Favorites" ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 2407;
                        BROWSELIST (  __context__ , "Favorites", (ushort)( 1 ), (ushort)( GIMAXLISTITEMS ), (ushort)( 1 )) ; 
                        } 
                    
                    } 
                
                } 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// The fourth soft key acts only when its label is "Controls", which flips to page 0; every other
/// label is ignored.
/// </summary>
object CONTEXTBUTTON4_OnPush_3 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 2416;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( GSCONTEXT4__DOLLAR__ == "Controls" ))  ) ) 
            { 
            __context__.SourceCodeLine = 2417;
            PAGEFLIP (  __context__ , (ushort)( 0 )) ; 
            } 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// The dedicated Actions button does the same as the "Actions" soft key: it clears the list and
/// sends "AckButton CONTEXT".
/// </summary>
object ACTIONS_OnPush_4 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 2427;
        CLEARLIST (  __context__  ) ; 
        __context__.SourceCodeLine = 2428;
        DOCOMMAND (  __context__ , "AckButton CONTEXT") ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Clears the list, then asks the server for its instances with "BrowseInstances", just like the
/// "Zones" soft key.
/// </summary>
object ZONES_OnPush_5 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 2433;
        CLEARLIST (  __context__  ) ; 
        __context__.SourceCodeLine = 2434;
        DOCOMMAND (  __context__ , "BrowseInstances") ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Opens the keyboard to get a playlist name. Setting GISAVEPLAYLIST to 1 after the pulse makes the
/// COMMAND$ handler send the typed text to PLAYLISTSAVE, unless GIKBUI is 1 when the reply arrives.
/// </summary>
object SAVEPLAYLIST_OnPush_6 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 2440;
        MESSAGECAPTION__DOLLAR__  .UpdateValue ( "Save Playlist"  ) ; 
        __context__.SourceCodeLine = 2441;
        MESSAGETEXT__DOLLAR__  .UpdateValue ( "Enter a name to save the current queue as a playlist."  ) ; 
        __context__.SourceCodeLine = 2442;
        MESSAGEVALUE__DOLLAR__  .UpdateValue ( ""  ) ; 
        __context__.SourceCodeLine = 2445;
        Functions.Pulse ( 10, PAGE_KB_FB ) ; 
        __context__.SourceCodeLine = 2447;
        GISAVEPLAYLIST = (ushort) ( 1 ) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Clears the play queue, then opens a new view based on GIUICAPABILITIES. Unlike the "Clear Queue"
/// soft key, the non-zero case sends a raw BrowseAlbums command sized by GIMAXLISTITEMS.
/// </summary>
object CLEARQUEUE_OnPush_7 ( Object __EventInfo__ )

    { 
    CrestronString TEMP__DOLLAR__;
    TEMP__DOLLAR__  = new CrestronString( InheritedStringEncoding, 64, this );
    
    
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            __context__.SourceCodeLine = 2454;
            DOCOMMAND (  __context__ , "ClearNowPLaying") ; 
            __context__.SourceCodeLine = 2456;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( GIUICAPABILITIES == 0 ))  ) ) 
                { 
                __context__.SourceCodeLine = 2458;
                BROWSEFILTERS (  __context__ , "Music") ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 2462;
                // For example, with GIMAXLISTITEMS at 24 this builds "BrowseAlbums 1 24". That
                // fits in the 64-character buffer for any ushort count.
                TEMP__DOLLAR__  .UpdateValue ( "BrowseAlbums 1 " + Functions.ItoA (  (int) ( GIMAXLISTITEMS ) )  ) ; 
                __context__.SourceCodeLine = 2463;
                DOCOMMAND (  __context__ , TEMP__DOLLAR__) ; 
                } 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Opens the keyboard for search text. GISEARCHACTIVE makes the next multi-character "KB " reply
/// become a Search filter, as long as GIKBUI and GISAVEPLAYLIST are both 0 at that time.
/// </summary>
object SEARCH_OnPush_8 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 2469;
        MESSAGECAPTION__DOLLAR__  .UpdateValue ( "Search"  ) ; 
        __context__.SourceCodeLine = 2470;
        MESSAGETEXT__DOLLAR__  .UpdateValue ( "Enter text to search the current listing."  ) ; 
        __context__.SourceCodeLine = 2471;
        MESSAGEVALUE__DOLLAR__  .UpdateValue ( ""  ) ; 
        __context__.SourceCodeLine = 2473;
        Functions.Pulse ( 10, PAGE_KB_FB ) ; 
        __context__.SourceCodeLine = 2475;
        GISEARCHACTIVE = (ushort) ( 1 ) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Goes back one browse level through RECALLHISTORY, but only while BACK_ENABLE is exactly 1.
/// Presses at any other level are ignored.
/// </summary>
object GO_BACK_OnPush_9 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 2484;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( BACK_ENABLE  .Value == 1 ))  ) ) 
            { 
            __context__.SourceCodeLine = 2484;
            RECALLHISTORY (  __context__  ) ; 
            } 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Retries loading the art for one list row when that row's ART_ERROR input reports a non-zero
/// code. The art URL is rebuilt from the row's GUID through GETARTURL.
/// </summary>
object ART_ERROR_OnChange_10 ( Object __EventInfo__ )

    { 
    ushort X = 0;
    CrestronString TEMPURL__DOLLAR__;
    TEMPURL__DOLLAR__  = new CrestronString( InheritedStringEncoding, 256, this );
    
    
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            __context__.SourceCodeLine = 2492;
            // GetLastModifiedArrayIndex gives the index of the ART_ERROR element that changed.
            // That index is used for ART_ERROR, GSGUID and LISTART$, so all three arrays must line
            // up row by row.
            X = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
            __context__.SourceCodeLine = 2494;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( ART_ERROR[ X ] .UshortValue != 0 ))  ) ) 
                { 
                __context__.SourceCodeLine = 2496;
                // The URL is built again from GSGUID rather than read back from LISTART$, because
                // LISTART$ is about to be blanked.
                TEMPURL__DOLLAR__  .UpdateValue ( GETARTURL (  __context__ , GSGUID [ X ] )  ) ; 
                __context__.SourceCodeLine = 2497;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( DEBUG .Value == 1 ))  ) ) 
                    {
                    __context__.SourceCodeLine = 2497;
                    Print( "List Item {0:d}, Error Code {1:d}, Retrying {2}\r\n" , (short)X, (short)ART_ERROR[ X ] .UshortValue, TEMPURL__DOLLAR__ ) ; 
                    } 
                
                __context__.SourceCodeLine = 2498;
                // Clearing the row, waiting, then writing the URL back makes the output change
                // twice. The same URL then goes out again as a new value. Delay(5) pauses for 5
                // hundredths of a second between the two writes.
                LISTART__DOLLAR__ [ X]  .UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 2499;
                Functions.Delay (  (int) ( 5 ) ) ; 
                __context__.SourceCodeLine = 2500;
                LISTART__DOLLAR__ [ X]  .UpdateValue ( TEMPURL__DOLLAR__  ) ; 
                } 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
object ART_SERVER__DOLLAR___OnChange_11 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 2506;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.Left( ART_SERVER__DOLLAR__ , (int)( 7 ) ) != "http://" ))  ) ) 
            { 
            __context__.SourceCodeLine = 2508;
            ART_SERVER__DOLLAR__  .UpdateValue ( "http://" + ART_SERVER__DOLLAR__  ) ; 
            } 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Sends every command written to COMMAND$ to one of several paths. The first test that matches
/// wins, so the order of the tests matters.
/// </summary>
object COMMAND__DOLLAR___OnChange_12 ( Object __EventInfo__ )

    { 
    CrestronString TEMPCMD__DOLLAR__;
    TEMPCMD__DOLLAR__  = new CrestronString( InheritedStringEncoding, 256, this );
    
    
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            __context__.SourceCodeLine = 2517;
            // The command is copied before ProcessLogic lets other logic run. The rest of the
            // handler then works on a fixed copy, even if COMMAND$ changes in the meantime.
            TEMPCMD__DOLLAR__  .UpdateValue ( COMMAND__DOLLAR__  ) ; 
            __context__.SourceCodeLine = 2520;
            Functions.ProcessLogic () ; 
            __context__.SourceCodeLine = 2522;
            // The chain of ifs that follows compares each test result against 1 and stops at the
            // first one that is true.
            int __SPLS_TMPVAR__SW1__3__ = ((int)1);
            // This test must stay ahead of the plain "Browse" test. A command such as "Browse
            // Music" has a space at position 7, and the Mid call passes up to 15 characters from
            // position 8 ("Music") to BROWSEFILTERS.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( __SPLS_TMPVAR__SW1__3__ == Functions.BoolToInt ( Functions.Left( TEMPCMD__DOLLAR__ , (int)( 7 ) ) == "Browse " ) ))  ) ) 
                { 
                __context__.SourceCodeLine = 2527;
                BROWSEFILTERS (  __context__ , Functions.Mid( TEMPCMD__DOLLAR__ , (int)( 8 ) , (int)( 15 ) )) ; 
                } 
            
            else 
                {
                // This branch handles commands such as "BrowseAlbums" with no space. It clears the
                // radio and media filters, then uses the text from position 7 (up to 32
                // characters) both as the list name for BROWSELIST and as the GSFILTERSDESC label.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( __SPLS_TMPVAR__SW1__3__ == Functions.BoolToInt ( Functions.Left( TEMPCMD__DOLLAR__ , (int)( 6 ) ) == "Browse" ) ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 2535;
                    DOCOMMAND (  __context__ , "SetRadioFilter Clear") ; 
                    __context__.SourceCodeLine = 2536;
                    DOCOMMAND (  __context__ , "SetMediaFilter Clear") ; 
                    __context__.SourceCodeLine = 2538;
                    GSFILTERSDESC  .UpdateValue ( Functions.Mid( TEMPCMD__DOLLAR__ , (int)( 7 ) , (int)( 32 ) )  ) ; 
                    __context__.SourceCodeLine = 2539;
                    // These two checks only turn raw names into display labels. For example,
                    // "BrowseRadioStations" shows "Radio Stations" but still browses
                    // "RadioStations".
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( GSFILTERSDESC == "RadioStations" ))  ) ) 
                        {
                        __context__.SourceCodeLine = 2539;
                        GSFILTERSDESC  .UpdateValue ( "Radio Stations"  ) ; 
                        }
                    
                    __context__.SourceCodeLine = 2540;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( GSFILTERSDESC == "RadioSources" ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 2542;
                        GSFILTERSDESC  .UpdateValue ( "Radio Sources"  ) ; 
                        __context__.SourceCodeLine = 2543;
                        // Only RadioSources also switches the media mode, passing 6 to
                        // SETMEDIAMODE.
                        SETMEDIAMODE (  __context__ , (ushort)( 6 )) ; 
                        } 
                    
                    __context__.SourceCodeLine = 2545;
                    // The list name is taken again from TEMPCMD$ and not from GSFILTERSDESC, so
                    // the server gets the raw name without the added space.
                    BROWSELIST (  __context__ , Functions.Mid( TEMPCMD__DOLLAR__ , (int)( 7 ) , (int)( 32 ) ), (ushort)( 1 ), (ushort)( GIMAXLISTITEMS ), (ushort)( 1 )) ; 
                    } 
                
                else 
                    {
                    // Needs an exact match on the whole command. The visible list is wiped only
                    // when the current browse is NowPlaying, but the caption and the track count
                    // are reset in every case.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( __SPLS_TMPVAR__SW1__3__ == Functions.BoolToInt( TEMPCMD__DOLLAR__ == "ClearNowPlaying" ) ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 2550;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( GSBROWSE == "NowPlaying" ))  ) ) 
                            {
                            __context__.SourceCodeLine = 2550;
                            CLEARALL (  __context__  ) ; 
                            }
                        
                        __context__.SourceCodeLine = 2551;
                        CAPTION  .UpdateValue ( "Play Queue Cleared."  ) ; 
                        __context__.SourceCodeLine = 2552;
                        GITOTALTRACKS = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 2553;
                        // The unchanged command is then passed on to the server.
                        DOCOMMAND (  __context__ , TEMPCMD__DOLLAR__) ; 
                        } 
                    
                    else 
                        {
                        // Handles keyboard replies, which start with "KB " followed by the typed
                        // text. The order of checks decides where the text goes: a message dialog
                        // (GIKBUI), then a playlist name, then a single-character alpha jump, then
                        // a search. If none of these applies, the reply is dropped.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( __SPLS_TMPVAR__SW1__3__ == Functions.BoolToInt ( Functions.Left( TEMPCMD__DOLLAR__ , (int)( 3 ) ) == "KB " ) ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 2561;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( GIKBUI == 1 ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 2563;
                                GIKBUI = (ushort) ( 0 ) ; 
                                __context__.SourceCodeLine = 2564;
                                // The text is the part from position 4 onward, up to 128
                                // characters, in quotes. The dialog's first action is put in front
                                // of it, giving for example <action1> OK "abc". GIKBUI is cleared
                                // first so that only one reply is handled this way.
                                TEMPCMD__DOLLAR__  .UpdateValue ( GSMSGACTIONS [ 1 ] + " OK " + "\"" + Functions.Mid( TEMPCMD__DOLLAR__ , (int)( 4 ) , (int)( 128 ) ) + "\""  ) ; 
                                __context__.SourceCodeLine = 2565;
                                DOCOMMAND (  __context__ , TEMPCMD__DOLLAR__) ; 
                                } 
                            
                            else 
                                { 
                                __context__.SourceCodeLine = 2569;
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( GISAVEPLAYLIST == 1 ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 2572;
                                    // The flag is cleared before saving, so a later keyboard reply
                                    // is not taken as another playlist name.
                                    GISAVEPLAYLIST = (ushort) ( 0 ) ; 
                                    __context__.SourceCodeLine = 2574;
                                    PLAYLISTSAVE (  __context__ , Functions.Mid( TEMPCMD__DOLLAR__ , (int)( 4 ) , (int)( 128 ) )) ; 
                                    } 
                                
                                else 
                                    { 
                                    __context__.SourceCodeLine = 2578;
                                    // A length of exactly 4 means "KB " plus one character. This
                                    // check comes before the search check, so a one-character
                                    // reply never starts a search and leaves GISEARCHACTIVE as it
                                    // was. When alpha jumping is off, the reply is dropped.
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.Length( TEMPCMD__DOLLAR__ ) == 4 ))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 2580;
                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( ALPHA_ENABLED_FB  .Value >= 1 ))  ) ) 
                                            { 
                                            __context__.SourceCodeLine = 2582;
                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( DEBUG .Value == 1 ))  ) ) 
                                                {
                                                __context__.SourceCodeLine = 2582;
                                                Print( "Alpha Enabled \r") ; 
                                                }
                                            
                                            __context__.SourceCodeLine = 2583;
                                            // Jumps the current browse list (GSBROWSE) to the
                                            // single letter typed, which is character 4 of the
                                            // reply.
                                            BROWSEALPHA (  __context__ , GSBROWSE , Functions.Mid( TEMPCMD__DOLLAR__ , (int)( 4 ) , (int)( 1 ) )) ; 
                                            } 
                                        
                                        } 
                                    
                                    else 
                                        { 
                                        __context__.SourceCodeLine = 2588;
                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( GISEARCHACTIVE == 1 ))  ) ) 
                                            { 
                                            __context__.SourceCodeLine = 2591;
                                            GISEARCHACTIVE = (ushort) ( 0 ) ; 
                                            __context__.SourceCodeLine = 2593;
                                            // A trailing asterisk makes the search match by
                                            // prefix. For example, "KB beat" becomes
                                            // Search="beat*". That filter is set for the media
                                            // type now being browsed, and the list reloads from
                                            // item 1.
                                            TEMPCMD__DOLLAR__  .UpdateValue ( "Search=" + "\"" + Functions.Mid( TEMPCMD__DOLLAR__ , (int)( 4 ) , (int)( 128 ) ) + "*" + "\""  ) ; 
                                            __context__.SourceCodeLine = 2594;
                                            SETFILTER (  __context__ , GIBROWSINGMEDIA, TEMPCMD__DOLLAR__, (ushort)( 1 )) ; 
                                            __context__.SourceCodeLine = 2595;
                                            BROWSELIST (  __context__ , GSBROWSE, (ushort)( 1 ), (ushort)( GIMAXLISTITEMS ), (ushort)( 1 )) ; 
                                            } 
                                        
                                        }
                                    
                                    }
                                
                                }
                            
                            } 
                        
                        else 
                            {
                            // "KBCANCEL" does not match "KB " because its third character is C, so
                            // it reaches this test. Only GIKBUI is cleared here; GISAVEPLAYLIST
                            // and GISEARCHACTIVE keep their values.
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( __SPLS_TMPVAR__SW1__3__ == Functions.BoolToInt ( Functions.Left( TEMPCMD__DOLLAR__ , (int)( 8 ) ) == "KBCANCEL" ) ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 2601;
                                GIKBUI = (ushort) ( 0 ) ; 
                                __context__.SourceCodeLine = 2602;
                                // Sends the first dialog action with " CANCEL" added, the
                                // counterpart of the " OK" reply built for GIKBUI.
                                TEMPCMD__DOLLAR__  .UpdateValue ( GSMSGACTIONS [ 1 ] + " CANCEL"  ) ; 
                                __context__.SourceCodeLine = 2603;
                                DOCOMMAND (  __context__ , TEMPCMD__DOLLAR__) ; 
                                } 
                            
                            else 
                                { 
                                // Any command not matched above is sent to the server unchanged.
                                __context__.SourceCodeLine = 2608;
                                DOCOMMAND (  __context__ , TEMPCMD__DOLLAR__) ; 
                                } 
                            
                            }
                        
                        }
                    
                    }
                
                }
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Passes the connect level straight through to TO_IP_CONNECT. GBDEFAULTINSTANCESET is reset to 0
/// whenever the connection is dropped.
/// </summary>
object CONNECT_OnChange_13 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 2615;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( CONNECT  .Value == 0 ))  ) ) 
            {
            __context__.SourceCodeLine = 2615;
            GBDEFAULTINSTANCESET = (ushort) ( 0 ) ; 
            }
        
        __context__.SourceCodeLine = 2616;
        TO_IP_CONNECT  .Value = (ushort) ( CONNECT  .Value ) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// The index of the dialog button that was pressed picks the GSMSGACTIONS entry, which is sent as
/// it is. Entry 1 is also the one the COMMAND$ handler uses to build OK and CANCEL replies.
/// </summary>
object DIALOG_BUTTON_OnPush_14 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 2621;
        DOCOMMAND (  __context__ , GSMSGACTIONS[ Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ]) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Sends the DIRECT_VOLUME value to the server as a SetVolume command, printing it first when DEBUG
/// is 1.
/// </summary>
object DIRECT_VOLUME_OnChange_15 ( Object __EventInfo__ )

    { 
    CrestronString DVCMD__DOLLAR__;
    DVCMD__DOLLAR__  = new CrestronString( InheritedStringEncoding, 15, this );
    
    
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            __context__.SourceCodeLine = 2628;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( DEBUG .Value == 1 ))  ) ) 
                {
                __context__.SourceCodeLine = 2628;
                Print( "Direct Volume Received {0:d}" , (short)DIRECT_VOLUME  .UshortValue) ; 
                }
            
            __context__.SourceCodeLine = 2630;
            // The value goes out unscaled, e.g. 42 becomes SetVolume 42; the 15-character buffer
            // holds any value up to "SetVolume 65535".
            DVCMD__DOLLAR__  .UpdateValue ( "SetVolume " + Functions.ItoA (  (int) ( DIRECT_VOLUME  .UshortValue ) )  ) ; 
            __context__.SourceCodeLine = 2631;
            DOCOMMAND (  __context__ , DVCMD__DOLLAR__) ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Any non-zero EVENTS_ENABLED value subscribes to server events and zero unsubscribes, so each
/// change sends exactly one of the two commands.
/// </summary>
object EVENTS_ENABLED_OnChange_16 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 2637;
        if ( Functions.TestForTrue  ( ( EVENTS_ENABLED  .Value)  ) ) 
            {
            __context__.SourceCodeLine = 2637;
            DOCOMMAND (  __context__ , "SubscribeEvents True") ; 
            }
        
        else 
            {
            __context__.SourceCodeLine = 2638;
            DOCOMMAND (  __context__ , "SubscribeEvents False") ; 
            }
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

    }
}
