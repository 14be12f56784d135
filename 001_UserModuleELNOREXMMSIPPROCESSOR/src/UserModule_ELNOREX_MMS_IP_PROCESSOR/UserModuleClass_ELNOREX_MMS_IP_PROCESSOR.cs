/*
 * Builds the four context-button captions for a media-browsing control module and drives them onto
 * its string outputs. The module's signals are numbered by the index constants, bound to typed
 * input and output fields, and backed by module-wide state in the GI, GB, GS and SUPPORTS fields.
 * GETCONTEXTBUTTONSTATES reads the current page, the browse mode, the list count, the search flag
 * and the last play-state output value. It writes each caption into a GSCONTEXT field first and
 * then copies all four fields to CONTEXT_BUTTON_1 through CONTEXT_BUTTON_4. The captions are
 * therefore published together, after all four have been decided.
 */
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;

namespace UserModule_ELNOREX_MMS_IP_PROCESSOR
{
    public partial class UserModuleClass_ELNOREX_MMS_IP_PROCESSOR : SplusObject
    {
        /// <summary>
        /// Digital input indices run without gaps from 0 to 21. DIALOG_BUTTON, further down,
        /// continues the same numbering at 22, so a new single digital input must not take an index
        /// already used by an array.
        /// </summary>
        private const uint PREVPAGE__DigitalInput__ = 0;
        private const uint NEXTPAGE__DigitalInput__ = 1;
        private const uint HOME__DigitalInput__ = 2;
        private const uint END__DigitalInput__ = 3;
        private const uint CONNECT__DigitalInput__ = 4;
        private const uint EVENTS_ENABLED__DigitalInput__ = 5;
        private const uint GO_BACK__DigitalInput__ = 6;
        private const uint LIST_ADDTOQUEUE__DigitalInput__ = 7;
        private const uint LIST_PLAYNOW__DigitalInput__ = 8;
        private const uint THUMBSUP__DigitalInput__ = 9;
        private const uint THUMBSDOWN__DigitalInput__ = 10;
        private const uint DEBUG__DigitalInput__ = 11;
        private const uint SETOSD__DigitalInput__ = 12;
        private const uint CONTEXTBUTTON1__DigitalInput__ = 13;
        private const uint CONTEXTBUTTON2__DigitalInput__ = 14;
        private const uint CONTEXTBUTTON3__DigitalInput__ = 15;
        private const uint CONTEXTBUTTON4__DigitalInput__ = 16;
        private const uint ACTIONS__DigitalInput__ = 17;
        private const uint SAVEPLAYLIST__DigitalInput__ = 18;
        private const uint SEARCH__DigitalInput__ = 19;
        private const uint CLEARQUEUE__DigitalInput__ = 20;
        private const uint ZONES__DigitalInput__ = 21;
        /// <summary>
        /// Analog inputs and string inputs share one index space: analog signals hold 0 to 7,
        /// string and buffer inputs hold 8 to 11, and the ART_ERROR analog array starts after them
        /// at 12.
        /// </summary>
        private const uint LISTITEMSCOUNT__AnalogSerialInput__ = 0;
        private const uint THUMBNAILSCOUNT__AnalogSerialInput__ = 1;
        private const uint FROM_IP_CLIENT_STATUS__AnalogSerialInput__ = 2;
        private const uint SCROLLBAR_POSITION__AnalogSerialInput__ = 3;
        private const uint PAGE_FB__AnalogSerialInput__ = 4;
        private const uint DIRECT_VOLUME__AnalogSerialInput__ = 5;
        private const uint NOWPLAYING_ART_HEIGHT__AnalogSerialInput__ = 6;
        private const uint NOWPLAYING_ART_WIDTH__AnalogSerialInput__ = 7;
        /// <summary>
        /// The DOLLAR suffix marks serial (string) signals. Their indices continue right after the
        /// last analog input rather than starting again at 0.
        /// </summary>
        private const uint COMMAND__DOLLAR____AnalogSerialInput__ = 8;
        private const uint ART_SERVER__DOLLAR____AnalogSerialInput__ = 9;
        private const uint INSTANCE__DOLLAR____AnalogSerialInput__ = 10;
        private const uint IP_RX__DOLLAR____AnalogSerialInput__ = 11;
        /// <summary>
        /// ART_ERROR is the first index of an analog input array, so it is placed after all the
        /// single analog and serial inputs.
        /// </summary>
        private const uint ART_ERROR__AnalogSerialInput__ = 12;
        /// <summary>
        /// These are the starting indices of the digital input arrays. The gaps between them are 3
        /// (22 to 25), 10 (25 to 35) and 10 (35 to 45), so each array may use only that many
        /// consecutive indices before it runs into the next one.
        /// </summary>
        private const uint DIALOG_BUTTON__DigitalInput__ = 22;
        private const uint TITLE_SELECT__DigitalInput__ = 25;
        private const uint TITLE_ADDTOPLAYLIST__DigitalInput__ = 35;
        private const uint TITLE_PLAYNOW__DigitalInput__ = 45;
        /// <summary>
        /// Digital output indices 0 to 14 form their own numbering, separate from the analog and
        /// serial outputs that follow.
        /// </summary>
        private const uint TO_IP_CONNECT__DigitalOutput__ = 0;
        private const uint PAGE_HOME_FB__DigitalOutput__ = 1;
        private const uint PAGE_DETAILS_FB__DigitalOutput__ = 2;
        private const uint PAGE_NOWPLAYING_FB__DigitalOutput__ = 3;
        private const uint PAGE_THUMBNAILS_FB__DigitalOutput__ = 4;
        private const uint PAGE_LIST_FB__DigitalOutput__ = 5;
        private const uint PAGE_MOVIE_FB__DigitalOutput__ = 6;
        private const uint PAGE_MESSAGE_FB__DigitalOutput__ = 7;
        private const uint PAGE_SYNOPSIS_FB__DigitalOutput__ = 8;
        private const uint PAGE_CHAPTERS_FB__DigitalOutput__ = 9;
        private const uint PAGE_KB_FB__DigitalOutput__ = 10;
        private const uint REFRESH__DigitalOutput__ = 11;
        private const uint SEARCH_ENABLED_FB__DigitalOutput__ = 12;
        private const uint DIALOG_ENABLED_FB__DigitalOutput__ = 13;
        private const uint ALPHA_ENABLED_FB__DigitalOutput__ = 14;
        /// <summary>
        /// Analog outputs take 0 to 21 in the shared analog and serial output space, and the string
        /// outputs continue from 22.
        /// </summary>
        private const uint ACTIONS_ENABLED_FB__AnalogSerialOutput__ = 0;
        private const uint THUMBSUP_ENABLED_FB__AnalogSerialOutput__ = 1;
        private const uint THUMBSDOWN_ENABLED_FB__AnalogSerialOutput__ = 2;
        private const uint CHAPTERS_ENABLED_FB__AnalogSerialOutput__ = 3;
        private const uint DIALOG_BUTTONS__AnalogSerialOutput__ = 4;
        private const uint SHUFFLE_FB__AnalogSerialOutput__ = 5;
        private const uint REPEAT_FB__AnalogSerialOutput__ = 6;
        private const uint SCROLLBAR_FB__AnalogSerialOutput__ = 7;
        private const uint RECORD_FB__AnalogSerialOutput__ = 8;
        private const uint BACK_ENABLE__AnalogSerialOutput__ = 9;
        private const uint PREV_ENABLE__AnalogSerialOutput__ = 10;
        private const uint NEXT_ENABLE__AnalogSerialOutput__ = 11;
        private const uint SCROLL_ENABLE__AnalogSerialOutput__ = 12;
        private const uint CURRENT_MEDIA_TYPE__AnalogSerialOutput__ = 13;
        private const uint CURRENT_TRACK_PROGRESS__AnalogSerialOutput__ = 14;
        private const uint CURRENT_PLAY_STATE__AnalogSerialOutput__ = 15;
        private const uint VOLUME_FB__AnalogSerialOutput__ = 16;
        private const uint MUTE_FB__AnalogSerialOutput__ = 17;
        private const uint BROWSE_ART_FORMAT__AnalogSerialOutput__ = 18;
        private const uint CONFIGURAITON_FB__AnalogSerialOutput__ = 19;
        private const uint BUTTON_STATE__AnalogSerialOutput__ = 20;
        private const uint ALPHA_VAL_INIT__AnalogSerialOutput__ = 21;
        /// <summary>
        /// String outputs run from 22 to 55. CONFIGURAITON_FB is spelled the same way in both its
        /// constant and its field, so any rename has to change both together.
        /// </summary>
        private const uint IP_TX__DOLLAR____AnalogSerialOutput__ = 22;
        private const uint CAPTION__AnalogSerialOutput__ = 23;
        private const uint IP_STATUS__AnalogSerialOutput__ = 24;
        private const uint LIST_POSITION__AnalogSerialOutput__ = 25;
        private const uint METADATA1__DOLLAR____AnalogSerialOutput__ = 26;
        private const uint METADATA2__DOLLAR____AnalogSerialOutput__ = 27;
        private const uint METADATA3__DOLLAR____AnalogSerialOutput__ = 28;
        private const uint METADATA4__DOLLAR____AnalogSerialOutput__ = 29;
        private const uint METALABEL1__DOLLAR____AnalogSerialOutput__ = 30;
        private const uint METALABEL2__DOLLAR____AnalogSerialOutput__ = 31;
        private const uint METALABEL3__DOLLAR____AnalogSerialOutput__ = 32;
        private const uint METALABEL4__DOLLAR____AnalogSerialOutput__ = 33;
        private const uint TRACKLEN_FB__AnalogSerialOutput__ = 34;
        private const uint TRACKTIME_FB__AnalogSerialOutput__ = 35;
        private const uint NOWPLAYING_ART__DOLLAR____AnalogSerialOutput__ = 36;
        private const uint NOWPLAYING_ART_SMALL__DOLLAR____AnalogSerialOutput__ = 37;
        private const uint NOWPLAYING_THUMB__DOLLAR____AnalogSerialOutput__ = 38;
        private const uint NOWPLAYING_THUMB_FULL__DOLLAR____AnalogSerialOutput__ = 39;
        private const uint BROWSE_ART__DOLLAR____AnalogSerialOutput__ = 40;
        private const uint PLAYING_TRACK_NUMBER__AnalogSerialOutput__ = 41;
        private const uint MEDIAINFO1__DOLLAR____AnalogSerialOutput__ = 42;
        private const uint MEDIAINFO2__DOLLAR____AnalogSerialOutput__ = 43;
        private const uint MEDIAINFO3__DOLLAR____AnalogSerialOutput__ = 44;
        private const uint MEDIAINFO4__DOLLAR____AnalogSerialOutput__ = 45;
        private const uint MEDIAINFO5__DOLLAR____AnalogSerialOutput__ = 46;
        private const uint MEDIAINFO6__DOLLAR____AnalogSerialOutput__ = 47;
        private const uint MEDIAINFO7__DOLLAR____AnalogSerialOutput__ = 48;
        private const uint MESSAGECAPTION__DOLLAR____AnalogSerialOutput__ = 49;
        private const uint MESSAGETEXT__DOLLAR____AnalogSerialOutput__ = 50;
        private const uint MESSAGEVALUE__DOLLAR____AnalogSerialOutput__ = 51;
        private const uint CONTEXT_BUTTON_1__DOLLAR____AnalogSerialOutput__ = 52;
        private const uint CONTEXT_BUTTON_2__DOLLAR____AnalogSerialOutput__ = 53;
        private const uint CONTEXT_BUTTON_3__DOLLAR____AnalogSerialOutput__ = 54;
        private const uint CONTEXT_BUTTON_4__DOLLAR____AnalogSerialOutput__ = 55;
        /// <summary>
        /// These are the starting indices of the output arrays. The gaps are 10 (56 to 66), 3 (66
        /// to 69), 10 (69 to 79) and 10 (79 to 89), which bounds how many elements each array can
        /// occupy.
        /// </summary>
        private const uint TITLE_ENABLED__AnalogSerialOutput__ = 56;
        private const uint BUTTONTEXT__AnalogSerialOutput__ = 66;
        private const uint LISTITEM__DOLLAR____AnalogSerialOutput__ = 69;
        private const uint LISTSUBTEXT__DOLLAR____AnalogSerialOutput__ = 79;
        private const uint LISTART__DOLLAR____AnalogSerialOutput__ = 89;

        /// <summary>
        /// Each field below stands for the signal whose index constant carries the same name. A
        /// value read from one of these fields is the signal state at the moment it is read.
        /// </summary>
        private DigitalInput PREVPAGE;
        private DigitalInput NEXTPAGE;
        private DigitalInput HOME;
        private DigitalInput END;
        private DigitalInput CONNECT;
        private DigitalInput EVENTS_ENABLED;
        private DigitalInput GO_BACK;
        private DigitalInput LIST_ADDTOQUEUE;
        private DigitalInput LIST_PLAYNOW;
        private DigitalInput THUMBSUP;
        private DigitalInput THUMBSDOWN;
        private DigitalInput DEBUG;
        private DigitalInput SETOSD;
        private DigitalInput CONTEXTBUTTON1;
        private DigitalInput CONTEXTBUTTON2;
        private DigitalInput CONTEXTBUTTON3;
        private DigitalInput CONTEXTBUTTON4;
        private DigitalInput ACTIONS;
        private DigitalInput SAVEPLAYLIST;
        private DigitalInput SEARCH;
        private DigitalInput CLEARQUEUE;
        private DigitalInput ZONES;
        private AnalogInput LISTITEMSCOUNT;
        private AnalogInput THUMBNAILSCOUNT;
        private AnalogInput FROM_IP_CLIENT_STATUS;
        private AnalogInput SCROLLBAR_POSITION;
        private AnalogInput PAGE_FB;
        private AnalogInput DIRECT_VOLUME;
        private AnalogInput NOWPLAYING_ART_HEIGHT;
        private AnalogInput NOWPLAYING_ART_WIDTH;
        private StringInput COMMAND__DOLLAR__;
        private StringInput ART_SERVER__DOLLAR__;
        private StringInput INSTANCE__DOLLAR__;
        /// <summary>
        /// The received IP data arrives through a BufferInput, whereas the other serial inputs
        /// above use StringInput.
        /// </summary>
        private BufferInput IP_RX__DOLLAR__;
        /// <summary>
        /// Array-typed inputs group the repeated signals whose base indices are declared above,
        /// such as dialog buttons and per-title select, add and play-now lines.
        /// </summary>
        private InOutArray<AnalogInput> ART_ERROR;
        private InOutArray<DigitalInput> DIALOG_BUTTON;
        private InOutArray<DigitalInput> TITLE_SELECT;
        private InOutArray<DigitalInput> TITLE_ADDTOPLAYLIST;
        private InOutArray<DigitalInput> TITLE_PLAYNOW;
        private DigitalOutput TO_IP_CONNECT;
        private DigitalOutput PAGE_HOME_FB;
        private DigitalOutput PAGE_DETAILS_FB;
        private DigitalOutput PAGE_NOWPLAYING_FB;
        private DigitalOutput PAGE_THUMBNAILS_FB;
        private DigitalOutput PAGE_LIST_FB;
        private DigitalOutput PAGE_MOVIE_FB;
        private DigitalOutput PAGE_MESSAGE_FB;
        private DigitalOutput PAGE_SYNOPSIS_FB;
        private DigitalOutput PAGE_CHAPTERS_FB;
        private DigitalOutput PAGE_KB_FB;
        private DigitalOutput REFRESH;
        private DigitalOutput SEARCH_ENABLED_FB;
        private DigitalOutput DIALOG_ENABLED_FB;
        private DigitalOutput ALPHA_ENABLED_FB;
        private AnalogOutput ACTIONS_ENABLED_FB;
        private AnalogOutput THUMBSUP_ENABLED_FB;
        private AnalogOutput THUMBSDOWN_ENABLED_FB;
        private AnalogOutput CHAPTERS_ENABLED_FB;
        private AnalogOutput DIALOG_BUTTONS;
        private AnalogOutput SHUFFLE_FB;
        private AnalogOutput REPEAT_FB;
        private AnalogOutput SCROLLBAR_FB;
        private AnalogOutput RECORD_FB;
        private AnalogOutput BACK_ENABLE;
        private AnalogOutput PREV_ENABLE;
        private AnalogOutput NEXT_ENABLE;
        private AnalogOutput SCROLL_ENABLE;
        private AnalogOutput CURRENT_MEDIA_TYPE;
        private AnalogOutput CURRENT_TRACK_PROGRESS;
        private AnalogOutput CURRENT_PLAY_STATE;
        private AnalogOutput VOLUME_FB;
        private AnalogOutput MUTE_FB;
        private AnalogOutput BROWSE_ART_FORMAT;
        private AnalogOutput CONFIGURAITON_FB;
        private AnalogOutput BUTTON_STATE;
        private AnalogOutput ALPHA_VAL_INIT;
        private StringOutput IP_TX__DOLLAR__;
        private StringOutput CAPTION;
        private StringOutput IP_STATUS;
        private StringOutput LIST_POSITION;
        private StringOutput METADATA1__DOLLAR__;
        private StringOutput METADATA2__DOLLAR__;
        private StringOutput METADATA3__DOLLAR__;
        private StringOutput METADATA4__DOLLAR__;
        private StringOutput METALABEL1__DOLLAR__;
        private StringOutput METALABEL2__DOLLAR__;
        private StringOutput METALABEL3__DOLLAR__;
        private StringOutput METALABEL4__DOLLAR__;
        private StringOutput TRACKLEN_FB;
        private StringOutput TRACKTIME_FB;
        private StringOutput NOWPLAYING_ART__DOLLAR__;
        private StringOutput NOWPLAYING_ART_SMALL__DOLLAR__;
        private StringOutput NOWPLAYING_THUMB__DOLLAR__;
        private StringOutput NOWPLAYING_THUMB_FULL__DOLLAR__;
        private StringOutput BROWSE_ART__DOLLAR__;
        private StringOutput PLAYING_TRACK_NUMBER;
        private StringOutput MEDIAINFO1__DOLLAR__;
        private StringOutput MEDIAINFO2__DOLLAR__;
        private StringOutput MEDIAINFO3__DOLLAR__;
        private StringOutput MEDIAINFO4__DOLLAR__;
        private StringOutput MEDIAINFO5__DOLLAR__;
        private StringOutput MEDIAINFO6__DOLLAR__;
        private StringOutput MEDIAINFO7__DOLLAR__;
        private StringOutput MESSAGECAPTION__DOLLAR__;
        private StringOutput MESSAGETEXT__DOLLAR__;
        private StringOutput MESSAGEVALUE__DOLLAR__;
        private StringOutput CONTEXT_BUTTON_1__DOLLAR__;
        private StringOutput CONTEXT_BUTTON_2__DOLLAR__;
        private StringOutput CONTEXT_BUTTON_3__DOLLAR__;
        private StringOutput CONTEXT_BUTTON_4__DOLLAR__;
        /// <summary>
        /// These array outputs carry one value per list row or button. The gaps between their base
        /// indices give their widths.
        /// </summary>
        private InOutArray<AnalogOutput> TITLE_ENABLED;
        private InOutArray<StringOutput> BUTTONTEXT;
        private InOutArray<StringOutput> LISTITEM__DOLLAR__;
        private InOutArray<StringOutput> LISTSUBTEXT__DOLLAR__;
        private InOutArray<StringOutput> LISTART__DOLLAR__;

        /// <summary>
        /// Module-wide state stored as 16-bit unsigned values, where 0 and 1 are used as flags.
        /// GETCONTEXTBUTTONSTATES reads GICURRENTPAGE, GILISTCOUNT and GISEARCH from this group.
        /// </summary>
        private ushort GIBUFFERACTIVE;
        private ushort GBIP_ISRUNNING;
        private ushort GBFETCHINGLIST;
        private ushort GBJUMP;
        private ushort GBDEFAULTINSTANCESET;
        /// <summary>
        /// GILISTCOUNT is unsigned, so the test GILISTCOUNT &gt; 0 in GETCONTEXTBUTTONSTATES is the
        /// same as a nonzero test. A count of 0 leaves the Save Playlist caption empty.
        /// </summary>
        private ushort GILISTCOUNT;
        private ushort GILISTINDEX;
        private ushort GILISTSTARTPOS;
        private ushort GIMAXLISTITEMS;
        private ushort GIMAXTHUMBNAILS;
        private ushort GIPAGINGVALUE;
        private ushort GIBROWSINGART;
        private ushort GIMOREITEMS;
        private ushort GIBUTTONSTATE;
        private ushort GITRACKLEN;
        private ushort GITRACKTIME;
        private ushort GITICK;
        private ushort GIBUSY;
        private ushort GITOTALTRACKS;
        private ushort GIBROWSINGMEDIA;
        private ushort[] GICTLPORT;
        /// <summary>
        /// GICURRENTPAGE selects the captions. GETCONTEXTBUTTONSTATES gives special meaning to
        /// pages 0, 1, 3 and 4, and every other value falls into the default branches.
        /// </summary>
        private ushort GICURRENTPAGE;
        /// <summary>
        /// GISEARCH is compared with exactly 1, so any other nonzero value counts as search not
        /// offered when the third caption is chosen.
        /// </summary>
        private ushort GISEARCH;
        private ushort GIKBUI;
        private ushort GIREPEATSTATE;
        private ushort GISHUFFLESTATE;
        private ushort GIREPEATAVAILABLE;
        private ushort GISHUFFLEAVAILABLE;
        private ushort GIDIRECTION;
        private ushort GISAVEPLAYLIST;
        private ushort GISEARCHACTIVE;
        private ushort GIUICAPABILITIES;
        private ushort GIALPHAVAL;
        private ushort GISERVERHANDLESBACK;
        private ushort SUPPORTSMUSIC;
        private ushort SUPPORTSVIDEO;
        private ushort SUPPORTSLIVETV;
        private ushort SUPPORTSRECORDEDTV;
        private ushort SUPPORTSEPG;
        private ushort SUPPORTSMOVIES;
        private ushort SUPPORTSPICTURES;
        private ushort SUPPORTSRADIO;
        private ushort SUPPORTSVOLUME;
        /// <summary>
        /// These fields hold the chosen captions between the decision steps and the final copy to
        /// the CONTEXT_BUTTON outputs. Each call overwrites all four.
        /// </summary>
        private CrestronString GSCONTEXT1__DOLLAR__;
        private CrestronString GSCONTEXT2__DOLLAR__;
        private CrestronString GSCONTEXT3__DOLLAR__;
        private CrestronString GSCONTEXT4__DOLLAR__;
        /// <summary>
        /// Arrays of CrestronString that keep per-item text, such as identifiers, item names, types
        /// and actions.
        /// </summary>
        private CrestronString[] GSGUID;
        private CrestronString[] GSITEM;
        private CrestronString[] GSTYPE;
        private CrestronString[] GSINSTANCE;
        private CrestronString[] GSACTIONS;
        private CrestronString[] GSLISTACTIONS;
        private CrestronString GSLISTTYPE;
        /// <summary>
        /// GSBROWSE is compared with the literal "NowPlaying", so the match is exact and
        /// case-sensitive. Any other value makes the second and third captions fall through to
        /// Zones and Favorites.
        /// </summary>
        private CrestronString GSBROWSE;
        private CrestronString GSFILTERS;
        private CrestronString GSFILTERSDESC;
        private CrestronString[] GSFILTERCONTEXT;
        private CrestronString GSNOWPLAYINGGUID;
        private CrestronString[] GSSERVER;
        private CrestronString GSCAST;
        private CrestronString[] GSMSGACTIONS;
        private CrestronString GSPARENTTYPE;
        /// <summary>
        /// An array of STRUCT_HISTORY entries held as module state.
        /// </summary>
        private STRUCT_HISTORY[] HISTORY;
        /// <summary>
        /// Delegate fields of the library's WaitFunction type.
        /// </summary>
        private SplusObject.WaitFunction MESSAGEBOXDISPLAY_Callback;
        private SplusObject.WaitFunction __SPLS_TMPVAR__WAITLABEL_2___Callback;
        private UserModuleClass_ELNOREX_MMS_IP_PROCESSOR.SplusNVRAM _SplusNVRAM;

        /// <summary>
        /// Chooses a caption for each of the four context buttons from the current page and related
        /// state, then publishes them. Page 0 blanks button four. Page 4 switches button one from
        /// Now Playing to Actions or blank. Page 3 in NowPlaying browse turns button two into Save
        /// Playlist and button three into Clear Queue. Pages 1 and 3 with search enabled show
        /// Search on button three. The method returns nothing and has no effect beyond updating the
        /// GSCONTEXT fields and the four outputs.
        /// </summary>
        private void GETCONTEXTBUTTONSTATES ( SplusExecutionContext __context__ ) 
            { 
            
            __context__.SourceCodeLine = 311;
            // Button one is decided by page alone, except on page 4. For example, page 3 gives
            // "Now Playing".
            if ( Functions.TestForTrue  (  ( Functions.BoolToInt (GICURRENTPAGE != 4))  ) ) 
                { 
                __context__.SourceCodeLine = 312;
                GSCONTEXT1__DOLLAR__  .UpdateValue ( "Now Playing"  ) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 314;
                // Only page 4 reaches this test. CURRENT_PLAY_STATE is an output, so this reads
                // the value the module last drove onto it, not a value from outside. A nonzero
                // value gives "Actions" and zero leaves the caption empty.
                if ( Functions.TestForTrue  (  ( Functions.BoolToInt ( Functions.TestForTrue(  ( Functions.BoolToInt( GICURRENTPAGE == 4 ) )  ) && Functions.TestForTrue(  ( Functions.BoolToInt( CURRENT_PLAY_STATE  .Value != 0) )  ))) ) ) 
                    { 
                    __context__.SourceCodeLine = 315;
                    GSCONTEXT1__DOLLAR__  .UpdateValue ( "Actions"  ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 317;
                    GSCONTEXT1__DOLLAR__  .UpdateValue ( ""  ) ; 
                    } 
                
                } 
            
            __context__.SourceCodeLine = 322;
            // Button two becomes the playlist-save caption only when both conditions hold: page 3
            // and browse mode "NowPlaying". Every other combination, page 4 included, gives
            // "Zones".
            if ( Functions.TestForTrue  (  ( Functions.BoolToInt ( Functions.TestForTrue(  ( Functions.BoolToInt( GICURRENTPAGE == 3 ) )  ) && Functions.TestForTrue(  ( Functions.BoolToInt( GSBROWSE == "NowPlaying" ) )  ))) ) ) 
                { 
                __context__.SourceCodeLine = 323;
                // Even on the NowPlaying list, an empty list (count 0) leaves button two blank
                // rather than falling back to "Zones".
                if ( Functions.TestForTrue  (  ( Functions.BoolToInt (GILISTCOUNT > 0))  ) ) 
                    { 
                    __context__.SourceCodeLine = 324;
                    GSCONTEXT2__DOLLAR__  .UpdateValue ( "Save Playlist"  ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 326;
                    GSCONTEXT2__DOLLAR__  .UpdateValue ( ""  ) ; 
                    } 
                
                } 
            
            else 
                {
                // For example, page 3 with any browse value other than "NowPlaying" lands here, as
                // does page 1 in any browse mode.
                __context__.SourceCodeLine = 329;
                GSCONTEXT2__DOLLAR__  .UpdateValue ( "Zones"  ) ; 
                }
            
            __context__.SourceCodeLine = 333;
            // The search test is checked before the NowPlaying test, so it takes priority. Page 3
            // in NowPlaying browse with GISEARCH equal to 1 gives "Search", not "Clear Queue".
            // Page 1 with GISEARCH equal to 1 also gives "Search".
            if ( Functions.TestForTrue  (  ( Functions.BoolToInt ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue(  ( Functions.BoolToInt( GICURRENTPAGE == 3 ) )  ) || Functions.TestForTrue(  ( Functions.BoolToInt( GICURRENTPAGE == 1 ) )  )) ) )  && Functions.TestForTrue(  ( Functions.BoolToInt( GISEARCH == 1 ) )  ))) ) ) 
                { 
                __context__.SourceCodeLine = 334;
                GSCONTEXT3__DOLLAR__  .UpdateValue ( "Search"  ) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 336;
                // This test is reached only when search is not offered for the current page. Page
                // 3 in NowPlaying browse then gives "Clear Queue".
                if ( Functions.TestForTrue  (  ( Functions.BoolToInt ( Functions.TestForTrue(  ( Functions.BoolToInt( GICURRENTPAGE == 3 ) )  ) && Functions.TestForTrue(  ( Functions.BoolToInt( GSBROWSE == "NowPlaying" ) )  ))) ) ) 
                    { 
                    __context__.SourceCodeLine = 337;
                    GSCONTEXT3__DOLLAR__  .UpdateValue ( "Clear Queue"  ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 340;
                    // This is the default for button three. Examples are page 0 or page 4 in any
                    // case, and page 3 in another browse mode without search.
                    GSCONTEXT3__DOLLAR__  .UpdateValue ( "Favorites"  ) ; 
                    } 
                
                }
            
            __context__.SourceCodeLine = 344;
            // Button four is blank only on page 0 and reads "Controls" on every other page, for
            // example 1, 3 or 4.
            if ( Functions.TestForTrue  (  ( Functions.BoolToInt (GICURRENTPAGE != 0))  ) ) 
                { 
                __context__.SourceCodeLine = 345;
                GSCONTEXT4__DOLLAR__  .UpdateValue ( "Controls"  ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 347;
                GSCONTEXT4__DOLLAR__  .UpdateValue ( ""  ) ; 
                } 
            
            __context__.SourceCodeLine = 349;
            // All four outputs are rewritten on every call, even when a caption did not change.
            // The copies are made only after all four captions are decided, so no button shows a
            // caption left over from a half-finished update.
            CONTEXT_BUTTON_1__DOLLAR__  .UpdateValue ( GSCONTEXT1__DOLLAR__  ) ; 
            __context__.SourceCodeLine = 350;
            CONTEXT_BUTTON_2__DOLLAR__  .UpdateValue ( GSCONTEXT2__DOLLAR__  ) ; 
            __context__.SourceCodeLine = 351;
            CONTEXT_BUTTON_3__DOLLAR__  .UpdateValue ( GSCONTEXT3__DOLLAR__  ) ; 
            __context__.SourceCodeLine = 352;
            CONTEXT_BUTTON_4__DOLLAR__  .UpdateValue ( GSCONTEXT4__DOLLAR__  ) ; 
            
            }
    }
    
}
