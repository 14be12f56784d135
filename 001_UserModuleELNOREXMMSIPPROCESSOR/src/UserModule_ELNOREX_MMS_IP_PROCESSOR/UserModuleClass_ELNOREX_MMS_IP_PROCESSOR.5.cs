/*
 * These methods drive a media server over its IP link by building text commands and passing them
 * to DOCOMMAND, then refreshing the on-screen list through BROWSELIST. For Music, Movies and
 * RecordedTV, BROWSEFILTERS does not query the server: it feeds fixed filter lines to PARSETOKEN.
 * ONCONNECT runs the setup sequence once the connection is up. The remove methods request the
 * current page again after their command. Paging state is shared through the GSBROWSE browse
 * target, GILISTSTARTPOS, GIMAXLISTITEMS, GIPAGINGVALUE and GILISTCOUNT, and PAGEADV reads the
 * NEXT_ENABLE and PREV_ENABLE outputs to decide whether it may move.
 */
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;

namespace UserModule_ELNOREX_MMS_IP_PROCESSOR
{
    public partial class UserModuleClass_ELNOREX_MMS_IP_PROCESSOR : SplusObject
    {
    /// <summary>
    /// Resets the list position text, clears the list and zeroes GISEARCH before branching, so an
    /// unrecognised media name leaves an empty list and the media mode unchanged. Three media types
    /// get a hard-coded set of five filters, and the other two go straight to a server browse.
    /// </summary>
    private void BROWSEFILTERS (    SplusExecutionContext __context__, CrestronString MEDIA__DOLLAR__ ) 
        { 
        
        __context__.SourceCodeLine = 1742;
        LIST_POSITION  .UpdateValue ( "" ) ; 
        __context__.SourceCodeLine = 1743;
        CLEARLIST (
        __context__) ; 
        __context__.SourceCodeLine = 1745;
        GISEARCH = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 1747;
        
            {
            // The switch is written as a constant 1 compared with each test's 0/1 result, so the
            // first branch whose string comparison is true wins and later branches are not
            // checked.
            int __SPLS_TMPVAR__SWTCH_1__ = ((int)1);
            
                { 
                if ( (__SPLS_TMPVAR__SWTCH_1__ == ( Functions.BoolToInt (MEDIA__DOLLAR__ == "Music") )) ) 
                    {
                    __context__.SourceCodeLine = 1750;
                    
                        { 
                        // The header's Total=5 matches the five filter lines that follow it, each
                        // carrying a count of 0, and the block is closed by the End...NoMore line.
                        PARSETOKEN (
                        __context__, "BeginMusicFilters Total=5") ; 
                        __context__.SourceCodeLine = 1751;
                        PARSETOKEN (
                        __context__, "  MusicFilter 0 Albums") ; 
                        __context__.SourceCodeLine = 1752;
                        PARSETOKEN (
                        __context__, "  MusicFilter 0 Artists") ; 
                        __context__.SourceCodeLine = 1753;
                        PARSETOKEN (
                        __context__, "  MusicFilter 0 Genres") ; 
                        __context__.SourceCodeLine = 1754;
                        PARSETOKEN (
                        __context__, "  MusicFilter 0 Playlists") ; 
                        __context__.SourceCodeLine = 1755;
                        PARSETOKEN (
                        __context__, "  MusicFilter 0 Radio") ; 
                        __context__.SourceCodeLine = 1756;
                        PARSETOKEN (
                        __context__, "EndMusicFilters NoMore") ; 
                        __context__.SourceCodeLine = 1757;
                        // The media mode is set only after the whole filter block has gone through
                        // PARSETOKEN; Music uses mode 1.
                        SETMEDIAMODE (
                        __context__, (ushort)( 1 )) ; 
                        }
                    
                    } 
                
                else if ( (__SPLS_TMPVAR__SWTCH_1__ == ( Functions.BoolToInt (MEDIA__DOLLAR__ == "Movies") )) ) 
                    {
                    __context__.SourceCodeLine = 1761;
                    
                        { 
                        // Movies follows the same Begin, five filters, End pattern as Music,
                        // ending in mode 2.
                        PARSETOKEN (
                        __context__, "BeginMovieFilters Total=5") ; 
                        __context__.SourceCodeLine = 1762;
                        PARSETOKEN (
                        __context__, "  MovieFilter 0 Titles") ; 
                        __context__.SourceCodeLine = 1763;
                        PARSETOKEN (
                        __context__, "  MovieFilter 0 Genres") ; 
                        __context__.SourceCodeLine = 1764;
                        PARSETOKEN (
                        __context__, "  MovieFilter 0 People") ; 
                        __context__.SourceCodeLine = 1765;
                        PARSETOKEN (
                        __context__, "  MovieFilter 0 Ratings") ; 
                        __context__.SourceCodeLine = 1766;
                        PARSETOKEN (
                        __context__, "  MovieFilter 0 Years") ; 
                        __context__.SourceCodeLine = 1767;
                        PARSETOKEN (
                        __context__, "EndMovieFilters NoMore") ; 
                        __context__.SourceCodeLine = 1768;
                        SETMEDIAMODE (
                        __context__, (ushort)( 2 )) ; 
                        }
                    
                    } 
                
                else if ( (__SPLS_TMPVAR__SWTCH_1__ == ( Functions.BoolToInt (MEDIA__DOLLAR__ == "RecordedTV") )) ) 
                    {
                    __context__.SourceCodeLine = 1772;
                    
                        { 
                        // Recorded TV uses the DVR filter names and ends in mode 3; "Recorded
                        // Date" is one filter name that contains a space.
                        PARSETOKEN (
                        __context__, "BeginDVRFilters Total=5") ; 
                        __context__.SourceCodeLine = 1773;
                        PARSETOKEN (
                        __context__, "  DVRFilter 0 Titles") ; 
                        __context__.SourceCodeLine = 1774;
                        PARSETOKEN (
                        __context__, "  DVRFilter 0 Genres") ; 
                        __context__.SourceCodeLine = 1775;
                        PARSETOKEN (
                        __context__, "  DVRFilter 0 Ratings") ; 
                        __context__.SourceCodeLine = 1776;
                        PARSETOKEN (
                        __context__, "  DVRFilter 0 Recorded Date") ; 
                        __context__.SourceCodeLine = 1777;
                        PARSETOKEN (
                        __context__, "  DVRFilter 0 Stations") ; 
                        __context__.SourceCodeLine = 1778;
                        PARSETOKEN (
                        __context__, "EndDVRFilters NoMore") ; 
                        __context__.SourceCodeLine = 1779;
                        SETMEDIAMODE (
                        __context__, (ushort)( 3 )) ; 
                        }
                    
                    } 
                
                else if ( (__SPLS_TMPVAR__SWTCH_1__ == ( Functions.BoolToInt (MEDIA__DOLLAR__ == "Pictures") )) ) 
                    {
                    __context__.SourceCodeLine = 1784;
                    
                        { 
                        // Unlike the filter branches, Pictures sets its mode (5) before browsing,
                        // and Videos below uses mode 4 the same way.
                        SETMEDIAMODE (
                        __context__, (ushort)( 5 )) ; 
                        __context__.SourceCodeLine = 1785;
                        // Requests the "Pictures" list from position 1, asking for up to
                        // GIMAXLISTITEMS entries.
                        BROWSELIST (
                        __context__, "Pictures", (ushort)( 1 ), (ushort)( GIMAXLISTITEMS ), (ushort)( 1 )) ; 
                        }
                    
                    } 
                
                else if ( (__SPLS_TMPVAR__SWTCH_1__ == ( Functions.BoolToInt (MEDIA__DOLLAR__ == "Videos") )) ) 
                    {
                    __context__.SourceCodeLine = 1790;
                    
                        { 
                        SETMEDIAMODE (
                        __context__, (ushort)( 4 )) ; 
                        __context__.SourceCodeLine = 1791;
                        BROWSELIST (
                        __context__, "Videos", (ushort)( 1 ), (ushort)( GIMAXLISTITEMS ), (ushort)( 1 )) ; 
                        }
                    
                    } 
                
                } 
            
            }
        
        
        }
        
    /// <summary>
    /// Stores JUMPTO in GBJUMP, then turns the browse item type into the play verb the server
    /// expects. Picture folders and files become "SlideShow", video folders and files become
    /// "Video", and any other type is used as given. Example: TYPE "VideoFile" and ITEM "abc"
    /// produce "PlayVideo abc", and TYPE "Album" with the same item gives "PlayAlbum abc".
    /// </summary>
    private void PLAYITEM (  SplusExecutionContext __context__, CrestronString TYPE , CrestronString ITEM , ushort JUMPTO ) 
        { 
        CrestronString SCOMMAND;
        SCOMMAND  = new CrestronString( InheritedStringEncoding, 512, this ) ;
        
        
        __context__.SourceCodeLine = 1801;
        GBJUMP = (ushort) ( JUMPTO ) ; 
        __context__.SourceCodeLine = 1804;
        
            {
            int __SPLS_TMPVAR__SWTCH_2__ = ((int)1);
            
                { 
                if ( (__SPLS_TMPVAR__SWTCH_2__ == ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt ( (TYPE == "PictureFolder") ) ) || Functions.TestForTrue ( Functions.BoolToInt ( (TYPE == "PictureFile") ) ) ) )) ) 
                    {
                    __context__.SourceCodeLine = 1806;
                    // TYPE is overwritten in place, so the concatenation below uses the mapped
                    // name.
                    TYPE  .UpdateValue ( "SlideShow"  ) ; 
                    }
                
                else if ( (__SPLS_TMPVAR__SWTCH_2__ == ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt ( (TYPE == "VideoFolder") ) ) || Functions.TestForTrue ( Functions.BoolToInt ( (TYPE == "VideoFile") ) ) ) )) ) 
                    {
                    __context__.SourceCodeLine = 1807;
                    TYPE  .UpdateValue ( "Video"  ) ; 
                    }
                
                } 
            
            }
        
        __context__.SourceCodeLine = 1811;
        // No space is placed between "Play" and the type, so the type forms part of the command
        // word.
        SCOMMAND  .UpdateValue ( "Play" + TYPE + " " + ITEM  ) ; 
        __context__.SourceCodeLine = 1827;
        DOCOMMAND (  __context__ , SCOMMAND ) ; 
        
        }
        
    /// <summary>
    /// Sends the removal for one now-playing entry by GUID. It then browses GSBROWSE again from the
    /// same start position, so the visible page is rebuilt without the removed item.
    /// </summary>
    private void REMOVEITEM (  SplusExecutionContext __context__, CrestronString SGUID ) 
        { 
        CrestronString SCOMMAND;
        SCOMMAND  = new CrestronString( InheritedStringEncoding, 256, this ) ;
        
        
        __context__.SourceCodeLine = 1833;
        SCOMMAND  .UpdateValue ( "RemoveNowPlayingItem " + SGUID  ) ; 
        __context__.SourceCodeLine = 1834;
        DOCOMMAND (  __context__ , SCOMMAND ) ; 
        __context__.SourceCodeLine = 1835;
        // The last argument is 0 here, whereas the initial browse and the paging calls pass 1.
        BROWSELIST (  __context__ , GSBROWSE, (ushort)( GILISTSTARTPOS ), (ushort)( GIMAXLISTITEMS ), (ushort)( 0 ) ) ; 
        
        }
        
    /// <summary>
    /// Works like REMOVEITEM but deletes a favorite, then reloads the current page at the same
    /// start position.
    /// </summary>
    private void REMOVEFAVORITE (  SplusExecutionContext __context__, CrestronString SGUID ) 
        { 
        CrestronString SCOMMAND;
        SCOMMAND  = new CrestronString( InheritedStringEncoding, 256, this ) ;
        
        
        __context__.SourceCodeLine = 1841;
        SCOMMAND  .UpdateValue ( "DeleteFavorite " + SGUID  ) ; 
        __context__.SourceCodeLine = 1842;
        DOCOMMAND (  __context__ , SCOMMAND ) ; 
        __context__.SourceCodeLine = 1843;
        BROWSELIST (  __context__ , GSBROWSE, (ushort)( GILISTSTARTPOS ), (ushort)( GIMAXLISTITEMS ), (ushort)( 0 ) ) ; 
        
        }
        
    /// <summary>
    /// Only sends the jump command; no list refresh follows, unlike the two remove methods.
    /// </summary>
    private void JUMPTOITEM (  SplusExecutionContext __context__, CrestronString SGUID ) 
        { 
        CrestronString SCOMMAND;
        SCOMMAND  = new CrestronString( InheritedStringEncoding, 256, this ) ;
        
        
        __context__.SourceCodeLine = 1850;
        SCOMMAND  .UpdateValue ( "JumpToNowPlayingItem " + SGUID  ) ; 
        __context__.SourceCodeLine = 1851;
        DOCOMMAND (  __context__ , SCOMMAND ) ; 
        
        }
        
    /// <summary>
    /// All connection and status text shown to the user passes through here to the IP_STATUS
    /// output.
    /// </summary>
    private void DOSTATUSLINE (  SplusExecutionContext __context__, CrestronString STATUS__DOLLAR__ ) 
        { 
        
        __context__.SourceCodeLine = 1857;
        IP_STATUS  .UpdateValue ( STATUS__DOLLAR__  ) ; 
        
        }
        
    /// <summary>
    /// Runs when the server connection comes up. It marks the link as running, reports it, clears
    /// all state, and then sends the setup commands in a fixed order ending with GetStatus.
    /// </summary>
    private void ONCONNECT (  SplusExecutionContext __context__ ) 
        { 
        CrestronString SCOMMAND;
        SCOMMAND  = new CrestronString( InheritedStringEncoding, 256, this ) ;
        
        
        __context__.SourceCodeLine = 1865;
        GBIP_ISRUNNING = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 1866;
        DOSTATUSLINE (  __context__ , "Media Server Connected") ; 
        __context__.SourceCodeLine = 1867;
        CLEARALL (  __context__  ) ; 
        __context__.SourceCodeLine = 1871;
        // GBDEFAULTINSTANCESET makes the instance step run only while the flag is 0. After the
        // first connect, reconnects skip it until something else resets the flag.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( GBDEFAULTINSTANCESET  == 0 ))  ) ) 
            {
            __context__.SourceCodeLine = 1873;
            // An instance of "*" sends no SetInstance command, but the flag below is still set, so
            // the choice is not revisited.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( INSTANCE__DOLLAR__ != "*" ))  ) ) 
                {
                __context__.SourceCodeLine = 1875;
                // The instance name is wrapped in double quotes, so a value of Den sends:
                // SetInstance "Den".
                SCOMMAND  .UpdateValue ( "SetInstance " + "\""  + INSTANCE__DOLLAR__ + "\""  ) ; 
                __context__.SourceCodeLine = 1876;
                DOCOMMAND (  __context__ , SCOMMAND ) ; 
                }
            
            __context__.SourceCodeLine = 1878;
            GBDEFAULTINSTANCESET = (ushort) ( 1 ) ; 
            }
        
        __context__.SourceCodeLine = 1881;
        // Event subscription is requested only while the EVENTS_ENABLED input is high at connect
        // time.
        if ( Functions.TestForTrue  ( ( EVENTS_ENABLED  .Value)  ) ) 
            {
            __context__.SourceCodeLine = 1881;
            DOCOMMAND (  __context__ , "SubscribeEvents True") ; 
            }
        
        __context__.SourceCodeLine = 1883;
        DOCOMMAND (  __context__ , "SetClientType Crestron") ; 
        __context__.SourceCodeLine = 1884;
        DOCOMMAND (  __context__ , "SetEncoding 20105") ; 
        __context__.SourceCodeLine = 1885;
        DOCOMMAND (  __context__ , "StartMCE") ; 
        __context__.SourceCodeLine = 1886;
        // Tells the server the page size used by this module; with GIMAXLISTITEMS at 10 the
        // command is "SetPicklistCount 10".
        SCOMMAND  .UpdateValue ( "SetPicklistCount " + Functions.ItoA (  (int) ( GIMAXLISTITEMS ) )  ) ; 
        __context__.SourceCodeLine = 1887;
        DOCOMMAND (  __context__ , SCOMMAND ) ; 
        __context__.SourceCodeLine = 1888;
        DOCOMMAND (  __context__ , "GetStatus") ; 
        
        }
        
    /// <summary>
    /// Builds an alphabetic browse command, sends it, and records it in the history together with
    /// the current GSFILTERS so it can be revisited. Example: media "Artists", letter "B" and
    /// GIMAXLISTITEMS 10 give: BrowseArtists "B" 10.
    /// </summary>
    private void BROWSEALPHA (  SplusExecutionContext __context__, CrestronString MEDIA__DOLLAR__ , CrestronString ALPHA__DOLLAR__ ) 
        { 
        ushort ITEMDISPLAYCOUNT = 0;
        
        CrestronString SCOMMAND;
        SCOMMAND  = new CrestronString( InheritedStringEncoding, 256, this ) ;
        
        
        __context__.SourceCodeLine = 1897;
        SCOMMAND  .UpdateValue ( "Browse" + MEDIA__DOLLAR__ + " " + "\""  + ALPHA__DOLLAR__ + "\""  + " " + Functions.ItoA (  (int) ( GIMAXLISTITEMS ) )  ) ; 
        __context__.SourceCodeLine = 1900;
        DOCOMMAND (  __context__ , SCOMMAND ) ; 
        __context__.SourceCodeLine = 1902;
        // The exact command string sent above is the one stored, so replaying it from history
        // repeats the same request.
        ADDTOHISTORY (  __context__ , SCOMMAND, GSFILTERS ) ; 
        __context__.SourceCodeLine = 1905;
        PREV_ENABLE . Value = (ushort) ( Functions.BoolToInt( ITEMDISPLAYCOUNT > 1 ) ) ; 
        __context__.SourceCodeLine = 1906;
        // Scrolling is offered whenever either paging direction is enabled.
        SCROLL_ENABLE . Value = (ushort) ( Functions.BoolToInt( Functions.TestForTrue(NEXT_ENABLE.Value)  || Functions.TestForTrue(PREV_ENABLE.Value)  ) ) ; 
        
        }
        
    /// <summary>
    /// Moves the visible page forward or back by GIPAGINGVALUE and always asks for GIPAGINGVALUE
    /// items from the new start position.
    /// </summary>
    private void PAGEADV (  SplusExecutionContext __context__, ushort DIRECTION ) 
        { 
        ushort TEMP = 0;
        
        ushort TEMP2 = 0;
        
        
        __context__.SourceCodeLine = 1916;
        
            {
            int __SPLS_TMPVAR__SWTCH_3__ = ((int)DIRECTION);
            
                { 
                // DIRECTION 0 pages forward only while NEXT_ENABLE is on, and DIRECTION 1 back
                // only while PREV_ENABLE is on; otherwise nothing happens.
                if ( (__SPLS_TMPVAR__SWTCH_3__ == 0) && Functions.TestForTrue(Functions.BoolToInt( NEXT_ENABLE.Value != 0 )) ) 
                    {
                    __context__.SourceCodeLine = 1921;
                    // Forward start is the current start plus the paging step, capped at
                    // GILISTCOUNT. With a step of 10 and a count of 25, start 1 becomes 11, and
                    // start 21 becomes 31, which is capped to 25.
                    TEMP = (ushort) ( (GILISTSTARTPOS + GIPAGINGVALUE) ) ; 
                    __context__.SourceCodeLine = 1922;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( TEMP > GILISTCOUNT ))  ) ) 
                        {
                        __context__.SourceCodeLine = 1922;
                        TEMP = (ushort) ( GILISTCOUNT ) ; 
                        }
                    
                    __context__.SourceCodeLine = 1923;
                    TEMP2 = (ushort) ( GIPAGINGVALUE ) ; 
                    __context__.SourceCodeLine = 1924;
                    BROWSELIST (  __context__ , GSBROWSE, (ushort)( TEMP ), (ushort)( TEMP2 ), (ushort)( 1 ) ) ; 
                    }
                
                else if ( (__SPLS_TMPVAR__SWTCH_3__ == 1) && Functions.TestForTrue(Functions.BoolToInt( PREV_ENABLE.Value != 0 )) ) 
                    {
                    __context__.SourceCodeLine = 1931;
                    // Backward start is the current start minus the step. The subtraction happens
                    // only when the start exceeds the step, so the unsigned value cannot wrap
                    // below zero, and the result is then raised to at least 1. With a step of 10,
                    // start 11 becomes 1, and start 10 or 5 becomes 0 and then 1.
                    TEMP = (ushort) ( (GILISTSTARTPOS > GIPAGINGVALUE) ? (GILISTSTARTPOS - GIPAGINGVALUE) : 0 ) ; 
                    __context__.SourceCodeLine = 1932;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( TEMP < 1 ))  ) ) 
                        {
                        __context__.SourceCodeLine = 1932;
                        TEMP = (ushort) ( 1 ) ; 
                        }
                    
                    __context__.SourceCodeLine = 1933;
                    TEMP2 = (ushort) ( GIPAGINGVALUE ) ; 
                    __context__.SourceCodeLine = 1934;
                    BROWSELIST (  __context__ , GSBROWSE, (ushort)( TEMP ), (ushort)( TEMP2 ), (ushort)( 1 ) ) ; 
                    }
                
                } 
            
            }
        
        
        }
        
    }
    
}
