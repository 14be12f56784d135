/*
 * Declares the signal interface, module-wide state and two helper routines of a SIMPL+ module
 * class for a weather display. On the input side it takes menu and paging digitals, region, units
 * and field-count analogs, and two buffer inputs; on the output side it drives status and
 * icon-mode analogs, image URLs, weather text strings and arrays of per-field outputs. Constants
 * give every signal its index, the fields hold the signal objects, and the ushort and
 * CrestronString fields hold shared state for the whole instance. FTOC turns a Fahrenheit reading
 * held as text into a rounded Celsius string with integer math only, and PRINTRXBUF writes a
 * buffer to the trace output in slices of up to 250 characters. FTOC traces its steps only while
 * DEBUG is high, while PRINTRXBUF prints the buffer whatever DEBUG is and uses it only for its
 * heading.
 */
using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;

namespace CrestronModule_CRESTRON_WEATHER_UI_PROCESSOR_V1_0_2
{
    public partial class CrestronModuleClass_CRESTRON_WEATHER_UI_PROCESSOR_V1_0_2 : Crestron.Logos.SplusObjects.SplusObject
    {
        #region Variables
        // Signal indexes
        private const uint DEBUG__DigitalInput__ = 0u;
        /// <summary>
        /// Digital inputs are numbered in their own sequence from 0: DEBUG takes 0, and the menu
        /// and paging inputs continue without gaps up to 10.
        /// </summary>
        private const uint MENU_HOURLY_MAIN__DigitalInput__ = 1u;
        private const uint MENU_HOURLY_DETAILS__DigitalInput__ = 2u;
        private const uint MENU_TOMORROW_MAIN__DigitalInput__ = 3u;
        private const uint MENU_TOMORROW_DETAILS__DigitalInput__ = 4u;
        private const uint MENU_WEEKEND_MAIN__DigitalInput__ = 5u;
        private const uint MENU_WEEKEND_DETAILS__DigitalInput__ = 6u;
        private const uint MENU_DAILY_MAIN__DigitalInput__ = 7u;
        private const uint MENU_DAILY_DETAILS__DigitalInput__ = 8u;
        private const uint FIELDS_PREV__DigitalInput__ = 9u;
        private const uint FIELDS_NEXT__DigitalInput__ = 10u;
        /// <summary>
        /// Analog inputs and buffer inputs share one index sequence, separate from the digital one,
        /// so numbering starts again at 0 here and the two buffer inputs take 6 and 7 after the
        /// analog inputs; any new analog or serial input needs a number not yet used in this shared
        /// sequence.
        /// </summary>
        private const uint RADAR_SEVERE_REGION__AnalogSerialInput__ = 0u;
        private const uint SAT_CURRENT_FRONTS_REGION__AnalogSerialInput__ = 1u;
        private const uint UNITS_FORMAT__AnalogSerialInput__ = 2u;
        private const uint HOUR_FIELD_QTY__AnalogSerialInput__ = 3u;
        private const uint DAY_FIELD_QTY__AnalogSerialInput__ = 4u;
        private const uint FIELD_SELECTED__AnalogSerialInput__ = 5u;
        private const uint GLOBAL_MESSAGE_IN__DOLLAR____AnalogSerialInput__ = 6u;
        private const uint DATA_RESPONSE_IN__DOLLAR____AnalogSerialInput__ = 7u;
        /// <summary>
        /// Digital outputs begin their own sequence at 0; FIELD_ENABLE further down continues it at
        /// 3.
        /// </summary>
        private const uint HAVE_DEFAULT_WEATHER_DATA_FB__DigitalOutput__ = 0u;
        private const uint SHOW_DETAILS_PAGE__DigitalOutput__ = 1u;
        private const uint WEEKEND_SHOW_FRI_SAT_SUN__DigitalOutput__ = 2u;
        /// <summary>
        /// Analog and string outputs share one sequence: the four analog outputs take 0 to 3 and
        /// the string outputs carry on from 4, so a value used by one kind must not be reused by
        /// the other.
        /// </summary>
        private const uint MODULE_STATUS__AnalogSerialOutput__ = 0u;
        private const uint DEFAULT_ICONMODE__AnalogSerialOutput__ = 1u;
        private const uint CURRENT_ICONMODE__AnalogSerialOutput__ = 2u;
        private const uint UI_ICONMODE__AnalogSerialOutput__ = 3u;
        private const uint REQUEST_STATUS__DOLLAR____AnalogSerialOutput__ = 4u;
        private const uint DATA_REQUEST_OUT__DOLLAR____AnalogSerialOutput__ = 5u;
        private const uint IMAGE_RADAR_URL__DOLLAR____AnalogSerialOutput__ = 6u;
        private const uint IMAGE_SATELLITE_URL__DOLLAR____AnalogSerialOutput__ = 7u;
        private const uint IMAGE_SEVERE_URL__DOLLAR____AnalogSerialOutput__ = 8u;
        private const uint IMAGE_CURRENT_URL__DOLLAR____AnalogSerialOutput__ = 9u;
        private const uint IMAGE_LOCATION_URL__DOLLAR____AnalogSerialOutput__ = 10u;
        private const uint IMAGE_LOCATION_LARGE_URL__DOLLAR____AnalogSerialOutput__ = 11u;
        private const uint DEFAULT_NAMECOMBINED__DOLLAR____AnalogSerialOutput__ = 12u;
        private const uint DEFAULT_DATAUPDATED__DOLLAR____AnalogSerialOutput__ = 13u;
        private const uint DEFAULT_TEMPERATURE__DOLLAR____AnalogSerialOutput__ = 14u;
        private const uint DEFAULT_FEELSLIKE__DOLLAR____AnalogSerialOutput__ = 15u;
        private const uint DEFAULT_SKY__DOLLAR____AnalogSerialOutput__ = 16u;
        private const uint DEFAULT_HUMIDITY__DOLLAR____AnalogSerialOutput__ = 17u;
        private const uint DEFAULT_HEATINDEX__DOLLAR____AnalogSerialOutput__ = 18u;
        private const uint CURRENT_DATAUPDATED__DOLLAR____AnalogSerialOutput__ = 19u;
        private const uint CURRENT_TEMPERATURE__DOLLAR____AnalogSerialOutput__ = 20u;
        private const uint CURRENT_TEMPERATUREH__DOLLAR____AnalogSerialOutput__ = 21u;
        private const uint CURRENT_TEMPERATUREL__DOLLAR____AnalogSerialOutput__ = 22u;
        private const uint CURRENT_FEELSLIKE__DOLLAR____AnalogSerialOutput__ = 23u;
        private const uint CURRENT_HUMIDITY__DOLLAR____AnalogSerialOutput__ = 24u;
        private const uint CURRENT_SKY__DOLLAR____AnalogSerialOutput__ = 25u;
        private const uint CURRENT_WIND__DOLLAR____AnalogSerialOutput__ = 26u;
        private const uint CURRENT_HEATINDEX__DOLLAR____AnalogSerialOutput__ = 27u;
        private const uint CURRENT_WINDCHILL__DOLLAR____AnalogSerialOutput__ = 28u;
        private const uint CURRENT_WINDGUST__DOLLAR____AnalogSerialOutput__ = 29u;
        private const uint CURRENT_DAYLABEL__DOLLAR____AnalogSerialOutput__ = 30u;
        private const uint CURRENT_DAY__DOLLAR____AnalogSerialOutput__ = 31u;
        private const uint CURRENT_NIGHTLABEL__DOLLAR____AnalogSerialOutput__ = 32u;
        private const uint CURRENT_NIGHT__DOLLAR____AnalogSerialOutput__ = 33u;
        private const uint CURRENT_PRECIPITATION__DOLLAR____AnalogSerialOutput__ = 34u;
        private const uint UI_LABEL__DOLLAR____AnalogSerialOutput__ = 35u;
        private const uint UI_NAMECOMBINED__DOLLAR____AnalogSerialOutput__ = 36u;
        private const uint UI_DATAUPDATED__DOLLAR____AnalogSerialOutput__ = 37u;
        private const uint UI_TEMPERATURE__DOLLAR____AnalogSerialOutput__ = 38u;
        private const uint UI_TEMPERATUREH__DOLLAR____AnalogSerialOutput__ = 39u;
        private const uint UI_TEMPERATUREL__DOLLAR____AnalogSerialOutput__ = 40u;
        private const uint UI_FEELSLIKE__DOLLAR____AnalogSerialOutput__ = 41u;
        private const uint UI_HUMIDITY__DOLLAR____AnalogSerialOutput__ = 42u;
        private const uint UI_SKY__DOLLAR____AnalogSerialOutput__ = 43u;
        private const uint UI_WIND__DOLLAR____AnalogSerialOutput__ = 44u;
        private const uint UI_HEATINDEX__DOLLAR____AnalogSerialOutput__ = 45u;
        private const uint UI_WINDCHILL__DOLLAR____AnalogSerialOutput__ = 46u;
        private const uint UI_WINDSPEED__DOLLAR____AnalogSerialOutput__ = 47u;
        private const uint UI_WINDDIRDEG__DOLLAR____AnalogSerialOutput__ = 48u;
        private const uint UI_WINDDIRCARDINAL__DOLLAR____AnalogSerialOutput__ = 49u;
        private const uint UI_WINDGUST__DOLLAR____AnalogSerialOutput__ = 50u;
        private const uint UI_WEATHER__DOLLAR____AnalogSerialOutput__ = 51u;
        private const uint UI_PRECIPITATION__DOLLAR____AnalogSerialOutput__ = 52u;
        private const uint UI_SNOW__DOLLAR____AnalogSerialOutput__ = 53u;
        private const uint UI_CLOUD__DOLLAR____AnalogSerialOutput__ = 54u;
        private const uint UI_UV__DOLLAR____AnalogSerialOutput__ = 55u;
        private const uint UI_UVINDEX__DOLLAR____AnalogSerialOutput__ = 56u;
        private const uint UI_UVDESCRIPTION__DOLLAR____AnalogSerialOutput__ = 57u;
        private const uint UI_DAYLABEL__DOLLAR____AnalogSerialOutput__ = 58u;
        private const uint UI_DAY__DOLLAR____AnalogSerialOutput__ = 59u;
        private const uint UI_NIGHTLABEL__DOLLAR____AnalogSerialOutput__ = 60u;
        private const uint UI_NIGHT__DOLLAR____AnalogSerialOutput__ = 61u;
        private const uint UI_SNOWDEPTH__DOLLAR____AnalogSerialOutput__ = 62u;
        private const uint UI_CITYNAME__DOLLAR____AnalogSerialOutput__ = 63u;
        private const uint UI_COUNTYNAME__DOLLAR____AnalogSerialOutput__ = 64u;
        private const uint UI_STATEABBR__DOLLAR____AnalogSerialOutput__ = 65u;
        private const uint UI_COUNTRYABBR__DOLLAR____AnalogSerialOutput__ = 66u;
        private const uint UI_LATITUDE__DOLLAR____AnalogSerialOutput__ = 67u;
        private const uint UI_LONGITUDE__DOLLAR____AnalogSerialOutput__ = 68u;
        private const uint UI_TIMEZONE__DOLLAR____AnalogSerialOutput__ = 69u;
        private const uint UI_CURRENT_TIME__DOLLAR____AnalogSerialOutput__ = 70u;
        /// <summary>
        /// The FIELD_ constants give the base index of each output array rather than a single
        /// signal. FIELD_ENABLE follows WEEKEND_SHOW_FRI_SAT_SUN in the digital-output sequence,
        /// and FIELD_ICONMODE follows UI_CURRENT_TIME at 70 in the analog/string sequence.
        /// </summary>
        private const uint FIELD_ENABLE__DigitalOutput__ = 3u;
        private const uint FIELD_ICONMODE__AnalogSerialOutput__ = 71u;
        /// <summary>
        /// The array bases are spaced 10 apart (71, 81, 91 and so on up to 141), so each array has
        /// ten index slots before the next base; an array given more than ten elements would run
        /// into the one after it.
        /// </summary>
        private const uint FIELD_LABEL_1__DOLLAR____AnalogSerialOutput__ = 81u;
        private const uint FIELD_LABEL_2__DOLLAR____AnalogSerialOutput__ = 91u;
        private const uint FIELD_TEMPERATURE__DOLLAR____AnalogSerialOutput__ = 101u;
        private const uint FIELD_TEMPERATUREH__DOLLAR____AnalogSerialOutput__ = 111u;
        private const uint FIELD_TEMPERATUREL__DOLLAR____AnalogSerialOutput__ = 121u;
        private const uint FIELD_PRECIP_LABEL__DOLLAR____AnalogSerialOutput__ = 131u;
        private const uint FIELD_PRECIP__DOLLAR____AnalogSerialOutput__ = 141u;

        // General UI Data
        /// <summary>Debug log</summary> 
        private Crestron.Logos.SplusObjects.DigitalInput DEBUG;
        
        /// <summary>Menu Hourly Main Display Mode</summary> 
        private Crestron.Logos.SplusObjects.DigitalInput MENU_HOURLY_MAIN;
        /// <summary>Menu Hourly Details Display Mode</summary> 
        private Crestron.Logos.SplusObjects.DigitalInput MENU_HOURLY_DETAILS;
        
        /// <summary>Menu Tomorrow Main Display Mode</summary> 
        private Crestron.Logos.SplusObjects.DigitalInput MENU_TOMORROW_MAIN;
        /// <summary>Menu Tomorrow Details Display Mode</summary> 
        private Crestron.Logos.SplusObjects.DigitalInput MENU_TOMORROW_DETAILS;
        
        /// <summary>Menu Weekend Main Display Mode - FRI/SAT/SUN</summary> 
        private Crestron.Logos.SplusObjects.DigitalInput MENU_WEEKEND_MAIN;
        /// <summary>Menu Weekend Details Display Mode - FRI/SAT/SUN</summary> 
        private Crestron.Logos.SplusObjects.DigitalInput MENU_WEEKEND_DETAILS;
        
        /// <summary>Menu Day Main Display Mode</summary> 
        private Crestron.Logos.SplusObjects.DigitalInput MENU_DAILY_MAIN;
        /// <summary>Menu Day Details Display Mode</summary> 
        private Crestron.Logos.SplusObjects.DigitalInput MENU_DAILY_DETAILS;
        
        /// <summary>Fields Page Previous</summary> 
        private Crestron.Logos.SplusObjects.DigitalInput FIELDS_PREV;
        /// <summary>Fields Page Next</summary> 
        private Crestron.Logos.SplusObjects.DigitalInput FIELDS_NEXT;
        
        /// <summary>Radar or Severe per the UI</summary> 
        private Crestron.Logos.SplusObjects.AnalogInput RADAR_SEVERE_REGION;
        /// <summary>Satellite or Current Fronts per the UI</summary> 
        private Crestron.Logos.SplusObjects.AnalogInput SAT_CURRENT_FRONTS_REGION;
        /// <summary>Units Format</summary> 
        private Crestron.Logos.SplusObjects.AnalogInput UNITS_FORMAT;
        
        /// <summary>Data Fields to Display, Hourly view</summary> 
        private Crestron.Logos.SplusObjects.AnalogInput HOUR_FIELD_QTY;
        /// <summary>Data Fields to Display, Daily view</summary> 
        private Crestron.Logos.SplusObjects.AnalogInput DAY_FIELD_QTY;
        /// <summary>Selected Data Field</summary> 
        private Crestron.Logos.SplusObjects.AnalogInput FIELD_SELECTED;
        
        /// <summary>Global Message Input</summary> 
        private Crestron.Logos.SplusObjects.BufferInput GLOBAL_MESSAGE_IN__DOLLAR__;
        
        /// <summary>Data Response Input</summary> 
        private Crestron.Logos.SplusObjects.BufferInput DATA_RESPONSE_IN__DOLLAR__;
        // General UI Feedback
        /// <summary>Data Ready Feedback</summary> 
        private Crestron.Logos.SplusObjects.DigitalOutput HAVE_DEFAULT_WEATHER_DATA_FB;
        /// <summary>Show Details Page Feedback</summary> 
        private Crestron.Logos.SplusObjects.DigitalOutput SHOW_DETAILS_PAGE;
        /// <summary>Weekend Shows Fri/Sat/Sun Feedback</summary> 
        private Crestron.Logos.SplusObjects.DigitalOutput WEEKEND_SHOW_FRI_SAT_SUN;
        /// <summary>Module Status Feedback</summary> 
        private Crestron.Logos.SplusObjects.AnalogOutput MODULE_STATUS;
        /// <summary>Default IconMode Feedback</summary> 
        private Crestron.Logos.SplusObjects.AnalogOutput DEFAULT_ICONMODE;
        /// <summary>Current IconMode Feedback</summary> 
        private Crestron.Logos.SplusObjects.AnalogOutput CURRENT_ICONMODE;
        /// <summary>UI IconMode Feedback</summary> 
        private Crestron.Logos.SplusObjects.AnalogOutput UI_ICONMODE;
        /// <summary>Request Status Message Display</summary> 
        private Crestron.Logos.SplusObjects.StringOutput REQUEST_STATUS__DOLLAR__;
        /// <summary>Data Request Output</summary> 
        private Crestron.Logos.SplusObjects.StringOutput DATA_REQUEST_OUT__DOLLAR__;
        /// <summary>Radar Animation URL</summary> 
        private Crestron.Logos.SplusObjects.StringOutput IMAGE_RADAR_URL__DOLLAR__;
        /// <summary>Satellite Snapshot URL</summary> 
        private Crestron.Logos.SplusObjects.StringOutput IMAGE_SATELLITE_URL__DOLLAR__;
        /// <summary>Severe Weather Map URL</summary> 
        private Crestron.Logos.SplusObjects.StringOutput IMAGE_SEVERE_URL__DOLLAR__;
        /// <summary>Current Fronts Map URL</summary> 
        private Crestron.Logos.SplusObjects.StringOutput IMAGE_CURRENT_URL__DOLLAR__;
        /// <summary>Setup Location Thumbnail URL</summary> 
        private Crestron.Logos.SplusObjects.StringOutput IMAGE_LOCATION_URL__DOLLAR__;
        /// <summary>Setup Location Large URL</summary> 
        private Crestron.Logos.SplusObjects.StringOutput IMAGE_LOCATION_LARGE_URL__DOLLAR__;
        /// <summary>City, State or Postal</summary> 
        private Crestron.Logos.SplusObjects.StringOutput DEFAULT_NAMECOMBINED__DOLLAR__;
        /// <summary>DataUpdated Date/Time</summary> 
        private Crestron.Logos.SplusObjects.StringOutput DEFAULT_DATAUPDATED__DOLLAR__;
        /// <summary>Current Temp</summary> 
        private Crestron.Logos.SplusObjects.StringOutput DEFAULT_TEMPERATURE__DOLLAR__;
        /// <summary>Feels Like Temp</summary> 
        private Crestron.Logos.SplusObjects.StringOutput DEFAULT_FEELSLIKE__DOLLAR__;
        /// <summary>Sky Condition</summary> 
        private Crestron.Logos.SplusObjects.StringOutput DEFAULT_SKY__DOLLAR__;
        /// <summary>Humidity</summary> 
        private Crestron.Logos.SplusObjects.StringOutput DEFAULT_HUMIDITY__DOLLAR__;
        /// <summary>Heat Index</summary> 
        private Crestron.Logos.SplusObjects.StringOutput DEFAULT_HEATINDEX__DOLLAR__;
        /// <summary>DataUpdated Date/Time</summary> 
        private Crestron.Logos.SplusObjects.StringOutput CURRENT_DATAUPDATED__DOLLAR__;
        /// <summary>Current Temp</summary> 
        private Crestron.Logos.SplusObjects.StringOutput CURRENT_TEMPERATURE__DOLLAR__;
        /// <summary>TempHigh</summary> 
        private Crestron.Logos.SplusObjects.StringOutput CURRENT_TEMPERATUREH__DOLLAR__;
        /// <summary>TempLow</summary> 
        private Crestron.Logos.SplusObjects.StringOutput CURRENT_TEMPERATUREL__DOLLAR__;
        /// <summary>Feels Like Temp</summary> 
        private Crestron.Logos.SplusObjects.StringOutput CURRENT_FEELSLIKE__DOLLAR__;
        /// <summary>Humidity</summary> 
        private Crestron.Logos.SplusObjects.StringOutput CURRENT_HUMIDITY__DOLLAR__;
        /// <summary>Sky Condition</summary> 
        private Crestron.Logos.SplusObjects.StringOutput CURRENT_SKY__DOLLAR__;
        /// <summary>Current Wind Speed and Direction</summary> 
        private Crestron.Logos.SplusObjects.StringOutput CURRENT_WIND__DOLLAR__;
        /// <summary>Current Heat Index</summary> 
        private Crestron.Logos.SplusObjects.StringOutput CURRENT_HEATINDEX__DOLLAR__;
        /// <summary>Current Wind Chill</summary> 
        private Crestron.Logos.SplusObjects.StringOutput CURRENT_WINDCHILL__DOLLAR__;
        /// <summary>WindGust</summary> 
        private Crestron.Logos.SplusObjects.StringOutput CURRENT_WINDGUST__DOLLAR__;
        /// <summary>Trailing Day Label</summary> 
        private Crestron.Logos.SplusObjects.StringOutput CURRENT_DAYLABEL__DOLLAR__;
        /// <summary>Day Condition and Temp</summary> 
        private Crestron.Logos.SplusObjects.StringOutput CURRENT_DAY__DOLLAR__;
        /// <summary>Trailing Night Label</summary> 
        private Crestron.Logos.SplusObjects.StringOutput CURRENT_NIGHTLABEL__DOLLAR__;
        /// <summary>Night Condition and Temp</summary> 
        private Crestron.Logos.SplusObjects.StringOutput CURRENT_NIGHT__DOLLAR__;
        /// <summary>Daily Precipitation Chance</summary> 
        private Crestron.Logos.SplusObjects.StringOutput CURRENT_PRECIPITATION__DOLLAR__;
        /// <summary>Main Details Label</summary> 
        private Crestron.Logos.SplusObjects.StringOutput UI_LABEL__DOLLAR__;
        /// <summary>City, State or Postal</summary> 
        private Crestron.Logos.SplusObjects.StringOutput UI_NAMECOMBINED__DOLLAR__;
        /// <summary>DataUpdated Date/Time</summary> 
        private Crestron.Logos.SplusObjects.StringOutput UI_DATAUPDATED__DOLLAR__;
        /// <summary>Current Temp</summary> 
        private Crestron.Logos.SplusObjects.StringOutput UI_TEMPERATURE__DOLLAR__;
        /// <summary>TempHigh</summary> 
        private Crestron.Logos.SplusObjects.StringOutput UI_TEMPERATUREH__DOLLAR__;
        /// <summary>TempLow</summary> 
        private Crestron.Logos.SplusObjects.StringOutput UI_TEMPERATUREL__DOLLAR__;
        /// <summary>Feels Like Temp</summary> 
        private Crestron.Logos.SplusObjects.StringOutput UI_FEELSLIKE__DOLLAR__;
        /// <summary>Humidity</summary> 
        private Crestron.Logos.SplusObjects.StringOutput UI_HUMIDITY__DOLLAR__;
        /// <summary>Sky Condition</summary> 
        private Crestron.Logos.SplusObjects.StringOutput UI_SKY__DOLLAR__;
        /// <summary>Current Wind Speed and Direction</summary> 
        private Crestron.Logos.SplusObjects.StringOutput UI_WIND__DOLLAR__;
        /// <summary>Current Heat Index</summary> 
        private Crestron.Logos.SplusObjects.StringOutput UI_HEATINDEX__DOLLAR__;
        /// <summary>Current Wind Chill</summary> 
        private Crestron.Logos.SplusObjects.StringOutput UI_WINDCHILL__DOLLAR__;
        /// <summary>Current Wind Speed</summary> 
        private Crestron.Logos.SplusObjects.StringOutput UI_WINDSPEED__DOLLAR__;
        /// <summary>Current Wind Direction in Degrees</summary> 
        private Crestron.Logos.SplusObjects.StringOutput UI_WINDDIRDEG__DOLLAR__;
        /// <summary>Current Wind Direction</summary> 
        private Crestron.Logos.SplusObjects.StringOutput UI_WINDDIRCARDINAL__DOLLAR__;
        /// <summary>WindGust</summary> 
        private Crestron.Logos.SplusObjects.StringOutput UI_WINDGUST__DOLLAR__;
        /// <summary>Current Sky Condition</summary> 
        private Crestron.Logos.SplusObjects.StringOutput UI_WEATHER__DOLLAR__;
        /// <summary>Rain Chance</summary> 
        private Crestron.Logos.SplusObjects.StringOutput UI_PRECIPITATION__DOLLAR__;
        /// <summary>Snow Chance</summary> 
        private Crestron.Logos.SplusObjects.StringOutput UI_SNOW__DOLLAR__;
        /// <summary>Cloud Cover</summary> 
        private Crestron.Logos.SplusObjects.StringOutput UI_CLOUD__DOLLAR__;
        /// <summary>UV Index</summary> 
        private Crestron.Logos.SplusObjects.StringOutput UI_UV__DOLLAR__;
        /// <summary>UV Index</summary> 
        private Crestron.Logos.SplusObjects.StringOutput UI_UVINDEX__DOLLAR__;
        /// <summary>UV Description</summary> 
        private Crestron.Logos.SplusObjects.StringOutput UI_UVDESCRIPTION__DOLLAR__;
        /// <summary>Trailing Day Label</summary> 
        private Crestron.Logos.SplusObjects.StringOutput UI_DAYLABEL__DOLLAR__;
        /// <summary>Day Condition and Temp</summary> 
        private Crestron.Logos.SplusObjects.StringOutput UI_DAY__DOLLAR__;
        /// <summary>Trailing Night Label</summary> 
        private Crestron.Logos.SplusObjects.StringOutput UI_NIGHTLABEL__DOLLAR__;
        /// <summary>Night Condition and Temp</summary> 
        private Crestron.Logos.SplusObjects.StringOutput UI_NIGHT__DOLLAR__;
        /// <summary>Snow Depth</summary> 
        private Crestron.Logos.SplusObjects.StringOutput UI_SNOWDEPTH__DOLLAR__;
        /// <summary>Location</summary> 
        private Crestron.Logos.SplusObjects.StringOutput UI_CITYNAME__DOLLAR__;
        /// <summary>Location</summary> 
        private Crestron.Logos.SplusObjects.StringOutput UI_COUNTYNAME__DOLLAR__;
        /// <summary>Location</summary> 
        private Crestron.Logos.SplusObjects.StringOutput UI_STATEABBR__DOLLAR__;
        /// <summary>Location</summary> 
        private Crestron.Logos.SplusObjects.StringOutput UI_COUNTRYABBR__DOLLAR__;
        /// <summary>Latitude</summary> 
        private Crestron.Logos.SplusObjects.StringOutput UI_LATITUDE__DOLLAR__;
        /// <summary>Longitude</summary> 
        private Crestron.Logos.SplusObjects.StringOutput UI_LONGITUDE__DOLLAR__;
        /// <summary>Time Zone</summary> 
        private Crestron.Logos.SplusObjects.StringOutput UI_TIMEZONE__DOLLAR__;
        /// <summary>Local Time</summary> 
        private Crestron.Logos.SplusObjects.StringOutput UI_CURRENT_TIME__DOLLAR__;
        /// <summary>
        /// Each InOutArray groups outputs of a single kind under the base index held in the FIELD_
        /// constant of the same name; unlike the single signals above, these have no summary text.
        /// </summary>
        private InOutArray<DigitalOutput> FIELD_ENABLE;
        private InOutArray<AnalogOutput> FIELD_ICONMODE;
        private InOutArray<StringOutput> FIELD_LABEL_1__DOLLAR__;
        private InOutArray<StringOutput> FIELD_LABEL_2__DOLLAR__;
        private InOutArray<StringOutput> FIELD_TEMPERATURE__DOLLAR__;
        private InOutArray<StringOutput> FIELD_TEMPERATUREH__DOLLAR__;
        private InOutArray<StringOutput> FIELD_TEMPERATUREL__DOLLAR__;
        private InOutArray<StringOutput> FIELD_PRECIP_LABEL__DOLLAR__;
        private InOutArray<StringOutput> FIELD_PRECIP__DOLLAR__;
            
            
            /// <summary>
            /// The module-wide counters and flags are plain ushort values that start at 0, so each
            /// of them reads as zero until some code sets it.
            /// </summary>
            ushort G_BENGINEREADY = 0;
            
            ushort G_BRXOK1 = 0;
            ushort G_BRXOK2 = 0;
            
            ushort G_ICURRENTHOUR = 0;
            
            ushort G_IFIELDSSTARTINDEX = 0;
            ushort G_ISTARTDAYOFWEEK = 0;
            ushort G_IFIELDSENDINDEX = 0;
            
            ushort G_ICURRENTDAYOFWEEK = 0;
            ushort G_ISELECTEDINDEX = 0;
            
            ushort G_IHOURLYSTARTDAYOFWEEK = 0;
            
            ushort G_ILASTMAINMENUSELECTION = 0;
            
            /// <summary>
            /// CrestronString fields declared without an initializer are null until a
            /// CrestronString is assigned to them, as FTOC does for its own result with new.
            /// </summary>
            CrestronString G_SDATA1;
            
            CrestronString G_SDATA2;
            CrestronString G_SPARAMDATA;
            
            CrestronString G_SMYREQUESTID;
            CrestronString G_SCURRENTLOCATIONID;
            CrestronString G_SCURRENTLATITUDE;
            CrestronString G_SCURRENTLONGITUDE;
            
            /// <summary>
            /// Array fields are likewise null until an array is allocated for them, so nothing may
            /// index them before that.
            /// </summary>
            CrestronString[] G_SDAYOFWEEK;
            CrestronString[] G_SIMAGESECTORNAME;
            CrestronString[] G_SFIELDLABEL1;
            CrestronString[] G_SFIELDLABEL2;
            
            /// <summary>
            /// The SplusNVRAM reference is also declared here without a value.
            /// </summary>
            SplusNVRAM _SplusNVRAM;
            
        #endregion


        #region Functions
        /// <summary>
        /// Converts a Fahrenheit value given as text into a whole-degree Celsius string, rounding
        /// half away from zero, with integer math only. The text is parsed, 32 is subtracted, the
        /// difference is scaled by 555 into thousandths of a degree, division by 1000 splits that
        /// into whole degrees and a remainder, and the remainder decides the rounding. For example
        /// "75" gives 43 * 555 = 23865, which is 23 whole with 865 left over, so the result is
        /// "24".
        /// </summary>
        private CrestronString FTOC (Crestron.Logos.SplusObjects.SplusExecutionContext __context__, CrestronString SDATA) 
            { 
            // ITEST is signed so that readings below 32 °F produce a negative difference after the
            // subtraction.
            short ITEST = 0;
            
            // The scaled product is kept in int because it can leave the short range; for example
            // -40 °F gives -72 * 555 = -39960, below the smallest short.
            int L1 = 0;
            int L2 = 0;
            int LMOD = 0;
            
            CrestronString SRESULT;
            // The result string is created with size 4, which is room for a sign and three digits
            // such as "-100".
            SRESULT  = new CrestronString( InheritedStringEncoding, 4, this);
            
            
            // Each SourceCodeLine assignment records a position on the execution context; the
            // arithmetic in this method never reads it.
            __context__.SourceCodeLine = 322;
            // Diagnostic traces are emitted only while the DEBUG input is high; the conversion
            // itself runs the same way either way.
            if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                {
                __context__.SourceCodeLine = 324;
                Trace( "\r\n*** FToC ***\r\n") ; 
                __context__.SourceCodeLine = 325;
                Trace( "  sData:{0}\r\n", SDATA ) ; 
                }
            
            __context__.SourceCodeLine = 328;
            // The result starts out empty, and each later UpdateValue replaces the whole string.
            SRESULT  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 329;
            // Only the numeric value is taken here; the sign is applied on the next step by
            // searching the text for a minus sign, not through this parse.
            ITEST = (short) ( Functions.Atoi( SDATA ) ) ; 
            __context__.SourceCodeLine = 331;
            // Find returns a nonzero position when "-" appears anywhere in the text, so "-4" ends
            // up as -4; a dash in any position has the same effect.
            if ( Functions.TestForTrue  ( ( Functions.Find( "-" , SDATA ))  ) ) 
                {
                __context__.SourceCodeLine = 332;
                ITEST = (short) ( ITEST * Functions.ToSignedInteger( -( 1 ) ) ) ; 
                }
            
            __context__.SourceCodeLine = 334;
            // Subtracting 32 first means one multiplication finishes the conversion: 75 becomes 43
            // and -4 becomes -36.
            ITEST = (short) ( ITEST - 32 ) ; 
            __context__.SourceCodeLine = 336;
            // 555 is 5/9 expressed in thousandths, so L1 is the Celsius value times 1000 with its
            // fraction cut off: 43 * 555 = 23865 and -36 * 555 = -19980.
            L1 = (int) ( ITEST * 555 ) ; 
            __context__.SourceCodeLine = 337;
            // C# integer division truncates toward zero, so L2 holds the whole degrees with the
            // fraction dropped: 23865 / 1000 = 23 and -19980 / 1000 = -19.
            L2 = (int) ( L1 / 1000 ) ; 
            __context__.SourceCodeLine = 338;
            // LMOD holds the dropped thousandths; only its magnitude is used below, so its sign
            // when L1 is negative makes no difference to the outcome.
            LMOD = (int) ( Mod( L1 , 1000 ) ) ; 
            __context__.SourceCodeLine = 340;
            if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                {
                __context__.SourceCodeLine = 342;
                Trace( "  iDegF - 32:{0:d}\r\n", ITEST ) ; 
                __context__.SourceCodeLine = 343;
                Trace( "  iDegCLong:{0:d}\r\n", L1 ) ; 
                __context__.SourceCodeLine = 344;
                Trace( "  iDegCWhole:{0:d}\r\n", L2 ) ; 
                __context__.SourceCodeLine = 345;
                Trace( "  iDegCMOD:{0:d}\r\n", LMOD ) ; 
                }
            
            __context__.SourceCodeLine = 349;
            // A magnitude of 500 or more means the fraction is at least half a degree, so L2 moves
            // one step away from zero: 865 lifts 23 to 24, and 980 with a negative L1 lowers -19
            // to -20.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (Functions.Abs( LMOD ) >= 500) ))  ) ) 
                {
                __context__.SourceCodeLine = 350;
                // The direction comes from the sign of L1, not L2, which matters when the whole
                // part is 0: for 31 °F, L1 is -555 and L2 is 0, and this branch makes the result
                // -1.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (L1 < 0) ))  ) ) 
                    {
                    __context__.SourceCodeLine = 351;
                    L2 = (int) ( L2 - 1 ) ; 
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 353;
                    L2 = (int) ( L2 + 1 ) ; 
                    }
                
                }
            
            __context__.SourceCodeLine = 355;
            // ItoA is given the magnitude of L2, and the minus sign is added as a separate step
            // just below.
            SRESULT  .UpdateValue ( Functions.ItoA (Functions.Abs( (int)( L2 ) ))  ) ; 
            __context__.SourceCodeLine = 357;
            // Zero keeps no sign: 32 °F gives L1 = 0, L2 = 0 and the result "0", and 33 °F gives
            // 555, which rounds up to "1".
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (L2 < 0) ))  ) ) 
                {
                __context__.SourceCodeLine = 358;
                SRESULT  .UpdateValue ( "-" + SRESULT  ) ; 
                }
            
            __context__.SourceCodeLine = 360;
            if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                {
                __context__.SourceCodeLine = 361;
                Trace( "  sDegC:{0}\r\n", SRESULT ) ; 
                }
            
            __context__.SourceCodeLine = 363;
            return ( SRESULT ) ; 
            
            }
            
        /// <summary>
        /// Writes SDATA to the trace output in slices of 250 characters, moving a start position
        /// ICOUNT through the buffer. Only the heading depends on DEBUG; the buffer content is
        /// traced whether DEBUG is high or not. An empty buffer fails the loop test right away, so
        /// at most the heading is printed.
        /// </summary>
        private void PRINTRXBUF (  SplusExecutionContext __context__ , CrestronString SDATA ) 
            { 
            ushort ICOUNT = 0;
            
            
            __context__.SourceCodeLine = 291;
            if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                {
                __context__.SourceCodeLine = 292;
                Trace( "\r\n*** PrintRxBuf ***\r\n") ; 
                }
            
            __context__.SourceCodeLine = 294;
            // Positions start at 1 because Mid counts characters from 1.
            ICOUNT = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 296;
            while ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (ICOUNT <= Functions.Length( SDATA )) ))  ) ) 
                {
                __context__.SourceCodeLine = 298;
                // This test checks the length of the whole buffer, not of the part still
                // unprinted, so a buffer longer than 250 characters is printed entirely through
                // this branch: for 600 characters the slices start at 1, 251 and 501, then ICOUNT
                // reaches 751 and the loop ends.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (Functions.Length( SDATA ) > 250) ))  ) ) 
                    {
                    __context__.SourceCodeLine = 300;
                    Trace( "{0}", Functions.Mid( SDATA, (int)(ICOUNT), (int)(250) )) ; 
                    __context__.SourceCodeLine = 301;
                    // ICOUNT is a ushort and moves forward by one slice width on each pass, so the
                    // next Mid call starts right after the characters just printed.
                    ICOUNT = (ushort) ( (ICOUNT + 250) ) ; 
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 305;
                    // This branch runs only when the whole buffer is 250 characters or fewer, and
                    // so only on the first pass with ICOUNT at 1; the length argument Length + 1 -
                    // 1 then equals the buffer length, and the buffer prints in one piece.
                    Trace( "{0}", Functions.Mid( SDATA, (int)(ICOUNT), (int)((Functions.Length( SDATA ) + ICOUNT - 1)) )) ; 
                    __context__.SourceCodeLine = 306;
                    // Setting the index past the buffer length makes the loop condition false, so
                    // the loop ends after this piece.
                    ICOUNT = (ushort) ( Functions.Length( SDATA ) + 1 ) ; 
                    }
                
                __context__.SourceCodeLine = 296;
                }
            
            
            
        }
        
    #endregion


    }
}
