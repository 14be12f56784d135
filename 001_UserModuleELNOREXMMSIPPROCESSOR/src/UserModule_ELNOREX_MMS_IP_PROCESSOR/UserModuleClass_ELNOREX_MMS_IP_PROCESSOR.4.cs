/*
 * Parses one state-change text message of the form "first second Object=Value" and routes the
 * value to module outputs, shared flags or helper routines such as DOCOMMAND,
 * GETCONTEXTBUTTONSTATES and UPDATEUICAPIBILITIES. The routing uses the exact, case-sensitive
 * object name. PARSESTATECHANGE splits the message once, then walks a long else-if chain in which
 * at most one branch runs; an unknown object name falls through with no effect. Some branches
 * depend on state kept across calls: repeat and shuffle each pair a remembered state with an
 * availability flag, and a pending track jump is used up when the track count arrives. The
 * status-message dialog takes its caption from GSFILTERSDESC, which SETFILTERDESCRIPTION fills,
 * and a timed wait whose callback clears DIALOG_ENABLED_FB closes that dialog again.
 */
using System;
using System.Collections.Generic;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;
using UMC = Crestron.Logos.SplusObjects.UpdateManagerClasses;

namespace UserModule_ELNOREX_MMS_IP_PROCESSOR
{
    public partial class UserModuleClass_ELNOREX_MMS_IP_PROCESSOR
    {
        /// <summary>
        /// Splits IN__DOLLAR__ at three points: its first space, the next space after that, and the
        /// first "=" after the second space. The text before the first space goes to KEYWORD, the
        /// text between the second space and "=" becomes OBJWORD, and everything after "=" becomes
        /// DATUM. The word between the two spaces is not kept anywhere. For OBJWORD and DATUM to
        /// line up, the message must contain both spaces and then the "=", in that order. Every
        /// later decision in the method is made on OBJWORD and DATUM alone.
        /// </summary>
        void PARSESTATECHANGE(SplusExecutionContext __context__, CrestronString IN__DOLLAR__)
        {
            // VARIABLE INITIALIZATION
            CrestronString KEYWORD;
            // The working buffers are sized for the parts they hold: up to 128 characters of
            // keyword, 64 of object name and 1024 of value. DATUM2 holds 64 characters for the
            // command built in the TotalTracks branch, and UIFIGSEL holds 16 for the first word of
            // a UI value.
            KEYWORD  = new CrestronString(InheritedStringEncoding, 128, this);

            CrestronString OBJWORD;
            OBJWORD  = new CrestronString(InheritedStringEncoding, 64, this);

            // DATUM is the largest buffer because values such as metadata text, GUIDs and UI
            // payloads are copied from it straight to string outputs.
            CrestronString DATUM;
            DATUM  = new CrestronString(InheritedStringEncoding, 1024, this);

            CrestronString DATUM2;
            DATUM2  = new CrestronString(InheritedStringEncoding, 64, this);

            CrestronString UIFIGSEL;
            UIFIGSEL  = new CrestronString(InheritedStringEncoding, 16, this);



            // Positions from Functions.Find are 1-based and are 0 when the text is absent. INDEX1,
            // INDEX2 and INDEX3 end up holding the first space, the second space and the equals
            // sign.
            ushort INDEX1 = 0;
            ushort INDEX2 = 0;
            ushort INDEX3 = 0;


            __context__.SourceCodeLine = 1234;
            // Each later search starts one past the previous hit, so the same character can't be
            // found twice. An "=" that appears before the second space is skipped, because the
            // search for it begins only after INDEX2.
            INDEX1 = (ushort) ( Functions.Find( " " , IN__DOLLAR__ ) ) ; 
            __context__.SourceCodeLine = 1235;
            INDEX2 = (ushort) ( Functions.Find( " " , IN__DOLLAR__ , (INDEX1 + 1) ) ) ; 
            __context__.SourceCodeLine = 1236;
            // Searching for "=" after the object's start means an "=" inside the value is never
            // taken as the separator; only the first "=" after the second space counts.
            INDEX3 = (ushort) ( Functions.Find( "=" , IN__DOLLAR__ , (INDEX2 + 1) ) ) ; 
            __context__.SourceCodeLine = 1238;
            // Worked example with the message "aa bb Volume=42" (15 characters): INDEX1 is 3,
            // INDEX2 is 6 and INDEX3 is 13. KEYWORD is then Left(...,2) = "aa", and OBJWORD is
            // Mid(...,7,13-6-1 = 6) = "Volume". DATUM is Right(...,15-13 = 2) = "42", and the
            // Volume branch below sets VOLUME_FB to 42.
            KEYWORD  .UpdateValue ( Functions.Left ( IN__DOLLAR__ ,  (int) ( (INDEX1 - 1) ) )  ) ; 
            __context__.SourceCodeLine = 1239;
            // The length INDEX3 - INDEX2 - 1 counts only the characters strictly between the
            // second space and "=", so neither delimiter ends up in OBJWORD.
            OBJWORD  .UpdateValue ( Functions.Mid ( IN__DOLLAR__ ,  (int) ( (INDEX2 + 1) ) ,  (int) ( ((INDEX3 - INDEX2) - 1) ) )  ) ; 
            __context__.SourceCodeLine = 1240;
            // DATUM takes every character after "=", so it is empty when the message ends with
            // "=". The value may itself contain spaces or more "=" signs, because nothing after
            // INDEX3 is searched here.
            DATUM  .UpdateValue ( Functions.Right ( IN__DOLLAR__ ,  (int) ( (Functions.Length( IN__DOLLAR__ ) - INDEX3) ) )  ) ; 
            __context__.SourceCodeLine = 1242;
            // Object names are compared with C# string equality, so matching is exact and
            // case-sensitive; "back" or "Back " would match nothing. The 1 == BoolToInt(...)
            // wrapper gives the same result as the plain comparison, in the integer form
            // TestForTrue takes.
            if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 == Functions.BoolToInt( OBJWORD  .ToString() == "Back" ) ) ) ) 
                {
                __context__.SourceCodeLine = 1247;
                // Only the exact text "False" disables the back control. Any other value,
                // including an empty one or "false", sets BACK_ENABLE to 1.
                if ( Functions.TestForTrue ( Functions.BoolToInt ( DATUM  .ToString() == "False" ) ) ) 
                    { __context__.SourceCodeLine = 1247;
                    BACK_ENABLE.Value = (ushort) (0); }
                else 
                    { __context__.SourceCodeLine = 1247;
                    BACK_ENABLE.Value = (ushort) (1); }
                __context__.SourceCodeLine = 1248;
                // GISERVERHANDLESBACK is set to 1 whenever a Back state arrives, whatever its
                // value, and nothing in this file clears it. It records that a Back state has been
                // received at least once.
                GISERVERHANDLESBACK = (ushort) (1);
                }
            
            else 
                {
                // ContextMenu drives ACTIONS_ENABLED_FB from the converted value.
                if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 == Functions.BoolToInt( OBJWORD  .ToString() == "ContextMenu" ) ) ) ) 
                    {
                    __context__.SourceCodeLine = 1251;
                    // The STOB result is written as it is. Mute, Recording and the other flag
                    // branches below pass it through Abs first; this branch does not.
                    ACTIONS_ENABLED_FB.Value = (ushort) (STOB( __context__ , DATUM ));
                    }
                
                else 
                    {
                    // MediaArtChanged carries no value that is used here.
                    if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 == Functions.BoolToInt( OBJWORD  .ToString() == "MediaArtChanged" ) ) ) ) 
                        {
                        __context__.SourceCodeLine = 1253;
                        // Any MediaArtChanged message triggers REFRESH_NOWPLAYING_ART, whatever
                        // DATUM holds.
                        REFRESH_NOWPLAYING_ART (  __context__  ) ; 
                        }
                    
                    else 
                        {
                        // MediaControl reports the transport state, both as a number on
                        // CURRENT_PLAY_STATE and as a refresh of the context buttons.
                        if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 == Functions.BoolToInt( OBJWORD  .ToString() == "MediaControl" ) ) ) ) 
                            {
                            __context__.SourceCodeLine = 1256;
                            // Maps the transport word to a play-state number: Stop gives 0, Play
                            // 1, Pause 2, FF1 to FF3 all give 3, and Rewind1 to Rewind3 all give
                            // 4. Any other word leaves CURRENT_PLAY_STATE at its previous value.
                            if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 == Functions.BoolToInt( DATUM  .ToString() == "Stop" ) ) ) ) 
                                { __context__.SourceCodeLine = 1257;
                                CURRENT_PLAY_STATE.Value = (ushort) (0); }
                            else 
                                {
                                if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 == Functions.BoolToInt( DATUM  .ToString() == "Play" ) ) ) ) 
                                    { __context__.SourceCodeLine = 1258;
                                    CURRENT_PLAY_STATE.Value = (ushort) (1); }
                                
                                else 
                                    {
                                    // Pause is the last single-valued state; the fast-forward and
                                    // rewind words that follow each come in three variants.
                                    if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 == Functions.BoolToInt( DATUM  .ToString() == "Pause" ) ) ) ) 
                                        { __context__.SourceCodeLine = 1259;
                                        CURRENT_PLAY_STATE.Value = (ushort) (2); }
                                    
                                    else 
                                        {
                                        // The three fast-forward speeds fall into one state, so
                                        // CURRENT_PLAY_STATE can't tell FF1 from FF3.
                                        if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 == Functions.BoolToInt( DATUM  .ToString() == "FF1" ) ) ) ) 
                                            { __context__.SourceCodeLine = 1260;
                                            CURRENT_PLAY_STATE.Value = (ushort) (3); }
                                        
                                        else 
                                            {
                                            if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 == Functions.BoolToInt( DATUM  .ToString() == "FF2" ) ) ) ) 
                                                { __context__.SourceCodeLine = 1261;
                                                CURRENT_PLAY_STATE.Value = (ushort) (3); }
                                            
                                            else 
                                                {
                                                if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 == Functions.BoolToInt( DATUM  .ToString() == "FF3" ) ) ) ) 
                                                    { __context__.SourceCodeLine = 1262;
                                                    CURRENT_PLAY_STATE.Value = (ushort) (3); }
                                                
                                                else 
                                                    {
                                                    // The rewind speeds are merged the same way:
                                                    // Rewind1, Rewind2 and Rewind3 all give 4.
                                                    if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 == Functions.BoolToInt( DATUM  .ToString() == "Rewind1" ) ) ) ) 
                                                        { __context__.SourceCodeLine = 1263;
                                                        CURRENT_PLAY_STATE.Value = (ushort) (4); }
                                                    
                                                    else 
                                                        {
                                                        if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 == Functions.BoolToInt( DATUM  .ToString() == "Rewind2" ) ) ) ) 
                                                            { __context__.SourceCodeLine = 1264;
                                                            CURRENT_PLAY_STATE.Value = (ushort) (4); }
                                                        
                                                        else 
                                                            {
                                                            if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 == Functions.BoolToInt( DATUM  .ToString() == "Rewind3" ) ) ) ) 
                                                                { __context__.SourceCodeLine = 1265;
                                                                CURRENT_PLAY_STATE.Value = (ushort) (4); }
                                                            
                                                            }
                                                        
                                                        }
                                                    
                                                    }
                                                
                                                }
                                            
                                            }
                                        
                                        }
                                    
                                    }
                                
                                }
                            // GETCONTEXTBUTTONSTATES runs after every MediaControl message,
                            // including one whose value matched no play state. It runs after
                            // CURRENT_PLAY_STATE has been updated for this message.
                            __context__.SourceCodeLine = 1268;
                            GETCONTEXTBUTTONSTATES (  __context__  ) ; 
                            }
                        
                        else 
                            {
                            // The four MetaData entries and the four MetaLabel entries copy the
                            // value text straight to the matching string output, with no trimming
                            // or conversion. MetaDataN goes to METADATAN__DOLLAR__.
                            if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 == Functions.BoolToInt( OBJWORD  .ToString() == "MetaData1" ) ) ) ) 
                                {
                                __context__.SourceCodeLine = 1271;
                                METADATA1__DOLLAR__  .UpdateValue ( DATUM  ) ; 
                                }
                            
                            else 
                                {
                                // MetaData2 to MetaData4 follow the same pattern; an empty value
                                // clears the matching output.
                                if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 == Functions.BoolToInt( OBJWORD  .ToString() == "MetaData2" ) ) ) ) 
                                    {
                                    __context__.SourceCodeLine = 1272;
                                    METADATA2__DOLLAR__  .UpdateValue ( DATUM  ) ; 
                                    }
                                
                                else 
                                    {
                                    if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 == Functions.BoolToInt( OBJWORD  .ToString() == "MetaData3" ) ) ) ) 
                                        {
                                        __context__.SourceCodeLine = 1273;
                                        METADATA3__DOLLAR__  .UpdateValue ( DATUM  ) ; 
                                        }
                                    
                                    else 
                                        {
                                        if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 == Functions.BoolToInt( OBJWORD  .ToString() == "MetaData4" ) ) ) ) 
                                            {
                                            __context__.SourceCodeLine = 1274;
                                            METADATA4__DOLLAR__  .UpdateValue ( DATUM  ) ; 
                                            }
                                        
                                        else 
                                            {
                                            if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 == Functions.BoolToInt( OBJWORD  .ToString() == "MetaLabel1" ) ) ) ) 
                                                {
                                                __context__.SourceCodeLine = 1276;
                                                METALABEL1__DOLLAR__  .UpdateValue ( DATUM  ) ; 
                                                }
                                            
                                            else 
                                                {
                                                if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 == Functions.BoolToInt( OBJWORD  .ToString() == "MetaLabel2" ) ) ) ) 
                                                    {
                                                    __context__.SourceCodeLine = 1277;
                                                    METALABEL2__DOLLAR__  .UpdateValue ( DATUM  ) ; 
                                                    }
                                                
                                                else 
                                                    {
                                                    if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 == Functions.BoolToInt( OBJWORD  .ToString() == "MetaLabel3" ) ) ) ) 
                                                        {
                                                        __context__.SourceCodeLine = 1278;
                                                        METALABEL3__DOLLAR__  .UpdateValue ( DATUM  ) ; 
                                                        }
                                                    
                                                    else 
                                                        {
                                                        if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 == Functions.BoolToInt( OBJWORD  .ToString() == "MetaLabel4" ) ) ) ) 
                                                            {
                                                            __context__.SourceCodeLine = 1279;
                                                            METALABEL4__DOLLAR__  .UpdateValue ( DATUM  ) ; 
                                                            }
                                                        
                                                        else 
                                                            {
                                                            // Mute drives MUTE_FB from the converted value.
                                                            if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 == Functions.BoolToInt( OBJWORD  .ToString() == "Mute" ) ) ) ) 
                                                                {
                                                                __context__.SourceCodeLine = 1281;
                                                                // Mute, Recording, Repeat, RepeatAvailable, Shuffle,
                                                                // ShuffleAvailable and the storing Supports entries
                                                                // all take Abs of the STOB result. A negative STOB
                                                                // result is therefore kept as its magnitude.
                                                                MUTE_FB.Value = (ushort) (Functions.Abs( STOB( __context__ , DATUM ) ));
                                                                }
                                                            
                                                            else 
                                                                {
                                                                // NowPlayingType sets CURRENT_MEDIA_TYPE. For music
                                                                // only, it may also move the interface to the
                                                                // now-playing view.
                                                                if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 == Functions.BoolToInt( OBJWORD  .ToString() == "NowPlayingType" ) ) ) ) 
                                                                    {
                                                                    __context__.SourceCodeLine = 1285;
                                                                    // Media types map to numbers as follows: Music 1,
                                                                    // Movie 2, Dvr 3, Video 4, Pictures 5 and LiveTv 8,
                                                                    // and any other word also gives 8. No value in this
                                                                    // chain produces 6 or 7.
                                                                    if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 == Functions.BoolToInt( DATUM  .ToString() == "Music" ) ) ) ) 
                                                                        {
                                                                        __context__.SourceCodeLine = 1289;
                                                                        CURRENT_MEDIA_TYPE.Value = (ushort) (1);
                                                                        __context__.SourceCodeLine = 1290;
                                                                        // The module sends "navigate nowplaying" through
                                                                        // DOCOMMAND only for Music, and only when
                                                                        // CONFIGURAITON_FB reads 0. Other media types change
                                                                        // the type output without navigating.
                                                                        if ( Functions.TestForTrue ( Functions.BoolToInt ( CONFIGURAITON_FB.Value == 0 ) ) ) 
                                                                            { __context__.SourceCodeLine = 1290;
                                                                            DOCOMMAND (  __context__ , "navigate nowplaying") ; }
                                                                        
                                                                        }
                                                                    
                                                                    else 
                                                                        {
                                                                        // The later type tests are checked in the order
                                                                        // Movie, Dvr, Pictures, Video, LiveTv. Each value
                                                                        // matches at most one, so the order does not change
                                                                        // the result.
                                                                        if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 == Functions.BoolToInt( DATUM  .ToString() == "Movie" ) ) ) ) 
                                                                            { __context__.SourceCodeLine = 1292;
                                                                            CURRENT_MEDIA_TYPE.Value = (ushort) (2); }
                                                                        
                                                                        else 
                                                                            {
                                                                            if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 == Functions.BoolToInt( DATUM  .ToString() == "Dvr" ) ) ) ) 
                                                                                { __context__.SourceCodeLine = 1293;
                                                                                CURRENT_MEDIA_TYPE.Value = (ushort) (3); }
                                                                            
                                                                            else 
                                                                                {
                                                                                if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 == Functions.BoolToInt( DATUM  .ToString() == "Pictures" ) ) ) ) 
                                                                                    { __context__.SourceCodeLine = 1294;
                                                                                    CURRENT_MEDIA_TYPE.Value = (ushort) (5); }
                                                                                
                                                                                else 
                                                                                    {
                                                                                    if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 == Functions.BoolToInt( DATUM  .ToString() == "Video" ) ) ) ) 
                                                                                        { __context__.SourceCodeLine = 1295;
                                                                                        CURRENT_MEDIA_TYPE.Value = (ushort) (4); }
                                                                                    
                                                                                    else 
                                                                                        {
                                                                                        if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 == Functions.BoolToInt( DATUM  .ToString() == "LiveTv" ) ) ) ) 
                                                                                            { __context__.SourceCodeLine = 1296;
                                                                                            CURRENT_MEDIA_TYPE.Value = (ushort) (8); }
                                                                                        
                                                                                        else 
                                                                                            { __context__.SourceCodeLine = 1297;
                                                                                            // This fallback gives an unrecognised media type the
                                                                                            // same number as LiveTv, so CURRENT_MEDIA_TYPE
                                                                                            // changes on every NowPlayingType message, even one
                                                                                            // with an empty value.
                                                                                            CURRENT_MEDIA_TYPE.Value = (ushort) (8); }
                                                                                        }
                                                                                    
                                                                                    }
                                                                                
                                                                                }
                                                                            
                                                                            }
                                                                        
                                                                        }
                                                                    
                                                                    }
                                                                
                                                                else 
                                                                    {
                                                                    // NowPlayingGuid keeps an identifier in
                                                                    // GSNOWPLAYINGGUID. The value may arrive wrapped in
                                                                    // braces.
                                                                    if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 == Functions.BoolToInt( OBJWORD  .ToString() == "NowPlayingGuid" ) ) ) ) 
                                                                        {
                                                                        __context__.SourceCodeLine = 1303;
                                                                        // When the value starts with "{", the first and last
                                                                        // characters are dropped. For "{abc}" (5
                                                                        // characters), Mid(DATUM, 2, 3) yields "abc". The
                                                                        // last character goes whatever it is, so a value
                                                                        // starting with "{" is expected to end with the
                                                                        // matching brace. A value that doesn't start with
                                                                        // "{" is stored unchanged.
                                                                        if ( Functions.TestForTrue ( Functions.BoolToInt (  ( Functions.Left( DATUM, 1 )  == "{" )  ) ) ) 
                                                                            {
                                                                            __context__.SourceCodeLine = 1303;
                                                                            // DATUM is overwritten in place, so the stored GUID
                                                                            // below sees the stripped text.
                                                                            DATUM  .UpdateValue ( Functions.Mid ( DATUM ,  (int) ( 2 ) ,  (int) ( (Functions.Length( DATUM ) - 2) ) )  ) ; 
                                                                            }
                                                                        
                                                                        __context__.SourceCodeLine = 1304;
                                                                        // GSNOWPLAYINGGUID holds the bare identifier for
                                                                        // other routines in the module; no output is driven
                                                                        // from it here.
                                                                        GSNOWPLAYINGGUID  .UpdateValue ( DATUM  ) ; 
                                                                        }
                                                                    
                                                                    else 
                                                                        {
                                                                        // Recording drives RECORD_FB straight from the
                                                                        // converted value.
                                                                        if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 == Functions.BoolToInt( OBJWORD  .ToString() == "Recording" ) ) ) ) 
                                                                            {
                                                                            __context__.SourceCodeLine = 1307;
                                                                            RECORD_FB.Value = (ushort) (Functions.Abs( STOB( __context__ , DATUM ) ));
                                                                            }
                                                                        
                                                                        else 
                                                                            {
                                                                            // Repeat and RepeatAvailable together decide
                                                                            // REPEAT_FB. The state and the availability are kept
                                                                            // apart so that either can arrive first.
                                                                            if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 == Functions.BoolToInt( OBJWORD  .ToString() == "Repeat" ) ) ) ) 
                                                                                {
                                                                                __context__.SourceCodeLine = 1311;
                                                                                // The repeat state is remembered even while repeat
                                                                                // is unavailable, so it can be shown later when
                                                                                // RepeatAvailable arrives.
                                                                                GIREPEATSTATE = (ushort) (Functions.Abs( STOB( __context__ , DATUM ) ));
                                                                                __context__.SourceCodeLine = 1312;
                                                                                // REPEAT_FB shows the state only while repeat is
                                                                                // available. Otherwise it keeps 2, the value the
                                                                                // RepeatAvailable branch writes for an unavailable
                                                                                // repeat.
                                                                                if ( Functions.TestForTrue ( GIREPEATAVAILABLE ) ) 
                                                                                    { __context__.SourceCodeLine = 1312;
                                                                                    REPEAT_FB.Value = (ushort) (GIREPEATSTATE); }
                                                                                
                                                                                }
                                                                            
                                                                            else 
                                                                                {
                                                                                // RepeatAvailable sets the flag that gates REPEAT_FB
                                                                                // and republishes the feedback at once.
                                                                                if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 == Functions.BoolToInt( OBJWORD  .ToString() == "RepeatAvailable" ) ) ) ) 
                                                                                    {
                                                                                    __context__.SourceCodeLine = 1317;
                                                                                    // Availability is normalised to 0 or 1. Only a
                                                                                    // converted magnitude of exactly 1 counts as
                                                                                    // available; 2 or any other nonzero value counts as
                                                                                    // unavailable.
                                                                                    GIREPEATAVAILABLE = (ushort) (Functions.BoolToInt( (Functions.Abs( STOB( __context__ , DATUM ) ) == 1) ));
                                                                                    __context__.SourceCodeLine = 1318;
                                                                                    // Either order of arrival ends the same way. If
                                                                                    // Repeat came first, its remembered state is
                                                                                    // published here; if RepeatAvailable came first, the
                                                                                    // later Repeat branch publishes it directly.
                                                                                    // Example: a Repeat value converting to 1 while
                                                                                    // repeat is unavailable leaves REPEAT_FB at 2, and a
                                                                                    // later RepeatAvailable converting to 1 then sets
                                                                                    // REPEAT_FB to 1.
                                                                                    if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 == GIREPEATAVAILABLE ) ) ) 
                                                                                        {
                                                                                        __context__.SourceCodeLine = 1321;
                                                                                        REPEAT_FB.Value = (ushort) (GIREPEATSTATE);
                                                                                        }
                                                                                    
                                                                                    else 
                                                                                        {
                                                                                        __context__.SourceCodeLine = 1325;
                                                                                        // Writing 2 keeps an unavailable repeat distinct on
                                                                                        // REPEAT_FB from a stored state of 0.
                                                                                        REPEAT_FB.Value = (ushort) (2);
                                                                                        }
                                                                                    
                                                                                    }
                                                                                
                                                                                else 
                                                                                    {
                                                                                    // Shuffle mirrors Repeat. The state is remembered in
                                                                                    // GISHUFFLESTATE and is shown on SHUFFLE_FB only
                                                                                    // while GISHUFFLEAVAILABLE equals 1.
                                                                                    if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 == Functions.BoolToInt( OBJWORD  .ToString() == "Shuffle" ) ) ) ) 
                                                                                        {
                                                                                        __context__.SourceCodeLine = 1331;
                                                                                        GISHUFFLESTATE = (ushort) (Functions.Abs( STOB( __context__ , DATUM ) ));
                                                                                        __context__.SourceCodeLine = 1332;
                                                                                        // The gate compares with 1 exactly, and
                                                                                        // GISHUFFLEAVAILABLE is stored without normalising,
                                                                                        // so a stored availability of 2 or more keeps the
                                                                                        // state hidden.
                                                                                        if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 == GISHUFFLEAVAILABLE ) ) ) 
                                                                                            { __context__.SourceCodeLine = 1332;
                                                                                            SHUFFLE_FB.Value = (ushort) (GISHUFFLESTATE); }
                                                                                        
                                                                                        }
                                                                                    
                                                                                    else 
                                                                                        {
                                                                                        // ShuffleAvailable sets the gate for SHUFFLE_FB and
                                                                                        // republishes the feedback, the same way
                                                                                        // RepeatAvailable does for repeat.
                                                                                        if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 == Functions.BoolToInt( OBJWORD  .ToString() == "ShuffleAvailable" ) ) ) ) 
                                                                                            {
                                                                                            __context__.SourceCodeLine = 1337;
                                                                                            // Unlike repeat availability, the shuffle flag is
                                                                                            // stored as the raw magnitude from Abs(STOB), not
                                                                                            // reduced to 0 or 1. The tests compare it with 1, so
                                                                                            // any other stored value behaves as unavailable.
                                                                                            GISHUFFLEAVAILABLE = (ushort) (Functions.Abs( STOB( __context__ , DATUM ) ));
                                                                                            __context__.SourceCodeLine = 1338;
                                                                                            // If Shuffle arrived earlier, this republishes its
                                                                                            // remembered state. Otherwise SHUFFLE_FB gets 2
                                                                                            // until availability becomes 1.
                                                                                            if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 == GISHUFFLEAVAILABLE ) ) ) 
                                                                                                {
                                                                                                __context__.SourceCodeLine = 1340;
                                                                                                SHUFFLE_FB.Value = (ushort) (GISHUFFLESTATE);
                                                                                                }
                                                                                            
                                                                                            else 
                                                                                                {
                                                                                                __context__.SourceCodeLine = 1344;
                                                                                                // As with repeat, 2 on SHUFFLE_FB marks shuffle as
                                                                                                // unavailable.
                                                                                                SHUFFLE_FB.Value = (ushort) (2);
                                                                                                }
                                                                                            
                                                                                            }
                                                                                        
                                                                                        else 
                                                                                            {
                                                                                            // The Supports entries each store one capability
                                                                                            // flag in a module field, and none of them drives an
                                                                                            // output directly. Each entry overwrites its own
                                                                                            // field, so the last message for a capability wins.
                                                                                            if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 == Functions.BoolToInt( OBJWORD  .ToString() == "SupportsMusic" ) ) ) ) 
                                                                                                {
                                                                                                __context__.SourceCodeLine = 1348;
                                                                                                SUPPORTSMUSIC = (ushort) (Functions.Abs( STOB( __context__ , DATUM ) ));
                                                                                                }
                                                                                            
                                                                                            else 
                                                                                                {
                                                                                                // Some field names don't match the message names:
                                                                                                // SupportsVideos goes to SUPPORTSVIDEO, and
                                                                                                // SupportsVolumeUpDown goes to SUPPORTSVOLUME below.
                                                                                                if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 == Functions.BoolToInt( OBJWORD  .ToString() == "SupportsVideos" ) ) ) ) 
                                                                                                    { __context__.SourceCodeLine = 1349;
                                                                                                    SUPPORTSVIDEO = (ushort) (Functions.Abs( STOB( __context__ , DATUM ) )); }
                                                                                                
                                                                                                else 
                                                                                                    {
                                                                                                    if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 == Functions.BoolToInt( OBJWORD  .ToString() == "SupportsLiveTv" ) ) ) ) 
                                                                                                        { __context__.SourceCodeLine = 1350;
                                                                                                        SUPPORTSLIVETV = (ushort) (Functions.Abs( STOB( __context__ , DATUM ) )); }
                                                                                                    
                                                                                                    else 
                                                                                                        {
                                                                                                        // SupportsRecordedTv, SupportsEpg, SupportsMovies,
                                                                                                        // SupportsPictures and SupportsRadio each store a
                                                                                                        // flag in the matching SUPPORTS field in the same
                                                                                                        // way.
                                                                                                        if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 == Functions.BoolToInt( OBJWORD  .ToString() == "SupportsRecordedTv" ) ) ) ) 
                                                                                                            { __context__.SourceCodeLine = 1351;
                                                                                                            SUPPORTSRECORDEDTV = (ushort) (Functions.Abs( STOB( __context__ , DATUM ) )); }
                                                                                                        
                                                                                                        else 
                                                                                                            {
                                                                                                            if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 == Functions.BoolToInt( OBJWORD  .ToString() == "SupportsEpg" ) ) ) ) 
                                                                                                                { __context__.SourceCodeLine = 1352;
                                                                                                                SUPPORTSEPG = (ushort) (Functions.Abs( STOB( __context__ , DATUM ) )); }
                                                                                                            
                                                                                                            else 
                                                                                                                {
                                                                                                                if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 == Functions.BoolToInt( OBJWORD  .ToString() == "SupportsMovies" ) ) ) ) 
                                                                                                                    { __context__.SourceCodeLine = 1353;
                                                                                                                    SUPPORTSMOVIES = (ushort) (Functions.Abs( STOB( __context__ , DATUM ) )); }
                                                                                                                
                                                                                                                else 
                                                                                                                    {
                                                                                                                    if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 == Functions.BoolToInt( OBJWORD  .ToString() == "SupportsPictures" ) ) ) ) 
                                                                                                                        { __context__.SourceCodeLine = 1354;
                                                                                                                        SUPPORTSPICTURES = (ushort) (Functions.Abs( STOB( __context__ , DATUM ) )); }
                                                                                                                    
                                                                                                                    else 
                                                                                                                        {
                                                                                                                        if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 == Functions.BoolToInt( OBJWORD  .ToString() == "SupportsRadio" ) ) ) ) 
                                                                                                                            { __context__.SourceCodeLine = 1355;
                                                                                                                            SUPPORTSRADIO = (ushort) (Functions.Abs( STOB( __context__ , DATUM ) )); }
                                                                                                                        
                                                                                                                        else 
                                                                                                                            {
                                                                                                                            if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 == Functions.BoolToInt( OBJWORD  .ToString() == "SupportsVolumeUpDown" ) ) ) ) 
                                                                                                                                { __context__.SourceCodeLine = 1356;
                                                                                                                                // SUPPORTSVOLUME holds the SupportsVolumeUpDown
                                                                                                                                // flag, after the same Abs(STOB) conversion as the
                                                                                                                                // other capabilities.
                                                                                                                                SUPPORTSVOLUME = (ushort) (Functions.Abs( STOB( __context__ , DATUM ) )); }
                                                                                                                            
                                                                                                                            else 
                                                                                                                                {
                                                                                                                                // SupportsStatus stores nothing; its value is
                                                                                                                                // ignored.
                                                                                                                                if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 == Functions.BoolToInt( OBJWORD  .ToString() == "SupportsStatus" ) ) ) ) 
                                                                                                                                    { __context__.SourceCodeLine = 1357;
                                                                                                                                    // SupportsStatus is the only branch in this chain
                                                                                                                                    // that calls UPDATEUICAPIBILITIES. The capability
                                                                                                                                    // branches above only set fields and do not call it.
                                                                                                                                    UPDATEUICAPIBILITIES (  __context__  ) ; }
                                                                                                                                
                                                                                                                                else 
                                                                                                                                    {
                                                                                                                                    // ThumbsDown drives THUMBSDOWN_ENABLED_FB through an
                                                                                                                                    // offset mapping that keeps 0 for the "-1" case.
                                                                                                                                    if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 == Functions.BoolToInt( OBJWORD  .ToString() == "ThumbsDown" ) ) ) ) 
                                                                                                                                        {
                                                                                                                                        __context__.SourceCodeLine = 1361;
                                                                                                                                        // The exact text "-1" maps to 0. Any other value is
                                                                                                                                        // converted with Atoi and raised by one, so "0"
                                                                                                                                        // becomes 1 and "1" becomes 2.
                                                                                                                                        if ( Functions.TestForTrue ( Functions.BoolToInt ( DATUM  != "-1" ) ) ) 
                                                                                                                                            {
                                                                                                                                            __context__.SourceCodeLine = 1363;
                                                                                                                                            THUMBSDOWN_ENABLED_FB.Value = (ushort) ((Functions.Atoi( DATUM ) + 1));
                                                                                                                                            }
                                                                                                                                        
                                                                                                                                        else 
                                                                                                                                            {
                                                                                                                                            __context__.SourceCodeLine = 1367;
                                                                                                                                            THUMBSDOWN_ENABLED_FB.Value = (ushort) (0);
                                                                                                                                            }
                                                                                                                                        
                                                                                                                                        }
                                                                                                                                    
                                                                                                                                    else 
                                                                                                                                        {
                                                                                                                                        // ThumbsUp uses the same mapping as ThumbsDown for
                                                                                                                                        // THUMBSUP_ENABLED_FB: "-1" gives 0, and any other
                                                                                                                                        // value gives Atoi plus one.
                                                                                                                                        if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 == Functions.BoolToInt( OBJWORD  .ToString() == "ThumbsUp" ) ) ) ) 
                                                                                                                                            {
                                                                                                                                            __context__.SourceCodeLine = 1373;
                                                                                                                                            // The test is a string comparison with "-1", so a
                                                                                                                                            // value such as " -1" with a leading space is not
                                                                                                                                            // treated as the special case and goes through Atoi
                                                                                                                                            // instead.
                                                                                                                                            if ( Functions.TestForTrue ( Functions.BoolToInt ( DATUM  != "-1" ) ) ) 
                                                                                                                                                {
                                                                                                                                                __context__.SourceCodeLine = 1375;
                                                                                                                                                THUMBSUP_ENABLED_FB.Value = (ushort) ((Functions.Atoi( DATUM ) + 1));
                                                                                                                                                }
                                                                                                                                            
                                                                                                                                            else 
                                                                                                                                                {
                                                                                                                                                __context__.SourceCodeLine = 1379;
                                                                                                                                                THUMBSUP_ENABLED_FB.Value = (ushort) (0);
                                                                                                                                                }
                                                                                                                                            
                                                                                                                                            }
                                                                                                                                        
                                                                                                                                        else 
                                                                                                                                            {
                                                                                                                                            // TotalTracks records the track count and can finish
                                                                                                                                            // a jump that was requested earlier.
                                                                                                                                            if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 == Functions.BoolToInt( OBJWORD  .ToString() == "TotalTracks" ) ) ) ) 
                                                                                                                                                {
                                                                                                                                                __context__.SourceCodeLine = 1385;
                                                                                                                                                // The count is kept in GITOTALTRACKS on every
                                                                                                                                                // TotalTracks message, whether or not a jump is
                                                                                                                                                // pending.
                                                                                                                                                GITOTALTRACKS = (ushort) (Functions.Atoi( DATUM ));
                                                                                                                                                __context__.SourceCodeLine = 1386;
                                                                                                                                                // GBJUMP is a one-shot request set outside this
                                                                                                                                                // method. When it is 1, the arriving track count
                                                                                                                                                // completes the request and the flag is cleared, so
                                                                                                                                                // later TotalTracks messages don't repeat the jump.
                                                                                                                                                if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 == GBJUMP ) ) ) 
                                                                                                                                                    {
                                                                                                                                                    __context__.SourceCodeLine = 1387;
                                                                                                                                                    // Builds the command from the track count: a count
                                                                                                                                                    // of 12 gives "JumpToNowPlayingItem 12". The
                                                                                                                                                    // 21-character prefix plus at most five digits of a
                                                                                                                                                    // ushort fits DATUM2's 64 characters.
                                                                                                                                                    DATUM2  .UpdateValue ( "JumpToNowPlayingItem " + Functions.ItoA (  (int) ( GITOTALTRACKS ) )  ) ; 
                                                                                                                                                    __context__.SourceCodeLine = 1388;
                                                                                                                                                    // The jump command goes out before the unmute
                                                                                                                                                    // command, both through DOCOMMAND.
                                                                                                                                                    DOCOMMAND (  __context__ , DATUM2) ; 
                                                                                                                                                    __context__.SourceCodeLine = 1389;
                                                                                                                                                    // The unmute is sent only as part of a pending jump;
                                                                                                                                                    // a TotalTracks message without GBJUMP set sends
                                                                                                                                                    // nothing.
                                                                                                                                                    DOCOMMAND (  __context__ , "Mute False") ; 
                                                                                                                                                    __context__.SourceCodeLine = 1390;
                                                                                                                                                    // Clearing the flag after both commands are issued
                                                                                                                                                    // means a second TotalTracks message arriving later
                                                                                                                                                    // finds no jump pending.
                                                                                                                                                    GBJUMP = (ushort) (0);
                                                                                                                                                    }
                                                                                                                                                
                                                                                                                                                }
                                                                                                                                            
                                                                                                                                            else 
                                                                                                                                                {
                                                                                                                                                // TrackDuration hands the raw value text, unparsed,
                                                                                                                                                // to SETTRACKLEN.
                                                                                                                                                if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 == Functions.BoolToInt( OBJWORD  .ToString() == "TrackDuration" ) ) ) ) 
                                                                                                                                                    { __context__.SourceCodeLine = 1394;
                                                                                                                                                    SETTRACKLEN (  __context__ , DATUM ) ; }
                                                                                                                                                
                                                                                                                                                else 
                                                                                                                                                    {
                                                                                                                                                    // TrackTime hands the raw value text, unparsed, to
                                                                                                                                                    // SETTRACKTIME.
                                                                                                                                                    if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 == Functions.BoolToInt( OBJWORD  .ToString() == "TrackTime" ) ) ) ) 
                                                                                                                                                        { __context__.SourceCodeLine = 1396;
                                                                                                                                                        SETTRACKTIME (  __context__ , DATUM ) ; }
                                                                                                                                                    
                                                                                                                                                    else 
                                                                                                                                                        {
                                                                                                                                                        // TrackNumber publishes the current track number as
                                                                                                                                                        // text, or blanks it when there is no usable number.
                                                                                                                                                        if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 == Functions.BoolToInt( OBJWORD  .ToString() == "TrackNumber" ) ) ) ) 
                                                                                                                                                            {
                                                                                                                                                            __context__.SourceCodeLine = 1401;
                                                                                                                                                            // A track number is shown only when Atoi gives a
                                                                                                                                                            // value above 0, and the raw text is published
                                                                                                                                                            // rather than the converted number. A value of "0",
                                                                                                                                                            // or one that Atoi reads as 0, clears
                                                                                                                                                            // PLAYING_TRACK_NUMBER to an empty string.
                                                                                                                                                            if ( Functions.TestForTrue ( Functions.BoolToInt ( Functions.Atoi( DATUM ) > 0 ) ) ) 
                                                                                                                                                                {
                                                                                                                                                                __context__.SourceCodeLine = 1403;
                                                                                                                                                                PLAYING_TRACK_NUMBER  .UpdateValue ( DATUM  ) ; 
                                                                                                                                                                }
                                                                                                                                                            
                                                                                                                                                            else 
                                                                                                                                                                {
                                                                                                                                                                __context__.SourceCodeLine = 1407;
                                                                                                                                                                PLAYING_TRACK_NUMBER  .UpdateValue ( ""  ) ; 
                                                                                                                                                                }
                                                                                                                                                            
                                                                                                                                                            }
                                                                                                                                                        
                                                                                                                                                        else 
                                                                                                                                                            {
                                                                                                                                                            // Volume sets VOLUME_FB to the Atoi result directly,
                                                                                                                                                            // with no scaling or range check here.
                                                                                                                                                            if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 == Functions.BoolToInt( OBJWORD  .ToString() == "Volume" ) ) ) ) 
                                                                                                                                                                { __context__.SourceCodeLine = 1411;
                                                                                                                                                                VOLUME_FB.Value = (ushort) (Functions.Atoi( DATUM )); }
                                                                                                                                                            
                                                                                                                                                            else 
                                                                                                                                                                {
                                                                                                                                                                // UI values begin with a command word and a space,
                                                                                                                                                                // followed by that command's own data.
                                                                                                                                                                if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 == Functions.BoolToInt( OBJWORD  .ToString() == "UI" ) ) ) ) 
                                                                                                                                                                    {
                                                                                                                                                                    __context__.SourceCodeLine = 1415;
                                                                                                                                                                    // Functions.Remove cuts the text up to and including
                                                                                                                                                                    // the first space out of DATUM and returns it.
                                                                                                                                                                    // UIFIGSEL thus holds the command word with its
                                                                                                                                                                    // trailing space, and DATUM keeps only the rest.
                                                                                                                                                                    // Example: "MessageBox xyz" leaves UIFIGSEL =
                                                                                                                                                                    // "MessageBox " and DATUM = "xyz". A value with no
                                                                                                                                                                    // space gives an empty UIFIGSEL, which matches none
                                                                                                                                                                    // of the cases below.
                                                                                                                                                                    UIFIGSEL  .UpdateValue ( Functions.Remove ( " " , DATUM , 1 )  ) ; 
                                                                                                                                                                    __context__.SourceCodeLine = 1417;
                                                                                                                                                                    // The compared words include the trailing space that
                                                                                                                                                                    // Remove leaves on. The longest, "StatusMessage " at
                                                                                                                                                                    // 14 characters, fits UIFIGSEL's 16.
                                                                                                                                                                    if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 == Functions.BoolToInt( UIFIGSEL  .ToString() == "Clear ") ) ) ) 
                                                                                                                                                                        {
                                                                                                                                                                        __context__.SourceCodeLine = 1419;
                                                                                                                                                                        // Clear hides the dialog at once, without the timed
                                                                                                                                                                        // close that StatusMessage uses.
                                                                                                                                                                        DIALOG_ENABLED_FB.Value = (ushort) (0);
                                                                                                                                                                        }
                                                                                                                                                                    
                                                                                                                                                                    else 
                                                                                                                                                                        {
                                                                                                                                                                        __context__.SourceCodeLine = 1422;
                                                                                                                                                                        if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 == Functions.BoolToInt( UIFIGSEL  .ToString() == "InputBox ") ) ) ) 
                                                                                                                                                                            {
                                                                                                                                                                            __context__.SourceCodeLine = 1424;
                                                                                                                                                                            // GETKBINPUTUI gets DATUM after the command word has
                                                                                                                                                                            // been cut off, so it sees only the remainder of the
                                                                                                                                                                            // value.
                                                                                                                                                                            GETKBINPUTUI (  __context__ , DATUM) ; 
                                                                                                                                                                            }
                                                                                                                                                                        
                                                                                                                                                                        else 
                                                                                                                                                                            {
                                                                                                                                                                            __context__.SourceCodeLine = 1427;
                                                                                                                                                                            if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 == Functions.BoolToInt( UIFIGSEL  .ToString() == "MessageBox ") ) ) ) 
                                                                                                                                                                                {
                                                                                                                                                                                __context__.SourceCodeLine = 1429;
                                                                                                                                                                                // SHOWMESSAGEBOX likewise gets only the remainder
                                                                                                                                                                                // after "MessageBox ".
                                                                                                                                                                                SHOWMESSAGEBOX (  __context__ , DATUM) ; 
                                                                                                                                                                                }
                                                                                                                                                                            
                                                                                                                                                                            else 
                                                                                                                                                                                {
                                                                                                                                                                                __context__.SourceCodeLine = 1432;
                                                                                                                                                                                if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 == Functions.BoolToInt( UIFIGSEL  .ToString() == "Navigate ") ) ) ) 
                                                                                                                                                                                    {
                                                                                                                                                                                    __context__.SourceCodeLine = 1434;
                                                                                                                                                                                    // Navigate ignores the rest of the value and calls
                                                                                                                                                                                    // PAGEFLIP with the fixed argument 4.
                                                                                                                                                                                    PAGEFLIP (  __context__ , (ushort)( 4 )) ; 
                                                                                                                                                                                    }
                                                                                                                                                                                
                                                                                                                                                                                else 
                                                                                                                                                                                    {
                                                                                                                                                                                    __context__.SourceCodeLine = 1437;
                                                                                                                                                                                    // StatusMessage shows a dialog with no buttons, then
                                                                                                                                                                                    // closes it after a timed wait.
                                                                                                                                                                                    if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 == Functions.BoolToInt( UIFIGSEL  .ToString() == "StatusMessage ") ) ) ) 
                                                                                                                                                                                        {
                                                                                                                                                                                        __context__.SourceCodeLine = 1439;
                                                                                                                                                                                        // The caption comes from GSFILTERSDESC, which
                                                                                                                                                                                        // SETFILTERDESCRIPTION fills. If that routine has
                                                                                                                                                                                        // not run, the caption is whatever GSFILTERSDESC
                                                                                                                                                                                        // held before.
                                                                                                                                                                                        MESSAGECAPTION__DOLLAR__  .UpdateValue ( GSFILTERSDESC  ) ; 
                                                                                                                                                                                        __context__.SourceCodeLine = 1440;
                                                                                                                                                                                        // Drops the first and last characters of the
                                                                                                                                                                                        // remainder. A 9-character remainder gives the 7
                                                                                                                                                                                        // characters at positions 2 to 8.
                                                                                                                                                                                        MESSAGETEXT__DOLLAR__  .UpdateValue ( Functions.Mid ( DATUM ,  (int) ( 2 ) ,  (int) ( (Functions.Length( DATUM ) - 2) ) )  ) ; 
                                                                                                                                                                                        __context__.SourceCodeLine = 1441;
                                                                                                                                                                                        // DIALOG_BUTTONS is set to 0 before
                                                                                                                                                                                        // DIALOG_ENABLED_FB goes high, so the dialog opens
                                                                                                                                                                                        // with that button setting already in place.
                                                                                                                                                                                        DIALOG_BUTTONS.Value = (ushort) (0);
                                                                                                                                                                                        __context__.SourceCodeLine = 1442;
                                                                                                                                                                                        // Caption, text and button setting are all written
                                                                                                                                                                                        // before the dialog is enabled, so it never shows
                                                                                                                                                                                        // with the previous message's text.
                                                                                                                                                                                        DIALOG_ENABLED_FB.Value = (ushort) (1);
                                                                                                                                                                                        __context__.SourceCodeLine = 1444;
                                                                                                                                                                                        // Starts the wait that closes the dialog. When it
                                                                                                                                                                                        // expires, the handler passed here runs and clears
                                                                                                                                                                                        // DIALOG_ENABLED_FB.
                                                                                                                                                                                        CreateWait ( "__SPLS_TMPVAR__WAITLABEL_2__" , 500 , __SPLS_TMPVAR__WAITLABEL_2___Callback ) ;
                                                                                                                                                                                        }
                                                                                                                                                                                    
                                                                                                                                                                                    }
                                                                                                                                                                                
                                                                                                                                                                                }
                                                                                                                                                                            
                                                                                                                                                                            }
                                                                                                                                                                        
                                                                                                                                                                        }
                                                                                                                                                                    
                                                                                                                                                                    }
                                                                                                                                                                
                                                                                                                                                                }
                                                                                                                                                            
                                                                                                                                                            }
                                                                                                                                                        
                                                                                                                                                        }
                                                                                                                                                    
                                                                                                                                                    }
                                                                                                                                                
                                                                                                                                                }
                                                                                                                                            
                                                                                                                                            }
                                                                                                                                        
                                                                                                                                        }
                                                                                                                                    
                                                                                                                                    }
                                                                                                                                
                                                                                                                                }
                                                                                                                            
                                                                                                                            }
                                                                                                                        
                                                                                                                        }
                                                                                                                    
                                                                                                                    }
                                                                                                                
                                                                                                                }
                                                                                                            
                                                                                                            }
                                                                                                        
                                                                                                        }
                                                                                                    
                                                                                                    }
                                                                                                
                                                                                                }
                                                                                            
                                                                                            }
                                                                                        
                                                                                        }
                                                                                    
                                                                                    }
                                                                                
                                                                                }
                                                                            
                                                                            }
                                                                        
                                                                        }
                                                                    
                                                                    }
                                                                
                                                                }
                                                            
                                                            }
                                                        
                                                        }
                                                    
                                                    }
                                                
                                                }
                                            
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
            /// Runs when the status-message wait expires. It sets up an execution context from the
            /// Wait, takes the wait off the pending list and clears DIALOG_ENABLED_FB. The dialog
            /// is cleared whether or not a UI Clear already hid it.
            /// </summary>
            public void __SPLS_TMPVAR__WAITLABEL_2___CallbackFn( object stateInfo )
            {
                 try
                 {
                // stateInfo is the Wait that fired. If anything else is passed, the cast throws,
                // and the catch below handles that exception.
                Wait __LocalWait__ = (Wait)stateInfo;
                // The context returned here is what the rest of the callback body runs under.
                SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
                // The fired wait comes off the module's wait list before the callback does its own
                // work.
                __LocalWait__.RemoveFromList();
                
                __context__.SourceCodeLine = 1446;
                // Only the enable feedback is reset; the caption and text outputs keep their last
                // values.
                DIALOG_ENABLED_FB.Value = (ushort) (0);
                
                 }
                 catch(System.Exception ObjectCatchHandlerException)
                 {
                     // Any exception in the body goes to ObjectCatchHandler instead of leaving the
                     // callback.
                     ObjectCatchHandler(ObjectCatchHandlerException);
                 }
                 finally
                 {
                    // ObjectFinallyHandler runs on both the normal and the exception path.
                    ObjectFinallyHandler();
                }
                 }
                 
            
        /// <summary>
        /// Extracts the filter description from DATUM into GSFILTERSDESC. The StatusMessage branch
        /// of PARSESTATECHANGE later uses that text as the dialog caption, so this must run before
        /// a status message for the caption to be current.
        /// </summary>
        void SETFILTERDESCRIPTION(SplusExecutionContext __context__, CrestronString DATUM)
        {
            
            
            ushort DIPPOS = 0;
            
            
            __context__.SourceCodeLine = 1457;
            // Find returns the 1-based position of "Ok", or 0 when it is absent.
            DIPPOS = (ushort) ( Functions.Find( "Ok" , DATUM ) ) ; 
            __context__.SourceCodeLine = 1458;
            // The copied text starts four characters after the "O", skipping "Ok" and the two
            // characters after it, and its length leaves out the final character. Example: a
            // 20-character DATUM with "Ok" at 3 gives Mid(DATUM, 7, 13), which is positions 7 to
            // 19. With no "Ok", DIPPOS is 0 and the copy runs from position 4 to one before the
            // end.
            GSFILTERSDESC  .UpdateValue ( Functions.Mid ( DATUM ,  (int) ( (DIPPOS + 4) ) ,  (int) ( (Functions.Length( DATUM ) - (DIPPOS + 4)) ) )  ) ; 
            
        }
        
    }
}
