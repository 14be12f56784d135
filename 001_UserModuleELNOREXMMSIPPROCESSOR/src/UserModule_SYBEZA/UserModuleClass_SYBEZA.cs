/*
 * Turns list and status replies into panel outputs and shared browse state for a media-server
 * control module. PROCESSNEWLIST handles an incoming list header. It reads the browse type,
 * caption, total count, start position and alpha flag with the three Get helpers, picks a page,
 * page size, art and search mode, then builds the position text, scrollbar value and caption.
 * PAGEFLIP pulses one page feedback, stores GICURRENTPAGE and calls GETCONTEXTBUTTONSTATES. The
 * clear helpers write empty strings to outputs, and CLEARALL chains the list and transport clears.
 * Before each step, a method records its position in __context__.SourceCodeLine.
 */
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;

namespace UserModule_ELNOREX_MMS_IP_PROCESSOR
{
    public partial class UserModuleClass_ELNOREX_MMS_IP_PROCESSOR : SplusObject
    {
        /// <summary>
        /// Prints nothing unless DEBUG is exactly 1. Otherwise it prints HISTORY slots 0 through 5
        /// inclusive, six entries in all, between two star banner lines.
        /// </summary>
        void SHOWHISTORY(  SplusExecutionContext __context__ )
        {
            ushort GIHISTORYI = 0;
            
            
            __context__.SourceCodeLine = 360;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (DEBUG.Value == 1))  ) ) 
                {
                __context__.SourceCodeLine = 363;
                Print( "************************************************************************\r\n") ;
                __context__.SourceCodeLine = 364;
                ushort __FN_FORSTART_VAL__1 = (ushort) (0);
                ushort __FN_FOREND_VAL__1 = (ushort) (5);
                int __FN_FORSTEP_VAL__1 = (int)1; 
                // The step is positive, so the loop test reduces to 0 <= GIHISTORYI <= 5 and ends
                // once the counter reaches 6.
                for ( GIHISTORYI  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (GIHISTORYI  >= __FN_FORSTART_VAL__1) && (GIHISTORYI  <= __FN_FOREND_VAL__1) ) : ( (GIHISTORYI  <= __FN_FORSTART_VAL__1) && (GIHISTORYI  >= __FN_FOREND_VAL__1) ) ; GIHISTORYI  += (ushort)__FN_FORSTEP_VAL__1) 
                    { 
                    __context__.SourceCodeLine = 366;
                    // The index is cast to short only to feed the {0:d} format. COMMAND and
                    // DESCRIPTION are read straight from each HISTORY slot.
                    Print( "History-{0:d} cmd:{1} desc:{2}\r\n", (short)GIHISTORYI, HISTORY [ GIHISTORYI ] . COMMAND, HISTORY [ GIHISTORYI ] . DESCRIPTION ) ; 
                    __context__.SourceCodeLine = 364;
                    } 
                
                __context__.SourceCodeLine = 368;
                Print( "************************************************************************\r\n") ;
                } 
            
            
            }
            
        /// <summary>
        /// Blanks the four metadata strings, the track length and time feedback, and the
        /// now-playing art. It leaves the MEDIAINFO outputs alone; CLEARINFO handles those.
        /// CLEARALL calls it, and so does PROCESSNEWLIST when an empty NowPlaying list arrives.
        /// </summary>
        void CLEARTRANSPORT(  SplusExecutionContext __context__ )
            { 
            
            __context__.SourceCodeLine = 375;
            METADATA1__DOLLAR__  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 376;
            METADATA2__DOLLAR__  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 377;
            METADATA3__DOLLAR__  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 378;
            METADATA4__DOLLAR__  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 380;
            TRACKLEN_FB  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 381;
            TRACKTIME_FB  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 382;
            NOWPLAYING_ART__DOLLAR__  .UpdateValue ( ""  ) ; 
            
            }
            
        /// <summary>
        /// List slots are 1-based, and slot 0 is never touched. The loop runs to the larger of
        /// GIMAXLISTITEMS and GIMAXTHUMBNAILS, so both layouts are fully blanked. For example, 10
        /// list items and 12 thumbnails clears positions 1 through 12. If both limits are 0, the
        /// first test (1 &lt;= 0) fails and nothing is cleared.
        /// </summary>
        void CLEARLIST(  SplusExecutionContext __context__ )
            { 
            ushort GIPOS = 0;
            
            
            __context__.SourceCodeLine = 388;
            ushort __FN_FORSTART_VAL__1 = (ushort) (1);
            ushort __FN_FOREND_VAL__1 = (ushort) (Functions.Max( GIMAXLISTITEMS , GIMAXTHUMBNAILS ));
            int __FN_FORSTEP_VAL__1 = (int)1; 
            for ( GIPOS  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (GIPOS  >= __FN_FORSTART_VAL__1) && (GIPOS  <= __FN_FOREND_VAL__1) ) : ( (GIPOS  <= __FN_FORSTART_VAL__1) && (GIPOS  >= __FN_FOREND_VAL__1) ) ; GIPOS  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 390;
                // Each slot gets its enable flag dropped to 0 along with its art, item and subtext
                // strings, so a blanked row also reads as disabled.
                TITLE_ENABLED [ GIPOS]  .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 391;
                LISTART__DOLLAR__ [ GIPOS]  .UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 392;
                LISTITEM__DOLLAR__ [ GIPOS]  .UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 393;
                LISTSUBTEXT__DOLLAR__ [ GIPOS]  .UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 388;
                } 
            
            
            }
            
        /// <summary>
        /// Clears the list slots and then the transport fields. The two calls write separate
        /// outputs. CLEARINFO is not part of this reset and must be called on its own.
        /// </summary>
        void CLEARALL(  SplusExecutionContext __context__ )
            { 
            
            __context__.SourceCodeLine = 399;
            CLEARLIST (  __context__  ) ; 
            __context__.SourceCodeLine = 400;
            CLEARTRANSPORT (  __context__  ) ; 
            
            }
            
        /// <summary>
        /// Blanks the seven MEDIAINFO strings. No other method shown here calls it.
        /// </summary>
        void CLEARINFO(  SplusExecutionContext __context__ )
            { 
            
            __context__.SourceCodeLine = 405;
            MEDIAINFO1__DOLLAR__  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 406;
            MEDIAINFO2__DOLLAR__  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 407;
            MEDIAINFO3__DOLLAR__  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 408;
            MEDIAINFO4__DOLLAR__  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 409;
            MEDIAINFO5__DOLLAR__  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 410;
            MEDIAINFO6__DOLLAR__  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 411;
            MEDIAINFO7__DOLLAR__  .UpdateValue ( ""  ) ; 
            
            }
            
        /// <summary>
        /// Builds an art request on ART_SERVER__DOLLAR__ for a 112 by 112 png with c=2. For guid
        /// ABC at tick 5000 the tail reads
        /// /getart?guid=ABC&amp;h=112&amp;w=112&amp;c=2&amp;fmt=png&amp;ticks=5000&amp;.png. The
        /// ticks value changes from call to call as the tick count advances, and the trailing
        /// &amp;.png makes the string end in .png.
        /// </summary>
        private CrestronString GETARTURL (  SplusExecutionContext __context__, CrestronString SGUID ) 
            { 
            CrestronString SRETURN;
            // The result buffer is sized for 256 characters, which must hold the server prefix,
            // the guid and the fixed query text together.
            SRETURN  = new CrestronString( InheritedStringEncoding, 256, this );
            
            
            __context__.SourceCodeLine = 419;
            SRETURN  .UpdateValue ( ART_SERVER__DOLLAR__ + "/getart?guid=" + SGUID + "&h=112&w=112&c=2&fmt=png&ticks=" + Functions.ItoA (  (int) ( Functions.GetTicks() ) ) + "&.png"  ) ; 
            __context__.SourceCodeLine = 421;
            return ( SRETURN ) ; 
            
            }
            
        /// <summary>
        /// Find and ReverseFind are 1-based and return 0 when there is no match. A name with an @
        /// becomes the text before the first @, then " on ", then the text after the last @. For
        /// example, Music@Den gives N1 = N2 = 6 and the result Music on Den. For a@b@c, N1 is 2 and
        /// N2 is 4, so the middle part is dropped and the result is a on c. A name without @ comes
        /// back unchanged.
        /// </summary>
        private CrestronString PARSESERVERNAME (  SplusExecutionContext __context__, CrestronString SNAME ) 
            { 
            CrestronString SNEWNAME;
            ushort N1 = 0;
            ushort N2 = 0;
            
            SNEWNAME  = new CrestronString( InheritedStringEncoding, 128, this );
            
            
            __context__.SourceCodeLine = 430;
            N1 = (ushort) ( Functions.Find( "@" , SNAME ) ) ; 
            __context__.SourceCodeLine = 431;
            N2 = (ushort) ( Functions.ReverseFind( "@" , SNAME ) ) ; 
            __context__.SourceCodeLine = 433;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (N1 > 0))  ) ) 
                {
                __context__.SourceCodeLine = 434;
                // Left with N1 - 1 characters stops just before the first @.
                SNEWNAME  .UpdateValue ( Functions.Left ( SNAME ,  (int) ( (short)( N1 ) - 1 ) )  ) ; 
                __context__.SourceCodeLine = 435;
                SNEWNAME  .UpdateValue ( SNEWNAME + " on "  ) ; 
                __context__.SourceCodeLine = 436;
                // The Mid starts one past the last @ and takes the rest of the string. Its length
                // is Length - N2, so a trailing @ (for example Music@) adds nothing and yields
                // Music on.
                SNEWNAME  .UpdateValue ( SNEWNAME + Functions.Mid ( SNAME ,  (int) ( (short)( N2 ) + 1 ) ,  (int) ( (short)( Functions.Length( SNAME ) ) - (short)( N2 ) ) )  ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 438;
                SNEWNAME  .UpdateValue ( SNAME  ) ; 
                }
            
            __context__.SourceCodeLine = 439;
            __context__.SourceCodeLine = 441;
            return ( SNEWNAME ) ; 
            
            }
            
        /// <summary>
        /// Reads the number after Total= in the header. Find gives the 1-based position of the T,
        /// so the digits start at PASSPTR + 6, and at most four characters are taken before Atoi.
        /// For example, Total= at position 20 in ...Total=250 Start=1 gives Mid(26, 4) = "250 ",
        /// and Atoi returns 250.
        /// </summary>
        private ushort GETLISTITEMSCOUNT (  SplusExecutionContext __context__, CrestronString IN__DOLLAR__ ) 
            { 
            ushort PASSPTR = 0;
            CrestronString STEMP;
            STEMP  = new CrestronString( InheritedStringEncoding, 5, this );
            
            
            __context__.SourceCodeLine = 449;
            PASSPTR = (ushort) ( Functions.Find( "Total=" , IN__DOLLAR__ ) ) ; 
            __context__.SourceCodeLine = 451;
            // Both conditions must hold: the key is present, and the input is longer than PASSPTR
            // + 5, meaning at least one character follows the =. For Total=7 alone, PASSPTR is 1
            // and the length of 7 exceeds 6, so the value is read.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( Functions.BoolToInt( !(PASSPTR == 0) )) && Functions.TestForTrue ( Functions.BoolToInt( (Functions.Length( IN__DOLLAR__ ) > PASSPTR + 5) ) )))  ) ) 
                {
                __context__.SourceCodeLine = 453;
                STEMP  .UpdateValue ( Functions.Mid ( IN__DOLLAR__ ,  (int) ( (short)( PASSPTR ) + 6 ) ,  (int) ( 4 ) )  ) ; 
                __context__.SourceCodeLine = 454;
                return (ushort)( Functions.Atoi( STEMP ) ) ;
                }
            
            else 
                {
                __context__.SourceCodeLine = 458;
                // A missing key returns 0, which callers cannot tell apart from a real zero count.
                // PROCESSNEWLIST treats both as an empty list.
                return (ushort)( 0 ) ;
                }
            
            
            }
            
        /// <summary>
        /// Same parse as GETLISTITEMSCOUNT but keyed on Start=. It reads up to four characters
        /// after the = and returns 0 when the key is absent or has nothing after it.
        /// </summary>
        private ushort GETLISTSTART (  SplusExecutionContext __context__, CrestronString IN__DOLLAR__ ) 
            { 
            ushort PASSPTR = 0;
            CrestronString STEMP;
            STEMP  = new CrestronString( InheritedStringEncoding, 5, this );
            
            
            __context__.SourceCodeLine = 468;
            PASSPTR = (ushort) ( Functions.Find( "Start=" , IN__DOLLAR__ ) ) ; 
            __context__.SourceCodeLine = 470;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( Functions.BoolToInt( !(PASSPTR == 0) )) && Functions.TestForTrue ( Functions.BoolToInt( (Functions.Length( IN__DOLLAR__ ) > PASSPTR + 5) ) )))  ) ) 
                {
                __context__.SourceCodeLine = 472;
                STEMP  .UpdateValue ( Functions.Mid ( IN__DOLLAR__ ,  (int) ( (short)( PASSPTR ) + 6 ) ,  (int) ( 4 ) )  ) ; 
                __context__.SourceCodeLine = 473;
                return (ushort)( Functions.Atoi( STEMP ) ) ;
                }
            
            else 
                {
                __context__.SourceCodeLine = 477;
                return (ushort)( 0 ) ;
                }
            
            
            }
            
        /// <summary>
        /// Same guard as the other two helpers, but it reads exactly one character after Alpha=. So
        /// Alpha=1 returns 1, and only a single digit is ever read.
        /// </summary>
        private ushort GETALPHAENABLE (  SplusExecutionContext __context__, CrestronString IN__DOLLAR__ ) 
            { 
            ushort PASSPTR = 0;
            CrestronString STEMP;
            STEMP  = new CrestronString( InheritedStringEncoding, 5, this );
            
            
            __context__.SourceCodeLine = 487;
            PASSPTR = (ushort) ( Functions.Find( "Alpha=" , IN__DOLLAR__ ) ) ; 
            __context__.SourceCodeLine = 489;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( Functions.BoolToInt( !(PASSPTR == 0) )) && Functions.TestForTrue ( Functions.BoolToInt( (Functions.Length( IN__DOLLAR__ ) > PASSPTR + 5) ) )))  ) ) 
                {
                __context__.SourceCodeLine = 492;
                STEMP  .UpdateValue ( Functions.Mid ( IN__DOLLAR__ ,  (int) ( (short)( PASSPTR ) + 6 ) ,  (int) ( ((int)1) ) )  ) ; 
                __context__.SourceCodeLine = 493;
                return (ushort)( Functions.Atoi( STEMP ) ) ;
                }
            
            else 
                {
                __context__.SourceCodeLine = 497;
                return (ushort)( 0 ) ;
                }
            
            
            }
            
        /// <summary>
        /// Page codes map as follows: 0 home, 1 thumbnails, 2 details, 3 list, 4 now playing, 5
        /// movie. Any other value pulses nothing. The 10-unit pulse fires only when the page
        /// differs from GICURRENTPAGE, so asking for the current page again sends no pulse.
        /// </summary>
        void PAGEFLIP (  SplusExecutionContext __context__, ushort PAGE )
            { 
            
            __context__.SourceCodeLine = 504;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( !(GICURRENTPAGE == PAGE) ))  ) ) 
                {
                __context__.SourceCodeLine = 506;
                switch ((int)((PAGE)))
                    { 
                    case (int)( 1 ) :
                    
                        {
                        __context__.SourceCodeLine = 508;
                        Functions.Pulse ( 10, PAGE_THUMBNAILS_FB ) ; 
                        break ; 
                        }
                    
                    case (int)( 3 ) :
                    
                        {
                        __context__.SourceCodeLine = 509;
                        Functions.Pulse ( 10, PAGE_LIST_FB ) ; 
                        break ; 
                        }
                    
                    case (int)( 0 ) :
                    
                        {
                        __context__.SourceCodeLine = 510;
                        Functions.Pulse ( 10, PAGE_HOME_FB ) ; 
                        break ; 
                        }
                    
                    case (int)( 2 ) :
                    
                        {
                        __context__.SourceCodeLine = 511;
                        Functions.Pulse ( 10, PAGE_DETAILS_FB ) ; 
                        break ; 
                        }
                    
                    case (int)( 4 ) :
                    
                        {
                        __context__.SourceCodeLine = 512;
                        Functions.Pulse ( 10, PAGE_NOWPLAYING_FB ) ; 
                        break ; 
                        }
                    
                    case (int)( 5 ) :
                    
                        {
                        __context__.SourceCodeLine = 513;
                        Functions.Pulse ( 10, PAGE_MOVIE_FB ) ; 
                        break ; 
                        }
                    
                    } 
                
                }
            
            // GICURRENTPAGE is stored and GETCONTEXTBUTTONSTATES runs on every call, including
            // unchanged or unmapped pages, so the context buttons are refreshed each time.
            __context__.SourceCodeLine = 517;
            GICURRENTPAGE = (ushort) ( PAGE ) ; 
            __context__.SourceCodeLine = 519;
            GETCONTEXTBUTTONSTATES (  __context__  ) ; 
            
            }
            
        /// <summary>
        /// Handles one list header. It extracts the browse type and caption, stores the count,
        /// start and alpha flag, then chooses page, paging size, art and search mode from the
        /// browse type. Last it fills LIST_POSITION, SCROLLBAR_FB, CAPTION and GIBUTTONSTATE.
        /// </summary>
        void PROCESSNEWLIST (  SplusExecutionContext __context__, CrestronString IN__DOLLAR__ )
            { 
            CrestronString STEMPLIST;
            ushort LISTEND = 0;
            ushort N2 = 0;
            ushort N3 = 0;
            
            STEMPLIST  = new CrestronString( InheritedStringEncoding, 128, this );
            
            
            __context__.SourceCodeLine = 533;
            // Skips the first five characters of the header and keeps at most 128 after them,
            // which bounds the search for Total that follows.
            STEMPLIST  .UpdateValue ( Functions.Mid ( IN__DOLLAR__ ,  (int) ( 6 ) ,  (int) ( 128 ) )  ) ; 
            __context__.SourceCodeLine = 534;
            // Keeps everything before the single character that precedes Total. For example,
            // Albums Total=40 finds Total at 8, Left(6) gives Albums, and that exact text drives
            // the branch choice below.
            GSBROWSE  .UpdateValue ( Functions.Left ( STEMPLIST ,  (int) ( (short)( Functions.Find( "Total" , STEMPLIST ) ) - 2 ) )  ) ; 
            __context__.SourceCodeLine = 537;
            // N3 is the first double quote found from the Caption= position onward. After N2 moves
            // past the eight characters of Caption=, the caption runs from there up to, but
            // excluding, that quote. For example, Caption=Rock" at 30 has its quote at 42, so N2
            // becomes 38 and Mid(38, 4) gives Rock.
            N2 = (ushort) ( Functions.Find( "Caption=" , IN__DOLLAR__ ) ) ; 
            __context__.SourceCodeLine = 538;
            N3 = (ushort) ( Functions.Find( Functions.Chr( 34 ) , IN__DOLLAR__ , N2 ) ) ; 
            __context__.SourceCodeLine = 540;
            // Without Caption=, GSFILTERSDESC is not touched here and keeps whatever it held
            // before this call.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (N2 > 0))  ) ) 
                {
                __context__.SourceCodeLine = 542;
                N2 += (ushort) ( 8 ) ; 
                __context__.SourceCodeLine = 543;
                GSFILTERSDESC  .UpdateValue ( Functions.Mid ( IN__DOLLAR__ ,  (int) ( N2 ) ,  (int) ( (short)( N3 ) - (short)( N2 ) ) )  ) ; 
                }
            
            __context__.SourceCodeLine = 547;
            // The count is stored before the page-size choice because the MovieChapters branch
            // tests GILISTCOUNT. The fetching flag is set and the index reset to 0, and neither is
            // read again in this method.
            GILISTCOUNT = (ushort) ( GETLISTITEMSCOUNT( __context__ , IN__DOLLAR__ ) ) ; 
            __context__.SourceCodeLine = 548;
            GBFETCHINGLIST = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 549;
            GILISTINDEX = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 552;
            GILISTSTARTPOS = (ushort) ( GETLISTSTART( __context__ , IN__DOLLAR__ ) ) ; 
            __context__.SourceCodeLine = 556;
            ALPHA_ENABLED_FB.Value = (ushort) ( GETALPHAENABLE( __context__ , IN__DOLLAR__ ) ) ; 
            __context__.SourceCodeLine = 560;
            // Each branch compares 1 with the 0 or 1 result of an exact string test, so the first
            // matching browse type wins and anything unmatched takes the final else. Thumbnail
            // types use page 1 with GIMAXTHUMBNAILS paging and art. Titles, MoviePeople and the
            // default use list page 3 with GIMAXLISTITEMS and no art. In every branch, PAGEFLIP
            // runs before GIPAGINGVALUE, GIBROWSINGART, GISEARCH and GIBUTTONSTATE are updated, so
            // GETCONTEXTBUTTONSTATES sees the previous list's values in those fields.
            int __SPLS_TMPVAR__SWTCH__1__ = ((int)1);
            
            if ( Functions.TestForTrue  ( ( __SPLS_TMPVAR__SWTCH__1__ == Functions.BoolToInt( GSBROWSE == "Albums" ) ))  ) 
                { 
                __context__.SourceCodeLine = 563;
                PAGEFLIP (  __context__ , (ushort)( 1 )) ; 
                __context__.SourceCodeLine = 563;
                GIPAGINGVALUE = (ushort) ( GIMAXTHUMBNAILS ) ; 
                __context__.SourceCodeLine = 563;
                GIBROWSINGART = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 563;
                GISEARCH = (ushort) ( 1 ) ; 
                }
            
            else if ( Functions.TestForTrue  ( ( __SPLS_TMPVAR__SWTCH__1__ == Functions.BoolToInt( GSBROWSE == "Artists" ) ))  ) 
                { 
                __context__.SourceCodeLine = 564;
                PAGEFLIP (  __context__ , (ushort)( 1 )) ; 
                __context__.SourceCodeLine = 564;
                GIPAGINGVALUE = (ushort) ( GIMAXTHUMBNAILS ) ; 
                __context__.SourceCodeLine = 564;
                GIBROWSINGART = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 564;
                GISEARCH = (ushort) ( 1 ) ; 
                }
            
            else if ( Functions.TestForTrue  ( ( __SPLS_TMPVAR__SWTCH__1__ == Functions.BoolToInt( GSBROWSE == "Genres" ) ))  ) 
                { 
                __context__.SourceCodeLine = 565;
                PAGEFLIP (  __context__ , (ushort)( 1 )) ; 
                __context__.SourceCodeLine = 565;
                GIPAGINGVALUE = (ushort) ( GIMAXTHUMBNAILS ) ; 
                __context__.SourceCodeLine = 565;
                GIBROWSINGART = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 565;
                GISEARCH = (ushort) ( 0 ) ; 
                }
            
            else if ( Functions.TestForTrue  ( ( __SPLS_TMPVAR__SWTCH__1__ == Functions.BoolToInt( GSBROWSE == "MovieTitles" ) ))  ) 
                { 
                __context__.SourceCodeLine = 566;
                PAGEFLIP (  __context__ , (ushort)( 1 )) ; 
                __context__.SourceCodeLine = 566;
                GIPAGINGVALUE = (ushort) ( GIMAXTHUMBNAILS ) ; 
                __context__.SourceCodeLine = 566;
                GIBROWSINGART = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 566;
                GISEARCH = (ushort) ( 1 ) ; 
                }
            
            else if ( Functions.TestForTrue  ( ( __SPLS_TMPVAR__SWTCH__1__ == Functions.BoolToInt( GSBROWSE == "Pictures" ) ))  ) 
                { 
                __context__.SourceCodeLine = 567;
                PAGEFLIP (  __context__ , (ushort)( 1 )) ; 
                __context__.SourceCodeLine = 567;
                GIPAGINGVALUE = (ushort) ( GIMAXTHUMBNAILS ) ; 
                __context__.SourceCodeLine = 567;
                GIBROWSINGART = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 567;
                GISEARCH = (ushort) ( 0 ) ; 
                }
            
            else if ( Functions.TestForTrue  ( ( __SPLS_TMPVAR__SWTCH__1__ == Functions.BoolToInt( GSBROWSE == "Videos" ) ))  ) 
                { 
                __context__.SourceCodeLine = 568;
                PAGEFLIP (  __context__ , (ushort)( 1 )) ; 
                __context__.SourceCodeLine = 568;
                GIPAGINGVALUE = (ushort) ( GIMAXTHUMBNAILS ) ; 
                __context__.SourceCodeLine = 568;
                GIBROWSINGART = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 568;
                GISEARCH = (ushort) ( 0 ) ; 
                }
            
            else if ( Functions.TestForTrue  ( ( __SPLS_TMPVAR__SWTCH__1__ == Functions.BoolToInt( GSBROWSE == "DVRTitles" ) ))  ) 
                { 
                __context__.SourceCodeLine = 569;
                PAGEFLIP (  __context__ , (ushort)( 1 )) ; 
                __context__.SourceCodeLine = 569;
                GIPAGINGVALUE = (ushort) ( GIMAXTHUMBNAILS ) ; 
                __context__.SourceCodeLine = 569;
                GIBROWSINGART = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 569;
                GISEARCH = (ushort) ( 1 ) ; 
                }
            
            else if ( Functions.TestForTrue  ( ( __SPLS_TMPVAR__SWTCH__1__ == Functions.BoolToInt( GSBROWSE == "RadioStations" ) ))  ) 
                { 
                __context__.SourceCodeLine = 570;
                PAGEFLIP (  __context__ , (ushort)( 1 )) ; 
                __context__.SourceCodeLine = 570;
                GIPAGINGVALUE = (ushort) ( GIMAXTHUMBNAILS ) ; 
                __context__.SourceCodeLine = 570;
                GIBROWSINGART = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 570;
                GISEARCH = (ushort) ( 1 ) ; 
                }
            
            else if ( Functions.TestForTrue  ( ( __SPLS_TMPVAR__SWTCH__1__ == Functions.BoolToInt( GSBROWSE == "Favorites" ) ))  ) 
                { 
                __context__.SourceCodeLine = 571;
                PAGEFLIP (  __context__ , (ushort)( 1 )) ; 
                __context__.SourceCodeLine = 571;
                GIPAGINGVALUE = (ushort) ( GIMAXTHUMBNAILS ) ; 
                __context__.SourceCodeLine = 571;
                GIBROWSINGART = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 571;
                GISEARCH = (ushort) ( 0 ) ; 
                }
            
            else if ( Functions.TestForTrue  ( ( __SPLS_TMPVAR__SWTCH__1__ == Functions.BoolToInt( GSBROWSE == "Titles" ) ))  ) 
                { 
                __context__.SourceCodeLine = 572;
                PAGEFLIP (  __context__ , (ushort)( 3 )) ; 
                __context__.SourceCodeLine = 572;
                GIPAGINGVALUE = (ushort) ( GIMAXLISTITEMS ) ; 
                __context__.SourceCodeLine = 572;
                GIBROWSINGART = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 572;
                GISEARCH = (ushort) ( 0 ) ; 
                }
            
            else if ( Functions.TestForTrue  ( ( __SPLS_TMPVAR__SWTCH__1__ == Functions.BoolToInt( GSBROWSE == "MovieChapters" ) ))  ) 
                { 
                __context__.SourceCodeLine = 575;
                // Unlike the other branches, this one writes SEARCH_ENABLED_FB directly. It also
                // picks a sub-page: the chapters page with chapters enabled when the count is
                // above 0, otherwise the synopsis page with chapters disabled.
                PAGEFLIP (  __context__ , (ushort)( 5 )) ; 
                __context__.SourceCodeLine = 576;
                GIPAGINGVALUE = (ushort) ( GIMAXLISTITEMS ) ; 
                __context__.SourceCodeLine = 577;
                GIBROWSINGART = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 578;
                SEARCH_ENABLED_FB.Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 579;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (GILISTCOUNT > 0))  ) ) 
                    {
                    __context__.SourceCodeLine = 581;
                    Functions.Pulse ( 10, PAGE_CHAPTERS_FB ) ; 
                    __context__.SourceCodeLine = 582;
                    CHAPTERS_ENABLED_FB.Value = (ushort) ( 1 ) ; 
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 586;
                    Functions.Pulse ( 10, PAGE_SYNOPSIS_FB ) ; 
                    __context__.SourceCodeLine = 587;
                    CHAPTERS_ENABLED_FB.Value = (ushort) ( 0 ) ; 
                    }
                
                __context__.SourceCodeLine = 590;
                GISEARCH = (ushort) ( 0 ) ; 
                }
            
            else if ( Functions.TestForTrue  ( ( __SPLS_TMPVAR__SWTCH__1__ == Functions.BoolToInt( GSBROWSE == "MoviePeople" ) ))  ) 
                { 
                __context__.SourceCodeLine = 592;
                PAGEFLIP (  __context__ , (ushort)( 3 )) ; 
                __context__.SourceCodeLine = 592;
                GIPAGINGVALUE = (ushort) ( GIMAXLISTITEMS ) ; 
                __context__.SourceCodeLine = 592;
                GIBROWSINGART = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 592;
                GISEARCH = (ushort) ( 1 ) ; 
                }
            
            else 
                { 
                __context__.SourceCodeLine = 594;
                PAGEFLIP (  __context__ , (ushort)( 3 )) ; 
                __context__.SourceCodeLine = 594;
                GIPAGINGVALUE = (ushort) ( GIMAXLISTITEMS ) ; 
                __context__.SourceCodeLine = 594;
                GIBROWSINGART = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 594;
                GISEARCH = (ushort) ( 0 ) ; 
                }
            
            
            __context__.SourceCodeLine = 598;
            // An empty caption falls back to the browse type, so after this line GSFILTERSDESC is
            // empty only if GSBROWSE is.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( GSFILTERSDESC == "" ))  ) ) 
                {
                __context__.SourceCodeLine = 598;
                GSFILTERSDESC  .UpdateValue ( GSBROWSE  ) ; 
                }
            
            __context__.SourceCodeLine = 602;
            // The last shown item is start + page size - 1, clamped to the total. For example,
            // start 21, paging 10 and total 25 gives 30, clamped to 25, so the text reads 21-25 of
            // 25. If start and page size are both 0, the ushort result wraps to 65535 and the
            // clamp brings it back to the total.
            LISTEND = (ushort) ( (GILISTSTARTPOS + GIPAGINGVALUE) - 1 ) ; 
            __context__.SourceCodeLine = 603;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( LISTEND > GILISTCOUNT ))  ) ) 
                {
                __context__.SourceCodeLine = 603;
                LISTEND = (ushort) ( GILISTCOUNT ) ; 
                }
            
            __context__.SourceCodeLine = 606;
            LIST_POSITION  .UpdateValue ( Functions.ItoA (  (int) ( GILISTSTARTPOS ) ) + "-" + Functions.ItoA (  (int) ( LISTEND ) ) + " of " + Functions.ItoA (  (int) ( GILISTCOUNT ) )  ) ; 
            __context__.SourceCodeLine = 607;
            // A zero count shows No Items Found. and blanks the position text just written, and it
            // puts the scrollbar at 65535, the top position. GIBUTTONSTATE is not changed on this
            // path. Because the count is 0 here, the division in the else branch never sees a zero
            // divisor.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( GILISTCOUNT == 0 ))  ) ) 
                { 
                __context__.SourceCodeLine = 609;
                CAPTION  .UpdateValue ( "No Items Found."  ) ; 
                __context__.SourceCodeLine = 610;
                LIST_POSITION  .UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 611;
                SCROLLBAR_FB.Value = (ushort) ( 65535 ) ; 
                __context__.SourceCodeLine = 625;
                // An empty now-playing queue also blanks the transport fields.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( GSBROWSE == "NowPlaying" ))  ) ) 
                    {
                    __context__.SourceCodeLine = 625;
                    CLEARTRANSPORT (  __context__  ) ; 
                    }
                
                __context__.SourceCodeLine = 612;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( GSBROWSE == "MovieChapters" ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 614;
                    // The MovieChapters branch has already set GICURRENTPAGE to 5, so this second
                    // call normally sends no pulse and only re-runs GETCONTEXTBUTTONSTATES.
                    PAGEFLIP (  __context__ , (ushort)( 5 )) ; 
                    return;
                    } 
                
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 619;
                // Division happens before multiplication in integer arithmetic. Example: total
                // 100, start 1 puts the scrollbar at the top (65535); start 11 gives 65535 / 100 =
                // 655 times 10, so the scrollbar is 58985. A later start moves it further down.
                SCROLLBAR_FB.Value = (ushort) ( 65535 - 65535 / GILISTCOUNT * (GILISTSTARTPOS - 1) ) ; 
                __context__.SourceCodeLine = 622;
                // A NowPlaying list replaces any parsed caption with its own and sets button state
                // 2, skipping the prefix checks below.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( GSBROWSE == "NowPlaying" ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 623;
                    GSFILTERSDESC  .UpdateValue ( "Now Playing List"  ) ; 
                    __context__.SourceCodeLine = 624;
                    GIBUTTONSTATE = (ushort) ( 2 ) ; 
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 628;
                    // Prefix matches: "Instance..." lists media sources, "DVRTitles..." sets
                    // button state 4, and any "Movie..." type sets state 3 with a "Movies"
                    // caption. Everything else uses state 1.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.Left( GSBROWSE ,  (int) ( 8 ) ) == "Instance" ))  ) ) 
                        { 
                        // The Instance path rewrites the caption but leaves GIBUTTONSTATE at its
                        // previous value.
                        __context__.SourceCodeLine = 630;
                        GSFILTERSDESC  .UpdateValue ( "Available Media Sources"  ) ; 
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 633;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.Left( GSBROWSE ,  (int) ( 9 ) ) == "DVRTitles" ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 635;
                            GIBUTTONSTATE = (ushort) ( 4 ) ; 
                            } 
                        
                        else 
                            {
                            __context__.SourceCodeLine = 638;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.Left( GSBROWSE ,  (int) ( 5 ) ) == "Movie" ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 640;
                                GIBUTTONSTATE = (ushort) ( 3 ) ; 
                                __context__.SourceCodeLine = 641;
                                GSFILTERSDESC  .UpdateValue ( "Movies"  ) ; 
                                } 
                            
                            else 
                                { 
                                __context__.SourceCodeLine = 646;
                                GIBUTTONSTATE = (ushort) ( 1 ) ; 
                                } 
                            
                            }
                        
                        }
                    
                    }
                
                __context__.SourceCodeLine = 649;
                // Given the fallback above, this is skipped only when both the parsed caption and
                // the browse type are empty, and CAPTION then keeps its old text.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( GSFILTERSDESC != "" ))  ) ) 
                    {
                    __context__.SourceCodeLine = 649;
                    CAPTION  .UpdateValue ( GSFILTERSDESC  ) ; 
                    }
                
                __context__.SourceCodeLine = 650;
                // The debug line prints the final caption chosen on the non-empty path, after any
                // overrides for NowPlaying, Instance or Movie types.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (DEBUG.Value == 1))  ) ) 
                    {
                    __context__.SourceCodeLine = 650;
                    Print( "Filter Description: {0}\r\n", GSFILTERSDESC ) ;
                    }
                
                } 
            
            
            }
            
        
    }
}
