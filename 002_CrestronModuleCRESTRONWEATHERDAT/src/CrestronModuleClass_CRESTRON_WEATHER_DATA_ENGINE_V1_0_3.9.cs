/*
 * Builds the runtime state of this S+ weather engine. LogosSplusInitialize allocates the global
 * string buffers and the arrays of record structures, creates the TCP client, and registers each
 * digital, analog, string and buffer signal under its index. It then attaches handlers to the
 * clock, location, request and socket events, so every field exists before events start arriving.
 * LOCATIONDATA and CURRENTDATA define string records for one location and its current conditions,
 * each field sized at construction.
 */
using Crestron.Logos.SplusObjects;

namespace CrestronModule_CRESTRON_WEATHER_DATA_ENGINE_V1_0_3
{
    public partial class CrestronModuleClass_CRESTRON_WEATHER_DATA_ENGINE_V1_0_3 : Crestron.Logos.SplusObjects.SplusObject
    {
        /// <summary>
        /// These constants only size arrays: 16 sector names, 14 and 49 image sector names, 49
        /// HOURLY entries, and 11 entries each for DAILY, ALERT and PREVIOUSALERT.
        /// </summary>
        private const int Constant14 = 14;
        private const int Constant16 = 16;
        private const int Constant11 = 11;
        private const int Constant49 = 49;
    
    public override void LogosSplusInitialize()
    {
        // The NVRAM structure is created first but is only populated and exposed through NVRAM at
        // the very end of this method, after every other member exists.
        _SplusNVRAM = new SplusNVRAM( this );
        // G_SDATA1 holds up to 65534 characters, the same size as the TCP client's buffer, so it
        // can take as much as the client buffers. The other two data strings hold 5000 each, the
        // same as DATA_REQUEST_IN.
        G_SDATA1  = new CrestronString( InheritedStringEncoding, 65534, this );
        G_SDATA2  = new CrestronString( InheritedStringEncoding, 5000, this );
        G_SPARAMDATA  = new CrestronString( InheritedStringEncoding, 5000, this );
        // Each slot needs its own CrestronString, because allocating the array alone leaves all 16
        // entries null.
        G_SSECTORNAME  = new CrestronString[ Constant16 ];
        for( uint i = 0; i < Constant16; i++ )
            G_SSECTORNAME [i] = new CrestronString( InheritedStringEncoding, 5, this );
        G_SDEFAULTLOCATIONID  = new CrestronString( InheritedStringEncoding, 10, this );
        // G_SIMAGESECTORNAME1 gets 14 and G_SIMAGESECTORNAME2 gets 49 five-character entries, each
        // filled one by one for the same reason as the sector names.
        G_SIMAGESECTORNAME1  = new CrestronString[ Constant14 ];
        for( uint i = 0; i < Constant14; i++ )
            G_SIMAGESECTORNAME1 [i] = new CrestronString( InheritedStringEncoding, 5, this );
        G_SIMAGESECTORNAME2  = new CrestronString[ Constant49 ];
        for( uint i = 0; i < Constant49; i++ )
            G_SIMAGESECTORNAME2 [i] = new CrestronString( InheritedStringEncoding, 5, this );
        // The 65534 buffer size matches G_SDATA1. The client's connect, disconnect, receive and
        // status events are wired near the end of this method.
        TCPWEATHERCLIENT = new SplusTcpClient ( 65534, this );
        // Each structure is constructed with this module as owner and the volatile flag true.
        // PopulateCustomAttributeList(false) is then called on it, the same two steps used for
        // every structure instance below.
        LOCATION  = new LOCATIONDATA( this, true );
        LOCATION .PopulateCustomAttributeList( false );
        
        CURRENT  = new CURRENTDATA( this, true );
        CURRENT .PopulateCustomAttributeList( false );
        
        // HOURLY gets 49 slots, indices 0 to 48, and each slot is a separate HOURLYDATA instance.
        HOURLY = new HOURLYDATA[ Constant49 ];
        for( uint i = 0; i < Constant49; i++ )
        {
            HOURLY [i] = new HOURLYDATA( this, true );
            HOURLY [i].PopulateCustomAttributeList( false );
        }
        // DAILY, ALERT and PREVIOUSALERT all use Constant11, so each has 11 entries, indices 0 to
        // 10.
        DAILY = new DAILYDATA[ Constant11 ];
        for( uint i = 0; i < Constant11; i++ )
        {
            DAILY [i] = new DAILYDATA( this, true );
            DAILY [i].PopulateCustomAttributeList( false );
        }
        ALERT = new ALERTDATA[ Constant11 ];
        for( uint i = 0; i < Constant11; i++ )
        {
            ALERT [i] = new ALERTDATA( this, true );
            ALERT [i].PopulateCustomAttributeList( false );
        }
        PREVIOUSALERT = new PREVIOUSALERTDATA[ Constant11 ];
        for( uint i = 0; i < Constant11; i++ )
        {
            PREVIOUSALERT [i] = new PREVIOUSALERTDATA( this, true );
            PREVIOUSALERT [i].PopulateCustomAttributeList( false );
        }
        
        // Digital inputs take indices 0 to 2, and each is added to m_DigitalInputList under the
        // same number it was constructed with. No handler is attached to DEBUG in this method.
        DEBUG = new Crestron.Logos.SplusObjects.DigitalInput( 0, this );
        m_DigitalInputList.Add( 0, DEBUG );
        
        CLOCK_1MIN = new Crestron.Logos.SplusObjects.DigitalInput( 1, this );
        m_DigitalInputList.Add( 1, CLOCK_1MIN );
        
        GET_DEFAULT_WEATHER_DATA = new Crestron.Logos.SplusObjects.DigitalInput( 2, this );
        m_DigitalInputList.Add( 2, GET_DEFAULT_WEATHER_DATA );
        
        // The one digital output uses index 0 in the output numbering, which is separate from the
        // digital inputs.
        HAVE_DEFAULT_WEATHER_DATA = new Crestron.Logos.SplusObjects.DigitalOutput( 0, this );
        m_DigitalOutputList.Add( 0, HAVE_DEFAULT_WEATHER_DATA );
        
        // Analog inputs take indices 0 and 1, and the string inputs below continue at 2 to 6, so
        // no number is reused across analog and string inputs. No change handler is attached to
        // TCP_PORT or UNITS_FORMAT here.
        TCP_PORT = new Crestron.Logos.SplusObjects.AnalogInput( 0, this );
        m_AnalogInputList.Add( 0, TCP_PORT );
        
        UNITS_FORMAT = new Crestron.Logos.SplusObjects.AnalogInput( 1, this );
        m_AnalogInputList.Add( 1, UNITS_FORMAT );
        
        // Analog outputs 0 to 9 use literal indices. CURRENT_PRECIPCHANCE and all the string
        // outputs use named index constants instead, and each constant is passed both to the
        // constructor and as the list key.
        MODULE_STATUS = new Crestron.Logos.SplusObjects.AnalogOutput( 0, this );
        m_AnalogOutputList.Add( 0, MODULE_STATUS );
        
        CURRENT_TEMP = new Crestron.Logos.SplusObjects.AnalogOutput( 1, this );
        m_AnalogOutputList.Add( 1, CURRENT_TEMP );
        
        CURRENT_FEELSLIKE = new Crestron.Logos.SplusObjects.AnalogOutput( 2, this );
        m_AnalogOutputList.Add( 2, CURRENT_FEELSLIKE );
        
        CURRENT_WINDCHILL = new Crestron.Logos.SplusObjects.AnalogOutput( 3, this );
        m_AnalogOutputList.Add( 3, CURRENT_WINDCHILL );
        
        CURRENT_HEATINDEX = new Crestron.Logos.SplusObjects.AnalogOutput( 4, this );
        m_AnalogOutputList.Add( 4, CURRENT_HEATINDEX );
        
        CURRENT_DEWPOINT = new Crestron.Logos.SplusObjects.AnalogOutput( 5, this );
        m_AnalogOutputList.Add( 5, CURRENT_DEWPOINT );
        
        CURRENT_RELHUMIDITY = new Crestron.Logos.SplusObjects.AnalogOutput( 6, this );
        m_AnalogOutputList.Add( 6, CURRENT_RELHUMIDITY );
        
        CURRENT_WINDSPEED = new Crestron.Logos.SplusObjects.AnalogOutput( 7, this );
        m_AnalogOutputList.Add( 7, CURRENT_WINDSPEED );
        
        CURRENT_WINDGUST = new Crestron.Logos.SplusObjects.AnalogOutput( 8, this );
        m_AnalogOutputList.Add( 8, CURRENT_WINDGUST );
        
        CURRENT_PRESSURE = new Crestron.Logos.SplusObjects.AnalogOutput( 9, this );
        m_AnalogOutputList.Add( 9, CURRENT_PRESSURE );
        
        CURRENT_PRECIPCHANCE = new Crestron.Logos.SplusObjects.AnalogOutput( CURRENT_PRECIPCHANCE__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( CURRENT_PRECIPCHANCE__AnalogSerialOutput__, CURRENT_PRECIPCHANCE );
        
        // The second argument caps each input's length: 50 for the URL, 12 for the location ID and
        // 20 for each coordinate. Of these four, only the location ID and longitude get change
        // handlers below.
        TCP_URL__DOLLAR__ = new Crestron.Logos.SplusObjects.StringInput( 2, 50, this );
        m_StringInputList.Add( 2, TCP_URL__DOLLAR__ );
        
        DEFAULT_LOCATIONID__DOLLAR__ = new Crestron.Logos.SplusObjects.StringInput( 3, 12, this );
        m_StringInputList.Add( 3, DEFAULT_LOCATIONID__DOLLAR__ );
        
        DEFAULT_LOCATION_LATITUDE__DOLLAR__ = new Crestron.Logos.SplusObjects.StringInput( 4, 20, this );
        m_StringInputList.Add( 4, DEFAULT_LOCATION_LATITUDE__DOLLAR__ );
        
        DEFAULT_LOCATION_LONGITUDE__DOLLAR__ = new Crestron.Logos.SplusObjects.StringInput( 5, 20, this );
        m_StringInputList.Add( 5, DEFAULT_LOCATION_LONGITUDE__DOLLAR__ );
        
        MODULE_STATUS__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( MODULE_STATUS__DOLLAR____AnalogSerialOutput__, this );
        m_StringOutputList.Add( MODULE_STATUS__DOLLAR____AnalogSerialOutput__, MODULE_STATUS__DOLLAR__ );
        
        ERROR_MESSAGE__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( ERROR_MESSAGE__DOLLAR____AnalogSerialOutput__, this );
        m_StringOutputList.Add( ERROR_MESSAGE__DOLLAR____AnalogSerialOutput__, ERROR_MESSAGE__DOLLAR__ );
        
        LAST_REQUEST__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( LAST_REQUEST__DOLLAR____AnalogSerialOutput__, this );
        m_StringOutputList.Add( LAST_REQUEST__DOLLAR____AnalogSerialOutput__, LAST_REQUEST__DOLLAR__ );
        
        GLOBAL_MESSAGE_OUT__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( GLOBAL_MESSAGE_OUT__DOLLAR____AnalogSerialOutput__, this );
        m_StringOutputList.Add( GLOBAL_MESSAGE_OUT__DOLLAR____AnalogSerialOutput__, GLOBAL_MESSAGE_OUT__DOLLAR__ );
        
        DATA_RESPONSE_OUT__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( DATA_RESPONSE_OUT__DOLLAR____AnalogSerialOutput__, this );
        m_StringOutputList.Add( DATA_RESPONSE_OUT__DOLLAR____AnalogSerialOutput__, DATA_RESPONSE_OUT__DOLLAR__ );
        
        // A BufferInput of 5000 characters that is stored in the string input list at index 6. Its
        // change event is handled by DATA_REQUEST_IN__DOLLAR___OnChange_8.
        DATA_REQUEST_IN__DOLLAR__ = new Crestron.Logos.SplusObjects.BufferInput( 6, 5000, this );
        m_StringInputList.Add( 6, DATA_REQUEST_IN__DOLLAR__ );
        
        // The wait callbacks are bound to their methods here, so each delegate exists once events
        // begin to fire.
        __SPLS_TMPVAR__WAITLABEL_0___Callback = new WaitFunction( __SPLS_TMPVAR__WAITLABEL_0___CallbackFn );
        __SPLS_TMPVAR__WAITLABEL_1___Callback = new WaitFunction( __SPLS_TMPVAR__WAITLABEL_1___CallbackFn );
        HTTPTIMEOUT_Callback = new WaitFunction( HTTPTIMEOUT_CallbackFn );
        
        // Handlers are attached only after every input and the TCP client have been constructed,
        // because attaching earlier would dereference a null field. Every wrapper here is created
        // with false as its second argument.
        CLOCK_1MIN.OnDigitalPush.Add( new InputChangeHandlerWrapper( CLOCK_1MIN_OnPush_0, false ) );
        DEFAULT_LOCATIONID__DOLLAR__.OnSerialChange.Add( new InputChangeHandlerWrapper( DEFAULT_LOCATIONID__DOLLAR___OnChange_1, false ) );
        GET_DEFAULT_WEATHER_DATA.OnDigitalPush.Add( new InputChangeHandlerWrapper( GET_DEFAULT_WEATHER_DATA_OnPush_2, false ) );
        DEFAULT_LOCATION_LONGITUDE__DOLLAR__.OnSerialChange.Add( new InputChangeHandlerWrapper( DEFAULT_LOCATION_LONGITUDE__DOLLAR___OnChange_3, false ) );
        // Each of the four socket events on TCPWEATHERCLIENT gets its own handler. The handler
        // numbers 4 to 7 follow registration order, interleaved with the input handlers.
        TCPWEATHERCLIENT.OnSocketConnect.Add( new SocketHandlerWrapper( TCPWEATHERCLIENT_OnSocketConnect_4, false ) );
        TCPWEATHERCLIENT.OnSocketDisconnect.Add( new SocketHandlerWrapper( TCPWEATHERCLIENT_OnSocketDisconnect_5, false ) );
        TCPWEATHERCLIENT.OnSocketReceive.Add( new SocketHandlerWrapper( TCPWEATHERCLIENT_OnSocketReceive_6, false ) );
        TCPWEATHERCLIENT.OnSocketStatus.Add( new SocketHandlerWrapper( TCPWEATHERCLIENT_OnSocketStatus_7, false ) );
        DATA_REQUEST_IN__DOLLAR__.OnSerialChange.Add( new InputChangeHandlerWrapper( DATA_REQUEST_IN__DOLLAR___OnChange_8, false ) );
        // NVRAM is populated with true, unlike the false used for the structures above, and is
        // then exposed through NVRAM. SplusNVRAM declares no fields, so it carries no stored
        // values.
        _SplusNVRAM.PopulateCustomAttributeList( true );
        NVRAM = _SplusNVRAM;
        
        
    }
    
    /// <summary>
    /// Passes the instance name, reference ID and string encoding to SplusObject. All allocation
    /// happens in LogosSplusInitialize, not here.
    /// </summary>
    public CrestronModuleClass_CRESTRON_WEATHER_DATA_ENGINE_V1_0_3 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    /// <summary>
    /// A structure with no members; like the other structure types, the type itself carries index
    /// -1 while fields are numbered from 0.
    /// </summary>
    [SplusStructAttribute(-1, true, false)]
    public class SplusNVRAM : SplusStructureBase
    {
    
        public SplusNVRAM( SplusObject __caller__ )
            : base( __caller__ )
        {
        }
        
    }
    
}

/// <summary>
/// Holds one location's descriptive strings in ten fields, numbered 0 to 9 by SplusStructAttribute
/// in declaration order.
/// </summary>
[SplusStructAttribute(-1, true, false)]
public class LOCATIONDATA : SplusStructureBase
{

    [SplusStructAttribute(0, false, false)]
    public CrestronString SNAME;
    [SplusStructAttribute(1, false, false)]
    public CrestronString SSTATEABBR;
    [SplusStructAttribute(2, false, false)]
    public CrestronString SCOUNTRYNAME;
    [SplusStructAttribute(3, false, false)]
    public CrestronString SCOUNTRYFIPS;
    [SplusStructAttribute(4, false, false)]
    public CrestronString SLAT;
    [SplusStructAttribute(5, false, false)]
    public CrestronString SLON;
    [SplusStructAttribute(6, false, false)]
    public CrestronString STIMEZONE;
    [SplusStructAttribute(7, false, false)]
    public CrestronString SISDAYLIGHTSAVINGS;
    [SplusStructAttribute(8, false, false)]
    public CrestronString SOBSERVESDAYLIGHTSAVINGS;
    [SplusStructAttribute(9, false, false)]
    public CrestronString SCOUNTYNAME;
    
    /// <summary>
    /// Each field gets its own CrestronString with the owner's encoding and a fixed capacity. Names
    /// and the county take 50 characters, and the state abbreviation takes 10.
    /// </summary>
    public LOCATIONDATA( SplusObject __caller__, bool bIsStructureVolatile ) : base( __caller__, bIsStructureVolatile ) 
    { 
        SNAME  = new CrestronString( Owner.InheritedStringEncoding, 50, Owner ) ;
        SSTATEABBR  = new CrestronString( Owner.InheritedStringEncoding, 10, Owner ) ;
        SCOUNTRYNAME  = new CrestronString( Owner.InheritedStringEncoding, 50, Owner ) ;
        SCOUNTRYFIPS  = new CrestronString( Owner.InheritedStringEncoding, 5, Owner ) ;
        // Latitude and longitude hold 8 characters each, so "-122.419" (8 characters) fits but a
        // value with one more digit would not.
        SLAT  = new CrestronString( Owner.InheritedStringEncoding, 8, Owner ) ;
        SLON  = new CrestronString( Owner.InheritedStringEncoding, 8, Owner ) ;
        // STIMEZONE holds 3 characters, and the two daylight-savings fields hold 5 each, enough
        // for the text "false".
        STIMEZONE  = new CrestronString( Owner.InheritedStringEncoding, 3, Owner ) ;
        SISDAYLIGHTSAVINGS  = new CrestronString( Owner.InheritedStringEncoding, 5, Owner ) ;
        SOBSERVESDAYLIGHTSAVINGS  = new CrestronString( Owner.InheritedStringEncoding, 5, Owner ) ;
        SCOUNTYNAME  = new CrestronString( Owner.InheritedStringEncoding, 50, Owner ) ;
        
        
    }
    
}

/// <summary>
/// A current-conditions record of 25 string fields, indexed 0 to 24 in declaration order.
/// </summary>
[SplusStructAttribute(-1, true, false)]
public class CURRENTDATA : SplusStructureBase
{

    [SplusStructAttribute(0, false, false)]
    public CrestronString SREPORTTIME;
    [SplusStructAttribute(1, false, false)]
    public CrestronString STEMPF;
    [SplusStructAttribute(2, false, false)]
    public CrestronString SDEWPTF;
    [SplusStructAttribute(3, false, false)]
    public CrestronString SRELHUMIDITY;
    [SplusStructAttribute(4, false, false)]
    public CrestronString SWNDSPDMPH;
    [SplusStructAttribute(5, false, false)]
    public CrestronString SWNDDIRDEGR;
    [SplusStructAttribute(6, false, false)]
    public CrestronString SWNDDIRCARDINAL;
    [SplusStructAttribute(7, false, false)]
    public CrestronString SWNDGUSTMPH;
    [SplusStructAttribute(8, false, false)]
    public CrestronString SPRESSURE;
    [SplusStructAttribute(9, false, false)]
    public CrestronString SWEATHER;
    [SplusStructAttribute(10, false, false)]
    public CrestronString SSKY;
    [SplusStructAttribute(11, false, false)]
    public CrestronString SICONCODE;
    [SplusStructAttribute(12, false, false)]
    public CrestronString SCEILING;
    [SplusStructAttribute(13, false, false)]
    public CrestronString SVISIBILITY;
    [SplusStructAttribute(14, false, false)]
    public CrestronString SHEATIDXF;
    [SplusStructAttribute(15, false, false)]
    public CrestronString SWNDCHILLF;
    [SplusStructAttribute(16, false, false)]
    public CrestronString SFEELSLIKEF;
    [SplusStructAttribute(17, false, false)]
    public CrestronString SSNOWDEPTH;
    [SplusStructAttribute(18, false, false)]
    public CrestronString S6HRMAX;
    [SplusStructAttribute(19, false, false)]
    public CrestronString S24HRMAX;
    [SplusStructAttribute(20, false, false)]
    public CrestronString S6HRMIN;
    [SplusStructAttribute(21, false, false)]
    public CrestronString S24HRMIN;
    [SplusStructAttribute(22, false, false)]
    public CrestronString S3HRPRECIP;
    [SplusStructAttribute(23, false, false)]
    public CrestronString S6HRPRECIP;
    [SplusStructAttribute(24, false, false)]
    public CrestronString S24HRPRECIP;
    
    /// <summary>
    /// Every field is allocated with a fixed capacity here; SREPORTTIME allows the most at 25
    /// characters.
    /// </summary>
    public CURRENTDATA( SplusObject __caller__, bool bIsStructureVolatile ) : base( __caller__, bIsStructureVolatile ) 
    { 
        SREPORTTIME  = new CrestronString( Owner.InheritedStringEncoding, 25, Owner ) ;
        // STEMPF allows 4 characters, e.g. "-10" or "104". Dew point, humidity, wind speed,
        // direction, gust and icon code allow only 3.
        STEMPF  = new CrestronString( Owner.InheritedStringEncoding, 4, Owner ) ;
        SDEWPTF  = new CrestronString( Owner.InheritedStringEncoding, 3, Owner ) ;
        SRELHUMIDITY  = new CrestronString( Owner.InheritedStringEncoding, 3, Owner ) ;
        SWNDSPDMPH  = new CrestronString( Owner.InheritedStringEncoding, 3, Owner ) ;
        SWNDDIRDEGR  = new CrestronString( Owner.InheritedStringEncoding, 3, Owner ) ;
        SWNDDIRCARDINAL  = new CrestronString( Owner.InheritedStringEncoding, 3, Owner ) ;
        SWNDGUSTMPH  = new CrestronString( Owner.InheritedStringEncoding, 3, Owner ) ;
        // SPRESSURE allows 7 characters, so "1013.25" just fits. SWEATHER allows 20 and SSKY
        // allows 35.
        SPRESSURE  = new CrestronString( Owner.InheritedStringEncoding, 7, Owner ) ;
        SWEATHER  = new CrestronString( Owner.InheritedStringEncoding, 20, Owner ) ;
        SSKY  = new CrestronString( Owner.InheritedStringEncoding, 35, Owner ) ;
        SICONCODE  = new CrestronString( Owner.InheritedStringEncoding, 3, Owner ) ;
        SCEILING  = new CrestronString( Owner.InheritedStringEncoding, 5, Owner ) ;
        SVISIBILITY  = new CrestronString( Owner.InheritedStringEncoding, 4, Owner ) ;
        // Heat index, wind chill, feels-like and the 6- and 24-hour min/max temperatures all match
        // STEMPF's 4-character limit.
        SHEATIDXF  = new CrestronString( Owner.InheritedStringEncoding, 4, Owner ) ;
        SWNDCHILLF  = new CrestronString( Owner.InheritedStringEncoding, 4, Owner ) ;
        SFEELSLIKEF  = new CrestronString( Owner.InheritedStringEncoding, 4, Owner ) ;
        SSNOWDEPTH  = new CrestronString( Owner.InheritedStringEncoding, 3, Owner ) ;
        S6HRMAX  = new CrestronString( Owner.InheritedStringEncoding, 4, Owner ) ;
        S24HRMAX  = new CrestronString( Owner.InheritedStringEncoding, 4, Owner ) ;
        S6HRMIN  = new CrestronString( Owner.InheritedStringEncoding, 4, Owner ) ;
        S24HRMIN  = new CrestronString( Owner.InheritedStringEncoding, 4, Owner ) ;
        // Each precipitation total allows 6 characters, e.g. "12.345".
        S3HRPRECIP  = new CrestronString( Owner.InheritedStringEncoding, 6, Owner ) ;
        S6HRPRECIP  = new CrestronString( Owner.InheritedStringEncoding, 6, Owner ) ;
        S24HRPRECIP  = new CrestronString( Owner.InheritedStringEncoding, 6, Owner ) ;
        
        
    }
    
}

}
