/*
 * Parses a weather reply buffered in G_SDATA1 into the LOCATION, CURRENT, HOURLY, DAILY and ALERT
 * structures and their analog outputs, then signals the result. PROCESSDATA first checks
 * G_BSOCKETACTIVE: while it is set, the method only marks the work as pending and calls
 * TCPDISCONNECT, and the buffer is parsed on a later call. The parse walks the buffer one tag at a
 * time and picks a branch by tag name, reading each named value through PARAMETERVALUE.
 * G_IREQUESTMODE decides whether city values are stored as weather data (1) or used as a location
 * lookup (2). Finally it sends numbered global messages, sets flags and status, and may start
 * GETDEFAULTLOCATIONWEATHER.
 */
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;

namespace CrestronModule_CRESTRON_WEATHER_DATA_ENGINE_V1_0_3
{
    public partial class CrestronModuleClass_CRESTRON_WEATHER_DATA_ENGINE_V1_0_3 : SplusObject
    {
        /// <summary>
        /// Consumes G_SDATA1 from the front: each loop pass removes the text it handles, so a later
        /// call sees only what was left after the stop point or newly added text. Every scratch
        /// string and flag below is a local, set up fresh on each call. City values such as the
        /// time zone and daylight flag therefore reach the observation branch only when the City
        /// tag comes earlier in the same buffer. Whatever must persist between calls lives in
        /// module-level fields such as G_IDATAVALID, G_BHAVEDEFAULTDATA, G_IALERTCOUNT and the
        /// output structures.
        /// </summary>
        void PROCESSDATA ( SplusExecutionContext __context__ ) 
            { 
            // Becomes 1 only when a City tag yields a non-empty Id while G_IREQUESTMODE is 2. At
            // the end it sends message 2 and, still in location mode, starts the follow-up weather
            // request. In weather mode it always stays 0.
            ushort iRCType = 0;
            
            // Becomes 1 only in weather mode, when the Name value differs from the stored
            // LOCATION.SNAME, and at the end it sends message 3. No other City value, including
            // TimeZone, sets it.
            ushort iTZChanged = 0;
            
            // Holds 1 only when the IsDaylightSavings value is exactly "True", and any other text
            // gives 0. It starts at 0 on every call. A CurrentObservation tag that comes before
            // any City tag in the buffer is therefore converted with 0.
            ushort iApplyDST = 0;
            
            // Scratch value for the signed analog outputs. A negative reading is stored as its
            // 16-bit two's-complement pattern, so that reading the 16 bits as signed gives back
            // the negative number.
            ushort iMapValue = 0;
            
            CrestronString sRemoved;
            sRemoved  = new CrestronString( InheritedStringEncoding, 5000, this );
            
            CrestronString sParam;
            sParam  = new CrestronString( InheritedStringEncoding, 50, this );
            
            CrestronString sValue;
            // Working string reused by every PARAMETERVALUE lookup. Each lookup overwrites it, so
            // each value must be stored, converted or parsed before the next lookup runs.
            sValue  = new CrestronString( InheritedStringEncoding, 255, this );
            
            CrestronString sTempString;
            sTempString  = new CrestronString( InheritedStringEncoding, 20, this );
            
            CrestronString sTZString;
            // Keeps the City tag's TimeZone value after sValue has been reused, so the
            // CurrentObservation branch can pass it to GMTTOLOCAL. It is filled in both request
            // modes, while LOCATION.STIMEZONE is filled only in weather mode.
            sTZString  = new CrestronString( InheritedStringEncoding, 6, this );
            
            // One counter shared by the hourly, daily and alert sections. Each section's opening
            // tag resets it to 0, and each entry tag adds 1 before use. Entries therefore land at
            // index 1 upward, and this method never writes slot 0.
            ushort iIndex = 0;
            
            
            __context__.SourceCodeLine = 2012;
            // Every Trace call in this method depends on DEBUG being true. None of them changes
            // what is parsed or stored.
            if ( Functions.TestForTrue  ( ( DEBUG . Value )  ) ) 
                { 
                __context__.SourceCodeLine = 2014;
                Trace( "\r\n*** ProcessCurrentData ***\r\n") ; 
                __context__.SourceCodeLine = 2015;
                Trace( "  DataLength:{0:d}\r\n", (ushort)( Functions.Length( G_SDATA1 ) )) ; 
                } 
            
            __context__.SourceCodeLine = 2017;
            // With the socket flagged active, nothing is parsed. G_BNEEDPROCESSDATA is set to 1,
            // MODULE_STATUS goes to 3 with a text chosen by the mode, TCPDISCONNECT is called and
            // the method returns with G_SDATA1 untouched. The pending flag stays 1 until a later
            // call gets through the whole parse and clears it at the end.
            if ( Functions.TestForTrue  ( ( G_BSOCKETACTIVE )  ) ) 
                { 
                __context__.SourceCodeLine = 2019;
                if ( Functions.TestForTrue  ( ( DEBUG . Value )  ) ) 
                    {
                    __context__.SourceCodeLine = 2020;
                    Trace( "  Socket still active. Need to close it before processing data.\r\n") ; 
                    }
                
                __context__.SourceCodeLine = 2021;
                G_BNEEDPROCESSDATA = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 2022;
                // Status 3 is set only in this deferred case. A completed run puts MODULE_STATUS
                // back to 0 and empties the status text.
                MODULE_STATUS.Value = (ushort) ( 3 ) ; 
                __context__.SourceCodeLine = 2023;
                // Only modes 1 and 2 have a status text. With any other request mode,
                // MODULE_STATUS$ keeps whatever text it held before, even though the numeric
                // status still becomes 3.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (G_IREQUESTMODE == 1))  ) ) 
                    {
                    __context__.SourceCodeLine = 2024;
                    MODULE_STATUS__DOLLAR__  .UpdateValue ( "Processing weather data ..."  ) ; 
                    }
                
                else 
                    { 
                    __context__.SourceCodeLine = 2025;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (G_IREQUESTMODE == 2))  ) ) 
                        {
                        __context__.SourceCodeLine = 2026;
                        MODULE_STATUS__DOLLAR__  .UpdateValue ( "Processing location data ..."  ) ; 
                        }
                    
                    } 
                
                __context__.SourceCodeLine = 2027;
                // The return right after TCPDISCONNECT keeps the loop below from cutting up
                // G_SDATA1 while the socket is still flagged active. The buffer stays whole for
                // the later call that does the parse.
                TCPDISCONNECT (  __context__  ) ; 
                return ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 2031;
                if ( Functions.TestForTrue  ( ( DEBUG . Value )  ) ) 
                    {
                    __context__.SourceCodeLine = 2032;
                    Trace( "  Socket closed. Process data.\r\n") ; 
                    }
                
                } 
            
            __context__.SourceCodeLine = 2033;
            iRCType = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 2034;
            iTZChanged = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 2035;
            // Mode 1 stamps LAST_REQUEST$ with the current date and time before parsing. Mode 2
            // only traces, and any other mode does neither, so the stamp marks the last weather
            // run, not the last location lookup.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (G_IREQUESTMODE == 1))  ) ) 
                {
                __context__.SourceCodeLine = 2037;
                if ( Functions.TestForTrue  ( ( DEBUG . Value )  ) ) 
                    {
                    __context__.SourceCodeLine = 2038;
                    Trace( "  REQUEST_MODE_WEATHER\r\n") ; 
                    }
                
                __context__.SourceCodeLine = 2039;
                // Functions.Date(1) and Functions.Time() are joined with one space. The result
                // passes through sTempString, whose capacity is 20 characters, before it reaches
                // the output.
                sTempString .UpdateValue ( Functions.Date( (ushort) ( 1 ) ) + " " + Functions.Time( )  ) ; 
                __context__.SourceCodeLine = 2040;
                LAST_REQUEST__DOLLAR__  .UpdateValue ( sTempString  ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 2042;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (G_IREQUESTMODE == 2))  ) ) 
                    {
                    __context__.SourceCodeLine = 2044;
                    if ( Functions.TestForTrue  ( ( DEBUG . Value )  ) ) 
                        {
                        __context__.SourceCodeLine = 2045;
                        Trace( "  REQUEST_MODE_LOCATION\r\n") ; 
                        }
                    
                    }
                
                } 
            
            __context__.SourceCodeLine = 2047;
            // iIndex starts at 0, so an Hour, Day or Alert tag that arrives without its section's
            // opening tag still fills from index 1.
            iIndex = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 2048;
            // Each pass cuts the buffer up to and including the next ">", so G_SPARAMDATA holds
            // exactly one tag with its attributes. The branches below test that tag's name and
            // fill the matching structure. The loop ends at "</Cities>", or when no ">" is left, as
            // in a reply cut short.
            do 
                { 
                __context__.SourceCodeLine = 2050;
                // Functions.Remove returns the text up to and including the first ">" and deletes
                // that text from G_SDATA1. When no ">" remains it returns an empty string, and the
                // loop's length test ends on that. For a buffer beginning <City Id="7"
                // Name="A"/><CurrentObservation .../>, the first pass gets the City segment and
                // the second gets the observation segment. Any text between tags rides at the
                // front of the next segment.
                G_SPARAMDATA  .UpdateValue ( Functions.Remove ( ">" , G_SDATA1 )  ) ; 
                __context__.SourceCodeLine = 2051;
                if ( Functions.TestForTrue  ( ( DEBUG . Value )  ) ) 
                    {
                    __context__.SourceCodeLine = 2052;
                    // The traced length is that of the segment just cut off, not of the whole
                    // remaining buffer.
                    Trace( "  sRemoved length:{0:d}\r\n", (ushort)( Functions.Length( G_SPARAMDATA ) )) ; 
                    }
                
                __context__.SourceCodeLine = 2053;
                // The tag tests form one chain, and only the first match is handled on each pass.
                // Find looks for its text anywhere in the segment, so this branch needs "<City Id"
                // to appear exactly, with one space before Id.
                if ( Functions.TestForTrue  ( ( Functions.Find( "<City Id" , G_SPARAMDATA ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 2055;
                    if ( Functions.TestForTrue  ( ( DEBUG . Value )  ) ) 
                        {
                        __context__.SourceCodeLine = 2056;
                        Trace( "  Found City Id.\r\n") ; 
                        }
                    
                    __context__.SourceCodeLine = 2058;
                    // Id is read in both modes but kept only in location mode and only when
                    // non-empty. An empty Id leaves G_SDEFAULTLOCATIONID and iRCType as they were.
                    sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "Id=\"" )  ) ; 
                    __context__.SourceCodeLine = 2059;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt (G_IREQUESTMODE == 2) ) && Functions.TestForTrue ( Functions.BoolToInt( (Functions.Length( sValue ) > 0) ) )))  ) ) 
                        { 
                        __context__.SourceCodeLine = 2061;
                        // Each qualifying City tag overwrites G_SDEFAULTLOCATIONID, so if a
                        // location reply holds several City tags, the last one with a non-empty Id
                        // is the one sent with the messages at the end.
                        G_SDEFAULTLOCATIONID  .UpdateValue ( sValue  ) ; 
                        __context__.SourceCodeLine = 2062;
                        iRCType = (ushort) ( 1 ) ; 
                        } 
                    
                    __context__.SourceCodeLine = 2065;
                    sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "Name=\"" )  ) ; 
                    __context__.SourceCodeLine = 2066;
                    if ( Functions.TestForTrue  ( ( DEBUG . Value )  ) ) 
                        { 
                        __context__.SourceCodeLine = 2068;
                        // These traces show the stored name before the comparison below, so a
                        // difference between the two lines is what sets iTZChanged.
                        Trace( "  Location.sName:{0}\r\n", LOCATION . SNAME ) ; 
                        __context__.SourceCodeLine = 2069;
                        Trace( "  sValue:{0}\r\n", sValue ) ; 
                        } 
                    
                    __context__.SourceCodeLine = 2071;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (G_IREQUESTMODE == 1))  ) ) 
                        { 
                        __context__.SourceCodeLine = 2073;
                        // The string comparison decides the flag. A Name equal to the stored one
                        // leaves iTZChanged at 0 and LOCATION.SNAME unchanged, while any
                        // difference, including an empty result against a stored name, overwrites
                        // the name and raises the flag.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (sValue != LOCATION . SNAME ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 2075;
                            iTZChanged = (ushort) ( 1 ) ; 
                            __context__.SourceCodeLine = 2076;
                            LOCATION . SNAME  .UpdateValue ( sValue  ) ; 
                            } 
                        
                        } 
                    
                    __context__.SourceCodeLine = 2080;
                    // The remaining City values are read in either mode, but they are written to
                    // LOCATION only in weather mode. A location lookup therefore leaves the stored
                    // state abbreviation, country, coordinates and time zone untouched.
                    sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "StateAbbr=\"" )  ) ; 
                    __context__.SourceCodeLine = 2081;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (G_IREQUESTMODE == 1))  ) ) 
                        {
                        __context__.SourceCodeLine = 2082;
                        LOCATION . SSTATEABBR  .UpdateValue ( sValue  ) ; 
                        }
                    
                    __context__.SourceCodeLine = 2084;
                    sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "CountryName=\"" )  ) ; 
                    __context__.SourceCodeLine = 2085;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (G_IREQUESTMODE == 1))  ) ) 
                        {
                        __context__.SourceCodeLine = 2086;
                        LOCATION . SCOUNTRYNAME  .UpdateValue ( sValue  ) ; 
                        }
                    
                    __context__.SourceCodeLine = 2088;
                    sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "CountryFips=\"" )  ) ; 
                    __context__.SourceCodeLine = 2089;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (G_IREQUESTMODE == 1))  ) ) 
                        {
                        __context__.SourceCodeLine = 2090;
                        LOCATION . SCOUNTRYFIPS  .UpdateValue ( sValue  ) ; 
                        }
                    
                    __context__.SourceCodeLine = 2092;
                    // Latitude and longitude are kept as text exactly as received. No numeric
                    // conversion is applied to them.
                    sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "Latitude=\"" )  ) ; 
                    __context__.SourceCodeLine = 2093;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (G_IREQUESTMODE == 1))  ) ) 
                        {
                        __context__.SourceCodeLine = 2094;
                        LOCATION . SLAT  .UpdateValue ( sValue  ) ; 
                        }
                    
                    __context__.SourceCodeLine = 2096;
                    sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "Longitude=\"" )  ) ; 
                    __context__.SourceCodeLine = 2097;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (G_IREQUESTMODE == 1))  ) ) 
                        {
                        __context__.SourceCodeLine = 2098;
                        LOCATION . SLON  .UpdateValue ( sValue  ) ; 
                        }
                    
                    __context__.SourceCodeLine = 2100;
                    // sTZString is filled before the mode check, so the CurrentObservation time
                    // conversion gets the zone in location mode too. LOCATION.STIMEZONE is only
                    // written in weather mode.
                    sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "TimeZone=\"" )  ) ; 
                    __context__.SourceCodeLine = 2101;
                    sTZString  .UpdateValue ( sValue  ) ; 
                    __context__.SourceCodeLine = 2102;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (G_IREQUESTMODE == 1))  ) ) 
                        {
                        __context__.SourceCodeLine = 2103;
                        LOCATION . STIMEZONE  .UpdateValue ( sValue  ) ; 
                        }
                    
                    __context__.SourceCodeLine = 2105;
                    sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "IsDaylightSavings=\"" )  ) ; 
                    __context__.SourceCodeLine = 2106;
                    // Only the derived flag compares against "True". LOCATION.SISDAYLIGHTSAVINGS
                    // below still receives the raw text in weather mode, whatever it is.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (sValue == "True"))  ) ) 
                        { 
                        __context__.SourceCodeLine = 2107;
                        iApplyDST = (ushort) ( 1 ) ; 
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 2109;
                        iApplyDST = (ushort) ( 0 ) ; 
                        } 
                    
                    __context__.SourceCodeLine = 2110;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (G_IREQUESTMODE == 1))  ) ) 
                        {
                        __context__.SourceCodeLine = 2111;
                        LOCATION . SISDAYLIGHTSAVINGS  .UpdateValue ( sValue  ) ; 
                        }
                    
                    __context__.SourceCodeLine = 2113;
                    // ObservesDaylightSavings is only stored as text in weather mode. It has no
                    // effect on iApplyDST or on the time conversion.
                    sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "ObservesDaylightSavings=\"" )  ) ; 
                    __context__.SourceCodeLine = 2114;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (G_IREQUESTMODE == 1))  ) ) 
                        {
                        __context__.SourceCodeLine = 2115;
                        LOCATION . SOBSERVESDAYLIGHTSAVINGS  .UpdateValue ( sValue  ) ; 
                        }
                    
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 2118;
                    // This branch and every later one run regardless of G_IREQUESTMODE. A
                    // location-mode reply that carries observation, forecast or alert tags still
                    // overwrites CURRENT, HOURLY, DAILY, ALERT and the analog outputs.
                    if ( Functions.TestForTrue  ( ( Functions.Find( "<CurrentObservation" , G_SPARAMDATA ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 2120;
                        if ( Functions.TestForTrue  ( ( DEBUG . Value )  ) ) 
                            { 
                            __context__.SourceCodeLine = 2122;
                            Trace( "  Found CurrentObservation.\r\n") ; 
                            } 
                        
                        __context__.SourceCodeLine = 2125;
                        sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "ReportTime=\"" )  ) ; 
                        __context__.SourceCodeLine = 2126;
                        // An empty ReportTime skips this whole block. CURRENT.SREPORTTIME,
                        // G_IREPORTTIMEMIN and the clock adjustment then stay as the previous run
                        // left them.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (Functions.Length( sValue ) > 0) ))  ) ) 
                            {
                            __context__.SourceCodeLine = 2129;
                            // GMTTOLOCAL must see the full value, so it runs before Remove trims
                            // sValue. It takes the zone and DST flag from a City tag parsed
                            // earlier in this buffer. If none came first, it gets an empty zone
                            // and 0.
                            CURRENT . SREPORTTIME  .UpdateValue ( GMTTOLOCAL (  __context__ , sValue, sTZString, iApplyDST)  ) ; 
                            __context__.SourceCodeLine = 2131;
                            // Remove cuts sValue through its first colon, so Atoi reads the number
                            // after it. For a value such as "14:25", sValue becomes "25" and
                            // G_IREPORTTIMEMIN becomes 25. With no colon, Remove returns an empty
                            // string, sValue stays whole and Atoi reads its leading number.
                            sParam  .UpdateValue ( Functions.Remove ( ":" , sValue )  ) ; 
                            __context__.SourceCodeLine = 2132;
                            G_IREPORTTIMEMIN = (ushort) ( Functions.Atoi( sValue ) ) ; 
                            __context__.SourceCodeLine = 2133;
                            // ADJUSTCLOCKCOUNT is called only after G_IREPORTTIMEMIN holds the
                            // value from this report. It is never called when ReportTime was
                            // empty.
                            ADJUSTCLOCKCOUNT (  __context__  ) ; 
                            }
                        
                        __context__.SourceCodeLine = 2136;
                        sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "TempF=\"" )  ) ; 
                        __context__.SourceCodeLine = 2137;
                        // The Fahrenheit text goes into CURRENT before any conversion. The CURRENT
                        // string fields keep the reply's own units, and only the analog outputs
                        // follow UNITS_FORMAT. The same order holds for dew point, wind, gust,
                        // heat index, wind chill and feels-like.
                        CURRENT . STEMPF  .UpdateValue ( sValue  ) ; 
                        __context__.SourceCodeLine = 2138;
                        // Only UNITS_FORMAT equal to 1 converts. Every other value leaves the
                        // Fahrenheit text for Atoi.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (UNITS_FORMAT  .UshortValue == 1))  ) ) 
                            {
                            __context__.SourceCodeLine = 2139;
                            sValue  .UpdateValue ( FTOC (  __context__ , sValue)  ) ; 
                            }
                        
                        __context__.SourceCodeLine = 2140;
                        // Atoi gives the number without its sign, so a "-" anywhere in the text
                        // turns the result into 65536 minus that magnitude. For example, "-5"
                        // gives 5, then 65535 - 5 + 1 = 65531, which reads as -5 in signed 16
                        // bits. For "-0" the sum is 65536, which wraps to 0 in the ushort cast.
                        // Positive values pass unchanged.
                        iMapValue = (ushort) ( Functions.Atoi( sValue ) ) ; 
                        __context__.SourceCodeLine = 2141;
                        if ( Functions.TestForTrue  ( ( Functions.Find( "-" , sValue ))  ) ) 
                            {
                            __context__.SourceCodeLine = 2142;
                            iMapValue = (ushort) ( (65535 - iMapValue) + 1 ) ; 
                            }
                        
                        __context__.SourceCodeLine = 2143;
                        CURRENT_TEMP  .Value = (ushort) ( iMapValue ) ; 
                        __context__.SourceCodeLine = 2145;
                        sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "DewPtF=\"" )  ) ; 
                        __context__.SourceCodeLine = 2145;
                        __context__.SourceCodeLine = 2146;
                        CURRENT . SDEWPTF  .UpdateValue ( sValue  ) ; 
                        __context__.SourceCodeLine = 2147;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (UNITS_FORMAT  .UshortValue == 1))  ) ) 
                            {
                            __context__.SourceCodeLine = 2148;
                            sValue  .UpdateValue ( FTOC (  __context__ , sValue)  ) ; 
                            }
                        
                        __context__.SourceCodeLine = 2149;
                        // The dew point uses the same sign mapping. The "-" test looks at the text
                        // after FTOC has run, so it follows the sign of the value that Atoi
                        // actually read.
                        iMapValue = (ushort) ( Functions.Atoi( sValue ) ) ; 
                        __context__.SourceCodeLine = 2150;
                        if ( Functions.TestForTrue  ( ( Functions.Find( "-" , sValue ))  ) ) 
                            {
                            __context__.SourceCodeLine = 2151;
                            iMapValue = (ushort) ( (65535 - iMapValue) + 1 ) ; 
                            }
                        
                        __context__.SourceCodeLine = 2153;
                        CURRENT_DEWPOINT  .Value = (ushort) ( iMapValue ) ; 
                        __context__.SourceCodeLine = 2156;
                        sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "RelHumidity=\"" )  ) ; 
                        __context__.SourceCodeLine = 2158;
                        CURRENT . SRELHUMIDITY  .UpdateValue ( sValue  ) ; 
                        __context__.SourceCodeLine = 2159;
                        // Relative humidity goes straight through Atoi, with no sign mapping and
                        // no unit conversion, in every UNITS_FORMAT.
                        CURRENT_RELHUMIDITY  .Value = (ushort) ( Functions.Atoi( sValue ) ) ; 
                        __context__.SourceCodeLine = 2162;
                        sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "WndSpdMph=\"" )  ) ; 
                        __context__.SourceCodeLine = 2164;
                        CURRENT . SWNDSPDMPH  .UpdateValue ( sValue  ) ; 
                        __context__.SourceCodeLine = 2166;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (UNITS_FORMAT  .UshortValue == 1))  ) ) 
                            {
                            __context__.SourceCodeLine = 2167;
                            // MITOKM replaces the text only on its way to the analog output. Wind
                            // speed gets no sign mapping, so the analog receives whatever Atoi
                            // reads from the possibly converted text.
                            sValue  .UpdateValue ( MITOKM (  __context__ , sValue)  ) ; 
                            }
                        
                        __context__.SourceCodeLine = 2169;
                        CURRENT_WINDSPEED  .Value = (ushort) ( Functions.Atoi( sValue ) ) ; 
                        __context__.SourceCodeLine = 2172;
                        // Wind direction in degrees and the cardinal text are stored as strings
                        // only and drive no analog output. The direction in degrees is not parsed
                        // to a number here.
                        sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "WndDirDegr=\"" )  ) ; 
                        __context__.SourceCodeLine = 2174;
                        CURRENT . SWNDDIRDEGR  .UpdateValue ( sValue  ) ; 
                        __context__.SourceCodeLine = 2177;
                        sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "WndDirCardinal=\"" )  ) ; 
                        __context__.SourceCodeLine = 2179;
                        CURRENT . SWNDDIRCARDINAL  .UpdateValue ( sValue  ) ; 
                        __context__.SourceCodeLine = 2182;
                        sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "WndGustMph=\"" )  ) ; 
                        __context__.SourceCodeLine = 2184;
                        CURRENT . SWNDGUSTMPH  .UpdateValue ( sValue  ) ; 
                        __context__.SourceCodeLine = 2186;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (UNITS_FORMAT  .UshortValue == 1))  ) ) 
                            {
                            __context__.SourceCodeLine = 2187;
                            sValue  .UpdateValue ( MITOKM (  __context__ , sValue)  ) ; 
                            }
                        
                        __context__.SourceCodeLine = 2189;
                        // Gust follows the wind-speed path: raw text to CURRENT, MITOKM only in
                        // unit mode 1, then Atoi to the analog with no sign handling.
                        CURRENT_WINDGUST  .Value = (ushort) ( Functions.Atoi( sValue ) ) ; 
                        __context__.SourceCodeLine = 2192;
                        sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "Pressure=\"" )  ) ; 
                        __context__.SourceCodeLine = 2194;
                        CURRENT . SPRESSURE  .UpdateValue ( sValue  ) ; 
                        __context__.SourceCodeLine = 2195;
                        // Atoi stops at the first non-digit after the number. A pressure such as
                        // "29.92" gives 29 on CURRENT_PRESSURE, while CURRENT.SPRESSURE keeps the
                        // full text. Pressure has no unit conversion.
                        CURRENT_PRESSURE  .Value = (ushort) ( Functions.Atoi( sValue ) ) ; 
                        __context__.SourceCodeLine = 2198;
                        // Weather, sky, icon code, ceiling and visibility are stored as text only.
                        // UNITS_FORMAT has no effect on them.
                        sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "Weather=\"" )  ) ; 
                        __context__.SourceCodeLine = 2200;
                        CURRENT . SWEATHER  .UpdateValue ( sValue  ) ; 
                        __context__.SourceCodeLine = 2203;
                        sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "Sky=\"" )  ) ; 
                        __context__.SourceCodeLine = 2205;
                        CURRENT . SSKY  .UpdateValue ( sValue  ) ; 
                        __context__.SourceCodeLine = 2208;
                        sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "IconCode=\"" )  ) ; 
                        __context__.SourceCodeLine = 2210;
                        CURRENT . SICONCODE  .UpdateValue ( sValue  ) ; 
                        __context__.SourceCodeLine = 2213;
                        sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "Ceiling=\"" )  ) ; 
                        __context__.SourceCodeLine = 2215;
                        CURRENT . SCEILING  .UpdateValue ( sValue  ) ; 
                        __context__.SourceCodeLine = 2218;
                        sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "Visibility=\"" )  ) ; 
                        __context__.SourceCodeLine = 2220;
                        CURRENT . SVISIBILITY  .UpdateValue ( sValue  ) ; 
                        __context__.SourceCodeLine = 2223;
                        sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "HeatIdxF=\"" )  ) ; 
                        __context__.SourceCodeLine = 2225;
                        CURRENT . SHEATIDXF  .UpdateValue ( sValue  ) ; 
                        __context__.SourceCodeLine = 2227;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (UNITS_FORMAT  .UshortValue == 1))  ) ) 
                            {
                            __context__.SourceCodeLine = 2228;
                            sValue  .UpdateValue ( FTOC (  __context__ , sValue)  ) ; 
                            }
                        
                        __context__.SourceCodeLine = 2230;
                        iMapValue = (ushort) ( Functions.Atoi( sValue ) ) ; 
                        __context__.SourceCodeLine = 2232;
                        if ( Functions.TestForTrue  ( ( Functions.Find( "-" , sValue ))  ) ) 
                            {
                            __context__.SourceCodeLine = 2233;
                            iMapValue = (ushort) ( (65535 - iMapValue) + 1 ) ; 
                            }
                        
                        __context__.SourceCodeLine = 2235;
                        // Heat index, wind chill and feels-like repeat the temperature pattern:
                        // raw text to CURRENT, FTOC in unit mode 1, Atoi, then the "-" mapping,
                        // before the analog is set.
                        CURRENT_HEATINDEX  .Value = (ushort) ( iMapValue ) ; 
                        __context__.SourceCodeLine = 2238;
                        sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "WndChillF=\"" )  ) ; 
                        __context__.SourceCodeLine = 2240;
                        CURRENT . SWNDCHILLF  .UpdateValue ( sValue  ) ; 
                        __context__.SourceCodeLine = 2242;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (UNITS_FORMAT  .UshortValue == 1))  ) ) 
                            {
                            __context__.SourceCodeLine = 2243;
                            sValue  .UpdateValue ( FTOC (  __context__ , sValue)  ) ; 
                            }
                        
                        __context__.SourceCodeLine = 2248;
                        // Atoi runs before the sign test, as in the other temperature fields. Both
                        // use the same sValue, so the mapping applies to the exact text that was
                        // parsed.
                        iMapValue = (ushort) ( Functions.Atoi( sValue ) ) ; 
                        __context__.SourceCodeLine = 2245;
                        if ( Functions.TestForTrue  ( ( Functions.Find( "-" , sValue ))  ) ) 
                            {
                            __context__.SourceCodeLine = 2246;
                            iMapValue = (ushort) ( (65535 - iMapValue) + 1 ) ; 
                            }
                        
                        __context__.SourceCodeLine = 2250;
                        CURRENT_WINDCHILL  .Value = (ushort) ( iMapValue ) ; 
                        __context__.SourceCodeLine = 2253;
                        sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "FeelsLikeF=\"" )  ) ; 
                        __context__.SourceCodeLine = 2255;
                        CURRENT . SFEELSLIKEF  .UpdateValue ( sValue  ) ; 
                        __context__.SourceCodeLine = 2257;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (UNITS_FORMAT  .UshortValue == 1))  ) ) 
                            {
                            __context__.SourceCodeLine = 2258;
                            sValue  .UpdateValue ( FTOC (  __context__ , sValue)  ) ; 
                            }
                        
                        __context__.SourceCodeLine = 2260;
                        // The feels-like temperature uses the same signed 16-bit mapping as the temperature.
                        iMapValue = (ushort) ( Functions.Atoi( sValue ) ) ; 
                        __context__.SourceCodeLine = 2262;
                        if ( Functions.TestForTrue  ( ( Functions.Find( "-" , sValue ))  ) ) 
                            {
                            __context__.SourceCodeLine = 2263;
                            iMapValue = (ushort) ( (65535 - iMapValue) + 1 ) ; 
                            }
                        
                        __context__.SourceCodeLine = 2265;
                        CURRENT_FEELSLIKE  .Value = (ushort) ( iMapValue ) ; 
                        __context__.SourceCodeLine = 2268;
                        // Snow depth, the six- and twenty-four-hour extremes and the precipitation
                        // totals are stored as text only. No unit conversion or analog output
                        // applies to them.
                        sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "SnowDepth=\"" )  ) ; 
                        __context__.SourceCodeLine = 2270;
                        CURRENT . SSNOWDEPTH  .UpdateValue ( sValue  ) ; 
                        __context__.SourceCodeLine = 2273;
                        sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "SixHrMax=\"" )  ) ; 
                        __context__.SourceCodeLine = 2275;
                        CURRENT . S6HRMAX  .UpdateValue ( sValue  ) ; 
                        __context__.SourceCodeLine = 2278;
                        sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "TwentyFourHrMax=\"" )  ) ; 
                        __context__.SourceCodeLine = 2280;
                        CURRENT . S24HRMAX  .UpdateValue ( sValue  ) ; 
                        __context__.SourceCodeLine = 2283;
                        sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "SixHrMin=\"" )  ) ; 
                        __context__.SourceCodeLine = 2285;
                        CURRENT . S6HRMIN  .UpdateValue ( sValue  ) ; 
                        __context__.SourceCodeLine = 2288;
                        sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "TwentyFourHrMin=\"" )  ) ; 
                        __context__.SourceCodeLine = 2290;
                        CURRENT . S24HRMIN  .UpdateValue ( sValue  ) ; 
                        __context__.SourceCodeLine = 2293;
                        sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "ThreeHrPrecip=\"" )  ) ; 
                        __context__.SourceCodeLine = 2295;
                        CURRENT . S3HRPRECIP  .UpdateValue ( sValue  ) ; 
                        __context__.SourceCodeLine = 2298;
                        sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "SixHrPrecip=\"" )  ) ; 
                        __context__.SourceCodeLine = 2300;
                        CURRENT . S6HRPRECIP  .UpdateValue ( sValue  ) ; 
                        __context__.SourceCodeLine = 2303;
                        sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "TwentyFourHrPrecip=\"" )  ) ; 
                        __context__.SourceCodeLine = 2305;
                        CURRENT . S24HRPRECIP  .UpdateValue ( sValue  ) ; 
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 2307;
                        // The opening hourly tag only resets iIndex, so the first Hour tag after
                        // it fills HOURLY[1]. HOURLY entries above the number of Hour tags in this
                        // reply keep values from an earlier run.
                        if ( Functions.TestForTrue  ( ( Functions.Find( "<HourlyForecast>" , G_SPARAMDATA ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 2309;
                            if ( Functions.TestForTrue  ( ( DEBUG . Value )  ) ) 
                                { 
                                __context__.SourceCodeLine = 2310;
                                Trace( "  Found <HourlyForecast>\r\n") ; 
                                } 
                            
                            __context__.SourceCodeLine = 2312;
                            iIndex = (ushort) ( 0 ) ; 
                            } 
                        
                        else 
                            {
                            __context__.SourceCodeLine = 2314;
                            if ( Functions.TestForTrue  ( ( Functions.Find( "<Hour HourNum" , G_SPARAMDATA ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 2316;
                                if ( Functions.TestForTrue  ( ( DEBUG . Value )  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 2318;
                                    Trace( "  Found Hour HourNum.\r\n") ; 
                                    } 
                                
                                __context__.SourceCodeLine = 2321;
                                // The slot comes from counting Hour tags since the opening tag,
                                // not from the HourNum text. The third Hour tag after
                                // <HourlyForecast> fills HOURLY[3] whatever its HourNum says.
                                sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "HourNum=\"" )  ) ; 
                                __context__.SourceCodeLine = 2323;
                                // iIndex rises before the bounds test. With an array of length N,
                                // Hour tags 1 to N-1 fill slots 1 to N-1, and any later ones only
                                // advance the counter without storing anything.
                                iIndex = (ushort) ( iIndex + 1 ) ; 
                                __context__.SourceCodeLine = 2325;
                                if ( Functions.TestForTrue  ( ( DEBUG . Value )  ) ) 
                                    {
                                    __context__.SourceCodeLine = 2327;
                                    Trace( "  iIndex:{0:d}\r\n", (ushort)( iIndex ) ) ; 
                                    }
                                
                                __context__.SourceCodeLine = 2330;
                                // The upper test is strict, so HOURLY.Length - 1 is the highest
                                // index written. The test against 0 only fails if the ushort
                                // counter has wrapped.
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (iIndex > 0) && (iIndex < HOURLY.Length) ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 2334;
                                    sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "ReportTime=\"" )  ) ; 
                                    __context__.SourceCodeLine = 2336;
                                    // Hourly values are stored only as text, in the reply's units.
                                    // UNITS_FORMAT plays no part in this branch, and no analog
                                    // output is set from it.
                                    HOURLY [ iIndex] . SREPORTTIME  .UpdateValue ( sValue  ) ; 
                                    __context__.SourceCodeLine = 2339;
                                    sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "DayOfWeek=\"" )  ) ; 
                                    __context__.SourceCodeLine = 2341;
                                    HOURLY [ iIndex] . SDAYOFWEEK  .UpdateValue ( sValue  ) ; 
                                    __context__.SourceCodeLine = 2344;
                                    sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "ValidDateLocal=\"" )  ) ; 
                                    __context__.SourceCodeLine = 2346;
                                    HOURLY [ iIndex] . SVALIDDATELOCAL  .UpdateValue ( sValue  ) ; 
                                    __context__.SourceCodeLine = 2349;
                                    sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "TempF=\"" )  ) ; 
                                    __context__.SourceCodeLine = 2351;
                                    HOURLY [ iIndex] . STEMPF  .UpdateValue ( sValue  ) ; 
                                    __context__.SourceCodeLine = 2354;
                                    sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "IconCode=\"" )  ) ; 
                                    __context__.SourceCodeLine = 2356;
                                    HOURLY [ iIndex] . SICONCODE  .UpdateValue ( sValue  ) ; 
                                    __context__.SourceCodeLine = 2359;
                                    sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "SkyShort=\"" )  ) ; 
                                    __context__.SourceCodeLine = 2361;
                                    HOURLY [ iIndex] . SSKYSHORT  .UpdateValue ( sValue  ) ; 
                                    __context__.SourceCodeLine = 2364;
                                    sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "SkyMedium=\"" )  ) ; 
                                    __context__.SourceCodeLine = 2366;
                                    HOURLY [ iIndex] . SSKYMEDIUM  .UpdateValue ( sValue  ) ; 
                                    __context__.SourceCodeLine = 2369;
                                    sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "PrecipChance=\"" )  ) ; 
                                    __context__.SourceCodeLine = 2371;
                                    HOURLY [ iIndex] . SPRECIPCHANCE  .UpdateValue ( sValue  ) ; 
                                    __context__.SourceCodeLine = 2374;
                                    sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "SnowChance=\"" )  ) ; 
                                    __context__.SourceCodeLine = 2376;
                                    HOURLY [ iIndex] . SSNOWCHANCE  .UpdateValue ( sValue  ) ; 
                                    __context__.SourceCodeLine = 2379;
                                    sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "RelHumidity=\"" )  ) ; 
                                    __context__.SourceCodeLine = 2381;
                                    HOURLY [ iIndex] . SRELHUMIDITY  .UpdateValue ( sValue  ) ; 
                                    __context__.SourceCodeLine = 2384;
                                    sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "WndSpdMph=\"" )  ) ; 
                                    __context__.SourceCodeLine = 2386;
                                    HOURLY [ iIndex] . SWNDSPDMPH  .UpdateValue ( sValue  ) ; 
                                    __context__.SourceCodeLine = 2389;
                                    sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "WndDirDegr=\"" )  ) ; 
                                    __context__.SourceCodeLine = 2391;
                                    HOURLY [ iIndex] . SWNDDIRDEGR  .UpdateValue ( sValue  ) ; 
                                    __context__.SourceCodeLine = 2394;
                                    sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "WndDirCardinal=\"" )  ) ; 
                                    __context__.SourceCodeLine = 2396;
                                    HOURLY [ iIndex] . SWNDDIRCARDINAL  .UpdateValue ( sValue  ) ; 
                                    __context__.SourceCodeLine = 2399;
                                    sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "HeatIdxF=\"" )  ) ; 
                                    __context__.SourceCodeLine = 2401;
                                    HOURLY [ iIndex] . SHEATIDXF  .UpdateValue ( sValue  ) ; 
                                    __context__.SourceCodeLine = 2404;
                                    sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "WndChillF=\"" )  ) ; 
                                    __context__.SourceCodeLine = 2406;
                                    HOURLY [ iIndex] . SWNDCHILLF  .UpdateValue ( sValue  ) ; 
                                    __context__.SourceCodeLine = 2409;
                                    sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "Visibility=\"" )  ) ; 
                                    __context__.SourceCodeLine = 2411;
                                    HOURLY [ iIndex] . SVISIBILITYMI  .UpdateValue ( sValue  ) ; 
                                    __context__.SourceCodeLine = 2414;
                                    sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "DewPtF=\"" )  ) ; 
                                    __context__.SourceCodeLine = 2416;
                                    HOURLY [ iIndex] . SDEWPTF  .UpdateValue ( sValue  ) ; 
                                    __context__.SourceCodeLine = 2419;
                                    sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "UvIdx=\"" )  ) ; 
                                    __context__.SourceCodeLine = 2421;
                                    HOURLY [ iIndex] . SUVIDX  .UpdateValue ( sValue  ) ; 
                                    __context__.SourceCodeLine = 2424;
                                    sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "UvDescr=\"" )  ) ; 
                                    __context__.SourceCodeLine = 2426;
                                    HOURLY [ iIndex] . SUVDESCR  .UpdateValue ( sValue  ) ; 
                                    } 
                                
                                } 
                            
                            else 
                                {
                                __context__.SourceCodeLine = 2430;
                                // A segment containing "</HourlyForecast>" falls past every
                                // remaining test and leaves iIndex as it is. The next section's
                                // opening tag resets the counter.
                                if ( Functions.TestForTrue  ( ( Functions.Not( Functions.Find( "</HourlyForecast>" , G_SPARAMDATA ) ))  ) ) 
                                    {
                                    __context__.SourceCodeLine = 2433;
                                    if ( Functions.TestForTrue  ( ( Functions.Find( "<DailyForecast>" , G_SPARAMDATA ))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 2435;
                                        if ( Functions.TestForTrue  ( ( DEBUG . Value )  ) ) 
                                            { 
                                            __context__.SourceCodeLine = 2436;
                                            Trace( "  Found <DailyForecast>\r\n") ; 
                                            } 
                                        
                                        __context__.SourceCodeLine = 2438;
                                        // The daily opening tag resets the shared counter, so days
                                        // fill DAILY[1] upward no matter how many Hour tags came
                                        // before.
                                        iIndex = (ushort) ( 0 ) ; 
                                        } 
                                    
                                    else 
                                        {
                                        __context__.SourceCodeLine = 2440;
                                        if ( Functions.TestForTrue  ( ( Functions.Find( "<Day DayNum" , G_SPARAMDATA ))  ) ) 
                                            { 
                                            __context__.SourceCodeLine = 2442;
                                            if ( Functions.TestForTrue  ( ( DEBUG . Value )  ) ) 
                                                { 
                                                __context__.SourceCodeLine = 2444;
                                                Trace( "  Found Day DayNum.\r\n") ; 
                                                } 
                                            
                                            __context__.SourceCodeLine = 2447;
                                            // As with hours, the slot is the count of Day tags
                                            // since <DailyForecast>, not the DayNum text. Only
                                            // indexes 1 to DAILY.Length - 1 are written.
                                            sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "DayNum=\"" )  ) ; 
                                            __context__.SourceCodeLine = 2449;
                                            iIndex = (ushort) ( iIndex + 1 ) ; 
                                            __context__.SourceCodeLine = 2451;
                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (iIndex > 0) && (iIndex < DAILY.Length) ))  ) ) 
                                                { 
                                                __context__.SourceCodeLine = 2454;
                                                sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "ValidDateLocal=\"" )  ) ; 
                                                __context__.SourceCodeLine = 2456;
                                                DAILY [ iIndex] . SVALIDDATELOCAL  .UpdateValue ( sValue  ) ; 
                                                __context__.SourceCodeLine = 2459;
                                                sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "HiTempF=\"" )  ) ; 
                                                __context__.SourceCodeLine = 2460;
                                                DAILY [ iIndex] . SHITEMPF  .UpdateValue ( sValue  ) ; 
                                                __context__.SourceCodeLine = 2463;
                                                sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "LoTempF=\"" )  ) ; 
                                                __context__.SourceCodeLine = 2464;
                                                DAILY [ iIndex] . SLOTEMPF  .UpdateValue ( sValue  ) ; 
                                                __context__.SourceCodeLine = 2467;
                                                sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "ShortPhrase=\"" )  ) ; 
                                                __context__.SourceCodeLine = 2468;
                                                DAILY [ iIndex] . SSHORTPHRASE  .UpdateValue ( sValue  ) ; 
                                                __context__.SourceCodeLine = 2471;
                                                // Here the test is for 0, not 1. Unit mode 0 reads
                                                // PhraseDay and every other value reads PhraseDayC.
                                                // The phrase choice and the current-value
                                                // conversions above therefore agree only for modes 0
                                                // and 1.
                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (UNITS_FORMAT  .UshortValue == 0))  ) ) 
                                                    {
                                                    __context__.SourceCodeLine = 2472;
                                                    sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "PhraseDay=\"" )  ) ; 
                                                    }
                                                
                                                else 
                                                    {
                                                    __context__.SourceCodeLine = 2474;
                                                    sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "PhraseDayC=\"" )  ) ; 
                                                    }
                                                
                                                __context__.SourceCodeLine = 2476;
                                                DAILY [ iIndex] . SPHRASEDAY  .UpdateValue ( sValue  ) ; 
                                                __context__.SourceCodeLine = 2479;
                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (UNITS_FORMAT  .UshortValue == 0))  ) ) 
                                                    {
                                                    __context__.SourceCodeLine = 2480;
                                                    sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "PhraseNight=\"" )  ) ; 
                                                    }
                                                
                                                else 
                                                    {
                                                    __context__.SourceCodeLine = 2482;
                                                    sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "PhraseNightC=\"" )  ) ; 
                                                    }
                                                
                                                __context__.SourceCodeLine = 2484;
                                                DAILY [ iIndex] . SPHRASENIGHT  .UpdateValue ( sValue  ) ; 
                                                __context__.SourceCodeLine = 2487;
                                                sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "IconCode=\"" )  ) ; 
                                                __context__.SourceCodeLine = 2488;
                                                DAILY [ iIndex] . SICONCODE  .UpdateValue ( sValue  ) ; 
                                                __context__.SourceCodeLine = 2491;
                                                sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "SkyText=\"" )  ) ; 
                                                __context__.SourceCodeLine = 2492;
                                                DAILY [ iIndex] . SSKYTEXT  .UpdateValue ( sValue  ) ; 
                                                __context__.SourceCodeLine = 2495;
                                                sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "PrecipChance=\"" )  ) ; 
                                                __context__.SourceCodeLine = 2496;
                                                DAILY [ iIndex] . SPRECIPCHANCE  .UpdateValue ( sValue  ) ; 
                                                __context__.SourceCodeLine = 2499;
                                                // The first Day entry also feeds
                                                // CURRENT_PRECIPCHANCE, through Atoi with no sign
                                                // mapping. Later days store their chance only as
                                                // text in DAILY.
                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (iIndex == 1))  ) ) 
                                                    {
                                                    __context__.SourceCodeLine = 2500;
                                                    CURRENT_PRECIPCHANCE  .Value = (ushort) ( Functions.Atoi( sValue ) ) ; 
                                                    }
                                                
                                                __context__.SourceCodeLine = 2503;
                                                sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "SnowChance=\"" )  ) ; 
                                                __context__.SourceCodeLine = 2504;
                                                DAILY [ iIndex] . SSNOWCHANCE  .UpdateValue ( sValue  ) ; 
                                                __context__.SourceCodeLine = 2507;
                                                sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "RelHumidity=\"" )  ) ; 
                                                __context__.SourceCodeLine = 2508;
                                                DAILY [ iIndex] . SRELHUMIDITY  .UpdateValue ( sValue  ) ; 
                                                __context__.SourceCodeLine = 2511;
                                                sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "WndSpdMph=\"" )  ) ; 
                                                __context__.SourceCodeLine = 2512;
                                                DAILY [ iIndex] . SWNDSPDMPH  .UpdateValue ( sValue  ) ; 
                                                __context__.SourceCodeLine = 2515;
                                                sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "WndDirDegr=\"" )  ) ; 
                                                __context__.SourceCodeLine = 2516;
                                                DAILY [ iIndex] . SWNDDIRDEGR  .UpdateValue ( sValue  ) ; 
                                                __context__.SourceCodeLine = 2519;
                                                sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "WndDirCardinal=\"" )  ) ; 
                                                __context__.SourceCodeLine = 2520;
                                                DAILY [ iIndex] . SWNDDIRCARDINAL  .UpdateValue ( sValue  ) ; 
                                                __context__.SourceCodeLine = 2523;
                                                sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "UvIdx=\"" )  ) ; 
                                                __context__.SourceCodeLine = 2524;
                                                DAILY [ iIndex] . SUVIDX  .UpdateValue ( sValue  ) ; 
                                                __context__.SourceCodeLine = 2527;
                                                sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "UvDescr=\"" )  ) ; 
                                                __context__.SourceCodeLine = 2528;
                                                DAILY [ iIndex] . SUVDESCR  .UpdateValue ( sValue  ) ; 
                                                __context__.SourceCodeLine = 2531;
                                                // Sunrise and sunset are stored as received. No
                                                // time-zone conversion is applied to them, unlike
                                                // the observation report time.
                                                sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "Sunrise=\"" )  ) ; 
                                                __context__.SourceCodeLine = 2532;
                                                DAILY [ iIndex] . SSUNRISE  .UpdateValue ( sValue  ) ; 
                                                __context__.SourceCodeLine = 2535;
                                                sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "Sunset=\"" )  ) ; 
                                                __context__.SourceCodeLine = 2536;
                                                DAILY [ iIndex] . SSUNSET  .UpdateValue ( sValue  ) ; 
                                                } 
                                            
                                            }
                                        
                                        else 
                                            {
                                            __context__.SourceCodeLine = 2539;
                                            // The closing daily tag is passed over the same way as
                                            // the hourly one, before any alert test is tried.
                                            if ( Functions.TestForTrue  ( ( Functions.Not( Functions.Find( "</DailyForecast>" , G_SPARAMDATA ) ))  ) ) 
                                                {
                                                __context__.SourceCodeLine = 2542;
                                                // A self-closing WeatherAlerts tag means an empty
                                                // list. The count drops to 0 and the ALERT entries
                                                // keep their old text, so consumers must rely on
                                                // G_IALERTCOUNT. A reply with no WeatherAlerts tag
                                                // at all leaves the count from the previous run.
                                                if ( Functions.TestForTrue  ( ( Functions.Find( "<WeatherAlerts />" , G_SPARAMDATA ))  ) ) 
                                                    {
                                                    __context__.SourceCodeLine = 2545;
                                                    G_IALERTCOUNT = (ushort) ( 0 ) ; 
                                                    }
                                                
                                                else 
                                                    {
                                                    __context__.SourceCodeLine = 2547;
                                                    // The alerts opening tag resets iIndex, so alerts
                                                    // fill ALERT[1] upward.
                                                    if ( Functions.TestForTrue  ( ( Functions.Find( "<WeatherAlerts>" , G_SPARAMDATA ))  ) ) 
                                                        { 
                                                        __context__.SourceCodeLine = 2551;
                                                        iIndex = (ushort) ( 0 ) ; 
                                                        } 
                                                    
                                                    else 
                                                        {
                                                        __context__.SourceCodeLine = 2553;
                                                        // With the trailing space, only a tag named exactly
                                                        // Alert and followed by attributes matches. A longer
                                                        // tag name that starts with Alert does not.
                                                        if ( Functions.TestForTrue  ( ( Functions.Find( "<Alert " , G_SPARAMDATA ))  ) ) 
                                                            { 
                                                            __context__.SourceCodeLine = 2555;
                                                            if ( Functions.TestForTrue  ( ( DEBUG . Value )  ) ) 
                                                                { 
                                                                __context__.SourceCodeLine = 2557;
                                                                Trace( "  Found Alert.\r\n") ; 
                                                                } 
                                                            
                                                            __context__.SourceCodeLine = 2560;
                                                            // The guard runs before the increment, so at most 10
                                                            // alerts are stored. The tenth fills ALERT[10]. From
                                                            // the eleventh on, iIndex stays 10 and the extra
                                                            // alerts' values are not read.
                                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (iIndex < 10))  ) ) 
                                                                { 
                                                                __context__.SourceCodeLine = 2562;
                                                                iIndex = (ushort) ( iIndex + 1 ) ; 
                                                                __context__.SourceCodeLine = 2565;
                                                                sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "CountyFips=\"" )  ) ; 
                                                                __context__.SourceCodeLine = 2567;
                                                                ALERT [ iIndex] . SCOUNTYFIPS  .UpdateValue ( sValue  ) ; 
                                                                __context__.SourceCodeLine = 2570;
                                                                sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "StateAbbr=\"" )  ) ; 
                                                                __context__.SourceCodeLine = 2572;
                                                                ALERT [ iIndex] . SSTATEABBR  .UpdateValue ( sValue  ) ; 
                                                                __context__.SourceCodeLine = 2575;
                                                                sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "Type=\"" )  ) ; 
                                                                __context__.SourceCodeLine = 2577;
                                                                ALERT [ iIndex] . STYPE  .UpdateValue ( sValue  ) ; 
                                                                __context__.SourceCodeLine = 2580;
                                                                sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "StartTime=\"" )  ) ; 
                                                                __context__.SourceCodeLine = 2582;
                                                                ALERT [ iIndex] . SSTARTTIME  .UpdateValue ( sValue  ) ; 
                                                                __context__.SourceCodeLine = 2585;
                                                                sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "EndTime=\"" )  ) ; 
                                                                __context__.SourceCodeLine = 2587;
                                                                ALERT [ iIndex] . SENDTIME  .UpdateValue ( sValue  ) ; 
                                                                __context__.SourceCodeLine = 2590;
                                                                sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "Urgency=\"" )  ) ; 
                                                                __context__.SourceCodeLine = 2592;
                                                                ALERT [ iIndex] . SURGENCY  .UpdateValue ( sValue  ) ; 
                                                                __context__.SourceCodeLine = 2595;
                                                                sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "Severity=\"" )  ) ; 
                                                                __context__.SourceCodeLine = 2597;
                                                                ALERT [ iIndex] . SSEVERITY  .UpdateValue ( sValue  ) ; 
                                                                __context__.SourceCodeLine = 2600;
                                                                sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "Certainty=\"" )  ) ; 
                                                                __context__.SourceCodeLine = 2602;
                                                                ALERT [ iIndex] . SCERTAINTY  .UpdateValue ( sValue  ) ; 
                                                                __context__.SourceCodeLine = 2605;
                                                                sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "GeographicName=\"" )  ) ; 
                                                                __context__.SourceCodeLine = 2607;
                                                                ALERT [ iIndex] . SGEOGRAPHICNAME  .UpdateValue ( sValue  ) ; 
                                                                __context__.SourceCodeLine = 2610;
                                                                sValue  .UpdateValue ( PARAMETERVALUE (  __context__ , (ushort)( 1 ) , "CountyName=\"" )  ) ; 
                                                                __context__.SourceCodeLine = 2612;
                                                                ALERT [ iIndex] . SCOUNTYNAME  .UpdateValue ( sValue  ) ; 
                                                                } 
                                                            
                                                            __context__.SourceCodeLine = 2615;
                                                            // The count is written after every Alert tag,
                                                            // including those past the limit. It therefore
                                                            // tracks how many slots this reply has filled so far
                                                            // and never exceeds 10.
                                                            G_IALERTCOUNT = (ushort) ( iIndex ) ; 
                                                            } 
                                                        
                                                        else 
                                                            {
                                                            __context__.SourceCodeLine = 2617;
                                                            if ( Functions.TestForTrue  ( ( Functions.Find( "</WeatherAlerts>" , G_SPARAMDATA ))  ) ) 
                                                                { 
                                                                __context__.SourceCodeLine = 2621;
                                                                // On the closing alerts tag the count is written
                                                                // once more. An opening and closing tag with no
                                                                // Alert between them gives 0 here.
                                                                G_IALERTCOUNT = (ushort) ( iIndex ) ; 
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
            while ( ! ( Functions.TestForTrue  ( ( Functions.Find( "</Cities>" , G_SPARAMDATA ))  ) || Functions.TestForTrue  ( Functions.BoolToInt( (Functions.Length( G_SPARAMDATA ) == 0) ) ) ) ); 
            // After the loop, the messages go out in a fixed order: 2 for a new default Id, 3 for
            // a changed name, 1 for the first data, and 4 for valid data. Each one carries
            // G_SDEFAULTLOCATIONID.
            __context__.SourceCodeLine = 2629;
            // iRCType can only be 1 in location mode, because the only place that sets it also
            // requires G_IREQUESTMODE 2.
            if ( Functions.TestForTrue  ( ( iRCType)  ) ) 
                {
                __context__.SourceCodeLine = 2630;
                SENDGLOBALMESSAGE (  __context__ , (ushort)( 2 ), G_SDEFAULTLOCATIONID) ; 
                }
            
            __context__.SourceCodeLine = 2633;
            // iTZChanged can only be 1 in weather mode, and only when the Name value changed
            // during this call.
            if ( Functions.TestForTrue  ( ( iTZChanged)  ) ) 
                {
                __context__.SourceCodeLine = 2634;
                SENDGLOBALMESSAGE (  __context__ , (ushort)( 3 ), G_SDEFAULTLOCATIONID) ; 
                }
            
            __context__.SourceCodeLine = 2637;
            // G_BHAVEDEFAULTDATA acts as a latch: this method sets it but never clears it. Only
            // the first run to reach this point raises HAVE_DEFAULT_WEATHER_DATA and sends message
            // 1. The loop body always runs at least once, so even an empty buffer gets here and
            // sets the latch.
            if ( Functions.TestForTrue  ( ( Functions.Not( G_BHAVEDEFAULTDATA ))  ) ) 
                { 
                __context__.SourceCodeLine = 2639;
                G_BHAVEDEFAULTDATA = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 2640;
                HAVE_DEFAULT_WEATHER_DATA . Value = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 2643;
                SENDGLOBALMESSAGE (  __context__ , (ushort)( 1 ), G_SDEFAULTLOCATIONID) ; 
                } 
            
            __context__.SourceCodeLine = 2645;
            // Only weather mode sets G_IDATAVALID, and this method never clears it. A
            // location-mode run therefore sends message 4 only if an earlier weather run already
            // set the flag.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (G_IREQUESTMODE == 1))  ) ) 
                {
                __context__.SourceCodeLine = 2646;
                G_IDATAVALID = (ushort) ( 1 ) ; 
                }
            
            __context__.SourceCodeLine = 2648;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (G_IDATAVALID == 1))  ) ) 
                {
                __context__.SourceCodeLine = 2649;
                SENDGLOBALMESSAGE (  __context__ , (ushort)( 4 ), G_SDEFAULTLOCATIONID) ; 
                }
            
            __context__.SourceCodeLine = 2664;
            // The pending flag and the status outputs are cleared only here. A run deferred by the
            // socket check stays marked pending until a call completes the whole parse.
            G_BNEEDPROCESSDATA = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 2666;
            MODULE_STATUS.Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 2667;
            MODULE_STATUS__DOLLAR__  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 2670;
            // In location mode with a new default Id, GETDEFAULTLOCATIONWEATHER is the last step.
            // It starts after MODULE_STATUS has returned to 0 and G_BNEEDPROCESSDATA has been
            // cleared, so it does not see this run's leftover status.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt (G_IREQUESTMODE == 2) ) && Functions.TestForTrue ( iRCType ) ))  ) ) 
                {
                __context__.SourceCodeLine = 2671;
                GETDEFAULTLOCATIONWEATHER (  __context__  ) ; 
                }
            
            
            }
            
        
     }
}
