/*
 * Splits a parameter string into space-separated fields, where double quotes group words and a
 * backslash inside quotes escapes a quote or backslash. It then uses those fields to fill a
 * keyboard prompt's outputs, and it finds the first significant character of a title. GETFIELD
 * takes characters off the front of the string it is given, so each call moves on to the next
 * field. GETKBINPUTUI depends on this to read six fields in a fixed order from one PARMS string.
 * Debug printing is switched on by DEBUG, and GETKBINPUTUI also writes GSMSGACTIONS and GIKBUI.
 */
using System;
using Crestron.Logos.SplusObjects;
using Crestron.Logos.SplusLibrary;

namespace UserModule_ELNOREX_MMS_IP_PROCESSOR
{
    public partial class UserModuleClass_ELNOREX_MMS_IP_PROCESSOR : Crestron.Logos.SplusObjects.SplusObject
    {
        /// <summary>
        /// Takes one field off the front of IN$ and returns it without its quotes or escape
        /// backslashes. Characters are read with GetC, so IN$ loses them, and the next call starts
        /// after this field's closing space or quote. For example, `  "Hello \"World\"" next`
        /// returns `Hello "World"` and leaves ` next` in IN$.
        /// </summary>
        private CrestronString GETFIELD( SplusExecutionContext __context__, CrestronString IN__DOLLAR__ )
            {
            ushort CHARIN = 0;
            // Set when an opening quote has been read. Until then, a space ends the field.
            ushort INQUOTE = 0;
            // Set by a backslash inside quotes, so that the next quote or backslash is added as a
            // literal character.
            ushort GOTSLASH = 0;
            
            CrestronString TEMP;
            // Caps the field at 1024 characters, which matches the length test in the default case
            // below.
            TEMP  = new CrestronString( InheritedStringEncoding, 1024, this );
            
            
            __context__.SourceCodeLine = 660;
            INQUOTE = (ushort) ( 0 ) ;
            __context__.SourceCodeLine = 661;
            GOTSLASH = (ushort) ( 0 ) ;
            __context__.SourceCodeLine = 663;
            // Drops leading spaces, so runs of spaces between fields never make an empty field.
            // The test fails once IN$ is empty, because Left then returns no space.
            while ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.Left( IN__DOLLAR__, (int)( 1 ) ) == " "))  ) ) 
                {
                __context__.SourceCodeLine = 663;
                CHARIN = (ushort) ( Functions.GetC( IN__DOLLAR__ ) ) ;
                __context__.SourceCodeLine = 663;
                }
            
            __context__.SourceCodeLine = 665;
            // CHARIN set to 65535 is the only way out of this loop. Each case below sets it to end
            // the field.
            do 
                {
                __context__.SourceCodeLine = 667;
                CHARIN = (ushort) ( Functions.GetC( IN__DOLLAR__ ) ) ;
                __context__.SourceCodeLine = 669;
                int __SPLS_TMPVAR__SWTCH_1__ = ((int)CHARIN);
                
                    { 
                    int __FN_FORSTART_VAL__1 = (int) (1);
                    int __FN_FOREND_VAL__1 = (int) (1);
                    int __FN_FORSTEP_VAL__1 = (int)((__FN_FOREND_VAL__1 < __FN_FORSTART_VAL__1) ? -1 : 1);    
                    // The range runs from 1 to 1, so the body runs once per character, and the if
                    // chain acts as a switch on CHARIN.
                    for (int __FN_FORLOOPVAR__1 = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0) ? (__FN_FORLOOPVAR__1  <= __FN_FOREND_VAL__1) : (__FN_FORLOOPVAR__1 >= __FN_FOREND_VAL__1); __FN_FORLOOPVAR__1 += __FN_FORSTEP_VAL__1)
                        {
                        if ( ( ( __SPLS_TMPVAR__SWTCH_1__ == 32 )))
                            { 
                            
                            { 
                            __context__.SourceCodeLine = 673;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( INQUOTE == 0 ))  ) ) 
                                {
                                __context__.SourceCodeLine = 674;
                                // An unquoted space ends the field. The space is consumed and is
                                // not added to TEMP.
                                CHARIN = (ushort) ( 65535 ) ;
                                }
                            
                            else 
                                {
                                __context__.SourceCodeLine = 676;
                                TEMP  .UpdateValue ( TEMP + " "  ) ; 
                                }
                            
                            } 
                            
                            }
                        
                        else 
                        if ( ( ( __SPLS_TMPVAR__SWTCH_1__ == 34 )))
                            { 
                            
                            { 
                            __context__.SourceCodeLine = 681;
                            // Outside quotes, a quote opens quoted mode and is not stored. Inside
                            // quotes, it is either an escaped literal or the closing quote.
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( INQUOTE == 1 ))  ) ) 
                                {
                                __context__.SourceCodeLine = 682;
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( GOTSLASH == 1 ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 683;
                                    TEMP  .UpdateValue ( TEMP + "\""  ) ; 
                                    __context__.SourceCodeLine = 684;
                                    GOTSLASH = (ushort) ( 0 ) ; 
                                    }
                                
                                else 
                                    { 
                                    __context__.SourceCodeLine = 687;
                                    // A closing quote ends the field. Any space that follows stays
                                    // in IN$ and is skipped by the next call's leading-space loop.
                                    CHARIN = (ushort) ( 65535 ) ; 
                                    }
                                
                                }
                            
                            else 
                                { 
                                __context__.SourceCodeLine = 691;
                                INQUOTE = (ushort) ( 1 ) ; 
                                }
                            
                            } 
                            
                            }
                        
                        else 
                        if ( ( ( __SPLS_TMPVAR__SWTCH_1__ == 92 )))
                            { 
                            
                            { 
                            __context__.SourceCodeLine = 696;
                            // Two backslashes in a row inside quotes give one literal backslash. A
                            // backslash outside quotes sets nothing and is simply dropped.
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( GOTSLASH == 1 ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 697;
                                TEMP  .UpdateValue ( TEMP + "\\"  ) ; 
                                __context__.SourceCodeLine = 698;
                                GOTSLASH = (ushort) ( 0 ) ; 
                                }
                            
                            else 
                                { 
                                __context__.SourceCodeLine = 700;
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( INQUOTE == 1 ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 701;
                                    GOTSLASH = (ushort) ( 1 ) ; 
                                    }
                                
                                }
                            
                            } 
                            
                            }
                        
                        else
                            { 
                            
                            { 
                            __context__.SourceCodeLine = 706;
                            // Any other character is added unless TEMP already holds 1024
                            // characters. In that case the character just read is consumed and
                            // lost, and the field ends.
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt( !( CHARIN == 65535 ) ) ) && Functions.TestForTrue ( Functions.BoolToInt( (Functions.Length( TEMP ) < 1024) ) ) ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 708;
                                TEMP  .UpdateValue ( TEMP + Functions.Chr( (int) ( CHARIN ) )  ) ; 
                                __context__.SourceCodeLine = 709;
                                // Clearing the flag here means a backslash before an ordinary
                                // character is dropped, and only that character is kept.
                                GOTSLASH = (ushort) ( 0 ) ; 
                                }
                            
                            else 
                                { 
                                __context__.SourceCodeLine = 713;
                                CHARIN = (ushort) ( 65535 ) ; 
                                }
                            
                            } 
                            
                            }
                        
                        }
                    
                    } 
                
                __context__.SourceCodeLine = 665;
                } 
            while (! ( Functions.TestForTrue  ( ( Functions.BoolToInt (CHARIN == 65535))  ) ));
            __context__.SourceCodeLine = 720;
            return TEMP;
            
            }
            
        /// <summary>
        /// Handles a keyboard-prompt request whose PARMS holds six positional fields: message id,
        /// caption, message, edit value, password and acknowledge action. PARMS is used up as the
        /// fields are read.
        /// </summary>
        void GETKBINPUTUI (  SplusExecutionContext __context__, CrestronString PARMS ) 
            { 
            CrestronString IN_MESSAGEID;
            CrestronString CAPTION;
            CrestronString MESSAGE;
            CrestronString EDITVALUE;
            CrestronString PASSWORD;
            IN_MESSAGEID  = new CrestronString( InheritedStringEncoding, 64, this );
            CAPTION  = new CrestronString( InheritedStringEncoding, 128, this );
            MESSAGE  = new CrestronString( InheritedStringEncoding, 256, this );
            PASSWORD  = new CrestronString( InheritedStringEncoding, 8, this );
            EDITVALUE  = new CrestronString( InheritedStringEncoding, 128, this );
            
            
            __context__.SourceCodeLine = 732;
            // The order of these calls sets which field goes to which variable, because each
            // GETFIELD call removes one field from PARMS. A missing field leaves PARMS empty, so
            // the later variables receive whatever GETFIELD returns for an empty string.
            IN_MESSAGEID  .UpdateValue ( GETFIELD (  __context__ , PARMS)  ) ; 
            __context__.SourceCodeLine = 733;
            CAPTION  .UpdateValue ( GETFIELD (  __context__ , PARMS)  ) ; 
            __context__.SourceCodeLine = 734;
            MESSAGE  .UpdateValue ( GETFIELD (  __context__ , PARMS)  ) ; 
            __context__.SourceCodeLine = 735;
            EDITVALUE  .UpdateValue ( GETFIELD (  __context__ , PARMS)  ) ; 
            __context__.SourceCodeLine = 736;
            PASSWORD  .UpdateValue ( GETFIELD (  __context__ , PARMS)  ) ; 
            __context__.SourceCodeLine = 741;
            // The sixth field is stored in slot 1 of GSMSGACTIONS, outside this method, so it is
            // still there after this call returns.
            GSMSGACTIONS [ 1 ]  .UpdateValue ( GETFIELD (  __context__ , PARMS)  ) ; 
            __context__.SourceCodeLine = 742;
            // Any nonzero DEBUG turns this trace on. GETFIRSTCHAR below prints only when DEBUG is
            // exactly 1.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (!(DEBUG  .Value == 0)))  ) ) 
                {
                __context__.SourceCodeLine = 742;
                Print( "Ack Action: {0}\r", (CrestronString)GSMSGACTIONS[ 1 ]) ;
                }
            
            __context__.SourceCodeLine = 745;
            // Only the message, caption and edit value are sent to outputs. The id and password
            // fields are read, which moves PARMS on to the action field.
            MESSAGETEXT__DOLLAR__  .UpdateValue ( MESSAGE  ) ; 
            __context__.SourceCodeLine = 746;
            MESSAGECAPTION__DOLLAR__  .UpdateValue ( CAPTION  ) ; 
            __context__.SourceCodeLine = 747;
            MESSAGEVALUE__DOLLAR__  .UpdateValue ( EDITVALUE  ) ; 
            __context__.SourceCodeLine = 751;
            // The text outputs are set before the page feedback is pulsed, so they already hold
            // the new prompt when the pulse goes out.
            Functions.Pulse ( 10, PAGE_KB_FB ) ; 
            __context__.SourceCodeLine = 754;
            // Records that the keyboard prompt is active by setting GIKBUI.
            GIKBUI = (ushort) ( 1 ) ; 
            
            }
            
        /// <summary>
        /// Returns the character code of a title's first significant letter. A leading "The " or
        /// "A " is cut off IN$, so GetC then reads the character after it; an article further in
        /// is left alone. IN$ is changed by this call.
        /// </summary>
        private ushort GETFIRSTCHAR (  SplusExecutionContext __context__, CrestronString IN__DOLLAR__ ) 
            { 
            CrestronString SBUF;
            ushort CHARIN = 0;
            SBUF  = new CrestronString( InheritedStringEncoding, 128, this );
            
            
            __context__.SourceCodeLine = 765;
            // Find must return 1, so "The " is stripped only at the very start. The space is part
            // of the match, so "Theater" keeps its letters. For example, "The Matrix" leaves
            // "Matrix" in IN$, and the method returns 77.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.Find( "The ", IN__DOLLAR__ ) == 1 ))  ) ) 
                {
                __context__.SourceCodeLine = 766;
                SBUF  .UpdateValue ( Functions.Remove ( "The ", IN__DOLLAR__, 1 )  ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 767;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.Find( "A ", IN__DOLLAR__ ) == 1 ))  ) ) 
                    {
                    __context__.SourceCodeLine = 768;
                    // Remove cuts IN$ through the first "A ". The test above has already shown
                    // that it sits at the start. SBUF gets the removed prefix and is not read
                    // afterwards.
                    SBUF  .UpdateValue ( Functions.Remove ( "A ", IN__DOLLAR__ )  ) ; 
                    }
                
                }
            
            __context__.SourceCodeLine = 770;
            // GetC also removes this character, so IN$ ends up without the article and without its
            // first significant letter.
            CHARIN = (ushort) ( Functions.GetC( IN__DOLLAR__ ) ) ;
            __context__.SourceCodeLine = 772;
            // This prints the numeric character code, not the letter itself.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ))  ) ) 
                {
                __context__.SourceCodeLine = 772;
                Print( "Character is {0}\r", Functions.ItoA( (int)( CHARIN ) )) ;
                }
            
            __context__.SourceCodeLine = 774;
            return (ushort)( CHARIN ) ; 
            
            }
            
        
    }
}
