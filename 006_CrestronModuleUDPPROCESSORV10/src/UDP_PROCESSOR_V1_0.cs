/*
 * Bridges control-system signals and a UDP multicast link. Pushes, analog changes and serial
 * changes on numbered inputs become short text payloads. ADDTOQUEUE holds these in a 50-slot ring,
 * and each READQUEUE push sends the next one through GENERATECOMMAND as a checksummed frame
 * repeated five times, while TX$ text is sent at once through slot 0. Frames received with the
 * same channel number are checked, deduplicated by sequence number and decoded onto the matching
 * numbered outputs, and RX$ shows their payload. CONNECT opens the socket, and CONNECTFB, which
 * the other handlers test before acting, reports that it is open. The ring indexes, sequence
 * counters and BUSY are shared across the handlers, and FunctionMain resets them.
 */
namespace CrestronModule_UDP_PROCESSOR_V1_0
{
    using System;
    using Crestron.Logos.SplusLibrary;
    using Crestron.Logos.SplusObjects;
    
    using Amib.Threading;
    
    public class CrestronModuleClass_UDP_PROCESSOR_V1_0 : SplusObject
    {
        #region Constants
        
        /// <summary>
        /// Each signal kind has its own join numbering. The analog and serial inputs take indexes
        /// from one range without overlap: CHANNEL 0, PORTNUMBER 1, TX$ 2, the multicast address 3,
        /// STRINGIN 4 to 13 and ANALOGIN 14 to 23. Outputs run CONNECTFB 0, QUEUEACTIVE 1 and
        /// DIGOUT 2 to 31, and separately RX$ 0, STRINGOUT 1 to 10 and ANALOGOUT 11 to 20. Resizing
        /// an array means moving the bases that follow it, or joins would collide.
        /// </summary>
        uint CONNECT__DigitalInput__ = 0;
        uint READQUEUE__DigitalInput__ = 1;
        uint CHANNEL__AnalogSerialInput__ = 0;
        uint PORTNUMBER__AnalogSerialInput__ = 1;
        uint TX__DOLLAR____AnalogSerialInput__ = 2;
        uint MULTICASTADDRESS__DOLLAR____AnalogSerialInput__ = 3;
        /// <summary>
        /// DIGIN starts after CONNECT and READQUEUE, so its 30 members take digital joins 2 to 31,
        /// with DIGIN[1] at join 2.
        /// </summary>
        uint DIGIN__DigitalInput__ = 2;
        uint STRINGIN__AnalogSerialInput__ = 4;
        uint ANALOGIN__AnalogSerialInput__ = 14;
        uint CONNECTFB__DigitalOutput__ = 0;
        uint QUEUEACTIVE__DigitalOutput__ = 1;
        uint RX__DOLLAR____AnalogSerialOutput__ = 0;
        uint DIGOUT__DigitalOutput__ = 2;
        uint STRINGOUT__AnalogSerialOutput__ = 1;
        uint ANALOGOUT__AnalogSerialOutput__ = 11;
        #endregion
        
        
        
        #region Input/Output
        DigitalInput CONNECT;
        DigitalInput READQUEUE;
        
        AnalogInput CHANNEL;
        AnalogInput PORTNUMBER;
        
        StringInput TX__DOLLAR__;
        StringInput MULTICASTADDRESS__DOLLAR__;
        /// <summary>
        /// DIGIN has 30 members and STRINGIN and ANALOGIN have 10 each, indexed from 1.
        /// DECODEMESSAGE on the receiving side accepts the same ranges, 1 to 30 for D and 1 to 10
        /// for A and S, so a frame from a matching module lands on the member with the same number.
        /// </summary>
        InOutArray<DigitalInput> DIGIN;
        InOutArray<StringInput> STRINGIN;
        InOutArray<AnalogInput> ANALOGIN;
        /// <summary>
        /// CONNECTFB doubles as the module's connection state. The handlers read its Value to
        /// decide whether to act, and only the two CONNECT handlers write it.
        /// </summary>
        DigitalOutput CONNECTFB;
        /// <summary>
        /// High while the ring holds unsent messages. ADDTOQUEUE raises it, and READQUEUE_OnPush_2
        /// lowers it once the recall index catches up with the store index.
        /// </summary>
        DigitalOutput QUEUEACTIVE;
        
        StringOutput RX__DOLLAR__;
        InOutArray<DigitalOutput> DIGOUT;
        InOutArray<StringOutput> STRINGOUT;
        InOutArray<AnalogOutput> ANALOGOUT;
        #endregion
        
        #region Variable Initialization
        /// <summary>
        /// Sequence number of the last frame built, kept in 1 to 99 by GETNEXTSEQUENCE. It is 0
        /// only before the first send.
        /// </summary>
        ushort SEQUENCE = 0;
        
        /// <summary>
        /// Sequence of the last received frame that passed every check. A later frame with the same
        /// sequence is skipped, which discards the repeated copies of each send.
        /// </summary>
        ushort SEQUENCEPREV = 0;
        
        /// <summary>
        /// Set to 1 only while GENERATECOMMAND runs. READQUEUE_OnPush_2 ignores pushes while it is
        /// set.
        /// </summary>
        ushort BUSY = 0;
        
        /// <summary>
        /// Slot of the newest stored message, from 1 to 50, or 0 before anything has been stored.
        /// </summary>
        ushort QUEUESTORE = 0;
        
        /// <summary>
        /// Slot of the last message sent from the ring. Pending messages sit in the slots after it,
        /// up to QUEUESTORE, and equal values mean nothing is pending. The TX$ handler sets it to 0
        /// for the length of one send.
        /// </summary>
        ushort QUEUERECALL = 0;
        
        /// <summary>
        /// Payload of the last accepted frame, with its header and checksum stripped. DECODEMESSAGE
        /// reads it and RX$ repeats it.
        /// </summary>
        private CrestronString MESSAGE;
        
        /// <summary>
        /// Ring storage for outgoing payloads. Sent slots are not cleared, so a slot's content
        /// alone does not show whether it is still pending.
        /// </summary>
        private CrestronString [] QUEUEMESSAGES;
        
        /// <summary>
        /// Multicast socket opened by CONNECT. UDP_OnSocketReceive_7 parses its receive buffer in
        /// place at fixed positions.
        /// </summary>
        private SplusUdpSocket UDP;
        
        private SplusNVRAM _SplusNVRAM;
        
        #endregion
        
        /// <summary>
        /// Stores one payload in the next ring slot and raises QUEUEACTIVE, but sends nothing
        /// itself. For example, with QUEUESTORE at 7 the message goes to slot 8, and with
        /// QUEUESTORE at 50 it wraps to slot 1.
        /// </summary>
        private void ADDTOQUEUE (  SplusExecutionContext __context__, CrestronString INCOMINGMESSAGE__DOLLAR__ ) 
            { 
            
            __context__.SourceCodeLine = 82;
            if ( Functions.TestForTrue ( Functions.BoolToInt ( QUEUESTORE >= 50 ) ) )  
                {
                __context__.SourceCodeLine = 84;
                QUEUESTORE = (ushort) ( 1 ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 88;
                QUEUESTORE = (ushort) ( (QUEUESTORE + 1) ) ; 
                }
            
            // A full ring gives up its oldest messages: the store index reaching the recall index
            // would make the queue look empty, and before the first send (recall index 0) the wrap
            // would overwrite slot 1 unsent. The recall index moves to just past the new slot.
            if ( Functions.TestForTrue ( Functions.BoolToInt ( (QUEUESTORE == QUEUERECALL) || ((QUEUESTORE == 1) && (QUEUERECALL == 0) && (Functions.Length( QUEUEMESSAGES[ 1 ] ) > 0)) ) ) )  
                {
                QUEUERECALL = (ushort) ( (Mod( (int)QUEUESTORE , 50 ) + 1) ) ; 
                }
            
            __context__.SourceCodeLine = 91;
            // The write must come after the check. On the very first message QUEUESTORE becomes 1
            // with QUEUERECALL at 0 and slot 1 still empty, so the check lets it pass. If the slot
            // were written first, it would look like a wrapped ring, QUEUERECALL would jump to 2
            // and the first message would never be sent.
            QUEUEMESSAGES [ QUEUESTORE] . UpdateValue ( INCOMINGMESSAGE__DOLLAR__  ) ; 
            __context__.SourceCodeLine = 93;
            // The message is stored whatever the state. QUEUEACTIVE goes high only while
            // connected, and only READQUEUE_OnPush_2 brings it low again.
            if ( Functions.TestForTrue ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt ( QUEUEACTIVE  .Value == 0) ) && Functions.TestForTrue ( Functions.BoolToInt ( CONNECTFB  .Value == 1) ) ) ) ) 
                { 
                __context__.SourceCodeLine = 94;
                QUEUEACTIVE.Value = (ushort) ( 1 ) ; 
                } 
            
            
            }
            
        /// <summary>
        /// Wraps 99 back to 1, so the value always fits the frame's two-digit field. Skipping 0
        /// means a fresh receiver, whose SEQUENCEPREV starts at 0, never mistakes the first frame
        /// for a repeat.
        /// </summary>
        private void GETNEXTSEQUENCE (  SplusExecutionContext __context__ ) 
            { 
            
            __context__.SourceCodeLine = 99;
            SEQUENCE = (ushort) ( (SEQUENCE + 1) ) ; 
            __context__.SourceCodeLine = 100;
            if ( Functions.TestForTrue ( Functions.BoolToInt ( SEQUENCE > 99 ) ) )  
                {
                __context__.SourceCodeLine = 101;
                SEQUENCE = (ushort) ( 1 ) ; 
                }
            
            
            }
            
        /// <summary>
        /// Applies the payload in MESSAGE to one output, chosen by its first character. D pulses a
        /// DIGOUT member, A sets an ANALOGOUT member and S sets a STRINGOUT member. Any other first
        /// character, or an index outside the accepted range, leaves every output unchanged.
        /// </summary>
        private void DECODEMESSAGE (  SplusExecutionContext __context__ ) 
            { 
            CrestronString TMPINT;
            TMPINT  = new CrestronString( InheritedStringEncoding, 3, this );
            CrestronString TMPTYPECHAR;
            TMPTYPECHAR  = new CrestronString( InheritedStringEncoding, 1, this );
            CrestronString TMPLASTSTR;
            TMPLASTSTR  = new CrestronString( InheritedStringEncoding, 1000, this );
            ushort I = 0;
            
            
            __context__.SourceCodeLine = 111;
            TMPTYPECHAR  .UpdateValue ( Functions.Left (  MESSAGE ,  (int) ( 1 ) )  ) ; 
            __context__.SourceCodeLine = 113;
            if ( Functions.TestForTrue ( Functions.BoolToInt ( TMPTYPECHAR == "D" ) ) )  
                { 
                __context__.SourceCodeLine = 115;
                // Atoi reads the number after the letter, so "D05" gives 5 and pulses DIGOUT[5].
                I = (ushort) ( Functions.Atoi( MESSAGE ) ) ; 
                if ( Functions.TestForTrue ( Functions.BoolToInt ( (I >= 1) && (I <= 30) ) ) )  
                    { 
                    __context__.SourceCodeLine = 116;
                    // Driving 1 and then 0 produces a pulse, matching the push that queued the D
                    // message on the sending side.
                    DIGOUT [ I]  .Value = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 117;
                    DIGOUT [ I]  .Value = (ushort) ( 0 ) ; 
                    } 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 119;
                if ( Functions.TestForTrue ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt ( TMPTYPECHAR == "A" ) ) || Functions.TestForTrue ( Functions.BoolToInt ( TMPTYPECHAR == "S" ) ) ) ) ) 
                    { 
                    __context__.SourceCodeLine = 121;
                    // The first three characters are the type letter and the two index digits. For
                    // "A05=1234" this yields "A05" and then I = 5, so no value digits reach the
                    // index.
                    TMPINT  .UpdateValue ( Functions.Left (  MESSAGE ,  (int) ( 3 ) )  ) ; 
                    __context__.SourceCodeLine = 122;
                    I = (ushort) ( Functions.Atoi( TMPINT ) ) ; 
                    __context__.SourceCodeLine = 124;
                    // Dropping the four characters of type, two index digits and "=" leaves the
                    // value. For example, "A05=1234" becomes "1234", and "S03=hello" becomes
                    // "hello".
                    TMPLASTSTR  .UpdateValue ( Functions.Right (  MESSAGE ,  (int) ( (Functions.Length( MESSAGE ) - 4) )  )  ) ; 
                    __context__.SourceCodeLine = 126;
                    // Indexes outside 1 to 10 are dropped before any array access. For example,
                    // "S11=x" changes nothing.
                    if ( Functions.TestForTrue ( Functions.BoolToInt ( (I < 1) || (I > 10) ) ) )  
                        { 
                        I = (ushort) ( 0 ) ; 
                        } 
                    
                    else if ( Functions.TestForTrue ( Functions.BoolToInt ( TMPTYPECHAR == "A" ) ) )  
                        { 
                        __context__.SourceCodeLine = 128;
                        // For example, "A05=1234" sets ANALOGOUT[5] to 1234.
                        ANALOGOUT[ I ] . Value = (ushort) ( Functions.Atoi( TMPLASTSTR ) ) ; 
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 130;
                        if ( Functions.TestForTrue ( Functions.BoolToInt ( TMPTYPECHAR == "S" ) ) )  
                            { 
                            __context__.SourceCodeLine = 132;
                            STRINGOUT [ I]  .UpdateValue ( TMPLASTSTR  ) ; 
                            } 
                        
                        }
                    
                    }
                
                }
            
            __context__.SourceCodeLine = 136;
            TMPTYPECHAR  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 137;
            I = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 138;
            TMPINT  .UpdateValue ( ""  ) ; 
            
            }
            
        /// <summary>
        /// Sends the message in slot QUEUERECALL as one frame, "CC|SS|LLLL|payload|" followed by a
        /// five-digit checksum, and sends it five times. An empty slot or a closed connection sends
        /// nothing. Callers choose the slot by setting QUEUERECALL beforehand, and BUSY stays 1 for
        /// the whole call.
        /// </summary>
        private void GENERATECOMMAND (  SplusExecutionContext __context__ ) 
            { 
            ushort I = 0;
            ushort TMPCHECK = 0;
            CrestronString TMPDATA;
            TMPDATA  = new CrestronString( InheritedStringEncoding, 1050, this );
            
            
            __context__.SourceCodeLine = 147;
            BUSY = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 148;
            if ( Functions.TestForTrue ( Functions.BoolToInt ( Functions.Length( QUEUEMESSAGES[ QUEUERECALL] ) > 0 ) ) )  
                { 
                __context__.SourceCodeLine = 151;
                if ( Functions.TestForTrue ( Functions.BoolToInt ( CONNECTFB  .Value == 1 ) ) )  
                    { 
                    __context__.SourceCodeLine = 153;
                    GETNEXTSEQUENCE (  __context__  ) ; 
                    __context__.SourceCodeLine = 154;
                    // Channel and sequence take two digits each and the length four, which fixes
                    // the header at eleven characters, the count the receiver strips. For example,
                    // channel 3, sequence 7 and payload "D05" give "03|07|0003|D05|".
                    MakeString ( TMPDATA , "{0:d2}|{1:d2}|{2:d4}|{3}|", (short)CHANNEL  .UshortValue , (short)SEQUENCE , (short)Functions.Length( QUEUEMESSAGES[ QUEUERECALL] ) , QUEUEMESSAGES [ QUEUERECALL ] ) ; 
                    __context__.SourceCodeLine = 155;
                    // The checksum is the sum of every byte of header and payload, including the
                    // closing "|". TMPCHECK is a ushort, so a long frame's sum wraps modulo 65536.
                    // The receiver also sums into a ushort, so both ends agree, and five digits
                    // hold any result up to 65535.
                    TMPCHECK = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 157;
                    ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
                    ushort __FN_FOREND_VAL__1 = (ushort)Functions.Length( TMPDATA ) ;
                    int __FN_FORSTEP_VAL__1 = (int)1 ;
                    for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                        { 
                        __context__.SourceCodeLine = 158;
                        TMPCHECK = (ushort) ( (TMPCHECK + Byte( TMPDATA , (int)( I ) )) ) ; 
                        __context__.SourceCodeLine = 157;
                        }
                    
                    __context__.SourceCodeLine = 160;
                    // This appends the checksum to TMPDATA itself. For example, "03|07|0003|D05|"
                    // has a byte sum of 1062 and gives "03|07|0003|D05|01062".
                    MakeString ( TMPDATA , "{0}{1:d5}", TMPDATA , TMPCHECK ) ; 
                    __context__.SourceCodeLine = 161;
                    ushort __FN_FORSTART_VAL__2 = (ushort) ( 1 ) ;
                    ushort __FN_FOREND_VAL__2 = (ushort) ( 5 ) ;
                    int __FN_FORSTEP_VAL__2 = (int)1 ;
                    // All five copies carry one sequence number. The receiver takes the first copy
                    // that passes its checksum and skips the rest by sequence.
                    for ( I  = __FN_FORSTART_VAL__2; (__FN_FORSTEP_VAL__2 > 0)  ? ( (I  >= __FN_FORSTART_VAL__2) && (I  <= __FN_FOREND_VAL__2) ) : ( (I  <= __FN_FORSTART_VAL__2) && (I  >= __FN_FOREND_VAL__2) ) ; I  += (ushort)__FN_FORSTEP_VAL__2) 
                        { 
                        __context__.SourceCodeLine = 162;
                        Functions.SocketSend ( UDP , TMPDATA ) ; 
                        __context__.SourceCodeLine = 161;
                        }
                    
                    } 
                
                
                } 
            
            __context__.SourceCodeLine = 165;
            // BUSY is cleared even when the slot was empty or the socket closed and nothing went
            // out.
            BUSY = (ushort) ( 0 ) ; 
            
            }
            
        /// <summary>
        /// Opens the UDP socket on the multicast address and port from the inputs and reports the
        /// result on CONNECTFB. A status of 0 or more counts as open, and a negative status as
        /// failed.
        /// </summary>
        object CONNECT_OnPush_0 ( Object __EventInfo__ )
        
            { 
            short SOCKETSTATUS = 0;
            
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 172;
                // The port is read as a signed value and then cast to ushort, so a port above
                // 32767, such as 50000, comes through unchanged.
                SOCKETSTATUS = (short) ( Functions.SocketUDP_Enable( UDP , MULTICASTADDRESS__DOLLAR__ , (ushort)( PORTNUMBER .ShortValue ) ) ) ; 
                __context__.SourceCodeLine = 173;
                if ( Functions.TestForTrue ( Functions.BoolToInt ( SOCKETSTATUS >= 0 ) ) )  
                    {
                    __context__.SourceCodeLine = 174;
                    CONNECTFB.Value = (ushort) ( 1 ) ; 
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 176;
                    CONNECTFB.Value = (ushort) ( 0 ) ; 
                    }
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Closes the socket and lowers CONNECTFB, after which the queueing, sending and receiving
    /// handlers all do nothing. The ring contents and counters are left as they were.
    /// </summary>
    object CONNECT_OnRelease_1 ( Object __EventInfo__ )
    
        { 
        
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            __context__.SourceCodeLine = 181;
            Functions.SocketUDP_Disable ( UDP ) ; 
            __context__.SourceCodeLine = 182;
            CONNECTFB.Value = (ushort) ( 0 ) ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Sends the next pending ring message, one per push. For example, with QUEUERECALL at 50 and
/// QUEUESTORE at 2, one push moves QUEUERECALL to 1 and sends slot 1. The next push sends slot 2
/// and, because the indexes now match, lowers QUEUEACTIVE.
/// </summary>
object READQUEUE_OnPush_2 ( Object __EventInfo__ )

    { 
    
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 187;
        if ( Functions.TestForTrue ( Functions.BoolToInt ( CONNECTFB  .Value == 1 ) ) )  
            { 
            __context__.SourceCodeLine = 189;
            // A push that arrives while BUSY is 1 is dropped rather than deferred, and the indexes
            // stay unchanged.
            if ( Functions.TestForTrue ( Functions.BoolToInt ( ! ( BUSY == 1 ) ) ) )  
                { 
                __context__.SourceCodeLine = 191;
                if ( Functions.TestForTrue ( Functions.BoolToInt ( ! ( QUEUESTORE == QUEUERECALL ) ) ) )  
                    { 
                    __context__.SourceCodeLine = 193;
                    // The index moves before the send because it points at the last slot sent, not
                    // the next one.
                    QUEUERECALL = (ushort) ( (QUEUERECALL + 1) ) ; 
                    __context__.SourceCodeLine = 194;
                    if ( Functions.TestForTrue ( Functions.BoolToInt ( QUEUERECALL > 50 ) ) )  
                        {
                        __context__.SourceCodeLine = 195;
                        QUEUERECALL = (ushort) ( 1 ) ; 
                        }
                    
                    __context__.SourceCodeLine = 196;
                    GENERATECOMMAND (  __context__  ) ; 
                    __context__.SourceCodeLine = 197;
                    if ( Functions.TestForTrue ( Functions.BoolToInt ( QUEUESTORE == QUEUERECALL ) ) )  
                        {
                        __context__.SourceCodeLine = 198;
                        QUEUEACTIVE.Value = (ushort) ( 0 ) ; 
                        }
                    
                    } 
                
                } 
            
            } 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Queues "D" plus the two-digit index of the pushed member, for example "D07" for DIGIN[7].
/// Nothing is queued while disconnected.
/// </summary>
object DIGIN_OnPush_3 ( Object __EventInfo__ )

    { 
    ushort I = 0;
    CrestronString SDATA;
    SDATA  = new CrestronString( InheritedStringEncoding, 1000, this );
    
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 209;
        if ( Functions.TestForTrue ( Functions.BoolToInt ( CONNECTFB  .Value == 1 ) ) )  
            { 
            __context__.SourceCodeLine = 211;
            // Gives the 1-based member that raised the event, matching the DIGIN[i+1] layout set
            // up in LogosSplusInitialize.
            I = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
            __context__.SourceCodeLine = 212;
            MakeString ( SDATA , "D{0:d2}", (short)I ) ; 
            __context__.SourceCodeLine = 213;
            ADDTOQUEUE (  __context__ , SDATA ) ; 
            } 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Queues "A", the two-digit index, "=" and the new value in decimal, for example "A03=500" when
/// ANALOGIN[3] changes to 500. Every change is queued separately, so a fast-moving input can fill
/// the 50-slot ring.
/// </summary>
object ANALOGIN_OnChange_4 ( Object __EventInfo__ )

    { 
    ushort I = 0;
    CrestronString SDATA;
    SDATA  = new CrestronString( InheritedStringEncoding, 1000, this );
    
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 222;
        if ( Functions.TestForTrue ( Functions.BoolToInt ( CONNECTFB  .Value == 1 ) ) )  
            { 
            __context__.SourceCodeLine = 224;
            I = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
            __context__.SourceCodeLine = 225;
            MakeString ( SDATA , "A{0:d2}={1:d}", (short)I , ANALOGIN[ I ] .UshortValue ) ; 
            __context__.SourceCodeLine = 226;
            ADDTOQUEUE (  __context__ , SDATA ) ; 
            } 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Queues "S", the two-digit index, "=" and the text, for example "S02=hello". DECODEMESSAGE cuts
/// at a fixed fourth character, not at "=", so text that itself contains "=" still arrives whole.
/// </summary>
object STRINGIN_OnChange_5 ( Object __EventInfo__ )

    { 
    ushort I = 0;
    CrestronString SDATA;
    SDATA  = new CrestronString( InheritedStringEncoding, 1000, this );
    
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 235;
        if ( Functions.TestForTrue ( Functions.BoolToInt ( CONNECTFB  .Value == 1 ) ) )  
            { 
            __context__.SourceCodeLine = 237;
            I = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
            __context__.SourceCodeLine = 238;
            MakeString ( SDATA , "S{0:d2}={1}", (short)I , STRINGIN [ I ] ) ; 
            __context__.SourceCodeLine = 239;
            ADDTOQUEUE (  __context__ , SDATA ) ; 
            } 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// TX$ bypasses the queue. It writes into slot 0, which the queue never uses, points QUEUERECALL
/// there and sends at once, then gives the queue its recall index back.
/// </summary>
object TX__DOLLAR___OnChange_6 ( Object __EventInfo__ )

    { 
    ushort RECALL = 0;
    
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 245;
        // TX$ text takes the next sequence number in the same way as a queued message, so the
        // receiver handles both kinds of frame alike.
        if ( Functions.TestForTrue ( Functions.BoolToInt ( CONNECTFB  .Value == 1 ) ) )  
            { 
            __context__.SourceCodeLine = 247;
            RECALL = (ushort) ( QUEUERECALL ) ; 
            QUEUERECALL = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 248;
            // Slot 0 keeps this text afterwards. READQUEUE never reaches it, because it advances
            // the recall index into 1 to 50 before sending. If TX$ is empty, the slot is empty
            // too, and GENERATECOMMAND sends nothing.
            QUEUEMESSAGES [ QUEUERECALL]  .UpdateValue ( TX__DOLLAR__  ) ; 
            __context__.SourceCodeLine = 249;
            GENERATECOMMAND (  __context__  ) ; 
            QUEUERECALL = (ushort) ( RECALL ) ; 
            } 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Checks one received frame and, if it passes, decodes it and shows the payload on RX$. The checks
/// run in order: the first two characters must equal CHANNEL, characters 4 and 5 must differ from
/// SEQUENCEPREV, and the byte sum of everything before the last five characters must equal those
/// five digits. A frame that fails any check is discarded along with the buffer.
/// </summary>
object UDP_OnSocketReceive_7 ( Object __Info__ )
{
    ushort I = 0;
    ushort TMPINT = 0;
    ushort ROLLINGTOTAL = 0;
    ushort I2 = 0;
    ushort SEQUENCERC = 0;
    
    SocketEventInfo __pInfo__ = (SocketEventInfo)__Info__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__pInfo__);
        __context__.SourceCodeLine = 261;
        if ( Functions.TestForTrue ( Functions.BoolToInt ( CONNECTFB  .Value == 1 ) ) )  
            { 
            __context__.SourceCodeLine = 263;
            I2 = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 264;
            ROLLINGTOTAL = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 265;
            SEQUENCERC = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 267;
            // The channel field is compared as a number, so "03" matches a CHANNEL of 3.
            TMPINT = (ushort) ( Functions.Atoi( Functions.Left( UDP.SocketRxBuf , (int)2 ) ) ) ; 
            __context__.SourceCodeLine = 268;
            if ( Functions.TestForTrue ( Functions.BoolToInt ( TMPINT == CHANNEL  .UshortValue ) ) )  
                { 
                __context__.SourceCodeLine = 270;
                // Starting at position 4 skips "CC|" and reads the two sequence digits, for
                // example 7 from "03|07|0003|D05|01062".
                SEQUENCERC = (ushort) ( Functions.Atoi( Functions.Mid( UDP.SocketRxBuf , (int)4 , (int)2 ) ) ) ; 
                __context__.SourceCodeLine = 271;
                if ( Functions.TestForTrue ( Functions.BoolToInt ( ! ( SEQUENCERC == SEQUENCEPREV ) ) ) )  
                    { 
                    __context__.SourceCodeLine = 273;
                    ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
                    // The sum covers exactly the bytes the sender summed: the whole frame except
                    // its five checksum digits.
                    ushort __FN_FOREND_VAL__1 = (ushort) ( (Functions.Length( UDP.SocketRxBuf ) - 5) ) ;
                    int __FN_FORSTEP_VAL__1 = (int)1 ;
                    for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                        { 
                        __context__.SourceCodeLine = 275;
                        ROLLINGTOTAL = (ushort) ( (ROLLINGTOTAL + Byte( UDP.SocketRxBuf , (int)( I ) )) ) ; 
                        __context__.SourceCodeLine = 273;
                        }
                    
                    __context__.SourceCodeLine = 278;
                    I2 = (ushort) ( Functions.Atoi( Functions.Right( UDP.SocketRxBuf , 5 ) ) ) ; 
                    __context__.SourceCodeLine = 280;
                    if ( Functions.TestForTrue ( Functions.BoolToInt ( ROLLINGTOTAL == I2 ) ) )  
                        { 
                        __context__.SourceCodeLine = 282;
                        // Removing the six trailing characters ("|" plus five digits) and then the
                        // eleven-character header leaves only the payload. For example,
                        // "03|07|0003|D05|01062" becomes "D05".
                        MESSAGE  .UpdateValue ( Functions.Left( UDP.SocketRxBuf , (Functions.Length( UDP.SocketRxBuf ) - 6) )  ) ; 
                        __context__.SourceCodeLine = 283;
                        MESSAGE  .UpdateValue ( Functions.Right (  MESSAGE ,  (int) ( (Functions.Length( MESSAGE ) - 11) )  )  ) ; 
                        __context__.SourceCodeLine = 284;
                        DECODEMESSAGE (  __context__  ) ; 
                        __context__.SourceCodeLine = 285;
                        RX__DOLLAR__  .UpdateValue ( MESSAGE  ) ; 
                        __context__.SourceCodeLine = 287;
                        // The sequence is recorded only once its message is taken, so a copy that
                        // failed the checksum leaves the next copy to be read.
                        SEQUENCEPREV = (ushort) ( SEQUENCERC ) ; 
                        } 
                    
                    } 
                
                } 
            
            __context__.SourceCodeLine = 290;
            // The buffer is cleared after every frame, accepted or not, so the fixed positions
            // read above line up with the start of the next datagram.
            Functions.ClearBuffer ( UDP.SocketRxBuf ) ; 
            } 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __pInfo__ ); }
    return this;
}

/// <summary>
/// Sets the starting state: both ring indexes and both sequence numbers at 0, QUEUEACTIVE and BUSY
/// low, and slots 1 to 50 empty. The empty slots matter to ADDTOQUEUE, whose first-wrap check reads
/// the length of slot 1.
/// </summary>
public override object FunctionMain (  object __obj__ ) 
    { 
    ushort I = 0;
    
    
    try
    {
        SplusExecutionContext __context__ = SplusFunctionMainStartCode();
        
        __context__.SourceCodeLine = 298;
        SEQUENCE = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 299;
        SEQUENCEPREV = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 300;
        QUEUERECALL = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 301;
        QUEUESTORE = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 302;
        QUEUEACTIVE.Value = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 303;
        BUSY = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 305;
        ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
        ushort __FN_FOREND_VAL__1 = (ushort) ( 50 ) ;
        int __FN_FORSTEP_VAL__1 = (int)1 ;
        for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
            { 
            __context__.SourceCodeLine = 307;
            QUEUEMESSAGES [ I]  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 305;
            }
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( ); }
    return __obj__;
    }
    
/// <summary>
/// Creates the string buffers, the socket and every input and output, and registers each one under
/// its join index. The event handlers are attached only after that. Array members are stored at i+1
/// because InOutArray indexes start at 1, which is also what GetLastModifiedArrayIndex reports.
/// </summary>
public override void LogosSplusInitialize()
{
    _SplusNVRAM = new SplusNVRAM( this );
    MESSAGE  = new CrestronString( InheritedStringEncoding, 1000, this );
    // Fifty-one slots are allocated so that indexes 1 to 50 can be used directly; slot 0 carries TX$.
    QUEUEMESSAGES = new CrestronString[ 51 ];
    for( uint i = 0; i < 51; i++ )
        QUEUEMESSAGES [i] = new CrestronString( InheritedStringEncoding, 1000, this );
    // The 1050-byte buffer matches TMPDATA in GENERATECOMMAND. A 1000-character payload plus the
    // 11-character header, the "|" and five checksum digits comes to 1017.
    UDP  = new SplusUdpSocket( 1050, this );
    
    CONNECT = new DigitalInput( CONNECT__DigitalInput__, this );
    m_DigitalInputList.Add( CONNECT__DigitalInput__, CONNECT );
    
    READQUEUE = new DigitalInput( READQUEUE__DigitalInput__, this );
    m_DigitalInputList.Add( READQUEUE__DigitalInput__, READQUEUE );
    
    DIGIN = new InOutArray<DigitalInput>( 30, this );
    for( uint i = 0; i < 30; i++ )
    {
        DIGIN[i+1] = new DigitalInput( DIGIN__DigitalInput__ + i, DIGIN__DigitalInput__, this );
        m_DigitalInputList.Add( DIGIN__DigitalInput__ + i, DIGIN[i+1] );
    }
    
    CONNECTFB = new DigitalOutput( CONNECTFB__DigitalOutput__, this );
    m_DigitalOutputList.Add( CONNECTFB__DigitalOutput__, CONNECTFB );
    
    QUEUEACTIVE = new DigitalOutput( QUEUEACTIVE__DigitalOutput__, this );
    m_DigitalOutputList.Add( QUEUEACTIVE__DigitalOutput__, QUEUEACTIVE );
    
    DIGOUT = new InOutArray<DigitalOutput>( 30, this );
    for( uint i = 0; i < 30; i++ )
    {
        DIGOUT[i+1] = new DigitalOutput( DIGOUT__DigitalOutput__ + i, this );
        m_DigitalOutputList.Add( DIGOUT__DigitalOutput__ + i, DIGOUT[i+1] );
    }
    
    CHANNEL = new AnalogInput( CHANNEL__AnalogSerialInput__, this );
    m_AnalogInputList.Add( CHANNEL__AnalogSerialInput__, CHANNEL );
    
    PORTNUMBER = new AnalogInput( PORTNUMBER__AnalogSerialInput__, this );
    m_AnalogInputList.Add( PORTNUMBER__AnalogSerialInput__, PORTNUMBER );
    
    ANALOGIN = new InOutArray<AnalogInput>( 10, this );
    for( uint i = 0; i < 10; i++ )
    {
        ANALOGIN[i+1] = new AnalogInput( ANALOGIN__AnalogSerialInput__ + i, ANALOGIN__AnalogSerialInput__, this );
        m_AnalogInputList.Add( ANALOGIN__AnalogSerialInput__ + i, ANALOGIN[i+1] );
    }
    
    ANALOGOUT = new InOutArray<AnalogOutput>( 10, this );
    for( uint i = 0; i < 10; i++ )
    {
        ANALOGOUT[i+1] = new AnalogOutput( ANALOGOUT__AnalogSerialOutput__ + i, this );
        m_AnalogOutputList.Add( ANALOGOUT__AnalogSerialOutput__ + i, ANALOGOUT[i+1] );
    }
    
    TX__DOLLAR__ = new StringInput( TX__DOLLAR____AnalogSerialInput__, 1000, this );
    m_StringInputList.Add( TX__DOLLAR____AnalogSerialInput__, TX__DOLLAR__ );
    
    MULTICASTADDRESS__DOLLAR__ = new StringInput( MULTICASTADDRESS__DOLLAR____AnalogSerialInput__, 15, this );
    m_StringInputList.Add( MULTICASTADDRESS__DOLLAR____AnalogSerialInput__, MULTICASTADDRESS__DOLLAR__ );
    
    STRINGIN = new InOutArray<StringInput>( 10, this );
    for( uint i = 0; i < 10; i++ )
    {
        STRINGIN[i+1] = new StringInput( STRINGIN__AnalogSerialInput__ + i, STRINGIN__AnalogSerialInput__, 1000, this );
        m_StringInputList.Add( STRINGIN__AnalogSerialInput__ + i, STRINGIN[i+1] );
    }
    
    RX__DOLLAR__ = new StringOutput( RX__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( RX__DOLLAR____AnalogSerialOutput__, RX__DOLLAR__ );
    
    STRINGOUT = new InOutArray<StringOutput>( 10, this );
    for( uint i = 0; i < 10; i++ )
    {
        STRINGOUT[i+1] = new StringOutput( STRINGOUT__AnalogSerialOutput__ + i, this );
        m_StringOutputList.Add( STRINGOUT__AnalogSerialOutput__ + i, STRINGOUT[i+1] );
    }
    
    // All members of an array share one handler, which finds the member that changed through
    // GetLastModifiedArrayIndex.
    for( uint i = 0; i < 10; i++ )
        ANALOGIN[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( ANALOGIN_OnChange_4, false ) );
        
    // Only pushes are hooked for DIGIN, so releases send nothing.
    for( uint i = 0; i < 30; i++ )
        DIGIN[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( DIGIN_OnPush_3, false ) );
        
    for( uint i = 0; i < 10; i++ )
        STRINGIN[i+1].OnSerialChange.Add( new InputChangeHandlerWrapper( STRINGIN_OnChange_5, false ) );
        
    CONNECT.OnDigitalPush.Add( new InputChangeHandlerWrapper( CONNECT_OnPush_0, false ) );
    CONNECT.OnDigitalRelease.Add( new InputChangeHandlerWrapper( CONNECT_OnRelease_1, false ) );
    
    READQUEUE.OnDigitalPush.Add( new InputChangeHandlerWrapper( READQUEUE_OnPush_2, false ) );
    
    TX__DOLLAR__.OnSerialChange.Add( new InputChangeHandlerWrapper( TX__DOLLAR___OnChange_6, false ) );
    
    UDP.OnSocketReceive.Add( new SocketHandlerWrapper( UDP_OnSocketReceive_7, false ) );
    
    _SplusNVRAM.PopulateCustomAttributeList( true );
    
    NVRAM = _SplusNVRAM;
    
}

public CrestronModuleClass_UDP_PROCESSOR_V1_0 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}




/// <summary>
/// Declares no members, so the NVRAM object assigned in LogosSplusInitialize holds no values.
/// </summary>
[SplusStructAttribute(-1, true, false)]
public class SplusNVRAM : SplusStructureBase
{

    public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
    
    
};

}
}
