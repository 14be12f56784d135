/*
 * Starts a weather request for the default location and pulls quoted values out of buffered text.
 * GETDEFAULTLOCATIONWEATHER acts only while MODULE_STATUS is 0. With a default location id it
 * opens the TCP connection through TCPCONNECT, and on success it sets request mode 1 and status 1.
 * Without an id it calls GETDEFAULTLOCATIONID when both latitude and longitude inputs are filled,
 * and otherwise it only reports the missing id. PARAMETERVALUE searches G_SPARAMDATA or G_SDATA2
 * for a name and returns the text between the end of that name and the next double quote.
 */
using Crestron.Logos.SplusLibrary;

namespace CrestronModule_CRESTRON_WEATHER_DATA_ENGINE_V1_0_3
{
    public partial class CrestronModuleClass_CRESTRON_WEATHER_DATA_ENGINE_V1_0_3 : Crestron.Logos.SplusObjects.SplusObject
    {
        void GETDEFAULTLOCATIONWEATHER ( Crestron.Logos.SplusObjects.SplusExecutionContext __context__ )
        {
            // nStatus holds TCPCONNECT's result, where a negative value means the connect attempt
            // failed.
            short nStatus = 0;
            
            __context__.SourceCodeLine = 1881;
            if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                { 
                __context__.SourceCodeLine = 1883;
                Trace( "\r\n*** GetDefaultLocationWeather ***\r\n") ; 
                } 
            
            __context__.SourceCodeLine = 1886;
            // Only an idle module (status 0) starts a request. With any other status the call does
            // nothing, so a request already in progress is not restarted.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( MODULE_STATUS .Value == 0 ))  ) ) 
                {
                __context__.SourceCodeLine = 1889;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (Functions.Length( G_SDEFAULTLOCATIONID ) > 0) ))  ) ) 
                    {
                    __context__.SourceCodeLine = 1891;
                    // The result is narrowed to short so that the negative error codes compared
                    // below keep their sign.
                    nStatus = (short) (TCPCONNECT( __context__  )) ; 
                    __context__.SourceCodeLine = 1892;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( nStatus < 0 ))  ) ) 
                        {
                        __context__.SourceCodeLine = 1895;
                        if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                            { 
                            __context__.SourceCodeLine = 1896;
                            Trace( "  TCPConnect failed. nStatus:{0:d}\r\n", (object)(nStatus)) ; 
                            } 
                        
                        __context__.SourceCodeLine = 1897;
                        // Codes -1, -2 and -3 each publish an error text and a user notice. Any
                        // other negative value is only traced when DEBUG is set and leaves
                        // ERROR_MESSAGE$ unchanged.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( nStatus == Functions.ToSignedLongInteger( -( 1 ) )))  ) ) 
                            {
                            __context__.SourceCodeLine = 1899;
                            ERROR_MESSAGE__DOLLAR__  .UpdateValue ( "Client variable is not a TCP/IP client variable"  ) ; 
                            __context__.SourceCodeLine = 1900;
                            USERNOTICE( __context__ , "GetDefaultLocationWeather: nStatus -1") ; 
                            }
                        
                        else 
                            {
                            __context__.SourceCodeLine = 1902;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( nStatus == Functions.ToSignedLongInteger( -( 2 ) )))  ) ) 
                                {
                                __context__.SourceCodeLine = 1904;
                                ERROR_MESSAGE__DOLLAR__  .UpdateValue ( "Could not create the connection task"  ) ; 
                                __context__.SourceCodeLine = 1905;
                                USERNOTICE( __context__ , "GetDefaultLocationWeather: nStatus -2") ; 
                                }
                            
                            else 
                                {
                                __context__.SourceCodeLine = 1907;
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( nStatus == Functions.ToSignedLongInteger( -( 3 ) )))  ) ) 
                                    {
                                    __context__.SourceCodeLine = 1909;
                                    ERROR_MESSAGE__DOLLAR__  .UpdateValue ( "Port not in range of 0-65535"  ) ; 
                                    __context__.SourceCodeLine = 1910;
                                    USERNOTICE( __context__ , "GetDefaultLocationWeather: nStatus -3") ; 
                                    }
                                
                                }
                            
                            }
                        
                        }
                    
                    else 
                        {
                        __context__.SourceCodeLine = 1915;
                        // A successful connect sets request mode 1 to mark which request is in
                        // flight, and status 1 marks the module busy. Status 1 also makes further
                        // calls return early through the idle check above.
                        G_IREQUESTMODE = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 1916;
                        MODULE_STATUS  .Value = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 1917;
                        MODULE_STATUS__DOLLAR__  .UpdateValue ( "Connecting ..."  ) ; 
                        __context__.SourceCodeLine = 1918;
                        // Clearing the error text removes any message left by an earlier failure.
                        ERROR_MESSAGE__DOLLAR__  .UpdateValue ( ""  ) ; 
                        } 
                    
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 1923;
                    // When both coordinate inputs are set, GETDEFAULTLOCATIONID is called to fetch
                    // the id again. If either is empty, there is nothing to look the id up from,
                    // so only the error is reported.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt(Functions.TestForTrue ( Functions.BoolToInt( (Functions.Length( DEFAULT_LOCATION_LATITUDE__DOLLAR__ ) > 0) )) && Functions.TestForTrue ( Functions.BoolToInt( (Functions.Length( DEFAULT_LOCATION_LONGITUDE__DOLLAR__ ) > 0) )))  ))  ) 
                        { 
                        __context__.SourceCodeLine = 1925;
                        if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                            { 
                            __context__.SourceCodeLine = 1926;
                            Trace( "  Missing default location id, retrying.\r\n") ; 
                            } 
                        
                        __context__.SourceCodeLine = 1927;
                        ERROR_MESSAGE__DOLLAR__  .UpdateValue ( "Missing default location id, retrying."  ) ; 
                        __context__.SourceCodeLine = 1928;
                        USERNOTICE( __context__ , "GetDefaultLocationWeather: Missing default location id, retrying.") ; 
                        __context__.SourceCodeLine = 1929;
                        GETDEFAULTLOCATIONID (  __context__  ) ; 
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 1933;
                        if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                            { 
                            __context__.SourceCodeLine = 1934;
                            Trace( "  Missing default location id.\r\n") ; 
                            } 
                        
                        __context__.SourceCodeLine = 1935;
                        ERROR_MESSAGE__DOLLAR__  .UpdateValue ( "Missing default location id."  ) ; 
                        __context__.SourceCodeLine = 1936;
                        USERNOTICE( __context__ , "GetDefaultLocationWeather: Missing default location id.") ; 
                        } 
                    
                    }
                
                }
            
            
            }
            
        /// <summary>
        /// Returns the text that follows SNAME up to the next double quote. It searches
        /// G_SPARAMDATA when IINDEX is 1 and G_SDATA2 for any other index. The result is empty when
        /// the name is absent, no closing quote follows, or the value between them is empty.
        /// </summary>
        Crestron.Logos.SplusObjects.CrestronString PARAMETERVALUE ( Crestron.Logos.SplusObjects.SplusExecutionContext __context__, ushort IINDEX , Crestron.Logos.SplusObjects.CrestronString SNAME ) 
            { 
            ushort nLen = 0;
            ushort nStart = 0;
            ushort nEnd = 0;
            
            Crestron.Logos.SplusObjects.CrestronString RETURN;
            RETURN = new Crestron.Logos.SplusObjects.CrestronString( this.InheritedStringEncoding, 255, this );
            
            
            __context__.SourceCodeLine = 1950;
            if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                { 
                __context__.SourceCodeLine = 1952;
                Trace( "\r\n*** ParameterValue ***\r\n") ; 
                __context__.SourceCodeLine = 1953;
                Trace( "  iIndex:{0:d}\r\n", (object)(IINDEX)) ; 
                __context__.SourceCodeLine = 1954;
                Trace( "  sName:{0}\r\n", SNAME ) ; 
                } 
            
            __context__.SourceCodeLine = 1957;
            nStart = (ushort) (0) ; 
            __context__.SourceCodeLine = 1958;
            nEnd = (ushort) (0) ; 
            __context__.SourceCodeLine = 1959;
            // Starting from an empty string makes every not-found path return empty.
            RETURN  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 1961;
            // The value is taken from the character directly after the matched name. Any delimiter
            // before the value, such as an opening quote, therefore has to be part of SNAME.
            nLen = (ushort) (Functions.Length( SNAME )) ; 
            __context__.SourceCodeLine = 1963;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( IINDEX == 1 ))  ) ) 
                {
                __context__.SourceCodeLine = 1966;
                // Find returns a 1-based position, or 0 when the name is absent. Example: data
                // x="abc" with SNAME x=" (nLen 3) gives Find 1, so nStart is 4. The quote search
                // from 4 finds position 7, so nEnd is 7. Mid(data, 4, 3) then yields abc.
                nStart = (ushort) ((Functions.Find( SNAME , G_SPARAMDATA ) + nLen)) ; 
                __context__.SourceCodeLine = 1967;
                nEnd = (ushort) (Functions.Find( "\"" , G_SPARAMDATA , nStart )) ; 
                __context__.SourceCodeLine = 1969;
                // A missing name leaves nStart equal to nLen, so nStart > nLen serves as the found
                // test. An nEnd of 0 means no closing quote follows the name.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt(Functions.TestForTrue ( Functions.BoolToInt( nStart > nLen )) && Functions.TestForTrue ( Functions.BoolToInt( nEnd > 0 )))  ))  ) 
                    {
                    __context__.SourceCodeLine = 1970;
                    // Equal positions mean the closing quote directly follows the name, which is
                    // an empty value. RETURN then stays the empty string set earlier.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (nEnd - nStart) > 0 ))  ) ) 
                        {
                        __context__.SourceCodeLine = 1971;
                        RETURN  .UpdateValue ( Functions.Mid ( G_SPARAMDATA ,  (int) ( nStart ) ,  (int) ( (nEnd - nStart) ) )  ) ; 
                        }
                    
                    }
                
                } 
            
            else 
                {
                __context__.SourceCodeLine = 1975;
                // Same extraction against G_SDATA2, using the same position arithmetic and found
                // tests as the G_SPARAMDATA branch.
                nStart = (ushort) ((Functions.Find( SNAME , G_SDATA2 ) + nLen)) ; 
                __context__.SourceCodeLine = 1976;
                nEnd = (ushort) (Functions.Find( "\"" , G_SDATA2 , nStart )) ; 
                __context__.SourceCodeLine = 1978;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt(Functions.TestForTrue ( Functions.BoolToInt( nStart > nLen )) && Functions.TestForTrue ( Functions.BoolToInt( nEnd > 0 )))  ))  ) 
                    {
                    __context__.SourceCodeLine = 1979;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (nEnd - nStart) > 0 ))  ) ) 
                        {
                        __context__.SourceCodeLine = 1980;
                        RETURN  .UpdateValue ( Functions.Mid ( G_SDATA2 ,  (int) ( nStart ) ,  (int) ( (nEnd - nStart) ) )  ) ; 
                        }
                    
                    }
                
                } 
            
            __context__.SourceCodeLine = 1983;
            // With DEBUG set, the extracted value is traced before returning, whether or not
            // anything was found.
            if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                { 
                __context__.SourceCodeLine = 1984;
                Trace( "  sValue:{0}\r\n", RETURN ) ; 
                } 
            
            __context__.SourceCodeLine = 1986;
            return RETURN; 
            
            }
            
        
    }
}
