/*
 * Converts weather values and timestamps held as text for a Crestron SIMPL+ weather module:
 * Fahrenheit to Celsius, miles per hour to kilometres per hour, and a GMT date-time string to a
 * local 12-hour string shifted by a timezone offset. The unit conversions use integer arithmetic
 * scaled by 1000 and round by hand, then return new CrestronString values sized for their output.
 * GMTTOLOCAL calls DAYSINMONTH when the shifted time crosses a day boundary, so month lengths
 * decide how the date rolls over. Each helper writes trace lines only while the DEBUG input is
 * high. The class also holds the module's pin handles, pin index constants, parsed weather records
 * and shared state fields.
 */
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;

namespace CrestronModule_CRESTRON_WEATHER_DATA_ENGINE_V1_0_3
{
	public partial class CrestronModuleClass_CRESTRON_WEATHER_DATA_ENGINE_V1_0_3 : SplusObject
	{
		private CrestronModuleClass_CRESTRON_WEATHER_DATA_ENGINE_V1_0_3.SplusNVRAM _SplusNVRAM = null;

		#pragma warning disable 414, 219
		/// <summary>
		/// Pin indices used to bind each input. Digital inputs are numbered 0–2 on their own, while
		/// analog inputs and string/buffer inputs share one sequence from 0 to 6, which is why
		/// TCP_URL$ is 2, right after UNITS_FORMAT.
		/// </summary>
		private const uint DEBUG__DigitalInput__ = 0;
		private const uint CLOCK_1MIN__DigitalInput__ = 1;
		private const uint GET_DEFAULT_WEATHER_DATA__DigitalInput__ = 2;
		private const uint TCP_PORT__AnalogSerialInput__ = 0;
		private const uint UNITS_FORMAT__AnalogSerialInput__ = 1;
		private const uint TCP_URL__DOLLAR____AnalogSerialInput__ = 2;
		private const uint DEFAULT_LOCATIONID__DOLLAR____AnalogSerialInput__ = 3;
		private const uint DEFAULT_LOCATION_LATITUDE__DOLLAR____AnalogSerialInput__ = 4;
		private const uint DEFAULT_LOCATION_LONGITUDE__DOLLAR____AnalogSerialInput__ = 5;
		private const uint DATA_REQUEST_IN__DOLLAR____AnalogSerialInput__ = 6;
		/// <summary>
		/// Output indices follow the same scheme. The single digital output is 0, and analog and
		/// string outputs share 0–15: the ten analog values take 0–10 and the string outputs
		/// continue from 11.
		/// </summary>
		private const uint HAVE_DEFAULT_WEATHER_DATA__DigitalOutput__ = 0;
		private const uint MODULE_STATUS__AnalogSerialOutput__ = 0;
		private const uint CURRENT_TEMP__AnalogSerialOutput__ = 1;
		private const uint CURRENT_FEELSLIKE__AnalogSerialOutput__ = 2;
		private const uint CURRENT_WINDCHILL__AnalogSerialOutput__ = 3;
		private const uint CURRENT_HEATINDEX__AnalogSerialOutput__ = 4;
		private const uint CURRENT_DEWPOINT__AnalogSerialOutput__ = 5;
		private const uint CURRENT_RELHUMIDITY__AnalogSerialOutput__ = 6;
		private const uint CURRENT_WINDSPEED__AnalogSerialOutput__ = 7;
		private const uint CURRENT_WINDGUST__AnalogSerialOutput__ = 8;
		private const uint CURRENT_PRESSURE__AnalogSerialOutput__ = 9;
		private const uint CURRENT_PRECIPCHANCE__AnalogSerialOutput__ = 10;
		private const uint MODULE_STATUS__DOLLAR____AnalogSerialOutput__ = 11;
		private const uint ERROR_MESSAGE__DOLLAR____AnalogSerialOutput__ = 12;
		private const uint LAST_REQUEST__DOLLAR____AnalogSerialOutput__ = 13;
		private const uint GLOBAL_MESSAGE_OUT__DOLLAR____AnalogSerialOutput__ = 14;
		private const uint DATA_RESPONSE_OUT__DOLLAR____AnalogSerialOutput__ = 15;
		/// <summary>
		/// Handles for the pins indexed above. Digital inputs are read through .Value, as every
		/// helper here does with DEBUG to decide whether to trace.
		/// </summary>
		private DigitalInput DEBUG;
		private DigitalInput CLOCK_1MIN;
		private DigitalInput GET_DEFAULT_WEATHER_DATA;
		private AnalogInput TCP_PORT;
		private AnalogInput UNITS_FORMAT;
		private StringInput TCP_URL__DOLLAR__;
		private StringInput DEFAULT_LOCATIONID__DOLLAR__;
		private StringInput DEFAULT_LOCATION_LATITUDE__DOLLAR__;
		private StringInput DEFAULT_LOCATION_LONGITUDE__DOLLAR__;
		private BufferInput DATA_REQUEST_IN__DOLLAR__;
		private DigitalOutput HAVE_DEFAULT_WEATHER_DATA;
		private AnalogOutput MODULE_STATUS;
		private AnalogOutput CURRENT_TEMP;
		private AnalogOutput CURRENT_FEELSLIKE;
		private AnalogOutput CURRENT_WINDCHILL;
		private AnalogOutput CURRENT_HEATINDEX;
		private AnalogOutput CURRENT_DEWPOINT;
		private AnalogOutput CURRENT_RELHUMIDITY;
		private AnalogOutput CURRENT_WINDSPEED;
		private AnalogOutput CURRENT_WINDGUST;
		private AnalogOutput CURRENT_PRESSURE;
		private AnalogOutput CURRENT_PRECIPCHANCE;
		private StringOutput MODULE_STATUS__DOLLAR__;
		private StringOutput ERROR_MESSAGE__DOLLAR__;
		private StringOutput LAST_REQUEST__DOLLAR__;
		private StringOutput GLOBAL_MESSAGE_OUT__DOLLAR__;
		private StringOutput DATA_RESPONSE_OUT__DOLLAR__;
		SplusTcpClient TCPWEATHERCLIENT;
		/// <summary>
		/// Parsed weather data: single records for the location and the current conditions, and
		/// arrays for the hourly, daily, alert and previous-alert entries.
		/// </summary>
		private LOCATIONDATA LOCATION;
		private CURRENTDATA CURRENT;
		private HOURLYDATA[] HOURLY;
		private DAILYDATA[] DAILY;
		private ALERTDATA[] ALERT;
		private PREVIOUSALERTDATA[] PREVIOUSALERT;
		ushort G_BRXOK1 = 0;
		ushort G_BRXOK2 = 0;
		ushort G_IDATAVALID = 0;
		CrestronString G_SDATA1;
		CrestronString G_SDATA2;
		CrestronString G_SPARAMDATA;
		CrestronString[] G_SSECTORNAME;
		ushort G_IREQUESTMODE = 0;
		short G_ICLOCKCOUNT = 0;
		ushort G_IALERTCOUNT = 0;
		CrestronString G_SDEFAULTLOCATIONID;
		ushort G_BSOCKETACTIVE = 0;
		ushort G_BHAVEDEFAULTDATA = 0;
		ushort G_BNEEDPROCESSDATA = 0;
		CrestronString[] G_SIMAGESECTORNAME1;
		CrestronString[] G_SIMAGESECTORNAME2;
		ushort G_IREPORTTIMEMIN = 0;
		/// <summary>
		/// Wait-timer callbacks. One is named for the HTTP timeout; the other two carry generated
		/// label names.
		/// </summary>
		private WaitFunction HTTPTIMEOUT_Callback;
		private WaitFunction __SPLS_TMPVAR__WAITLABEL_0___Callback;
		private WaitFunction __SPLS_TMPVAR__WAITLABEL_1___Callback;
		
	/// <summary>
	/// Sends SDATA to the user notice log. SDATA is passed as the argument to a "{0}" format rather
	/// than as the format itself, so braces inside the data are not read as format items.
	/// </summary>
	private void USERNOTICE (  SplusExecutionContext __context__, CrestronString SDATA ) 
		{
		
		__context__.SourceCodeLine = 329;
		GenerateUserNotice ( "{0}", new object[] { SDATA } ) ; 
		
		
		}
		
	/// <summary>
	/// Turns a whole-number Fahrenheit string into a rounded Celsius string by computing (F − 32) ×
	/// 555 / 1000, where 555/1000 approximates 5/9. For example, "75" gives 43 × 555 = 23865, which
	/// is 23 remainder 865 and rounds to "24".
	/// </summary>
	private CrestronString FTOC ( SplusExecutionContext __context__, CrestronString SDATA ) 
		{
		short ISDATA = 0;
		
		int IDEGCLONG = 0;
		
		int IDEGCWHOLE = 0;
		
		int IDEGCMOD = 0;
		
		CrestronString SDEGC;
		// The result buffer holds at most four characters, which is enough for a minus sign and
		// three digits.
		SDEGC  = new CrestronString( InheritedStringEncoding, 4, this );
		
		
		__context__.SourceCodeLine = 343;
		if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
			{
			__context__.SourceCodeLine = 345;
			Trace ( "\r\n*** FToC ***\r\n") ; 
			__context__.SourceCodeLine = 346;
			Trace ( "  sData:{0}\r\n", SDATA ) ; 
			}
		
		__context__.SourceCodeLine = 348;
		SDEGC  .UpdateValue ( ""  ) ; 
		__context__.SourceCodeLine = 349;
		// The parsed number is not trusted to carry its sign. Instead, a '-' found anywhere in
		// SDATA negates the value in the next step.
		ISDATA = (short) ( Functions.Atoi( SDATA ) ) ; 
		__context__.SourceCodeLine = 350;
		if ( Functions.TestForTrue  ( ( Functions.Find( "-" , SDATA ))  ) ) 
			{
			__context__.SourceCodeLine = 351;
			ISDATA = (short) ( (int)ISDATA * Functions.ToSignedInteger( -( 1 ) ) ) ; 
			}
		
		__context__.SourceCodeLine = 352;
		// 32 is subtracted before scaling. The product of a short and 555 stays well inside int;
		// for example, −32 × 555 is −17760.
		ISDATA = (short) ( (int)ISDATA - 32 ) ; 
		__context__.SourceCodeLine = 353;
		IDEGCLONG = (int) ( (int)ISDATA * 555 ) ; 
		__context__.SourceCodeLine = 354;
		// Integer division truncates toward zero, and the remainder keeps the fractional part in
		// thousandths of a degree.
		IDEGCWHOLE = (int) ( (int)IDEGCLONG / (int)1000 ) ; 
		__context__.SourceCodeLine = 355;
		IDEGCMOD = (int) ( Mod( IDEGCLONG , 1000 ) ) ; 
		__context__.SourceCodeLine = 356;
		if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
			{
			__context__.SourceCodeLine = 358;
			Trace ( "  iDegF - 32:{0:d}\r\n", (long)ISDATA) ; 
			__context__.SourceCodeLine = 359;
			Trace ( "  iDegCLong:{0:d}\r\n", (long)IDEGCLONG) ; 
			__context__.SourceCodeLine = 360;
			Trace ( "  iDegCWhole:{0:d}\r\n", (long)IDEGCWHOLE) ; 
			__context__.SourceCodeLine = 361;
			Trace ( "  iDegCMOD:{0:d}\r\n", (long)IDEGCMOD) ; 
			}
		
		__context__.SourceCodeLine = 364;
		// Rounds half away from zero by testing the remainder's magnitude. For 0°F, −17760 gives a
		// whole part of −17 and a remainder magnitude of 760, which is at least 500, so the result
		// is −18. For 75°F, 23 with a remainder of 865 becomes 24.
		if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (long)( Functions.Abs( IDEGCMOD ) ) >= 500 )))  ) 
			{
			__context__.SourceCodeLine = 365;
			if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (int)IDEGCWHOLE < 0 )))  ) 
				{
				__context__.SourceCodeLine = 366;
				IDEGCWHOLE = (int) ( (int)IDEGCWHOLE - 1 ) ; 
				}
			
			else 
				{
				__context__.SourceCodeLine = 368;
				IDEGCWHOLE = (int) ( (int)IDEGCWHOLE + 1 ) ; 
				}
			
			}
		
		__context__.SourceCodeLine = 369;
		// The magnitude is formatted first and the minus sign is added back by hand, so the sign
		// appears whenever the rounded whole value is below zero.
		SDEGC  .UpdateValue ( Functions.ItoA (  (int) ( Functions.Abs( IDEGCWHOLE ) ) )  ) ; 
		__context__.SourceCodeLine = 370;
		if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (int)IDEGCWHOLE < 0 )))  ) 
			{
			__context__.SourceCodeLine = 371;
			SDEGC  .UpdateValue ( "-" + SDEGC  ) ; 
			}
		
		__context__.SourceCodeLine = 372;
		if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
			{
			__context__.SourceCodeLine = 373;
			Trace ( "  sDegC:{0}\r\n", SDEGC ) ; 
			}
		
		__context__.SourceCodeLine = 374;
		return ( SDEGC ) ; 
		
		}
		
	/// <summary>
	/// Turns a whole-number miles-per-hour string into a kilometres-per-hour string by multiplying
	/// by 1609, dividing by 1000 and rounding halves up. All the arithmetic is unsigned, so there
	/// is no sign handling. For example, "3" gives 4827, which is 4 remainder 827 and rounds to
	/// "5".
	/// </summary>
	private CrestronString MITOKM ( SplusExecutionContext __context__, CrestronString SDATA ) 
		{
		ushort IMPH = 0;
		
		uint IKPHLONG = 0;
		
		uint IKPHWHOLE = 0;
		
		uint IKPHMOD = 0;
		
		CrestronString SKPH;
		// The result buffer holds three characters, so results up to 999 fit.
		SKPH  = new CrestronString( InheritedStringEncoding, 3, this );
		
		
		__context__.SourceCodeLine = 388;
		if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
			{
			__context__.SourceCodeLine = 390;
			Trace ( "\r\n*** MPHToKPH ***\r\n") ; 
			__context__.SourceCodeLine = 391;
			Trace ( "  sData:{0}\r\n", SDATA ) ; 
			}
		
		__context__.SourceCodeLine = 393;
		SKPH  .UpdateValue ( ""  ) ; 
		__context__.SourceCodeLine = 394;
		IMPH = (ushort) ( Functions.Atoi( SDATA ) ) ; 
		__context__.SourceCodeLine = 395;
		// IMPH is 16-bit and the product is formed in 32-bit unsigned arithmetic, so even 65535 ×
		// 1609 fits without wrapping.
		IKPHLONG = (uint) ( (uint)IMPH * (uint)1609 ) ; 
		__context__.SourceCodeLine = 396;
		IKPHWHOLE = (uint) ( (uint)IKPHLONG / (uint)1000 ) ; 
		__context__.SourceCodeLine = 397;
		IKPHMOD = (uint) ( Mod( IKPHLONG , (uint)( 1000 ) ) ) ; 
		__context__.SourceCodeLine = 398;
		if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
			{
			__context__.SourceCodeLine = 400;
			Trace ( "  iMPH:{0:d}\r\n", (long)IMPH) ; 
			__context__.SourceCodeLine = 401;
			Trace ( "  iKPHLong:{0:d}\r\n", (long)IKPHLONG) ; 
			__context__.SourceCodeLine = 402;
			Trace ( "  iKPHWhole:{0:d}\r\n", (long)IKPHWHOLE) ; 
			__context__.SourceCodeLine = 403;
			Trace ( "  iKPHMOD:{0:d}\r\n", (long)IKPHMOD) ; 
			}
		
		__context__.SourceCodeLine = 406;
		// Only round-up is needed because nothing here is negative. For 10 mph, 16090 leaves a
		// remainder of 90 and the result stays 16.
		if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (uint)IKPHMOD >= 500 )))  ) 
			{
			__context__.SourceCodeLine = 407;
			IKPHWHOLE = (uint) ( (uint)IKPHWHOLE + 1 ) ; 
			}
		
		__context__.SourceCodeLine = 408;
		SKPH  .UpdateValue ( Functions.ItoA (  (int) ( IKPHWHOLE ) )  ) ; 
		__context__.SourceCodeLine = 409;
		if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
			{
			__context__.SourceCodeLine = 410;
			Trace ( "  sKPH:{0}\r\n", SKPH ) ; 
			}
		
		__context__.SourceCodeLine = 411;
		return ( SKPH ) ; 
		
		}
		
	/// <summary>
	/// Returns the number of days in IMONTH (1–12) of IYEAR. Any other month value matches no case
	/// and returns the initial 0.
	/// </summary>
	private ushort DAYSINMONTH ( SplusExecutionContext __context__, ushort IMONTH , ushort IYEAR ) 
		{
		ushort IDAY = 0;
		
		
		__context__.SourceCodeLine = 418;
		IDAY = (ushort) ( 0 ) ; 
		__context__.SourceCodeLine = 419;
		if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
			{
			__context__.SourceCodeLine = 421;
			Trace ( "\r\n*** DaysInMonth ***\r\n") ; 
			__context__.SourceCodeLine = 422;
			Trace ( "  Month:{0:d}\r\n", (long)IMONTH) ; 
			__context__.SourceCodeLine = 423;
			Trace ( "  Year:{0:d}\r\n", (long)IYEAR) ; 
			}
		
		__context__.SourceCodeLine = 425;
		switch ((int)IMONTH)
			{
			case (1):
				
				{
				__context__.SourceCodeLine = 429;
				IDAY = (ushort) ( 31 ) ; 
				__context__.SourceCodeLine = 430;
				break ; 
				}
			case (2):
				
				{
				__context__.SourceCodeLine = 434;
				// Every year divisible by 4 counts as a leap year here, so 2024 gives 29 and 2023
				// gives 28.
				if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Mod( (int)IYEAR , (int)( 4 ) ) == 0 )))  ) 
					{
					__context__.SourceCodeLine = 436;
					IDAY = (ushort) ( 29 ) ; 
					__context__.SourceCodeLine = 437;
					break ; 
					}
				
				else 
					{
					__context__.SourceCodeLine = 441;
					IDAY = (ushort) ( 28 ) ; 
					__context__.SourceCodeLine = 442;
					break ; 
					}
				
				}
			case (3):
				
				{
				__context__.SourceCodeLine = 447;
				IDAY = (ushort) ( 31 ) ; 
				__context__.SourceCodeLine = 448;
				break ; 
				}
			case (4):
				
				{
				__context__.SourceCodeLine = 452;
				IDAY = (ushort) ( 30 ) ; 
				__context__.SourceCodeLine = 453;
				break ; 
				}
			case (5):
				
				{
				__context__.SourceCodeLine = 457;
				IDAY = (ushort) ( 31 ) ; 
				__context__.SourceCodeLine = 458;
				break ; 
				}
			case (6):
				
				{
				__context__.SourceCodeLine = 462;
				IDAY = (ushort) ( 30 ) ; 
				__context__.SourceCodeLine = 463;
				break ; 
				}
			case (7):
				
				{
				__context__.SourceCodeLine = 467;
				IDAY = (ushort) ( 31 ) ; 
				__context__.SourceCodeLine = 468;
				break ; 
				}
			case (8):
				
				{
				__context__.SourceCodeLine = 472;
				IDAY = (ushort) ( 31 ) ; 
				__context__.SourceCodeLine = 473;
				break ; 
				}
			case (9):
				
				{
				__context__.SourceCodeLine = 477;
				IDAY = (ushort) ( 30 ) ; 
				__context__.SourceCodeLine = 478;
				break ; 
				}
			case (10):
				
				{
				__context__.SourceCodeLine = 482;
				IDAY = (ushort) ( 31 ) ; 
				__context__.SourceCodeLine = 483;
				break ; 
				}
			case (11):
				
				{
				__context__.SourceCodeLine = 487;
				IDAY = (ushort) ( 30 ) ; 
				__context__.SourceCodeLine = 488;
				break ; 
				}
			case (12):
				
				{
				__context__.SourceCodeLine = 492;
				IDAY = (ushort) ( 31 ) ; 
				__context__.SourceCodeLine = 493;
				break ; 
				}
			
			}
			
			
		__context__.SourceCodeLine = 496;
		if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
			{
			__context__.SourceCodeLine = 498;
			Trace ( "  Days:{0:d}\r\n", (long)IDAY) ; 
			}
		
		__context__.SourceCodeLine = 500;
		return (ushort)( IDAY) ; 
		
		}
		
	/// <summary>
	/// Shifts a GMT timestamp such as "M/D/YYYY H:MM AM" by a timezone offset given in hours and
	/// returns it as "M/D/YYYY h:MM AM" or "PM". Worked example: "3/1/2024 2:15 AM" with "-5" gives
	/// 135 GMT minutes and a 300-minute offset, a difference of −165. That wraps to 1275 on the
	/// previous day, and since this is the first of March the date steps back to February, whose
	/// length DAYSINMONTH gives as 29. The result is "2/29/2024 9:15 PM".
	/// </summary>
	private CrestronString GMTTOLOCAL ( SplusExecutionContext __context__, CrestronString SGMTTIME , CrestronString STIMEZONE , ushort BINDST ) 
		{
		CrestronString STEMP1;
		CrestronString SLOCALTIME;
		STEMP1  = new CrestronString( InheritedStringEncoding, 50, this );
		SLOCALTIME  = new CrestronString( InheritedStringEncoding, 50, this );
		
		ushort IMONTH = 0;
		ushort IDAY = 0;
		ushort IYEAR = 0;
		ushort IHOUR = 0;
		ushort IMINUTE = 0;
		ushort IGMTMINUTES = 0;
		ushort IOFFSETHOUR = 0;
		ushort IOFFSETMINUTES = 0;
		ushort ILOCALMINUTE = 0;
		ushort ILOCALHOUR = 0;
		ushort BOFFSETDIRNEG = 0;
		CrestronString STEMPMINUTE;
		STEMPMINUTE  = new CrestronString( InheritedStringEncoding, 2, this );
		
		ushort BLASTDAY = 0;
		
		short IDIFF = 0;
		
		
		__context__.SourceCodeLine = 529;
		if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
			{
			__context__.SourceCodeLine = 531;
			Trace ( "\r\n*** GMTToLocalTime ***\r\n") ; 
			__context__.SourceCodeLine = 532;
			Trace ( "  sGMTTime:{0}\r\n", SGMTTIME ) ; 
			__context__.SourceCodeLine = 533;
			Trace ( "  sTimeZone:{0}\r\n", STIMEZONE ) ; 
			__context__.SourceCodeLine = 534;
			Trace ( "  bInDST:{0:d}\r\n", (long)BINDST) ; 
			}
		
		__context__.SourceCodeLine = 536;
		// Copying into STEMP1 lets the Remove calls below consume the copy while SGMTTIME stays as
		// passed in.
		STEMP1  .UpdateValue ( SGMTTIME  ) ; 
		__context__.SourceCodeLine = 537;
		SLOCALTIME  .UpdateValue ( ""  ) ; 
		__context__.SourceCodeLine = 538;
		BOFFSETDIRNEG = (ushort) ( 0 ) ; 
		__context__.SourceCodeLine = 540;
		// The fields must be taken in this order: month, day, year, hour, minute. Each Remove
		// strips the part before the next delimiter; the minutes are the first number left, so
		// "05 PM" and "05:00 PM" both give 5.
		IMONTH = (ushort) ( Functions.Atoi( Functions.Remove ( "/" , STEMP1 ) ) ) ; 
		__context__.SourceCodeLine = 541;
		IDAY = (ushort) ( Functions.Atoi( Functions.Remove ( "/" , STEMP1 ) ) ) ; 
		__context__.SourceCodeLine = 542;
		IYEAR = (ushort) ( Functions.Atoi( Functions.Remove ( " " , STEMP1 ) ) ) ; 
		__context__.SourceCodeLine = 543;
		IHOUR = (ushort) ( Functions.Atoi( Functions.Remove ( ":" , STEMP1 ) ) ) ; 
		__context__.SourceCodeLine = 544;
		IMINUTE = (ushort) ( Functions.Atoi( STEMP1 ) ) ; 
		__context__.SourceCodeLine = 545;
		// AM or PM is searched for only in the text left after the minutes, and the hour is
		// converted to 0–23. PM adds 12 unless the hour is already 12, and 12 AM becomes 0. With
		// neither marker, the hour is taken as already being 24-hour.
		if ( Functions.TestForTrue  ( ( Functions.Find( "PM" , STEMP1 ))  ) ) 
			{
			__context__.SourceCodeLine = 546;
			if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (int)IHOUR < 12 )))  ) 
				{
				__context__.SourceCodeLine = 547;
				IHOUR = (ushort) ( (int)IHOUR + 12 ) ; 
				}
			
			}
		
		else 
			{
			if ( Functions.TestForTrue  ( ( Functions.Find( "AM" , STEMP1 ))  ) ) 
				{
				if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (int)IHOUR == 12 )))  ) 
					{
					IHOUR = (ushort) ( 0 ) ; 
					}
				
				}
			
			}
		
		__context__.SourceCodeLine = 549;
		// Minutes since midnight GMT, which is 0–1439 for a valid time.
		IGMTMINUTES = (ushort) ( (int)( (int)( IHOUR * (int)60 ) + (int)IMINUTE ) ) ; 
		__context__.SourceCodeLine = 551;
		// The direction of the offset comes only from a '-' anywhere in STIMEZONE. It is kept in
		// BOFFSETDIRNEG and applied when the offset is combined with the GMT minutes below.
		if ( Functions.TestForTrue  ( ( Functions.Find( "-" , STIMEZONE ))  ) ) 
			{
			__context__.SourceCodeLine = 552;
			BOFFSETDIRNEG = (ushort) ( 1 ) ; 
			}
		
		__context__.SourceCodeLine = 554;
		// With a '.', the text before it is the hour count and the number after it is read as
		// whole minutes, so "5.30" gives 5 × 60 + 30 = 330. Without a '.', the whole string is
		// hours, so "-5" gives 300 with the negative flag set.
		if ( Functions.TestForTrue  ( ( Functions.Find( "." , STIMEZONE ))  ) ) 
			{
			__context__.SourceCodeLine = 556;
			IOFFSETHOUR = (ushort) ( Functions.Atoi( Functions.Remove ( "." , STIMEZONE ) ) ) ; 
			__context__.SourceCodeLine = 557;
			IOFFSETMINUTES = (ushort) ( Functions.Atoi( STIMEZONE ) ) ; 
			}
		
		else 
			{
			__context__.SourceCodeLine = 561;
			IOFFSETHOUR = (ushort) ( Functions.Atoi( STIMEZONE ) ) ; 
			__context__.SourceCodeLine = 562;
			IOFFSETMINUTES = (ushort) ( 0 ) ; 
			}
		
		__context__.SourceCodeLine = 564;
		// IOFFSETMINUTES is reused to hold the total offset in minutes.
		IOFFSETMINUTES = (ushort) ( (int)( (int)( IOFFSETHOUR * (int)60 ) + (int)IOFFSETMINUTES ) ) ; 
		__context__.SourceCodeLine = 566;
		// IDIFF is signed, so it can fall below 0 or rise past 1439. The next block brings it back
		// into a single day and moves the date to match.
		if ( Functions.TestForTrue  ( ( BOFFSETDIRNEG)  ) ) 
			{
			__context__.SourceCodeLine = 567;
			IDIFF = (short) ( (int)IGMTMINUTES - (int)IOFFSETMINUTES ) ; 
			}
		
		else 
			{
			__context__.SourceCodeLine = 569;
			IDIFF = (short) ( (int)IGMTMINUTES + (int)IOFFSETMINUTES ) ; 
			}
		
		__context__.SourceCodeLine = 570;
		if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
			{
			__context__.SourceCodeLine = 572;
			Trace ( "  iGMTMinutes:{0:d}\r\n", (long)IGMTMINUTES) ; 
			__context__.SourceCodeLine = 573;
			Trace ( "  bOffsetDirNeg:{0:d}\r\n", (long)BOFFSETDIRNEG) ; 
			__context__.SourceCodeLine = 574;
			Trace ( "  iOffsetMinutes:{0:d}\r\n", (long)IOFFSETMINUTES) ; 
			__context__.SourceCodeLine = 575;
			Trace ( "  iDiff:{0:d}\r\n", (long)IDIFF) ; 
			}
		
		__context__.SourceCodeLine = 578;
		// A result of 1440 or more belongs to the next day. One day's minutes are dropped and the
		// date advances: the day wraps to 1 after the month's last day, and the month wraps to
		// January, with the year incremented, after December.
		if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (int)IDIFF >= (int)( 1440 ) )))  ) 
			{
			__context__.SourceCodeLine = 581;
			if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
				{
				__context__.SourceCodeLine = 582;
				Trace ( "  Need to move to next day.\r\n") ; 
				}
			
			__context__.SourceCodeLine = 584;
			IDIFF = (short) ( (int)IDIFF - (int)1440 ) ; 
			__context__.SourceCodeLine = 586;
			// Compares the day with the current month's length, so 1/31 moves to 2/1 and
			// 12/31/2023 moves to 1/1/2024.
			if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (int)IDAY == DAYSINMONTH( __context__ , (ushort)( IMONTH ) , (ushort)( IYEAR ) ) ))  ) ) 
				{
				__context__.SourceCodeLine = 589;
				IDAY = (ushort) ( 1 ) ; 
				__context__.SourceCodeLine = 591;
				if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (int)IMONTH == 12 )))  ) 
					{
					__context__.SourceCodeLine = 593;
					IYEAR = (ushort) ( (int)IYEAR + 1 ) ; 
					__context__.SourceCodeLine = 594;
					IMONTH = (ushort) ( 1 ) ; 
					}
				
				else 
					{
					__context__.SourceCodeLine = 597;
					IMONTH = (ushort) ( (int)IMONTH + 1 ) ; 
					}
				
				}
			
			else 
				{
				__context__.SourceCodeLine = 600;
				IDAY = (ushort) ( (int)IDAY + 1 ) ; 
				}
			
			}
		
		else 
			{
			__context__.SourceCodeLine = 602;
			// A negative result belongs to the previous day. Adding 1440 gives the clock time, and
			// the date steps back one day.
			if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (int)IDIFF < 0 )))  ) 
				{
				__context__.SourceCodeLine = 605;
				if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
					{
					__context__.SourceCodeLine = 606;
					Trace ( "  Need to move to previous day.\r\n") ; 
					}
				
				__context__.SourceCodeLine = 608;
				IDIFF = (short) ( (int)1440 + (int)IDIFF ) ; 
				__context__.SourceCodeLine = 610;
				if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (int)IDAY == 1 )))  ) 
					{
					// The month and year must be stepped back before DAYSINMONTH is called, so
					// that the new day is the last day of the previous month. For example,
					// 1/1/2024 becomes 12/31/2023.
					__context__.SourceCodeLine = 615;
					if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (int)IMONTH == 1 )))  ) 
						{
						__context__.SourceCodeLine = 617;
						IYEAR = (ushort) ( (int)IYEAR - 1 ) ; 
						__context__.SourceCodeLine = 618;
						IMONTH = (ushort) ( 12 ) ; 
						}
					
					else 
						{
						__context__.SourceCodeLine = 621;
						IMONTH = (ushort) ( (int)IMONTH - 1 ) ; 
						}
					
					__context__.SourceCodeLine = 613;
					IDAY = (ushort) ( DAYSINMONTH( __context__ , (ushort)( IMONTH ) , (ushort)( IYEAR ) ) ) ; 
					}
				
				else 
					{
					__context__.SourceCodeLine = 624;
					IDAY = (ushort) ( (int)IDAY - 1 ) ; 
					}
				
				}
			
			}
		
		__context__.SourceCodeLine = 626;
		// IDIFF is now 0–1439, so the hour is 0–23 and the minute is 0–59.
		ILOCALHOUR = (ushort) ( (int)IDIFF / 60 ) ; 
		__context__.SourceCodeLine = 627;
		ILOCALMINUTE = (ushort) ( Mod( (int)IDIFF , 60 ) ) ; 
		__context__.SourceCodeLine = 629;
		SLOCALTIME  .UpdateValue ( Functions.ItoA (  (int) ( IMONTH ) ) + "/" + Functions.ItoA (  (int) ( IDAY ) ) + "/" + Functions.ItoA (  (int) ( IYEAR ) ) + " "  ) ; 
		__context__.SourceCodeLine = 630;
		// Minutes are zero-padded to two digits, while the hour is written without padding.
		if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (int)ILOCALMINUTE < 10 )))  ) 
			{
			__context__.SourceCodeLine = 631;
			STEMPMINUTE  .UpdateValue ( "0" + Functions.ItoA (  (int) ( ILOCALMINUTE ) )  ) ; 
			}
		
		else 
			{
			__context__.SourceCodeLine = 633;
			STEMPMINUTE  .UpdateValue ( Functions.ItoA (  (int) ( ILOCALMINUTE ) )  ) ; 
			}
		
		__context__.SourceCodeLine = 634;
		// Converts back to a 12-hour clock: 0 becomes 12 AM, 1–11 stay AM, 12 is 12 PM, and 13–23
		// lose 12 and become PM, so 21 is written as 9 PM.
		if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (int)ILOCALHOUR == 0 )))  ) 
			{
			__context__.SourceCodeLine = 635;
			SLOCALTIME  .UpdateValue ( SLOCALTIME + "12" + ":" + STEMPMINUTE + " AM"  ) ; 
			}
		
		else 
			{
			__context__.SourceCodeLine = 636;
			if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (int)ILOCALHOUR < 12 )))  ) 
				{
				__context__.SourceCodeLine = 637;
				SLOCALTIME  .UpdateValue ( SLOCALTIME + Functions.ItoA (  (int) ( ILOCALHOUR ) ) + ":" + STEMPMINUTE + " AM"  ) ; 
				}
			
			else 
				{
				__context__.SourceCodeLine = 638;
				if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (int)ILOCALHOUR == 12 )))  ) 
					{
					__context__.SourceCodeLine = 639;
					SLOCALTIME  .UpdateValue ( SLOCALTIME + "12" + ":" + STEMPMINUTE + " PM"  ) ; 
					}
				
				else 
					{
					__context__.SourceCodeLine = 642;
					ILOCALHOUR = (ushort) ( (int)ILOCALHOUR - 12 ) ; 
					__context__.SourceCodeLine = 644;
					SLOCALTIME  .UpdateValue ( SLOCALTIME + Functions.ItoA (  (int) ( ILOCALHOUR ) ) + ":" + STEMPMINUTE + " PM"  ) ; 
					}
				
				}
			
			}
		
		__context__.SourceCodeLine = 646;
		if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
			{
			__context__.SourceCodeLine = 647;
			Trace ( "  sLocalTime:{0}\r\n", SLOCALTIME ) ; 
			}
		
		__context__.SourceCodeLine = 648;
		return ( SLOCALTIME ) ; 
		
		}

}
}
