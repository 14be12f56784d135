/*
 * Builds weather-data replies as XML-style text and sends them out, and starts the network
 * connection used to look up the default location. SENDRESPONSEDATA always wraps its reply in a
 * DataResponse element carrying the request and location IDs. It then picks a body by the numeric
 * type: City, CurrentObservation, HourlyForecast, DailyForecast, WeatherAlerts or Image. Attribute
 * values come from DOTVALUE, IMAGESECTOR and the ALERT table; when G_BHAVEDEFAULTDATA is false,
 * the body is just the text NoWeatherData. The finished string goes to DATA_RESPONSE_OUT$ in
 * slices of at most 240 characters. GETDEFAULTLOCATIONID acts only while MODULE_STATUS is 0 and
 * both default coordinates are non-empty; a successful TCPCONNECT sets G_IREQUESTMODE to 2 and
 * MODULE_STATUS to 1.
 */
namespace CrestronModule_CRESTRON_WEATHER_DATA_ENGINE_V1_0_3
{
    public partial class CrestronModuleClass_CRESTRON_WEATHER_DATA_ENGINE_V1_0_3 : Crestron.Logos.SplusObjects.SplusObject
    {
        /// <summary>
        /// Parses the comma-separated parameter list into IPARAMETERID and then appends one element
        /// body chosen by ITYPE. Each attribute is written as P&lt;number&gt;="value", so the
        /// parameter numbers name the attributes. With no list, each type writes a fixed full range
        /// of numbers instead. SPARAMLIST is consumed by the parsing loop and is empty afterwards
        /// when it held a comma, so the caller's string does not survive that case. Type 5 and type
        /// 6 read SPARAMETER1 and SPARAMETER2 as a start and end index, and type 8 reads them as
        /// two sector numbers.
        /// </summary>
        private void SENDRESPONSEDATA( Crestron.Logos.SplusObjects.SplusExecutionContext __context__, ushort ITYPE, Crestron.Logos.SplusObjects.CrestronString SREQUESTID, Crestron.Logos.SplusObjects.CrestronString SLOCATIONID, Crestron.Logos.SplusObjects.CrestronString SPARAMETER1, Crestron.Logos.SplusObjects.CrestronString SPARAMETER2, Crestron.Logos.SplusObjects.CrestronString SPARAMLIST ) 
            { 
            Crestron.Logos.SplusObjects.CrestronString SRESPONSE;
            // The reply is built whole in a 65534-character buffer, as large as G_SDATA1, before any
            // of it is sent. Full hourly output (48 hours x 18 attributes, under 15000 characters at
            // most) all goes through this one buffer.
            SRESPONSE  = new Crestron.Logos.SplusObjects.CrestronString( InheritedStringEncoding, 65534, this );
            Crestron.Logos.SplusObjects.CrestronString STEMP;
            // Capacity of 8 characters. It holds one token cut from the parameter list, with its
            // trailing comma until that comma is stripped, or one IMAGESECTOR result before that
            // result is appended.
            STEMP  = new Crestron.Logos.SplusObjects.CrestronString( InheritedStringEncoding, 8, this );
            // Number of parameter IDs parsed from the list. It stays 0 when the list is empty, and
            // every branch below treats 0 as a request for its default full range.
            ushort ICOUNT = 0;
            ushort[] IPARAMETERID ;
            // Slots are used from index 1, so index 0 never holds an ID. The parsing code stores
            // at most 35 IDs, in slots 1 to 35.
            IPARAMETERID = new ushort[ 36 ];
            // Inclusive first and last hour or day numbers for types 5 and 6.
            ushort ISTART = 0;
            ushort IEND = 0;
            // Sector numbers for type 8. ISECTOR1 feeds the P2 and P3 lookups, and ISECTOR2 feeds
            // P1 and P4.
            ushort ISECTOR1 = 0;
            ushort ISECTOR2 = 0;
            
            
            __context__.SourceCodeLine = 1478;
            // Debug tracing echoes every argument before SPARAMLIST is consumed by the parsing
            // below.
            if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                { 
                __context__.SourceCodeLine = 1480;
                Trace( "\r\n*** SendResponseData ***\r\n") ; 
                __context__.SourceCodeLine = 1481;
                Trace( "  iType:{0:d}\r\n", (object)(ITYPE)) ; 
                __context__.SourceCodeLine = 1482;
                Trace( "  sRequestID:{0}\r\n", (object)(SREQUESTID)) ; 
                __context__.SourceCodeLine = 1483;
                Trace( "  sLocationID:{0}\r\n", (object)(SLOCATIONID)) ; 
                __context__.SourceCodeLine = 1484;
                Trace( "  sParameter1:{0}\r\n", (object)(SPARAMETER1)) ; 
                __context__.SourceCodeLine = 1485;
                Trace( "  sParameter2:{0}\r\n", (object)(SPARAMETER2)) ; 
                __context__.SourceCodeLine = 1486;
                Trace( "  sParamList:{0}\r\n", (object)(SPARAMLIST)) ; 
                } 
            
            __context__.SourceCodeLine = 1489;
            // Reset so that an empty list leaves the count at 0, which selects the default ranges.
            ICOUNT = (ushort) (0) ; 
            __context__.SourceCodeLine = 1491;
            // The opening tag is written before the data check, and the closing tag is added after
            // every branch. The reply is therefore always a complete DataResponse element, even
            // when there is no data or the type is unknown.
            SRESPONSE  .UpdateValue ( "<DataResponse><RequestID>" + SREQUESTID + "</RequestID>" + "<LocationID>" + SLOCATIONID + "</LocationID>" )  ; 
            __context__.SourceCodeLine = 1497;
            // With no data, the parameter list is not parsed and the body becomes the bare
            // NoWeatherData text.
            if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( ( G_BHAVEDEFAULTDATA)  ) ) 
                { 
                __context__.SourceCodeLine = 1499;
                if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                    { 
                    __context__.SourceCodeLine = 1500;
                    Trace( "  Have weather data.\r\n") ; 
                    } 
                
                __context__.SourceCodeLine = 1503;
                // An empty list skips parsing entirely and leaves ICOUNT at 0.
                if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( ( Crestron.Logos.SplusLibrary.Functions.BoolToInt ( (Crestron.Logos.SplusLibrary.Functions.Length( SPARAMLIST ) > 0) ) )  ) ) 
                    { 
                    __context__.SourceCodeLine = 1507;
                    // Find returns the position of the first comma, or 0 when there is none. A
                    // list with a comma goes through the splitting loop, and a list without one is
                    // read as a single ID.
                    if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( ( Crestron.Logos.SplusLibrary.Functions.Find( (string)"," , (Crestron.Logos.SplusObjects.CrestronString)SPARAMLIST ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 1511;
                        // Each pass takes one token off the front of SPARAMLIST, and the loop
                        // stops once the list is empty. For "3,7,12", the passes store 3, 7 and 12
                        // in slots 1 to 3 and leave ICOUNT at 3.
                        do 
                            { 
                            __context__.SourceCodeLine = 1513;
                            // ICOUNT never goes past 36, even when the list holds more tokens than
                            // that.
                            if ( ICOUNT < IPARAMETERID.Length ) 
                                { 
                                ICOUNT = (ushort) (ICOUNT + 1) ; 
                                } 
                            __context__.SourceCodeLine = 1516;
                            if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( ( Crestron.Logos.SplusLibrary.Functions.Find( (string)"," , (Crestron.Logos.SplusObjects.CrestronString)SPARAMLIST ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 1518;
                                // Remove returns the text up to and including the first comma and
                                // cuts that text from SPARAMLIST. This shrinking of the list is
                                // what ends the loop. For "3,7,12", it returns "3," and leaves
                                // "7,12".
                                STEMP  .UpdateValue ( Crestron.Logos.SplusLibrary.Functions.Remove ( (string)"," , (Crestron.Logos.SplusObjects.CrestronString)SPARAMLIST )  ) ; 
                                __context__.SourceCodeLine = 1521;
                                // Drops the trailing comma so that Atoi sees only the number,
                                // turning "3," into "3".
                                STEMP  .UpdateValue ( Crestron.Logos.SplusLibrary.Functions.Left ( STEMP , (ushort)( (Crestron.Logos.SplusLibrary.Functions.Length( STEMP ) - 1) ) )  ) ; 
                                __context__.SourceCodeLine = 1522;
                                // Slot 36 is outside the array. Tokens past the 35th are still
                                // removed from the list but are not stored.
                                if ( ICOUNT < IPARAMETERID.Length ) 
                                    { 
                                    IPARAMETERID [ (int)( ICOUNT )] = (ushort) ( Crestron.Logos.SplusLibrary.Functions.Atoi( STEMP ) ) ; 
                                    } 
                                } 
                            
                            else 
                                { 
                                __context__.SourceCodeLine = 1527;
                                // The last token has no comma after it, so the whole remainder is
                                // removed. This empties SPARAMLIST and ends the loop; for "7,12",
                                // this pass takes "12".
                                STEMP  .UpdateValue ( Crestron.Logos.SplusLibrary.Functions.Remove ( (ushort)( Crestron.Logos.SplusLibrary.Functions.Length( SPARAMLIST ) ) , (Crestron.Logos.SplusObjects.CrestronString)SPARAMLIST )  ) ; 
                                __context__.SourceCodeLine = 1528;
                                if ( ICOUNT < IPARAMETERID.Length ) 
                                    { 
                                    IPARAMETERID [ (int)( ICOUNT )] = (ushort) ( Crestron.Logos.SplusLibrary.Functions.Atoi( STEMP ) ) ; 
                                    } 
                                } 
                            
                            } 
                        while (!( Crestron.Logos.SplusLibrary.Functions.TestForTrue( Crestron.Logos.SplusLibrary.Functions.BoolToInt( (Crestron.Logos.SplusLibrary.Functions.Length( SPARAMLIST ) == 0) ) ) )); 
                        // The loop can leave ICOUNT at 36 even though slot 36 was never written.
                        // The clamp to 35 keeps the loops below, which run J from 1 to ICOUNT,
                        // inside the array.
                        if ( ICOUNT > (IPARAMETERID.Length - 1) ) 
                            { 
                            ICOUNT = (ushort) (IPARAMETERID.Length - 1) ; 
                            } 
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 1538;
                        // A comma-free list is one ID stored in slot 1. In this case SPARAMLIST is
                        // left unchanged.
                        ICOUNT = (ushort) (1) ; 
                        __context__.SourceCodeLine = 1539;
                        IPARAMETERID [ 1 ] = (ushort) ( Crestron.Logos.SplusLibrary.Functions.Atoi( SPARAMLIST ) ) ; 
                        } 
                    
                    } 
                
                __context__.SourceCodeLine = 1544;
                if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                    { 
                    __context__.SourceCodeLine = 1545;
                    Trace( "  iParameterIDCount:{0:d}\r\n", (object)(ICOUNT)) ; 
                    } 
                
                __context__.SourceCodeLine = 1547;
                // Types not listed here, and type 2, add no body. The reply then carries only the
                // request and location IDs.
                switch ((int)ITYPE)
                    { 
                    // Type 2 deliberately writes nothing between the IDs and the closing tag.
                    case (2):
                        {
                        __context__.SourceCodeLine = 1551;
                        break ; 
                        }
                    
                    case (3):
                        {
                        __context__.SourceCodeLine = 1556;
                        // One self-closing City element. Its values come from DOTVALUE with
                        // category 3 and index 0, because city data is not split into hours or
                        // days.
                        SRESPONSE  .UpdateValue ( SRESPONSE + "<City"  ) ; 
                        __context__.SourceCodeLine = 1560;
                        // Listed IDs are written in the order they were given, and any repeated ID
                        // is written again each time. With no list, parameters 1 to 11 are
                        // written.
                        if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( ( Crestron.Logos.SplusLibrary.Functions.BoolToInt ( (ICOUNT > 0) ) )  ) ) 
                            { 
                            __context__.SourceCodeLine = 1564;
                            ushort __FN_FORSTART_VAL__1 = (ushort) (1) ;
                            ushort __FN_FOREND_VAL__1 = (ushort)ICOUNT; 
                            int __FN_FORSTEP_VAL__1 = (int)1; 
                            for ( ushort J = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (J  >= __FN_FORSTART_VAL__1) && (J  <= __FN_FOREND_VAL__1) ) : ( (J  <= __FN_FORSTART_VAL__1) && (J  >= __FN_FOREND_VAL__1) ) ; J  += (ushort)__FN_FORSTEP_VAL__1) 
                                { 
                                __context__.SourceCodeLine = 1566;
                                // For ID 7, this appends  P7="<value>", with the value quoted
                                // exactly as DOTVALUE returns it.
                                SRESPONSE  .UpdateValue ( SRESPONSE + " P" + Crestron.Logos.SplusLibrary.Functions.ItoA( (int)( IPARAMETERID[ J ] ) ) + "=\"" + DOTVALUE (  __context__ , (ushort)( 3 ), (ushort)( IPARAMETERID[ J ] ), (ushort)( 0 ))  + "\""  ) ; 
                                __context__.SourceCodeLine = 1564;
                                } 
                            
                            } 
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 1574;
                            ushort __FN_FORSTART_VAL__2 = (ushort) (1) ;
                            // The default City set is parameters 1 through 11.
                            ushort __FN_FOREND_VAL__2 = (ushort)11; 
                            int __FN_FORSTEP_VAL__2 = (int)1; 
                            for ( ushort J = __FN_FORSTART_VAL__2; (__FN_FORSTEP_VAL__2 > 0)  ? ( (J  >= __FN_FORSTART_VAL__2) && (J  <= __FN_FOREND_VAL__2) ) : ( (J  <= __FN_FORSTART_VAL__2) && (J  >= __FN_FOREND_VAL__2) ) ; J  += (ushort)__FN_FORSTEP_VAL__2) 
                                { 
                                __context__.SourceCodeLine = 1575;
                                SRESPONSE  .UpdateValue ( SRESPONSE + " P" + Crestron.Logos.SplusLibrary.Functions.ItoA( (int)( J ) ) + "=\"" + DOTVALUE (  __context__ , (ushort)( 3 ), (ushort)( J ), (ushort)( 0 ))  + "\""  ) ; 
                                __context__.SourceCodeLine = 1574;
                                } 
                            
                            } 
                        
                        __context__.SourceCodeLine = 1578;
                        // Closes the City element, whether it holds requested IDs or the default
                        // set.
                        SRESPONSE  .UpdateValue ( SRESPONSE + " />"  ) ; 
                        __context__.SourceCodeLine = 1581;
                        break ; 
                        }
                    
                    case (4):
                        {
                        __context__.SourceCodeLine = 1586;
                        // Same pattern as City, using DOTVALUE category 4 with index 0 and a
                        // default set of 25 parameters.
                        SRESPONSE  .UpdateValue ( SRESPONSE + "<CurrentObservation"  ) ; 
                        __context__.SourceCodeLine = 1590;
                        if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( ( Crestron.Logos.SplusLibrary.Functions.BoolToInt ( (ICOUNT > 0) ) )  ) ) 
                            { 
                            __context__.SourceCodeLine = 1594;
                            ushort __FN_FORSTART_VAL__3 = (ushort) (1) ;
                            ushort __FN_FOREND_VAL__3 = (ushort)ICOUNT; 
                            int __FN_FORSTEP_VAL__3 = (int)1; 
                            for ( ushort J = __FN_FORSTART_VAL__3; (__FN_FORSTEP_VAL__3 > 0)  ? ( (J  >= __FN_FORSTART_VAL__3) && (J  <= __FN_FOREND_VAL__3) ) : ( (J  <= __FN_FORSTART_VAL__3) && (J  >= __FN_FOREND_VAL__3) ) ; J  += (ushort)__FN_FORSTEP_VAL__3) 
                                { 
                                __context__.SourceCodeLine = 1596;
                                SRESPONSE  .UpdateValue ( SRESPONSE + " P" + Crestron.Logos.SplusLibrary.Functions.ItoA( (int)( IPARAMETERID[ J ] ) ) + "=\"" + DOTVALUE (  __context__ , (ushort)( 4 ), (ushort)( IPARAMETERID[ J ] ), (ushort)( 0 ))  + "\""  ) ; 
                                __context__.SourceCodeLine = 1594;
                                } 
                            
                            } 
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 1604;
                            ushort __FN_FORSTART_VAL__4 = (ushort) (1) ;
                            // The default CurrentObservation set is parameters 1 through 25.
                            ushort __FN_FOREND_VAL__4 = (ushort)25; 
                            int __FN_FORSTEP_VAL__4 = (int)1; 
                            for ( ushort J = __FN_FORSTART_VAL__4; (__FN_FORSTEP_VAL__4 > 0)  ? ( (J  >= __FN_FORSTART_VAL__4) && (J  <= __FN_FOREND_VAL__4) ) : ( (J  <= __FN_FORSTART_VAL__4) && (J  >= __FN_FOREND_VAL__4) ) ; J  += (ushort)__FN_FORSTEP_VAL__4) 
                                { 
                                __context__.SourceCodeLine = 1605;
                                SRESPONSE  .UpdateValue ( SRESPONSE + " P" + Crestron.Logos.SplusLibrary.Functions.ItoA( (int)( J ) ) + "=\"" + DOTVALUE (  __context__ , (ushort)( 4 ), (ushort)( J ), (ushort)( 0 ))  + "\""  ) ; 
                                __context__.SourceCodeLine = 1604;
                                } 
                            
                            } 
                        
                        __context__.SourceCodeLine = 1608;
                        SRESPONSE  .UpdateValue ( SRESPONSE + " />"  ) ; 
                        __context__.SourceCodeLine = 1611;
                        break ; 
                        }
                    
                    case (5):
                        {
                        __context__.SourceCodeLine = 1617;
                        // An empty SPARAMETER1 starts at hour 1, and an empty SPARAMETER2 ends at
                        // hour 48. If the start is greater than the end, the loop condition fails
                        // at once and an empty HourlyForecast element is sent.
                        if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( ( Crestron.Logos.SplusLibrary.Functions.BoolToInt ( (Crestron.Logos.SplusLibrary.Functions.Length( SPARAMETER1 ) > 0) ) )  ) ) 
                            { 
                            __context__.SourceCodeLine = 1618;
                            ISTART = (ushort) (Crestron.Logos.SplusLibrary.Functions.Atoi( SPARAMETER1 ) ) ; 
                            } 
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 1620;
                            ISTART = (ushort) (1) ; 
                            } 
                        
                        __context__.SourceCodeLine = 1623;
                        if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( ( Crestron.Logos.SplusLibrary.Functions.BoolToInt ( (Crestron.Logos.SplusLibrary.Functions.Length( SPARAMETER2 ) > 0) ) )  ) ) 
                            { 
                            __context__.SourceCodeLine = 1624;
                            IEND = (ushort) (Crestron.Logos.SplusLibrary.Functions.Atoi( SPARAMETER2 ) ) ; 
                            } 
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 1626;
                            IEND = (ushort) (48) ; 
                            } 
                        
                        __context__.SourceCodeLine = 1628;
                        // The container element is written before the per-hour loop, so it appears
                        // even when the range is empty.
                        SRESPONSE  .UpdateValue ( SRESPONSE + "<HourlyForecast>"  ) ; 
                        __context__.SourceCodeLine = 1631;
                        ushort __FN_FORSTART_VAL__5 = (ushort) (ISTART) ;
                        ushort __FN_FOREND_VAL__5 = (ushort)IEND; 
                        int __FN_FORSTEP_VAL__5 = (int)1; 
                        for ( ushort I = __FN_FORSTART_VAL__5; (__FN_FORSTEP_VAL__5 > 0)  ? ( (I  >= __FN_FORSTART_VAL__5) && (I  <= __FN_FOREND_VAL__5) ) : ( (I  <= __FN_FORSTART_VAL__5) && (I  >= __FN_FOREND_VAL__5) ) ; I  += (ushort)__FN_FORSTEP_VAL__5) 
                            { 
                            __context__.SourceCodeLine = 1633;
                            SRESPONSE  .UpdateValue ( SRESPONSE + "<Hour HourNum=\"" + Crestron.Logos.SplusLibrary.Functions.ItoA( (int)( I ) ) + "\""  ) ; 
                            __context__.SourceCodeLine = 1637;
                            if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( ( Crestron.Logos.SplusLibrary.Functions.BoolToInt ( (ICOUNT > 0) ) )  ) ) 
                                { 
                                __context__.SourceCodeLine = 1641;
                                ushort __FN_FORSTART_VAL__6 = (ushort) (1) ;
                                ushort __FN_FOREND_VAL__6 = (ushort)ICOUNT; 
                                int __FN_FORSTEP_VAL__6 = (int)1; 
                                // Every hour gets the same requested IDs in the same order.
                                for ( ushort J = __FN_FORSTART_VAL__6; (__FN_FORSTEP_VAL__6 > 0)  ? ( (J  >= __FN_FORSTART_VAL__6) && (J  <= __FN_FOREND_VAL__6) ) : ( (J  <= __FN_FORSTART_VAL__6) && (J  >= __FN_FOREND_VAL__6) ) ; J  += (ushort)__FN_FORSTEP_VAL__6) 
                                    { 
                                    __context__.SourceCodeLine = 1643;
                                    SRESPONSE  .UpdateValue ( SRESPONSE + " P" + Crestron.Logos.SplusLibrary.Functions.ItoA( (int)( IPARAMETERID[ J ] ) ) + "=\"" + DOTVALUE (  __context__ , (ushort)( 5 ), (ushort)( IPARAMETERID[ J ] ), (ushort)( I ))  + "\""  ) ; 
                                    __context__.SourceCodeLine = 1641;
                                    } 
                                
                                } 
                            
                            else 
                                { 
                                __context__.SourceCodeLine = 1651;
                                ushort __FN_FORSTART_VAL__7 = (ushort) (1) ;
                                // With no list, each hour gets parameters 1 through 18.
                                ushort __FN_FOREND_VAL__7 = (ushort)18; 
                                int __FN_FORSTEP_VAL__7 = (int)1; 
                                for ( ushort J = __FN_FORSTART_VAL__7; (__FN_FORSTEP_VAL__7 > 0)  ? ( (J  >= __FN_FORSTART_VAL__7) && (J  <= __FN_FOREND_VAL__7) ) : ( (J  <= __FN_FORSTART_VAL__7) && (J  >= __FN_FOREND_VAL__7) ) ; J  += (ushort)__FN_FORSTEP_VAL__7) 
                                    { 
                                    __context__.SourceCodeLine = 1652;
                                    SRESPONSE  .UpdateValue ( SRESPONSE + " P" + Crestron.Logos.SplusLibrary.Functions.ItoA( (int)( J ) ) + "=\"" + DOTVALUE (  __context__ , (ushort)( 5 ), (ushort)( J ), (ushort)( I ))  + "\""  ) ; 
                                    __context__.SourceCodeLine = 1651;
                                    } 
                                
                                } 
                            
                            __context__.SourceCodeLine = 1655;
                            // Closes this hour's element before the next hour starts.
                            SRESPONSE  .UpdateValue ( SRESPONSE + " />"  ) ; 
                            __context__.SourceCodeLine = 1631;
                            } 
                        
                        __context__.SourceCodeLine = 1660;
                        // Closes the container after the last hour, or straight after the opening
                        // tag when no hours were written.
                        SRESPONSE  .UpdateValue ( SRESPONSE + "</HourlyForecast>"  ) ; 
                        __context__.SourceCodeLine = 1663;
                        break ; 
                        }
                    
                    case (6):
                        {
                        __context__.SourceCodeLine = 1669;
                        // Daily ranges follow the same rules as hourly ones, except that the
                        // default end is 10. With no arguments, days 1 to 10 are written.
                        if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( ( Crestron.Logos.SplusLibrary.Functions.BoolToInt ( (Crestron.Logos.SplusLibrary.Functions.Length( SPARAMETER1 ) > 0) ) )  ) ) 
                            { 
                            __context__.SourceCodeLine = 1670;
                            ISTART = (ushort) (Crestron.Logos.SplusLibrary.Functions.Atoi( SPARAMETER1 ) ) ; 
                            } 
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 1672;
                            ISTART = (ushort) (1) ; 
                            } 
                        
                        __context__.SourceCodeLine = 1675;
                        if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( ( Crestron.Logos.SplusLibrary.Functions.BoolToInt ( (Crestron.Logos.SplusLibrary.Functions.Length( SPARAMETER2 ) > 0) ) )  ) ) 
                            { 
                            __context__.SourceCodeLine = 1676;
                            IEND = (ushort) (Crestron.Logos.SplusLibrary.Functions.Atoi( SPARAMETER2 ) ) ; 
                            } 
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 1678;
                            IEND = (ushort) (10) ; 
                            } 
                        
                        __context__.SourceCodeLine = 1680;
                        // The container element is written before the per-day loop, so it appears
                        // even when the range is empty.
                        SRESPONSE  .UpdateValue ( SRESPONSE + "<DailyForecast>"  ) ; 
                        __context__.SourceCodeLine = 1683;
                        ushort __FN_FORSTART_VAL__8 = (ushort) (ISTART) ;
                        ushort __FN_FOREND_VAL__8 = (ushort)IEND; 
                        int __FN_FORSTEP_VAL__8 = (int)1; 
                        for ( ushort I = __FN_FORSTART_VAL__8; (__FN_FORSTEP_VAL__8 > 0)  ? ( (I  >= __FN_FORSTART_VAL__8) && (I  <= __FN_FOREND_VAL__8) ) : ( (I  <= __FN_FORSTART_VAL__8) && (I  >= __FN_FOREND_VAL__8) ) ; I  += (ushort)__FN_FORSTEP_VAL__8) 
                            { 
                            __context__.SourceCodeLine = 1685;
                            SRESPONSE  .UpdateValue ( SRESPONSE + "<Day DayNum=\"" + Crestron.Logos.SplusLibrary.Functions.ItoA( (int)( I ) ) + "\""  ) ; 
                            __context__.SourceCodeLine = 1689;
                            if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( ( Crestron.Logos.SplusLibrary.Functions.BoolToInt ( (ICOUNT > 0) ) )  ) ) 
                                { 
                                __context__.SourceCodeLine = 1693;
                                ushort __FN_FORSTART_VAL__9 = (ushort) (1) ;
                                ushort __FN_FOREND_VAL__9 = (ushort)ICOUNT; 
                                int __FN_FORSTEP_VAL__9 = (int)1; 
                                // Every day gets the same requested IDs in the same order.
                                for ( ushort J = __FN_FORSTART_VAL__9; (__FN_FORSTEP_VAL__9 > 0)  ? ( (J  >= __FN_FORSTART_VAL__9) && (J  <= __FN_FOREND_VAL__9) ) : ( (J  <= __FN_FORSTART_VAL__9) && (J  >= __FN_FOREND_VAL__9) ) ; J  += (ushort)__FN_FORSTEP_VAL__9) 
                                    { 
                                    __context__.SourceCodeLine = 1695;
                                    SRESPONSE  .UpdateValue ( SRESPONSE + " P" + Crestron.Logos.SplusLibrary.Functions.ItoA( (int)( IPARAMETERID[ J ] ) ) + "=\"" + DOTVALUE (  __context__ , (ushort)( 6 ), (ushort)( IPARAMETERID[ J ] ), (ushort)( I ))  + "\""  ) ; 
                                    __context__.SourceCodeLine = 1693;
                                    } 
                                
                                } 
                            
                            else 
                                { 
                                __context__.SourceCodeLine = 1703;
                                ushort __FN_FORSTART_VAL__10 = (ushort) (1) ;
                                // With no list, each day gets parameters 1 through 18, using
                                // DOTVALUE category 6.
                                ushort __FN_FOREND_VAL__10 = (ushort)18; 
                                int __FN_FORSTEP_VAL__10 = (int)1; 
                                for ( ushort J = __FN_FORSTART_VAL__10; (__FN_FORSTEP_VAL__10 > 0)  ? ( (J  >= __FN_FORSTART_VAL__10) && (J  <= __FN_FOREND_VAL__10) ) : ( (J  <= __FN_FORSTART_VAL__10) && (J  >= __FN_FOREND_VAL__10) ) ; J  += (ushort)__FN_FORSTEP_VAL__10) 
                                    { 
                                    __context__.SourceCodeLine = 1704;
                                    SRESPONSE  .UpdateValue ( SRESPONSE + " P" + Crestron.Logos.SplusLibrary.Functions.ItoA( (int)( J ) ) + "=\"" + DOTVALUE (  __context__ , (ushort)( 6 ), (ushort)( J ), (ushort)( I ))  + "\""  ) ; 
                                    __context__.SourceCodeLine = 1703;
                                    } 
                                
                                } 
                            
                            __context__.SourceCodeLine = 1707;
                            // Closes this day's element before the next day starts.
                            SRESPONSE  .UpdateValue ( SRESPONSE + " />"  ) ; 
                            __context__.SourceCodeLine = 1683;
                            } 
                        
                        __context__.SourceCodeLine = 1711;
                        SRESPONSE  .UpdateValue ( SRESPONSE + "</DailyForecast>"  ) ; 
                        __context__.SourceCodeLine = 1714;
                        break ; 
                        }
                    
                    case (7):
                        {
                        __context__.SourceCodeLine = 1719;
                        // Alerts ignore the parameter list and both parameter arguments.
                        // G_IALERTCOUNT decides how many ALERT entries are written, starting at
                        // index 1.
                        SRESPONSE  .UpdateValue ( SRESPONSE + "<WeatherAlerts>"  ) ; 
                        __context__.SourceCodeLine = 1723;
                        // A count of 0 leaves an empty WeatherAlerts element.
                        if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( ( Crestron.Logos.SplusLibrary.Functions.BoolToInt ( (G_IALERTCOUNT > 0) ) )  ) ) 
                            { 
                            __context__.SourceCodeLine = 1725;
                            ushort __FN_FORSTART_VAL__11 = (ushort) (1) ;
                            ushort __FN_FOREND_VAL__11 = (ushort)G_IALERTCOUNT; 
                            int __FN_FORSTEP_VAL__11 = (int)1; 
                            for ( ushort I = __FN_FORSTART_VAL__11; (__FN_FORSTEP_VAL__11 > 0)  ? ( (I  >= __FN_FORSTART_VAL__11) && (I  <= __FN_FOREND_VAL__11) ) : ( (I  <= __FN_FORSTART_VAL__11) && (I  >= __FN_FOREND_VAL__11) ) ; I  += (ushort)__FN_FORSTEP_VAL__11) 
                                { 
                                __context__.SourceCodeLine = 1727;
                                // One self-closing Alert element per entry, with nine attributes
                                // inserted exactly as stored in the ALERT fields.
                                SRESPONSE  .UpdateValue ( SRESPONSE + "<Alert" + " StateAbbr=\"" + ALERT [ I] . SSTATEABBR + "\"" + " Type=\"" + ALERT [ I] . STYPE + "\"" + " StartTime=\"" + ALERT [ I] . SSTARTTIME + "\"" + " EndTime=\"" + ALERT [ I] . SENDTIME + "\"" + " Urgency=\"" + ALERT [ I] . SURGENCY + "\"" + " Severity=\"" + ALERT [ I] . SSEVERITY + "\"" + " Certainty=\"" + ALERT [ I] . SCERTAINTY + "\"" + " GeographicName=\"" + ALERT [ I] . SGEOGRAPHICNAME + "\"" + " CountyName=\"" + ALERT [ I] . SCOUNTYNAME + "\"" + " />"  ) ; 
                                __context__.SourceCodeLine = 1725;
                                } 
                            
                            } 
                        
                        __context__.SourceCodeLine = 1742;
                        SRESPONSE  .UpdateValue ( SRESPONSE + "</WeatherAlerts>"  ) ; 
                        __context__.SourceCodeLine = 1745;
                        break ; 
                        }
                    
                    case (8):
                        {
                        __context__.SourceCodeLine = 1750;
                        // Only one Sector element is written, with exactly four attributes, P1 to
                        // P4.
                        SRESPONSE  .UpdateValue ( SRESPONSE + "<Image><Sector "  ) ; 
                        __context__.SourceCodeLine = 1753;
                        // Both sector numbers come straight from Atoi on the parameter strings.
                        ISECTOR1 = (ushort) (Crestron.Logos.SplusLibrary.Functions.Atoi( SPARAMETER1 ) ) ; 
                        __context__.SourceCodeLine = 1754;
                        ISECTOR2 = (ushort) (Crestron.Logos.SplusLibrary.Functions.Atoi( SPARAMETER2 ) ) ; 
                        __context__.SourceCodeLine = 1757;
                        // Each IMAGESECTOR result passes through STEMP before it is appended, so
                        // at most 8 characters of each result fit. P1 and P4 use ISECTOR2, while
                        // P2 and P3 use ISECTOR1.
                        STEMP  .UpdateValue ( IMAGESECTOR (  __context__ ,  (ushort)( 1 ) ,  (ushort)( ISECTOR2 ) )  ) ; 
                        __context__.SourceCodeLine = 1759;
                        SRESPONSE  .UpdateValue ( SRESPONSE + " P" + Crestron.Logos.SplusLibrary.Functions.ItoA( (int)( 1 ) ) + "=\"" + STEMP + "\""  ) ; 
                        __context__.SourceCodeLine = 1763;
                        STEMP  .UpdateValue ( IMAGESECTOR (  __context__ ,  (ushort)( 2 ) ,  (ushort)( ISECTOR1 ) )  ) ; 
                        __context__.SourceCodeLine = 1765;
                        SRESPONSE  .UpdateValue ( SRESPONSE + " P" + Crestron.Logos.SplusLibrary.Functions.ItoA( (int)( 2 ) ) + "=\"" + STEMP + "\""  ) ; 
                        __context__.SourceCodeLine = 1769;
                        STEMP  .UpdateValue ( IMAGESECTOR (  __context__ ,  (ushort)( 3 ) ,  (ushort)( ISECTOR1 ) )  ) ; 
                        __context__.SourceCodeLine = 1771;
                        SRESPONSE  .UpdateValue ( SRESPONSE + " P" + Crestron.Logos.SplusLibrary.Functions.ItoA( (int)( 3 ) ) + "=\"" + STEMP + "\""  ) ; 
                        __context__.SourceCodeLine = 1775;
                        STEMP  .UpdateValue ( IMAGESECTOR (  __context__ ,  (ushort)( 4 ) ,  (ushort)( ISECTOR2 ) )  ) ; 
                        __context__.SourceCodeLine = 1777;
                        SRESPONSE  .UpdateValue ( SRESPONSE + " P" + Crestron.Logos.SplusLibrary.Functions.ItoA( (int)( 4 ) ) + "=\"" + STEMP + "\""  ) ; 
                        __context__.SourceCodeLine = 1781;
                        SRESPONSE  .UpdateValue ( SRESPONSE + " />"  ) ; 
                        __context__.SourceCodeLine = 1784;
                        // Closes the Image wrapper after the single Sector element.
                        SRESPONSE  .UpdateValue ( SRESPONSE + "</Image>"  ) ; 
                        __context__.SourceCodeLine = 1787;
                        break ; 
                        }
                    
                    
                    } 
                
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 1795;
                if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                    { 
                    __context__.SourceCodeLine = 1796;
                    Trace( "  Do not have weather data.\r\n") ; 
                    } 
                
                __context__.SourceCodeLine = 1798;
                // The no-data body is plain text, not an element, placed between the location ID
                // and the closing tag.
                SRESPONSE  .UpdateValue ( SRESPONSE + "NoWeatherData"  ) ; 
                } 
            
            __context__.SourceCodeLine = 1802;
            // This closing tag is added on every path, including unknown types and the no-data
            // case.
            SRESPONSE  .UpdateValue ( SRESPONSE + "</DataResponse>"  ) ; 
            __context__.SourceCodeLine = 1805;
            if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                { 
                __context__.SourceCodeLine = 1806;
                Trace( "  sReponse Length:{0:d}\r\n", (object)(Crestron.Logos.SplusLibrary.Functions.Length( SRESPONSE ))) ; 
                } 
            
            __context__.SourceCodeLine = 1808;
            // Replies longer than 240 characters go out in several updates of DATA_RESPONSE_OUT$.
            // A reply of exactly 240 characters or fewer is sent in one update.
            if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( ( Crestron.Logos.SplusLibrary.Functions.BoolToInt ( (Crestron.Logos.SplusLibrary.Functions.Length( SRESPONSE ) > 240) ) )  ) ) 
                { 
                __context__.SourceCodeLine = 1810;
                // Remove both returns the front of SRESPONSE and cuts it off, so the buffer
                // shrinks on each pass until it is empty. A 600-character reply is sent as 240,
                // 240 and then 120 characters.
                do 
                    { 
                    __context__.SourceCodeLine = 1813;
                    // The length is checked again on each pass because only the final piece can be
                    // shorter than 240.
                    if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( ( Crestron.Logos.SplusLibrary.Functions.BoolToInt ( (Crestron.Logos.SplusLibrary.Functions.Length( SRESPONSE ) > 240) ) )  ) ) 
                        { 
                        __context__.SourceCodeLine = 1814;
                        DATA_RESPONSE_OUT__DOLLAR__  .UpdateValue ( Crestron.Logos.SplusLibrary.Functions.Remove ( (ushort)( 240 ) , (Crestron.Logos.SplusObjects.CrestronString)SRESPONSE )  ) ; 
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 1816;
                        // The final piece takes whatever remains, which also empties SRESPONSE and
                        // ends the loop.
                        DATA_RESPONSE_OUT__DOLLAR__  .UpdateValue ( Crestron.Logos.SplusLibrary.Functions.Remove ( (ushort)( Crestron.Logos.SplusLibrary.Functions.Length( SRESPONSE ) ) , (Crestron.Logos.SplusObjects.CrestronString)SRESPONSE )  ) ; 
                        } 
                    
                    } 
                while (!( Crestron.Logos.SplusLibrary.Functions.TestForTrue( Crestron.Logos.SplusLibrary.Functions.BoolToInt( (Crestron.Logos.SplusLibrary.Functions.Length( SRESPONSE ) == 0) ) ) )); 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 1821;
                // Short replies are sent as one update with no slicing.
                DATA_RESPONSE_OUT__DOLLAR__  .UpdateValue ( SRESPONSE  ) ; 
                } 
            
            
            }
            
        /// <summary>
        /// Opens the connection for the default-location lookup. It does nothing at all unless
        /// MODULE_STATUS is 0, so calls made after a successful connect are ignored until that
        /// status returns to 0. On a failure, it puts an error message on ERROR_MESSAGE$, except
        /// for unlisted negative codes, which are only traced. MODULE_STATUS is left at 0 on
        /// failure, so a later call can try again.
        /// </summary>
        private void GETDEFAULTLOCATIONID (  Crestron.Logos.SplusObjects.SplusExecutionContext __context__ ) 
            { 
            // Result of TCPCONNECT. Any negative value is treated as a failure.
            short NSTATUS = 0;
            
            
            __context__.SourceCodeLine = 1828;
            if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                { 
                __context__.SourceCodeLine = 1830;
                Trace( "\r\n*** GetDefaultLocationID ***\r\n") ; 
                } 
            
            __context__.SourceCodeLine = 1833;
            // MODULE_STATUS 0 is the only state in which a connect is attempted. Other values fall
            // through without a message or a trace beyond the debug header.
            if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( ( Crestron.Logos.SplusLibrary.Functions.BoolToInt ( (MODULE_STATUS  .Value == 0) ) )  ) ) 
                { 
                __context__.SourceCodeLine = 1836;
                // Both coordinate strings only need to be non-empty; their content is not checked
                // here.
                if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( ( Crestron.Logos.SplusLibrary.Functions.BoolToInt( Crestron.Logos.SplusLibrary.Functions.TestForTrue ( Crestron.Logos.SplusLibrary.Functions.BoolToInt( Crestron.Logos.SplusLibrary.Functions.TestForTrue( Crestron.Logos.SplusLibrary.Functions.BoolToInt( (Crestron.Logos.SplusLibrary.Functions.Length( DEFAULT_LOCATION_LATITUDE__DOLLAR__ ) > 0) ) ) &&  Crestron.Logos.SplusLibrary.Functions.TestForTrue( Crestron.Logos.SplusLibrary.Functions.BoolToInt( (Crestron.Logos.SplusLibrary.Functions.Length( DEFAULT_LOCATION_LONGITUDE__DOLLAR__ ) > 0) ) ) ) ) ) )  ) ) 
                    { 
                    __context__.SourceCodeLine = 1838;
                    NSTATUS = (short) (TCPCONNECT( __context__ )) ; 
                    __context__.SourceCodeLine = 1839;
                    // Codes -1, -2 and -3 each get an error text and a user notice. Any other
                    // negative code changes no output, apart from the debug trace.
                    if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( ( Crestron.Logos.SplusLibrary.Functions.BoolToInt ( (NSTATUS < 0) ) )  ) ) 
                        { 
                        __context__.SourceCodeLine = 1842;
                        if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                            { 
                            __context__.SourceCodeLine = 1843;
                            Trace( "  TCPConnect failed. nStatus:{0:d}\r\n", (object)(NSTATUS)) ; 
                            } 
                        
                        __context__.SourceCodeLine = 1844;
                        if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( ( Crestron.Logos.SplusLibrary.Functions.BoolToInt ( (NSTATUS == Crestron.Logos.SplusLibrary.Functions.ToSignedLongInteger( -1 )) ) )  ) ) 
                            { 
                            __context__.SourceCodeLine = 1846;
                            ERROR_MESSAGE__DOLLAR__  .UpdateValue ( "Client variable is not a TCP/IP client variable"  ) ; 
                            __context__.SourceCodeLine = 1847;
                            USERNOTICE (  __context__ , "GetDefaultLocationLocationID: nStatus -1") ; 
                            } 
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 1849;
                            if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( ( Crestron.Logos.SplusLibrary.Functions.BoolToInt ( (NSTATUS == Crestron.Logos.SplusLibrary.Functions.ToSignedLongInteger( -2 )) ) )  ) ) 
                                { 
                                __context__.SourceCodeLine = 1851;
                                ERROR_MESSAGE__DOLLAR__  .UpdateValue ( "Could not create the connection task"  ) ; 
                                __context__.SourceCodeLine = 1852;
                                USERNOTICE (  __context__ , "GetDefaultLocationLocationID: nStatus -2") ; 
                                } 
                            
                            else 
                                { 
                                __context__.SourceCodeLine = 1854;
                                if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( ( Crestron.Logos.SplusLibrary.Functions.BoolToInt ( (NSTATUS == Crestron.Logos.SplusLibrary.Functions.ToSignedLongInteger( -3 )) ) )  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 1856;
                                    ERROR_MESSAGE__DOLLAR__  .UpdateValue ( "Port not in range of 0-65535"  ) ; 
                                    __context__.SourceCodeLine = 1857;
                                    USERNOTICE (  __context__ , "GetDefaultLocationLocationID: nStatus -3") ; 
                                    } 
                                
                                } 
                            
                            } 
                        
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 1862;
                        // On success, request mode 2 and module status 1 are recorded. Status 1
                        // makes later calls to this method do nothing while it stays set.
                        G_IREQUESTMODE = (ushort) (2) ; 
                        __context__.SourceCodeLine = 1863;
                        MODULE_STATUS  .Value = (ushort) (1) ; 
                        __context__.SourceCodeLine = 1864;
                        // The status text is set to show a connection in progress.
                        MODULE_STATUS__DOLLAR__  .UpdateValue ( "Connecting ..."  ) ; 
                        __context__.SourceCodeLine = 1865;
                        // Clears the text of any earlier failure once a connect attempt has
                        // started.
                        ERROR_MESSAGE__DOLLAR__  .UpdateValue ( ""  ) ; 
                        } 
                    
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 1871;
                    // Missing coordinates mean no connect is tried and MODULE_STATUS stays 0. Only
                    // the error text and a user notice are produced.
                    ERROR_MESSAGE__DOLLAR__  .UpdateValue ( "Missing latitude or longitude data."  ) ; 
                    __context__.SourceCodeLine = 1872;
                    USERNOTICE (  __context__ , "GetDefaultLocationLocationID: Missing lataitude or longitude data.") ; 
                    } 
                
                } 
            
            
            }
            
        
        
        
    }
    
}
