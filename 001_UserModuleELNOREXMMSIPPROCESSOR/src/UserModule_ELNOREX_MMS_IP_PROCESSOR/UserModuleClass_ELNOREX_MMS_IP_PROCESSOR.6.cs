/*
 * Maps a chosen row of the browse list to a media-server action, using parallel per-row arrays
 * (GSTYPE, GSGUID, GSITEM, GSACTIONS, GSLISTACTIONS, TITLE_ENABLED) indexed by the same row
 * number. SELECT_TITLE records the row's type in GSLISTTYPE and then sends a raw command, changes
 * the filter and browses a new list, or plays the item, depending on that type. PLAYNOW_TITLE and
 * ADDTOPLAYLIST_TITLE are lighter handlers for the same row that play, jump to, queue or remove
 * it. FNEXTPAGE and FPREVPAGE work out a new first position from GILISTSTARTPOS and GIPAGINGVALUE
 * and browse the current GSBROWSE list again. GSPARENTTYPE carries state between calls: an Album
 * or Playlist selection stores a parent string that a later Title selection uses when it plays.
 */
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;

namespace UserModule_ELNOREX_MMS_IP_PROCESSOR
{
    public partial class UserModuleClass_ELNOREX_MMS_IP_PROCESSOR : Crestron.Logos.SplusObjects.SplusObject
    {
        /// <summary>
        /// Handles a select on row LISTINDEX. A per-row action in GSACTIONS takes priority;
        /// otherwise the row's type picks exactly one case. Most cases reset GSPARENTTYPE, adjust
        /// the filter with SETFILTER, and then call BROWSELIST or PLAYITEM, so the next list or
        /// playback follows from the chosen row. LISTINDEX is used unchecked as an index into every
        /// per-row array, so callers must pass a row number inside their bounds.
        /// </summary>
        void SELECT_TITLE (  SplusExecutionContext __context__, ushort LISTINDEX ) 
            { 
            // SERVER holds a list name built from a prefix plus the row's text, such as "Movie" or
            // "DVR" followed by the item. It is limited to 48 characters.
            CrestronString SERVER;
            // CEC_CMD is reused for every command or filter string built below, with room for 256
            // characters.
            CrestronString CEC_CMD;
            SERVER  = new CrestronString( InheritedStringEncoding, 48, this );
            CEC_CMD  = new CrestronString( InheritedStringEncoding, 256, this );
            
            
            __context__.SourceCodeLine = 1948;
            // GSLISTTYPE is updated before the enabled test, so even a disabled row changes the
            // stored list type. The switch below compares against this shared copy rather than
            // GSTYPE directly.
            GSLISTTYPE  .UpdateValue ( GSTYPE [ LISTINDEX]  ) ; 
            __context__.SourceCodeLine = 1950;
            // A row with TITLE_ENABLED at zero is ignored apart from the GSLISTTYPE update above.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( TITLE_ENABLED[ LISTINDEX ] .Value != 0 ) ))  ) 
                { 
                __context__.SourceCodeLine = 1952;
                // A non-empty per-row action skips the whole type dispatch. GSPARENTTYPE and the
                // filters are left untouched on this path.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( GSACTIONS[ LISTINDEX ] != "" ) ))  ) 
                    { 
                    __context__.SourceCodeLine = 1954;
                    // The action and the row's GUID are joined by one space. For example, action
                    // "Foo" with GUID "G1" sends "Foo G1".
                    CEC_CMD  .UpdateValue ( GSACTIONS [ LISTINDEX ]  + " " + GSGUID [ LISTINDEX ]  ) ; 
                    __context__.SourceCodeLine = 1955;
                    DOCOMMAND (  __context__ , CEC_CMD) ; 
                    }
                
                else 
                    { 
                    __context__.SourceCodeLine = 1960;
                    // The switch is emulated by comparing the constant 1 against each case's
                    // condition turned into 0 or 1. The first condition that is true wins, and the
                    // cases are tested strictly top to bottom.
                    int __SPLS_TMPVAR__SWTCH_1__ = ( 1 );
                    
                        { 
                        int __case_yielded__SWTCH_1__;
                        
                        // The flag starts at 0. The test after the loop reads it.
                        __case_yielded__SWTCH_1__  = 0;
                        // A do loop that runs once lets each case end in a break that jumps
                        // straight past the remaining cases.
                        do 
                            { 
                            // "Instance" selects a server instance by its display name rather than
                            // by GUID.
                            if (__SPLS_TMPVAR__SWTCH_1__ == ( Functions.BoolToInt( GSLISTTYPE == "Instance" ) ) ) 
                                    { 
                                    __context__.SourceCodeLine = 1964;
                                    GSPARENTTYPE  .UpdateValue ( ""  ) ; 
                                    __context__.SourceCodeLine = 1965;
                                    IP_STATUS  .UpdateValue ( "Connecting to " + GSITEM [ LISTINDEX ]  ) ; 
                                    __context__.SourceCodeLine = 1966;
                                    // Chr(34) puts double quotes around the name, so a name with
                                    // spaces reaches the server as one argument. For example, item
                                    // Den PC gives: SetInstance "Den PC".
                                    CEC_CMD  .UpdateValue ( "SetInstance " + Functions.Chr (  (int) ( 34 ) ) + GSITEM [ LISTINDEX ] + Functions.Chr (  (int) ( 34 ) )  ) ; 
                                    __context__.SourceCodeLine = 1967;
                                    DOCOMMAND (  __context__ , CEC_CMD) ; 
                                    __context__.SourceCodeLine = 1968;
                                    // ONCONNECT runs only after the SetInstance command has been
                                    // handed to DOCOMMAND.
                                    ONCONNECT (  __context__  ) ; 
                                    } 
                                
                                else 
                                    {
                                    // Each later case condition is computed only when every
                                    // earlier case has failed, so it costs nothing once a case has
                                    // matched.
                                    int __SPLS_TMPVAR__CASEMATCH_1__ = ( Functions.BoolToInt( GSLISTTYPE == "InstanceInfoEx" ));
                                    if ( __SPLS_TMPVAR__SWTCH_1__ == __SPLS_TMPVAR__CASEMATCH_1__ )
                                        { 
                                        __context__.SourceCodeLine = 1974;
                                        GSPARENTTYPE  .UpdateValue ( ""  ) ; 
                                        __context__.SourceCodeLine = 1975;
                                        // The status text says "Connected to" whether or not the
                                        // loopback test below passes.
                                        IP_STATUS  .UpdateValue ( "Connected to " + GSITEM [ LISTINDEX ]  ) ; 
                                        __context__.SourceCodeLine = 1976;
                                        // The instance is switched only when this row's server is
                                        // 127.0.0.1. For any other server, only GSPARENTTYPE and
                                        // IP_STATUS change.
                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( GSSERVER[ LISTINDEX ] == "127.0.0.1" ))  ) ) 
                                            { 
                                            __context__.SourceCodeLine = 1977;
                                            // Unlike the Instance case, this uses GSINSTANCE for
                                            // the row without quotes.
                                            CEC_CMD  .UpdateValue ( "SetInstance " + GSINSTANCE [ LISTINDEX ]  ) ; 
                                            __context__.SourceCodeLine = 1978;
                                            DOCOMMAND (  __context__ , CEC_CMD) ; 
                                            __context__.SourceCodeLine = 1979;
                                            ONCONNECT (  __context__  ) ; 
                                            } 
                                        
                                        }
                                    
                                    else 
                                        {
                                        // "MusicFilter" rows are music categories. The row's text
                                        // picks the list to browse and also becomes the filter
                                        // caption.
                                        int __SPLS_TMPVAR__CASEMATCH_2__ = ( Functions.BoolToInt( GSLISTTYPE == "MusicFilter" ));
                                        if ( __SPLS_TMPVAR__SWTCH_1__ == __SPLS_TMPVAR__CASEMATCH_2__ )
                                            { 
                                            __context__.SourceCodeLine = 1988;
                                            GSPARENTTYPE  .UpdateValue ( ""  ) ; 
                                            __context__.SourceCodeLine = 1989;
                                            // GSFILTERSDESC takes the row's visible text, such as
                                            // Playlists or Radio.
                                            GSFILTERSDESC  .UpdateValue ( GSITEM [ LISTINDEX ]  ) ; 
                                            __context__.SourceCodeLine = 1991;
                                            // Playlists browses a list named after the row's text
                                            // at the list page size, GIMAXLISTITEMS. The final
                                            // else also browses by row text but uses the thumbnail
                                            // size.
                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( GSITEM[ LISTINDEX ] == "Playlists" ))  ) ) 
                                                { 
                                                __context__.SourceCodeLine = 1993;
                                                // Filter group 1 with an empty filter string clears
                                                // any narrower music filter before browsing.
                                                SETFILTER (  __context__ , (ushort)( 1 ), "" , (ushort)( 0 )) ; 
                                                __context__.SourceCodeLine = 1994;
                                                BROWSELIST (  __context__ , GSITEM[ LISTINDEX ], (ushort)( 1 ), GIMAXLISTITEMS, (ushort)( 1 )) ; 
                                                } 
                                            
                                            else 
                                                { 
                                                __context__.SourceCodeLine = 1996;
                                                // Radio switches media mode and filter group to 6
                                                // and browses the fixed "RadioSources" list instead
                                                // of a list named after the row.
                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( GSITEM[ LISTINDEX ] == "Radio" ))  ) ) 
                                                    { 
                                                    __context__.SourceCodeLine = 1998;
                                                    // The debug message prints only when DEBUG is
                                                    // exactly 1.
                                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( DEBUG.Value == 1 ))  ) ) 
                                                        {
                                                        __context__.SourceCodeLine = 1998;
                                                        Print( "Radio Selected")
                                                        ;
                                                        }
                                                    
                                                    __context__.SourceCodeLine = 1999;
                                                    // SETMEDIAMODE(6) runs before SETFILTER(6), so the
                                                    // mode is already changed when the filter and browse
                                                    // requests go out.
                                                    SETMEDIAMODE (  __context__ , (ushort)( 6 )) ; 
                                                    __context__.SourceCodeLine = 2000;
                                                    SETFILTER (  __context__ , (ushort)( 6 ), "" , (ushort)( 0 )) ; 
                                                    __context__.SourceCodeLine = 2001;
                                                    BROWSELIST (  __context__ , "RadioSources", (ushort)( 1 ), GIMAXTHUMBNAILS, (ushort)( 1 )) ; 
                                                    } 
                                                
                                                else 
                                                    { 
                                                    __context__.SourceCodeLine = 2005;
                                                    // Any other music category clears filter group 1 and
                                                    // browses a list named after the row's text, with a
                                                    // thumbnail-sized page.
                                                    SETFILTER (  __context__ , (ushort)( 1 ), "" , (ushort)( 0 )) ; 
                                                    __context__.SourceCodeLine = 2006;
                                                    BROWSELIST (  __context__ , GSITEM[ LISTINDEX ], (ushort)( 1 ), GIMAXTHUMBNAILS, (ushort)( 1 )) ; 
                                                    } 
                                                
                                                }
                                            
                                            } 
                                        
                                        else 
                                            {
                                            // "MovieFilter" is tested before the general "Movie"
                                            // prefix case further down, so these rows never reach
                                            // that case.
                                            int __SPLS_TMPVAR__CASEMATCH_3__ = ( Functions.BoolToInt( GSLISTTYPE == "MovieFilter" ));
                                            if ( __SPLS_TMPVAR__SWTCH_1__ == __SPLS_TMPVAR__CASEMATCH_3__ )
                                                { 
                                                __context__.SourceCodeLine = 2012;
                                                GSPARENTTYPE  .UpdateValue ( ""  ) ; 
                                                __context__.SourceCodeLine = 2013;
                                                // Filter group 2 is cleared for movies whichever
                                                // category is chosen.
                                                SETFILTER (  __context__ , (ushort)( 2 ), "" , (ushort)( 0 )) ; 
                                                __context__.SourceCodeLine = 2014;
                                                GSFILTERSDESC  .UpdateValue ( GSITEM[ LISTINDEX ]  ) ; 
                                                __context__.SourceCodeLine = 2015;
                                                // Titles browses the fixed "MovieTitles" list with
                                                // thumbnails. Every other category name is turned
                                                // into a list name.
                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( GSITEM[ LISTINDEX ] == "Titles" ))  ) ) 
                                                    { 
                                                    __context__.SourceCodeLine = 2017;
                                                    BROWSELIST (  __context__ , "MovieTitles", (ushort)( 1 ), GIMAXTHUMBNAILS, (ushort)( 1 )) ; 
                                                    } 
                                                
                                                else 
                                                    { 
                                                    __context__.SourceCodeLine = 2021;
                                                    // The category text is prefixed with "Movie". For
                                                    // example, item Genres gives "MovieGenres", browsed
                                                    // at the list page size.
                                                    SERVER  .UpdateValue ( "Movie" + GSITEM[ LISTINDEX ]  ) ; 
                                                    __context__.SourceCodeLine = 2022;
                                                    BROWSELIST (  __context__ , SERVER, (ushort)( 1 ), GIMAXLISTITEMS, (ushort)( 1 )) ; 
                                                    }
                                                
                                                } 
                                            
                                            else 
                                                {
                                                // "DVRFilter" handles recorded-TV categories and
                                                // clears filter group 3 first.
                                                int __SPLS_TMPVAR__CASEMATCH_4__ = ( Functions.BoolToInt( GSLISTTYPE == "DVRFilter" ));
                                                if ( __SPLS_TMPVAR__SWTCH_1__ == __SPLS_TMPVAR__CASEMATCH_4__ )
                                                    { 
                                                    __context__.SourceCodeLine = 2028;
                                                    GSPARENTTYPE  .UpdateValue ( ""  ) ; 
                                                    __context__.SourceCodeLine = 2029;
                                                    SETFILTER (  __context__ , (ushort)( 3 ), "" , (ushort)( 0 )) ; 
                                                    __context__.SourceCodeLine = 2030;
                                                    GSFILTERSDESC  .UpdateValue ( GSITEM[ LISTINDEX ]  ) ; 
                                                    __context__.SourceCodeLine = 2031;
                                                    // The row's text is prefixed with "DVR". For
                                                    // example, Titles gives "DVRTitles" and Recorded
                                                    // gives "DVRRecorded".
                                                    SERVER  .UpdateValue ( "DVR" + GSITEM[ LISTINDEX ]  ) ; 
                                                    __context__.SourceCodeLine = 2032;
                                                    // "DVRRecorded" is renamed "DVRRecordDates" before
                                                    // browsing. The new name no longer equals
                                                    // "DVRTitles", so it takes the list-sized branch
                                                    // below.
                                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( SERVER == "DVRRecorded" ))  ) ) 
                                                        {
                                                        __context__.SourceCodeLine = 2032;
                                                        SERVER  .UpdateValue ( "DVRRecordDates"  ) ; 
                                                        }
                                                    
                                                    __context__.SourceCodeLine = 2033;
                                                    // Only the titles list uses the thumbnail page size.
                                                    // Every other DVR list, including the renamed
                                                    // record-dates list, uses GIMAXLISTITEMS.
                                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( SERVER == "DVRTitles" ))  ) ) 
                                                        { 
                                                        __context__.SourceCodeLine = 2036;
                                                        BROWSELIST (  __context__ , "DVRTitles", (ushort)( 1 ), GIMAXTHUMBNAILS, (ushort)( 1 )) ; 
                                                        } 
                                                    
                                                    else 
                                                        { 
                                                        __context__.SourceCodeLine = 2041;
                                                        BROWSELIST (  __context__ , SERVER, (ushort)( 1 ), GIMAXLISTITEMS, (ushort)( 1 )) ; 
                                                        }
                                                    
                                                    } 
                                                
                                                else 
                                                    {
                                                    // A picture folder sets filter group 5 to that
                                                    // folder's GUID and then browses the fixed
                                                    // "Pictures" list at thumbnail size.
                                                    int __SPLS_TMPVAR__CASEMATCH_5__ = ( Functions.BoolToInt( GSLISTTYPE == "PictureFolder" ));
                                                    if ( __SPLS_TMPVAR__SWTCH_1__ == __SPLS_TMPVAR__CASEMATCH_5__ )
                                                        { 
                                                        __context__.SourceCodeLine = 2047;
                                                        GSPARENTTYPE  .UpdateValue ( ""  ) ; 
                                                        __context__.SourceCodeLine = 2048;
                                                        GSFILTERSDESC  .UpdateValue ( "Pictures"  ) ; 
                                                        __context__.SourceCodeLine = 2049;
                                                        // The filter string has the form
                                                        // PictureFolder=<guid>. For example, GUID F7 gives
                                                        // "PictureFolder=F7".
                                                        CEC_CMD  .UpdateValue ( "PictureFolder=" + GSGUID [ LISTINDEX ]  ) ; 
                                                        __context__.SourceCodeLine = 2050;
                                                        SETFILTER (  __context__ , (ushort)( 5 ), CEC_CMD , (ushort)( 0 )) ; 
                                                        __context__.SourceCodeLine = 2051;
                                                        BROWSELIST (  __context__ , "Pictures", (ushort)( 1 ), GIMAXTHUMBNAILS, (ushort)( 1 )) ; 
                                                        } 
                                                    
                                                    else 
                                                        {
                                                        // A single picture is not browsed but is played as a
                                                        // slideshow starting from its GUID.
                                                        int __SPLS_TMPVAR__CASEMATCH_6__ = ( Functions.BoolToInt( GSLISTTYPE == "PictureFile" ));
                                                        if ( __SPLS_TMPVAR__SWTCH_1__ == __SPLS_TMPVAR__CASEMATCH_6__ )
                                                            { 
                                                            __context__.SourceCodeLine = 2056;
                                                            GSPARENTTYPE  .UpdateValue ( ""  ) ; 
                                                            __context__.SourceCodeLine = 2057;
                                                            PLAYITEM (  __context__ , "SlideShow", GSGUID[ LISTINDEX ], (ushort)( 0 )) ; 
                                                            } 
                                                        
                                                        else 
                                                            {
                                                            // Video folders follow the picture-folder pattern
                                                            // but use filter group 4, a "VideoFolder=" prefix
                                                            // and the "Videos" list.
                                                            int __SPLS_TMPVAR__CASEMATCH_7__ = ( Functions.BoolToInt( GSLISTTYPE == "VideoFolder" ));
                                                            if ( __SPLS_TMPVAR__SWTCH_1__ == __SPLS_TMPVAR__CASEMATCH_7__ )
                                                                { 
                                                                __context__.SourceCodeLine = 2062;
                                                                GSPARENTTYPE  .UpdateValue ( ""  ) ; 
                                                                __context__.SourceCodeLine = 2063;
                                                                GSFILTERSDESC  .UpdateValue ( "Videos"  ) ; 
                                                                __context__.SourceCodeLine = 2064;
                                                                CEC_CMD  .UpdateValue ( "VideoFolder=" + GSGUID [ LISTINDEX ]  ) ; 
                                                                __context__.SourceCodeLine = 2065;
                                                                SETFILTER (  __context__ , (ushort)( 4 ), CEC_CMD , (ushort)( 0 )) ; 
                                                                __context__.SourceCodeLine = 2066;
                                                                BROWSELIST (  __context__ , "Videos", (ushort)( 1 ), GIMAXTHUMBNAILS, (ushort)( 1 )) ; 
                                                                } 
                                                            
                                                            else 
                                                                {
                                                                // A video file plays directly under the type
                                                                // "Video". The third PLAYITEM argument is 0, as in
                                                                // every PLAYITEM call in this method.
                                                                int __SPLS_TMPVAR__CASEMATCH_8__ = ( Functions.BoolToInt( GSLISTTYPE == "VideoFile" ));
                                                                if ( __SPLS_TMPVAR__SWTCH_1__ == __SPLS_TMPVAR__CASEMATCH_8__ )
                                                                    { 
                                                                    __context__.SourceCodeLine = 2071;
                                                                    GSPARENTTYPE  .UpdateValue ( ""  ) ; 
                                                                    __context__.SourceCodeLine = 2072;
                                                                    PLAYITEM (  __context__ , "Video", GSGUID[ LISTINDEX ], (ushort)( 0 )) ; 
                                                                    } 
                                                                
                                                                else 
                                                                    {
                                                                    // Genre and Artist both narrow filter group 1 and
                                                                    // show the "Albums" list with thumbnails. They
                                                                    // differ only in the key placed before the GUID.
                                                                    int __SPLS_TMPVAR__CASEMATCH_9__ = ( Functions.BoolToInt( GSLISTTYPE == "Genre" ));
                                                                    if ( __SPLS_TMPVAR__SWTCH_1__ == __SPLS_TMPVAR__CASEMATCH_9__ )
                                                                        { 
                                                                        __context__.SourceCodeLine = 2078;
                                                                        GSPARENTTYPE  .UpdateValue ( ""  ) ; 
                                                                        __context__.SourceCodeLine = 2079;
                                                                        // The filter caption is cleared, because a genre or
                                                                        // artist GUID is not readable text.
                                                                        GSFILTERSDESC  .UpdateValue ( ""  ) ; 
                                                                        __context__.SourceCodeLine = 2080;
                                                                        // For example, GUID 42 gives "Genre=42".
                                                                        CEC_CMD  .UpdateValue ( "Genre=" + GSGUID [ LISTINDEX ]  ) ; 
                                                                        __context__.SourceCodeLine = 2081;
                                                                        SETFILTER (  __context__ , (ushort)( 1 ), CEC_CMD , (ushort)( 0 )) ; 
                                                                        __context__.SourceCodeLine = 2082;
                                                                        BROWSELIST (  __context__ , "Albums", (ushort)( 1 ), GIMAXTHUMBNAILS, (ushort)( 1 )) ; 
                                                                        } 
                                                                    
                                                                    else 
                                                                        {
                                                                        int __SPLS_TMPVAR__CASEMATCH_10__ = ( Functions.BoolToInt( GSLISTTYPE == "Artist" ));
                                                                        if ( __SPLS_TMPVAR__SWTCH_1__ == __SPLS_TMPVAR__CASEMATCH_10__ )
                                                                            { 
                                                                            __context__.SourceCodeLine = 2087;
                                                                            GSPARENTTYPE  .UpdateValue ( ""  ) ; 
                                                                            __context__.SourceCodeLine = 2088;
                                                                            GSFILTERSDESC  .UpdateValue ( ""  ) ; 
                                                                            __context__.SourceCodeLine = 2089;
                                                                            // The key is Artist=, so the same Albums browse
                                                                            // shows only this artist's albums.
                                                                            CEC_CMD  .UpdateValue ( "Artist=" + GSGUID [ LISTINDEX ]  ) ; 
                                                                            __context__.SourceCodeLine = 2090;
                                                                            SETFILTER (  __context__ , (ushort)( 1 ), CEC_CMD , (ushort)( 0 )) ; 
                                                                            __context__.SourceCodeLine = 2091;
                                                                            BROWSELIST (  __context__ , "Albums", (ushort)( 1 ), GIMAXTHUMBNAILS, (ushort)( 1 )) ; 
                                                                            } 
                                                                        
                                                                        else 
                                                                            {
                                                                            // "Album" opens the album's track list and remembers
                                                                            // the album as the parent for later Title
                                                                            // selections.
                                                                            int __SPLS_TMPVAR__CASEMATCH_11__ = ( Functions.BoolToInt( GSLISTTYPE == "Album" ));
                                                                            if ( __SPLS_TMPVAR__SWTCH_1__ == __SPLS_TMPVAR__CASEMATCH_11__ )
                                                                                { 
                                                                                __context__.SourceCodeLine = 2096;
                                                                                // The parent string is "Album", the GUID and
                                                                                // "false", separated by spaces. For example, GUID A9
                                                                                // gives "Album A9 false", which the Title case later
                                                                                // passes to PLAYITEM as the type.
                                                                                GSPARENTTYPE  .UpdateValue ( "Album " + GSGUID[ LISTINDEX ] + " false"  ) ; 
                                                                                __context__.SourceCodeLine = 2097;
                                                                                GSFILTERSDESC  .UpdateValue ( ""  ) ; 
                                                                                __context__.SourceCodeLine = 2098;
                                                                                // CLEARINFO runs before the album GUID is copied
                                                                                // into slot 0 of GSGUID.
                                                                                CLEARINFO (  __context__  ) ; 
                                                                                __context__.SourceCodeLine = 2099;
                                                                                // Slot 0 of GSGUID keeps the selected album's GUID
                                                                                // apart from the per-row GUIDs.
                                                                                GSGUID [ 0 ]  .UpdateValue ( GSGUID [ LISTINDEX ]  ) ; 
                                                                                __context__.SourceCodeLine = 2100;
                                                                                CEC_CMD  .UpdateValue ( "Album=" + GSGUID [ LISTINDEX ]  ) ; 
                                                                                __context__.SourceCodeLine = 2101;
                                                                                SETFILTER (  __context__ , (ushort)( 1 ), CEC_CMD , (ushort)( 0 )) ; 
                                                                                __context__.SourceCodeLine = 2102;
                                                                                // Art format 1 is set before REFRESH_BROWSING_ART is
                                                                                // called with the album GUID.
                                                                                BROWSE_ART_FORMAT  .Value = (ushort) ( 1 ) ; 
                                                                                __context__.SourceCodeLine = 2103;
                                                                                REFRESH_BROWSING_ART (  __context__ , GSGUID[ LISTINDEX ]) ; 
                                                                                __context__.SourceCodeLine = 2104;
                                                                                // PAGEFLIP(2) comes before the browse, so the page
                                                                                // has changed when the track list is requested.
                                                                                PAGEFLIP (  __context__ , (ushort)( 2 )) ; 
                                                                                __context__.SourceCodeLine = 2105;
                                                                                // The track list is browsed at list size with a
                                                                                // final argument of 0. Most other BROWSELIST calls
                                                                                // in this method pass 1 here.
                                                                                BROWSELIST (  __context__ , "Titles", (ushort)( 1 ), GIMAXLISTITEMS, (ushort)( 0 )) ; 
                                                                                } 
                                                                            
                                                                            else 
                                                                                {
                                                                                // "Playlist" mirrors Album: it stores a parent
                                                                                // string for later Title plays. It has no art
                                                                                // refresh or CLEARINFO, and it flips to page 3.
                                                                                int __SPLS_TMPVAR__CASEMATCH_12__ = ( Functions.BoolToInt( GSLISTTYPE == "Playlist" ));
                                                                                if ( __SPLS_TMPVAR__SWTCH_1__ == __SPLS_TMPVAR__CASEMATCH_12__ )
                                                                                    { 
                                                                                    __context__.SourceCodeLine = 2110;
                                                                                    // For example, GUID P3 gives the parent "Playlist P3
                                                                                    // false".
                                                                                    GSPARENTTYPE  .UpdateValue ( "Playlist " + GSGUID[ LISTINDEX ] + " false"  ) ; 
                                                                                    __context__.SourceCodeLine = 2111;
                                                                                    GSFILTERSDESC  .UpdateValue ( ""  ) ; 
                                                                                    __context__.SourceCodeLine = 2112;
                                                                                    CEC_CMD  .UpdateValue ( "Playlist=" + GSGUID [ LISTINDEX ]  ) ; 
                                                                                    __context__.SourceCodeLine = 2113;
                                                                                    SETFILTER (  __context__ , (ushort)( 1 ), CEC_CMD , (ushort)( 0 )) ; 
                                                                                    __context__.SourceCodeLine = 2114;
                                                                                    // The playlist's tracks go to page 3, where the
                                                                                    // Album case uses page 2.
                                                                                    PAGEFLIP (  __context__ , (ushort)( 3 )) ; 
                                                                                    __context__.SourceCodeLine = 2115;
                                                                                    // Unlike the Album case, this browse passes 1 as the
                                                                                    // final argument.
                                                                                    BROWSELIST (  __context__ , "Titles", (ushort)( 1 ), GIMAXLISTITEMS, (ushort)( 1 )) ; 
                                                                                    } 
                                                                                
                                                                                else 
                                                                                    {
                                                                                    // "Title" is a single track. It is the only matched
                                                                                    // case here that leaves GSPARENTTYPE unchanged, so
                                                                                    // it can read the parent set by an earlier Album or
                                                                                    // Playlist selection.
                                                                                    int __SPLS_TMPVAR__CASEMATCH_13__ = ( Functions.BoolToInt( GSLISTTYPE == "Title" ));
                                                                                    if ( __SPLS_TMPVAR__SWTCH_1__ == __SPLS_TMPVAR__CASEMATCH_13__ )
                                                                                        { 
                                                                                        __context__.SourceCodeLine = 2121;
                                                                                        // When GIBUTTONSTATE is 2, the track is jumped to in
                                                                                        // what is already playing instead of being played
                                                                                        // again.
                                                                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( GIBUTTONSTATE == 2 ))  ) ) 
                                                                                            { 
                                                                                            __context__.SourceCodeLine = 2123;
                                                                                            CEC_CMD  .UpdateValue ( "JumpToNowPlayingItem " + GSGUID[ LISTINDEX ]  ) ; 
                                                                                            __context__.SourceCodeLine = 2124;
                                                                                            DOCOMMAND (  __context__ , CEC_CMD) ; 
                                                                                            } 
                                                                                        
                                                                                        else 
                                                                                            { 
                                                                                            __context__.SourceCodeLine = 2128;
                                                                                            // An empty parent, or a row whose text is exactly
                                                                                            // "Shuffle all", plays the track alone under the
                                                                                            // type "Title". Within this method, only the Album
                                                                                            // and Playlist cases leave the parent non-empty.
                                                                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue  ( ( Functions.BoolToInt( GSPARENTTYPE == "" ) ) ) || Functions.TestForTrue  ( ( Functions.BoolToInt( GSITEM[ LISTINDEX ] == "Shuffle all" ) ) ) ))  ) ) 
                                                                                                { 
                                                                                                __context__.SourceCodeLine = 2130;
                                                                                                PLAYITEM (  __context__ , "Title", GSGUID[ LISTINDEX ], (ushort)( 0 )) ; 
                                                                                                } 
                                                                                            
                                                                                            else 
                                                                                                { 
                                                                                                __context__.SourceCodeLine = 2134;
                                                                                                // The stored parent string is passed as the item
                                                                                                // type. For example, after selecting album A9 and
                                                                                                // then track T2, this calls PLAYITEM("Album A9
                                                                                                // false", "T2", 0).
                                                                                                PLAYITEM (  __context__ , GSPARENTTYPE, GSGUID[ LISTINDEX ], (ushort)( 0 )) ; 
                                                                                                }
                                                                                            
                                                                                            }
                                                                                        
                                                                                        } 
                                                                                    
                                                                                    else 
                                                                                        {
                                                                                        // "Favorite" sends PlayFavorite with the GUID
                                                                                        // straight to the server without changing any
                                                                                        // filter.
                                                                                        int __SPLS_TMPVAR__CASEMATCH_14__ = ( Functions.BoolToInt( GSLISTTYPE == "Favorite" ));
                                                                                        if ( __SPLS_TMPVAR__SWTCH_1__ == __SPLS_TMPVAR__CASEMATCH_14__ )
                                                                                            { 
                                                                                            __context__.SourceCodeLine = 2143;
                                                                                            GSPARENTTYPE  .UpdateValue ( ""  ) ; 
                                                                                            __context__.SourceCodeLine = 2144;
                                                                                            CEC_CMD  .UpdateValue ( "PlayFavorite " + GSGUID[ LISTINDEX ]  ) ; 
                                                                                            __context__.SourceCodeLine = 2145;
                                                                                            DOCOMMAND (  __context__ , CEC_CMD) ; 
                                                                                            } 
                                                                                        
                                                                                        else 
                                                                                            {
                                                                                            // A radio source sets filter group 6 to that source
                                                                                            // and lists its stations at thumbnail size.
                                                                                            int __SPLS_TMPVAR__CASEMATCH_15__ = ( Functions.BoolToInt( GSLISTTYPE == "RadioSource" ));
                                                                                            if ( __SPLS_TMPVAR__SWTCH_1__ == __SPLS_TMPVAR__CASEMATCH_15__ )
                                                                                                { 
                                                                                                __context__.SourceCodeLine = 2152;
                                                                                                GSPARENTTYPE  .UpdateValue ( ""  ) ; 
                                                                                                __context__.SourceCodeLine = 2153;
                                                                                                CEC_CMD  .UpdateValue ( "RadioSource=" + GSGUID [ LISTINDEX ]  ) ; 
                                                                                                __context__.SourceCodeLine = 2154;
                                                                                                // Group 6 is the same group the Radio entry of
                                                                                                // MusicFilter clears before listing sources.
                                                                                                SETFILTER (  __context__ , (ushort)( 6 ), CEC_CMD , (ushort)( 0 )) ; 
                                                                                                __context__.SourceCodeLine = 2155;
                                                                                                BROWSELIST (  __context__ , "RadioStations", (ushort)( 1 ), GIMAXTHUMBNAILS, (ushort)( 1 )) ; 
                                                                                                } 
                                                                                            
                                                                                            else 
                                                                                                {
                                                                                                // A radio station plays directly under the type
                                                                                                // "RadioStation".
                                                                                                int __SPLS_TMPVAR__CASEMATCH_16__ = ( Functions.BoolToInt( GSLISTTYPE == "RadioStation" ));
                                                                                                if ( __SPLS_TMPVAR__SWTCH_1__ == __SPLS_TMPVAR__CASEMATCH_16__ )
                                                                                                    { 
                                                                                                    __context__.SourceCodeLine = 2161;
                                                                                                    GSPARENTTYPE  .UpdateValue ( ""  ) ; 
                                                                                                    __context__.SourceCodeLine = 2162;
                                                                                                    PLAYITEM (  __context__ , "RadioStation", GSGUID[ LISTINDEX ], (ushort)( 0 )) ; 
                                                                                                    } 
                                                                                                
                                                                                                else 
                                                                                                    {
                                                                                                    // Any type whose first five characters are "Movie"
                                                                                                    // lands here, except MovieFilter, which matched
                                                                                                    // earlier. MovieTitle and MovieChapter get their own
                                                                                                    // branches; every other such type browses movie
                                                                                                    // titles.
                                                                                                    int __SPLS_TMPVAR__CASEMATCH_17__ = ( Functions.BoolToInt( Functions.Left( GSLISTTYPE , (int)( 5 ) ) == "Movie" ));
                                                                                                    if ( __SPLS_TMPVAR__SWTCH_1__ == __SPLS_TMPVAR__CASEMATCH_17__ )
                                                                                                        { 
                                                                                                        __context__.SourceCodeLine = 2169;
                                                                                                        GSPARENTTYPE  .UpdateValue ( ""  ) ; 
                                                                                                        __context__.SourceCodeLine = 2170;
                                                                                                        // CLEARINFO and the copy into GSGUID slot 0 run for
                                                                                                        // every Movie-prefixed type, including MovieChapter,
                                                                                                        // which only plays.
                                                                                                        CLEARINFO (  __context__  ) ; 
                                                                                                        __context__.SourceCodeLine = 2171;
                                                                                                        GSGUID [ 0 ]  .UpdateValue ( GSGUID [ LISTINDEX ]  ) ; 
                                                                                                        __context__.SourceCodeLine = 2172;
                                                                                                        // The list type itself becomes the filter key. For
                                                                                                        // example, type MovieTitle with GUID M5 gives
                                                                                                        // "MovieTitle=M5".
                                                                                                        CEC_CMD  .UpdateValue ( GSLISTTYPE + "=" + GSGUID [ LISTINDEX ]  ) ; 
                                                                                                        __context__.SourceCodeLine = 2173;
                                                                                                        // MovieTitle opens one movie. It filters group 2 to
                                                                                                        // it, refreshes art in format 3, lists its chapters,
                                                                                                        // and then requests its properties.
                                                                                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( GSLISTTYPE == "MovieTitle" ))  ) ) 
                                                                                                            { 
                                                                                                            __context__.SourceCodeLine = 2175;
                                                                                                            SETFILTER (  __context__ , (ushort)( 2 ), CEC_CMD , (ushort)( 0 )) ; 
                                                                                                            __context__.SourceCodeLine = 2176;
                                                                                                            BROWSE_ART_FORMAT  .Value = (ushort) ( 3 ) ; 
                                                                                                            __context__.SourceCodeLine = 2177;
                                                                                                            REFRESH_BROWSING_ART (  __context__ , GSGUID[ LISTINDEX ]) ; 
                                                                                                            __context__.SourceCodeLine = 2178;
                                                                                                            // The page is set to 2 by assigning GICURRENTPAGE
                                                                                                            // directly, where the Album case calls PAGEFLIP(2).
                                                                                                            GICURRENTPAGE = (ushort) ( 2 ) ; 
                                                                                                            __context__.SourceCodeLine = 2182;
                                                                                                            // Chapters are browsed at list size with a final
                                                                                                            // argument of 0, matching the Album track browse.
                                                                                                            BROWSELIST (  __context__ , "MovieChapters", (ushort)( 1 ), GIMAXLISTITEMS, (ushort)( 0 )) ; 
                                                                                                            __context__.SourceCodeLine = 2183;
                                                                                                            // CEC_CMD is rebuilt for the properties request only
                                                                                                            // after SETFILTER has been called with the
                                                                                                            // MovieTitle= string.
                                                                                                            CEC_CMD  .UpdateValue ( "GetMovieProperties " + GSGUID[ LISTINDEX ]  ) ; 
                                                                                                            __context__.SourceCodeLine = 2184;
                                                                                                            DOCOMMAND (  __context__ , CEC_CMD) ; 
                                                                                                            } 
                                                                                                        
                                                                                                        else 
                                                                                                            {
                                                                                                            __context__.SourceCodeLine = 2186;
                                                                                                            // A chapter plays directly and changes no filter.
                                                                                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( GSLISTTYPE == "MovieChapter" ))  ) ) 
                                                                                                                { 
                                                                                                                __context__.SourceCodeLine = 2188;
                                                                                                                PLAYITEM (  __context__ , "MovieChapter", GSGUID[ LISTINDEX ], (ushort)( 0 )) ; 
                                                                                                                } 
                                                                                                            
                                                                                                            else 
                                                                                                                { 
                                                                                                                // Any other Movie-prefixed type filters group 2 by
                                                                                                                // type=GUID and shows the "MovieTitles" list with
                                                                                                                // the caption Movies. For example, a type MovieGenre
                                                                                                                // with GUID 8 gives "MovieGenre=8".
                                                                                                                __context__.SourceCodeLine = 2192;
                                                                                                                GSFILTERSDESC  .UpdateValue ( "Movies"  ) ; 
                                                                                                                __context__.SourceCodeLine = 2193;
                                                                                                                SETFILTER (  __context__ , (ushort)( 2 ), CEC_CMD , (ushort)( 0 )) ; 
                                                                                                                __context__.SourceCodeLine = 2194;
                                                                                                                BROWSELIST (  __context__ , "MovieTitles", (ushort)( 1 ), GIMAXTHUMBNAILS, (ushort)( 1 )) ; 
                                                                                                                }
                                                                                                            
                                                                                                            }
                                                                                                        
                                                                                                        } 
                                                                                                    
                                                                                                    else 
                                                                                                        {
                                                                                                        // The prefix test looks for "Dvr" exactly, as
                                                                                                        // written, and catches DvrTitle and any other
                                                                                                        // Dvr-prefixed type.
                                                                                                        int __SPLS_TMPVAR__CASEMATCH_18__ = ( Functions.BoolToInt( Functions.Left( GSLISTTYPE , (int)( 3 ) ) == "Dvr" ));
                                                                                                        if ( __SPLS_TMPVAR__SWTCH_1__ == __SPLS_TMPVAR__CASEMATCH_18__ )
                                                                                                            { 
                                                                                                            __context__.SourceCodeLine = 2201;
                                                                                                            GSPARENTTYPE  .UpdateValue ( ""  ) ; 
                                                                                                            __context__.SourceCodeLine = 2202;
                                                                                                            // DvrTitle plays the recording. Other Dvr types
                                                                                                            // narrow group 3 and list DVR titles.
                                                                                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( GSLISTTYPE == "DvrTitle" ))  ) ) 
                                                                                                                { 
                                                                                                                __context__.SourceCodeLine = 2204;
                                                                                                                PLAYITEM (  __context__ , "DvrTitle", GSGUID[ LISTINDEX ], (ushort)( 0 )) ; 
                                                                                                                } 
                                                                                                            
                                                                                                            else 
                                                                                                                { 
                                                                                                                __context__.SourceCodeLine = 2208;
                                                                                                                GSFILTERSDESC  .UpdateValue ( "Recorded TV"  ) ; 
                                                                                                                __context__.SourceCodeLine = 2209;
                                                                                                                // For example, a type DvrSeries with GUID S1 gives
                                                                                                                // "DvrSeries=S1" in filter group 3.
                                                                                                                CEC_CMD  .UpdateValue ( GSLISTTYPE + "=" + GSGUID[ LISTINDEX ]  ) ; 
                                                                                                                __context__.SourceCodeLine = 2210;
                                                                                                                SETFILTER (  __context__ , (ushort)( 3 ), CEC_CMD , (ushort)( 0 )) ; 
                                                                                                                __context__.SourceCodeLine = 2211;
                                                                                                                BROWSELIST (  __context__ , "DVRTitles", (ushort)( 1 ), GIMAXTHUMBNAILS, (ushort)( 1 )) ; 
                                                                                                                }
                                                                                                            
                                                                                                            } 
                                                                                                        
                                                                                                        else 
                                                                                                            {
                                                                                                            // EPG genres switch media mode to 7, filter group 7
                                                                                                            // by genre, and list stations at list size rather
                                                                                                            // than thumbnail size.
                                                                                                            int __SPLS_TMPVAR__CASEMATCH_19__ = ( Functions.BoolToInt( GSLISTTYPE == "EpgGenre" ));
                                                                                                            if ( __SPLS_TMPVAR__SWTCH_1__ == __SPLS_TMPVAR__CASEMATCH_19__ )
                                                                                                                { 
                                                                                                                __context__.SourceCodeLine = 2218;
                                                                                                                GSPARENTTYPE  .UpdateValue ( ""  ) ; 
                                                                                                                __context__.SourceCodeLine = 2219;
                                                                                                                // The mode change comes first, as in the Radio
                                                                                                                // branch, so filter and browse are sent with mode 7
                                                                                                                // already active.
                                                                                                                SETMEDIAMODE (  __context__ , (ushort)( 7 )) ; 
                                                                                                                __context__.SourceCodeLine = 2220;
                                                                                                                // This uses the same "Genre=" key as the music Genre
                                                                                                                // case, but in filter group 7.
                                                                                                                CEC_CMD  .UpdateValue ( "Genre=" + GSGUID [ LISTINDEX ]  ) ; 
                                                                                                                __context__.SourceCodeLine = 2221;
                                                                                                                SETFILTER (  __context__ , (ushort)( 7 ), CEC_CMD , (ushort)( 0 )) ; 
                                                                                                                __context__.SourceCodeLine = 2222;
                                                                                                                BROWSELIST (  __context__ , "EpgStations", (ushort)( 1 ), GIMAXLISTITEMS, (ushort)( 1 )) ; 
                                                                                                                } 
                                                                                                            
                                                                                                            else 
                                                                                                                {
                                                                                                                // An EPG station switches to mode 7 and then plays
                                                                                                                // the station under the type "EPGStation".
                                                                                                                int __SPLS_TMPVAR__CASEMATCH_20__ = ( Functions.BoolToInt( GSLISTTYPE == "EpgStation" ));
                                                                                                                if ( __SPLS_TMPVAR__SWTCH_1__ == __SPLS_TMPVAR__CASEMATCH_20__ )
                                                                                                                    { 
                                                                                                                    __context__.SourceCodeLine = 2227;
                                                                                                                    GSPARENTTYPE  .UpdateValue ( ""  ) ; 
                                                                                                                    __context__.SourceCodeLine = 2228;
                                                                                                                    SETMEDIAMODE (  __context__ , (ushort)( 7 )) ; 
                                                                                                                    __context__.SourceCodeLine = 2229;
                                                                                                                    PLAYITEM (  __context__ , "EPGStation", GSGUID[ LISTINDEX ], (ushort)( 0 )) ; 
                                                                                                                    } 
                                                                                                                
                                                                                                                else 
                                                                                                                    {
                                                                                                                    // A pick-list item is acknowledged by GUID.
                                                                                                                    // CLEARLIST runs after the command string is built
                                                                                                                    // and before the acknowledgement is sent.
                                                                                                                    int __SPLS_TMPVAR__CASEMATCH_21__ = ( Functions.BoolToInt( GSLISTTYPE == "PickListItem" ));
                                                                                                                    if ( __SPLS_TMPVAR__SWTCH_1__ == __SPLS_TMPVAR__CASEMATCH_21__ )
                                                                                                                        { 
                                                                                                                        __context__.SourceCodeLine = 2234;
                                                                                                                        GSPARENTTYPE  .UpdateValue ( ""  ) ; 
                                                                                                                        __context__.SourceCodeLine = 2235;
                                                                                                                        CEC_CMD  .UpdateValue ( "AckPickItem " + GSGUID[ LISTINDEX ]  ) ; 
                                                                                                                        __context__.SourceCodeLine = 2236;
                                                                                                                        CLEARLIST (  __context__  ) ; 
                                                                                                                        __context__.SourceCodeLine = 2237;
                                                                                                                        DOCOMMAND (  __context__ , CEC_CMD) ; 
                                                                                                                        }
                                                                                                                    
                                                                                                                    }
                                                                                                                
                                                                                                                // Every nested else ends with a break, so the
                                                                                                                // single-pass loop is left as soon as any case after
                                                                                                                // the first has been tested.
                                                                                                                break ; 
                                                                                                                }
                                                                                                                
                                                                                                            break ; 
                                                                                                            }
                                                                                                            
                                                                                                        break ; 
                                                                                                        }
                                                                                                        
                                                                                                    break ; 
                                                                                                    }
                                                                                                    
                                                                                                break ; 
                                                                                                }
                                                                                                
                                                                                            break ; 
                                                                                            }
                                                                                            
                                                                                        break ; 
                                                                                        }
                                                                                        
                                                                                    break ; 
                                                                                    }
                                                                                    
                                                                                break ; 
                                                                                }
                                                                                
                                                                            break ; 
                                                                            }
                                                                            
                                                                        break ; 
                                                                        }
                                                                        
                                                                    break ; 
                                                                    }
                                                                    
                                                                break ; 
                                                                }
                                                                
                                                            break ; 
                                                            }
                                                            
                                                        break ; 
                                                        }
                                                        
                                                    break ; 
                                                    }
                                                    
                                                break ; 
                                                }
                                                
                                            break ; 
                                            }
                                            
                                        break ; 
                                        }
                                        
                                    break ; 
                                    }
                                    
                                // This line is reached only on the path where the Instance case
                                // matched. Every other path leaves through one of the breaks
                                // above.
                                __case_yielded__SWTCH_1__ = 1;
                                } 
                            while (false);
                        // The body is empty, so a type that matches no case does nothing, and the
                        // method returns having changed only GSLISTTYPE.
                        if (__case_yielded__SWTCH_1__ == 0)
                            {
                            } 
                        
                        } 
                    
                    }
                
                }
            
            }
            
        void PLAYNOW_TITLE (  SplusExecutionContext __context__, ushort I ) 
            { 
            
            __context__.SourceCodeLine = 2247;
            // Rows with TITLE_ENABLED at zero are ignored.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( TITLE_ENABLED[ I ] .Value != 0 ) ))  ) 
                { 
                __context__.SourceCodeLine = 2248;
                // Button state 2 is the same condition that makes a Title selection in
                // SELECT_TITLE jump instead of play.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( GIBUTTONSTATE == 2 ) )) ) 
                    { 
                    __context__.SourceCodeLine = 2249;
                    JUMPTOITEM (  __context__ , GSGUID[ I ]) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 2251;
                    // The row's own type is passed as the PLAYITEM type, with 0 as the third
                    // argument. ADDTOPLAYLIST_TITLE passes 1 when it queues.
                    PLAYITEM (  __context__ , GSTYPE[ I ], GSGUID[ I ], (ushort)( 0 )) ; 
                    __context__.SourceCodeLine = 2252;
                    // The caption is set only after PLAYITEM, and only on this branch. A jump
                    // leaves the caption as it was.
                    CAPTION  .UpdateValue ( "Now Playing " + GSITEM[ I ]  ) ; 
                    }
                
                }
            
            } 
            
        /// <summary>
        /// Handles the secondary action on row I. The choice is made in a fixed order: remove a
        /// favorite, remove a queued item, run the row's list action, or queue the row.
        /// </summary>
        void ADDTOPLAYLIST_TITLE (  SplusExecutionContext __context__, ushort I ) 
            { 
            CrestronString CEC_CMD;
            // The local buffer holds at most 128 characters, half of SELECT_TITLE's, and carries
            // either a list-action command or the queue message.
            CEC_CMD  = new CrestronString( InheritedStringEncoding, 128, this );
            
            
            __context__.SourceCodeLine = 2263;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( TITLE_ENABLED[ I ] .Value != 0 ) ))  ) 
                { 
                __context__.SourceCodeLine = 2266;
                // In the Favorites list this always removes the favorite, even when GIBUTTONSTATE
                // is 2, because this test comes first.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( GSBROWSE == "Favorites" ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 2268;
                    REMOVEFAVORITE (  __context__ , GSGUID[ I ]) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 2272;
                    // Outside Favorites, button state 2 removes the item by GUID instead of adding
                    // it.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( GIBUTTONSTATE == 2 ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 2274;
                        REMOVEITEM (  __context__ , GSGUID[ I ]) ; 
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 2279;
                        // A non-empty per-row list action is sent as the action, a space and the
                        // GUID. For example, action "Foo" with GUID "G1" sends "Foo G1".
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( GSLISTACTIONS[ I ] != "" ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 2281;
                            CEC_CMD  .UpdateValue ( GSLISTACTIONS [ I ]  + " " + GSGUID [ I ]  ) ; 
                            __context__.SourceCodeLine = 2282;
                            DOCOMMAND (  __context__ , CEC_CMD) ; 
                            } 
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 2286;
                            // The third argument is 1 here, where PLAYNOW_TITLE passes 0, and this
                            // call is the one followed by the added-to-queue message.
                            PLAYITEM (  __context__ , GSTYPE[ I ], GSGUID[ I ], (ushort)( 1 )) ; 
                            __context__.SourceCodeLine = 2287;
                            // For example, an item named Song A shows "Song A added to the
                            // queue.". A long item name is limited by the 128-character buffer.
                            CEC_CMD  .UpdateValue ( GSITEM [ I ]  + " added to the queue."  ) ; 
                            __context__.SourceCodeLine = 2288;
                            SHOWINSTANTMESSAGEBOX (  __context__ , "Queue", CEC_CMD) ; 
                            }
                        
                        }
                    
                    }
                
                }
            
            } 
            
        /// <summary>
        /// Requests the next page of the current list, GSBROWSE, only when NEXT_ENABLE is set. It
        /// reads GILISTSTARTPOS, GIPAGINGVALUE and GILISTCOUNT but does not change them.
        /// </summary>
        void FNEXTPAGE (  SplusExecutionContext __context__ ) 
            { 
            ushort LISTLIMIT = 0;
            ushort RESERVED = 0;
            
            
            __context__.SourceCodeLine = 2300;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( NEXT_ENABLE .Value != 0 ) )) ) 
                { 
                __context__.SourceCodeLine = 2302;
                // The new position is the current start plus one page. For example, start 1 with a
                // paging value of 10 gives 11.
                LISTLIMIT = (ushort) ( (GILISTSTARTPOS + GIPAGINGVALUE) ) ; 
                __context__.SourceCodeLine = 2303;
                // The position is capped at the list count. For example, start 21, paging 10 and
                // count 25 give 31, which becomes 25.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( LISTLIMIT > GILISTCOUNT ))  ) ) 
                    {
                    __context__.SourceCodeLine = 2303;
                    LISTLIMIT = (ushort) ( GILISTCOUNT ) ; 
                    }
                
                __context__.SourceCodeLine = 2304;
                // The page size sent is always the paging value, even when the capped position
                // leaves fewer items.
                RESERVED = (ushort) ( GIPAGINGVALUE ) ; 
                __context__.SourceCodeLine = 2305;
                // The computed value goes in the same argument slot that SELECT_TITLE fills with 1
                // when it opens a fresh list.
                BROWSELIST (  __context__ , GSBROWSE, LISTLIMIT, RESERVED, (ushort)( 1 )) ; 
                }
            
            } 
            
        /// <summary>
        /// Requests the previous page of GSBROWSE only when PREV_ENABLE is set. It mirrors
        /// FNEXTPAGE, but bounds the position below at 1 instead of above at the list count.
        /// </summary>
        void FPREVPAGE (  SplusExecutionContext __context__ ) 
            { 
            ushort LISTLIMIT = 0;
            ushort RESERVED = 0;
            
            
            __context__.SourceCodeLine = 2313;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( PREV_ENABLE .Value != 0 ) )) ) 
                { 
                __context__.SourceCodeLine = 2315;
                // For example, a start of 21 with a paging value of 10 goes back to 11. A start of
                // 10 gives 0, which is raised to 1 so the request begins at the first item. The test
                // comes before subtracting so a start of 5 cannot wrap the ushort to 65531.
                LISTLIMIT = (ushort) ( (GILISTSTARTPOS > GIPAGINGVALUE) ? (GILISTSTARTPOS - GIPAGINGVALUE) : 0 ) ; 
                __context__.SourceCodeLine = 2316;
                // For an unsigned value, this test catches only the 0 produced by the guarded
                // subtraction above.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( LISTLIMIT < 1 ))  ) ) 
                    {
                    __context__.SourceCodeLine = 2316;
                    LISTLIMIT = (ushort) ( 1 ) ; 
                    }
                
                __context__.SourceCodeLine = 2317;
                // The page size stays the paging value. For example, start 5 with paging 10
                // requests 10 items from position 1.
                RESERVED = (ushort) ( GIPAGINGVALUE ) ; 
                __context__.SourceCodeLine = 2318;
                // This uses the same list name, GSBROWSE, and final argument 1 as FNEXTPAGE, so
                // only the position differs between the two directions.
                BROWSELIST (  __context__ , GSBROWSE, LISTLIMIT, RESERVED, (ushort)( 1 )) ; 
                }
            
            } 
            
        }
    
}
