/*
 * Turns text records from a media server connection into list rows and media-info outputs.
 * PROCESSLISTITEM reads one list row per call, stores its fields at the next value of the shared
 * GILISTINDEX and drives that slot's item text, subtext, art and TITLE_ENABLED state.
 * PROCESSMOVIEPROPERTY splits a "name=value" property and routes the value to one of the MEDIAINFO
 * outputs. PROCESSLISTEND runs after the rows and uses GILISTINDEX to blank every slot past the
 * last row. It also clears the fetching and busy flags and refreshes the navigation and search
 * feedback. GIBUTTONSTATE is a class field, so row types that do not set it reuse the value left
 * by an earlier row.
 */
using Crestron.Logos.SplusObjects;
using Crestron.Logos.SplusLibrary;

namespace UserModule_ELNOREX_MMS_IP_PROCESSOR
{
    public partial class UserModuleClass_ELNOREX_MMS_IP_PROCESSOR : SplusObject
    {
        /// <summary>
        /// Handles one list row: moves GILISTINDEX to the next slot, reads the row's fields in
        /// order with repeated GETFIELD calls on IN$, and branches on the type field to decide
        /// which further fields to read and how to build the item text, subtext and button state.
        /// The order of GETFIELD calls in each branch sets which field lands in which variable, so
        /// reordering them shifts every later field.
        /// </summary>
        private void PROCESSLISTITEM ( SplusExecutionContext __context__, CrestronString IN__DOLLAR__ ) 
            { 
            // Locals are rebuilt on each call, so STITLE starts empty and a branch that never
            // assigns it leaves the row's subtext blank.
            CrestronString STYPE;
            STYPE  = new CrestronString( InheritedStringEncoding, 25, this );
            
            CrestronString STITLE;
            STITLE  = new CrestronString( InheritedStringEncoding, 255, this );
            
            CrestronString SART;
            SART  = new CrestronString( InheritedStringEncoding, 256, this );
            
            CrestronString SINSTANCE;
            SINSTANCE  = new CrestronString( InheritedStringEncoding, 64, this );
            
            CrestronString SIP_PORT;
            SIP_PORT  = new CrestronString( InheritedStringEncoding, 5, this );
            
            CrestronString SEID;
            SEID  = new CrestronString( InheritedStringEncoding, 24, this );
            
            CrestronString SPRIMARY;
            SPRIMARY  = new CrestronString( InheritedStringEncoding, 255, this );
            
            CrestronString SSECONDARY;
            SSECONDARY  = new CrestronString( InheritedStringEncoding, 255, this );
            
            CrestronString SETITLE;
            SETITLE  = new CrestronString( InheritedStringEncoding, 255, this );
            
            CrestronString SID;
            SID  = new CrestronString( InheritedStringEncoding, 128, this );
            
            CrestronString SSTATE;
            SSTATE  = new CrestronString( InheritedStringEncoding, 1, this );
            
            CrestronString SARTURL;
            SARTURL  = new CrestronString( InheritedStringEncoding, 128, this );
            
            CrestronString STEMP;
            STEMP  = new CrestronString( InheritedStringEncoding, 512, this );
            
            ushort IPREVINDEX = 0;
            ushort IFIRSTSPACE = 0;
            ushort ILASTSPACE = 0;
            
            
            __context__.SourceCodeLine = 790;
            // The slot number from before this row is kept so the first-character step near the
            // end can tell when the second row is being stored.
            IPREVINDEX = (ushort) ( GILISTINDEX ) ; 
            __context__.SourceCodeLine = 792;
            GILISTINDEX = (ushort) ( (GILISTINDEX + 1) ) ; 
            __context__.SourceCodeLine = 793;
            // Drops the first two characters of the record before any field is read, so GETFIELD
            // starts at the type field.
            IN__DOLLAR__  .UpdateValue ( Functions.Right ( IN__DOLLAR__ ,  (int) ( (Functions.Length( IN__DOLLAR__ ) - 2) ) )  ) ; 
            __context__.SourceCodeLine = 795;
            // The first three fields are type, GUID and item text, in that order, for every row
            // type.
            GSTYPE [ GILISTINDEX]  .UpdateValue ( GETFIELD (  __context__ , IN__DOLLAR__ )  ) ; 
            __context__.SourceCodeLine = 796;
            GSGUID [ GILISTINDEX]  .UpdateValue ( GETFIELD (  __context__ , IN__DOLLAR__ )  ) ; 
            __context__.SourceCodeLine = 797;
            // A GUID starting with "{" loses its first and last characters: "{ABC}" (length 5)
            // becomes Mid from 2 for 3 characters, "ABC". The stripped GUID is the one later
            // passed to GETARTURL.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Left( GSGUID [ GILISTINDEX] , 1 ) == "{" ))  ) ) 
                { 
                __context__.SourceCodeLine = 797;
                GSGUID [ GILISTINDEX]  .UpdateValue ( Functions.Mid ( GSGUID [ GILISTINDEX] ,  (int) ( 2 ) ,  (int) ( (Functions.Length( GSGUID [ GILISTINDEX] ) - 2) ) )  ) ; 
                } 
            
            __context__.SourceCodeLine = 798;
            GSITEM [ GILISTINDEX]  .UpdateValue ( GETFIELD (  __context__ , IN__DOLLAR__ )  ) ; 
            __context__.SourceCodeLine = 801;
            // A row with both GUID and item empty is treated as a bare instance entry: the text
            // read as the type becomes the item text, the type is rewritten to "Instance", and no
            // more fields are read.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt( GSGUID [ GILISTINDEX] == "" )) && Functions.TestForTrue ( Functions.BoolToInt( GSITEM [ GILISTINDEX] == "" )) ))  ) ) 
                { 
                __context__.SourceCodeLine = 803;
                GSITEM [ GILISTINDEX]  .UpdateValue ( GSTYPE [ GILISTINDEX]  ) ; 
                __context__.SourceCodeLine = 804;
                GSTYPE [ GILISTINDEX]  .UpdateValue ( "Instance"  ) ; 
                __context__.SourceCodeLine = 805;
                GIBUTTONSTATE = (ushort) ( 6 ) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 809;
                // Title rows carry four more fields (a time, an unused title, a primary and a
                // secondary line), then state, list actions and actions.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt(GSTYPE[ GILISTINDEX]  == "Title"))  ) ) 
                    {
                    __context__.SourceCodeLine = 812;
                    SEID  .UpdateValue ( GETFIELD (  __context__ , IN__DOLLAR__ )  ) ; 
                    __context__.SourceCodeLine = 813;
                    SETITLE  .UpdateValue ( GETFIELD (  __context__ , IN__DOLLAR__ )  ) ; 
                    __context__.SourceCodeLine = 814;
                    SPRIMARY  .UpdateValue ( GETFIELD (  __context__ , IN__DOLLAR__ )  ) ; 
                    __context__.SourceCodeLine = 815;
                    SSECONDARY  .UpdateValue ( GETFIELD (  __context__ , IN__DOLLAR__ )  ) ; 
                    __context__.SourceCodeLine = 817;
                    // An all-zero time "00:00:00" gives an empty time. Otherwise leading zero
                    // hours and one leading zero digit are dropped, so "00:03:25" becomes "03:25"
                    // and then "3:25". A time such as "01:23:45" has no "00:" prefix and keeps its
                    // first character.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( SEID != "00:00:00" ))  ) ) 
                        {
                        __context__.SourceCodeLine = 819;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.Left( SEID , 3 ) == "00:" ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 819;
                            // Mid from 4 for 5 characters keeps "mm:ss" after the "00:" hour part.
                            SEID  .UpdateValue ( Functions.Mid ( SEID ,  (int) ( 4 ) ,  (int) ( 5 ) )  ) ; 
                            }
                        
                        __context__.SourceCodeLine = 820;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.Left( SEID , 1 ) == "0" ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 820;
                            // Mid from 2 for 4 characters keeps "m:ss" once the leading "0" of the
                            // minutes is gone.
                            SEID  .UpdateValue ( Functions.Mid ( SEID ,  (int) ( 2 ) ,  (int) ( 4 ) )  ) ; 
                            }
                        
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 824;
                        SEID  .UpdateValue ( "") ; 
                        }
                    
                    __context__.SourceCodeLine = 827;
                    // The subtext becomes the primary line and the shortened time, e.g. "Song -
                    // 3:25". With an empty time it ends in " - ".
                    STITLE .UpdateValue ( SPRIMARY + " - " + SEID  ) ; 
                    __context__.SourceCodeLine = 829;
                    SSTATE  .UpdateValue ( GETFIELD (  __context__ , IN__DOLLAR__ )  ) ; 
                    __context__.SourceCodeLine = 831;
                    GSLISTACTIONS [ GILISTINDEX]  .UpdateValue ( GETFIELD (  __context__ , IN__DOLLAR__ )  ) ; 
                    __context__.SourceCodeLine = 832;
                    GSACTIONS [ GILISTINDEX]  .UpdateValue ( GETFIELD (  __context__ , IN__DOLLAR__ )  ) ; 
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 836;
                    // Album rows may hold a trailing parenthesised part in the item text. That
                    // part is moved to the subtext and the item keeps the text before "(".
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt(GSTYPE[ GILISTINDEX]  == "Album"))  ) ) 
                        {
                        __context__.SourceCodeLine = 838;
                        // ReverseFind returns the 1-based position of the last ")", or 0 if there
                        // is none. In that case IFIRSTSPACE stays at its initial 0 and the split
                        // below is skipped.
                        ILASTSPACE = (ushort) ( Functions.ReverseFind( ")" , GSITEM [ GILISTINDEX] ) ) ; 
                        __context__.SourceCodeLine = 839;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( ILASTSPACE != 0 ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 839;
                            // The search for "(" starts just left of the ")" so the pair found is
                            // the last one in the text.
                            IFIRSTSPACE = (ushort) ( Functions.ReverseFind( "(" , GSITEM [ GILISTINDEX] ,  (int) ( (ILASTSPACE - 1) ) ) ) ; 
                            }
                        
                        __context__.SourceCodeLine = 840;
                        // The split is done only when "(" was found and at least one character
                        // sits between the brackets, so "Name ()" is left unchanged.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( ( Functions.TestForTrue ( Functions.BoolToInt( IFIRSTSPACE != 0 )) && Functions.TestForTrue ( Functions.BoolToInt( ILASTSPACE > (IFIRSTSPACE + 1) ) ) ) ))  ) ) 
                            {
                            __context__.SourceCodeLine = 842;
                            // For "Abbey Road (The Beatles)", "(" is at 12 and ")" at 24. Mid from
                            // 13 for 24-12-1 = 11 characters gives "The Beatles".
                            STITLE  .UpdateValue ( Functions.Mid ( GSITEM [ GILISTINDEX] ,  (int) ( (IFIRSTSPACE + 1) ) ,  (int) ( ((ILASTSPACE - IFIRSTSPACE) - 1) ) )  ) ; 
                            __context__.SourceCodeLine = 843;
                            // Left for IFIRSTSPACE-1 characters keeps everything before "(",
                            // including any space in front of it. With the same example this gives
                            // "Abbey Road " with its trailing space.
                            GSITEM [ GILISTINDEX]  .UpdateValue ( Functions.Left ( GSITEM [ GILISTINDEX] ,  (int) ( (IFIRSTSPACE - 1) ) )  ) ; 
                            } 
                        
                        __context__.SourceCodeLine = 846;
                        SSTATE  .UpdateValue ( GETFIELD (  __context__ , IN__DOLLAR__ )  ) ; 
                        __context__.SourceCodeLine = 847;
                        GSLISTACTIONS [ GILISTINDEX]  .UpdateValue ( GETFIELD (  __context__ , IN__DOLLAR__ )  ) ; 
                        __context__.SourceCodeLine = 848;
                        GSACTIONS [ GILISTINDEX]  .UpdateValue ( GETFIELD (  __context__ , IN__DOLLAR__ )  ) ; 
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 853;
                        // InstanceInfoEx rows describe a server instance: control port, instance,
                        // server name, then the item text is split into instance and server parts.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt(GSTYPE[ GILISTINDEX]  == "InstanceInfoEx"))  ) ) 
                            {
                            __context__.SourceCodeLine = 855;
                            SIP_PORT  .UpdateValue ( GETFIELD (  __context__ , IN__DOLLAR__ )  ) ; 
                            __context__.SourceCodeLine = 856;
                            SINSTANCE  .UpdateValue ( GETFIELD (  __context__ , IN__DOLLAR__ )  ) ; 
                            __context__.SourceCodeLine = 857;
                            STITLE  .UpdateValue ( ""  ) ; 
                            __context__.SourceCodeLine = 858;
                            // The server name is kept per slot in GSSERVER next to the control
                            // port, so a later selection of this slot can use both.
                            GSSERVER [ GILISTINDEX]  .UpdateValue ( GETFIELD (  __context__ , IN__DOLLAR__ )  ) ; 
                            __context__.SourceCodeLine = 859;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt(DEBUG  .Value == 1))  ) ) 
                                { 
                                __context__.SourceCodeLine = 859;
                                Print ( "Server:{0}\r\n" , GSSERVER[ GILISTINDEX] ) ; 
                                }
                            
                            __context__.SourceCodeLine = 860;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt(DEBUG  .Value == 1))  ) ) 
                                { 
                                __context__.SourceCodeLine = 860;
                                Print ( "Item:{0}\r\n" , GSITEM[ GILISTINDEX] ) ; 
                                }
                            
                            __context__.SourceCodeLine = 861;
                            // Atoi turns the port text into a number. SIP_PORT holds at most 5
                            // characters, enough for "65535".
                            GICTLPORT [ GILISTINDEX] = (ushort) ( Functions.Atoi( SIP_PORT ) ) ; 
                            __context__.SourceCodeLine = 862;
                            // The instance name is everything before the last "@" in the item
                            // text, e.g. "Zone1@Server" gives "Zone1".
                            GSINSTANCE [ GILISTINDEX]  .UpdateValue ( Functions.Left ( GSITEM [ GILISTINDEX] ,  (int) ( (Functions.ReverseFind( "@" , GSITEM [ GILISTINDEX] ) - 1) ) )  ) ; 
                            __context__.SourceCodeLine = 863;
                            // The item text shown in the list is then replaced by what
                            // PARSESERVERNAME returns for the full "instance@server" text.
                            GSITEM [ GILISTINDEX]  .UpdateValue ( PARSESERVERNAME (  __context__ , GSITEM [ GILISTINDEX] )  ) ; 
                            __context__.SourceCodeLine = 864;
                            GIBUTTONSTATE = (ushort) ( 6 ) ; 
                            } 
                        
                        else 
                            {
                            __context__.SourceCodeLine = 868;
                            // RadioStation rows read id, state, list actions and an art URL. The
                            // button state depends on the state field, and a non-empty URL is
                            // stored as this slot's actions.
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt(GSTYPE[ GILISTINDEX]  == "RadioStation"))  ) ) 
                                {
                                __context__.SourceCodeLine = 871;
                                SID  .UpdateValue ( GETFIELD (  __context__ , IN__DOLLAR__ )  ) ; 
                                __context__.SourceCodeLine = 872;
                                SSTATE  .UpdateValue ( GETFIELD (  __context__ , IN__DOLLAR__ )  ) ; 
                                __context__.SourceCodeLine = 873;
                                GSLISTACTIONS [ GILISTINDEX]  .UpdateValue ( GETFIELD (  __context__ , IN__DOLLAR__ )  ) ; 
                                __context__.SourceCodeLine = 874;
                                SARTURL  .UpdateValue ( GETFIELD (  __context__ , IN__DOLLAR__ )  ) ; 
                                __context__.SourceCodeLine = 876;
                                // SSTATE holds one character. "6" selects button state 5, and any
                                // other value, including empty, selects 4.
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt(SSTATE == "6"))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 876;
                                    GIBUTTONSTATE = (ushort) ( 5 ) ; 
                                    } 
                                
                                else 
                                    { 
                                    __context__.SourceCodeLine = 876;
                                    GIBUTTONSTATE = (ushort) ( 4 ) ; 
                                    }
                                
                                __context__.SourceCodeLine = 877;
                                // With an empty URL, GSACTIONS for this slot is not written and
                                // keeps whatever it held before.
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt(SARTURL != ""))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 877;
                                    GSACTIONS [ GILISTINDEX]  .UpdateValue ( SARTURL  ) ; 
                                    }
                                
                                } 
                            
                            else 
                                {
                                __context__.SourceCodeLine = 881;
                                // Favorite rows read the same four fields as RadioStation but
                                // leave GIBUTTONSTATE as it was.
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt(GSTYPE[ GILISTINDEX]  == "Favorite"))  ) ) 
                                    {
                                    __context__.SourceCodeLine = 883;
                                    SID  .UpdateValue ( GETFIELD (  __context__ , IN__DOLLAR__ )  ) ; 
                                    __context__.SourceCodeLine = 884;
                                    SSTATE  .UpdateValue ( GETFIELD (  __context__ , IN__DOLLAR__ )  ) ; 
                                    __context__.SourceCodeLine = 885;
                                    GSLISTACTIONS [ GILISTINDEX]  .UpdateValue ( GETFIELD (  __context__ , IN__DOLLAR__ )  ) ; 
                                    __context__.SourceCodeLine = 886;
                                    GSACTIONS [ GILISTINDEX]  .UpdateValue ( GETFIELD (  __context__ , IN__DOLLAR__ )  ) ; 
                                    } 
                                
                                else 
                                    {
                                    __context__.SourceCodeLine = 890;
                                    // EpgStation rows wrap the item text with a leading field and
                                    // a trailing field. With fields "5" and "HD" around item
                                    // "News", the result is "5 News HD".
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt(GSTYPE[ GILISTINDEX]  == "EpgStation"))  ) ) 
                                        {
                                        __context__.SourceCodeLine = 892;
                                        STITLE  .UpdateValue ( ""  ) ; 
                                        __context__.SourceCodeLine = 893;
                                        // The field read here is placed before the existing item
                                        // text, with a space between them.
                                        GSITEM [ GILISTINDEX]  .UpdateValue ( GETFIELD (  __context__ , IN__DOLLAR__ ) + " " + GSITEM[ GILISTINDEX] ) ; 
                                        __context__.SourceCodeLine = 894;
                                        // The field between the two item parts goes to SINSTANCE
                                        // only.
                                        SINSTANCE  .UpdateValue ( GETFIELD (  __context__ , IN__DOLLAR__ )  ) ; 
                                        __context__.SourceCodeLine = 895;
                                        // The next field is then appended after another space.
                                        GSITEM [ GILISTINDEX]  .UpdateValue ( GSITEM [ GILISTINDEX] + " " + GETFIELD ( __context__ , IN__DOLLAR__ ) ) ; 
                                        } 
                                    
                                    else 
                                        {
                                        __context__.SourceCodeLine = 899;
                                        // The four picture and video types share one path: the
                                        // next field replaces the item text entirely, then state,
                                        // list actions and actions follow.
                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue ( Functions.BoolToInt( Functions.TestForTrue ( Functions.BoolToInt( Functions.TestForTrue ( Functions.BoolToInt( Functions.TestForTrue ( Functions.BoolToInt( GSTYPE[ GILISTINDEX]  == "PictureFile" )) || Functions.TestForTrue ( Functions.BoolToInt( GSTYPE[ GILISTINDEX]  == "VideoFile" )) ) ) || Functions.TestForTrue ( Functions.BoolToInt( GSTYPE[ GILISTINDEX]  == "PictureFolder" )) ) ) || Functions.TestForTrue ( Functions.BoolToInt( GSTYPE[ GILISTINDEX]  == "VideoFolder" )) ) ) ))  ) ) 
                                            {
                                            __context__.SourceCodeLine = 901;
                                            STITLE  .UpdateValue ( ""  ) ; 
                                            __context__.SourceCodeLine = 902;
                                            GSITEM [ GILISTINDEX]  .UpdateValue ( GETFIELD (  __context__ , IN__DOLLAR__ )  ) ; 
                                            __context__.SourceCodeLine = 904;
                                            // Video folders get button state 6. Picture files,
                                            // video files and picture folders get 4.
                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt(GSTYPE[ GILISTINDEX]  == "VideoFolder"))  ) ) 
                                                {
                                                __context__.SourceCodeLine = 906;
                                                GIBUTTONSTATE = (ushort) ( 6 ) ; 
                                                }
                                            
                                            else 
                                                {
                                                __context__.SourceCodeLine = 910;
                                                GIBUTTONSTATE = (ushort) ( 4 ) ; 
                                                }
                                            
                                            __context__.SourceCodeLine = 913;
                                            SSTATE  .UpdateValue ( GETFIELD (  __context__ , IN__DOLLAR__ )  ) ; 
                                            __context__.SourceCodeLine = 914;
                                            GSLISTACTIONS [ GILISTINDEX]  .UpdateValue ( GETFIELD (  __context__ , IN__DOLLAR__ )  ) ; 
                                            __context__.SourceCodeLine = 915;
                                            GSACTIONS [ GILISTINDEX]  .UpdateValue ( GETFIELD (  __context__ , IN__DOLLAR__ )  ) ; 
                                            } 
                                        
                                        else 
                                            {
                                            __context__.SourceCodeLine = 920;
                                            // Find matches anywhere in the type, so any type name
                                            // containing "Filter" or "RadioSource" takes this
                                            // path, not only exact matches.
                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue ( Functions.BoolToInt( (Functions.Find( "Filter" , GSTYPE[ GILISTINDEX] ) > 0) )) || Functions.TestForTrue ( Functions.BoolToInt( (Functions.Find( "RadioSource" , GSTYPE[ GILISTINDEX] ) > 0) )) ))  ) ) 
                                                {
                                                __context__.SourceCodeLine = 922;
                                                GIBUTTONSTATE = (ushort) ( 6 ) ; 
                                                __context__.SourceCodeLine = 923;
                                                SSTATE  .UpdateValue ( GETFIELD (  __context__ , IN__DOLLAR__ )  ) ; 
                                                __context__.SourceCodeLine = 924;
                                                GSLISTACTIONS [ GILISTINDEX]  .UpdateValue ( GETFIELD (  __context__ , IN__DOLLAR__ )  ) ; 
                                                __context__.SourceCodeLine = 925;
                                                GSACTIONS [ GILISTINDEX]  .UpdateValue ( GETFIELD (  __context__ , IN__DOLLAR__ )  ) ; 
                                                } 
                                            
                                            else 
                                                {
                                                __context__.SourceCodeLine = 929;
                                                // Any type not matched by the branches above or here
                                                // reads no more fields and keeps the previous button
                                                // state.
                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt(GSTYPE[ GILISTINDEX]  == "PickListItem"))  ) ) 
                                                    {
                                                    __context__.SourceCodeLine = 931;
                                                    GIBUTTONSTATE = (ushort) ( 6 ) ; 
                                                    __context__.SourceCodeLine = 932;
                                                    SSTATE  .UpdateValue ( GETFIELD (  __context__ , IN__DOLLAR__ )  ) ; 
                                                    __context__.SourceCodeLine = 933;
                                                    GSLISTACTIONS [ GILISTINDEX]  .UpdateValue ( GETFIELD (  __context__ , IN__DOLLAR__ )  ) ; 
                                                    __context__.SourceCodeLine = 934;
                                                    GSACTIONS [ GILISTINDEX]  .UpdateValue ( GETFIELD (  __context__ , IN__DOLLAR__ )  ) ; 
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
            
            __context__.SourceCodeLine = 938;
            // The list output takes the item text after all per-type rewrites, not the raw field.
            LISTITEM__DOLLAR__ [ GILISTINDEX]  .UpdateValue ( GSITEM [ GILISTINDEX]  ) ; 
            __context__.SourceCodeLine = 940;
            // IPREVINDEX equals 1 only while the row at slot 2 is being stored. At that point the
            // first row's text is read to set ALPHA_VAL_INIT from its first character.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt(IPREVINDEX == 1))  ) ) 
                {
                __context__.SourceCodeLine = 943;
                STEMP  .UpdateValue ( GSITEM [ IPREVINDEX ]  ) ; 
                __context__.SourceCodeLine = 944;
                ALPHA_VAL_INIT  .Value = (ushort) ( GETFIRSTCHAR( __context__ , STEMP ) ) ; 
                } 
            
            __context__.SourceCodeLine = 948;
            // The subtext is written for every row, so rows whose branch left STITLE untouched
            // clear any subtext the slot showed before.
            LISTSUBTEXT__DOLLAR__ [ GILISTINDEX]  .UpdateValue ( STITLE  ) ; 
            __context__.SourceCodeLine = 949;
            // Art is looked up only when art browsing is on, using the brace-stripped GUID. When
            // it is off, LISTART$ for this slot is not written.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt(GIBROWSINGART == 1))  ) ) 
                {
                __context__.SourceCodeLine = 951;
                SART .UpdateValue ( GETARTURL ( __context__ , GSGUID[ GILISTINDEX] ) ) ; 
                __context__.SourceCodeLine = 952;
                LISTART__DOLLAR__ [ GILISTINDEX]  .UpdateValue ( SART  ) ; 
                }
            
            __context__.SourceCodeLine = 956;
            // The button state is written last, after every branch has had the chance to change
            // GIBUTTONSTATE.
            TITLE_ENABLED [ GILISTINDEX]  .Value = (ushort) ( GIBUTTONSTATE ) ; 
            
            }
            
        /// <summary>
        /// Reads a property record as two fields, a type and a "name=value" pair, and sends the
        /// value to the MEDIAINFO output matching the name. Long actor lists and synopses are
        /// shortened first, and the synopsis is sent in pieces.
        /// </summary>
        private void PROCESSMOVIEPROPERTY (  SplusExecutionContext __context__, CrestronString IN__DOLLAR__ ) 
            { 
            CrestronString SPROPTYPE;
            SPROPTYPE  = new CrestronString( InheritedStringEncoding, 25, this );
            
            CrestronString SMOVIEFIELD;
            SMOVIEFIELD  = new CrestronString( InheritedStringEncoding, 12, this );
            
            CrestronString SMOVIEDATA;
            SMOVIEDATA  = new CrestronString( InheritedStringEncoding, 2048, this );
            
            CrestronString STEMP;
            STEMP  = new CrestronString( InheritedStringEncoding, 255, this );
            
            ushort IFINDEQUAL = 0;
            
            
            __context__.SourceCodeLine = 964;
            // The first field is consumed here so that the next GETFIELD call returns the
            // "name=value" field.
            SPROPTYPE  .UpdateValue ( GETFIELD (  __context__ , IN__DOLLAR__ )  ) ; 
            __context__.SourceCodeLine = 965;
            SMOVIEDATA  .UpdateValue ( GETFIELD (  __context__ , IN__DOLLAR__ )  ) ; 
            __context__.SourceCodeLine = 966;
            // Find gives the 1-based position of the first "=". For "Genre=Drama" it is 6.
            IFINDEQUAL = (ushort) ( Functions.Find( "=" , SMOVIEDATA ) ) ; 
            __context__.SourceCodeLine = 967;
            // The name is everything before "=": Left for 5 characters gives "Genre". SMOVIEFIELD
            // holds at most 12 characters.
            SMOVIEFIELD  .UpdateValue ( Functions.Left ( SMOVIEDATA ,  (int) ( (IFINDEQUAL - 1) ) )  ) ; 
            __context__.SourceCodeLine = 968;
            // The value is everything after "=": Mid from 7 for 11-6 = 5 characters gives "Drama".
            // Only the first "=" splits, so later "=" characters stay in the value.
            SMOVIEDATA  .UpdateValue ( Functions.Mid ( SMOVIEDATA ,  (int) ( (IFINDEQUAL + 1) ) ,  (int) ( (Functions.Length( SMOVIEDATA ) - IFINDEQUAL) ) )  ) ; 
            __context__.SourceCodeLine = 970;
            // The value 1 is compared with each name test in turn, so the first branch whose name
            // matches runs, and an unknown name matches none and sends nothing.
            int __SPLS_TMPVAR__SWTCH_4__ = ((int)1);
            if ( Functions.TestForTrue  ( ( __SPLS_TMPVAR__SWTCH_4__ == Functions.BoolToInt ( SMOVIEFIELD == "Actors" ) )) ) 
                { 
                __context__.SourceCodeLine = 974;
                // An actor list over 128 characters is cut back to the last ";" found searching
                // backwards from position 128, so the shown list ends on a whole name.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.Length( SMOVIEDATA ) > 128 ))  ) ) 
                    {
                    __context__.SourceCodeLine = 974;
                    SMOVIEDATA  .UpdateValue ( Functions.Left ( SMOVIEDATA ,  (int) ( (Functions.ReverseFind( ";" , SMOVIEDATA , 128 ) - 1) ) )  ) ; 
                    }
                
                __context__.SourceCodeLine = 975;
                // Actors go to MEDIAINFO6$ after the optional shortening.
                MEDIAINFO6__DOLLAR__  .UpdateValue ( SMOVIEDATA  ) ; 
                } 
            
            else if ( Functions.TestForTrue  ( ( __SPLS_TMPVAR__SWTCH_4__ == Functions.BoolToInt ( SMOVIEFIELD == "Synopsis" ) )) ) 
                { 
                __context__.SourceCodeLine = 980;
                // Synopses over 600 characters are cut to 600 and then back to the last ".", which
                // is kept, so the text ends on a whole sentence.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.Length( SMOVIEDATA ) > 600 ))  ) ) 
                    {
                    __context__.SourceCodeLine = 982;
                    SMOVIEDATA  .UpdateValue ( Functions.Left ( SMOVIEDATA ,  (int) ( 600 ) )  ) ; 
                    __context__.SourceCodeLine = 983;
                    // Left with the position of the last "." keeps the period itself. A
                    // 600-character text whose last "." is at 540 becomes 540 characters.
                    SMOVIEDATA  .UpdateValue ( Functions.Left ( SMOVIEDATA ,  (int) ( Functions.ReverseFind( "." , SMOVIEDATA ) ) )  ) ; 
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 987;
                    // Shorter synopses are sent as they are, and their length is printed.
                    Print ( "Value Length = {0:d}" , (short)Functions.Length( SMOVIEDATA ) ) ; 
                    }
                
                __context__.SourceCodeLine = 989;
                // The output is cleared before the pieces are sent, so each piece below arrives as
                // a change after an empty value.
                MEDIAINFO7__DOLLAR__  .UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 990;
                // The loop sends the synopsis in pieces of up to 100 characters, taking them from
                // the front of SMOVIEDATA until it is empty. A 250-character text gives pieces of
                // 100, 100 and 50.
                while ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.Length( SMOVIEDATA ) > 0 ))  ) ) 
                    {
                    __context__.SourceCodeLine = 992;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.Length( SMOVIEDATA ) > 100 ))  ) ) 
                        {
                        __context__.SourceCodeLine = 994;
                        // Remove takes the first 100 characters out of SMOVIEDATA and returns
                        // them, which shortens the loop's remaining text.
                        STEMP  .UpdateValue ( Functions.Remove ( 100 , SMOVIEDATA )  ) ; 
                        }
                    
                    else 
                        {
                        __context__.SourceCodeLine = 998;
                        // The last piece (100 characters or fewer) is taken whole, and clearing
                        // SMOVIEDATA ends the loop.
                        STEMP  .UpdateValue ( SMOVIEDATA  ) ; 
                        __context__.SourceCodeLine = 999;
                        SMOVIEDATA  .UpdateValue ( ""  ) ; 
                        }
                    
                    __context__.SourceCodeLine = 1002;
                    // Every piece is written to the same output with the same fixed two-character
                    // prefix, so the receiver gets the synopsis as a series of updates rather than
                    // one string.
                    MEDIAINFO7__DOLLAR__  .UpdateValue ( "þ\u0002" + STEMP  ) ; 
                    __context__.SourceCodeLine = 990;
                    } 
                
                } 
            
            else if ( Functions.TestForTrue  ( ( __SPLS_TMPVAR__SWTCH_4__ == Functions.BoolToInt ( SMOVIEFIELD == "Name" ) )) ) 
                { 
                __context__.SourceCodeLine = 1005;
                MEDIAINFO1__DOLLAR__  .UpdateValue ( SMOVIEDATA  ) ; 
                } 
            
            else if ( Functions.TestForTrue  ( ( __SPLS_TMPVAR__SWTCH_4__ == Functions.BoolToInt ( SMOVIEFIELD == "Genre" ) )) ) 
                { 
                __context__.SourceCodeLine = 1006;
                MEDIAINFO2__DOLLAR__  .UpdateValue ( SMOVIEDATA  ) ; 
                } 
            
            else if ( Functions.TestForTrue  ( ( __SPLS_TMPVAR__SWTCH_4__ == Functions.BoolToInt ( SMOVIEFIELD == "Rating" ) )) ) 
                { 
                __context__.SourceCodeLine = 1007;
                MEDIAINFO3__DOLLAR__  .UpdateValue ( SMOVIEDATA  ) ; 
                } 
            
            else if ( Functions.TestForTrue  ( ( __SPLS_TMPVAR__SWTCH_4__ == Functions.BoolToInt ( SMOVIEFIELD == "Minutes" ) )) ) 
                { 
                __context__.SourceCodeLine = 1008;
                // The minutes value gets a unit suffix, e.g. "120" becomes "120 Minutes".
                MEDIAINFO4__DOLLAR__  .UpdateValue ( SMOVIEDATA + " Minutes"  ) ; 
                } 
            
            else if ( Functions.TestForTrue  ( ( __SPLS_TMPVAR__SWTCH_4__ == Functions.BoolToInt ( SMOVIEFIELD == "Year" ) )) ) 
                { 
                __context__.SourceCodeLine = 1009;
                MEDIAINFO5__DOLLAR__  .UpdateValue ( SMOVIEDATA  ) ; 
                } 
            
            
            }
            
        /// <summary>
        /// Finishes a list after its rows: sets paging feedback, disables the slots past the last
        /// row, clears the fetching and busy flags, and refreshes the search and context-button
        /// state.
        /// </summary>
        private void PROCESSLISTEND (  SplusExecutionContext __context__ ) 
            { 
            ushort ICC = 0;
            
            ushort __FN_FORSTART_VAL__1 = (ushort) 0;
            ushort __FN_FOREND_VAL__1 = (ushort)0;
            int __FN_FORSTEP_VAL__1 = (int)0;  
            
            
            __context__.SourceCodeLine = 1017;
            // NEXT_ENABLE follows GIMOREITEMS, and scrolling is enabled if either the next or the
            // previous direction is available.
            NEXT_ENABLE  .Value = (ushort) ( GIMOREITEMS ) ; 
            __context__.SourceCodeLine = 1018;
            SCROLL_ENABLE  .Value = (ushort) ( Functions.BoolToInt( Functions.TestForTrue( NEXT_ENABLE  .Value ) || Functions.TestForTrue( PREV_ENABLE  .Value ) ) ) ; 
            __context__.SourceCodeLine = 1020;
            // Slots from just past the last stored row up to the larger of the list and thumbnail
            // maximums are disabled. With 7 rows and a maximum of 20, slots 8 to 20 get
            // TITLE_ENABLED 0. If the list already fills the maximum, the loop does not run.
            __FN_FORSTART_VAL__1 = (ushort) ( (GILISTINDEX + 1) ) ;
            __FN_FOREND_VAL__1 = (ushort) ( Functions.Max( GIMAXLISTITEMS , GIMAXTHUMBNAILS ) );
            __FN_FORSTEP_VAL__1 = (int)1; 
            // The start-bound check in the condition also ends the loop if ICC wraps past 65535
            // back to 0.
            for ( ICC  = (ushort) ( __FN_FORSTART_VAL__1 ) ; (__FN_FORSTEP_VAL__1 > 0)  ? ( (ICC >= __FN_FORSTART_VAL__1) && (ICC <= __FN_FOREND_VAL__1) ) : ( (ICC <= __FN_FORSTART_VAL__1) && (ICC >= __FN_FOREND_VAL__1) ) ; ICC  = (ushort) ( (ushort)((int)ICC + __FN_FORSTEP_VAL__1) ) ) 
                { 
                __context__.SourceCodeLine = 1022;
                TITLE_ENABLED [ ICC ]  .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 1020;
                } 
            
            __context__.SourceCodeLine = 1025;
            // Both flags are cleared only here, after the whole list has been handled.
            GBFETCHINGLIST = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 1026;
            GIBUSY = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 1028;
            // The feedback is driven to 0 first and then to GISEARCH, so even an unchanged search
            // state passes through 0.
            SEARCH_ENABLED_FB  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 1029;
            SEARCH_ENABLED_FB  .Value = (ushort) ( GISEARCH ) ; 
            __context__.SourceCodeLine = 1031;
            // Context-button states are worked out after the list state above is final.
            GETCONTEXTBUTTONSTATES (  __context__  ) ; 
            __context__.SourceCodeLine = 1033;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt(DEBUG  .Value == 1))  ) ) 
                { 
                __context__.SourceCodeLine = 1033;
                Print ( "List processed" ) ; 
                }
            
            
            }
            
        
    }
}
