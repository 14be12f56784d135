/*
 * Drives a media-server client from the control system: it formats command lines for the server,
 * turns server values (booleans, capability flags, track seconds) into panel outputs, builds
 * cache-busting art URLs, and shows message boxes that close themselves on a five-second wait.
 * State is shared through the class's global strings and numbers: GITRACKLEN, written by
 * SETTRACKLEN, is read by SETTRACKTIME, and the SUPPORTS values feed GIUICAPABILITIES.
 * LogosSplusInitialize has to run before any other method here, because it allocates every global
 * string, array and history entry and creates every signal these methods write. It also attaches
 * the input handlers and creates the waits that the message boxes rely on. STRUCT_HISTORY is the
 * record type behind the six-entry HISTORY array.
 */
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;

namespace UserModule_ELNOREX_MMS_IP_PROCESSOR
{
    public partial class UserModuleClass_ELNOREX_MMS_IP_PROCESSOR : SplusObject
    {
        /// <summary>
        /// Sends one command line to the media server: the text followed by CR LF. This is the
        /// only writer of IP_TX$.
        /// </summary>
        private void DOCOMMAND ( SplusExecutionContext __context__, CrestronString CMD ) 
            { 
            
            __context__.SourceCodeLine = 297;
            // The terminator is added here, so callers pass a bare command; a CMD that already
            // ends in CR LF goes out with two. Each call replaces the output's value, so each
            // command goes out as one whole line.
            IP_TX__DOLLAR__  .UpdateValue ( CMD + "\r\n"  ) ; 
            
            }
            
        /// <summary>
        /// Reads a server boolean word: "True" in any letter case gives 1, any other text
        /// ("False", empty) gives 0.
        /// </summary>
        private short STOB ( SplusExecutionContext __context__, CrestronString IN__DOLLAR__ ) 
            { 
            
            // Upper runs before the comparison, so "true", "True" and "TRUE" all give 1. Text with
            // a leading space, or "1", is not "TRUE" and gives 0.
            __context__.SourceCodeLine = 1040;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Upper( IN__DOLLAR__ ) == "TRUE" ))  ) ) 
                {
                __context__.SourceCodeLine = 1040;
                return (short)( 1 ) ; 
                }
            
            __context__.SourceCodeLine = 1041;
            // Every text that is not "TRUE" after upper-casing gives 0, including an empty string.
            return (short)( 0 ) ; 
            
            }
            
        /// <summary>
        /// Points the now-playing art outputs at the art of GSNOWPLAYINGGUID on ART_SERVER$:
        /// NOWPLAYING_ART$ at the panel's NOWPLAYING_ART_WIDTH x NOWPLAYING_ART_HEIGHT,
        /// NOWPLAYING_ART_SMALL$ at half that, NOWPLAYING_THUMB$ at the 112 x 112 list size and
        /// NOWPLAYING_THUMB_FULL$ unscaled. The ticks value makes each URL new, and the REFRESH
        /// pulse tells the panel to load them again.
        /// </summary>
        private void REFRESH_NOWPLAYING_ART ( SplusExecutionContext __context__ ) 
            { 
            // Base URL shared by three of the outputs below. Each output then appends its own size
            // parameters, followed by the shared suffix.
            CrestronString SURL;
            SURL  = new CrestronString( InheritedStringEncoding, 256, this );
            
            // The suffix is built once per refresh, so the outputs of one refresh all carry the
            // same ticks value.
            CrestronString STICKS;
            STICKS  = new CrestronString( InheritedStringEncoding, 64, this );
            
            
            __context__.SourceCodeLine = 1046;
            SURL  .UpdateValue ( ART_SERVER__DOLLAR__ + "/getart?guid=" + GSNOWPLAYINGGUID  ) ; 
            __context__.SourceCodeLine = 1047;
            // GetTicks differs from one refresh to the next, so the URL text changes even when the
            // guid does not. The suffix always ends in "&.png", so every URL ending in STICKS ends
            // in ".png".
            STICKS  .UpdateValue ( "&c=2&fmt=png&ticks=" + Functions.ItoA (  (int) ( Functions.GetTicks() ) ) + "&.png"  ) ; 
            __context__.SourceCodeLine = 1048;
            // With a height of 300 and a width of 400 this appends "&h=300&w=400" and then the
            // suffix. A panel that reports 0 for either value yields "&h=0" or "&w=0".
            NOWPLAYING_ART__DOLLAR__  .UpdateValue ( SURL + "&h=" + Functions.ItoA (  (int) ( NOWPLAYING_ART_HEIGHT  .UshortValue ) ) + "&w=" + Functions.ItoA (  (int) ( NOWPLAYING_ART_WIDTH  .UshortValue ) ) + STICKS  ) ; 
            __context__.SourceCodeLine = 1049;
            // Integer division halves each size: 300 x 400 gives "&h=150&w=200", and an odd 301
            // gives 150, dropping the half.
            NOWPLAYING_ART_SMALL__DOLLAR__  .UpdateValue ( SURL + "&h=" + Functions.ItoA (  (int) ( NOWPLAYING_ART_HEIGHT  .UshortValue / 2 ) ) + "&w=" + Functions.ItoA (  (int) ( NOWPLAYING_ART_WIDTH  .UshortValue / 2 ) ) + STICKS  ) ; 
            __context__.SourceCodeLine = 1050;
            // This output comes from GETARTURL, not from SURL and STICKS, so its form follows that
            // method rather than the lines above.
            NOWPLAYING_THUMB__DOLLAR__  .UpdateValue ( GETARTURL (  __context__ , GSNOWPLAYINGGUID )  ) ; 
            __context__.SourceCodeLine = 1051;
            // No h or w parameters are added, so the server is asked for the art at its own size.
            NOWPLAYING_THUMB_FULL__DOLLAR__  .UpdateValue ( SURL + STICKS  ) ; 
            __context__.SourceCodeLine = 1052;
            // The pulse comes after all four URLs are written, so a panel reacting to it reads the
            // new values. The pulse length of 10 is in hundredths of a second.
            Functions.Pulse ( 10, REFRESH ) ; 
            
            }
            
        /// <summary>
        /// Packs the Supports flags last reported by the server into one word, one bit per kind:
        /// Music 1, Videos 2, LiveTv 4, RecordedTv 8, Epg 16, Movies 32, Pictures 64, Radio 128,
        /// VolumeUpDown 256. BUTTON_STATE shows it so the panel offers only what the server
        /// supports. A server that reports nothing gives 0, which the Clear Queue paths read as
        /// "show the Music filter menu".
        /// </summary>
        private void UPDATEUICAPIBILITIES ( SplusExecutionContext __context__ ) 
            { 
            
            __context__.SourceCodeLine = 1057;
            // Example: Music, Movies and VolumeUpDown set gives 1 + 32 + 256 = 289. The sum is a
            // clean bit mask only while each SUPPORTS value is 0 or 1; with all nine set it is
            // 511, well within a ushort.
            GIUICAPABILITIES = (ushort) ( SUPPORTSMUSIC + (SUPPORTSVIDEO * 2) + (SUPPORTSLIVETV * 4) + (SUPPORTSRECORDEDTV * 8) + (SUPPORTSEPG * 16) + (SUPPORTSMOVIES * 32) + (SUPPORTSPICTURES * 64) + (SUPPORTSRADIO * 128) + (SUPPORTSVOLUME * 256) ) ; 
            __context__.SourceCodeLine = 1058;
            // BUTTON_STATE is rewritten on every call, even when the value has not changed.
            BUTTON_STATE  .Value = (ushort) ( GIUICAPABILITIES ) ; 
            
            }
            
        /// <summary>
        /// Stores the playing track's length, sent in whole seconds ("TrackDuration=245"), and shows
        /// it as minutes and seconds ("4:05").
        /// </summary>
        private void SETTRACKLEN ( SplusExecutionContext __context__, CrestronString DATUM ) 
            { 
            
            __context__.SourceCodeLine = 1063;
            // The seconds are cast to ushort, so lengths up to 65535 seconds keep their value.
            // GITRACKLEN is also the divisor that SETTRACKTIME checks before computing progress.
            GITRACKLEN = (ushort) ( Functions.Atoi( DATUM ) ) ; 
            __context__.SourceCodeLine = 1064;
            // Trace for 245: 245 / 60 = 4, and 245 mod 60 = 5, which becomes "05" after the "0"
            // prefix and Right(2), giving "4:05". For 45 seconds, "045" keeps its last two digits,
            // "45". Minutes are never split into hours: 3725 gives "62:05".
            TRACKLEN_FB  .UpdateValue ( Functions.ItoA (  (int) ( GITRACKLEN / 60 ) ) + ":" + Functions.Right ( "0" + Functions.ItoA (  (int) ( Mod( (int)GITRACKLEN , 60 ) ) ) ,  (int) ( 2 ) )  ) ; 
            
            }
            
        /// <summary>
        /// Stores the playing position, sent in whole seconds ("TrackTime=65"), shows it as "1:05"
        /// and sets CURRENT_TRACK_PROGRESS to the share played, 0 to 65535 of the track length (0
        /// while no length is known).
        /// </summary>
        private void SETTRACKTIME ( SplusExecutionContext __context__, CrestronString DATUM ) 
            { 
            
            __context__.SourceCodeLine = 1069;
            // Stored the same way as the length, so both are whole seconds on the same scale.
            GITRACKTIME = (ushort) ( Functions.Atoi( DATUM ) ) ; 
            __context__.SourceCodeLine = 1070;
            // Formatted exactly as in SETTRACKLEN: 65 gives "1:05", and 0 gives "0:05"-style
            // minutes of "0" with seconds "00", i.e. "0:00".
            TRACKTIME_FB  .UpdateValue ( Functions.ItoA (  (int) ( GITRACKTIME / 60 ) ) + ":" + Functions.Right ( "0" + Functions.ItoA (  (int) ( Mod( (int)GITRACKTIME , 60 ) ) ) ,  (int) ( 2 ) )  ) ; 
            __context__.SourceCodeLine = 1071;
            // The check guards the division below. Until SETTRACKLEN has stored a non-zero length
            // for the track, progress stays 0 instead of dividing by zero.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( GITRACKLEN > 0 ))  ) ) 
                {
                __context__.SourceCodeLine = 1071;
                // MulDiv scales the position to the 0–65535 range. Example: 65 s of 245 s is 65 *
                // 65535 / 245, about 17,387, roughly 27% of the bar. A position equal to the
                // length gives exactly 65535.
                CURRENT_TRACK_PROGRESS  .Value = (ushort) ( Functions.MulDiv( (int)GITRACKTIME , 65535 , (int)GITRACKLEN ) ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 1072;
                // The zero also covers a length of 0 reported by the server.
                CURRENT_TRACK_PROGRESS  .Value = (ushort) ( 0 ) ; 
                }
            
            
            }
            
        /// <summary>
        /// Shows a server message box. PARMS holds GETFIELD fields in this order: message id,
        /// caption, message, then up to three buttons as label and action pairs, e.g.
        /// `7 "Delete" "Delete this item?" "Yes" "DeleteItem 7" "No" ""`. Each label goes to
        /// BUTTONTEXT and its action to GSMSGACTIONS under the same index, which DIALOG_BUTTON
        /// sends. DIALOG_BUTTONS is the number of the last button with an action. A box with no
        /// button closes itself after five seconds; any other waits for the server's UI=Clear.
        /// </summary>
        private void SHOWMESSAGEBOX ( SplusExecutionContext __context__, CrestronString PARMS ) 
            { 
            CrestronString IN_MESSAGEID;
            IN_MESSAGEID  = new CrestronString( InheritedStringEncoding, 64, this );
            
            ushort I = 0;
            ushort NBUTTONS = 0;
            
            
            __context__.SourceCodeLine = 1080;
            // Read only so the caption field lines up, as in GETKBINPUTUI.
            IN_MESSAGEID  .UpdateValue ( GETFIELD (  __context__ , PARMS)  ) ; 
            __context__.SourceCodeLine = 1081;
            // Each GETFIELD call on PARMS returns the next field, so the three reads above and
            // below must stay in this order: id, caption, message.
            MESSAGECAPTION__DOLLAR__  .UpdateValue ( GETFIELD (  __context__ , PARMS)  ) ; 
            __context__.SourceCodeLine = 1082;
            MESSAGETEXT__DOLLAR__  .UpdateValue ( GETFIELD (  __context__ , PARMS)  ) ; 
            __context__.SourceCodeLine = 1083;
            // Reset per box, so the count never carries over from a previous box.
            NBUTTONS = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 1084;
            // All three slots are always written, so labels and actions from an earlier box are
            // replaced, with empty fields where PARMS runs out.
            for ( I  = (ushort) ( 1 ) ; I <= 3; I  += (ushort)( 1 ) ) 
                { 
                __context__.SourceCodeLine = 1086;
                BUTTONTEXT [ I ]  .UpdateValue ( GETFIELD (  __context__ , PARMS)  ) ; 
                __context__.SourceCodeLine = 1087;
                GSMSGACTIONS [ I ]  .UpdateValue ( GETFIELD (  __context__ , PARMS)  ) ; 
                __context__.SourceCodeLine = 1088;
                // A slot counts only if it has an action. In the summary's example, "No" has an
                // empty action, so NBUTTONS ends at 1. A middle slot with no action is still
                // counted if a later slot has one, because NBUTTONS takes the highest such index.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( GSMSGACTIONS[ I ] != "" ))  ) ) 
                    {
                    __context__.SourceCodeLine = 1088;
                    NBUTTONS = (ushort) ( I ) ; 
                    }
                
                __context__.SourceCodeLine = 1084;
                } 
            
            __context__.SourceCodeLine = 1091;
            // Written before DIALOG_ENABLED_FB is raised, like the caption, text and labels, so
            // everything is in place when the enable goes high.
            DIALOG_BUTTONS  .Value = (ushort) ( NBUTTONS ) ; 
            __context__.SourceCodeLine = 1092;
            DIALOG_ENABLED_FB  .Value = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 1093;
            // Only a box with no actionable button gets the timer. Any other box leaves
            // DIALOG_ENABLED_FB high until something else lowers it.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( NBUTTONS == 0 ))  ) ) 
                {
                __context__.SourceCodeLine = 1093;
                // The 500 is in hundredths of a second, five seconds. When it expires,
                // MESSAGEBOXDISPLAY_CallbackFn lowers DIALOG_ENABLED_FB.
                CreateWait ( "MESSAGEBOXDISPLAY" , 500 , MESSAGEBOXDISPLAY_Callback ) ;
                }
            
            
            }
            
        /// <summary>
        /// Shows a local notice without buttons, e.g. caption "Queue" and text "<item> added to the
        /// queue.", and closes it after five seconds.
        /// </summary>
        private void SHOWINSTANTMESSAGEBOX ( SplusExecutionContext __context__, CrestronString CAPTION__DOLLAR__ , CrestronString TEXT__DOLLAR__ ) 
            { 
            
            __context__.SourceCodeLine = 1098;
            // Caption and text are copied as given; no fields are parsed, unlike SHOWMESSAGEBOX.
            MESSAGECAPTION__DOLLAR__  .UpdateValue ( CAPTION__DOLLAR__  ) ; 
            __context__.SourceCodeLine = 1099;
            MESSAGETEXT__DOLLAR__  .UpdateValue ( TEXT__DOLLAR__  ) ; 
            __context__.SourceCodeLine = 1100;
            // Zero buttons are shown, and GSMSGACTIONS is not touched here.
            DIALOG_BUTTONS  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 1101;
            DIALOG_ENABLED_FB  .Value = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 1102;
            // Uses the same wait name and callback as SHOWMESSAGEBOX, so both kinds of box close
            // through MESSAGEBOXDISPLAY_CallbackFn after five seconds.
            CreateWait ( "MESSAGEBOXDISPLAY" , 500 , MESSAGEBOXDISPLAY_Callback ) ;
            
            }
            
        /// <summary>
        /// Shows the art of the album or movie just opened. BROWSE_ART_FORMAT, set by the caller,
        /// tells the panel its shape.
        /// </summary>
        private void REFRESH_BROWSING_ART ( SplusExecutionContext __context__, CrestronString SGUID ) 
            { 
            
            __context__.SourceCodeLine = 1107;
            // The guid goes straight to GETARTURL; this method adds no size or ticks parameters of
            // its own.
            BROWSE_ART__DOLLAR__  .UpdateValue ( GETARTURL (  __context__ , SGUID )  ) ; 
            
            }
            
        /// <summary>
        /// Runs when the MESSAGEBOXDISPLAY wait expires and hides the message box.
        /// </summary>
        public void MESSAGEBOXDISPLAY_CallbackFn( object stateInfo )
            {
                 try
                 {
                // The wait object that fired arrives as stateInfo and is cast back so it can be
                // removed below.
                Wait __LocalWait__ = (Wait)stateInfo;
                // Sets up the execution context for this wait's thread before any signal is
                // written.
                SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
                // Takes the expired wait off the module's list of active waits.
                __LocalWait__.RemoveFromList();
                
                __context__.SourceCodeLine = 1111;
                // Lowers the enable whichever method opened the box.
                DIALOG_ENABLED_FB.Value = (ushort) (0);
                
                 }
                 catch(System.Exception ObjectCatchHandlerException)
                 {
                     // Any exception in the body goes to the base class's handler instead of
                     // escaping the wait thread.
                     ObjectCatchHandler(ObjectCatchHandlerException);
                 }
                 finally
                 {
                    // Runs whether the body finished or threw.
                    ObjectFinallyHandler();
                }
            }
            
        /// <summary>
        /// Allocates the global strings, arrays and history, creates every signal at its index
        /// constant and registers it, creates the waits, attaches the 35 handlers and sets NVRAM.
        /// </summary>
        public override void LogosSplusInitialize()
        {
            // Created first; it is populated and assigned to NVRAM only at the end, after all
            // signals and handlers exist.
            _SplusNVRAM = new SplusNVRAM( this );
            // The context labels are at most 13 characters ("Save Playlist").
            GSCONTEXT1__DOLLAR__  = new CrestronString( InheritedStringEncoding, 16, this );
            GSCONTEXT2__DOLLAR__  = new CrestronString( InheritedStringEncoding, 16, this );
            GSCONTEXT3__DOLLAR__  = new CrestronString( InheritedStringEncoding, 16, this );
            GSCONTEXT4__DOLLAR__  = new CrestronString( InheritedStringEncoding, 16, this );
            // The per-row arrays have eleven slots so rows 1 to 10 index them directly; slot 0 of
            // GSGUID holds the album or movie opened from a row.
            GSGUID  = new CrestronString[ 11 ];
            // Slots 0 to 10, each 128 characters, the same width as GSNOWPLAYINGGUID, so a row's
            // guid fits that string.
            for( uint i = 0; i < 11; i++ )
                GSGUID [i] = new CrestronString( InheritedStringEncoding, 128, this );
            // Row item texts, 255 characters each, eleven slots like the other per-row arrays.
            GSITEM  = new CrestronString[ 11 ];
            for( uint i = 0; i < 11; i++ )
                GSITEM [i] = new CrestronString( InheritedStringEncoding, 255, this );
            // Type names are at most 14 characters ("InstanceInfoEx"), as in PROCESSLISTITEM's STYPE.
            GSTYPE  = new CrestronString[ 11 ];
            for( uint i = 0; i < 11; i++ )
                GSTYPE [i] = new CrestronString( InheritedStringEncoding, 25, this );
            // Per-row instance strings of 64 characters, the same width as INSTANCE$.
            GSINSTANCE  = new CrestronString[ 11 ];
            for( uint i = 0; i < 11; i++ )
                GSINSTANCE [i] = new CrestronString( InheritedStringEncoding, 64, this );
            // GSACTIONS and GSLISTACTIONS both hold 128-character action strings per row.
            GSACTIONS  = new CrestronString[ 11 ];
            for( uint i = 0; i < 11; i++ )
                GSACTIONS [i] = new CrestronString( InheritedStringEncoding, 128, this );
            GSLISTACTIONS  = new CrestronString[ 11 ];
            for( uint i = 0; i < 11; i++ )
                GSLISTACTIONS [i] = new CrestronString( InheritedStringEncoding, 128, this );
            // A single list-wide type string, 25 characters like each GSTYPE slot.
            GSLISTTYPE  = new CrestronString( InheritedStringEncoding, 25, this );
            // A browse name is up to 32 characters of a COMMAND$ "Browse..." line.
            GSBROWSE  = new CrestronString( InheritedStringEncoding, 64, this );
            // As large as the copy APPLYFILTERS makes of it.
            GSFILTERS  = new CrestronString( InheritedStringEncoding, 1024, this );
            // 255 characters, the same width as STRUCT_HISTORY.DESCRIPTION, which holds copies of
            // it.
            GSFILTERSDESC  = new CrestronString( InheritedStringEncoding, 255, this );
            // Media modes 0 to 7 index it; SETFILTERCONTEXT fills 1 to 6, and 0 and 7 stay empty.
            GSFILTERCONTEXT  = new CrestronString[ 8 ];
            for( uint i = 0; i < 8; i++ )
                GSFILTERCONTEXT [i] = new CrestronString( InheritedStringEncoding, 16, this );
            // One guid string for the item now playing; REFRESH_NOWPLAYING_ART reads it.
            GSNOWPLAYINGGUID  = new CrestronString( InheritedStringEncoding, 128, this );
            // Eleven 64-character strings, indexed like the per-row arrays.
            GSSERVER  = new CrestronString[ 11 ];
            for( uint i = 0; i < 11; i++ )
                GSSERVER [i] = new CrestronString( InheritedStringEncoding, 64, this );
            // One 255-character string.
            GSCAST  = new CrestronString( InheritedStringEncoding, 255, this );
            // Actions 1 to 3, one per DIALOG_BUTTON.
            GSMSGACTIONS  = new CrestronString[ 4 ];
            for( uint i = 0; i < 4; i++ )
                GSMSGACTIONS [i] = new CrestronString( InheritedStringEncoding, 128, this );
            // Holds "Album <guid> false" or "Playlist <guid> false".
            GSPARENTTYPE  = new CrestronString( InheritedStringEncoding, 256, this );
            // Eleven ushort values, indexed 0 to 10 like the per-row string arrays.
            GICTLPORT  = new ushort[ 11 ];
            // Entries 0 to 5: SHOWHISTORY, ADDTOHISTORY and RECALLHISTORY use six.
            HISTORY = new STRUCT_HISTORY[ 6 ];
            for( uint i = 0; i < 6; i++ )
            {
                // Each entry is created volatile, with its three strings allocated by the
                // STRUCT_HISTORY constructor.
                HISTORY [i] = new STRUCT_HISTORY( this, true );
                // Registers the entry's attributes with false, while the NVRAM object at the end
                // is populated with true.
                HISTORY [i].PopulateCustomAttributeList( false );
            }

            // Each single signal is built on its own index constant and added to the matching list
            // under that same index, so the two must stay equal.
            PREVPAGE = new DigitalInput( PREVPAGE__DigitalInput__, this );
            m_DigitalInputList.Add( PREVPAGE__DigitalInput__, PREVPAGE );

            NEXTPAGE = new DigitalInput( NEXTPAGE__DigitalInput__, this );
            m_DigitalInputList.Add( NEXTPAGE__DigitalInput__, NEXTPAGE );

            HOME = new DigitalInput( HOME__DigitalInput__, this );
            m_DigitalInputList.Add( HOME__DigitalInput__, HOME );

            END = new DigitalInput( END__DigitalInput__, this );
            m_DigitalInputList.Add( END__DigitalInput__, END );

            CONNECT = new DigitalInput( CONNECT__DigitalInput__, this );
            m_DigitalInputList.Add( CONNECT__DigitalInput__, CONNECT );

            EVENTS_ENABLED = new DigitalInput( EVENTS_ENABLED__DigitalInput__, this );
            m_DigitalInputList.Add( EVENTS_ENABLED__DigitalInput__, EVENTS_ENABLED );

            GO_BACK = new DigitalInput( GO_BACK__DigitalInput__, this );
            m_DigitalInputList.Add( GO_BACK__DigitalInput__, GO_BACK );

            LIST_ADDTOQUEUE = new DigitalInput( LIST_ADDTOQUEUE__DigitalInput__, this );
            m_DigitalInputList.Add( LIST_ADDTOQUEUE__DigitalInput__, LIST_ADDTOQUEUE );

            LIST_PLAYNOW = new DigitalInput( LIST_PLAYNOW__DigitalInput__, this );
            m_DigitalInputList.Add( LIST_PLAYNOW__DigitalInput__, LIST_PLAYNOW );

            THUMBSUP = new DigitalInput( THUMBSUP__DigitalInput__, this );
            m_DigitalInputList.Add( THUMBSUP__DigitalInput__, THUMBSUP );

            THUMBSDOWN = new DigitalInput( THUMBSDOWN__DigitalInput__, this );
            m_DigitalInputList.Add( THUMBSDOWN__DigitalInput__, THUMBSDOWN );

            DEBUG = new DigitalInput( DEBUG__DigitalInput__, this );
            m_DigitalInputList.Add( DEBUG__DigitalInput__, DEBUG );

            SETOSD = new DigitalInput( SETOSD__DigitalInput__, this );
            m_DigitalInputList.Add( SETOSD__DigitalInput__, SETOSD );

            CONTEXTBUTTON1 = new DigitalInput( CONTEXTBUTTON1__DigitalInput__, this );
            m_DigitalInputList.Add( CONTEXTBUTTON1__DigitalInput__, CONTEXTBUTTON1 );

            CONTEXTBUTTON2 = new DigitalInput( CONTEXTBUTTON2__DigitalInput__, this );
            m_DigitalInputList.Add( CONTEXTBUTTON2__DigitalInput__, CONTEXTBUTTON2 );

            CONTEXTBUTTON3 = new DigitalInput( CONTEXTBUTTON3__DigitalInput__, this );
            m_DigitalInputList.Add( CONTEXTBUTTON3__DigitalInput__, CONTEXTBUTTON3 );

            CONTEXTBUTTON4 = new DigitalInput( CONTEXTBUTTON4__DigitalInput__, this );
            m_DigitalInputList.Add( CONTEXTBUTTON4__DigitalInput__, CONTEXTBUTTON4 );

            ACTIONS = new DigitalInput( ACTIONS__DigitalInput__, this );
            m_DigitalInputList.Add( ACTIONS__DigitalInput__, ACTIONS );

            SAVEPLAYLIST = new DigitalInput( SAVEPLAYLIST__DigitalInput__, this );
            m_DigitalInputList.Add( SAVEPLAYLIST__DigitalInput__, SAVEPLAYLIST );

            SEARCH = new DigitalInput( SEARCH__DigitalInput__, this );
            m_DigitalInputList.Add( SEARCH__DigitalInput__, SEARCH );

            CLEARQUEUE = new DigitalInput( CLEARQUEUE__DigitalInput__, this );
            m_DigitalInputList.Add( CLEARQUEUE__DigitalInput__, CLEARQUEUE );

            ZONES = new DigitalInput( ZONES__DigitalInput__, this );
            m_DigitalInputList.Add( ZONES__DigitalInput__, ZONES );

            // Array signals are addressed from 1: element i+1 gets index base + i, and the base is
            // also passed so each element knows its array's first index.
            DIALOG_BUTTON = new InOutArray<DigitalInput>( 3, this );
            for( uint i = 0; i < 3; i++ )
            {
                DIALOG_BUTTON[i+1] = new DigitalInput( DIALOG_BUTTON__DigitalInput__ + i, DIALOG_BUTTON__DigitalInput__, this );
                m_DigitalInputList.Add( DIALOG_BUTTON__DigitalInput__ + i, DIALOG_BUTTON[i+1] );
            }

            // Ten row-select inputs, laid out from 1 to 10 in the same way as DIALOG_BUTTON.
            TITLE_SELECT = new InOutArray<DigitalInput>( 10, this );
            for( uint i = 0; i < 10; i++ )
            {
                TITLE_SELECT[i+1] = new DigitalInput( TITLE_SELECT__DigitalInput__ + i, TITLE_SELECT__DigitalInput__, this );
                m_DigitalInputList.Add( TITLE_SELECT__DigitalInput__ + i, TITLE_SELECT[i+1] );
            }

            TITLE_ADDTOPLAYLIST = new InOutArray<DigitalInput>( 10, this );
            for( uint i = 0; i < 10; i++ )
            {
                TITLE_ADDTOPLAYLIST[i+1] = new DigitalInput( TITLE_ADDTOPLAYLIST__DigitalInput__ + i, TITLE_ADDTOPLAYLIST__DigitalInput__, this );
                m_DigitalInputList.Add( TITLE_ADDTOPLAYLIST__DigitalInput__ + i, TITLE_ADDTOPLAYLIST[i+1] );
            }

            // Ten elements, one per list row, like TITLE_SELECT and TITLE_ADDTOPLAYLIST.
            TITLE_PLAYNOW = new InOutArray<DigitalInput>( 10, this );
            for( uint i = 0; i < 10; i++ )
            {
                TITLE_PLAYNOW[i+1] = new DigitalInput( TITLE_PLAYNOW__DigitalInput__ + i, TITLE_PLAYNOW__DigitalInput__, this );
                m_DigitalInputList.Add( TITLE_PLAYNOW__DigitalInput__ + i, TITLE_PLAYNOW[i+1] );
            }

            // Digital outputs are registered in m_DigitalOutputList the same way the inputs are
            // registered in theirs.
            TO_IP_CONNECT = new DigitalOutput( TO_IP_CONNECT__DigitalOutput__, this );
            m_DigitalOutputList.Add( TO_IP_CONNECT__DigitalOutput__, TO_IP_CONNECT );

            PAGE_HOME_FB = new DigitalOutput( PAGE_HOME_FB__DigitalOutput__, this );
            m_DigitalOutputList.Add( PAGE_HOME_FB__DigitalOutput__, PAGE_HOME_FB );

            PAGE_DETAILS_FB = new DigitalOutput( PAGE_DETAILS_FB__DigitalOutput__, this );
            m_DigitalOutputList.Add( PAGE_DETAILS_FB__DigitalOutput__, PAGE_DETAILS_FB );

            PAGE_NOWPLAYING_FB = new DigitalOutput( PAGE_NOWPLAYING_FB__DigitalOutput__, this );
            m_DigitalOutputList.Add( PAGE_NOWPLAYING_FB__DigitalOutput__, PAGE_NOWPLAYING_FB );

            PAGE_THUMBNAILS_FB = new DigitalOutput( PAGE_THUMBNAILS_FB__DigitalOutput__, this );
            m_DigitalOutputList.Add( PAGE_THUMBNAILS_FB__DigitalOutput__, PAGE_THUMBNAILS_FB );

            PAGE_LIST_FB = new DigitalOutput( PAGE_LIST_FB__DigitalOutput__, this );
            m_DigitalOutputList.Add( PAGE_LIST_FB__DigitalOutput__, PAGE_LIST_FB );

            PAGE_MOVIE_FB = new DigitalOutput( PAGE_MOVIE_FB__DigitalOutput__, this );
            m_DigitalOutputList.Add( PAGE_MOVIE_FB__DigitalOutput__, PAGE_MOVIE_FB );

            PAGE_MESSAGE_FB = new DigitalOutput( PAGE_MESSAGE_FB__DigitalOutput__, this );
            m_DigitalOutputList.Add( PAGE_MESSAGE_FB__DigitalOutput__, PAGE_MESSAGE_FB );

            PAGE_SYNOPSIS_FB = new DigitalOutput( PAGE_SYNOPSIS_FB__DigitalOutput__, this );
            m_DigitalOutputList.Add( PAGE_SYNOPSIS_FB__DigitalOutput__, PAGE_SYNOPSIS_FB );

            PAGE_CHAPTERS_FB = new DigitalOutput( PAGE_CHAPTERS_FB__DigitalOutput__, this );
            m_DigitalOutputList.Add( PAGE_CHAPTERS_FB__DigitalOutput__, PAGE_CHAPTERS_FB );

            PAGE_KB_FB = new DigitalOutput( PAGE_KB_FB__DigitalOutput__, this );
            m_DigitalOutputList.Add( PAGE_KB_FB__DigitalOutput__, PAGE_KB_FB );

            REFRESH = new DigitalOutput( REFRESH__DigitalOutput__, this );
            m_DigitalOutputList.Add( REFRESH__DigitalOutput__, REFRESH );

            SEARCH_ENABLED_FB = new DigitalOutput( SEARCH_ENABLED_FB__DigitalOutput__, this );
            m_DigitalOutputList.Add( SEARCH_ENABLED_FB__DigitalOutput__, SEARCH_ENABLED_FB );

            DIALOG_ENABLED_FB = new DigitalOutput( DIALOG_ENABLED_FB__DigitalOutput__, this );
            m_DigitalOutputList.Add( DIALOG_ENABLED_FB__DigitalOutput__, DIALOG_ENABLED_FB );

            ALPHA_ENABLED_FB = new DigitalOutput( ALPHA_ENABLED_FB__DigitalOutput__, this );
            m_DigitalOutputList.Add( ALPHA_ENABLED_FB__DigitalOutput__, ALPHA_ENABLED_FB );

            // Analog inputs use the AnalogSerialInput index constants and m_AnalogInputList.
            LISTITEMSCOUNT = new AnalogInput( LISTITEMSCOUNT__AnalogSerialInput__, this );
            m_AnalogInputList.Add( LISTITEMSCOUNT__AnalogSerialInput__, LISTITEMSCOUNT );

            THUMBNAILSCOUNT = new AnalogInput( THUMBNAILSCOUNT__AnalogSerialInput__, this );
            m_AnalogInputList.Add( THUMBNAILSCOUNT__AnalogSerialInput__, THUMBNAILSCOUNT );

            FROM_IP_CLIENT_STATUS = new AnalogInput( FROM_IP_CLIENT_STATUS__AnalogSerialInput__, this );
            m_AnalogInputList.Add( FROM_IP_CLIENT_STATUS__AnalogSerialInput__, FROM_IP_CLIENT_STATUS );

            SCROLLBAR_POSITION = new AnalogInput( SCROLLBAR_POSITION__AnalogSerialInput__, this );
            m_AnalogInputList.Add( SCROLLBAR_POSITION__AnalogSerialInput__, SCROLLBAR_POSITION );

            PAGE_FB = new AnalogInput( PAGE_FB__AnalogSerialInput__, this );
            m_AnalogInputList.Add( PAGE_FB__AnalogSerialInput__, PAGE_FB );

            DIRECT_VOLUME = new AnalogInput( DIRECT_VOLUME__AnalogSerialInput__, this );
            m_AnalogInputList.Add( DIRECT_VOLUME__AnalogSerialInput__, DIRECT_VOLUME );

            NOWPLAYING_ART_HEIGHT = new AnalogInput( NOWPLAYING_ART_HEIGHT__AnalogSerialInput__, this );
            m_AnalogInputList.Add( NOWPLAYING_ART_HEIGHT__AnalogSerialInput__, NOWPLAYING_ART_HEIGHT );

            NOWPLAYING_ART_WIDTH = new AnalogInput( NOWPLAYING_ART_WIDTH__AnalogSerialInput__, this );
            m_AnalogInputList.Add( NOWPLAYING_ART_WIDTH__AnalogSerialInput__, NOWPLAYING_ART_WIDTH );

            // One art error per list row.
            ART_ERROR = new InOutArray<AnalogInput>( 10, this );
            for( uint i = 0; i < 10; i++ )
            {
                ART_ERROR[i+1] = new AnalogInput( ART_ERROR__AnalogSerialInput__ + i, ART_ERROR__AnalogSerialInput__, this );
                m_AnalogInputList.Add( ART_ERROR__AnalogSerialInput__ + i, ART_ERROR[i+1] );
            }

            // Analog outputs use the AnalogSerialOutput index constants and m_AnalogOutputList.
            ACTIONS_ENABLED_FB = new AnalogOutput( ACTIONS_ENABLED_FB__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( ACTIONS_ENABLED_FB__AnalogSerialOutput__, ACTIONS_ENABLED_FB );

            THUMBSUP_ENABLED_FB = new AnalogOutput( THUMBSUP_ENABLED_FB__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( THUMBSUP_ENABLED_FB__AnalogSerialOutput__, THUMBSUP_ENABLED_FB );

            THUMBSDOWN_ENABLED_FB = new AnalogOutput( THUMBSDOWN_ENABLED_FB__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( THUMBSDOWN_ENABLED_FB__AnalogSerialOutput__, THUMBSDOWN_ENABLED_FB );

            CHAPTERS_ENABLED_FB = new AnalogOutput( CHAPTERS_ENABLED_FB__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( CHAPTERS_ENABLED_FB__AnalogSerialOutput__, CHAPTERS_ENABLED_FB );

            DIALOG_BUTTONS = new AnalogOutput( DIALOG_BUTTONS__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( DIALOG_BUTTONS__AnalogSerialOutput__, DIALOG_BUTTONS );

            SHUFFLE_FB = new AnalogOutput( SHUFFLE_FB__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( SHUFFLE_FB__AnalogSerialOutput__, SHUFFLE_FB );

            REPEAT_FB = new AnalogOutput( REPEAT_FB__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( REPEAT_FB__AnalogSerialOutput__, REPEAT_FB );

            SCROLLBAR_FB = new AnalogOutput( SCROLLBAR_FB__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( SCROLLBAR_FB__AnalogSerialOutput__, SCROLLBAR_FB );

            RECORD_FB = new AnalogOutput( RECORD_FB__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( RECORD_FB__AnalogSerialOutput__, RECORD_FB );

            BACK_ENABLE = new AnalogOutput( BACK_ENABLE__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( BACK_ENABLE__AnalogSerialOutput__, BACK_ENABLE );

            PREV_ENABLE = new AnalogOutput( PREV_ENABLE__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( PREV_ENABLE__AnalogSerialOutput__, PREV_ENABLE );

            NEXT_ENABLE = new AnalogOutput( NEXT_ENABLE__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( NEXT_ENABLE__AnalogSerialOutput__, NEXT_ENABLE );

            SCROLL_ENABLE = new AnalogOutput( SCROLL_ENABLE__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( SCROLL_ENABLE__AnalogSerialOutput__, SCROLL_ENABLE );

            CURRENT_MEDIA_TYPE = new AnalogOutput( CURRENT_MEDIA_TYPE__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( CURRENT_MEDIA_TYPE__AnalogSerialOutput__, CURRENT_MEDIA_TYPE );

            CURRENT_TRACK_PROGRESS = new AnalogOutput( CURRENT_TRACK_PROGRESS__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( CURRENT_TRACK_PROGRESS__AnalogSerialOutput__, CURRENT_TRACK_PROGRESS );

            CURRENT_PLAY_STATE = new AnalogOutput( CURRENT_PLAY_STATE__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( CURRENT_PLAY_STATE__AnalogSerialOutput__, CURRENT_PLAY_STATE );

            VOLUME_FB = new AnalogOutput( VOLUME_FB__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( VOLUME_FB__AnalogSerialOutput__, VOLUME_FB );

            MUTE_FB = new AnalogOutput( MUTE_FB__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( MUTE_FB__AnalogSerialOutput__, MUTE_FB );

            BROWSE_ART_FORMAT = new AnalogOutput( BROWSE_ART_FORMAT__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( BROWSE_ART_FORMAT__AnalogSerialOutput__, BROWSE_ART_FORMAT );

            CONFIGURAITON_FB = new AnalogOutput( CONFIGURAITON_FB__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( CONFIGURAITON_FB__AnalogSerialOutput__, CONFIGURAITON_FB );

            BUTTON_STATE = new AnalogOutput( BUTTON_STATE__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( BUTTON_STATE__AnalogSerialOutput__, BUTTON_STATE );

            ALPHA_VAL_INIT = new AnalogOutput( ALPHA_VAL_INIT__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( ALPHA_VAL_INIT__AnalogSerialOutput__, ALPHA_VAL_INIT );

            // Unlike the input arrays, these outputs get only their own index, with no array base.
            TITLE_ENABLED = new InOutArray<AnalogOutput>( 10, this );
            for( uint i = 0; i < 10; i++ )
            {
                TITLE_ENABLED[i+1] = new AnalogOutput( TITLE_ENABLED__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( TITLE_ENABLED__AnalogSerialOutput__ + i, TITLE_ENABLED[i+1] );
            }

            // COMMAND$ is copied into a 256-character buffer by its handler.
            COMMAND__DOLLAR__ = new StringInput( COMMAND__DOLLAR____AnalogSerialInput__, 256, this );
            m_StringInputList.Add( COMMAND__DOLLAR____AnalogSerialInput__, COMMAND__DOLLAR__ );

            // Room for "http://", a host and a port; GETARTURL appends to it within 256.
            ART_SERVER__DOLLAR__ = new StringInput( ART_SERVER__DOLLAR____AnalogSerialInput__, 128, this );
            m_StringInputList.Add( ART_SERVER__DOLLAR____AnalogSerialInput__, ART_SERVER__DOLLAR__ );

            // 64 characters, the same width as each GSINSTANCE slot.
            INSTANCE__DOLLAR__ = new StringInput( INSTANCE__DOLLAR____AnalogSerialInput__, 64, this );
            m_StringInputList.Add( INSTANCE__DOLLAR____AnalogSerialInput__, INSTANCE__DOLLAR__ );

            // The receive buffer holds many reply lines; each line is gathered into 2048 characters.
            IP_RX__DOLLAR__ = new BufferInput( IP_RX__DOLLAR____AnalogSerialInput__, 65000, this );
            m_StringInputList.Add( IP_RX__DOLLAR____AnalogSerialInput__, IP_RX__DOLLAR__ );

            // String outputs need no size here; IP_TX$ is written by DOCOMMAND, one line per call.
            IP_TX__DOLLAR__ = new StringOutput( IP_TX__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( IP_TX__DOLLAR____AnalogSerialOutput__, IP_TX__DOLLAR__ );

            CAPTION = new StringOutput( CAPTION__AnalogSerialOutput__, this );
            m_StringOutputList.Add( CAPTION__AnalogSerialOutput__, CAPTION );

            IP_STATUS = new StringOutput( IP_STATUS__AnalogSerialOutput__, this );
            m_StringOutputList.Add( IP_STATUS__AnalogSerialOutput__, IP_STATUS );

            LIST_POSITION = new StringOutput( LIST_POSITION__AnalogSerialOutput__, this );
            m_StringOutputList.Add( LIST_POSITION__AnalogSerialOutput__, LIST_POSITION );

            METADATA1__DOLLAR__ = new StringOutput( METADATA1__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( METADATA1__DOLLAR____AnalogSerialOutput__, METADATA1__DOLLAR__ );

            METADATA2__DOLLAR__ = new StringOutput( METADATA2__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( METADATA2__DOLLAR____AnalogSerialOutput__, METADATA2__DOLLAR__ );

            METADATA3__DOLLAR__ = new StringOutput( METADATA3__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( METADATA3__DOLLAR____AnalogSerialOutput__, METADATA3__DOLLAR__ );

            METADATA4__DOLLAR__ = new StringOutput( METADATA4__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( METADATA4__DOLLAR____AnalogSerialOutput__, METADATA4__DOLLAR__ );

            METALABEL1__DOLLAR__ = new StringOutput( METALABEL1__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( METALABEL1__DOLLAR____AnalogSerialOutput__, METALABEL1__DOLLAR__ );

            METALABEL2__DOLLAR__ = new StringOutput( METALABEL2__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( METALABEL2__DOLLAR____AnalogSerialOutput__, METALABEL2__DOLLAR__ );

            METALABEL3__DOLLAR__ = new StringOutput( METALABEL3__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( METALABEL3__DOLLAR____AnalogSerialOutput__, METALABEL3__DOLLAR__ );

            METALABEL4__DOLLAR__ = new StringOutput( METALABEL4__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( METALABEL4__DOLLAR____AnalogSerialOutput__, METALABEL4__DOLLAR__ );

            // TRACKLEN_FB and TRACKTIME_FB get the "m:ss" texts built by SETTRACKLEN and
            // SETTRACKTIME.
            TRACKLEN_FB = new StringOutput( TRACKLEN_FB__AnalogSerialOutput__, this );
            m_StringOutputList.Add( TRACKLEN_FB__AnalogSerialOutput__, TRACKLEN_FB );

            TRACKTIME_FB = new StringOutput( TRACKTIME_FB__AnalogSerialOutput__, this );
            m_StringOutputList.Add( TRACKTIME_FB__AnalogSerialOutput__, TRACKTIME_FB );

            NOWPLAYING_ART__DOLLAR__ = new StringOutput( NOWPLAYING_ART__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( NOWPLAYING_ART__DOLLAR____AnalogSerialOutput__, NOWPLAYING_ART__DOLLAR__ );

            NOWPLAYING_ART_SMALL__DOLLAR__ = new StringOutput( NOWPLAYING_ART_SMALL__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( NOWPLAYING_ART_SMALL__DOLLAR____AnalogSerialOutput__, NOWPLAYING_ART_SMALL__DOLLAR__ );

            NOWPLAYING_THUMB__DOLLAR__ = new StringOutput( NOWPLAYING_THUMB__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( NOWPLAYING_THUMB__DOLLAR____AnalogSerialOutput__, NOWPLAYING_THUMB__DOLLAR__ );

            NOWPLAYING_THUMB_FULL__DOLLAR__ = new StringOutput( NOWPLAYING_THUMB_FULL__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( NOWPLAYING_THUMB_FULL__DOLLAR____AnalogSerialOutput__, NOWPLAYING_THUMB_FULL__DOLLAR__ );

            BROWSE_ART__DOLLAR__ = new StringOutput( BROWSE_ART__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( BROWSE_ART__DOLLAR____AnalogSerialOutput__, BROWSE_ART__DOLLAR__ );

            PLAYING_TRACK_NUMBER = new StringOutput( PLAYING_TRACK_NUMBER__AnalogSerialOutput__, this );
            m_StringOutputList.Add( PLAYING_TRACK_NUMBER__AnalogSerialOutput__, PLAYING_TRACK_NUMBER );

            MEDIAINFO1__DOLLAR__ = new StringOutput( MEDIAINFO1__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( MEDIAINFO1__DOLLAR____AnalogSerialOutput__, MEDIAINFO1__DOLLAR__ );

            MEDIAINFO2__DOLLAR__ = new StringOutput( MEDIAINFO2__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( MEDIAINFO2__DOLLAR____AnalogSerialOutput__, MEDIAINFO2__DOLLAR__ );

            MEDIAINFO3__DOLLAR__ = new StringOutput( MEDIAINFO3__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( MEDIAINFO3__DOLLAR____AnalogSerialOutput__, MEDIAINFO3__DOLLAR__ );

            MEDIAINFO4__DOLLAR__ = new StringOutput( MEDIAINFO4__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( MEDIAINFO4__DOLLAR____AnalogSerialOutput__, MEDIAINFO4__DOLLAR__ );

            MEDIAINFO5__DOLLAR__ = new StringOutput( MEDIAINFO5__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( MEDIAINFO5__DOLLAR____AnalogSerialOutput__, MEDIAINFO5__DOLLAR__ );

            MEDIAINFO6__DOLLAR__ = new StringOutput( MEDIAINFO6__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( MEDIAINFO6__DOLLAR____AnalogSerialOutput__, MEDIAINFO6__DOLLAR__ );

            MEDIAINFO7__DOLLAR__ = new StringOutput( MEDIAINFO7__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( MEDIAINFO7__DOLLAR____AnalogSerialOutput__, MEDIAINFO7__DOLLAR__ );

            // Caption and text outputs shared by SHOWMESSAGEBOX and SHOWINSTANTMESSAGEBOX.
            MESSAGECAPTION__DOLLAR__ = new StringOutput( MESSAGECAPTION__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( MESSAGECAPTION__DOLLAR____AnalogSerialOutput__, MESSAGECAPTION__DOLLAR__ );

            MESSAGETEXT__DOLLAR__ = new StringOutput( MESSAGETEXT__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( MESSAGETEXT__DOLLAR____AnalogSerialOutput__, MESSAGETEXT__DOLLAR__ );

            MESSAGEVALUE__DOLLAR__ = new StringOutput( MESSAGEVALUE__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( MESSAGEVALUE__DOLLAR____AnalogSerialOutput__, MESSAGEVALUE__DOLLAR__ );

            CONTEXT_BUTTON_1__DOLLAR__ = new StringOutput( CONTEXT_BUTTON_1__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( CONTEXT_BUTTON_1__DOLLAR____AnalogSerialOutput__, CONTEXT_BUTTON_1__DOLLAR__ );

            CONTEXT_BUTTON_2__DOLLAR__ = new StringOutput( CONTEXT_BUTTON_2__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( CONTEXT_BUTTON_2__DOLLAR____AnalogSerialOutput__, CONTEXT_BUTTON_2__DOLLAR__ );

            CONTEXT_BUTTON_3__DOLLAR__ = new StringOutput( CONTEXT_BUTTON_3__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( CONTEXT_BUTTON_3__DOLLAR____AnalogSerialOutput__, CONTEXT_BUTTON_3__DOLLAR__ );

            CONTEXT_BUTTON_4__DOLLAR__ = new StringOutput( CONTEXT_BUTTON_4__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( CONTEXT_BUTTON_4__DOLLAR____AnalogSerialOutput__, CONTEXT_BUTTON_4__DOLLAR__ );

            // Three label outputs, indexed 1 to 3 to match GSMSGACTIONS slots 1 to 3 and
            // DIALOG_BUTTON.
            BUTTONTEXT = new InOutArray<StringOutput>( 3, this );
            for( uint i = 0; i < 3; i++ )
            {
                BUTTONTEXT[i+1] = new StringOutput( BUTTONTEXT__AnalogSerialOutput__ + i, this );
                m_StringOutputList.Add( BUTTONTEXT__AnalogSerialOutput__ + i, BUTTONTEXT[i+1] );
            }

            LISTITEM__DOLLAR__ = new InOutArray<StringOutput>( 10, this );
            for( uint i = 0; i < 10; i++ )
            {
                LISTITEM__DOLLAR__[i+1] = new StringOutput( LISTITEM__DOLLAR____AnalogSerialOutput__ + i, this );
                m_StringOutputList.Add( LISTITEM__DOLLAR____AnalogSerialOutput__ + i, LISTITEM__DOLLAR__[i+1] );
            }

            LISTSUBTEXT__DOLLAR__ = new InOutArray<StringOutput>( 10, this );
            for( uint i = 0; i < 10; i++ )
            {
                LISTSUBTEXT__DOLLAR__[i+1] = new StringOutput( LISTSUBTEXT__DOLLAR____AnalogSerialOutput__ + i, this );
                m_StringOutputList.Add( LISTSUBTEXT__DOLLAR____AnalogSerialOutput__ + i, LISTSUBTEXT__DOLLAR__[i+1] );
            }

            // Ten elements, one per list row, like LISTITEM$ and LISTSUBTEXT$.
            LISTART__DOLLAR__ = new InOutArray<StringOutput>( 10, this );
            for( uint i = 0; i < 10; i++ )
            {
                LISTART__DOLLAR__[i+1] = new StringOutput( LISTART__DOLLAR____AnalogSerialOutput__ + i, this );
                m_StringOutputList.Add( LISTART__DOLLAR____AnalogSerialOutput__ + i, LISTART__DOLLAR__[i+1] );
            }

            // The callbacks must exist before any CreateWait call names them. SHOWMESSAGEBOX and
            // SHOWINSTANTMESSAGEBOX both use MESSAGEBOXDISPLAY_Callback.
            MESSAGEBOXDISPLAY_Callback = new WaitFunction( MESSAGEBOXDISPLAY_CallbackFn );
            __SPLS_TMPVAR__WAITLABEL_2___Callback = new WaitFunction( __SPLS_TMPVAR__WAITLABEL_2___CallbackFn );

            // OnDigitalPush handlers run on the rising edge only. Each handler is attached to its
            // own input.
            CONTEXTBUTTON1.OnDigitalPush.Add( new InputChangeHandlerWrapper( CONTEXTBUTTON1_OnPush_0, false ) );

            CONTEXTBUTTON2.OnDigitalPush.Add( new InputChangeHandlerWrapper( CONTEXTBUTTON2_OnPush_1, false ) );

            CONTEXTBUTTON3.OnDigitalPush.Add( new InputChangeHandlerWrapper( CONTEXTBUTTON3_OnPush_2, false ) );

            CONTEXTBUTTON4.OnDigitalPush.Add( new InputChangeHandlerWrapper( CONTEXTBUTTON4_OnPush_3, false ) );

            ACTIONS.OnDigitalPush.Add( new InputChangeHandlerWrapper( ACTIONS_OnPush_4, false ) );

            ZONES.OnDigitalPush.Add( new InputChangeHandlerWrapper( ZONES_OnPush_5, false ) );

            SAVEPLAYLIST.OnDigitalPush.Add( new InputChangeHandlerWrapper( SAVEPLAYLIST_OnPush_6, false ) );

            CLEARQUEUE.OnDigitalPush.Add( new InputChangeHandlerWrapper( CLEARQUEUE_OnPush_7, false ) );

            SEARCH.OnDigitalPush.Add( new InputChangeHandlerWrapper( SEARCH_OnPush_8, false ) );

            GO_BACK.OnDigitalPush.Add( new InputChangeHandlerWrapper( GO_BACK_OnPush_9, false ) );

            // All ten ART_ERROR elements share one handler, which has to tell the rows apart
            // through the element that changed.
            for( uint i = 0; i < 10; i++ )
                ART_ERROR[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( ART_ERROR_OnChange_10, false ) );

            ART_SERVER__DOLLAR__.OnSerialChange.Add( new InputChangeHandlerWrapper( ART_SERVER__DOLLAR___OnChange_11, false ) );

            COMMAND__DOLLAR__.OnSerialChange.Add( new InputChangeHandlerWrapper( COMMAND__DOLLAR___OnChange_12, false ) );

            // CONNECT uses OnDigitalChange, so its handler runs on both rising and falling edges,
            // unlike the push inputs.
            CONNECT.OnDigitalChange.Add( new InputChangeHandlerWrapper( CONNECT_OnChange_13, false ) );

            // The three dialog buttons share one push handler, like the row arrays below.
            for( uint i = 0; i < 3; i++ )
                DIALOG_BUTTON[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( DIALOG_BUTTON_OnPush_14, false ) );

            DIRECT_VOLUME.OnAnalogChange.Add( new InputChangeHandlerWrapper( DIRECT_VOLUME_OnChange_15, false ) );

            // EVENTS_ENABLED also reacts to both edges.
            EVENTS_ENABLED.OnDigitalChange.Add( new InputChangeHandlerWrapper( EVENTS_ENABLED_OnChange_16, false ) );

            // The receive buffer's handler runs on every change to IP_RX$.
            IP_RX__DOLLAR__.OnSerialChange.Add( new InputChangeHandlerWrapper( IP_RX__DOLLAR___OnChange_17, false ) );

            LISTITEMSCOUNT.OnAnalogChange.Add( new InputChangeHandlerWrapper( LISTITEMSCOUNT_OnChange_18, false ) );

            PAGE_FB.OnAnalogChange.Add( new InputChangeHandlerWrapper( PAGE_FB_OnChange_19, false ) );

            THUMBNAILSCOUNT.OnAnalogChange.Add( new InputChangeHandlerWrapper( THUMBNAILSCOUNT_OnChange_20, false ) );

            SCROLLBAR_POSITION.OnAnalogChange.Add( new InputChangeHandlerWrapper( SCROLLBAR_POSITION_OnChange_21, false ) );

            NEXTPAGE.OnDigitalPush.Add( new InputChangeHandlerWrapper( NEXTPAGE_OnPush_22, false ) );

            PREVPAGE.OnDigitalPush.Add( new InputChangeHandlerWrapper( PREVPAGE_OnPush_23, false ) );

            LIST_ADDTOQUEUE.OnDigitalPush.Add( new InputChangeHandlerWrapper( LIST_ADDTOQUEUE_OnPush_24, false ) );

            LIST_PLAYNOW.OnDigitalPush.Add( new InputChangeHandlerWrapper( LIST_PLAYNOW_OnPush_25, false ) );

            THUMBSDOWN.OnDigitalPush.Add( new InputChangeHandlerWrapper( THUMBSDOWN_OnPush_26, false ) );

            THUMBSUP.OnDigitalPush.Add( new InputChangeHandlerWrapper( THUMBSUP_OnPush_27, false ) );

            HOME.OnDigitalPush.Add( new InputChangeHandlerWrapper( HOME_OnPush_28, false ) );

            END.OnDigitalPush.Add( new InputChangeHandlerWrapper( END_OnPush_29, false ) );

            // Each of the three row arrays gets one shared handler across its ten elements.
            for( uint i = 0; i < 10; i++ )
                TITLE_ADDTOPLAYLIST[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( TITLE_ADDTOPLAYLIST_OnPush_30, false ) );

            for( uint i = 0; i < 10; i++ )
                TITLE_PLAYNOW[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( TITLE_PLAYNOW_OnPush_31, false ) );

            for( uint i = 0; i < 10; i++ )
                TITLE_SELECT[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( TITLE_SELECT_OnPush_32, false ) );

            SETOSD.OnDigitalPush.Add( new InputChangeHandlerWrapper( SETOSD_OnPush_33, false ) );

            // Client status changes are the last handler attached.
            FROM_IP_CLIENT_STATUS.OnAnalogChange.Add( new InputChangeHandlerWrapper( FROM_IP_CLIENT_STATUS_OnChange_34, false ) );

            // SplusNVRAM declares no fields, so nothing is kept in NVRAM for this module.
            _SplusNVRAM.PopulateCustomAttributeList( true );

            NVRAM = _SplusNVRAM;

        }

        /// <summary>
        /// Passes the instance name, reference id and string encoding straight to SplusObject;
        /// every field is built later in LogosSplusInitialize.
        /// </summary>
        public UserModuleClass_ELNOREX_MMS_IP_PROCESSOR ( string InstanceName, string ReferenceID, CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}

        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {

            /// <summary>
            /// The NVRAM structure only forwards its owner to the base class.
            /// </summary>
            public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}

        }
    }

    /// <summary>
    /// One entry of the browse history: the command that fetched a list, the filters in force,
    /// its caption, the media mode and the page it was shown on.
    /// </summary>
    [SplusStructAttribute(-1, true, false)]
    public class STRUCT_HISTORY : SplusStructureBase
    {

        /// <summary>
        /// The attribute numbers 0 to 4 give the member order of the structure; they must stay
        /// distinct and in sequence.
        /// </summary>
        [SplusStructAttribute(0, false, false)]
        public CrestronString COMMAND;
        [SplusStructAttribute(1, false, false)]
        public CrestronString FILTERS;
        [SplusStructAttribute(2, false, false)]
        public CrestronString DESCRIPTION;
        /// <summary>
        /// The media mode stored with the entry, a number in the same 0 to 7 range that indexes
        /// GSFILTERCONTEXT.
        /// </summary>
        [SplusStructAttribute(3, false, false)]
        public ushort CONTEXT = 0;
        /// <summary>
        /// The page number the list was shown on, so returning to the entry can show the same page.
        /// </summary>
        [SplusStructAttribute(4, false, false)]
        public ushort PAGE = 0;

        public STRUCT_HISTORY( SplusObject __caller__, bool bIsStructureVolatile ) : base( __caller__, bIsStructureVolatile ) 
        { 
            // COMMAND holds a BROWSELIST or BROWSEALPHA command; FILTERS and DESCRIPTION are
            // copies of GSFILTERS and GSFILTERSDESC.
            COMMAND  = new CrestronString( Owner.InheritedStringEncoding, 128, Owner ) ;
            // 1024 characters, the same size as GSFILTERS, so a full copy fits.
            FILTERS  = new CrestronString( Owner.InheritedStringEncoding, 1024, Owner ) ;
            // 255 characters, the same size as GSFILTERSDESC.
            DESCRIPTION  = new CrestronString( Owner.InheritedStringEncoding, 255, Owner ) ;
            
            
        }
        
    }
}
