/*
 * Sets up a weather user-interface module on the S+ runtime. It allocates every fixed-capacity
 * string buffer the module works in, creates each numbered digital, analog and serial signal, and
 * registers each signal in the list for its kind. It then attaches event handlers to selected
 * inputs. The partial class shares these fields with the event-handling methods, so every buffer
 * and signal must exist before the first event arrives; that is why handler registration comes
 * after all allocation. Two strings live on the nonvolatile storage object, so that object is
 * created first and only published through NVRAM at the very end.
 */
namespace CrestronModule_CRESTRON_WEATHER_UI_PROCESSOR_V1_0_2
{
    using Crestron.Logos.SplusObjects;
    using Crestron.Logos.SplusObjects.CrestronIO;
    using Crestron.SimplSharp;
    using Crestron.SimplSharp.CrestronIO;
    
    public partial class CrestronModuleClass_CRESTRON_WEATHER_UI_PROCESSOR_V1_0_2 : SplusObject
    {
        
        /// <summary>
        /// Runs once when the runtime initializes the module. It reads no input values and drives
        /// no outputs; it only builds objects and wiring. The steps run in a fixed sequence:
        /// nonvolatile storage, working strings, digital inputs, digital outputs, analog inputs,
        /// analog outputs, string outputs, buffer inputs, event handlers, and finally nonvolatile
        /// publication. Any new field that a handler reads or writes belongs above the handler
        /// block so it exists before that handler can fire.
        /// </summary>
        public override void LogosSplusInitialize()
        {
            // Created before any string because two of the strings below are fields of
            // _SplusNVRAM. Allocating them before this line would dereference a null reference.
            _SplusNVRAM = new SplusNVRAM(this);
            // Working buffer of 5000 characters, the same capacity as GLOBAL_MESSAGE_IN__DOLLAR__
            // created near the end, so a full buffer from that input fits here. G_SPARAMDATA two
            // lines down gets the same 5000 capacity and is a separate object.
            G_SDATA1  = new CrestronString( InheritedStringEncoding, 5000, this );
            // Largest working buffer, at 65000 characters, matching the capacity of
            // DATA_RESPONSE_IN__DOLLAR__. A complete buffer from that input can therefore be held
            // in one string without exceeding this capacity.
            G_SDATA2  = new CrestronString( InheritedStringEncoding, 65000, this );
            G_SPARAMDATA  = new CrestronString( InheritedStringEncoding, 5000, this );
            // Capacity is 50 characters, so any identifier stored here is limited to that length,
            // well below the other working buffers.
            G_SMYREQUESTID  = new CrestronString( InheritedStringEncoding, 50, this );
            // Both nonvolatile strings hang off _SplusNVRAM rather than the class itself. They are
            // allocated before PopulateCustomAttributeList runs on that object. The reset string
            // holds up to 15 characters and the default location ID up to 10.
            _SplusNVRAM.G_SNVRAMRESET  = new CrestronString( InheritedStringEncoding, 15, this );
            _SplusNVRAM.G_SDEFAULTLOCATIONID  = new CrestronString( InheritedStringEncoding, 10, this );
            // The current location ID has the same 10-character capacity as the nonvolatile
            // default location ID, so either string can hold any value the other holds.
            G_SCURRENTLOCATIONID  = new CrestronString( InheritedStringEncoding, 10, this );
            // Latitude and longitude are kept as text of at most 10 characters each, not as
            // numbers. A value such as a sign, digits and a decimal point must fit within those 10
            // characters.
            G_SCURRENTLATITUDE  = new CrestronString( InheritedStringEncoding, 10, this );
            G_SCURRENTLONGITUDE  = new CrestronString( InheritedStringEncoding, 10, this );
            // Plain C# array, so G_SDAYOFWEEK is indexed 0 to 6, unlike the InOutArray signal
            // groups below, which are indexed from 1. Each of the seven entries holds up to 3
            // characters.
            G_SDAYOFWEEK  = new CrestronString[ 7 ];
            for( uint i = 0; i < 7; i++ )
                G_SDAYOFWEEK [i] = new CrestronString( InheritedStringEncoding, 3, this );
            // Sixteen entries of up to 5 characters each, indexed 0 to 15. Every entry is
            // allocated here, so none is null afterwards.
            G_SIMAGESECTORNAME  = new CrestronString[ 16 ];
            for( uint i = 0; i < 16; i++ )
                G_SIMAGESECTORNAME [i] = new CrestronString( InheritedStringEncoding, 5, this );
            // Both field label tables have eleven entries, one more than the ten per-field output
            // groups, so indices 0 through 10 are valid. The first table allows 5 characters per
            // label and the second allows 10.
            G_SFIELDLABEL1  = new CrestronString[ 11 ];
            for( uint i = 0; i < 11; i++ )
                G_SFIELDLABEL1 [i] = new CrestronString( InheritedStringEncoding, 5, this );
            G_SFIELDLABEL2  = new CrestronString[ 11 ];
            for( uint i = 0; i < 11; i++ )
                G_SFIELDLABEL2 [i] = new CrestronString( InheritedStringEncoding, 10, this );
            
            // Digital inputs take indices 0 through 10 in declaration order. For each one, the
            // same number is passed to the constructor and used as the key in m_DigitalInputList.
            // DEBUG gets no handler in this method.
            DEBUG = new Crestron.Logos.SplusObjects.DigitalInput( 0, this );
            m_DigitalInputList.Add( 0, DEBUG );
            
            // The four menu groups each get a main and a details input at consecutive indices,
            // from 1 to 8. Push handlers are attached below to all four main inputs and to
            // MENU_TOMORROW_DETAILS only.
            MENU_HOURLY_MAIN = new Crestron.Logos.SplusObjects.DigitalInput( 1, this );
            m_DigitalInputList.Add( 1, MENU_HOURLY_MAIN );
            
            MENU_HOURLY_DETAILS = new Crestron.Logos.SplusObjects.DigitalInput( 2, this );
            m_DigitalInputList.Add( 2, MENU_HOURLY_DETAILS );
            
            MENU_TOMORROW_MAIN = new Crestron.Logos.SplusObjects.DigitalInput( 3, this );
            m_DigitalInputList.Add( 3, MENU_TOMORROW_MAIN );
            
            MENU_TOMORROW_DETAILS = new Crestron.Logos.SplusObjects.DigitalInput( 4, this );
            m_DigitalInputList.Add( 4, MENU_TOMORROW_DETAILS );
            
            MENU_WEEKEND_MAIN = new Crestron.Logos.SplusObjects.DigitalInput( 5, this );
            m_DigitalInputList.Add( 5, MENU_WEEKEND_MAIN );
            
            MENU_WEEKEND_DETAILS = new Crestron.Logos.SplusObjects.DigitalInput( 6, this );
            m_DigitalInputList.Add( 6, MENU_WEEKEND_DETAILS );
            
            MENU_DAILY_MAIN = new Crestron.Logos.SplusObjects.DigitalInput( 7, this );
            m_DigitalInputList.Add( 7, MENU_DAILY_MAIN );
            
            MENU_DAILY_DETAILS = new Crestron.Logos.SplusObjects.DigitalInput( 8, this );
            m_DigitalInputList.Add( 8, MENU_DAILY_DETAILS );
            
            // The previous and next paging inputs sit at indices 9 and 10, the last digital
            // inputs. Each is wired to its own push handler below.
            FIELDS_PREV = new Crestron.Logos.SplusObjects.DigitalInput( 9, this );
            m_DigitalInputList.Add( 9, FIELDS_PREV );
            
            FIELDS_NEXT = new Crestron.Logos.SplusObjects.DigitalInput( 10, this );
            m_DigitalInputList.Add( 10, FIELDS_NEXT );
            
            // Digital outputs 0 to 2 are single signals. The FIELD_ENABLE group continues the
            // numbering from 3, so a new single output added here would need an index that avoids
            // 3 through 12.
            HAVE_DEFAULT_WEATHER_DATA_FB = new Crestron.Logos.SplusObjects.DigitalOutput( 0, this );
            m_DigitalOutputList.Add( 0, HAVE_DEFAULT_WEATHER_DATA_FB );
            
            SHOW_DETAILS_PAGE = new Crestron.Logos.SplusObjects.DigitalOutput( 1, this );
            m_DigitalOutputList.Add( 1, SHOW_DETAILS_PAGE );
            
            WEEKEND_SHOW_FRI_SAT_SUN = new Crestron.Logos.SplusObjects.DigitalOutput( 2, this );
            m_DigitalOutputList.Add( 2, WEEKEND_SHOW_FRI_SAT_SUN );
            
            // Ten-element signal group addressed from 1 to 10. That is why the loop writes slot
            // i+1 while computing the signal index from i.
            FIELD_ENABLE = new InOutArray<DigitalOutput>( 10, this );
            for( uint i = 0; i < 10; i++ )
            {
                // The signal index is 3 + i. For example, i = 0 puts FIELD_ENABLE[1] at digital
                // output 3, and i = 9 puts FIELD_ENABLE[10] at digital output 12. Changing the
                // group size moves the end of this range.
                FIELD_ENABLE[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( 3 + i, this );
                m_DigitalOutputList.Add( 3 + i, FIELD_ENABLE[i+1] );
            }
            
            // Analog inputs occupy indices 0 to 5. The two buffer inputs created later continue at
            // 6 and 7, so analog and serial inputs use one index sequence without overlap.
            RADAR_SEVERE_REGION = new Crestron.Logos.SplusObjects.AnalogInput( 0, this );
            m_AnalogInputList.Add( 0, RADAR_SEVERE_REGION );
            
            SAT_CURRENT_FRONTS_REGION = new Crestron.Logos.SplusObjects.AnalogInput( 1, this );
            m_AnalogInputList.Add( 1, SAT_CURRENT_FRONTS_REGION );
            
            // UNITS_FORMAT, HOUR_FIELD_QTY and DAY_FIELD_QTY, like the two region inputs, get no
            // change handler in this method. Code that depends on them reads their current values
            // rather than reacting to a change.
            UNITS_FORMAT = new Crestron.Logos.SplusObjects.AnalogInput( 2, this );
            m_AnalogInputList.Add( 2, UNITS_FORMAT );
            
            HOUR_FIELD_QTY = new Crestron.Logos.SplusObjects.AnalogInput( 3, this );
            m_AnalogInputList.Add( 3, HOUR_FIELD_QTY );
            
            DAY_FIELD_QTY = new Crestron.Logos.SplusObjects.AnalogInput( 4, this );
            m_AnalogInputList.Add( 4, DAY_FIELD_QTY );
            
            // FIELD_SELECTED is the last analog input at index 5 and the only analog input wired
            // below to a change handler.
            FIELD_SELECTED = new Crestron.Logos.SplusObjects.AnalogInput( 5, this );
            m_AnalogInputList.Add( 5, FIELD_SELECTED );
            
            // Analog outputs take indices 0 to 3. String outputs start at 4, continuing the same
            // sequence, so the two kinds never share an index.
            MODULE_STATUS = new Crestron.Logos.SplusObjects.AnalogOutput( 0, this );
            m_AnalogOutputList.Add( 0, MODULE_STATUS );
            
            DEFAULT_ICONMODE = new Crestron.Logos.SplusObjects.AnalogOutput( 1, this );
            m_AnalogOutputList.Add( 1, DEFAULT_ICONMODE );
            
            CURRENT_ICONMODE = new Crestron.Logos.SplusObjects.AnalogOutput( 2, this );
            m_AnalogOutputList.Add( 2, CURRENT_ICONMODE );
            
            UI_ICONMODE = new Crestron.Logos.SplusObjects.AnalogOutput( 3, this );
            m_AnalogOutputList.Add( 3, UI_ICONMODE );
            
            // Ten analog outputs addressed 1 to 10 within the group. Slot n lines up by position
            // with FIELD_ENABLE[n].
            FIELD_ICONMODE = new InOutArray<AnalogOutput>( 10, this );
            for( uint i = 0; i < 10; i++ )
            {
                // The signal index is a named base constant plus i, so slot 1 sits at the base and
                // slot 10 at the base plus 9. The group therefore takes ten consecutive indices,
                // and the same expression is used for both construction and the list key.
                FIELD_ICONMODE[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( FIELD_ICONMODE__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( FIELD_ICONMODE__AnalogSerialOutput__ + i, FIELD_ICONMODE[i+1] );
            }
            
            // The first seven string outputs use literal indices 4 through 10, following directly
            // after the four analog outputs.
            REQUEST_STATUS__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( 4, this );
            m_StringOutputList.Add( 4, REQUEST_STATUS__DOLLAR__ );
            
            DATA_REQUEST_OUT__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( 5, this );
            m_StringOutputList.Add( 5, DATA_REQUEST_OUT__DOLLAR__ );
            
            IMAGE_RADAR_URL__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( 6, this );
            m_StringOutputList.Add( 6, IMAGE_RADAR_URL__DOLLAR__ );
            
            IMAGE_SATELLITE_URL__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( 7, this );
            m_StringOutputList.Add( 7, IMAGE_SATELLITE_URL__DOLLAR__ );
            
            IMAGE_SEVERE_URL__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( 8, this );
            m_StringOutputList.Add( 8, IMAGE_SEVERE_URL__DOLLAR__ );
            
            IMAGE_CURRENT_URL__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( 9, this );
            m_StringOutputList.Add( 9, IMAGE_CURRENT_URL__DOLLAR__ );
            
            IMAGE_LOCATION_URL__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( 10, this );
            m_StringOutputList.Add( 10, IMAGE_LOCATION_URL__DOLLAR__ );
            
            // From here on, each string output's index comes from its own named constant. That
            // same constant serves as both the constructor argument and the m_StringOutputList
            // key, so changing one place alone would split a signal from its registration.
            IMAGE_LOCATION_LARGE_URL__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( IMAGE_LOCATION_LARGE_URL__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( IMAGE_LOCATION_LARGE_URL__DOLLAR____AnalogSerialOutput__, IMAGE_LOCATION_LARGE_URL__DOLLAR__ );
            
            DEFAULT_NAMECOMBINED__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( DEFAULT_NAMECOMBINED__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( DEFAULT_NAMECOMBINED__DOLLAR____AnalogSerialOutput__, DEFAULT_NAMECOMBINED__DOLLAR__ );
            
            DEFAULT_DATAUPDATED__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( DEFAULT_DATAUPDATED__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( DEFAULT_DATAUPDATED__DOLLAR____AnalogSerialOutput__, DEFAULT_DATAUPDATED__DOLLAR__ );
            
            DEFAULT_TEMPERATURE__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( DEFAULT_TEMPERATURE__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( DEFAULT_TEMPERATURE__DOLLAR____AnalogSerialOutput__, DEFAULT_TEMPERATURE__DOLLAR__ );
            
            DEFAULT_FEELSLIKE__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( DEFAULT_FEELSLIKE__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( DEFAULT_FEELSLIKE__DOLLAR____AnalogSerialOutput__, DEFAULT_FEELSLIKE__DOLLAR__ );
            
            DEFAULT_SKY__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( DEFAULT_SKY__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( DEFAULT_SKY__DOLLAR____AnalogSerialOutput__, DEFAULT_SKY__DOLLAR__ );
            
            DEFAULT_HUMIDITY__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( DEFAULT_HUMIDITY__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( DEFAULT_HUMIDITY__DOLLAR____AnalogSerialOutput__, DEFAULT_HUMIDITY__DOLLAR__ );
            
            DEFAULT_HEATINDEX__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( DEFAULT_HEATINDEX__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( DEFAULT_HEATINDEX__DOLLAR____AnalogSerialOutput__, DEFAULT_HEATINDEX__DOLLAR__ );
            
            // The CURRENT_ outputs repeat several DEFAULT_ fields and add high and low
            // temperature, wind, wind chill, gust, day and night text with their labels, and
            // precipitation. Each output is registered under its own constant as above.
            CURRENT_DATAUPDATED__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( CURRENT_DATAUPDATED__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( CURRENT_DATAUPDATED__DOLLAR____AnalogSerialOutput__, CURRENT_DATAUPDATED__DOLLAR__ );
            
            CURRENT_TEMPERATURE__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( CURRENT_TEMPERATURE__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( CURRENT_TEMPERATURE__DOLLAR____AnalogSerialOutput__, CURRENT_TEMPERATURE__DOLLAR__ );
            
            CURRENT_TEMPERATUREH__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( CURRENT_TEMPERATUREH__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( CURRENT_TEMPERATUREH__DOLLAR____AnalogSerialOutput__, CURRENT_TEMPERATUREH__DOLLAR__ );
            
            CURRENT_TEMPERATUREL__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( CURRENT_TEMPERATUREL__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( CURRENT_TEMPERATUREL__DOLLAR____AnalogSerialOutput__, CURRENT_TEMPERATUREL__DOLLAR__ );
            
            CURRENT_FEELSLIKE__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( CURRENT_FEELSLIKE__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( CURRENT_FEELSLIKE__DOLLAR____AnalogSerialOutput__, CURRENT_FEELSLIKE__DOLLAR__ );
            
            CURRENT_HUMIDITY__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( CURRENT_HUMIDITY__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( CURRENT_HUMIDITY__DOLLAR____AnalogSerialOutput__, CURRENT_HUMIDITY__DOLLAR__ );
            
            CURRENT_SKY__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( CURRENT_SKY__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( CURRENT_SKY__DOLLAR____AnalogSerialOutput__, CURRENT_SKY__DOLLAR__ );
            
            CURRENT_WIND__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( CURRENT_WIND__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( CURRENT_WIND__DOLLAR____AnalogSerialOutput__, CURRENT_WIND__DOLLAR__ );
            
            CURRENT_HEATINDEX__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( CURRENT_HEATINDEX__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( CURRENT_HEATINDEX__DOLLAR____AnalogSerialOutput__, CURRENT_HEATINDEX__DOLLAR__ );
            
            CURRENT_WINDCHILL__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( CURRENT_WINDCHILL__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( CURRENT_WINDCHILL__DOLLAR____AnalogSerialOutput__, CURRENT_WINDCHILL__DOLLAR__ );
            
            CURRENT_WINDGUST__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( CURRENT_WINDGUST__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( CURRENT_WINDGUST__DOLLAR____AnalogSerialOutput__, CURRENT_WINDGUST__DOLLAR__ );
            
            CURRENT_DAYLABEL__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( CURRENT_DAYLABEL__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( CURRENT_DAYLABEL__DOLLAR____AnalogSerialOutput__, CURRENT_DAYLABEL__DOLLAR__ );
            
            CURRENT_DAY__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( CURRENT_DAY__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( CURRENT_DAY__DOLLAR____AnalogSerialOutput__, CURRENT_DAY__DOLLAR__ );
            
            CURRENT_NIGHTLABEL__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( CURRENT_NIGHTLABEL__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( CURRENT_NIGHTLABEL__DOLLAR____AnalogSerialOutput__, CURRENT_NIGHTLABEL__DOLLAR__ );
            
            CURRENT_NIGHT__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( CURRENT_NIGHT__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( CURRENT_NIGHT__DOLLAR____AnalogSerialOutput__, CURRENT_NIGHT__DOLLAR__ );
            
            CURRENT_PRECIPITATION__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( CURRENT_PRECIPITATION__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( CURRENT_PRECIPITATION__DOLLAR____AnalogSerialOutput__, CURRENT_PRECIPITATION__DOLLAR__ );
            
            // The UI_ outputs form the largest single-signal block. They cover conditions, wind
            // speed and direction, UV, day and night text, location names, coordinates, timezone
            // and time, each under its own index constant.
            UI_LABEL__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( UI_LABEL__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( UI_LABEL__DOLLAR____AnalogSerialOutput__, UI_LABEL__DOLLAR__ );
            
            UI_NAMECOMBINED__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( UI_NAMECOMBINED__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( UI_NAMECOMBINED__DOLLAR____AnalogSerialOutput__, UI_NAMECOMBINED__DOLLAR__ );
            
            UI_DATAUPDATED__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( UI_DATAUPDATED__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( UI_DATAUPDATED__DOLLAR____AnalogSerialOutput__, UI_DATAUPDATED__DOLLAR__ );
            
            UI_TEMPERATURE__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( UI_TEMPERATURE__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( UI_TEMPERATURE__DOLLAR____AnalogSerialOutput__, UI_TEMPERATURE__DOLLAR__ );
            
            UI_TEMPERATUREH__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( UI_TEMPERATUREH__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( UI_TEMPERATUREH__DOLLAR____AnalogSerialOutput__, UI_TEMPERATUREH__DOLLAR__ );
            
            UI_TEMPERATUREL__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( UI_TEMPERATUREL__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( UI_TEMPERATUREL__DOLLAR____AnalogSerialOutput__, UI_TEMPERATUREL__DOLLAR__ );
            
            UI_FEELSLIKE__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( UI_FEELSLIKE__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( UI_FEELSLIKE__DOLLAR____AnalogSerialOutput__, UI_FEELSLIKE__DOLLAR__ );
            
            UI_HUMIDITY__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( UI_HUMIDITY__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( UI_HUMIDITY__DOLLAR____AnalogSerialOutput__, UI_HUMIDITY__DOLLAR__ );
            
            UI_SKY__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( UI_SKY__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( UI_SKY__DOLLAR____AnalogSerialOutput__, UI_SKY__DOLLAR__ );
            
            UI_WIND__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( UI_WIND__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( UI_WIND__DOLLAR____AnalogSerialOutput__, UI_WIND__DOLLAR__ );
            
            UI_HEATINDEX__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( UI_HEATINDEX__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( UI_HEATINDEX__DOLLAR____AnalogSerialOutput__, UI_HEATINDEX__DOLLAR__ );
            
            UI_WINDCHILL__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( UI_WINDCHILL__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( UI_WINDCHILL__DOLLAR____AnalogSerialOutput__, UI_WINDCHILL__DOLLAR__ );
            
            UI_WINDSPEED__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( UI_WINDSPEED__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( UI_WINDSPEED__DOLLAR____AnalogSerialOutput__, UI_WINDSPEED__DOLLAR__ );
            
            UI_WINDDIRDEG__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( UI_WINDDIRDEG__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( UI_WINDDIRDEG__DOLLAR____AnalogSerialOutput__, UI_WINDDIRDEG__DOLLAR__ );
            
            UI_WINDDIRCARDINAL__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( UI_WINDDIRCARDINAL__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( UI_WINDDIRCARDINAL__DOLLAR____AnalogSerialOutput__, UI_WINDDIRCARDINAL__DOLLAR__ );
            
            UI_WINDGUST__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( UI_WINDGUST__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( UI_WINDGUST__DOLLAR____AnalogSerialOutput__, UI_WINDGUST__DOLLAR__ );
            
            UI_WEATHER__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( UI_WEATHER__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( UI_WEATHER__DOLLAR____AnalogSerialOutput__, UI_WEATHER__DOLLAR__ );
            
            UI_PRECIPITATION__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( UI_PRECIPITATION__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( UI_PRECIPITATION__DOLLAR____AnalogSerialOutput__, UI_PRECIPITATION__DOLLAR__ );
            
            UI_SNOW__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( UI_SNOW__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( UI_SNOW__DOLLAR____AnalogSerialOutput__, UI_SNOW__DOLLAR__ );
            
            UI_CLOUD__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( UI_CLOUD__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( UI_CLOUD__DOLLAR____AnalogSerialOutput__, UI_CLOUD__DOLLAR__ );
            
            UI_UV__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( UI_UV__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( UI_UV__DOLLAR____AnalogSerialOutput__, UI_UV__DOLLAR__ );
            
            UI_UVINDEX__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( UI_UVINDEX__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( UI_UVINDEX__DOLLAR____AnalogSerialOutput__, UI_UVINDEX__DOLLAR__ );
            
            UI_UVDESCRIPTION__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( UI_UVDESCRIPTION__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( UI_UVDESCRIPTION__DOLLAR____AnalogSerialOutput__, UI_UVDESCRIPTION__DOLLAR__ );
            
            UI_DAYLABEL__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( UI_DAYLABEL__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( UI_DAYLABEL__DOLLAR____AnalogSerialOutput__, UI_DAYLABEL__DOLLAR__ );
            
            UI_DAY__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( UI_DAY__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( UI_DAY__DOLLAR____AnalogSerialOutput__, UI_DAY__DOLLAR__ );
            
            UI_NIGHTLABEL__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( UI_NIGHTLABEL__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( UI_NIGHTLABEL__DOLLAR____AnalogSerialOutput__, UI_NIGHTLABEL__DOLLAR__ );
            
            UI_NIGHT__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( UI_NIGHT__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( UI_NIGHT__DOLLAR____AnalogSerialOutput__, UI_NIGHT__DOLLAR__ );
            
            UI_SNOWDEPTH__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( UI_SNOWDEPTH__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( UI_SNOWDEPTH__DOLLAR____AnalogSerialOutput__, UI_SNOWDEPTH__DOLLAR__ );
            
            UI_CITYNAME__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( UI_CITYNAME__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( UI_CITYNAME__DOLLAR____AnalogSerialOutput__, UI_CITYNAME__DOLLAR__ );
            
            UI_COUNTYNAME__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( UI_COUNTYNAME__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( UI_COUNTYNAME__DOLLAR____AnalogSerialOutput__, UI_COUNTYNAME__DOLLAR__ );
            
            UI_STATEABBR__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( UI_STATEABBR__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( UI_STATEABBR__DOLLAR____AnalogSerialOutput__, UI_STATEABBR__DOLLAR__ );
            
            UI_COUNTRYABBR__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( UI_COUNTRYABBR__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( UI_COUNTRYABBR__DOLLAR____AnalogSerialOutput__, UI_COUNTRYABBR__DOLLAR__ );
            
            UI_LATITUDE__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( UI_LATITUDE__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( UI_LATITUDE__DOLLAR____AnalogSerialOutput__, UI_LATITUDE__DOLLAR__ );
            
            UI_LONGITUDE__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( UI_LONGITUDE__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( UI_LONGITUDE__DOLLAR____AnalogSerialOutput__, UI_LONGITUDE__DOLLAR__ );
            
            UI_TIMEZONE__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( UI_TIMEZONE__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( UI_TIMEZONE__DOLLAR____AnalogSerialOutput__, UI_TIMEZONE__DOLLAR__ );
            
            UI_CURRENT_TIME__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( UI_CURRENT_TIME__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( UI_CURRENT_TIME__DOLLAR____AnalogSerialOutput__, UI_CURRENT_TIME__DOLLAR__ );
            
            // Seven ten-slot string groups follow the FIELD_ENABLE pattern: slots 1 to 10, with
            // signal indices from a base constant plus 0 to 9. Slot n of each group therefore
            // lines up by position with FIELD_ENABLE[n] and FIELD_ICONMODE[n].
            FIELD_LABEL_1__DOLLAR__ = new InOutArray<StringOutput>( 10, this );
            for( uint i = 0; i < 10; i++ )
            {
                FIELD_LABEL_1__DOLLAR__[i+1] = new Crestron.Logos.SplusObjects.StringOutput( FIELD_LABEL_1__DOLLAR____AnalogSerialOutput__ + i, this );
                m_StringOutputList.Add( FIELD_LABEL_1__DOLLAR____AnalogSerialOutput__ + i, FIELD_LABEL_1__DOLLAR__[i+1] );
            }
            
            FIELD_LABEL_2__DOLLAR__ = new InOutArray<StringOutput>( 10, this );
            for( uint i = 0; i < 10; i++ )
            {
                FIELD_LABEL_2__DOLLAR__[i+1] = new Crestron.Logos.SplusObjects.StringOutput( FIELD_LABEL_2__DOLLAR____AnalogSerialOutput__ + i, this );
                m_StringOutputList.Add( FIELD_LABEL_2__DOLLAR____AnalogSerialOutput__ + i, FIELD_LABEL_2__DOLLAR__[i+1] );
            }
            
            FIELD_TEMPERATURE__DOLLAR__ = new InOutArray<StringOutput>( 10, this );
            for( uint i = 0; i < 10; i++ )
            {
                FIELD_TEMPERATURE__DOLLAR__[i+1] = new Crestron.Logos.SplusObjects.StringOutput( FIELD_TEMPERATURE__DOLLAR____AnalogSerialOutput__ + i, this );
                m_StringOutputList.Add( FIELD_TEMPERATURE__DOLLAR____AnalogSerialOutput__ + i, FIELD_TEMPERATURE__DOLLAR__[i+1] );
            }
            
            FIELD_TEMPERATUREH__DOLLAR__ = new InOutArray<StringOutput>( 10, this );
            for( uint i = 0; i < 10; i++ )
            {
                FIELD_TEMPERATUREH__DOLLAR__[i+1] = new Crestron.Logos.SplusObjects.StringOutput( FIELD_TEMPERATUREH__DOLLAR____AnalogSerialOutput__ + i, this );
                m_StringOutputList.Add( FIELD_TEMPERATUREH__DOLLAR____AnalogSerialOutput__ + i, FIELD_TEMPERATUREH__DOLLAR__[i+1] );
            }
            
            FIELD_TEMPERATUREL__DOLLAR__ = new InOutArray<StringOutput>( 10, this );
            for( uint i = 0; i < 10; i++ )
            {
                FIELD_TEMPERATUREL__DOLLAR__[i+1] = new Crestron.Logos.SplusObjects.StringOutput( FIELD_TEMPERATUREL__DOLLAR____AnalogSerialOutput__ + i, this );
                m_StringOutputList.Add( FIELD_TEMPERATUREL__DOLLAR____AnalogSerialOutput__ + i, FIELD_TEMPERATUREL__DOLLAR__[i+1] );
            }
            
            FIELD_PRECIP_LABEL__DOLLAR__ = new InOutArray<StringOutput>( 10, this );
            for( uint i = 0; i < 10; i++ )
            {
                FIELD_PRECIP_LABEL__DOLLAR__[i+1] = new Crestron.Logos.SplusObjects.StringOutput( FIELD_PRECIP_LABEL__DOLLAR____AnalogSerialOutput__ + i, this );
                m_StringOutputList.Add( FIELD_PRECIP_LABEL__DOLLAR____AnalogSerialOutput__ + i, FIELD_PRECIP_LABEL__DOLLAR__[i+1] );
            }
            
            FIELD_PRECIP__DOLLAR__ = new InOutArray<StringOutput>( 10, this );
            for( uint i = 0; i < 10; i++ )
            {
                FIELD_PRECIP__DOLLAR__[i+1] = new Crestron.Logos.SplusObjects.StringOutput( FIELD_PRECIP__DOLLAR____AnalogSerialOutput__ + i, this );
                m_StringOutputList.Add( FIELD_PRECIP__DOLLAR____AnalogSerialOutput__ + i, FIELD_PRECIP__DOLLAR__[i+1] );
            }
            
            // Serial input at index 6, created as a buffer input with a 5000-character capacity
            // that matches G_SDATA1. It is registered in m_StringInputList alongside index 7.
            GLOBAL_MESSAGE_IN__DOLLAR__ = new Crestron.Logos.SplusObjects.BufferInput( 6, 5000, this );
            m_StringInputList.Add( 6, GLOBAL_MESSAGE_IN__DOLLAR__ );
            
            // Serial input at index 7 with a 65000-character capacity, sized to match G_SDATA2 so
            // its full contents can be moved into that working buffer.
            DATA_RESPONSE_IN__DOLLAR__ = new Crestron.Logos.SplusObjects.BufferInput( 7, 65000, this );
            m_StringInputList.Add( 7, DATA_RESPONSE_IN__DOLLAR__ );
            
            
            // Handlers are attached only after every signal and buffer exists, so no handler can
            // run against an unallocated field. Push handlers fire on the rising edge of a digital
            // input; seven digital inputs are wired here.
            MENU_HOURLY_MAIN.OnDigitalPush.Add( new InputChangeHandlerWrapper( MENU_HOURLY_MAIN_OnPush_0, false ) );
            MENU_TOMORROW_MAIN.OnDigitalPush.Add( new InputChangeHandlerWrapper( MENU_TOMORROW_MAIN_OnPush_1, false ) );
            MENU_TOMORROW_DETAILS.OnDigitalPush.Add( new InputChangeHandlerWrapper( MENU_TOMORROW_DETAILS_OnPush_2, false ) );
            MENU_WEEKEND_MAIN.OnDigitalPush.Add( new InputChangeHandlerWrapper( MENU_WEEKEND_MAIN_OnPush_3, false ) );
            MENU_DAILY_MAIN.OnDigitalPush.Add( new InputChangeHandlerWrapper( MENU_DAILY_MAIN_OnPush_4, false ) );
            // Paging in both directions is push-driven, with one handler per direction.
            FIELDS_PREV.OnDigitalPush.Add( new InputChangeHandlerWrapper( FIELDS_PREV_OnPush_5, false ) );
            FIELDS_NEXT.OnDigitalPush.Add( new InputChangeHandlerWrapper( FIELDS_NEXT_OnPush_6, false ) );
            // FIELD_SELECTED fires on any change of its analog value rather than on a push, making
            // it the only value-driven handler in this block.
            FIELD_SELECTED.OnAnalogChange.Add( new InputChangeHandlerWrapper( FIELD_SELECTED_OnChange_7, false ) );
            // Both serial inputs fire on each change of their buffer. The 5000-character message
            // input and the 65000-character response input each have a separate handler.
            GLOBAL_MESSAGE_IN__DOLLAR__.OnSerialChange.Add( new InputChangeHandlerWrapper( GLOBAL_MESSAGE_IN__DOLLAR___OnChange_8, false ) );
            DATA_RESPONSE_IN__DOLLAR__.OnSerialChange.Add( new InputChangeHandlerWrapper( DATA_RESPONSE_IN__DOLLAR___OnChange_9, false ) );
            
            // Runs after both nonvolatile strings have been allocated on _SplusNVRAM, so they
            // exist by the time this call works on the object.
            _SplusNVRAM.PopulateCustomAttributeList( true );
            
            // Published last, once the nonvolatile object is fully built and its attribute list
            // populated, so NVRAM never refers to a partly constructed object.
            NVRAM = _SplusNVRAM;
            
        }
        
    }
}
