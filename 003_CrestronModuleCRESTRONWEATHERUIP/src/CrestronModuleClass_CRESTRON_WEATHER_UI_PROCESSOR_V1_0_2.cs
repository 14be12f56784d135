/*
 * Helper routines for a weather display module. They convert wind speed from miles to kilometres
 * per hour, parse and compare slash-separated dates, map weekday names to numbers 0 to 6 with
 * Sunday as 0, build image request URLs, and fill the indexed forecast field outputs.
 * SETFIELDLABELS does most of the work: it calls FORMATDATE and reads weekday names from
 * G_SDAYOFWEEK, while CLEARFIELDS resets the same outputs and the G_SFIELDLABEL1 and
 * G_SFIELDLABEL2 caches. Date parsing depends on Remove taking the text it returns out of the
 * string it reads, so calls on one string must run in month, day, year order. When DEBUG is high,
 * each routine traces its inputs and key intermediate values.
 */
using System;
using System.Collections.Generic;
using Crestron.SimplSharp;
using Crestron.SimplSharpPro.DeviceSupport;
using Crestron.SimplSharpPro.EthernetCommunication;
using Crestron.SimplSharpPro;
using Crestron.SimplSharpPro.CrestronThread;
using Crestron.SimplSharpPro.Diagnostics;
using Crestron.SimplSharpPro.CrestronSockets;
using System.Net.Sockets;

using Crestron.Logos.SplusObjects;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusLibrary.SIMPLSharpReplacement;
using Crestron.Logos.SplusLibrary.SimplSharpCustom;

namespace CrestronModule_CRESTRON_WEATHER_UI_PROCESSOR_V1_0_2
{
    public partial class CrestronModuleClass_CRESTRON_WEATHER_UI_PROCESSOR_V1_0_2 : SplusObject
    {
        #region FUNCTION_DEFINITIONS
        
        /// <summary>
        /// Converts a whole-number miles-per-hour string into a kilometres-per-hour string, rounded
        /// to the nearest whole number using only integer math. The speed is multiplied by 1609
        /// (metres in a mile), split into whole kilometres and leftover metres, and rounded up when
        /// the leftover is 500 or more. For example, "19" gives 30571, which is 30 km with 571 m
        /// over, so the result is "31". "10" gives 16090, which is 16 with 90 over, so the result
        /// is "16".
        /// </summary>
        Crestron.Logos.SplusObjects.CrestronString MITOKM( Crestron.Logos.SplusObjects.SplusExecutionContext __context__, Crestron.Logos.SplusObjects.CrestronString SDATA ) 
            { 
            ushort IMPH = 0;
            
            uint IMODMATH = 0;
            
            uint LONG2 = 0;
            uint LONG3 = 0;
            
            
            Crestron.Logos.SplusObjects.CrestronString SRETURN;
            // The result string holds 3 characters, which is enough for any whole speed up to 999.
            SRETURN  = new Crestron.Logos.SplusObjects.CrestronString( InheritedStringEncoding, 3, this );
            
            
            __context__.SourceCodeLine = 377;
            if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                { 
                __context__.SourceCodeLine = 379;
                Trace( "\r\n*** MPHToKPH ***\r\n" ) ; 
                __context__.SourceCodeLine = 380;
                Trace( "  sData:{0}\r\n" , SDATA ) ; 
                } 
            
            __context__.SourceCodeLine = 383;
            SRETURN  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 385;
            // Atoi yields a whole number, so any fractional part of the input is dropped before
            // conversion. IMPH is 16-bit, but the product on the next line is computed as int, so
            // even 65535 times 1609 (105445815) fits before the cast to uint.
            IMPH = (ushort) ( Functions.Atoi( SDATA ) ) ; 
            __context__.SourceCodeLine = 387;
            // LONG2 is the speed in metres per hour. Dividing by 1000 gives whole kilometres, and
            // the modulus keeps the remaining metres for rounding.
            LONG2 = (uint) ( IMPH * 1609 ) ; 
            __context__.SourceCodeLine = 388;
            LONG3 = (uint) ( LONG2 / 1000 ) ; 
            __context__.SourceCodeLine = 389;
            IMODMATH = (uint) ( Mod( LONG2 , 1000 ) ) ; 
            __context__.SourceCodeLine = 391;
            if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                { 
                __context__.SourceCodeLine = 393;
                Trace( "  iMPH:{0:d}\r\n" , (ushort)( IMPH ) ) ; 
                __context__.SourceCodeLine = 394;
                Trace( "  iKPHLong:{0:d}\r\n" , (uint)( LONG2 ) ) ; 
                __context__.SourceCodeLine = 395;
                Trace( "  iKPHWhole:{0:d}\r\n" , (uint)( LONG3 ) ) ; 
                __context__.SourceCodeLine = 396;
                Trace( "  iKPHMOD:{0:d}\r\n" , (uint)( IMODMATH ) ) ; 
                } 
            
            __context__.SourceCodeLine = 400;
            // Rounds half up. For example, 25 mph gives 40225, and its remainder of 225 stays
            // below 500, so the result stays at 40.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (IMODMATH >= 500)  ) ) ) 
                {
                __context__.SourceCodeLine = 401;
                LONG3 = (uint) ( LONG3 + 1 ) ; 
                }
            
            __context__.SourceCodeLine = 403;
            SRETURN  .UpdateValue ( Functions.ItoA( (int)( LONG3 ) )  ) ; 
            __context__.SourceCodeLine = 405;
            if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                { 
                __context__.SourceCodeLine = 406;
                Trace( "  sKPH:{0}\r\n" , SRETURN ) ; 
                } 
            
            __context__.SourceCodeLine = 408;
            return ( SRETURN ) ; 
            
            }
            
        /// <summary>
        /// Blanks every field from ISTARTINDEX through IENDINDEX inclusive. For each one it clears
        /// the enable and icon-mode outputs, empties all seven text outputs, and empties both
        /// cached label arrays. Code that later reads G_SFIELDLABEL1 or G_SFIELDLABEL2 for these
        /// indexes therefore sees empty strings. If the start is greater than the end, no fields
        /// are cleared.
        /// </summary>
        void CLEARFIELDS( Crestron.Logos.SplusObjects.SplusExecutionContext __context__, ushort ISTARTINDEX , ushort IENDINDEX ) 
            { 
            ushort ICOUNTER = 0;
            
            
            __context__.SourceCodeLine = 415;
            if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                { 
                __context__.SourceCodeLine = 417;
                Trace( "\r\n*** ClearFields ***\r\n" ) ; 
                __context__.SourceCodeLine = 418;
                Trace( "  iStartIndex:{0:d}\r\n" , (ushort)( ISTARTINDEX ) ) ; 
                __context__.SourceCodeLine = 419;
                Trace( "  iEndIndex:{0:d}\r\n" , (ushort)( IENDINDEX ) ) ; 
                } 
            
            __context__.SourceCodeLine = 422;
            ushort __FN_FORSTART_VAL__1 = (ushort) ( ISTARTINDEX ) ;
            ushort __FN_FOREND_VAL__1 = (ushort)IENDINDEX;
            int __FN_FORSTEP_VAL__1 = (int)1;
            // The step is always +1, so only the first branch of the condition is used. Besides
            // the end bound, the ICOUNTER >= start test ends the loop if the 16-bit counter wraps
            // to 0 after 65535, provided the start is above 0.
            for ( ICOUNTER  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (ICOUNTER  >= __FN_FORSTART_VAL__1) && (ICOUNTER  <= __FN_FOREND_VAL__1) ) : ( (ICOUNTER  <= __FN_FORSTART_VAL__1) && (ICOUNTER  >= __FN_FOREND_VAL__1) ) ; ICOUNTER  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 424;
                FIELD_ENABLE [ ICOUNTER]. Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 425;
                FIELD_ICONMODE [ ICOUNTER]. Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 426;
                ( FIELD_LABEL_1__DOLLAR__ [ ICOUNTER] ) . UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 427;
                ( FIELD_LABEL_2__DOLLAR__ [ ICOUNTER] ) . UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 428;
                ( FIELD_TEMPERATURE__DOLLAR__ [ ICOUNTER] ) . UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 429;
                ( FIELD_TEMPERATUREH__DOLLAR__ [ ICOUNTER] ) . UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 430;
                ( FIELD_TEMPERATUREL__DOLLAR__ [ ICOUNTER] ) . UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 431;
                ( FIELD_PRECIP_LABEL__DOLLAR__ [ ICOUNTER] ) . UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 432;
                ( FIELD_PRECIP__DOLLAR__ [ ICOUNTER] ) . UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 434;
                // The label caches are cleared together with the outputs so the two stay in step
                // for the cleared indexes.
                G_SFIELDLABEL1 [ ICOUNTER] . UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 435;
                G_SFIELDLABEL2 [ ICOUNTER] . UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 422;
                } 
            
            
            }
            
        /// <summary>
        /// Returns 1 when two month/day/year strings have the same month, day and year, and 0
        /// otherwise. Each part is compared as a number, not as text, so a month written "3" and
        /// one written "03" count as equal. Each date is split with two Remove calls on "/", and
        /// Atoi reads whatever is left as the year.
        /// </summary>
        ushort DATETHESAME( Crestron.Logos.SplusObjects.SplusExecutionContext __context__, Crestron.Logos.SplusObjects.CrestronString SDATE1 , Crestron.Logos.SplusObjects.CrestronString SDATE2 ) 
            { 
            Crestron.Logos.SplusObjects.CrestronString SDATE1MONTH;
            // Each working copy holds 10 characters, enough for a zero-padded MM/DD/YYYY date.
            SDATE1MONTH  = new Crestron.Logos.SplusObjects.CrestronString( InheritedStringEncoding, 10, this );
            
            Crestron.Logos.SplusObjects.CrestronString SDATE2MONTH;
            SDATE2MONTH  = new Crestron.Logos.SplusObjects.CrestronString( InheritedStringEncoding, 10, this );
            
            ushort IRETURN = 0;
            
            ushort IDATE1MONTH = 0;
            ushort IDATE1DAY = 0;
            ushort IDATE1YEAR = 0;
            ushort IDATE2MONTH = 0;
            ushort IDATE2DAY = 0;
            ushort IDATE2YEAR = 0;
            
            
            __context__.SourceCodeLine = 454;
            if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                { 
                __context__.SourceCodeLine = 456;
                Trace( "\r\n*** DateTheSame ***\r\n" ) ; 
                __context__.SourceCodeLine = 457;
                Trace( "  sDate1:{0}\r\n" , SDATE1 ) ; 
                __context__.SourceCodeLine = 458;
                Trace( "  sDate2:{0}\r\n" , SDATE2 ) ; 
                } 
            
            __context__.SourceCodeLine = 461;
            IRETURN = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 463;
            // The parsing below works on these copies because each Remove takes its text out of
            // the string it reads. Parsing SDATE1 and SDATE2 directly would strip the caller's
            // strings.
            SDATE1MONTH  .UpdateValue ( SDATE1  ) ; 
            __context__.SourceCodeLine = 464;
            SDATE2MONTH  .UpdateValue ( SDATE2  ) ; 
            __context__.SourceCodeLine = 466;
            // The order of these three calls matters. The first Remove returns the month with its
            // slash, and Atoi stops at the slash. The second returns the day the same way. After
            // that only the year is left in the copy, so the third line needs no Remove.
            IDATE1MONTH = (ushort) ( Functions.Atoi( Functions.Remove( "/", SDATE1MONTH ) ) ) ; 
            __context__.SourceCodeLine = 467;
            IDATE1DAY = (ushort) ( Functions.Atoi( Functions.Remove( "/", SDATE1MONTH ) ) ) ; 
            __context__.SourceCodeLine = 468;
            IDATE1YEAR = (ushort) ( Functions.Atoi( SDATE1MONTH ) ) ; 
            __context__.SourceCodeLine = 470;
            IDATE2MONTH = (ushort) ( Functions.Atoi( Functions.Remove( "/", SDATE2MONTH ) ) ) ; 
            __context__.SourceCodeLine = 471;
            IDATE2DAY = (ushort) ( Functions.Atoi( Functions.Remove( "/", SDATE2MONTH ) ) ) ; 
            __context__.SourceCodeLine = 472;
            IDATE2YEAR = (ushort) ( Functions.Atoi( SDATE2MONTH ) ) ; 
            __context__.SourceCodeLine = 474;
            // The result is 1 only when all three parts match. A difference in month, day or year
            // leaves the 0 set at the start.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue  ( ( Functions.BoolToInt ( IDATE1MONTH == IDATE2MONTH ) ) ) && Functions.TestForTrue  ( ( Functions.BoolToInt ( IDATE1DAY == IDATE2DAY ) ) )) ) ) && Functions.TestForTrue  ( ( Functions.BoolToInt ( IDATE1YEAR == IDATE2YEAR ) ) ) )  )  ) ) 
                {
                __context__.SourceCodeLine = 475;
                IRETURN = (ushort) ( 1 ) ; 
                }
            
            __context__.SourceCodeLine = 477;
            return (ushort)( IRETURN) ; 
            
            }
            
        /// <summary>
        /// Counts the days from ICURRENTDAY to day 6, using the numbering DAYOFWEEK produces (0 is
        /// Sunday, 6 is Saturday). For example, Wednesday (3) gives 3, Friday (5) gives 1 and
        /// Saturday (6) gives 0. Sunday takes the explicit branch and gets 6, the same value that 6
        /// minus 0 would give.
        /// </summary>
        ushort DAYSUNTILWEEKEND( Crestron.Logos.SplusObjects.SplusExecutionContext __context__, ushort ICURRENTDAY ) 
            { 
            ushort IRETURN = 0;
            
            
            __context__.SourceCodeLine = 484;
            if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                { 
                __context__.SourceCodeLine = 486;
                Trace( "\r\n*** DaysUntilWeekend ***\r\n" ) ; 
                __context__.SourceCodeLine = 487;
                Trace( "  iCurrentDay:{0:d}\r\n" , (ushort)( ICURRENTDAY ) ) ; 
                } 
            
            __context__.SourceCodeLine = 490;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (ICURRENTDAY == 0)  ) ) ) 
                {
                __context__.SourceCodeLine = 494;
                IRETURN = (ushort) ( 6 ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 497;
                IRETURN = (ushort) ( 6 - ICURRENTDAY ) ; 
                }
            
            __context__.SourceCodeLine = 499;
            return (ushort)( IRETURN) ; 
            
            }
            
        /// <summary>
        /// Builds an image request URL selected by ITYPE. Types 1 to 4 share one weather-image URL
        /// pattern and differ only in the product path placed in STEMPTYPE; SDATA becomes the
        /// sector name. Type 5 builds a static map request instead, with SDATA filling the size
        /// parameter. Any other ITYPE returns the empty string the result started with. The URL is
        /// limited to 255 characters.
        /// </summary>
        Crestron.Logos.SplusObjects.CrestronString IMAGEURL( Crestron.Logos.SplusObjects.SplusExecutionContext __context__, ushort ITYPE , Crestron.Logos.SplusObjects.CrestronString SDATA ) 
            { 
            Crestron.Logos.SplusObjects.CrestronString STEMPTYPE;
            STEMPTYPE  = new Crestron.Logos.SplusObjects.CrestronString( InheritedStringEncoding, 25, this );
            
            Crestron.Logos.SplusObjects.CrestronString SRETURN;
            SRETURN  = new Crestron.Logos.SplusObjects.CrestronString( InheritedStringEncoding, 255, this );
            
            
            __context__.SourceCodeLine = 507;
            if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                { 
                __context__.SourceCodeLine = 509;
                Trace( "\r\n*** CreateImageURL ***\r\n" ) ; 
                __context__.SourceCodeLine = 510;
                Trace( "  iType:{0:d}\r\n" , (ushort)( ITYPE ) ) ; 
                __context__.SourceCodeLine = 511;
                Trace( "  sData:{0}\r\n" , SDATA ) ; 
                } 
            
            __context__.SourceCodeLine = 514;
            switch ((int)ITYPE)
            
                { 
                case (int)1 : 
                
                    { 
                    __context__.SourceCodeLine = 518;
                    // STEMPTYPE holds the product path inserted between "/Image/" and
                    // "/SectorName/". Its 25-character capacity fits the longest path used here.
                    STEMPTYPE  .UpdateValue ( "Satellite/Infrared1b"  ) ; 
                    __context__.SourceCodeLine = 520;
                    SRETURN  .UpdateValue ( "http://services.intellicast.com/200904-01/YOUR_APP_ID/Image/" + STEMPTYPE + "/SectorName/" + SDATA + "?image=.bmp" ) ; 
                    
                    }
                    
                    break; 
                case (int)2 : 
                
                    { 
                    __context__.SourceCodeLine = 534;
                    STEMPTYPE  .UpdateValue ( "Radar/Radar2009.13L"  ) ; 
                    __context__.SourceCodeLine = 536;
                    SRETURN  .UpdateValue ( "http://services.intellicast.com/200904-01/YOUR_APP_ID/Image/" + STEMPTYPE + "/SectorName/" + SDATA + "?image=.bmp" ) ; 
                    
                    }
                    
                    break; 
                case (int)3 : 
                
                    { 
                    __context__.SourceCodeLine = 550;
                    STEMPTYPE  .UpdateValue ( "Severe/Watches%20Warnings"  ) ; 
                    __context__.SourceCodeLine = 552;
                    SRETURN  .UpdateValue ( "http://services.intellicast.com/200904-01/YOUR_APP_ID/Image/" + STEMPTYPE + "/SectorName/" + SDATA + "?image=.bmp" ) ; 
                    
                    }
                    
                    break; 
                case (int)4 : 
                
                    { 
                    __context__.SourceCodeLine = 566;
                    STEMPTYPE  .UpdateValue ( "Weather/Current1"  ) ; 
                    __context__.SourceCodeLine = 568;
                    SRETURN  .UpdateValue ( "http://services.intellicast.com/200904-01/YOUR_APP_ID/Image/" + STEMPTYPE + "/SectorName/" + SDATA + "?image=.bmp" ) ; 
                    
                    }
                    
                    break; 
                case (int)5 : 
                
                    { 
                    __context__.SourceCodeLine = 582;
                    // The current latitude and longitude class fields are used twice, once as the
                    // map centre and once as the marker, so the pin sits at the centre of the
                    // image. The zoom level is fixed at 12.
                    SRETURN  .UpdateValue ( "http://maps.google.com/maps/api/staticmap?center=" + G_SCURRENTLATITUDE + "," + G_SCURRENTLONGITUDE + "&zoom=12" + "&markers=" + G_SCURRENTLATITUDE + "," + G_SCURRENTLONGITUDE + "&size=" + SDATA + "&sensor=false" + "&format=.BMP" ) ; 
                    
                    }
                    
                    break; 
                
                } 
            
            __context__.SourceCodeLine = 594;
            return ( SRETURN ) ; 
            
            }
            
        /// <summary>
        /// Maps text containing a three-letter English weekday abbreviation to a number from 0
        /// (Sun) to 6 (Sat). Find searches for substrings, so full names such as "Tuesday" also
        /// match. The tests run in Sunday-to-Saturday order and the first match wins, so text
        /// containing two abbreviations gets the earlier one in that order. Text with no match
        /// returns 0, the same value as Sunday.
        /// </summary>
        ushort DAYOFWEEK( Crestron.Logos.SplusObjects.SplusExecutionContext __context__, Crestron.Logos.SplusObjects.CrestronString SDATA ) 
            { 
            ushort IRETURN = 0;
            
            
            __context__.SourceCodeLine = 601;
            if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                { 
                __context__.SourceCodeLine = 603;
                Trace( "\r\n*** DayOfWeek ***\r\n" ) ; 
                __context__.SourceCodeLine = 604;
                Trace( "  sData:{0}\r\n" , SDATA ) ; 
                } 
            
            __context__.SourceCodeLine = 607;
            if ( Functions.TestForTrue  ( ( Functions.Find( "Sun" , SDATA ))  ) ) 
                {
                __context__.SourceCodeLine = 608;
                IRETURN = (ushort) ( 0 ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 609;
                if ( Functions.TestForTrue  ( ( Functions.Find( "Mon" , SDATA ))  ) ) 
                    {
                    __context__.SourceCodeLine = 610;
                    IRETURN = (ushort) ( 1 ) ; 
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 611;
                    if ( Functions.TestForTrue  ( ( Functions.Find( "Tue" , SDATA ))  ) ) 
                        {
                        __context__.SourceCodeLine = 612;
                        IRETURN = (ushort) ( 2 ) ; 
                        }
                    
                    else 
                        {
                        __context__.SourceCodeLine = 613;
                        if ( Functions.TestForTrue  ( ( Functions.Find( "Wed" , SDATA ))  ) ) 
                            {
                            __context__.SourceCodeLine = 614;
                            IRETURN = (ushort) ( 3 ) ; 
                            }
                        
                        else 
                            {
                            __context__.SourceCodeLine = 615;
                            if ( Functions.TestForTrue  ( ( Functions.Find( "Thu" , SDATA ))  ) ) 
                                {
                                __context__.SourceCodeLine = 616;
                                IRETURN = (ushort) ( 4 ) ; 
                                }
                            
                            else 
                                {
                                __context__.SourceCodeLine = 617;
                                if ( Functions.TestForTrue  ( ( Functions.Find( "Fri" , SDATA ))  ) ) 
                                    {
                                    __context__.SourceCodeLine = 618;
                                    IRETURN = (ushort) ( 5 ) ; 
                                    }
                                
                                else 
                                    {
                                    __context__.SourceCodeLine = 619;
                                    if ( Functions.TestForTrue  ( ( Functions.Find( "Sat" , SDATA ))  ) ) 
                                        {
                                        __context__.SourceCodeLine = 620;
                                        IRETURN = (ushort) ( 6 ) ; 
                                        }
                                    
                                    }
                                
                                }
                            
                            }
                        
                        }
                    
                    }
                
                }
            
            __context__.SourceCodeLine = 622;
            return (ushort)( IRETURN) ; 
            
            }
            
        /// <summary>
        /// Takes the month and day from the front of a slash-separated date and joins them with a
        /// dash. IFORMAT 1 gives month-day and IFORMAT 2 gives day-month; any other format returns
        /// an empty string. For example, a date beginning "3/14/" gives "3-14" with format 1 and
        /// "14-3" with format 2. The 5-character result fits two two-digit parts and the dash.
        /// </summary>
        Crestron.Logos.SplusObjects.CrestronString FORMATDATE( Crestron.Logos.SplusObjects.SplusExecutionContext __context__, ushort IFORMAT , Crestron.Logos.SplusObjects.CrestronString SDATA ) 
            { 
            Crestron.Logos.SplusObjects.CrestronString SRETURN;
            SRETURN  = new Crestron.Logos.SplusObjects.CrestronString( InheritedStringEncoding, 5, this );
            
            Crestron.Logos.SplusObjects.CrestronString STEMP;
            // STEMP holds 3 characters: up to two digits plus the slash that Remove returns with
            // them. SPART1 and SPART2 hold only the two digits.
            STEMP  = new Crestron.Logos.SplusObjects.CrestronString( InheritedStringEncoding, 3, this );
            
            Crestron.Logos.SplusObjects.CrestronString SPART1;
            SPART1  = new Crestron.Logos.SplusObjects.CrestronString( InheritedStringEncoding, 2, this );
            
            Crestron.Logos.SplusObjects.CrestronString SPART2;
            SPART2  = new Crestron.Logos.SplusObjects.CrestronString( InheritedStringEncoding, 2, this );
            
            
            __context__.SourceCodeLine = 632;
            if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                { 
                __context__.SourceCodeLine = 634;
                Trace( "\r\n*** FormatDate ***\r\n" ) ; 
                __context__.SourceCodeLine = 635;
                Trace( "  iFormat:{0:d}\r\n" , (ushort)( IFORMAT ) ) ; 
                __context__.SourceCodeLine = 636;
                Trace( "  sData:{0}\r\n" , SDATA ) ; 
                } 
            
            __context__.SourceCodeLine = 640;
            // This Remove takes the month and its slash out of SDATA, so the Remove two lines
            // below returns the day rather than the month again. It also leaves the caller's
            // string starting at the year.
            STEMP  .UpdateValue ( Functions.Remove( "/" , SDATA )  ) ; 
            __context__.SourceCodeLine = 641;
            // Length minus 1 trims the trailing slash. For example, "14/" becomes "14", and "3/"
            // becomes "3".
            SPART1  .UpdateValue ( Functions.Left( STEMP ,  (int) ( (Functions.Length( STEMP ) - 1)) )  ) ; 
            __context__.SourceCodeLine = 644;
            STEMP  .UpdateValue ( Functions.Remove( "/" , SDATA )  ) ; 
            __context__.SourceCodeLine = 645;
            SPART2  .UpdateValue ( Functions.Left( STEMP ,  (int) ( (Functions.Length( STEMP ) - 1)) )  ) ; 
            __context__.SourceCodeLine = 647;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (IFORMAT == 1)  ) ) ) 
                {
                __context__.SourceCodeLine = 648;
                SRETURN  .UpdateValue ( SPART1 + "-" + SPART2  ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 649;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (IFORMAT == 2)  ) ) ) 
                    {
                    __context__.SourceCodeLine = 650;
                    SRETURN  .UpdateValue ( SPART2 + "-" + SPART1  ) ; 
                    }
                
                }
            
            __context__.SourceCodeLine = 652;
            return ( SRETURN ) ; 
            
            }
            
        /// <summary>
        /// Enables field IINDEX and writes its labels from SDATA according to ITYPE, keeping copies
        /// of the written text in G_SFIELDLABEL1 and G_SFIELDLABEL2. Type 4 reads a date, then a
        /// space, then an hour followed by a colon, and marks the time pm when "PM" appears
        /// anywhere in SDATA. Type 5 reads the date and chooses a day name for label 1. Any other
        /// type only enables the field. The Remove calls shorten SDATA, so the caller's string does
        /// not come back intact.
        /// </summary>
        void SETFIELDLABELS( Crestron.Logos.SplusObjects.SplusExecutionContext __context__, ushort IINDEX , ushort ITYPE , Crestron.Logos.SplusObjects.CrestronString SDATA ) 
            { 
            Crestron.Logos.SplusObjects.CrestronString STEMP;
            STEMP  = new Crestron.Logos.SplusObjects.CrestronString( InheritedStringEncoding, 15, this );
            
            ushort IPART = 0;
            
            ushort IHOUR = 0;
            ushort IDAY = 0;
            
            
            __context__.SourceCodeLine = 663;
            if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                { 
                __context__.SourceCodeLine = 665;
                Trace( "\r\n*** SetFieldLabels ***\r\n" ) ; 
                __context__.SourceCodeLine = 666;
                Trace( "  iIndex:{0:d}\r\n" , (ushort)( IINDEX ) ) ; 
                __context__.SourceCodeLine = 667;
                Trace( "  iType:{0:d}\r\n" , (ushort)( ITYPE ) ) ; 
                __context__.SourceCodeLine = 668;
                Trace( "  sData:{0}\r\n" , SDATA ) ; 
                } 
            
            __context__.SourceCodeLine = 671;
            IPART = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 673;
            FIELD_ENABLE [ IINDEX]. Value = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 675;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (ITYPE == 4)  ) ) ) 
                { 
                __context__.SourceCodeLine = 681;
                // If "PM" is not found anywhere in SDATA, IPART stays 0 and the hour is labelled
                // am.
                if ( Functions.TestForTrue  ( ( Functions.Find( "PM" , SDATA ))  ) ) 
                    {
                    __context__.SourceCodeLine = 682;
                    IPART = (ushort) ( 1 ) ; 
                    }
                
                __context__.SourceCodeLine = 685;
                // Takes everything up to and including the first space off the front of SDATA,
                // which is the date. FORMATDATE then reduces it to month-day, so a date beginning
                // "3/14/" becomes "3-14".
                STEMP  .UpdateValue ( Functions.Remove( " " , SDATA )  ) ; 
                __context__.SourceCodeLine = 686;
                STEMP  .UpdateValue ( FORMATDATE (  __context__, (ushort)( 1 ), STEMP)  ) ; 
                __context__.SourceCodeLine = 689;
                // With the date already removed, SDATA now starts with the hour. Remove on ":"
                // returns, for example, "5:", and Atoi gives 5. The hour is shown as written, with
                // no 12-hour or 24-hour conversion.
                IHOUR = (ushort) ( Functions.Atoi( Functions.Remove( ":" , SDATA ) ) ) ; 
                __context__.SourceCodeLine = 692;
                if ( Functions.TestForTrue  ( ( IPART)  ) ) 
                    { 
                    __context__.SourceCodeLine = 694;
                    ( FIELD_LABEL_1__DOLLAR__ [ IINDEX ] ) . UpdateValue ( Functions.ItoA( (int)( IHOUR ) ) + " pm"  ) ; 
                    __context__.SourceCodeLine = 695;
                    G_SFIELDLABEL1 [ IINDEX] . UpdateValue ( Functions.ItoA( (int)( IHOUR ) ) + " pm"  ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 699;
                    ( FIELD_LABEL_1__DOLLAR__ [ IINDEX ] ) . UpdateValue ( Functions.ItoA( (int)( IHOUR ) ) + " am"  ) ; 
                    __context__.SourceCodeLine = 700;
                    G_SFIELDLABEL1 [ IINDEX] . UpdateValue ( Functions.ItoA( (int)( IHOUR ) ) + " am"  ) ; 
                    } 
                
                __context__.SourceCodeLine = 705;
                // The label 2 cache receives the formatted date, while the label 2 output shows a
                // weekday or stays blank. For hourly fields the cache and the output therefore
                // differ.
                G_SFIELDLABEL2 [ IINDEX] . UpdateValue ( STEMP  ) ; 
                __context__.SourceCodeLine = 708;
                // Only the first hourly field shows a weekday, read from G_SDAYOFWEEK at
                // G_IHOURLYSTARTDAYOFWEEK. Every later hourly field gets a blank label 2.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (IINDEX == 1)  ) ) ) 
                    {
                    __context__.SourceCodeLine = 709;
                    ( FIELD_LABEL_2__DOLLAR__ [ IINDEX ] ) . UpdateValue ( G_SDAYOFWEEK [ G_IHOURLYSTARTDAYOFWEEK ]  ) ; 
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 711;
                    ( FIELD_LABEL_2__DOLLAR__ [ IINDEX ] ) . UpdateValue ( ""  ) ; 
                    }
                
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 713;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (ITYPE == 5)  ) ) ) 
                    { 
                    __context__.SourceCodeLine = 716;
                    // Daily fields use the same date parsing as the hourly case. Here the
                    // formatted date goes to both the label 2 output and its cache.
                    STEMP  .UpdateValue ( Functions.Remove( " " , SDATA )  ) ; 
                    __context__.SourceCodeLine = 717;
                    STEMP  .UpdateValue ( FORMATDATE (  __context__, (ushort)( 1 ), STEMP)  ) ; 
                    __context__.SourceCodeLine = 719;
                    ( FIELD_LABEL_2__DOLLAR__ [ IINDEX ] ) . UpdateValue ( STEMP  ) ; 
                    __context__.SourceCodeLine = 720;
                    G_SFIELDLABEL2 [ IINDEX] . UpdateValue ( STEMP  ) ; 
                    __context__.SourceCodeLine = 722;
                    // When the weekend menu is active, label 1 gets fixed day names instead of
                    // computed ones. With WEEKEND_SHOW_FRI_SAT_SUN set, fields 1 to 3 read Fri,
                    // Sat and Sun; without it, field 1 reads Sat and field 2 reads Sun. Field 3 is
                    // given Sun, and fields above 3 keep whatever label 1 they had.
                    if ( Functions.TestForTrue  ( ( MENU_WEEKEND_MAIN  .Value)  ) ) 
                        { 
                        __context__.SourceCodeLine = 724;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (IINDEX == 1)  ) ) ) 
                            { 
                            __context__.SourceCodeLine = 726;
                            if ( Functions.TestForTrue  ( ( WEEKEND_SHOW_FRI_SAT_SUN  .Value)  ) ) 
                                { 
                                __context__.SourceCodeLine = 728;
                                ( FIELD_LABEL_1__DOLLAR__ [ 1] ) . UpdateValue ( "Fri"  ) ; 
                                __context__.SourceCodeLine = 729;
                                G_SFIELDLABEL1 [ 1 ] . UpdateValue ( "Fri"  ) ; 
                                } 
                            
                            else 
                                { 
                                __context__.SourceCodeLine = 733;
                                ( FIELD_LABEL_1__DOLLAR__ [ 1] ) . UpdateValue ( "Sat"  ) ; 
                                __context__.SourceCodeLine = 734;
                                G_SFIELDLABEL1 [ 1 ] . UpdateValue ( "Sat"  ) ; 
                                } 
                            
                            } 
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 737;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (IINDEX == 2)  ) ) ) 
                                { 
                                __context__.SourceCodeLine = 739;
                                if ( Functions.TestForTrue  ( ( WEEKEND_SHOW_FRI_SAT_SUN  .Value)  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 741;
                                    ( FIELD_LABEL_1__DOLLAR__ [ 2] ) . UpdateValue ( "Sat"  ) ; 
                                    __context__.SourceCodeLine = 742;
                                    G_SFIELDLABEL1 [ 2 ] . UpdateValue ( "Sat"  ) ; 
                                    } 
                                
                                else 
                                    { 
                                    __context__.SourceCodeLine = 746;
                                    ( FIELD_LABEL_1__DOLLAR__ [ 2] ) . UpdateValue ( "Sun"  ) ; 
                                    __context__.SourceCodeLine = 747;
                                    G_SFIELDLABEL1 [ 2 ] . UpdateValue ( "Sun"  ) ; 
                                    } 
                                
                                } 
                            
                            else 
                                { 
                                __context__.SourceCodeLine = 750;
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (IINDEX == 3)  ) ) ) 
                                    { 
                                    __context__.SourceCodeLine = 752;
                                    ( FIELD_LABEL_1__DOLLAR__ [ 3] ) . UpdateValue ( "Sun"  ) ; 
                                    __context__.SourceCodeLine = 753;
                                    G_SFIELDLABEL1 [ 3 ] . UpdateValue ( "Sun"  ) ; 
                                    } 
                                
                                }
                            
                            }
                        
                        }
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 758;
                        if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                            { 
                            __context__.SourceCodeLine = 760;
                            Trace( " g_iStartDayOfWeek:{0:d}\r\n" , (ushort)( G_ISTARTDAYOFWEEK ) ) ; 
                            __context__.SourceCodeLine = 761;
                            Trace( " g_iFieldsStartIndex:{0:d}\r\n" , (ushort)( G_IFIELDSSTARTINDEX ) ) ; 
                            } 
                        
                        __context__.SourceCodeLine = 764;
                        // The weekday index is the start day plus G_IFIELDSSTARTINDEX minus 1 plus
                        // IINDEX minus 1. For example, start day 5 with fields start index 4 and
                        // field 2 gives 5 + 3 + 1 = 9, which the fold below turns into 2.
                        IDAY = (ushort) ( G_ISTARTDAYOFWEEK + (G_IFIELDSSTARTINDEX - 1) + (IINDEX - 1) ) ; 
                        __context__.SourceCodeLine = 766;
                        // Folds the sum back into 0 to 6 so it can index G_SDAYOFWEEK. Sums of 7
                        // to 13 lose 7, and sums above 13 lose 14.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (IDAY > 13)  ) ) ) 
                            {
                            // Subtracting 14 keeps the index within 0 to 6 only for sums up to 20.
                            // Sums from 7 to 13 are handled by the branch below.
                            __context__.SourceCodeLine = 767;
                            IDAY = (ushort) ( IDAY - 14 ) ; 
                            }
                        
                        else 
                            {
                            __context__.SourceCodeLine = 768;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (IDAY > 6)  ) ) ) 
                                {
                                __context__.SourceCodeLine = 769;
                                IDAY = (ushort) ( IDAY - 7 ) ; 
                                }
                            
                            }
                        
                        __context__.SourceCodeLine = 771;
                        if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                            { 
                            __context__.SourceCodeLine = 772;
                            Trace( " iDay:{0:d}\r\n" , (ushort)( IDAY ) ) ; 
                            } 
                        
                        __context__.SourceCodeLine = 774;
                        ( FIELD_LABEL_1__DOLLAR__ [ IINDEX ] ) . UpdateValue ( G_SDAYOFWEEK [ IDAY ]  ) ; 
                        __context__.SourceCodeLine = 775;
                        G_SFIELDLABEL1 [ IINDEX] . UpdateValue ( G_SDAYOFWEEK [ IDAY ]  ) ; 
                        } 
                    
                    } 
                
                }
            
            
            }
        
        #endregion
        
    }
}
