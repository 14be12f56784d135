/*
 * Turns lines typed on a console string input into actions on a weather module's digital outputs
 * and into printed replies. The change handler passes only lines starting with "WEATHER" to
 * PROCESSDATA. PROCESSDATA splits off any value after a colon, matches the command name against
 * the G_SCOMMAND table and dispatches on the matched slot number. Debug mode and logging choices
 * live in the SplusNVRAM structure, each with a "YES" marker showing it was set at least once, and
 * SETOUTPUTS drives the outputs from them at startup. LogosSplusInitialize must build the signals
 * and arrays before FunctionMain fills the table and calls SETOUTPUTS.
 */
using System;
using System.Collections.Generic;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.Logos.SplusObjects.DigitalInputFunctions;
using Crestron.Logos.SplusObjects.DigitalOutputFunctions;
using Crestron.Logos.SplusObjects.AnalogInputFunctions;
using Crestron.Logos.SplusObjects.AnalogOutputFunctions;
using Crestron.Logos.SplusObjects.StringInputFunctions;
using Crestron.Logos.SplusObjects.StringOutputFunctions;

namespace CrestronModule_CRESTRON_WEATHER_USER_CONSOLE_V1_0_0
{
    /// <summary>
    /// The signal and array fields are created in LogosSplusInitialize, not in the constructor, so
    /// they stay null until that method has run.
    /// </summary>
    public class CrestronModuleClass_CRESTRON_WEATHER_USER_CONSOLE_V1_0_0 : SplusObject
    {
        /// <summary>
        /// Signal index numbers, counted from 0 separately for each kind (digital input, string
        /// input, digital output); they are the keys the signals are registered under in
        /// LogosSplusInitialize.
        /// </summary>
        const uint DEBUG__DigitalInput__ = 0;
        const uint FROM_USER_CONSOLE_RX__DOLLAR____AnalogSerialInput__ = 0;
        const uint ERROR_STATUS__DOLLAR____AnalogSerialInput__ = 1;
        const uint LAST_REQUEST__DOLLAR____AnalogSerialInput__ = 2;
        const uint EN_DEBUG_ENGINE__DigitalOutput__ = 0;
        const uint EN_DEBUG_UI__DigitalOutput__ = 1;
        const uint EN_LOGGING__DigitalOutput__ = 2;
        const uint GET_DATA__DigitalOutput__ = 3;
        
        /// <summary>
        /// DEBUG has no change handler; its level is read only while PROCESSDATA runs, to decide
        /// whether to print diagnostic traces.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalInput DEBUG;
        /// <summary>
        /// Each new line on this input fires FROM_USER_CONSOLE_RX__DOLLAR___OnChange_0, which
        /// filters for the "WEATHER" prefix.
        /// </summary>
        Crestron.Logos.SplusObjects.StringInput FROM_USER_CONSOLE_RX__DOLLAR__;
        /// <summary>
        /// ERROR_STATUS and LAST_REQUEST are only read to be echoed by the Status command.
        /// </summary>
        Crestron.Logos.SplusObjects.StringInput ERROR_STATUS__DOLLAR__;
        Crestron.Logos.SplusObjects.StringInput LAST_REQUEST__DOLLAR__;
        /// <summary>
        /// EN_DEBUG_ENGINE and EN_DEBUG_UI are always written as a pair, so at most one is high:
        /// mode 1 raises the engine line, mode 2 the UI line, and mode 0 clears both.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalOutput EN_DEBUG_ENGINE;
        Crestron.Logos.SplusObjects.DigitalOutput EN_DEBUG_UI;
        /// <summary>
        /// Once logging has been set through the console, EN_LOGGING follows the stored
        /// G_BENLOGGING value.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalOutput EN_LOGGING;
        /// <summary>
        /// The Get Data command pulses GET_DATA high and then low.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalOutput GET_DATA;
        /// <summary>
        /// Command table with 16 slots, of which only slots 1 to 15 are used. A slot's number is
        /// also its case number in PROCESSDATA's switch, so reordering the entries in FunctionMain
        /// changes which action each typed name triggers.
        /// </summary>
        CrestronString [] G_SCOMMAND;
        /// <summary>
        /// Stays null until LogosSplusInitialize runs, so SETOUTPUTS and PROCESSDATA must not be
        /// called before that.
        /// </summary>
        SplusNVRAM _SplusNVRAM = null;
        
         public CrestronModuleClass_CRESTRON_WEATHER_USER_CONSOLE_V1_0_0 ( String InstanceName , String ReferenceID , Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName , ReferenceID , nEncodingType ){;}
        
        
            /// <summary>
            /// Drives the debug and logging outputs from the stored settings and is called once
            /// from FunctionMain. When no debug mode was ever stored, both debug outputs go low,
            /// the same as mode 0. A stored mode outside 0 to 2 leaves them as they were.
            /// </summary>
            private void SETOUTPUTS (  SplusExecutionContext __context__ ) 
        { 
            
            __context__.SourceCodeLine = 110;
            // The Debug Mode command writes the marker together with G_IDEBUGMODE, so "YES" means
            // the mode value came from the console.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (_SplusNVRAM.G_SDEBUGMODESET == "YES"))  ) ) 
                { 
                __context__.SourceCodeLine = 112;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (_SplusNVRAM.G_IDEBUGMODE == 0))  ) ) 
                    { 
                    __context__.SourceCodeLine = 114;
                    EN_DEBUG_ENGINE  .Value = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 115;
                    EN_DEBUG_UI  .Value = (ushort) ( 0 ) ; 
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 117;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (_SplusNVRAM.G_IDEBUGMODE == 1))  ) ) 
                        { 
                        __context__.SourceCodeLine = 119;
                        EN_DEBUG_ENGINE  .Value = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 120;
                        EN_DEBUG_UI  .Value = (ushort) ( 0 ) ; 
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 122;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (_SplusNVRAM.G_IDEBUGMODE == 2))  ) ) 
                            { 
                            __context__.SourceCodeLine = 124;
                            EN_DEBUG_ENGINE  .Value = (ushort) ( 0 ) ; 
                            __context__.SourceCodeLine = 125;
                            EN_DEBUG_UI  .Value = (ushort) ( 1 ) ; 
                            } 
                        
                        }
                    
                    } 
                
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 130;
                EN_DEBUG_ENGINE  .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 131;
                EN_DEBUG_UI  .Value = (ushort) ( 0 ) ; 
                } 
            
            
            __context__.SourceCodeLine = 134;
            // Unlike the debug branch, this one has no else: if logging was never set, EN_LOGGING
            // keeps its current level.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (_SplusNVRAM.G_SENLOGGINGSET == "YES"))  ) ) 
                { 
                __context__.SourceCodeLine = 136;
                // Any non-zero value counts as on, although the console only ever stores 0 or 1.
                if ( Functions.TestForTrue  ( ( _SplusNVRAM.G_BENLOGGING)  ) ) 
                    { 
                    __context__.SourceCodeLine = 137;
                    EN_LOGGING  .Value = (ushort) ( 1 ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 139;
                    EN_LOGGING  .Value = (ushort) ( 0 ) ; 
                    } 
                
                } 
            
            
            }
            
        /// <summary>
        /// Parses one console line of the form "name" or "name:value" and runs the command whose
        /// table slot matches the name. Letter case is ignored, but otherwise the name must equal a
        /// table entry's text before its colon. For example, "weather status" matches slot 2, and
        /// "weather en logging:1" matches slot 4 with value "1".
        /// </summary>
        private void PROCESSDATA (  SplusExecutionContext __context__, CrestronString SDATA ) 
            { 
            // SCMNDSTR holds the table name under test, STEMP2 the name the user typed, and SVAL
            // the text after the colon.
            CrestronString SCMNDSTR;
            CrestronString STEMP1;
            CrestronString STEMP2;
            CrestronString SVAL;
            CrestronString SCORRECTVAL;
            SCMNDSTR  = new CrestronString( InheritedStringEncoding,  50, this );
            STEMP1  = new CrestronString( InheritedStringEncoding,  50, this );
            STEMP2  = new CrestronString( InheritedStringEncoding,  50, this );
            SVAL  = new CrestronString( InheritedStringEncoding,  150, this );
            SCORRECTVAL  = new CrestronString( InheritedStringEncoding,  25, this );
            
            // ICNT is the loop index. IPOS ends as the matched slot, with 0 meaning no match. ICOR
            // holds the parsed value as a signed number.
            ushort ICNT = 0;
            ushort IPOS = 0;
            ushort ICOLONPOS = 0;
            
            short ICOR = 0;
            
            
            __context__.SourceCodeLine = 161;
            if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                {
                __context__.SourceCodeLine = 163;
                Print ( "ProcessData\r\n") ; 
                __context__.SourceCodeLine = 164;
                Print ( " Data:{0}\r\n", SDATA ) ; 
                }
            
            
            __context__.SourceCodeLine = 167;
            IPOS = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 168;
            ICOLONPOS = (ushort) ( 0 ) ; 
            
            __context__.SourceCodeLine = 171;
            // Find returns the 1-based position of the first colon, or 0 when there is none.
            if ( Functions.TestForTrue  ( ( Functions.Find( ":" , SDATA ))  ) ) 
                { 
                __context__.SourceCodeLine = 175;
                // Remove cuts the text up to and including the first colon out of SDATA and
                // returns it, so SDATA is left holding only the value. For example, "weather debug
                // mode:2" gives STEMP2 "weather debug mode:" and leaves SDATA as "2".
                STEMP2  .UpdateValue ( Functions.Remove ( ":" , SDATA )  ) ; 
                __context__.SourceCodeLine = 176;
                // Drops the trailing colon and uppercases, giving "WEATHER DEBUG MODE". Only the
                // first colon splits, so the value part may itself contain colons.
                STEMP2  .UpdateValue ( Functions.Upper ( Functions.Left ( STEMP2 ,  (int) ( (Functions.Length( STEMP2 ) - 1) )) )  ) ; 
                __context__.SourceCodeLine = 177;
                SVAL  .UpdateValue ( SDATA  ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 182;
                // Without a colon the whole line is the name and the value is empty; the Debug
                // Mode and En Logging commands treat an empty value as a query.
                STEMP2  .UpdateValue ( Functions.Upper ( SDATA )  ) ; 
                __context__.SourceCodeLine = 183;
                SVAL  .UpdateValue ( ""  ) ; 
                } 
            
            
            __context__.SourceCodeLine = 186;
            if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                { 
                __context__.SourceCodeLine = 188;
                Print ( " UserCommand:{0}\r\n", STEMP2 ) ; 
                __context__.SourceCodeLine = 189;
                Print ( " UserVal:{0}\r\n", SVAL ) ; 
                } 
            
            
            __context__.SourceCodeLine = 192;
            ushort __FN_FORSTART_VAL__1 = (ushort) (1);
            ushort __FN_FOREND_VAL__1 = (ushort)15; 
            int __FN_FORSTEP_VAL__1 = (int)1; 
            // Scans slots 1 to 15 in order and stops at the first match, so if two entries share a
            // name the lower slot wins.
            for (ICNT  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (ICNT  >= __FN_FORSTART_VAL__1) && (ICNT  <= __FN_FOREND_VAL__1) ) : ( (ICNT  <= __FN_FORSTART_VAL__1) && (ICNT  >= __FN_FOREND_VAL__1) ) ; ICNT  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 195;
                if ( Functions.TestForTrue  ( ( Functions.Find( ":" , G_SCOMMAND [ ICNT ] ))  ) ) 
                    {
                    __context__.SourceCodeLine = 197;
                    // Keeps only the text before the colon. For "Weather Debug Mode:[n]" the colon
                    // sits at position 19, so Mid takes 18 characters, which uppercase to "WEATHER
                    // DEBUG MODE".
                    ICOLONPOS = (ushort) ( Functions.Find( ":" , G_SCOMMAND[ ICNT ]) ) ; 
                    __context__.SourceCodeLine = 199;
                    SCMNDSTR  .UpdateValue ( Functions.Mid ( G_SCOMMAND [ ICNT ] , (int)( 1 ) , (int)( (ICOLONPOS - 1) ) )  ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 203;
                    // Entries without a colon are compared whole. Empty slots 6 to 15 give an
                    // empty name, which never matches here because the handler only forwards lines
                    // beginning with "WEATHER".
                    SCMNDSTR  .UpdateValue ( G_SCOMMAND [ ICNT ]  ) ; 
                    } 
                
                
                __context__.SourceCodeLine = 206;
                SCMNDSTR  .UpdateValue ( Functions.Upper ( SCMNDSTR )  ) ; 
                
                __context__.SourceCodeLine = 208;
                if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                    { 
                    __context__.SourceCodeLine = 210;
                    Print ( " Command:{0}\r\n", SCMNDSTR ) ; 
                    } 
                
                
                __context__.SourceCodeLine = 213;
                // Both sides are uppercase by this point, which is what makes the match
                // case-insensitive.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (STEMP2 == SCMNDSTR))  ) ) 
                    { 
                    __context__.SourceCodeLine = 215;
                    IPOS = (ushort) ( ICNT ) ; 
                    __context__.SourceCodeLine = 217;
                    break ; 
                    } 
                
                
                __context__.SourceCodeLine = 192;
                } 
            
            __context__.SourceCodeLine = 221;
            if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                { 
                __context__.SourceCodeLine = 222;
                Print ( " iCommandIndex:{0:d}\r\n", (short)IPOS) ; 
                } 
            
            
            __context__.SourceCodeLine = 225;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (IPOS > 0) ))  ) ) 
                { 
                __context__.SourceCodeLine = 227;
                // Case numbers are slot numbers in G_SCOMMAND. A matched slot with no case here
                // falls through the switch and does nothing.
                switch ((ushort)(IPOS))
                    {
                    case 1 : 
                        { 
                        __context__.SourceCodeLine = 232;
                        // Help lists from slot 2 onward, so its own entry is not shown, and empty
                        // slots are skipped. Entries are printed exactly as stored, including
                        // their "[n]" placeholders.
                        Print ( "\r\nAvailable Commands:\r\n\r\n") ; 
                        __context__.SourceCodeLine = 233;
                        Print ( "\r\n To get status, just enter the command\r\n\r\n") ; 
                        __context__.SourceCodeLine = 235;
                        ushort __FN_FORSTART_VAL__2 = (ushort) (2);
                        ushort __FN_FOREND_VAL__2 = (ushort)15; 
                        int __FN_FORSTEP_VAL__2 = (int)1; 
                        for (ICNT  = __FN_FORSTART_VAL__2; (__FN_FORSTEP_VAL__2 > 0)  ? ( (ICNT  >= __FN_FORSTART_VAL__2) && (ICNT  <= __FN_FOREND_VAL__2) ) : ( (ICNT  <= __FN_FORSTART_VAL__2) && (ICNT  >= __FN_FOREND_VAL__2) ) ; ICNT  += (ushort)__FN_FORSTEP_VAL__2) 
                            { 
                            __context__.SourceCodeLine = 237;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (Functions.Length( G_SCOMMAND[ ICNT ]) > 0) ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 239;
                                Print ( " {0}\r\n", G_SCOMMAND [ ICNT ] ) ; 
                                } 
                            
                            __context__.SourceCodeLine = 235;
                            } 
                        
                        __context__.SourceCodeLine = 243;
                        break ; 
                        } 
                    
                    case 2 : 
                        { 
                        __context__.SourceCodeLine = 249;
                        // Status echoes the current text of the two string inputs and changes
                        // nothing.
                        Print ( "\r\nStatus:\r\n\r\n") ; 
                        __context__.SourceCodeLine = 250;
                        Print ( "  Error_Status$: {0}\r\n", ERROR_STATUS__DOLLAR__ ) ; 
                        __context__.SourceCodeLine = 251;
                        Print ( "  Last_Request$: {0}\r\n", LAST_REQUEST__DOLLAR__ ) ; 
                        __context__.SourceCodeLine = 253;
                        break ; 
                        } 
                    
                    case 3 : 
                        { 
                        __context__.SourceCodeLine = 260;
                        // With a value, the value is parsed and applied; without one, the command
                        // only reports the current mode.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (Functions.Length( SVAL ) > 0) ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 264;
                            // Atoi turns the value text into a number, cast to short; for example,
                            // "2" gives 2. Values other than 0, 1 and 2 change nothing, but the
                            // current mode is still printed.
                            ICOR = (short) ( Functions.Atoi( SVAL ) ) ; 
                            __context__.SourceCodeLine = 266;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (ICOR == 0))  ) ) 
                                { 
                                __context__.SourceCodeLine = 268;
                                // The stored mode, its marker and both outputs are updated
                                // together, so SETOUTPUTS reproduces the same output levels on the
                                // next start.
                                _SplusNVRAM.G_IDEBUGMODE = (ushort) ( 0 ) ; 
                                __context__.SourceCodeLine = 269;
                                _SplusNVRAM.G_SDEBUGMODESET  .UpdateValue ( "YES"  ) ; 
                                __context__.SourceCodeLine = 271;
                                EN_DEBUG_ENGINE  .Value = (ushort) ( 0 ) ; 
                                __context__.SourceCodeLine = 272;
                                EN_DEBUG_UI  .Value = (ushort) ( 0 ) ; 
                                } 
                            
                            else 
                                {
                                __context__.SourceCodeLine = 274;
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (ICOR == 1))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 276;
                                    _SplusNVRAM.G_IDEBUGMODE = (ushort) ( 1 ) ; 
                                    __context__.SourceCodeLine = 277;
                                    _SplusNVRAM.G_SDEBUGMODESET  .UpdateValue ( "YES"  ) ; 
                                    __context__.SourceCodeLine = 279;
                                    EN_DEBUG_ENGINE  .Value = (ushort) ( 1 ) ; 
                                    __context__.SourceCodeLine = 280;
                                    EN_DEBUG_UI  .Value = (ushort) ( 0 ) ; 
                                    } 
                                
                                else 
                                    {
                                    __context__.SourceCodeLine = 282;
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (ICOR == 2))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 284;
                                        _SplusNVRAM.G_IDEBUGMODE = (ushort) ( 2 ) ; 
                                        __context__.SourceCodeLine = 285;
                                        _SplusNVRAM.G_SDEBUGMODESET  .UpdateValue ( "YES"  ) ; 
                                        __context__.SourceCodeLine = 287;
                                        EN_DEBUG_ENGINE  .Value = (ushort) ( 0 ) ; 
                                        __context__.SourceCodeLine = 288;
                                        EN_DEBUG_UI  .Value = (ushort) ( 1 ) ; 
                                        } 
                                    
                                    }
                                
                                }
                            
                            __context__.SourceCodeLine = 291;
                            // Prints the stored mode, which after an unrecognised value is still
                            // the previous one.
                            Print ( "\r\nDebug Mode:{0:d}\r\n", (short)_SplusNVRAM.G_IDEBUGMODE) ; 
                            } 
                        
                        else 
                            {
                            __context__.SourceCodeLine = 297;
                            Print ( "\r\nDebug Mode:{0:d}\r\n", (short)_SplusNVRAM.G_IDEBUGMODE) ; 
                            }
                        
                        __context__.SourceCodeLine = 300;
                        break ; 
                        } 
                    
                    case 4 : 
                        { 
                        __context__.SourceCodeLine = 307;
                        // En Logging follows the same pattern as Debug Mode, but accepts only the
                        // values 0 and 1.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (Functions.Length( SVAL ) > 0) ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 311;
                            ICOR = (short) ( Functions.Atoi( SVAL ) ) ; 
                            __context__.SourceCodeLine = 313;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (ICOR == 0))  ) ) 
                                { 
                                __context__.SourceCodeLine = 315;
                                // Setting the marker makes SETOUTPUTS drive EN_LOGGING from
                                // G_BENLOGGING on later starts.
                                _SplusNVRAM.G_BENLOGGING = (ushort) ( 0 ) ; 
                                __context__.SourceCodeLine = 316;
                                _SplusNVRAM.G_SENLOGGINGSET  .UpdateValue ( "YES"  ) ; 
                                __context__.SourceCodeLine = 318;
                                EN_LOGGING  .Value = (ushort) ( 0 ) ; 
                                } 
                            
                            else 
                                {
                                __context__.SourceCodeLine = 320;
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (ICOR == 1))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 322;
                                    _SplusNVRAM.G_BENLOGGING = (ushort) ( 1 ) ; 
                                    __context__.SourceCodeLine = 323;
                                    _SplusNVRAM.G_SENLOGGINGSET  .UpdateValue ( "YES"  ) ; 
                                    __context__.SourceCodeLine = 325;
                                    EN_LOGGING  .Value = (ushort) ( 1 ) ; 
                                    } 
                                
                                }
                            
                            __context__.SourceCodeLine = 328;
                            Print ( "\r\nEn Logging:{0:d}\r\n", (short)_SplusNVRAM.G_BENLOGGING) ; 
                            } 
                        
                        else 
                            {
                            __context__.SourceCodeLine = 334;
                            Print ( "\r\nEn Logging:{0:d}\r\n", (short)_SplusNVRAM.G_BENLOGGING) ; 
                            }
                        
                        __context__.SourceCodeLine = 337;
                        break ; 
                        } 
                    
                    case 5 : 
                        { 
                        __context__.SourceCodeLine = 343;
                        // Raising and then clearing GET_DATA in the same pass produces a momentary
                        // pulse rather than a held level.
                        GET_DATA  .Value = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 344;
                        GET_DATA  .Value = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 346;
                        break ; 
                        } 
                    
                    }
                
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 356;
                // Reached for any name not in the table, including a bare "WEATHER", because every
                // table name has more words after it.
                Print ( "\r\nCommand Not Found!\r\n") ; 
                } 
            
            
            }
            
        /// <summary>
        /// Change handler for the console input. Only the first seven characters, uppercased, are
        /// checked, so "weather status" is passed on to PROCESSDATA while lines with other prefixes
        /// are ignored without a reply. Exceptions go to ObjectCatchHandler, and
        /// ObjectFinallyHandler runs whether or not the work succeeded.
        /// </summary>
        object FROM_USER_CONSOLE_RX__DOLLAR___OnChange_0 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                CrestronString SCMD;
                // A capacity of 7 fits the seven-character prefix "WEATHER" exactly.
                SCMD  = new CrestronString( InheritedStringEncoding,  7, this );
                
                
                __context__.SourceCodeLine = 372;
                SCMD  .UpdateValue ( Functions.Upper ( Functions.Left ( FROM_USER_CONSOLE_RX__DOLLAR__ ,  (int) ( 7 ) ) )  ) ; 
                
                __context__.SourceCodeLine = 374;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (SCMD == "WEATHER"))  ) ) 
                    {
                    __context__.SourceCodeLine = 375;
                    // Hands over the full received line, not the seven-character prefix, so
                    // PROCESSDATA can split off the name and value.
                    PROCESSDATA (  __context__ , FROM_USER_CONSOLE_RX__DOLLAR__) ; 
                    }
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
            }
            
        
     /// <summary>
     /// Runs once at startup: it waits until initialization completes so all signals exist, fills
     /// the command table, and then restores the outputs.
     /// </summary>
     public override object FunctionMain (  object __obj__ ) 
        { 
        try
        {
            SplusExecutionContext __context__ = SplusFunctionMainStartCode();
            
            
            __context__.SourceCodeLine = 387;
            WaitForInitializationComplete ( ) ; 
            
            __context__.SourceCodeLine = 389;
            // Each slot number here is a case number in PROCESSDATA. The text before a colon is
            // the name the user must type; anything after the colon is only shown by Help.
            G_SCOMMAND [ 1] . UpdateValue ( "Weather Help"  ) ; 
            __context__.SourceCodeLine = 390;
            G_SCOMMAND [ 2] . UpdateValue ( "Weather Status"  ) ; 
            __context__.SourceCodeLine = 391;
            G_SCOMMAND [ 3] . UpdateValue ( "Weather Debug Mode:[n]"  ) ; 
            __context__.SourceCodeLine = 392;
            G_SCOMMAND [ 4] . UpdateValue ( "Weather En Logging:[n]"  ) ; 
            __context__.SourceCodeLine = 393;
            G_SCOMMAND [ 5] . UpdateValue ( "Weather Get Data"  ) ; 
            __context__.SourceCodeLine = 394;
            // Slots 6 to 15 are set to empty; the search still compares them, and Help skips them.
            G_SCOMMAND [ 6] . UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 395;
            G_SCOMMAND [ 7] . UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 396;
            G_SCOMMAND [ 8] . UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 397;
            G_SCOMMAND [ 9] . UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 398;
            G_SCOMMAND [ 10] . UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 399;
            G_SCOMMAND [ 11] . UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 400;
            G_SCOMMAND [ 12] . UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 401;
            G_SCOMMAND [ 13] . UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 402;
            G_SCOMMAND [ 14] . UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 403;
            G_SCOMMAND [ 15] . UpdateValue ( ""  ) ; 
            
            __context__.SourceCodeLine = 405;
            // Runs after the table is filled, so the outputs match the stored settings before any
            // console command arrives.
            SETOUTPUTS (  __context__  ) ; 
            
            
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( ); }
            return __obj__;
            
        }
        
    /// <summary>
    /// Creates the NVRAM structure, the command array and every signal, registers each signal under
    /// its index constant, and attaches the console change handler; FunctionMain depends on all of
    /// this being in place.
    /// </summary>
    public override void LogosSplusInitialize()
    {
        _SplusNVRAM = new SplusNVRAM( this );
        
        // A capacity of 3 holds exactly the marker text "YES".
        _SplusNVRAM.G_SDEBUGMODESET  = new CrestronString( InheritedStringEncoding, 3, this );
        _SplusNVRAM.G_SENLOGGINGSET  = new CrestronString( InheritedStringEncoding, 3, this );
        // Sixteen entries let slots 1 to 15 be indexed directly; slot 0 is allocated but never
        // written.
        G_SCOMMAND  = new CrestronString[ 16 ];
        for( uint i = 0; i < 16; i++ )
        {
            G_SCOMMAND [i] = new CrestronString( InheritedStringEncoding, 50, this );
        }
        
        
        DEBUG = new DigitalInput( DEBUG__DigitalInput__, this );
        m_DigitalInputList.Add( DEBUG__DigitalInput__, DEBUG );
        
        EN_DEBUG_ENGINE = new DigitalOutput( EN_DEBUG_ENGINE__DigitalOutput__, this );
        m_DigitalOutputList.Add( EN_DEBUG_ENGINE__DigitalOutput__, EN_DEBUG_ENGINE );
        
        EN_DEBUG_UI = new DigitalOutput( EN_DEBUG_UI__DigitalOutput__, this );
        m_DigitalOutputList.Add( EN_DEBUG_UI__DigitalOutput__, EN_DEBUG_UI );
        
        EN_LOGGING = new DigitalOutput( EN_LOGGING__DigitalOutput__, this );
        m_DigitalOutputList.Add( EN_LOGGING__DigitalOutput__, EN_LOGGING );
        
        GET_DATA = new DigitalOutput( GET_DATA__DigitalOutput__, this );
        m_DigitalOutputList.Add( GET_DATA__DigitalOutput__, GET_DATA );
        
        // Maximum lengths are 255 characters for the console input, 100 for the error status and
        // 30 for the last request.
        FROM_USER_CONSOLE_RX__DOLLAR__ = new StringInput( FROM_USER_CONSOLE_RX__DOLLAR____AnalogSerialInput__, 255, this );
        m_StringInputList.Add( FROM_USER_CONSOLE_RX__DOLLAR____AnalogSerialInput__, FROM_USER_CONSOLE_RX__DOLLAR__ );
        
        ERROR_STATUS__DOLLAR__ = new StringInput( ERROR_STATUS__DOLLAR____AnalogSerialInput__, 100, this );
        m_StringInputList.Add( ERROR_STATUS__DOLLAR____AnalogSerialInput__, ERROR_STATUS__DOLLAR__ );
        
        LAST_REQUEST__DOLLAR__ = new StringInput( LAST_REQUEST__DOLLAR____AnalogSerialInput__, 30, this );
        m_StringInputList.Add( LAST_REQUEST__DOLLAR____AnalogSerialInput__, LAST_REQUEST__DOLLAR__ );
        
        
        // Only the console input gets a change handler; the other two string inputs are read when
        // a command needs them.
        FROM_USER_CONSOLE_RX__DOLLAR__.OnSerialChange.Add( new InputChangeHandlerWrapper( FROM_USER_CONSOLE_RX__DOLLAR___OnChange_0, false ) );
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
        
    }
    
    public override void LogosSimplSharpInitialize()
    {
        
        
    }
    
    /// <summary>
    /// Holds the settings that SETOUTPUTS reads and that the Debug Mode and En Logging commands
    /// write; each marker string becomes "YES" once its value has been set through the console.
    /// </summary>
    [SplusStructAttribute(-1, true, false)]
    public class SplusNVRAM : SplusStructureBase
    {
    
        public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {} 
        [SplusStructAttribute(0, false, true)]
                public CrestronString G_SDEBUGMODESET;
        
        [SplusStructAttribute(1, false, true)]
                public CrestronString G_SENLOGGINGSET;
        
        /// <summary>
        /// 0 means both debug outputs low, 1 means engine debug and 2 means UI debug; it starts at
        /// 0.
        /// </summary>
        [SplusStructAttribute(2, false, true)]
                public ushort G_IDEBUGMODE = 0;
        
        /// <summary>
        /// The console only ever writes 0 or 1 here; it starts at 0.
        /// </summary>
        [SplusStructAttribute(3, false, true)]
                public ushort G_BENLOGGING = 0;
        
        
    }
    
    
}
}
