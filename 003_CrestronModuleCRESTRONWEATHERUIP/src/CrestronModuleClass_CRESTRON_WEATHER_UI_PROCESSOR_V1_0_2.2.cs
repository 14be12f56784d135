/*
 * Builds XML data-request strings for a weather data source and chooses which request to send from
 * the currently active menu. SENDREQUEST turns a numeric request type into a request ID and a
 * single Request element with type-specific attributes, sets a status text, then writes the XML to
 * DATA_REQUEST_OUT__DOLLAR__. MENUTRIGGERREQUEST tests the menu flags in a fixed priority order
 * and calls SENDREQUEST with a two-letter menu code, a range taken from the shared index fields
 * and a field list. PARAMETERVALUE pulls one quoted value out of the shared G_SPARAMDATA text. All
 * three read class-level state (DEBUG, G_SMYREQUESTID, G_SCURRENTLOCATIONID and the index fields)
 * rather than receiving it as arguments.
 */
namespace CrestronModule_CRESTRON_WEATHER_UI_PROCESSOR_V1_0_2
{
    using System;
    using Crestron.Logos.SplusObjects;
    using Crestron.Logos.SplusLibrary;
    using SplusInterLibrary = Crestron.Logos.SplusObjects;
    public partial class CrestronModuleClass_CRESTRON_WEATHER_UI_PROCESSOR_V1_0_2 : SplusObject
    {

        

        /// <summary>
        /// Only types 1, 2, 3, 4, 5 and 7 are matched; any other value (0, 6, 8 and above) falls
        /// through every branch, so no status text is set and nothing is written to the request
        /// output. Except for type 1, the request ID is SMENUID + a type suffix + G_SMYREQUESTID,
        /// so SMENUID "HM" with type 4 gives "HM_Hourly" followed by the shared ID.
        /// </summary>
        void SENDREQUEST ( SplusExecutionContext __context__, ushort ITYPE , CrestronString SLOCATIONID , CrestronString SMENUID , CrestronString 
            SPARAMETER1 , CrestronString SPARAMETER2 , CrestronString SPARAMLIST ) 
            { 
            CrestronString STEMPREQUESTID;
            // The ID buffer has a capacity of 50 characters, which bounds the menu ID, suffix and
            // G_SMYREQUESTID together.
            STEMPREQUESTID  = new CrestronString( InheritedStringEncoding, 50, this );
            
            
            __context__.SourceCodeLine = 789;
            // When DEBUG is set, every argument is traced before any branch runs, including ones
            // the chosen type ignores.
            if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                {
                __context__.SourceCodeLine = 791;
                Trace( "\r\n*** SendRequest ***\r\n") ; 
                __context__.SourceCodeLine = 792;
                Trace( "  iType:{0:d}\r\n", ITYPE) ; 
                __context__.SourceCodeLine = 793;
                Trace( "  sLocationID:{0}\r\n", SLOCATIONID ) ; 
                __context__.SourceCodeLine = 794;
                Trace( "  sMenuID:{0}\r\n", SMENUID ) ; 
                __context__.SourceCodeLine = 795;
                Trace( "  sParameter1:{0}\r\n", SPARAMETER1 ) ; 
                __context__.SourceCodeLine = 796;
                Trace( "  sParameter2:{0}\r\n", SPARAMETER2 ) ; 
                __context__.SourceCodeLine = 797;
                Trace( "  sParamList:{0}\r\n", SPARAMLIST ) ; 
                } 
            
            __context__.SourceCodeLine = 801;
            // Type 1 ignores the location, menu ID and all parameters; it always uses the fixed
            // prefix "Default" and an empty LocationID.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (ITYPE == 1))  ) ) 
                { 
                __context__.SourceCodeLine = 803;
                // The status text is updated before the request is written, in every handled
                // branch, so the UI shows the pending state for each request sent.
                REQUEST_STATUS__DOLLAR__  .UpdateValue ( "Requesting data ..."  ) ; 
                __context__.SourceCodeLine = 805;
                STEMPREQUESTID  .UpdateValue ( "Default" + G_SMYREQUESTID  ) ; 
                __context__.SourceCodeLine = 807;
                if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                    {
                    __context__.SourceCodeLine = 808;
                    Trace( "  stRequestID:{0}\r\n", STEMPREQUESTID ) ; 
                    }
                
                __context__.SourceCodeLine = 810;
                // Values are placed into the attributes as they are, so callers must pass text
                // without double quotes for the element to stay well formed.
                DATA_REQUEST_OUT__DOLLAR__  .UpdateValue ( "<DataRequest><RequestID>" + STEMPREQUESTID + "</RequestID>" + "<Request LocationID=\"\" Type=\"DefaultLocation\" />" + "</DataRequest>"  ) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 816;
                // Type 2 sends the location and field list only; SPARAMETER1 and SPARAMETER2 are
                // not placed in the XML.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (ITYPE == 2))  ) ) 
                    { 
                    __context__.SourceCodeLine = 818;
                    REQUEST_STATUS__DOLLAR__  .UpdateValue ( "Requesting data ..."  ) ; 
                    __context__.SourceCodeLine = 820;
                    STEMPREQUESTID  .UpdateValue ( SMENUID + "_Location" + G_SMYREQUESTID  ) ; 
                    __context__.SourceCodeLine = 822;
                    if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                        {
                        __context__.SourceCodeLine = 823;
                        Trace( "  sRequestID:{0}\r\n", STEMPREQUESTID ) ; 
                        }
                    
                    __context__.SourceCodeLine = 825;
                    DATA_REQUEST_OUT__DOLLAR__  .UpdateValue ( "<DataRequest><RequestID>" + STEMPREQUESTID + "</RequestID>" + "<Request LocationID=\"" + SLOCATIONID + "\"" + " Type=\"Location\"" + " ParamList=\"" + SPARAMLIST + "\" />" + "</DataRequest>"  ) ; 
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 833;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (ITYPE == 3))  ) ) 
                        { 
                        __context__.SourceCodeLine = 835;
                        REQUEST_STATUS__DOLLAR__  .UpdateValue ( "Requesting data ..."  ) ; 
                        __context__.SourceCodeLine = 837;
                        // Both branches build the same ID, so SMENUID "Def" gives "Def_Current"
                        // followed by G_SMYREQUESTID, just as any other menu ID would.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (SMENUID == "Def"))  ) ) 
                            { 
                            __context__.SourceCodeLine = 839;
                            STEMPREQUESTID  .UpdateValue ( SMENUID + "_Current" + G_SMYREQUESTID  ) ; 
                            } 
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 843;
                            STEMPREQUESTID  .UpdateValue ( SMENUID + "_Current" + G_SMYREQUESTID  ) ; 
                            } 
                        
                        __context__.SourceCodeLine = 846;
                        if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                            {
                            __context__.SourceCodeLine = 847;
                            Trace( "  sRequestID:{0}\r\n", STEMPREQUESTID ) ; 
                            }
                        
                        __context__.SourceCodeLine = 850;
                        // Like type 2, the current-conditions request carries only LocationID and
                        // ParamList, with no range attributes.
                        DATA_REQUEST_OUT__DOLLAR__  .UpdateValue ( "<DataRequest><RequestID>" + STEMPREQUESTID + "</RequestID>" + "<Request LocationID=\"" + SLOCATIONID + "\"" + " Type=\"Current\"" + " ParamList=\"" + SPARAMLIST + "\"" + " />" + "</DataRequest>"  ) ; 
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 860;
                        // For type 4 the two parameters become StartHour and EndHour, so "1" and
                        // "1" asks for a single hour.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (ITYPE == 4))  ) ) 
                            { 
                            __context__.SourceCodeLine = 862;
                            REQUEST_STATUS__DOLLAR__  .UpdateValue ( "Requesting data ..."  ) ; 
                            __context__.SourceCodeLine = 864;
                            STEMPREQUESTID  .UpdateValue ( SMENUID + "_Hourly" + G_SMYREQUESTID  ) ; 
                            __context__.SourceCodeLine = 866;
                            if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                                {
                                __context__.SourceCodeLine = 867;
                                Trace( "  sRequestID:{0}\r\n", STEMPREQUESTID ) ; 
                                }
                            
                            __context__.SourceCodeLine = 869;
                            DATA_REQUEST_OUT__DOLLAR__  .UpdateValue ( "<DataRequest><RequestID>" + STEMPREQUESTID + "</RequestID>" + "<Request LocationID=\"" + SLOCATIONID + "\"" + " Type=\"Hourly\"" + " StartHour=\"" + SPARAMETER1 + "\"" + " EndHour=\"" + SPARAMETER2 + "\"" + " ParamList=\"" + SPARAMLIST + "\"" + " />" + "</DataRequest>"  ) ; 
                            } 
                        
                        else 
                            {
                            __context__.SourceCodeLine = 879;
                            // For type 5 the two parameters become StartDay and EndDay;
                            // MENUTRIGGERREQUEST passes "2" and "2" for the tomorrow menus.
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (ITYPE == 5))  ) ) 
                                { 
                                __context__.SourceCodeLine = 881;
                                REQUEST_STATUS__DOLLAR__  .UpdateValue ( "Requesting data ..."  ) ; 
                                __context__.SourceCodeLine = 883;
                                STEMPREQUESTID  .UpdateValue ( SMENUID + "_Daily" + G_SMYREQUESTID  ) ; 
                                __context__.SourceCodeLine = 885;
                                if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                                    {
                                    __context__.SourceCodeLine = 886;
                                    Trace( "  sRequestID:{0}\r\n", STEMPREQUESTID ) ; 
                                    }
                                
                                __context__.SourceCodeLine = 889;
                                DATA_REQUEST_OUT__DOLLAR__  .UpdateValue ( "<DataRequest><RequestID>" + STEMPREQUESTID + "</RequestID>" + "<Request LocationID=\"" + SLOCATIONID + "\"" + " Type=\"Daily\"" + " StartDay=\"" + SPARAMETER1 + "\"" + " EndDay=\"" + SPARAMETER2 + "\"" + " ParamList=\"" + SPARAMLIST + "\"" + " />" + "</DataRequest>"  ) ; 
                                } 
                            
                            else 
                                {
                                __context__.SourceCodeLine = 899;
                                // Type 7 maps the two parameters to Reg1 and Reg2; none of the
                                // calls in MENUTRIGGERREQUEST use this type.
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (ITYPE == 7))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 901;
                                    REQUEST_STATUS__DOLLAR__  .UpdateValue ( "Requesting data ..."  ) ; 
                                    __context__.SourceCodeLine = 903;
                                    STEMPREQUESTID  .UpdateValue ( SMENUID + "_Image" + G_SMYREQUESTID  ) ; 
                                    __context__.SourceCodeLine = 905;
                                    if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                                        {
                                        __context__.SourceCodeLine = 906;
                                        Trace( "  sRequestID:{0}\r\n", STEMPREQUESTID ) ; 
                                        }
                                    
                                    __context__.SourceCodeLine = 909;
                                    DATA_REQUEST_OUT__DOLLAR__  .UpdateValue ( "<DataRequest><RequestID>" + STEMPREQUESTID + "</RequestID>" + "<Request LocationID=\"" + SLOCATIONID + "\"" + " Type=\"Image\"" + " Reg1=\"" + SPARAMETER1 + "\"" + " Reg2=\"" + SPARAMETER2 + "\"" + " ParamList=\"" + SPARAMLIST + "\"" + " />" + "</DataRequest>"  ) ; 
                                    } 
                                
            
                                }
                            
            
                            }
                        
            
                        }
                    
            
                    }
                
            
                }
            
            
            }
            
        /// <summary>
        /// Returns the text between the end of SNAME and the next double quote in G_SPARAMDATA, or
        /// an empty string when the name is not found or no closing quote follows. SNAME must
        /// therefore end at the opening quote: with G_SPARAMDATA `Temp="72" Wind="5"` and SNAME
        /// `Temp="` (6 characters), Find returns 1, the start is 7, the next quote is at 9, and
        /// Mid(7, 2) yields "72".
        /// </summary>
        CrestronString PARAMETERVALUE ( SplusExecutionContext __context__, CrestronString SNAME ) 
            { 
            ushort ICHARCOUNT = 0;
            
            ushort ISTARTPOS = 0;
            
            ushort IENDPOS = 0;
            
            CrestronString STEMP;
            // The result holds up to 255 characters, and it stays empty unless both position
            // checks pass.
            STEMP  = new CrestronString( InheritedStringEncoding, 255, this );
            
            
            __context__.SourceCodeLine = 930;
            if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                {
                __context__.SourceCodeLine = 932;
                Trace( "\r\n*** ParameterValue ***\r\n") ; 
                __context__.SourceCodeLine = 933;
                Trace( "  sName:{0}\r\n", SNAME ) ; 
                }
            
            __context__.SourceCodeLine = 936;
            // Positions are reset on each call because they are recomputed from the whole buffer
            // every time.
            ISTARTPOS = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 937;
            IENDPOS = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 938;
            STEMP  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 940;
            ICHARCOUNT = (ushort) ( Functions.Length( SNAME )) ; 
            __context__.SourceCodeLine = 942;
            // Find is 1-based and returns 0 on no match, so a missing name leaves ISTARTPOS equal
            // to ICHARCOUNT; the check below relies on that to tell "not found" apart from a real
            // match.
            ISTARTPOS = (ushort) ( (Functions.Find( SNAME , G_SPARAMDATA ) + ICHARCOUNT) ) ; 
            __context__.SourceCodeLine = 943;
            // The quote search starts at ISTARTPOS, so quotes inside or before the name are
            // skipped and only the closing quote of this value is found.
            IENDPOS = (ushort) ( Functions.Find( "\"" , G_SPARAMDATA , ISTARTPOS ) ) ; 
            __context__.SourceCodeLine = 945;
            // ISTARTPOS > ICHARCOUNT means the name was found, and IENDPOS > 0 means a closing
            // quote follows it; both must hold before any text is copied.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue(  ( Functions.BoolToInt ( ISTARTPOS > ICHARCOUNT ) )  ) && Functions.TestForTrue(  ( Functions.BoolToInt ( IENDPOS > 0 ) )  )) )  ) ) 
                { 
                __context__.SourceCodeLine = 946;
                // The subtraction is done in int, and a value with nothing between its quotes, as
                // in `Temp=""`, makes IENDPOS equal ISTARTPOS, so the result stays empty.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (IENDPOS - ISTARTPOS) > 0 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 947;
                    STEMP  .UpdateValue ( Functions.Mid( G_SPARAMDATA ,  (int) ( ISTARTPOS ) ,  (int) ( (IENDPOS - ISTARTPOS) ) )  ) ; 
                    } 
                
                }
            
            __context__.SourceCodeLine = 949;
            if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                {
                __context__.SourceCodeLine = 950;
                Trace( "  sValue:{0}\r\n", STEMP ) ; 
                }
            
            __context__.SourceCodeLine = 952;
            // Callers get an empty string for a missing name, a missing closing quote and an empty
            // value alike, and cannot tell these cases apart.
            return  ( STEMP ) ; 
            
            }
            
        /// <summary>
        /// The menu flags are tested in a fixed order (hourly main, tomorrow main, tomorrow
        /// details, weekend main, daily main), and only the first one set is acted on. If none is
        /// set, no request is sent. BNEEDDETAILS chooses between a list request over
        /// G_IFIELDSSTARTINDEX..G_IFIELDSENDINDEX and a details request for the single item
        /// G_ISELECTEDINDEX.
        /// </summary>
        void MENUTRIGGERREQUEST ( SplusExecutionContext __context__, ushort BFROMMENUPRESS , ushort BNEEDDETAILS ) 
            { 
            __context__.SourceCodeLine = 958;
            if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                { 
                __context__.SourceCodeLine = 960;
                Trace( "\r\n*** MenuTriggerRequest ***\r\n") ; 
                __context__.SourceCodeLine = 961;
                Trace( "  bFromMenuPress:{0:d}\r\n", BFROMMENUPRESS) ; 
                __context__.SourceCodeLine = 962;
                Trace( "  bNeedDetails:{0:d}\r\n", BNEEDDETAILS) ; 
                } 
            
            __context__.SourceCodeLine = 965;
            // Hourly uses request type 4, with "HM" for the list and "HD" for details.
            if ( Functions.TestForTrue  ( ( MENU_HOURLY_MAIN  .Value)  ) ) 
                { 
                __context__.SourceCodeLine = 967;
                if ( Functions.TestForTrue  ( ( Functions.Not( BNEEDDETAILS ))  ) ) 
                    {
                    __context__.SourceCodeLine = 968;
                    // ItoA writes the start and end indexes as decimal text, so indexes 1 and 6
                    // become StartHour="1" EndHour="6".
                    SENDREQUEST (  __context__ , (ushort)( 4 ), G_SCURRENTLOCATIONID, "HM" , Functions.ItoA( (int)( G_IFIELDSSTARTINDEX ) ) , Functions.ItoA( (int)( G_IFIELDSENDINDEX ) ) , "2,3,4,7,19") ; 
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 970;
                    // Passing G_ISELECTEDINDEX as both start and end narrows the request to one
                    // hour, so an index of 3 sends StartHour="3" EndHour="3".
                    SENDREQUEST (  __context__ , (ushort)( 4 ), G_SCURRENTLOCATIONID, "HD" , Functions.ItoA( (int)( G_ISELECTEDINDEX ) ) , Functions.ItoA( (int)( G_ISELECTEDINDEX ) ) , "3,4,6,9,10,12,13,14,17,18") ; 
                    }
                
                } 
            
            else 
                {
                __context__.SourceCodeLine = 972;
                // Tomorrow is always requested as day "2" to day "2", whatever the index fields
                // hold.
                if ( Functions.TestForTrue  ( ( MENU_TOMORROW_MAIN  .Value)  ) ) 
                    { 
                    __context__.SourceCodeLine = 974;
                    if ( Functions.TestForTrue  ( ( Functions.Not( BNEEDDETAILS ))  ) ) 
                        {
                        __context__.SourceCodeLine = 975;
                        SENDREQUEST (  __context__ , (ushort)( 5 ), G_SCURRENTLOCATIONID, "TM" , "2" , "2" , "1,2,3,5,6,7,8,9") ; 
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 977;
                        // Details use the code "TD" and a different field list from the main view,
                        // but the same fixed day.
                        SENDREQUEST (  __context__ , (ushort)( 5 ), G_SCURRENTLOCATIONID, "TD" , "2" , "2" , "11,12,14,15,16") ; 
                        }
                    
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 979;
                    // This menu always sends the details request without checking BNEEDDETAILS, so
                    // it gives the same XML as tomorrow main with BNEEDDETAILS set.
                    if ( Functions.TestForTrue  ( ( MENU_TOMORROW_DETAILS  .Value)  ) ) 
                        { 
                        __context__.SourceCodeLine = 981;
                        SENDREQUEST (  __context__ , (ushort)( 5 ), G_SCURRENTLOCATIONID, "TD" , "2" , "2" , "11,12,14,15,16") ; 
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 983;
                        // The weekend menu uses the daily request type 5, with the list range
                        // taken from the index fields.
                        if ( Functions.TestForTrue  ( ( MENU_WEEKEND_MAIN  .Value)  ) ) 
                            { 
                            __context__.SourceCodeLine = 985;
                            if ( Functions.TestForTrue  ( ( Functions.Not( BNEEDDETAILS ))  ) ) 
                                {
                                __context__.SourceCodeLine = 986;
                                SENDREQUEST (  __context__ , (ushort)( 5 ), G_SCURRENTLOCATIONID, "WM" , Functions.ItoA( (int)( G_IFIELDSSTARTINDEX ) ) , Functions.ItoA( (int)( G_IFIELDSENDINDEX ) ) , "1,2,3,7,9") ; 
                                } 
                            
                            else 
                                {
                                __context__.SourceCodeLine = 988;
                                // As in the hourly details branch, the selected index is sent as
                                // both start and end, so a single day is requested.
                                SENDREQUEST (  __context__ , (ushort)( 5 ), G_SCURRENTLOCATIONID, "WD" , Functions.ItoA( (int)( G_ISELECTEDINDEX ) ) , Functions.ItoA( (int)( G_ISELECTEDINDEX ) ) , "2,3,5,6,7,8,9,11,12,14,15,16") ; 
                                }
                            
                            } 
                        
                        else 
                            {
                            __context__.SourceCodeLine = 990;
                            // Daily main is the last flag tested, so it is reached only when every
                            // earlier menu flag is clear.
                            if ( Functions.TestForTrue  ( ( MENU_DAILY_MAIN  .Value)  ) ) 
                                { 
                                __context__.SourceCodeLine = 992;
                                if ( Functions.TestForTrue  ( ( Functions.Not( BNEEDDETAILS ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 994;
                                    // Daily main sends two requests one after the other: a type 4
                                    // hourly request for hour 1 with field list "19", then the
                                    // type 5 daily range. Both use the code "DM", and the
                                    // "_Hourly" and "_Daily" suffixes keep their request IDs
                                    // distinct.
                                    SENDREQUEST (  __context__ , (ushort)( 4 ), G_SCURRENTLOCATIONID, "DM" , Functions.ItoA( 1 ) , Functions.ItoA( 1 ) , "19") ; 
                                    __context__.SourceCodeLine = 995;
                                    // This second call writes DATA_REQUEST_OUT__DOLLAR__ again
                                    // immediately after the first, so the two requests go out in
                                    // this order.
                                    SENDREQUEST (  __context__ , (ushort)( 5 ), G_SCURRENTLOCATIONID, "DM" , Functions.ItoA( (int)( G_IFIELDSSTARTINDEX ) ) , Functions.ItoA( (int)( G_IFIELDSENDINDEX ) ) , "1,2,3,7,9") ; 
                                    } 
                                
                                else 
                                    { 
                                    __context__.SourceCodeLine = 998;
                                    // Daily details share the field list and the single-index
                                    // range with weekend details but use the code "DD", so their
                                    // request IDs differ.
                                    SENDREQUEST (  __context__ , (ushort)( 5 ), G_SCURRENTLOCATIONID, "DD" , Functions.ItoA( (int)( G_ISELECTEDINDEX ) ) , Functions.ItoA( (int)( G_ISELECTEDINDEX ) ) , "2,3,5,6,7,8,9,11,12,14,15,16") ; 
                                    }
                                
                                }
                            
                            }
                        
                        }
                    
                    }
                
                }
            
            }
            
        
    }
}
