/*
 * Parses one complete weather data response held in the shared buffer G_SDATA2 and writes its
 * values to the module's string, analog and digital outputs. PROCESSDATARESPONSE cuts the buffer
 * into chunks that end at each '>' and stores each chunk in the shared G_SPARAMDATA. It then
 * dispatches on the element the chunk holds: a request ID, a city, a current observation, an
 * hourly or daily forecast row, or an image sector. The request ID type, read before the other
 * elements, decides whether later values go to paired DEFAULT_ and CURRENT_ outputs, to per-row
 * FIELD_ arrays or to single UI_ outputs. After the last chunk, forecast rows past the last one
 * filled are blanked through CLEARFIELDS.
 */
namespace CrestronModule_CRESTRON_WEATHER_UI_PROCESSOR_V1_0_2
{
    using System.Collections.Generic;
    using Crestron.Logos.SplusLibrary;
    using Crestron.Logos.SplusObjects;
    using Crestron.SimplSharp;
    using Crestron.SimplSharp.CrestronIO;

        public partial class CrestronModuleClass_CRESTRON_WEATHER_UI_PROCESSOR_V1_0_2 : SplusObject
        {
            /// <summary>
            /// The loop runs until a chunk containing &lt;/DataResponse&gt; has been handled, so
            /// G_SDATA2 must already hold the whole response, closing tag included, when this is
            /// called. Chunks are taken out of G_SDATA2 as they are read, so any text after the
            /// &lt;/DataResponse&gt; chunk stays in the buffer. Each chunk is everything up to and
            /// including the next '&gt;'. An element's attributes therefore arrive as one chunk,
            /// and its text content arrives at the front of the following closing-tag chunk.
            /// Outputs are updated in document order as values are parsed, not all at the end.
            /// </summary>
            void PROCESSDATARESPONSE ( SplusExecutionContext __context__ )
            {
                // Request ID text, with room for 50 characters. After the underscore split below,
                // it keeps only the part after the first underscore. That remainder is what the
                // 'Hourly' test after the loop searches, and it is the value the debug trace
                // prints.
                CrestronString sREQUESTID;
                // Prefix of the request ID before the first underscore, with room for 5
                // characters. It is compared by exact equality (or inequality) to route each
                // value. It starts empty on every call, so elements parsed before any RequestID
                // chunk fail every == test and pass every != "CM" test.
                CrestronString sREQUESTIDTYPE;
                // Row counter for hourly and daily entries. It is reset to 0 at the start of the
                // call and at each <HourlyForecast> or <DailyForecast> chunk, and it goes up by
                // one for each Hour or Day element, so the first row is 1. Its final value is the
                // row count of the last forecast list parsed. That count decides which rows are
                // blanked after the loop.
                ushort iIndex = 0;
                // Numeric DayNum and HourNum values. An entry whose number parses to 0 still
                // advances iIndex but has none of its attributes applied, which leaves that row
                // index unfilled.
                ushort iDay = 0;
                ushort iHour = 0;
                // Scratch string with room for 255 characters, reused by every attribute block.
                // Each block overwrites it with PARAMETERVALUE's result for one prefix, may append
                // a unit suffix or convert it, and then copies it to one or more outputs.
                CrestronString sPARAMETERVALUE;
                // Combined city line with room for 255 characters, built from the three TEMPSTRING
                // parts in the P6 block of a City chunk.
                CrestronString sTEMPSTRING1;
                // TEMPSTRING1, TEMPSTRING2 and TEMPSTRING3 hold the City P3, P4 and P6 values,
                // with room for 25, 10 and 5 characters. They keep their values across chunks
                // within one call, so the combined name uses whatever was last stored in each, and
                // an empty string for a part never seen.
                CrestronString TEMPSTRING1;
                CrestronString TEMPSTRING2;
                CrestronString TEMPSTRING3;
                sREQUESTID  = new CrestronString( InheritedStringEncoding, 50, this );
                sREQUESTIDTYPE  = new CrestronString( InheritedStringEncoding, 5, this );
                sPARAMETERVALUE  = new CrestronString( InheritedStringEncoding, 255, this );
                sTEMPSTRING1  = new CrestronString( InheritedStringEncoding, 255, this );
                TEMPSTRING1  = new CrestronString( InheritedStringEncoding, 25, this );
                TEMPSTRING2  = new CrestronString( InheritedStringEncoding, 10, this );
                TEMPSTRING3  = new CrestronString( InheritedStringEncoding, 5, this );
                // Last formatted wind speed with its unit suffix, e.g. '10 mph', with room for 8
                // characters. The wind direction blocks read it to build the combined wind text,
                // so within an element the speed attribute must be parsed before the direction
                // attribute for the two to match.
                CrestronString sTEMPSTRING4;
                sTEMPSTRING4  = new CrestronString( InheritedStringEncoding, 8, this );
                // Last UV index value, with room for only 2 characters. It is joined with a later
                // UV description into UI_UV$, so the index and description blocks must run in that
                // order within an element.
                CrestronString sTEMPSTRING5;
                sTEMPSTRING5  = new CrestronString( InheritedStringEncoding, 2, this );
                // Hourly P2 text saved for HM requests, with room for 25 characters. The P19 block
                // of the same Hour element passes it to SETFIELDLABELS. If an element lacks P2,
                // the value saved from an earlier element is passed instead.
                CrestronString sTEMPSTRING6;
                sTEMPSTRING6  = new CrestronString( InheritedStringEncoding, 25, this );
                __context__.SourceCodeLine = 1030;
                if ( Functions.TestForTrue  ( ( DEBUG.Value)  ) ) 
                    {
                    __context__.SourceCodeLine = 1032;
                    Trace( "\r\n*** ProcessDataResponse ***\r\n") ; 
                    __context__.SourceCodeLine = 1033;
                    // With DEBUG on, the trace reports the buffer length before any chunk has been
                    // removed, which is the size of everything this call will scan.
                    Trace( "  DataLen:{0:d}\r\n", (ushort)( Functions.Length( G_SDATA2 ) )) ; 
                    } 
                
                __context__.SourceCodeLine = 1036;
                iIndex = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 1038;
                // The request status output is cleared before parsing starts, and no branch of
                // this method writes to it again.
                REQUEST_STATUS__DOLLAR__  .UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 1044;
                // A do-while loop, so the body runs before the first end test. The test looks only
                // at the chunk just handled, so the </DataResponse> chunk is itself dispatched
                // first. It matches none of the element tests and changes nothing.
                do 
                    { 
                    __context__.SourceCodeLine = 1046;
                    // Remove takes everything up to and including the first '>' out of G_SDATA2
                    // and returns it into G_SPARAMDATA. Example: with G_SDATA2 holding '<A
                    // x="1"><B>', this pass yields '<A x="1">' and leaves '<B>' for the next pass.
                    // An attribute value containing '>' would therefore split its element across
                    // two chunks.
                    G_SPARAMDATA  .UpdateValue ( Functions.Remove ( ">" , G_SDATA2 )  ) ; 
                    __context__.SourceCodeLine = 1049;
                    // A chunk containing </RequestID> carries the ID in front of the closing tag,
                    // because the opening <RequestID> tag was cut off as its own chunk on the
                    // previous pass and matched no test. This branch sets the type that every
                    // later branch reads, so only elements after the RequestID in the response are
                    // routed by it.
                    if ( Functions.TestForTrue  ( ( Functions.Find( "</RequestID>" , G_SPARAMDATA ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 1051;
                        // Drops the 12 characters of '</RequestID>' from the end of the chunk.
                        // Example: 'HM_Hourly</RequestID>' is 21 characters, Left keeps 9, and the
                        // result is 'HM_Hourly'. A chunk that is exactly '</RequestID>' gives an
                        // empty ID.
                        sREQUESTID  .UpdateValue ( Functions.Left ( G_SPARAMDATA ,  (int) ( (Functions.Length( G_SPARAMDATA ) - 12) ) )  ) ; 
                        __context__.SourceCodeLine = 1053;
                        // Remove cuts the text up to and including the first underscore out of
                        // sREQUESTID and returns it. In the example, sREQUESTIDTYPE becomes 'HM_'
                        // and sREQUESTID is left holding 'Hourly'. That shortened remainder is
                        // what the final 'Hourly' test sees.
                        sREQUESTIDTYPE  .UpdateValue ( Functions.Remove ( "_" , sREQUESTID )  ) ; 
                        __context__.SourceCodeLine = 1054;
                        // Strips the trailing underscore: 'HM_' has length 3, Left keeps 2, and
                        // the result is 'HM'. Every type comparison in this method uses exact
                        // equality, so without this step none of the typed branches could match.
                        sREQUESTIDTYPE  .UpdateValue ( Functions.Left ( sREQUESTIDTYPE ,  (int) ( (Functions.Length( sREQUESTIDTYPE ) - 1) ) )  ) ; 
                        __context__.SourceCodeLine = 1056;
                        if ( Functions.TestForTrue  ( ( DEBUG.Value)  ) ) 
                            { 
                            __context__.SourceCodeLine = 1058;
                            Trace( "  sRequestID:{0}\r\n", sREQUESTID ) ; 
                            __context__.SourceCodeLine = 1059;
                            Trace( "  sRequestIDType:{0}\r\n", sREQUESTIDTYPE ) ; 
                            } 
                        
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 1062;
                        // A <City ...> chunk carries its attributes in one chunk. P3, P4 and P6
                        // feed the display name, and only a Def request publishes them. P7, P8, P9
                        // and P12 are published only for an LI request. Each attribute is looked
                        // up on its own, so an absent attribute leaves its output unchanged.
                        if ( Functions.TestForTrue  ( ( Functions.Find( "<City" , G_SPARAMDATA ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 1064;
                            if ( Functions.TestForTrue  ( ( DEBUG.Value)  ) ) 
                                { 
                                __context__.SourceCodeLine = 1066;
                                Trace( "  Found City Id.\r\n") ; 
                                } 
                            
                            __context__.SourceCodeLine = 1070;
                            // Find tests for 'P3=' anywhere in the chunk, while PARAMETERVALUE
                            // receives the prefix with its opening quote, 'P3="'. The same pairing
                            // is used for every attribute in this method.
                            if ( Functions.TestForTrue  ( ( Functions.Find( "P3=" , G_SPARAMDATA ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 1072;
                                sPARAMETERVALUE  .UpdateValue ( PARAMETERVALUE (  __context__ , "P3=\"" )  ) ; 
                                __context__.SourceCodeLine = 1074;
                                // The P3 value is saved for every request type, not just Def,
                                // because the combined name built in the P6 block reads it from
                                // TEMPSTRING1.
                                TEMPSTRING1  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                __context__.SourceCodeLine = 1076;
                                // Only a Def request publishes the city name. Other types parse
                                // the value and keep it in TEMPSTRING1 without changing any
                                // output.
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (sREQUESTIDTYPE == "Def"))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 1077;
                                    UI_CITYNAME__DOLLAR__  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                    } 
                                
                                } 
                            
                            __context__.SourceCodeLine = 1081;
                            if ( Functions.TestForTrue  ( ( Functions.Find( "P4=" , G_SPARAMDATA ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 1083;
                                sPARAMETERVALUE  .UpdateValue ( PARAMETERVALUE (  __context__ , "P4=\"" )  ) ; 
                                __context__.SourceCodeLine = 1085;
                                // The P4 part is saved in TEMPSTRING2, which has room for 10
                                // characters, for the combined name. It is published to the state
                                // output only for Def.
                                TEMPSTRING2  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                __context__.SourceCodeLine = 1087;
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (sREQUESTIDTYPE == "Def"))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 1088;
                                    UI_STATEABBR__DOLLAR__  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                    } 
                                
                                } 
                            
                            __context__.SourceCodeLine = 1092;
                            // The P6 block both publishes the third part and builds the combined
                            // name. The combination therefore happens only when P6 is present, and
                            // it must come after the P3 and P4 blocks to pick up this chunk's
                            // values.
                            if ( Functions.TestForTrue  ( ( Functions.Find( "P6=" , G_SPARAMDATA ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 1094;
                                sPARAMETERVALUE  .UpdateValue ( PARAMETERVALUE (  __context__ , "P6=\"" )  ) ; 
                                __context__.SourceCodeLine = 1096;
                                TEMPSTRING3  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                __context__.SourceCodeLine = 1098;
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (sREQUESTIDTYPE == "Def"))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 1099;
                                    UI_COUNTRYABBR__DOLLAR__  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                    } 
                                
                                __context__.SourceCodeLine = 1101;
                                // Joins the three saved parts with comma-space separators.
                                // Example: P3 'Alpha', P4 'AB' and P6 'CD' give 'Alpha, AB, CD'.
                                // If P4 was absent and nothing earlier in this call set it, the
                                // result is 'Alpha, , CD'.
                                sTEMPSTRING1  .UpdateValue ( TEMPSTRING1 + ", " + TEMPSTRING2 + ", " + TEMPSTRING3  ) ; 
                                __context__.SourceCodeLine = 1103;
                                // For Def, the combined text goes to both the DEFAULT_ and UI_
                                // name outputs. For other types it is built but not published.
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (sREQUESTIDTYPE == "Def"))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 1105;
                                    DEFAULT_NAMECOMBINED__DOLLAR__  .UpdateValue ( sTEMPSTRING1  ) ; 
                                    __context__.SourceCodeLine = 1106;
                                    UI_NAMECOMBINED__DOLLAR__  .UpdateValue ( sTEMPSTRING1  ) ; 
                                    } 
                                
                                } 
                            
                            __context__.SourceCodeLine = 1112;
                            if ( Functions.TestForTrue  ( ( Functions.Find( "P7=" , G_SPARAMDATA ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 1114;
                                sPARAMETERVALUE  .UpdateValue ( PARAMETERVALUE (  __context__ , "P7=\"" )  ) ; 
                                __context__.SourceCodeLine = 1116;
                                // For LI, latitude goes to the UI output and also to the shared
                                // G_SCURRENTLATITUDE, whose value outlives this call. Other types
                                // leave both unchanged.
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (sREQUESTIDTYPE == "LI"))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 1118;
                                    UI_LATITUDE__DOLLAR__  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                    __context__.SourceCodeLine = 1119;
                                    G_SCURRENTLATITUDE  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                    } 
                                
                                } 
                            
                            __context__.SourceCodeLine = 1124;
                            if ( Functions.TestForTrue  ( ( Functions.Find( "P8=" , G_SPARAMDATA ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 1126;
                                sPARAMETERVALUE  .UpdateValue ( PARAMETERVALUE (  __context__ , "P8=\"" )  ) ; 
                                __context__.SourceCodeLine = 1128;
                                // Longitude follows the same rule as latitude: LI updates both the
                                // UI output and the shared G_SCURRENTLONGITUDE.
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (sREQUESTIDTYPE == "LI"))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 1130;
                                    UI_LONGITUDE__DOLLAR__  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                    __context__.SourceCodeLine = 1131;
                                    G_SCURRENTLONGITUDE  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                    } 
                                
                                } 
                            
                            __context__.SourceCodeLine = 1136;
                            if ( Functions.TestForTrue  ( ( Functions.Find( "P9=" , G_SPARAMDATA ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 1138;
                                sPARAMETERVALUE  .UpdateValue ( PARAMETERVALUE (  __context__ , "P9=\"" )  ) ; 
                                __context__.SourceCodeLine = 1140;
                                // P9 is published as the time zone only for LI and is dropped for
                                // every other type.
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (sREQUESTIDTYPE == "LI"))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 1141;
                                    UI_TIMEZONE__DOLLAR__  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                    } 
                                
                                } 
                            
                            __context__.SourceCodeLine = 1145;
                            if ( Functions.TestForTrue  ( ( Functions.Find( "P12=" , G_SPARAMDATA ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 1147;
                                sPARAMETERVALUE  .UpdateValue ( PARAMETERVALUE (  __context__ , "P12=\"" )  ) ; 
                                __context__.SourceCodeLine = 1149;
                                // P12 of a City chunk is published to the county output only for
                                // LI. The same attribute number means something different in the
                                // observation and forecast elements.
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (sREQUESTIDTYPE == "LI"))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 1150;
                                    UI_COUNTYNAME__DOLLAR__  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                    } 
                                
                                } 
                            
                            } 
                        
                        else 
                            {
                            __context__.SourceCodeLine = 1153;
                            // A <CurrentObservation ...> chunk holds the present conditions. A CM
                            // request sends most values to paired DEFAULT_ and CURRENT_ outputs.
                            // Any other type, an empty type included, sends them to UI_ outputs.
                            // P5, P6, P10 and P18 are published only for non-CM types. The CM-only
                            // outputs for wind, gust and wind chill have no DEFAULT_ counterpart.
                            if ( Functions.TestForTrue  ( ( Functions.Find( "<CurrentObservation" , G_SPARAMDATA ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 1155;
                                if ( Functions.TestForTrue  ( ( DEBUG.Value)  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 1157;
                                    Trace( "  Found CurrentObservation.\r\n") ; 
                                    } 
                                
                                __context__.SourceCodeLine = 1161;
                                if ( Functions.TestForTrue  ( ( Functions.Find( "P1=" , G_SPARAMDATA ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 1163;
                                    sPARAMETERVALUE  .UpdateValue ( PARAMETERVALUE (  __context__ , "P1=\"" )  ) ; 
                                    __context__.SourceCodeLine = 1165;
                                    // For CM, the update time goes to both the DEFAULT_ and
                                    // CURRENT_ outputs, and the have-default-data feedback is
                                    // raised. That feedback is set to 1 only here, when P1 is
                                    // present in a CM observation, and this method never lowers
                                    // it.
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (sREQUESTIDTYPE == "CM"))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 1167;
                                        DEFAULT_DATAUPDATED__DOLLAR__  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                        __context__.SourceCodeLine = 1168;
                                        CURRENT_DATAUPDATED__DOLLAR__  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                        __context__.SourceCodeLine = 1171;
                                        HAVE_DEFAULT_WEATHER_DATA_FB  .Value = (ushort) ( 1 ) ; 
                                        } 
                                    
                                    else 
                                        { 
                                        __context__.SourceCodeLine = 1174;
                                        // For any non-CM type, the observation time goes to the
                                        // single UI output.
                                        UI_DATAUPDATED__DOLLAR__  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                        } 
                                    
                                    } 
                                
                                __context__.SourceCodeLine = 1179;
                                if ( Functions.TestForTrue  ( ( Functions.Find( "P2=" , G_SPARAMDATA ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 1181;
                                    sPARAMETERVALUE  .UpdateValue ( PARAMETERVALUE (  __context__ , "P2=\"" )  ) ; 
                                    __context__.SourceCodeLine = 1183;
                                    // UNITS_FORMAT 0 keeps the value as received and appends '°
                                    // F'. Any other value passes it through FTOC and appends '°
                                    // C'. Example: P2 '72' with UNITS_FORMAT 0 gives '72° F'.
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (UNITS_FORMAT  .UshortValue == 0))  ) ) 
                                        {
                                        __context__.SourceCodeLine = 1184;
                                        sPARAMETERVALUE  .UpdateValue ( sPARAMETERVALUE + "° F" ) ; 
                                        }
                                    
                                    else 
                                        {
                                        __context__.SourceCodeLine = 1186;
                                        sPARAMETERVALUE  .UpdateValue ( FTOC (  __context__ , sPARAMETERVALUE ) + "° C" ) ; 
                                        }
                                    
                                    __context__.SourceCodeLine = 1188;
                                    // The suffixed temperature is written to DEFAULT_ and CURRENT_
                                    // for CM, or to the UI output otherwise, never to both groups.
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (sREQUESTIDTYPE == "CM"))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 1190;
                                        DEFAULT_TEMPERATURE__DOLLAR__  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                        __context__.SourceCodeLine = 1191;
                                        CURRENT_TEMPERATURE__DOLLAR__  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                        } 
                                    
                                    else 
                                        { 
                                        __context__.SourceCodeLine = 1194;
                                        UI_TEMPERATURE__DOLLAR__  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                        } 
                                    
                                    } 
                                
                                __context__.SourceCodeLine = 1198;
                                if ( Functions.TestForTrue  ( ( Functions.Find( "P4=" , G_SPARAMDATA ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 1200;
                                    sPARAMETERVALUE  .UpdateValue ( PARAMETERVALUE (  __context__ , "P4=\"" )  ) ; 
                                    __context__.SourceCodeLine = 1202;
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (sREQUESTIDTYPE == "CM"))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 1204;
                                        // Humidity is published with a '%' appended and no unit
                                        // conversion. For example, '45' becomes '45%' in both CM
                                        // outputs.
                                        DEFAULT_HUMIDITY__DOLLAR__  .UpdateValue ( sPARAMETERVALUE + "%"  ) ; 
                                        __context__.SourceCodeLine = 1205;
                                        CURRENT_HUMIDITY__DOLLAR__  .UpdateValue ( sPARAMETERVALUE + "%"  ) ; 
                                        } 
                                    
                                    else 
                                        { 
                                        __context__.SourceCodeLine = 1208;
                                        UI_HUMIDITY__DOLLAR__  .UpdateValue ( sPARAMETERVALUE + "%"  ) ; 
                                        } 
                                    
                                    } 
                                
                                __context__.SourceCodeLine = 1212;
                                if ( Functions.TestForTrue  ( ( Functions.Find( "P5=" , G_SPARAMDATA ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 1214;
                                    sPARAMETERVALUE  .UpdateValue ( PARAMETERVALUE (  __context__ , "P5=\"" )  ) ; 
                                    __context__.SourceCodeLine = 1216;
                                    // An empty wind speed is replaced by '0' before the unit is
                                    // added. The outputs then read '0 mph', or MITOKM's result
                                    // with ' kph', instead of a bare suffix. The exact-match zero
                                    // test in the P7 block depends on this.
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.Length( sPARAMETERVALUE ) == 0 ))  ) ) 
                                        {
                                        __context__.SourceCodeLine = 1217;
                                        sPARAMETERVALUE  .UpdateValue ( "0" ) ; 
                                        }
                                    
                                    __context__.SourceCodeLine = 1219;
                                    // UNITS_FORMAT 0 appends ' mph' to the raw number. Otherwise
                                    // MITOKM converts it and ' kph' is appended. Example: '10'
                                    // with UNITS_FORMAT 0 becomes '10 mph', which is 6 characters
                                    // and fits the 8 that sTEMPSTRING4 holds.
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (UNITS_FORMAT  .UshortValue == 0))  ) ) 
                                        {
                                        __context__.SourceCodeLine = 1220;
                                        sPARAMETERVALUE  .UpdateValue ( sPARAMETERVALUE + " mph" ) ; 
                                        }
                                    
                                    else 
                                        {
                                        __context__.SourceCodeLine = 1222;
                                        sPARAMETERVALUE  .UpdateValue ( MITOKM (  __context__ , sPARAMETERVALUE ) + " kph" ) ; 
                                        }
                                    
                                    __context__.SourceCodeLine = 1224;
                                    // The formatted speed is stored even for CM, where it is not
                                    // published on its own, because the P7 block combines it with
                                    // the direction for the current wind text.
                                    sTEMPSTRING4  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                    __context__.SourceCodeLine = 1226;
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (sREQUESTIDTYPE != "CM"))  ) ) 
                                        {
                                        __context__.SourceCodeLine = 1227;
                                        UI_WINDSPEED__DOLLAR__  .UpdateValue ( sTEMPSTRING4  ) ; 
                                        }
                                    
                                    } 
                                
                                __context__.SourceCodeLine = 1231;
                                if ( Functions.TestForTrue  ( ( Functions.Find( "P6=" , G_SPARAMDATA ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 1233;
                                    sPARAMETERVALUE  .UpdateValue ( PARAMETERVALUE (  __context__ , "P6=\"" )  ) ; 
                                    __context__.SourceCodeLine = 1235;
                                    // Wind direction in degrees is published only for non-CM
                                    // types. CM has no output for it.
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (sREQUESTIDTYPE != "CM"))  ) ) 
                                        {
                                        __context__.SourceCodeLine = 1236;
                                        UI_WINDDIRDEG__DOLLAR__  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                        }
                                    
                                    } 
                                
                                __context__.SourceCodeLine = 1240;
                                if ( Functions.TestForTrue  ( ( Functions.Find( "P7=" , G_SPARAMDATA ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 1242;
                                    sPARAMETERVALUE  .UpdateValue ( PARAMETERVALUE (  __context__ , "P7=\"" )  ) ; 
                                    __context__.SourceCodeLine = 1244;
                                    // For CM, only the combined current wind text is written. For
                                    // other types, the cardinal direction is also published on its
                                    // own before UI_WIND$ is built.
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (sREQUESTIDTYPE == "CM"))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 1247;
                                        // When the stored speed is exactly '0 mph' or '0 kph', the
                                        // speed alone is shown with no direction. Otherwise the
                                        // text reads 'From <direction> at <speed>'. Example: P7
                                        // 'NW' with a stored '10 mph' gives 'From NW at 10 mph'.
                                        // With no P5 parsed yet in this call, the result is 'From
                                        // NW at '.
                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue( Functions.BoolToInt( sTEMPSTRING4 == "0 mph" ) ) || Functions.TestForTrue( Functions.BoolToInt( sTEMPSTRING4 == "0 kph" ) ) ))  ) ) 
                                            {
                                            __context__.SourceCodeLine = 1248;
                                            CURRENT_WIND__DOLLAR__  .UpdateValue ( sTEMPSTRING4  ) ; 
                                            }
                                        
                                        else 
                                            {
                                            __context__.SourceCodeLine = 1250;
                                            CURRENT_WIND__DOLLAR__  .UpdateValue ( "From " + sPARAMETERVALUE + " at " + sTEMPSTRING4  ) ; 
                                            }
                                        
                                        } 
                                    
                                    else 
                                        { 
                                        __context__.SourceCodeLine = 1254;
                                        UI_WINDDIRCARDINAL__DOLLAR__  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                        __context__.SourceCodeLine = 1257;
                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue( Functions.BoolToInt( sTEMPSTRING4 == "0 mph" ) ) || Functions.TestForTrue( Functions.BoolToInt( sTEMPSTRING4 == "0 kph" ) ) ))  ) ) 
                                            {
                                            __context__.SourceCodeLine = 1258;
                                            UI_WIND__DOLLAR__  .UpdateValue ( sTEMPSTRING4  ) ; 
                                            }
                                        
                                        else 
                                            {
                                            __context__.SourceCodeLine = 1260;
                                            UI_WIND__DOLLAR__  .UpdateValue ( "From " + sPARAMETERVALUE + " at " + sTEMPSTRING4  ) ; 
                                            }
                                        
                                        } 
                                    
                                    } 
                                
                                __context__.SourceCodeLine = 1265;
                                if ( Functions.TestForTrue  ( ( Functions.Find( "P8=" , G_SPARAMDATA ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 1267;
                                    sPARAMETERVALUE  .UpdateValue ( PARAMETERVALUE (  __context__ , "P8=\"" )  ) ; 
                                    __context__.SourceCodeLine = 1269;
                                    // Gust follows the same empty-to-'0' and unit rules as P5. It
                                    // is not stored in sTEMPSTRING4, so it never affects the
                                    // combined wind text.
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.Length( sPARAMETERVALUE ) == 0 ))  ) ) 
                                        {
                                        __context__.SourceCodeLine = 1270;
                                        sPARAMETERVALUE  .UpdateValue ( "0" ) ; 
                                        }
                                    
                                    __context__.SourceCodeLine = 1272;
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (UNITS_FORMAT  .UshortValue == 0))  ) ) 
                                        {
                                        __context__.SourceCodeLine = 1273;
                                        sPARAMETERVALUE  .UpdateValue ( sPARAMETERVALUE + " mph" ) ; 
                                        }
                                    
                                    else 
                                        {
                                        __context__.SourceCodeLine = 1275;
                                        sPARAMETERVALUE  .UpdateValue ( MITOKM (  __context__ , sPARAMETERVALUE ) + " kph" ) ; 
                                        }
                                    
                                    __context__.SourceCodeLine = 1277;
                                    // Gust goes to CURRENT_ for CM and to UI_ otherwise. No
                                    // DEFAULT_ gust output is written.
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (sREQUESTIDTYPE == "CM"))  ) ) 
                                        {
                                        __context__.SourceCodeLine = 1278;
                                        CURRENT_WINDGUST__DOLLAR__  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                        }
                                    
                                    else 
                                        {
                                        __context__.SourceCodeLine = 1280;
                                        UI_WINDGUST__DOLLAR__  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                        }
                                    
                                    } 
                                
                                __context__.SourceCodeLine = 1284;
                                if ( Functions.TestForTrue  ( ( Functions.Find( "P10=" , G_SPARAMDATA ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 1286;
                                    sPARAMETERVALUE  .UpdateValue ( PARAMETERVALUE (  __context__ , "P10=\"" )  ) ; 
                                    __context__.SourceCodeLine = 1288;
                                    // P10 is published as the weather text only for non-CM types.
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (sREQUESTIDTYPE != "CM"))  ) ) 
                                        {
                                        __context__.SourceCodeLine = 1289;
                                        UI_WEATHER__DOLLAR__  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                        }
                                    
                                    } 
                                
                                __context__.SourceCodeLine = 1293;
                                if ( Functions.TestForTrue  ( ( Functions.Find( "P11=" , G_SPARAMDATA ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 1295;
                                    sPARAMETERVALUE  .UpdateValue ( PARAMETERVALUE (  __context__ , "P11=\"" )  ) ; 
                                    __context__.SourceCodeLine = 1297;
                                    // Sky text goes to both the DEFAULT_ and CURRENT_ outputs for
                                    // CM, or to the UI output otherwise.
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (sREQUESTIDTYPE == "CM"))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 1299;
                                        DEFAULT_SKY__DOLLAR__  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                        __context__.SourceCodeLine = 1300;
                                        CURRENT_SKY__DOLLAR__  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                        } 
                                    
                                    else 
                                        { 
                                        __context__.SourceCodeLine = 1303;
                                        UI_SKY__DOLLAR__  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                        } 
                                    
                                    } 
                                
                                __context__.SourceCodeLine = 1307;
                                if ( Functions.TestForTrue  ( ( Functions.Find( "P12=" , G_SPARAMDATA ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 1309;
                                    sPARAMETERVALUE  .UpdateValue ( PARAMETERVALUE (  __context__ , "P12=\"" )  ) ; 
                                    __context__.SourceCodeLine = 1311;
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (sREQUESTIDTYPE == "CM"))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 1313;
                                        // The icon number is stored as Atoi(value) - 64 in a
                                        // ushort analog. Example: '65' gives 1 and '64' gives 0. A
                                        // value below 64, such as '10', gives -54, which the cast
                                        // turns into 65482.
                                        DEFAULT_ICONMODE  .Value = (ushort) ( (Functions.Atoi( sPARAMETERVALUE ) - 64) ) ; 
                                        __context__.SourceCodeLine = 1314;
                                        CURRENT_ICONMODE  .Value = (ushort) ( (Functions.Atoi( sPARAMETERVALUE ) - 64) ) ; 
                                        } 
                                    
                                    else 
                                        {
                                        __context__.SourceCodeLine = 1317;
                                        UI_ICONMODE  .Value = (ushort) ( (Functions.Atoi( sPARAMETERVALUE ) - 64) ) ; 
                                        }
                                    
                                    } 
                                
                                __context__.SourceCodeLine = 1321;
                                if ( Functions.TestForTrue  ( ( Functions.Find( "P15=" , G_SPARAMDATA ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 1323;
                                    sPARAMETERVALUE  .UpdateValue ( PARAMETERVALUE (  __context__ , "P15=\"" )  ) ; 
                                    __context__.SourceCodeLine = 1325;
                                    // Heat index, wind chill and feels-like values get a bare '°'
                                    // with no F or C letter, unlike the P2 temperature. Conversion
                                    // still follows UNITS_FORMAT, through FTOC when it is not 0.
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (UNITS_FORMAT  .UshortValue == 0))  ) ) 
                                        {
                                        __context__.SourceCodeLine = 1326;
                                        sPARAMETERVALUE  .UpdateValue ( sPARAMETERVALUE + "°" ) ; 
                                        }
                                    
                                    else 
                                        {
                                        __context__.SourceCodeLine = 1328;
                                        sPARAMETERVALUE  .UpdateValue ( FTOC (  __context__ , sPARAMETERVALUE ) + "°" ) ; 
                                        }
                                    
                                    __context__.SourceCodeLine = 1330;
                                    // Heat index goes to both the DEFAULT_ and CURRENT_ outputs
                                    // for CM, or to the UI output otherwise.
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (sREQUESTIDTYPE == "CM"))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 1332;
                                        DEFAULT_HEATINDEX__DOLLAR__  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                        __context__.SourceCodeLine = 1333;
                                        CURRENT_HEATINDEX__DOLLAR__  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                        } 
                                    
                                    else 
                                        { 
                                        __context__.SourceCodeLine = 1336;
                                        UI_HEATINDEX__DOLLAR__  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                        } 
                                    
                                    } 
                                
                                __context__.SourceCodeLine = 1340;
                                if ( Functions.TestForTrue  ( ( Functions.Find( "P16=" , G_SPARAMDATA ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 1342;
                                    sPARAMETERVALUE  .UpdateValue ( PARAMETERVALUE (  __context__ , "P16=\"" )  ) ; 
                                    __context__.SourceCodeLine = 1344;
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (UNITS_FORMAT  .UshortValue == 0))  ) ) 
                                        {
                                        __context__.SourceCodeLine = 1345;
                                        sPARAMETERVALUE  .UpdateValue ( sPARAMETERVALUE + "°" ) ; 
                                        }
                                    
                                    else 
                                        {
                                        __context__.SourceCodeLine = 1347;
                                        sPARAMETERVALUE  .UpdateValue ( FTOC (  __context__ , sPARAMETERVALUE ) + "°" ) ; 
                                        }
                                    
                                    __context__.SourceCodeLine = 1349;
                                    // Wind chill for CM updates only the CURRENT_ output. There is
                                    // no DEFAULT_ wind chill.
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (sREQUESTIDTYPE == "CM"))  ) ) 
                                        {
                                        __context__.SourceCodeLine = 1350;
                                        CURRENT_WINDCHILL__DOLLAR__  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                        }
                                    
                                    else 
                                        {
                                        __context__.SourceCodeLine = 1352;
                                        UI_WINDCHILL__DOLLAR__  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                        }
                                    
                                    } 
                                
                                __context__.SourceCodeLine = 1356;
                                if ( Functions.TestForTrue  ( ( Functions.Find( "P17=" , G_SPARAMDATA ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 1358;
                                    sPARAMETERVALUE  .UpdateValue ( PARAMETERVALUE (  __context__ , "P17=\"" )  ) ; 
                                    __context__.SourceCodeLine = 1360;
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (UNITS_FORMAT  .UshortValue == 0))  ) ) 
                                        {
                                        __context__.SourceCodeLine = 1361;
                                        sPARAMETERVALUE  .UpdateValue ( sPARAMETERVALUE + "°" ) ; 
                                        }
                                    
                                    else 
                                        {
                                        __context__.SourceCodeLine = 1363;
                                        sPARAMETERVALUE  .UpdateValue ( FTOC (  __context__ , sPARAMETERVALUE ) + "°" ) ; 
                                        }
                                    
                                    __context__.SourceCodeLine = 1365;
                                    // Feels-like goes to both the DEFAULT_ and CURRENT_ outputs
                                    // for CM, or to the UI output otherwise.
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (sREQUESTIDTYPE == "CM"))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 1367;
                                        DEFAULT_FEELSLIKE__DOLLAR__  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                        __context__.SourceCodeLine = 1368;
                                        CURRENT_FEELSLIKE__DOLLAR__  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                        } 
                                    
                                    else 
                                        { 
                                        __context__.SourceCodeLine = 1371;
                                        UI_FEELSLIKE__DOLLAR__  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                        } 
                                    
                                    } 
                                
                                __context__.SourceCodeLine = 1375;
                                if ( Functions.TestForTrue  ( ( Functions.Find( "P18=" , G_SPARAMDATA ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 1377;
                                    sPARAMETERVALUE  .UpdateValue ( PARAMETERVALUE (  __context__ , "P18=\"" )  ) ; 
                                    __context__.SourceCodeLine = 1379;
                                    // Snow depth is published as received, with no unit suffix or
                                    // conversion, and only for non-CM types.
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (sREQUESTIDTYPE != "CM"))  ) ) 
                                        {
                                        __context__.SourceCodeLine = 1380;
                                        UI_SNOWDEPTH__DOLLAR__  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                        }
                                    
                                    } 
                                
                                } 
                            
                            else 
                                {
                                __context__.SourceCodeLine = 1383;
                                // Only a chunk exactly equal to '<HourlyForecast>' resets the row
                                // counter. An opening tag with attributes or extra spaces would
                                // fall through to the later tests instead. The reset makes the
                                // next Hour element row 1.
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (G_SPARAMDATA == "<HourlyForecast>"))  ) ) 
                                    {
                                    __context__.SourceCodeLine = 1384;
                                    iIndex = (ushort) ( 0 ) ; 
                                    }
                                
                                else 
                                    {
                                    __context__.SourceCodeLine = 1385;
                                    // A <Hour HourNum=...> chunk is one hourly row. HM requests
                                    // fill per-row FIELD_ arrays at iIndex. Other types overwrite
                                    // single UI_ outputs, so after the loop those hold the last
                                    // hour parsed. P6, P9 to P14, P17 and P18 write UI_ outputs
                                    // for every type, HM included.
                                    if ( Functions.TestForTrue  ( ( Functions.Find( "<Hour HourNum" , G_SPARAMDATA ))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 1387;
                                        if ( Functions.TestForTrue  ( ( DEBUG.Value)  ) ) 
                                            { 
                                            __context__.SourceCodeLine = 1389;
                                            Trace( "  Found Hour HourNum.\r\n") ; 
                                            } 
                                        
                                        __context__.SourceCodeLine = 1392;
                                        // HourNum is read before iIndex advances. iIndex counts
                                        // Hour elements since the last reset, not the HourNum
                                        // value. Example: HourNum values 0, 1 and 2 give iIndex 1,
                                        // 2 and 3. The first is skipped by the test below but
                                        // still uses up index 1.
                                        sPARAMETERVALUE  .UpdateValue ( PARAMETERVALUE (  __context__ , "HourNum=\"" )  ) ; 
                                        __context__.SourceCodeLine = 1394;
                                        iIndex = (ushort) ( (iIndex + 1) ) ; 
                                        __context__.SourceCodeLine = 1395;
                                        iHour = (ushort) ( Functions.Atoi( sPARAMETERVALUE ) ) ; 
                                        __context__.SourceCodeLine = 1397;
                                        if ( Functions.TestForTrue  ( ( DEBUG.Value)  ) ) 
                                            { 
                                            __context__.SourceCodeLine = 1399;
                                            Trace( "  iIndex:{0:d}\r\n", iIndex) ; 
                                            __context__.SourceCodeLine = 1400;
                                            Trace( "  iHour:{0:d}\r\n", iHour) ; 
                                            } 
                                        
                                        __context__.SourceCodeLine = 1403;
                                        // Attributes are applied only when HourNum parses to a
                                        // number above zero. Otherwise the element only advances
                                        // the counter.
                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( iHour > 0 ))  ) ) 
                                            { 
                                            __context__.SourceCodeLine = 1406;
                                            // Only the first Hour element since the reset
                                            // publishes P1 as the update time, with ' GMT'
                                            // appended, e.g. '12:00' becomes '12:00 GMT'. If that
                                            // first element has HourNum 0, no later row sets the
                                            // time, because iIndex has already passed 1.
                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (iIndex == 1))  ) ) 
                                                { 
                                                __context__.SourceCodeLine = 1409;
                                                if ( Functions.TestForTrue  ( ( Functions.Find( "P1=" , G_SPARAMDATA ))  ) ) 
                                                    { 
                                                    __context__.SourceCodeLine = 1411;
                                                    sPARAMETERVALUE  .UpdateValue ( PARAMETERVALUE (  __context__ , "P1=\"" )  ) ; 
                                                    __context__.SourceCodeLine = 1413;
                                                    UI_DATAUPDATED__DOLLAR__  .UpdateValue ( sPARAMETERVALUE + " GMT"  ) ; 
                                                    } 
                                                
                                                } 
                                            
                                            __context__.SourceCodeLine = 1418;
                                            if ( Functions.TestForTrue  ( ( Functions.Find( "P2=" , G_SPARAMDATA ))  ) ) 
                                                { 
                                                __context__.SourceCodeLine = 1420;
                                                sPARAMETERVALUE  .UpdateValue ( PARAMETERVALUE (  __context__ , "P2=\"" )  ) ; 
                                                __context__.SourceCodeLine = 1422;
                                                // For HM, the P2 text is only saved for
                                                // SETFIELDLABELS in this element's P19 block. For LI
                                                // it is published as the current time. Other types
                                                // drop it.
                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (sREQUESTIDTYPE == "HM"))  ) ) 
                                                    {
                                                    __context__.SourceCodeLine = 1423;
                                                    sTEMPSTRING6  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                                    }
                                                
                                                else 
                                                    {
                                                    __context__.SourceCodeLine = 1424;
                                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (sREQUESTIDTYPE == "LI"))  ) ) 
                                                        {
                                                        __context__.SourceCodeLine = 1425;
                                                        UI_CURRENT_TIME__DOLLAR__  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                                        }
                                                    
                                                    }
                                                
                                                } 
                                            
                                            __context__.SourceCodeLine = 1429;
                                            if ( Functions.TestForTrue  ( ( Functions.Find( "P3=" , G_SPARAMDATA ))  ) ) 
                                                { 
                                                __context__.SourceCodeLine = 1431;
                                                sPARAMETERVALUE  .UpdateValue ( PARAMETERVALUE (  __context__ , "P3=\"" )  ) ; 
                                                __context__.SourceCodeLine = 1433;
                                                // Hourly temperature gets a bare '°', converted
                                                // through FTOC when UNITS_FORMAT is not 0, like the
                                                // observation's heat index.
                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (UNITS_FORMAT  .UshortValue == 0))  ) ) 
                                                    {
                                                    __context__.SourceCodeLine = 1434;
                                                    sPARAMETERVALUE  .UpdateValue ( sPARAMETERVALUE + "°" ) ; 
                                                    }
                                                
                                                else 
                                                    {
                                                    __context__.SourceCodeLine = 1436;
                                                    sPARAMETERVALUE  .UpdateValue ( FTOC (  __context__ , sPARAMETERVALUE ) + "°" ) ; 
                                                    }
                                                
                                                __context__.SourceCodeLine = 1438;
                                                // HM writes the row's temperature at iIndex,
                                                // counting from 1. Other types overwrite the single
                                                // UI temperature, the same output the observation
                                                // block uses for non-CM.
                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (sREQUESTIDTYPE == "HM"))  ) ) 
                                                    {
                                                    __context__.SourceCodeLine = 1439;
                                                    FIELD_TEMPERATURE__DOLLAR__ [ iIndex]  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                                    }
                                                
                                                else 
                                                    {
                                                    __context__.SourceCodeLine = 1441;
                                                    UI_TEMPERATURE__DOLLAR__  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                                    }
                                                
                                                } 
                                            
                                            __context__.SourceCodeLine = 1445;
                                            if ( Functions.TestForTrue  ( ( Functions.Find( "P4=" , G_SPARAMDATA ))  ) ) 
                                                { 
                                                __context__.SourceCodeLine = 1447;
                                                sPARAMETERVALUE  .UpdateValue ( PARAMETERVALUE (  __context__ , "P4=\"" )  ) ; 
                                                __context__.SourceCodeLine = 1449;
                                                // The icon rule matches the observation: Atoi minus
                                                // 64, cast to ushort. HM stores it in the row's
                                                // analog at iIndex. Other types store it in the
                                                // single UI icon output.
                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (sREQUESTIDTYPE == "HM"))  ) ) 
                                                    {
                                                    __context__.SourceCodeLine = 1450;
                                                    FIELD_ICONMODE [ (int)( iIndex)] . Value = (ushort) ( (Functions.Atoi( sPARAMETERVALUE ) - 64) ) ; 
                                                    }
                                                
                                                else 
                                                    {
                                                    __context__.SourceCodeLine = 1452;
                                                    UI_ICONMODE  .Value = (ushort) ( (Functions.Atoi( sPARAMETERVALUE ) - 64) ) ; 
                                                    }
                                                
                                                } 
                                            
                                            __context__.SourceCodeLine = 1456;
                                            if ( Functions.TestForTrue  ( ( Functions.Find( "P6=" , G_SPARAMDATA ))  ) ) 
                                                { 
                                                __context__.SourceCodeLine = 1458;
                                                sPARAMETERVALUE  .UpdateValue ( PARAMETERVALUE (  __context__ , "P6=\"" )  ) ; 
                                                __context__.SourceCodeLine = 1460;
                                                // Hourly sky text goes to UI_SKY$ for every type, HM
                                                // included, so each row overwrites it.
                                                UI_SKY__DOLLAR__  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                                } 
                                            
                                            __context__.SourceCodeLine = 1464;
                                            if ( Functions.TestForTrue  ( ( Functions.Find( "P7=" , G_SPARAMDATA ))  ) ) 
                                                { 
                                                __context__.SourceCodeLine = 1466;
                                                sPARAMETERVALUE  .UpdateValue ( PARAMETERVALUE (  __context__ , "P7=\"" )  ) ; 
                                                __context__.SourceCodeLine = 1468;
                                                // HM sets the row's precipitation label to the fixed
                                                // text 'Precip.' and its value with '%', e.g. '30'
                                                // becomes '30%'. Other types publish only the value,
                                                // to UI_PRECIPITATION$.
                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (sREQUESTIDTYPE == "HM"))  ) ) 
                                                    { 
                                                    __context__.SourceCodeLine = 1470;
                                                    FIELD_PRECIP_LABEL__DOLLAR__ [ iIndex]  .UpdateValue ( "Precip."  ) ; 
                                                    __context__.SourceCodeLine = 1471;
                                                    FIELD_PRECIP__DOLLAR__ [ iIndex]  .UpdateValue ( sPARAMETERVALUE + "%"  ) ; 
                                                    } 
                                                
                                                else 
                                                    { 
                                                    __context__.SourceCodeLine = 1474;
                                                    UI_PRECIPITATION__DOLLAR__  .UpdateValue ( sPARAMETERVALUE + "%"  ) ; 
                                                    } 
                                                
                                                } 
                                            
                                            __context__.SourceCodeLine = 1478;
                                            if ( Functions.TestForTrue  ( ( Functions.Find( "P9=" , G_SPARAMDATA ))  ) ) 
                                                { 
                                                __context__.SourceCodeLine = 1480;
                                                sPARAMETERVALUE  .UpdateValue ( PARAMETERVALUE (  __context__ , "P9=\"" )  ) ; 
                                                __context__.SourceCodeLine = 1482;
                                                // Hourly humidity is published with '%' for every
                                                // request type.
                                                UI_HUMIDITY__DOLLAR__  .UpdateValue ( sPARAMETERVALUE + "%"  ) ; 
                                                } 
                                            
                                            __context__.SourceCodeLine = 1486;
                                            if ( Functions.TestForTrue  ( ( Functions.Find( "P10=" , G_SPARAMDATA ))  ) ) 
                                                { 
                                                __context__.SourceCodeLine = 1488;
                                                sPARAMETERVALUE  .UpdateValue ( PARAMETERVALUE (  __context__ , "P10=\"" )  ) ; 
                                                __context__.SourceCodeLine = 1490;
                                                // Hourly wind speed follows the empty-to-'0' and
                                                // unit rules. Unlike the observation block, it goes
                                                // to UI_WINDSPEED$ for every type. It is stored in
                                                // sTEMPSTRING4 for the P12 wind text of this
                                                // element.
                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.Length( sPARAMETERVALUE ) == 0 ))  ) ) 
                                                    {
                                                    __context__.SourceCodeLine = 1491;
                                                    sPARAMETERVALUE  .UpdateValue ( "0" ) ; 
                                                    }
                                                
                                                __context__.SourceCodeLine = 1493;
                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (UNITS_FORMAT  .UshortValue == 0))  ) ) 
                                                    {
                                                    __context__.SourceCodeLine = 1494;
                                                    sPARAMETERVALUE  .UpdateValue ( sPARAMETERVALUE + " mph" ) ; 
                                                    }
                                                
                                                else 
                                                    {
                                                    __context__.SourceCodeLine = 1496;
                                                    sPARAMETERVALUE  .UpdateValue ( MITOKM (  __context__ , sPARAMETERVALUE ) + " kph" ) ; 
                                                    }
                                                
                                                __context__.SourceCodeLine = 1498;
                                                UI_WINDSPEED__DOLLAR__  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                                __context__.SourceCodeLine = 1499;
                                                sTEMPSTRING4  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                                } 
                                            
                                            __context__.SourceCodeLine = 1503;
                                            if ( Functions.TestForTrue  ( ( Functions.Find( "P11=" , G_SPARAMDATA ))  ) ) 
                                                { 
                                                __context__.SourceCodeLine = 1505;
                                                sPARAMETERVALUE  .UpdateValue ( PARAMETERVALUE (  __context__ , "P11=\"" )  ) ; 
                                                __context__.SourceCodeLine = 1507;
                                                // Wind direction in degrees goes to UI_WINDDIRDEG$
                                                // for every type.
                                                UI_WINDDIRDEG__DOLLAR__  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                                } 
                                            
                                            __context__.SourceCodeLine = 1511;
                                            if ( Functions.TestForTrue  ( ( Functions.Find( "P12=" , G_SPARAMDATA ))  ) ) 
                                                { 
                                                __context__.SourceCodeLine = 1513;
                                                sPARAMETERVALUE  .UpdateValue ( PARAMETERVALUE (  __context__ , "P12=\"" )  ) ; 
                                                __context__.SourceCodeLine = 1515;
                                                // The cardinal direction and the combined wind text
                                                // use the same zero rule as the observation. If this
                                                // element lacked P10, sTEMPSTRING4 still holds the
                                                // speed from an earlier element or from the
                                                // observation.
                                                UI_WINDDIRCARDINAL__DOLLAR__  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                                __context__.SourceCodeLine = 1518;
                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue( Functions.BoolToInt( sTEMPSTRING4 == "0 mph" ) ) || Functions.TestForTrue( Functions.BoolToInt( sTEMPSTRING4 == "0 kph" ) ) ))  ) ) 
                                                    {
                                                    __context__.SourceCodeLine = 1519;
                                                    UI_WIND__DOLLAR__  .UpdateValue ( sTEMPSTRING4  ) ; 
                                                    }
                                                
                                                else 
                                                    {
                                                    __context__.SourceCodeLine = 1521;
                                                    UI_WIND__DOLLAR__  .UpdateValue ( "From " + sPARAMETERVALUE + " at " + sTEMPSTRING4  ) ; 
                                                    }
                                                
                                                } 
                                            
                                            __context__.SourceCodeLine = 1525;
                                            if ( Functions.TestForTrue  ( ( Functions.Find( "P13=" , G_SPARAMDATA ))  ) ) 
                                                { 
                                                __context__.SourceCodeLine = 1527;
                                                sPARAMETERVALUE  .UpdateValue ( PARAMETERVALUE (  __context__ , "P13=\"" )  ) ; 
                                                __context__.SourceCodeLine = 1529;
                                                // Hourly heat index and, below, wind chill use bare
                                                // '°' with FTOC conversion and go to the UI outputs
                                                // for every type.
                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (UNITS_FORMAT  .UshortValue == 0))  ) ) 
                                                    {
                                                    __context__.SourceCodeLine = 1530;
                                                    sPARAMETERVALUE  .UpdateValue ( sPARAMETERVALUE + "°" ) ; 
                                                    }
                                                
                                                else 
                                                    {
                                                    __context__.SourceCodeLine = 1532;
                                                    sPARAMETERVALUE  .UpdateValue ( FTOC (  __context__ , sPARAMETERVALUE ) + "°" ) ; 
                                                    }
                                                
                                                __context__.SourceCodeLine = 1534;
                                                UI_HEATINDEX__DOLLAR__  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                                } 
                                            
                                            __context__.SourceCodeLine = 1538;
                                            if ( Functions.TestForTrue  ( ( Functions.Find( "P14=" , G_SPARAMDATA ))  ) ) 
                                                { 
                                                __context__.SourceCodeLine = 1540;
                                                sPARAMETERVALUE  .UpdateValue ( PARAMETERVALUE (  __context__ , "P14=\"" )  ) ; 
                                                __context__.SourceCodeLine = 1542;
                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (UNITS_FORMAT  .UshortValue == 0))  ) ) 
                                                    {
                                                    __context__.SourceCodeLine = 1543;
                                                    sPARAMETERVALUE  .UpdateValue ( sPARAMETERVALUE + "°" ) ; 
                                                    }
                                                
                                                else 
                                                    {
                                                    __context__.SourceCodeLine = 1545;
                                                    sPARAMETERVALUE  .UpdateValue ( FTOC (  __context__ , sPARAMETERVALUE ) + "°" ) ; 
                                                    }
                                                
                                                __context__.SourceCodeLine = 1547;
                                                UI_WINDCHILL__DOLLAR__  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                                } 
                                            
                                            __context__.SourceCodeLine = 1551;
                                            if ( Functions.TestForTrue  ( ( Functions.Find( "P17=" , G_SPARAMDATA ))  ) ) 
                                                { 
                                                __context__.SourceCodeLine = 1553;
                                                sPARAMETERVALUE  .UpdateValue ( PARAMETERVALUE (  __context__ , "P17=\"" )  ) ; 
                                                __context__.SourceCodeLine = 1555;
                                                // The UV index is held in sTEMPSTRING5, which has
                                                // room for 2 characters, and published as is. A
                                                // three-character value would not fit the stored
                                                // copy used by UI_UV$.
                                                sTEMPSTRING5  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                                __context__.SourceCodeLine = 1556;
                                                UI_UVINDEX__DOLLAR__  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                                } 
                                            
                                            __context__.SourceCodeLine = 1560;
                                            if ( Functions.TestForTrue  ( ( Functions.Find( "P18=" , G_SPARAMDATA ))  ) ) 
                                                { 
                                                __context__.SourceCodeLine = 1562;
                                                sPARAMETERVALUE  .UpdateValue ( PARAMETERVALUE (  __context__ , "P18=\"" )  ) ; 
                                                __context__.SourceCodeLine = 1564;
                                                UI_UVDESCRIPTION__DOLLAR__  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                                __context__.SourceCodeLine = 1566;
                                                // Joins the stored UV index and the description with
                                                // a space, e.g. '7' and 'High' give '7 High'.
                                                // Without an earlier P17, the index from a previous
                                                // element is used, or the result is ' High' if none
                                                // was seen in this call.
                                                UI_UV__DOLLAR__  .UpdateValue ( sTEMPSTRING5 + " " + sPARAMETERVALUE  ) ; 
                                                } 
                                            
                                            __context__.SourceCodeLine = 1570;
                                            if ( Functions.TestForTrue  ( ( Functions.Find( "P19=" , G_SPARAMDATA ))  ) ) 
                                                { 
                                                __context__.SourceCodeLine = 1572;
                                                sPARAMETERVALUE  .UpdateValue ( PARAMETERVALUE (  __context__ , "P19=\"" )  ) ; 
                                                __context__.SourceCodeLine = 1574;
                                                // P19 goes through DAYOFWEEK, and the result is
                                                // stored in a shared field chosen by type: Def sets
                                                // G_ICURRENTDAYOFWEEK, DM sets G_ISTARTDAYOFWEEK,
                                                // and HM sets G_IHOURLYSTARTDAYOFWEEK for the first
                                                // row only. Other types ignore P19. These fields
                                                // keep their values after the call.
                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (sREQUESTIDTYPE == "Def"))  ) ) 
                                                    {
                                                    __context__.SourceCodeLine = 1575;
                                                    G_ICURRENTDAYOFWEEK = (ushort) ( DAYOFWEEK( __context__ , sPARAMETERVALUE ) ) ; 
                                                    }
                                                
                                                else 
                                                    {
                                                    __context__.SourceCodeLine = 1576;
                                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (sREQUESTIDTYPE == "DM"))  ) ) 
                                                        {
                                                        __context__.SourceCodeLine = 1577;
                                                        G_ISTARTDAYOFWEEK = (ushort) ( DAYOFWEEK( __context__ , sPARAMETERVALUE ) ) ; 
                                                        }
                                                    
                                                    else 
                                                        {
                                                        __context__.SourceCodeLine = 1578;
                                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (sREQUESTIDTYPE == "HM"))  ) ) 
                                                            { 
                                                            __context__.SourceCodeLine = 1580;
                                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (iIndex == 1))  ) ) 
                                                                {
                                                                __context__.SourceCodeLine = 1581;
                                                                G_IHOURLYSTARTDAYOFWEEK = (ushort) ( DAYOFWEEK( __context__ , sPARAMETERVALUE ) ) ; 
                                                                }
                                                            
                                                            __context__.SourceCodeLine = 1583;
                                                            // For every HM row with P19, SETFIELDLABELS gets the
                                                            // row index, the constant 4 and the P2 text saved
                                                            // earlier in this element. The daily block passes 5
                                                            // and that row's P1 text instead.
                                                            SETFIELDLABELS (  __context__ , (ushort)( iIndex ), (ushort)( 4 ), sTEMPSTRING6) ; 
                                                            } 
                                                        
                                                        }
                                                    
                                                    }
                                                
                                                } 
                                            
                                            } 
                                        
                                        } 
                                    
                                    else 
                                        {
                                        __context__.SourceCodeLine = 1588;
                                        // The same exact-match rule applies as for the hourly
                                        // list: only a bare '<DailyForecast>' chunk resets the
                                        // counter, so the next Day element becomes row 1.
                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (G_SPARAMDATA == "<DailyForecast>"))  ) ) 
                                            {
                                            __context__.SourceCodeLine = 1589;
                                            iIndex = (ushort) ( 0 ) ; 
                                            }
                                        
                                        else 
                                            {
                                            __context__.SourceCodeLine = 1590;
                                            // A <Day DayNum=...> chunk is one daily row. WM and DM
                                            // fill FIELD_ arrays at iIndex. CM writes CURRENT_
                                            // outputs for the high, low, day text, night text and
                                            // precipitation. Other types write UI_ outputs, which
                                            // each later day overwrites. P8 and P11 to P16 write
                                            // UI_ outputs for every type.
                                            if ( Functions.TestForTrue  ( ( Functions.Find( "<Day DayNum" , G_SPARAMDATA ))  ) ) 
                                                { 
                                                __context__.SourceCodeLine = 1592;
                                                if ( Functions.TestForTrue  ( ( DEBUG.Value)  ) ) 
                                                    { 
                                                    __context__.SourceCodeLine = 1594;
                                                    Trace( "  Found Day DayNum.\r\n") ; 
                                                    } 
                                                
                                                __context__.SourceCodeLine = 1597;
                                                sPARAMETERVALUE  .UpdateValue ( PARAMETERVALUE (  __context__ , "DayNum=\"" )  ) ; 
                                                __context__.SourceCodeLine = 1599;
                                                // DayNum is read before the counter advances. As
                                                // with hours, a day numbered 0 still takes up a row
                                                // index but applies nothing.
                                                iIndex = (ushort) ( (iIndex + 1) ) ; 
                                                __context__.SourceCodeLine = 1600;
                                                iDay = (ushort) ( Functions.Atoi( sPARAMETERVALUE ) ) ; 
                                                __context__.SourceCodeLine = 1602;
                                                if ( Functions.TestForTrue  ( ( DEBUG.Value)  ) ) 
                                                    { 
                                                    __context__.SourceCodeLine = 1604;
                                                    Trace( "  iIndex:{0:d}\r\n", iIndex) ; 
                                                    __context__.SourceCodeLine = 1605;
                                                    Trace( "  iDay:{0:d}\r\n", iDay) ; 
                                                    } 
                                                
                                                __context__.SourceCodeLine = 1608;
                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( iDay > 0 ))  ) ) 
                                                    { 
                                                    __context__.SourceCodeLine = 1611;
                                                    if ( Functions.TestForTrue  ( ( Functions.Find( "P1=" , G_SPARAMDATA ))  ) ) 
                                                        { 
                                                        __context__.SourceCodeLine = 1613;
                                                        sPARAMETERVALUE  .UpdateValue ( PARAMETERVALUE (  __context__ , "P1=\"" )  ) ; 
                                                        __context__.SourceCodeLine = 1615;
                                                        // For WM and DM, the P1 text labels the row through
                                                        // SETFIELDLABELS with the constant 5. TM and TD use
                                                        // it as the single UI label below. CM and other
                                                        // types ignore P1.
                                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue( Functions.BoolToInt( sREQUESTIDTYPE == "WM" ) ) || Functions.TestForTrue( Functions.BoolToInt( sREQUESTIDTYPE == "DM" ) ) ))  ) ) 
                                                            {
                                                            __context__.SourceCodeLine = 1616;
                                                            SETFIELDLABELS (  __context__ , (ushort)( iIndex ), (ushort)( 5 ), sPARAMETERVALUE) ; 
                                                            }
                                                        
                                                        else 
                                                            {
                                                            __context__.SourceCodeLine = 1617;
                                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue( Functions.BoolToInt( sREQUESTIDTYPE == "TM" ) ) || Functions.TestForTrue( Functions.BoolToInt( sREQUESTIDTYPE == "TD" ) ) ))  ) ) 
                                                                {
                                                                __context__.SourceCodeLine = 1618;
                                                                // Remove returns the text up to and including the
                                                                // first space, so the label gets the first word with
                                                                // its trailing space. Example: 'Abc Def' gives 'Abc
                                                                // '.
                                                                UI_LABEL__DOLLAR__  .UpdateValue ( Functions.Remove ( " " , sPARAMETERVALUE )  ) ; 
                                                                }
                                                            
                                                            }
                                                        
                                                        } 
                                                    
                                                    __context__.SourceCodeLine = 1622;
                                                    if ( Functions.TestForTrue  ( ( Functions.Find( "P2=" , G_SPARAMDATA ))  ) ) 
                                                        { 
                                                        __context__.SourceCodeLine = 1624;
                                                        sPARAMETERVALUE  .UpdateValue ( PARAMETERVALUE (  __context__ , "P2=\"" )  ) ; 
                                                        __context__.SourceCodeLine = 1626;
                                                        // The daily high and low get a bare '°', converted
                                                        // through FTOC when UNITS_FORMAT is not 0.
                                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (UNITS_FORMAT  .UshortValue == 0))  ) ) 
                                                            {
                                                            __context__.SourceCodeLine = 1627;
                                                            sPARAMETERVALUE  .UpdateValue ( sPARAMETERVALUE + "°" ) ; 
                                                            }
                                                        
                                                        else 
                                                            {
                                                            __context__.SourceCodeLine = 1629;
                                                            sPARAMETERVALUE  .UpdateValue ( FTOC (  __context__ , sPARAMETERVALUE ) + "°" ) ; 
                                                            }
                                                        
                                                        __context__.SourceCodeLine = 1631;
                                                        // The high temperature is routed three ways: CM to
                                                        // CURRENT_, WM or DM to the row at iIndex, and any
                                                        // other type to the single UI output.
                                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (sREQUESTIDTYPE == "CM"))  ) ) 
                                                            {
                                                            __context__.SourceCodeLine = 1632;
                                                            CURRENT_TEMPERATUREH__DOLLAR__  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                                            }
                                                        
                                                        else 
                                                            {
                                                            __context__.SourceCodeLine = 1633;
                                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue( Functions.BoolToInt( sREQUESTIDTYPE == "WM" ) ) || Functions.TestForTrue( Functions.BoolToInt( sREQUESTIDTYPE == "DM" ) ) ))  ) ) 
                                                                {
                                                                __context__.SourceCodeLine = 1634;
                                                                FIELD_TEMPERATUREH__DOLLAR__ [ iIndex]  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                                                }
                                                            
                                                            else 
                                                                {
                                                                __context__.SourceCodeLine = 1636;
                                                                UI_TEMPERATUREH__DOLLAR__  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                                                }
                                                            
                                                            }
                                                        
                                                        } 
                                                    
                                                    __context__.SourceCodeLine = 1640;
                                                    if ( Functions.TestForTrue  ( ( Functions.Find( "P3=" , G_SPARAMDATA ))  ) ) 
                                                        { 
                                                        __context__.SourceCodeLine = 1642;
                                                        sPARAMETERVALUE  .UpdateValue ( PARAMETERVALUE (  __context__ , "P3=\"" )  ) ; 
                                                        __context__.SourceCodeLine = 1644;
                                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (UNITS_FORMAT  .UshortValue == 0))  ) ) 
                                                            {
                                                            __context__.SourceCodeLine = 1645;
                                                            sPARAMETERVALUE  .UpdateValue ( sPARAMETERVALUE + "°" ) ; 
                                                            }
                                                        
                                                        else 
                                                            {
                                                            __context__.SourceCodeLine = 1647;
                                                            sPARAMETERVALUE  .UpdateValue ( FTOC (  __context__ , sPARAMETERVALUE ) + "°" ) ; 
                                                            }
                                                        
                                                        __context__.SourceCodeLine = 1649;
                                                        // The low temperature uses the same three-way
                                                        // routing as the high.
                                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (sREQUESTIDTYPE == "CM"))  ) ) 
                                                            {
                                                            __context__.SourceCodeLine = 1650;
                                                            CURRENT_TEMPERATUREL__DOLLAR__  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                                            }
                                                        
                                                        else 
                                                            {
                                                            __context__.SourceCodeLine = 1651;
                                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue( Functions.BoolToInt( sREQUESTIDTYPE == "WM" ) ) || Functions.TestForTrue( Functions.BoolToInt( sREQUESTIDTYPE == "DM" ) ) ))  ) ) 
                                                                {
                                                                __context__.SourceCodeLine = 1652;
                                                                FIELD_TEMPERATUREL__DOLLAR__ [ iIndex]  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                                                }
                                                            
                                                            else 
                                                                {
                                                                __context__.SourceCodeLine = 1654;
                                                                UI_TEMPERATUREL__DOLLAR__  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                                                }
                                                            
                                                            }
                                                        
                                                        } 
                                                    
                                                    __context__.SourceCodeLine = 1658;
                                                    if ( Functions.TestForTrue  ( ( Functions.Find( "P5=" , G_SPARAMDATA ))  ) ) 
                                                        { 
                                                        __context__.SourceCodeLine = 1660;
                                                        sPARAMETERVALUE  .UpdateValue ( PARAMETERVALUE (  __context__ , "P5=\"" )  ) ; 
                                                        __context__.SourceCodeLine = 1662;
                                                        // The heading follows the text: 'Day' when the text
                                                        // is non-empty and empty otherwise. The text itself
                                                        // is written either way, including an empty string,
                                                        // so a blank value clears both outputs.
                                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (sREQUESTIDTYPE == "CM"))  ) ) 
                                                            { 
                                                            __context__.SourceCodeLine = 1664;
                                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (sPARAMETERVALUE == ""))  ) ) 
                                                                {
                                                                __context__.SourceCodeLine = 1665;
                                                                CURRENT_DAYLABEL__DOLLAR__  .UpdateValue ( ""  ) ; 
                                                                }
                                                            
                                                            else 
                                                                {
                                                                __context__.SourceCodeLine = 1667;
                                                                CURRENT_DAYLABEL__DOLLAR__  .UpdateValue ( "Day"  ) ; 
                                                                }
                                                            
                                                            __context__.SourceCodeLine = 1669;
                                                            CURRENT_DAY__DOLLAR__  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                                            } 
                                                        
                                                        else 
                                                            { 
                                                            __context__.SourceCodeLine = 1673;
                                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (sPARAMETERVALUE == ""))  ) ) 
                                                                {
                                                                __context__.SourceCodeLine = 1674;
                                                                UI_DAYLABEL__DOLLAR__  .UpdateValue ( ""  ) ; 
                                                                }
                                                            
                                                            else 
                                                                {
                                                                __context__.SourceCodeLine = 1676;
                                                                UI_DAYLABEL__DOLLAR__  .UpdateValue ( "Day"  ) ; 
                                                                }
                                                            
                                                            __context__.SourceCodeLine = 1678;
                                                            UI_DAY__DOLLAR__  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                                            } 
                                                        
                                                        } 
                                                    
                                                    __context__.SourceCodeLine = 1683;
                                                    if ( Functions.TestForTrue  ( ( Functions.Find( "P6=" , G_SPARAMDATA ))  ) ) 
                                                        { 
                                                        __context__.SourceCodeLine = 1685;
                                                        sPARAMETERVALUE  .UpdateValue ( PARAMETERVALUE (  __context__ , "P6=\"" )  ) ; 
                                                        __context__.SourceCodeLine = 1687;
                                                        // The night text follows the same rule, with the
                                                        // heading 'Night' shown only when the text is
                                                        // non-empty.
                                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (sREQUESTIDTYPE == "CM"))  ) ) 
                                                            { 
                                                            __context__.SourceCodeLine = 1689;
                                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (sPARAMETERVALUE == ""))  ) ) 
                                                                {
                                                                __context__.SourceCodeLine = 1690;
                                                                CURRENT_NIGHTLABEL__DOLLAR__  .UpdateValue ( ""  ) ; 
                                                                }
                                                            
                                                            else 
                                                                {
                                                                __context__.SourceCodeLine = 1692;
                                                                CURRENT_NIGHTLABEL__DOLLAR__  .UpdateValue ( "Night"  ) ; 
                                                                }
                                                            
                                                            __context__.SourceCodeLine = 1694;
                                                            CURRENT_NIGHT__DOLLAR__  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                                            } 
                                                        
                                                        else 
                                                            { 
                                                            __context__.SourceCodeLine = 1698;
                                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (sPARAMETERVALUE == ""))  ) ) 
                                                                {
                                                                __context__.SourceCodeLine = 1699;
                                                                UI_NIGHTLABEL__DOLLAR__  .UpdateValue ( ""  ) ; 
                                                                }
                                                            
                                                            else 
                                                                {
                                                                __context__.SourceCodeLine = 1701;
                                                                UI_NIGHTLABEL__DOLLAR__  .UpdateValue ( "Night"  ) ; 
                                                                }
                                                            
                                                            __context__.SourceCodeLine = 1703;
                                                            UI_NIGHT__DOLLAR__  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                                            } 
                                                        
                                                        } 
                                                    
                                                    __context__.SourceCodeLine = 1708;
                                                    if ( Functions.TestForTrue  ( ( Functions.Find( "P7=" , G_SPARAMDATA ))  ) ) 
                                                        { 
                                                        __context__.SourceCodeLine = 1710;
                                                        sPARAMETERVALUE  .UpdateValue ( PARAMETERVALUE (  __context__ , "P7=\"" )  ) ; 
                                                        __context__.SourceCodeLine = 1712;
                                                        // The icon uses the Atoi minus 64 rule. WM and DM
                                                        // store it per row. All other types, CM included,
                                                        // store it in the single UI icon output, since the
                                                        // daily block has no CM icon branch.
                                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue( Functions.BoolToInt( sREQUESTIDTYPE == "WM" ) ) || Functions.TestForTrue( Functions.BoolToInt( sREQUESTIDTYPE == "DM" ) ) ))  ) ) 
                                                            {
                                                            __context__.SourceCodeLine = 1713;
                                                            FIELD_ICONMODE [ (int)( iIndex)] . Value = (ushort) ( (Functions.Atoi( sPARAMETERVALUE ) - 64) ) ; 
                                                            }
                                                        
                                                        else 
                                                            {
                                                            __context__.SourceCodeLine = 1715;
                                                            UI_ICONMODE  .Value = (ushort) ( (Functions.Atoi( sPARAMETERVALUE ) - 64) ) ; 
                                                            }
                                                        
                                                        } 
                                                    
                                                    __context__.SourceCodeLine = 1719;
                                                    if ( Functions.TestForTrue  ( ( Functions.Find( "P8=" , G_SPARAMDATA ))  ) ) 
                                                        { 
                                                        __context__.SourceCodeLine = 1721;
                                                        sPARAMETERVALUE  .UpdateValue ( PARAMETERVALUE (  __context__ , "P8=\"" )  ) ; 
                                                        __context__.SourceCodeLine = 1723;
                                                        // Daily sky text goes to UI_SKY$ for every type.
                                                        UI_SKY__DOLLAR__  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                                        } 
                                                    
                                                    __context__.SourceCodeLine = 1727;
                                                    if ( Functions.TestForTrue  ( ( Functions.Find( "P9=" , G_SPARAMDATA ))  ) ) 
                                                        { 
                                                        __context__.SourceCodeLine = 1729;
                                                        sPARAMETERVALUE  .UpdateValue ( PARAMETERVALUE (  __context__ , "P9=\"" )  ) ; 
                                                        __context__.SourceCodeLine = 1731;
                                                        // Precipitation is routed three ways. CM writes
                                                        // CURRENT_ with '%'. WM and DM write the 'Precip.'
                                                        // label and the value into the row. Other types
                                                        // write the UI output.
                                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (sREQUESTIDTYPE == "CM"))  ) ) 
                                                            {
                                                            __context__.SourceCodeLine = 1732;
                                                            CURRENT_PRECIPITATION__DOLLAR__  .UpdateValue ( sPARAMETERVALUE + "%"  ) ; 
                                                            }
                                                        
                                                        else 
                                                            {
                                                            __context__.SourceCodeLine = 1733;
                                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue( Functions.BoolToInt( sREQUESTIDTYPE == "WM" ) ) || Functions.TestForTrue( Functions.BoolToInt( sREQUESTIDTYPE == "DM" ) ) ))  ) ) 
                                                                { 
                                                                __context__.SourceCodeLine = 1735;
                                                                FIELD_PRECIP_LABEL__DOLLAR__ [ iIndex]  .UpdateValue ( "Precip."  ) ; 
                                                                __context__.SourceCodeLine = 1736;
                                                                FIELD_PRECIP__DOLLAR__ [ iIndex]  .UpdateValue ( sPARAMETERVALUE + "%"  ) ; 
                                                                } 
                                                            
                                                            else 
                                                                { 
                                                                __context__.SourceCodeLine = 1739;
                                                                UI_PRECIPITATION__DOLLAR__  .UpdateValue ( sPARAMETERVALUE + "%"  ) ; 
                                                                } 
                                                            
                                                            }
                                                        
                                                        } 
                                                    
                                                    __context__.SourceCodeLine = 1743;
                                                    if ( Functions.TestForTrue  ( ( Functions.Find( "P11=" , G_SPARAMDATA ))  ) ) 
                                                        { 
                                                        __context__.SourceCodeLine = 1745;
                                                        sPARAMETERVALUE  .UpdateValue ( PARAMETERVALUE (  __context__ , "P11=\"" )  ) ; 
                                                        __context__.SourceCodeLine = 1747;
                                                        // Daily humidity is published with '%' for every
                                                        // type.
                                                        UI_HUMIDITY__DOLLAR__  .UpdateValue ( sPARAMETERVALUE + "%"  ) ; 
                                                        } 
                                                    
                                                    __context__.SourceCodeLine = 1751;
                                                    if ( Functions.TestForTrue  ( ( Functions.Find( "P12=" , G_SPARAMDATA ))  ) ) 
                                                        { 
                                                        __context__.SourceCodeLine = 1753;
                                                        sPARAMETERVALUE  .UpdateValue ( PARAMETERVALUE (  __context__ , "P12=\"" )  ) ; 
                                                        __context__.SourceCodeLine = 1755;
                                                        // Daily wind speed follows the same empty-to-'0',
                                                        // unit and storage rules as the hourly P10, but here
                                                        // it is read from P12.
                                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.Length( sPARAMETERVALUE ) == 0 ))  ) ) 
                                                            {
                                                            __context__.SourceCodeLine = 1756;
                                                            sPARAMETERVALUE  .UpdateValue ( "0" ) ; 
                                                            }
                                                        
                                                        __context__.SourceCodeLine = 1758;
                                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (UNITS_FORMAT  .UshortValue == 0))  ) ) 
                                                            {
                                                            __context__.SourceCodeLine = 1759;
                                                            sPARAMETERVALUE  .UpdateValue ( sPARAMETERVALUE + " mph" ) ; 
                                                            }
                                                        
                                                        else 
                                                            {
                                                            __context__.SourceCodeLine = 1761;
                                                            sPARAMETERVALUE  .UpdateValue ( MITOKM (  __context__ , sPARAMETERVALUE ) + " kph" ) ; 
                                                            }
                                                        
                                                        __context__.SourceCodeLine = 1763;
                                                        UI_WINDSPEED__DOLLAR__  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                                        __context__.SourceCodeLine = 1764;
                                                        sTEMPSTRING4  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                                        } 
                                                    
                                                    __context__.SourceCodeLine = 1768;
                                                    if ( Functions.TestForTrue  ( ( Functions.Find( "P13=" , G_SPARAMDATA ))  ) ) 
                                                        { 
                                                        __context__.SourceCodeLine = 1770;
                                                        sPARAMETERVALUE  .UpdateValue ( PARAMETERVALUE (  __context__ , "P13=\"" )  ) ; 
                                                        __context__.SourceCodeLine = 1772;
                                                        // In the daily element, degrees come from P13 and
                                                        // the cardinal direction from P14. The hourly
                                                        // element uses P11 and P12 for these.
                                                        UI_WINDDIRDEG__DOLLAR__  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                                        } 
                                                    
                                                    __context__.SourceCodeLine = 1776;
                                                    if ( Functions.TestForTrue  ( ( Functions.Find( "P14=" , G_SPARAMDATA ))  ) ) 
                                                        { 
                                                        __context__.SourceCodeLine = 1778;
                                                        sPARAMETERVALUE  .UpdateValue ( PARAMETERVALUE (  __context__ , "P14=\"" )  ) ; 
                                                        __context__.SourceCodeLine = 1780;
                                                        UI_WINDDIRCARDINAL__DOLLAR__  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                                        __context__.SourceCodeLine = 1783;
                                                        // The combined wind text uses the speed stored from
                                                        // this element's P12, or an older one if P12 was
                                                        // absent.
                                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue( Functions.BoolToInt( sTEMPSTRING4 == "0 mph" ) ) || Functions.TestForTrue( Functions.BoolToInt( sTEMPSTRING4 == "0 kph" ) ) ))  ) ) 
                                                            {
                                                            __context__.SourceCodeLine = 1784;
                                                            UI_WIND__DOLLAR__  .UpdateValue ( sTEMPSTRING4  ) ; 
                                                            }
                                                        
                                                        else 
                                                            {
                                                            __context__.SourceCodeLine = 1786;
                                                            UI_WIND__DOLLAR__  .UpdateValue ( "From " + sPARAMETERVALUE + " at " + sTEMPSTRING4  ) ; 
                                                            }
                                                        
                                                        } 
                                                    
                                                    __context__.SourceCodeLine = 1790;
                                                    if ( Functions.TestForTrue  ( ( Functions.Find( "P15=" , G_SPARAMDATA ))  ) ) 
                                                        { 
                                                        __context__.SourceCodeLine = 1792;
                                                        sPARAMETERVALUE  .UpdateValue ( PARAMETERVALUE (  __context__ , "P15=\"" )  ) ; 
                                                        __context__.SourceCodeLine = 1794;
                                                        // The daily UV index comes from P15 and the
                                                        // description from P16. They are stored and joined
                                                        // into UI_UV$ the same way as the hourly P17 and
                                                        // P18.
                                                        sTEMPSTRING5  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                                        __context__.SourceCodeLine = 1795;
                                                        UI_UVINDEX__DOLLAR__  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                                        } 
                                                    
                                                    __context__.SourceCodeLine = 1799;
                                                    if ( Functions.TestForTrue  ( ( Functions.Find( "P16=" , G_SPARAMDATA ))  ) ) 
                                                        { 
                                                        __context__.SourceCodeLine = 1801;
                                                        sPARAMETERVALUE  .UpdateValue ( PARAMETERVALUE (  __context__ , "P16=\"" )  ) ; 
                                                        __context__.SourceCodeLine = 1803;
                                                        UI_UVDESCRIPTION__DOLLAR__  .UpdateValue ( sPARAMETERVALUE  ) ; 
                                                        __context__.SourceCodeLine = 1805;
                                                        UI_UV__DOLLAR__  .UpdateValue ( sTEMPSTRING5 + " " + sPARAMETERVALUE  ) ; 
                                                        } 
                                                    
                                                    } 
                                                
                                                } 
                                            
                                            else 
                                                {
                                                __context__.SourceCodeLine = 1809;
                                                // An <Image> chunk matches here and produces no
                                                // output. The image URLs come from the <Sector ...>
                                                // chunk tested next.
                                                if ( Functions.TestForTrue  ( ( Functions.Find( "<Image>" , G_SPARAMDATA ))  ) ) 
                                                    {
                                                    }
                                                
                                                else 
                                                    {
                                                    __context__.SourceCodeLine = 1812;
                                                    // The test includes the trailing space, so it
                                                    // matches a Sector tag followed by attributes. P1 to
                                                    // P4 each pass through IMAGEURL with index 1 to 4,
                                                    // and the results go to the satellite, radar, severe
                                                    // and current image URL outputs in that order.
                                                    if ( Functions.TestForTrue  ( ( Functions.Find( "<Sector " , G_SPARAMDATA ))  ) ) 
                                                        { 
                                                        __context__.SourceCodeLine = 1814;
                                                        if ( Functions.TestForTrue  ( ( DEBUG.Value)  ) ) 
                                                            { 
                                                            __context__.SourceCodeLine = 1816;
                                                            Trace( "  Found Sector.\r\n") ; 
                                                            } 
                                                        
                                                        __context__.SourceCodeLine = 1820;
                                                        if ( Functions.TestForTrue  ( ( Functions.Find( "P1=" , G_SPARAMDATA ))  ) ) 
                                                            { 
                                                            __context__.SourceCodeLine = 1822;
                                                            sPARAMETERVALUE  .UpdateValue ( PARAMETERVALUE (  __context__ , "P1=\"" )  ) ; 
                                                            __context__.SourceCodeLine = 1824;
                                                            IMAGE_SATELLITE_URL__DOLLAR__  .UpdateValue ( IMAGEURL (  __context__ , (int)( 1 ), sPARAMETERVALUE)  ) ; 
                                                            } 
                                                        
                                                        __context__.SourceCodeLine = 1828;
                                                        if ( Functions.TestForTrue  ( ( Functions.Find( "P2=" , G_SPARAMDATA ))  ) ) 
                                                            { 
                                                            __context__.SourceCodeLine = 1830;
                                                            sPARAMETERVALUE  .UpdateValue ( PARAMETERVALUE (  __context__ , "P2=\"" )  ) ; 
                                                            __context__.SourceCodeLine = 1832;
                                                            IMAGE_RADAR_URL__DOLLAR__  .UpdateValue ( IMAGEURL (  __context__ , (int)( 2 ), sPARAMETERVALUE)  ) ; 
                                                            } 
                                                        
                                                        __context__.SourceCodeLine = 1836;
                                                        if ( Functions.TestForTrue  ( ( Functions.Find( "P3=" , G_SPARAMDATA ))  ) ) 
                                                            { 
                                                            __context__.SourceCodeLine = 1838;
                                                            sPARAMETERVALUE  .UpdateValue ( PARAMETERVALUE (  __context__ , "P3=\"" )  ) ; 
                                                            __context__.SourceCodeLine = 1840;
                                                            IMAGE_SEVERE_URL__DOLLAR__  .UpdateValue ( IMAGEURL (  __context__ , (int)( 3 ), sPARAMETERVALUE)  ) ; 
                                                            } 
                                                        
                                                        __context__.SourceCodeLine = 1844;
                                                        if ( Functions.TestForTrue  ( ( Functions.Find( "P4=" , G_SPARAMDATA ))  ) ) 
                                                            { 
                                                            __context__.SourceCodeLine = 1846;
                                                            sPARAMETERVALUE  .UpdateValue ( PARAMETERVALUE (  __context__ , "P4=\"" )  ) ; 
                                                            __context__.SourceCodeLine = 1848;
                                                            IMAGE_CURRENT_URL__DOLLAR__  .UpdateValue ( IMAGEURL (  __context__ , (int)( 4 ), sPARAMETERVALUE)  ) ; 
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
                while ( !Functions.TestForTrue ( Functions.Find( "</DataResponse>" , G_SPARAMDATA ) ) );
                __context__.SourceCodeLine = 1856;
                // After parsing, rows past the last filled one are blanked. With the hourly menu
                // on and iIndex below HOUR_FIELD_QTY, rows iIndex+1 through HOUR_FIELD_QTY are
                // cleared. Example: iIndex 6 with a quantity of 12 clears rows 7 to 12. An iIndex
                // of 0 clears from row 1.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue( MENU_HOURLY_MAIN.Value ) && Functions.TestForTrue( Functions.BoolToInt (iIndex < HOUR_FIELD_QTY  .UshortValue) ) ))  ) ) 
                    {
                    __context__.SourceCodeLine = 1857;
                    CLEARFIELDS (  __context__ , (ushort)( (iIndex + 1) ), (ushort)( HOUR_FIELD_QTY  .UshortValue )) ; 
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 1858;
                    // Reached whenever the hourly condition fails, including when the hourly menu
                    // is on but iIndex is at or above HOUR_FIELD_QTY. The daily clear also
                    // requires the ID remainder after the underscore not to contain 'Hourly'.
                    // Example: an ID of 'HM_Hourly' leaves 'Hourly' and skips it. With iIndex 5
                    // and DAY_FIELD_QTY 7, rows 6 and 7 are cleared.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue( Functions.BoolToInt( Functions.TestForTrue( MENU_DAILY_MAIN.Value ) && Functions.TestForTrue( Functions.Not( Functions.Find( "Hourly" , sREQUESTID ) ) ) ) ) && Functions.TestForTrue( Functions.BoolToInt (iIndex < DAY_FIELD_QTY  .UshortValue) ) ))  ) ) 
                        {
                        __context__.SourceCodeLine = 1859;
                        CLEARFIELDS (  __context__ , (ushort)( (iIndex + 1) ), (ushort)( DAY_FIELD_QTY  .UshortValue )) ; 
                        }
                    
                    }
                
                
            }
            
            
        }
}
