/*
 * Turns numeric request codes into text values taken from the weather data held in this class's
 * fields, and picks weather map sector names. DOTVALUE uses ITYPE to choose a source: the LOCATION
 * structure (3), the CURRENT structure (4), or an element of the HOURLY (5) or DAILY (6) arrays
 * chosen by IINDEX. Within that source, IPARAMETERID chooses which string field to copy into the
 * result. IMAGESECTOR uses the map type to choose between the G_SIMAGESECTORNAME1 and
 * G_SIMAGESECTORNAME2 tables and indexes the chosen table by sector. When DEBUG is set, both
 * methods trace their inputs.
 */
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;

namespace CrestronModule_CRESTRON_WEATHER_DATA_ENGINE_V1_0_3
{
    public partial class CrestronModuleClass_CRESTRON_WEATHER_DATA_ENGINE_V1_0_3 : SplusObject
    {
   		/// <summary>
		/// DOTVALUE FUNCTION
		/// </summary>
		/// <param name="ITYPE">iType determines the source of the parameter value (Location, Current Conditions, Hourly Forecast, or Daily Forecast).</param>
		/// <param name="IPARAMETERID">iParameterID determines the parameter to return.</param>
		/// <param name="IINDEX">In the event an array is used, iIndex determines the instance of the parameter.</param>
        private CrestronString DOTVALUE( SplusExecutionContext __context__, ushort ITYPE, ushort IPARAMETERID, ushort IINDEX )
        {
        // The result is sized to 255 characters. At most one case below writes to it. If ITYPE is
        // not 3 to 6, or IPARAMETERID has no matching case, no UpdateValue call is made and the
        // string is returned as constructed.
        CrestronString SRETURN; SRETURN  = new CrestronString( InheritedStringEncoding, 255, this );
		
		// The three codes are traced before the lookup, so a wrong value in the debug output can
		// be matched to the type, parameter and index that produced it.
		if( Functions.TestForTrue( DEBUG.Value ) )
			{
			Trace( "\r\n*** ParameterValue ***\r\n" );
			Trace( "  iType:{0:d}\r\n",  (ushort) ( ITYPE ) ); 
			Trace( "  iParameterID:{0:d}\r\n",  (ushort) ( IPARAMETERID ) ); 
			Trace( "  iIndex:{0:d}\r\n",  (ushort) ( IINDEX ) ); 
				
			}//DebugTrace
		
		//Location data returns.
		if( ITYPE == 3 )
			{
			// Location parameter ids start at 3. Ids 1 and 2, and any id above 12, match no case
			// here. IINDEX is ignored because LOCATION is a single structure rather than an array.
			switch(IPARAMETERID)
				{
				case 3:
					{
					SRETURN.UpdateValue( LOCATION . SNAME );
					break;
					}

				case 4:	
					{
					SRETURN.UpdateValue( LOCATION . SSTATEABBR );
					break;
					}

				case 5:
					{
					SRETURN.UpdateValue( LOCATION . SCOUNTRYNAME );
					break;
					}

				case 6:
					{
					SRETURN.UpdateValue( LOCATION . SCOUNTRYFIPS );
					break;
					}

				case 7:	
					{
					SRETURN.UpdateValue( LOCATION . SLAT );
					break;
					}

				case 8:
					{
					SRETURN.UpdateValue( LOCATION . SLON );
					break;
					}

				case 9:	
					{
					SRETURN.UpdateValue( LOCATION . STIMEZONE );
					break;
					}

				case 10:	
					{
					SRETURN.UpdateValue( LOCATION . SISDAYLIGHTSAVINGS );
					break;
					}

				case 11:	
					{
					SRETURN.UpdateValue( LOCATION . SOBSERVESDAYLIGHTSAVINGS );
					break;
					}

				case 12:
					{
					SRETURN.UpdateValue( LOCATION . SCOUNTYNAME );
					break;
					}

				}//Select

			}//ITYPE

		//Current data returns.
		if( ITYPE == 4 )
			{
			// Current conditions accept parameter ids 1 to 25, and each id reads one string field
			// of CURRENT. As with location, IINDEX plays no part.
			switch( IPARAMETERID)
				{
				case 1:
					{
					SRETURN.UpdateValue( CURRENT . SREPORTTIME );
					
					}
					break;

				case 2:	
					{
					SRETURN.UpdateValue( CURRENT . STEMPF );
					
					}
					break;

				case 3:
					{
					SRETURN.UpdateValue( CURRENT . SDEWPTF );
					
					}
					break;

				case 4:	
					{
					SRETURN.UpdateValue( CURRENT . SRELHUMIDITY );
					
					}
					break;

				case 5:
					{
					SRETURN.UpdateValue( CURRENT . SWNDSPDMPH  );
					
					}
					break;

				case 6:
					{
					SRETURN.UpdateValue( CURRENT . SWNDDIRDEGR );
					
					}
					break;

				case 7:
					{
					SRETURN.UpdateValue( CURRENT . SWNDDIRCARDINAL );
					
					}
					break;

				case 8:
					{
					SRETURN.UpdateValue( CURRENT . SWNDGUSTMPH );
					
					}
					break;

				case 9:
					{
					SRETURN.UpdateValue( CURRENT . SPRESSURE );
					
					}
					break;

				case 10:
					{
					SRETURN.UpdateValue( CURRENT . SWEATHER );
					
					}
					break;

				case 11:
					{
					SRETURN.UpdateValue( CURRENT . SSKY );
					
					}
					break;

				case 12:
					{
					SRETURN.UpdateValue( CURRENT . SICONCODE );
					
					}
					break;

				case 13:
					{
					SRETURN.UpdateValue( CURRENT . SCEILING );
					
					}
					break;

				case 14:
					{
					SRETURN.UpdateValue( CURRENT . SVISIBILITY );
					
					}
					break;

				case 15:	
					{
					SRETURN.UpdateValue( CURRENT . SHEATIDXF );
					
					}
					break;

				case 16:
					{
					SRETURN.UpdateValue( CURRENT . SWNDCHILLF );
					
					}
					break;

				case 17:	
					{
					SRETURN.UpdateValue( CURRENT . SFEELSLIKEF );
					}
					break;

				case 18:
					{
					SRETURN.UpdateValue( CURRENT . SSNOWDEPTH );
					
					}
					break;

				case 19:
					{
					SRETURN.UpdateValue( CURRENT . S6HRMAX );
					
					}
					break;

				case 20:
					{
					SRETURN.UpdateValue( CURRENT . S24HRMAX );
					
					}
					break;

				case 21:	
					{
					SRETURN.UpdateValue( CURRENT . S6HRMIN );
					
					}
					break;

				case 22:	
					{
					SRETURN.UpdateValue( CURRENT . S24HRMIN );
					
					}
					break;

				case 23:
					{
					SRETURN.UpdateValue( CURRENT . S3HRPRECIP );
					
					}
					break;

				case 24:
					{
					SRETURN.UpdateValue( CURRENT . S6HRPRECIP );
					
					}
					break;

				case 25:
					{
					SRETURN.UpdateValue( CURRENT . S24HRPRECIP );
					}
					break;

				}//Select
			}//itype

		//Hourly data returns.
		if( ITYPE == 5)
			{
			// Hourly parameter ids run from 1 to 19. IINDEX selects the HOURLY element directly,
			// with no range check, so the caller must pass an index inside the array. For example,
			// (5, 3, 2) returns HOURLY[2].STEMPF.
			switch(IPARAMETERID)
				{
				case 1:
					{
					SRETURN.UpdateValue( HOURLY [ IINDEX ].SREPORTTIME );
					}
					break;

				case 2:	
					{
					SRETURN.UpdateValue( HOURLY [ IINDEX ].SVALIDDATELOCAL );
					}
					break;

				case 3:	
					{
					SRETURN.UpdateValue( HOURLY [ IINDEX ].STEMPF );
					}
					break;

				case 4:	
					{
					SRETURN.UpdateValue( HOURLY [ IINDEX ].SICONCODE );
					}
					break;

				case 5:
					{
					SRETURN.UpdateValue( HOURLY [ IINDEX ].SSKYSHORT );
					}
					break;

				case 6:	
					{
					SRETURN.UpdateValue( HOURLY [ IINDEX ].SSKYMEDIUM );
					}
					break;

				case 7:	
					{
					SRETURN.UpdateValue( HOURLY [ IINDEX ].SPRECIPCHANCE );
					}
					break;

				case 8:	
					{
					SRETURN.UpdateValue( HOURLY [ IINDEX ].SSNOWCHANCE );
					}
					break;

				case 9:
					{
					SRETURN.UpdateValue( HOURLY [ IINDEX ].SRELHUMIDITY );
					}
					break;

				case 10:	
					{
					SRETURN.UpdateValue( HOURLY [ IINDEX ].SWNDSPDMPH );
					}
					
				
					break;

				case 11:	
					{
					SRETURN.UpdateValue( HOURLY [ IINDEX ].SWNDDIRDEGR );
					}
					break;

				case 12:
					{
					SRETURN.UpdateValue( HOURLY [ IINDEX ].SWNDDIRCARDINAL );
					}
					break;

				case 13:	
					{
					SRETURN.UpdateValue( HOURLY [ IINDEX ].SHEATIDXF );
					}
					break;

				case 14:
					{
					SRETURN.UpdateValue( HOURLY [ IINDEX ].SWNDCHILLF );
					}
					break;

				case 15:	
					{
					SRETURN.UpdateValue( HOURLY [ IINDEX ].SVISIBILITYMI );
					}
					break;

				case 16:	
					{
					SRETURN.UpdateValue( HOURLY [ IINDEX ].SDEWPTF );
					}
					break;

				case 17:	
					{
					SRETURN.UpdateValue( HOURLY [ IINDEX ].SUVIDX );
					}
					break;

				case 18:	
					{
					SRETURN.UpdateValue( HOURLY [ IINDEX ].SUVDESCR );
					}
					break;

				case 19:	
					{
					SRETURN.UpdateValue( HOURLY [ IINDEX ].SDAYOFWEEK );
					}
					break;

				}//Select

			}//itype

		//Daily data returns.
		if( ITYPE == 6 )
			{
			// Daily parameter ids run from 1 to 18 and read from DAILY[IINDEX], with the same
			// indexing rule as the hourly branch. For example, (6, 2, 3) returns DAILY[3].SHITEMPF
			// and (6, 3, 3) returns DAILY[3].SLOTEMPF.
			switch(IPARAMETERID )
				{
				case 1:	
					{
					SRETURN.UpdateValue( DAILY [ IINDEX ].SVALIDDATELOCAL );
					}
					break;

				case 2:	
					{
					SRETURN.UpdateValue( DAILY [ IINDEX ].SHITEMPF );
					}
					break;

				case 3:	
					{
					SRETURN.UpdateValue( DAILY [ IINDEX ].SLOTEMPF );
					}
					break;

				case 4:
					{
					SRETURN.UpdateValue( DAILY [ IINDEX ].SSHORTPHRASE );
					}
					break;

				case 5:	
					{
					SRETURN.UpdateValue( DAILY [ IINDEX ].SPHRASEDAY );
					}
					break;

				case 6:	
					{
					SRETURN.UpdateValue( DAILY [ IINDEX ].SPHRASENIGHT );
					}
					break;

				case 7:
					{
					SRETURN.UpdateValue( DAILY [ IINDEX ].SICONCODE );
					}
					break;

				case 8:	
					{
					SRETURN.UpdateValue( DAILY [ IINDEX ].SSKYTEXT );
					}
					break;

				case 9:	
					{
					SRETURN.UpdateValue( DAILY [ IINDEX ].SPRECIPCHANCE );
					}
					break;

				case 10:	
					{
					SRETURN.UpdateValue( DAILY [ IINDEX ].SSNOWCHANCE );
					}
					break;

				case 11:	
					{
					SRETURN.UpdateValue( DAILY [ IINDEX ].SRELHUMIDITY );
					}
					break;

				case 12:
					{
					SRETURN.UpdateValue( DAILY [ IINDEX ].SWNDSPDMPH );
					}
					break;

				case 13:	
					{
					SRETURN.UpdateValue( DAILY [ IINDEX ].SWNDDIRDEGR );
					}
					break;

				case 14:	
					{
					SRETURN.UpdateValue( DAILY [ IINDEX ].SWNDDIRCARDINAL );
					}
					break;

				case 15:	
					{
					SRETURN.UpdateValue( DAILY [ IINDEX ].SUVIDX );
					}
					break;

				case 16:	
					{
					SRETURN.UpdateValue( DAILY [ IINDEX ].SUVDESCR );
					}
					break;

				case 17:	
					{
					SRETURN.UpdateValue( DAILY [ IINDEX ].SSUNRISE );
					}
					break;

				case 18:	
					{
					
					SRETURN.UpdateValue( DAILY [ IINDEX ].SSUNSET );
					}
					break;

				}//Select

			}//itype

			// The four type checks are separate ifs rather than an else chain. Because ITYPE holds
			// a single value, at most one block ever writes SRETURN.
			return SRETURN ;
			
        }// END FUNCTION DOTVALUE
		
		
		/// <summary>
		/// Get the weather map sector reference based on type.
		/// </summary>
		/// <param name="ITYPE">iType indicates the requested map type:  
		/// 1 - Obs; 2 - Radar; 3 - Radar Coverage; 4 - Forecast</param>
		/// <param name="ISECTOR">iSector indicates the area of interest of the map utilized.</param>
		/// <returns>SRETURN holding the sector name for the requested map type.</returns>
		private CrestronString IMAGESECTOR( SplusExecutionContext __context__, ushort ITYPE , ushort ISECTOR)
		{
		// Sector names are held in a 10-character string.
		CrestronString SRETURN; SRETURN  = new CrestronString( InheritedStringEncoding, 10, this );
		
		if( Functions.TestForTrue( DEBUG.Value ) )
			{
			Trace( "\r\n*** ImageSector ***\r\n" );
			Trace( "  iType:{0:d}\r\n",  (ushort) ( ITYPE ) ); 
			Trace( "  iSector:{0:d}\r\n",  (ushort) ( ISECTOR ) ); 
				
			}
		
		// The result is set explicitly to the empty string, so a map type outside 1 to 4 returns
		// an empty sector name rather than an unset value.
		SRETURN.UpdateValue( "" );
		
		// Obs (1) and forecast (4) maps share G_SIMAGESECTORNAME2, while radar (2) and radar
		// coverage (3) share G_SIMAGESECTORNAME1. In every case ISECTOR is used directly as the
		// table index, so it must be within the chosen table's range.
		switch( ITYPE )
			{
			case 1:
				{
				SRETURN.UpdateValue( G_SIMAGESECTORNAME2[ ISECTOR ] );
				}
				
				break;

			case 2:	
				{
				SRETURN.UpdateValue( G_SIMAGESECTORNAME1[ ISECTOR ] );
				}

				break;

			case 3:	
				{
				SRETURN.UpdateValue( G_SIMAGESECTORNAME1[ ISECTOR ] );
				}
				break;

		case 4:	
				{
				SRETURN.UpdateValue( G_SIMAGESECTORNAME2[ ISECTOR ] );
				}
				break;

			}// End Select
			
			// The chosen name is traced after the switch, so the debug output shows the input
			// codes together with the sector they resolved to, including an empty result.
			if( Functions.TestForTrue( DEBUG.Value ) )
				{
				Trace( "  sSector:{0}\r\n", SRETURN );     
				}
			
			return SRETURN ;
        }
    }
}
