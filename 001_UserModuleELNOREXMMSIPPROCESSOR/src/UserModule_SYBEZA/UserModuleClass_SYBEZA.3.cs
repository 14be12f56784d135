/*
 * Handles this module's runtime signals. Incoming IP text is drained into PARSETOKEN one CR LF
 * line at a time, and the count inputs are capped at ten. Navigation buttons and the scroll bar
 * become BROWSELIST calls on GSBROWSE, and play and rating buttons go to PLAYITEM, the title
 * routines or DOCOMMAND. TCP client status codes become status text and connection flags. Every
 * event handler casts its argument to SignalEventArgs, opens an execution context, routes
 * exceptions to ObjectCatchHandler and calls ObjectFinallyHandler in finally. FunctionMain sets
 * the starting state, then loops forever, raising TO_IP_CONNECT whenever CONNECT is high and
 * GBIP_ISRUNNING is zero.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net.Sockets;
using System.Net.Security;
using System.Net.Mail;
using Crestron.Logos.SplusLibrary;

using Crestron.Logos.SplusObjects;

using Crestron.Logos.SplusLibrary.File;
using SplusStrings = Crestron.Logos.SplusObjects;
using SplusFileOps = Crestron.Logos.SplusLibrary.File;


namespace UserModule_ELNOREX_MMS_IP_PROCESSOR
{
    public partial class UserModuleClass_ELNOREX_MMS_IP_PROCESSOR : SplusObject
    {
        /// <summary>
        /// Runs when IP_RX$ changes. It pulls every complete CR LF terminated line from that buffer
        /// and hands each one to PARSETOKEN in arrival order. Text after the last CR LF stays in
        /// IP_RX$ for a later change event.
        /// </summary>
        object IP_RX__DOLLAR___OnChange_17(object __EventInfo__)
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;

            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                CrestronString LKRECIEVEDDATA;
                // Holds one line at a time, up to 2048 characters, and is created afresh on each
                // event, so nothing carries over between events here.
                LKRECIEVEDDATA  = new CrestronString( InheritedStringEncoding, 2048, this );
                
                
                
                
                __context__.SourceCodeLine = 2645;
                // GIBUFFERACTIVE works as a re-entry guard. A change event that arrives while an
                // earlier one is still draining the buffer skips all the work. The running loop
                // still sees the new data, because it checks the buffer again after each line.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( GIBUFFERACTIVE == 0 ) ))  ) 
                    { 
                    __context__.SourceCodeLine = 2647;
                    // Set before the loop starts so that events raised by new data during parsing
                    // take the skip path.
                    GIBUFFERACTIVE = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 2649;
                    // Gathers and parses at least once, then repeats while Find still reports a CR
                    // LF in IP_RX$ (Find gives 0 when there is none). With "A\r\nB\r\nC" in the
                    // buffer, it parses "A" and then "B", and stops with "C" left waiting.
                    do 
                        { 
                        __context__.SourceCodeLine = 2651;
                        // Gather takes the text up to and including the first CR LF out of IP_RX$.
                        // This shortens the buffer that the loop condition tests.
                        LKRECIEVEDDATA  .UpdateValue ( Functions.Gather ( (String)("\r\n") , IP_RX__DOLLAR__)  ) ; 
                        __context__.SourceCodeLine = 2652;
                        PARSETOKEN (  __context__ , LKRECIEVEDDATA) ; 
                        __context__.SourceCodeLine = 2653;
                        } 
                    while (false == ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Find( (String)("\r\n"), IP_RX__DOLLAR__ ) == 0 ) )  )) ) ;
                    __context__.SourceCodeLine = 2655;
                    // Clearing the guard lets the next change event drain the buffer again.
                    GIBUFFERACTIVE = (ushort) ( 0 ) ; 
                    } 
                
                
            }
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Caps GIMAXLISTITEMS at 10. An input of 25 stores 10, 7 stores 7, and 0 stores 0. No lower
    /// limit is applied.
    /// </summary>
    object LISTITEMSCOUNT_OnChange_18(object __EventInfo__)
    {
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;

        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            
            __context__.SourceCodeLine = 2662;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LISTITEMSCOUNT  .UshortValue > 10 ) ))  ) 
                {
                __context__.SourceCodeLine = 2662;
                GIMAXLISTITEMS = (ushort) ( 10 ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 2662;
                GIMAXLISTITEMS = (ushort) ( LISTITEMSCOUNT  .UshortValue ) ; 
                }
            
            
        }
        catch (Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Copies the page feedback into GICURRENTPAGE before calling GETCONTEXTBUTTONSTATES, so that call
/// runs with the new page already stored.
/// </summary>
object PAGE_FB_OnChange_19(object __EventInfo__)
{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;

    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        
        __context__.SourceCodeLine = 2667;
        GICURRENTPAGE = (ushort) ( PAGE_FB  .UshortValue ) ; 
        __context__.SourceCodeLine = 2669;
        GETCONTEXTBUTTONSTATES (  __context__  ) ; 
        
        
    }
    catch (Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Caps GIMAXTHUMBNAILS at 10 the same way as the list count: 12 gives 10 and 4 gives 4. This value
/// seeds GIPAGINGVALUE in FunctionMain and in the scroll handler when the paging value is 0.
/// </summary>
object THUMBNAILSCOUNT_OnChange_20(object __EventInfo__)
{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;

    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        
        __context__.SourceCodeLine = 2675;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( THUMBNAILSCOUNT  .UshortValue > 10 ) ))  ) 
            {
            __context__.SourceCodeLine = 2675;
            GIMAXTHUMBNAILS = (ushort) ( 10 ) ; 
            }
        
        else 
            {
            __context__.SourceCodeLine = 2675;
            GIMAXTHUMBNAILS = (ushort) ( THUMBNAILSCOUNT  .UshortValue ) ; 
            }
        
        
    }
    catch (Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Turns a scroll bar position into a start item for BROWSELIST. It works only while SCROLL_ENABLE
/// is nonzero and GIBUSY is zero.
/// </summary>
object SCROLLBAR_POSITION_OnChange_21(object __EventInfo__)
{
    ushort LIPOSITION = 0;
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;

    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        
        __context__.SourceCodeLine = 2682;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SCROLL_ENABLE  .Value != 0 ) ))  ) 
            { 
            __context__.SourceCodeLine = 2684;
            // GIBUSY is set to 1 right after this test. A second scroll change arriving while it
            // is 1 does nothing.
            if ( Functions.TestForTrue  ( ( Functions.Not( GIBUSY ) ))  ) 
                { 
                __context__.SourceCodeLine = 2686;
                GIBUSY = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 2687;
                // A paging value of 0 would ask BROWSELIST for an empty page, so it falls back to
                // the thumbnail count. With GIMAXTHUMBNAILS at 10, the page size becomes 10.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( GIPAGINGVALUE == 0 ) ))  ) 
                    {
                    __context__.SourceCodeLine = 2687;
                    GIPAGINGVALUE = (ushort) ( GIMAXTHUMBNAILS ) ; 
                    }
                
                __context__.SourceCodeLine = 2688;
                // The bar is inverted: its top value 65535 gives 1. GILISTCOUNT must be nonzero.
                // With 100 items the step is 65535/100 = 655, so 65535 gives 1, 32767 gives
                // 32768/655 + 1 = 51 and 0 gives 65535/655 + 1 = 101, held to the last item 100.
                LIPOSITION = (ushort) ( (65535 - SCROLLBAR_POSITION  .UshortValue) / (65535 / GILISTCOUNT) + 1 ) ; 
                __context__.SourceCodeLine = 2688;
                // Keeps the start within the list, so the bottom of the bar lands on the last item
                // rather than one past it.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( LIPOSITION > GILISTCOUNT ))  ) ) 
                    {
                    __context__.SourceCodeLine = 2688;
                    LIPOSITION = (ushort) ( GILISTCOUNT ) ; 
                    }
                
                __context__.SourceCodeLine = 2689;
                // Uses the same arguments as HOME and END, except for the computed start position.
                BROWSELIST (  __context__ , GSBROWSE, (ushort)( LIPOSITION ), (ushort)( GIPAGINGVALUE ), (ushort)( 1 )) ; 
                } 
            
            } 
        
        
    }
    catch (Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Passes the press straight to FNEXTPAGE, which is called with only the execution context.
/// </summary>
object NEXTPAGE_OnPush_22(object __EventInfo__)
{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;

    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        
        __context__.SourceCodeLine = 2697;
        FNEXTPAGE (  __context__  ) ; 
        
        
    }
    catch (Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Passes the press straight to FPREVPAGE, which is called with only the execution context.
/// </summary>
object PREVPAGE_OnPush_23(object __EventInfo__)
{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;

    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        
        __context__.SourceCodeLine = 2702;
        FPREVPAGE (  __context__  ) ; 
        
        
    }
    catch (Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Sends the first GUID with the current list type to PLAYITEM with a last argument of 1.
/// LIST_PLAYNOW makes the same call but passes 0, and that is the only difference between the two.
/// </summary>
object LIST_ADDTOQUEUE_OnPush_24(object __EventInfo__)
{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;

    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        
        __context__.SourceCodeLine = 2707;
        PLAYITEM (  __context__ , GSLISTTYPE, GSGUID[ 0] , (ushort)( 1 )) ; 
        
        
    }
    catch (Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Same call as LIST_ADDTOQUEUE but with 0 as the last argument to PLAYITEM.
/// </summary>
object LIST_PLAYNOW_OnPush_25(object __EventInfo__)
{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;

    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        
        __context__.SourceCodeLine = 2712;
        PLAYITEM (  __context__ , GSLISTTYPE, GSGUID[ 0] , (ushort)( 0 )) ; 
        
        
    }
    catch (Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Sends "ThumbsDown" only while THUMBSDOWN_ENABLED_FB is above zero; otherwise the press is
/// ignored.
/// </summary>
object THUMBSDOWN_OnPush_26(object __EventInfo__)
{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;

    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        
        __context__.SourceCodeLine = 2717;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( THUMBSDOWN_ENABLED_FB  .Value > 0 ) ))  ) 
            {
            __context__.SourceCodeLine = 2717;
            DOCOMMAND (  __context__ , "ThumbsDown") ; 
            }
        
        
    }
    catch (Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Sends "ThumbsUp" only while THUMBSUP_ENABLED_FB is above zero; otherwise the press is ignored.
/// </summary>
object THUMBSUP_OnPush_27(object __EventInfo__)
{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;

    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        
        __context__.SourceCodeLine = 2722;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( THUMBSUP_ENABLED_FB  .Value > 0 ) ))  ) 
            {
            __context__.SourceCodeLine = 2722;
            DOCOMMAND (  __context__ , "ThumbsUp") ; 
            }
        
        
    }
    catch (Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Browses GSBROWSE from item 1 with the current paging value, which always shows the first page
/// whatever the current position is.
/// </summary>
object HOME_OnPush_28(object __EventInfo__)
{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;

    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        
        __context__.SourceCodeLine = 2728;
        BROWSELIST (  __context__ , GSBROWSE, (ushort)( 1 ), (ushort)( GIPAGINGVALUE ), (ushort)( 1 )) ; 
        
        
    }
    catch (Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Browses to the final page of GSBROWSE. It uses the same BROWSELIST call as HOME and the scroll
/// bar but a computed start.
/// </summary>
object END_OnPush_29(object __EventInfo__)
{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;

    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        
        __context__.SourceCodeLine = 2735;
        // The last page starts one page from the end. With 95 items and a paging value of 10 it
        // starts at 86 and shows 86 to 95. A list shorter than a page starts at 1 rather than
        // wrapping the ushort (5 items, paging 10 would give 65532).
        BROWSELIST (  __context__ , GSBROWSE, (ushort)( (GILISTCOUNT > GIPAGINGVALUE) ? ((GILISTCOUNT - GIPAGINGVALUE) + 1) : 1 ), (ushort)( GIPAGINGVALUE ), (ushort)( 1 )) ; 
        
        
    }
    catch (Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// The TITLE handlers serve button arrays. Each one reads which array element fired and passes that
/// index to its own title routine.
/// </summary>
object TITLE_ADDTOPLAYLIST_OnPush_30(object __EventInfo__)
{
    ushort LISINDEX = 0;
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;

    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        
        __context__.SourceCodeLine = 2744;
        // GetLastModifiedArrayIndex gives the position, within the input array, of the button
        // whose push raised this event. This lets one handler serve every row.
        LISINDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 2746;
        ADDTOPLAYLIST_TITLE (  __context__ , (ushort)( LISINDEX )) ; 
        
        
    }
    catch (Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

object TITLE_PLAYNOW_OnPush_31(object __EventInfo__)
{
    ushort LISINDEX = 0;
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;

    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        
        __context__.SourceCodeLine = 2753;
        // Same index lookup as the add-to-playlist handler, passed to PLAYNOW_TITLE instead.
        LISINDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 2755;
        PLAYNOW_TITLE (  __context__ , (ushort)( LISINDEX )) ; 
        
        
    }
    catch (Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

object TITLE_SELECT_OnPush_32(object __EventInfo__)
{
    ushort LISINDEX = 0;
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;

    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        
        __context__.SourceCodeLine = 2784;
        // Same index lookup, passed to SELECT_TITLE.
        LISINDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 2787;
        SELECT_TITLE (  __context__ , (ushort)( LISINDEX )) ; 
        
        
    }
    catch (Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

object SETOSD_OnPush_33(object __EventInfo__)
{
    CrestronString LSSETINSTANCECOMMAND;
    LSSETINSTANCECOMMAND  = new CrestronString( InheritedStringEncoding, 100, this );
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    

    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        
        __context__.SourceCodeLine = 2796;
        // The space separates the command word from the instance text. With INSTANCE$ set to "2",
        // the command sent is "SetOSDInstance 2".
        LSSETINSTANCECOMMAND  .UpdateValue ( "SetOSDInstance " + INSTANCE__DOLLAR__  ) ; 
        __context__.SourceCodeLine = 2797;
        DOCOMMAND (  __context__ , LSSETINSTANCECOMMAND) ; 
        
        
    }
    catch (Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Maps the TCP client status code to a status line and connection flags.
/// </summary>
object FROM_IP_CLIENT_STATUS_OnChange_34(object __EventInfo__)
{
    CrestronString LSERRORMESSAGE;
    LSERRORMESSAGE  = new CrestronString( InheritedStringEncoding, 64, this );
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    

    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        int LIIPINTERFACESTATE = 0;
        
        
        __context__.SourceCodeLine = 2808;
        // Stored as an int so the chain of equality tests below compares plain numbers.
        LIIPINTERFACESTATE = (int) ( FROM_IP_CLIENT_STATUS  .UshortValue ) ; 
        __context__.SourceCodeLine = 2810;
        // Status 0 raises the message page and clears TO_IP_CONNECT and GBIP_ISRUNNING but writes
        // no status text. Clearing GBIP_ISRUNNING lets FunctionMain's loop try to connect again
        // while CONNECT is high.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LIIPINTERFACESTATE == 0 ) ))  ) 
            { 
            __context__.SourceCodeLine = 2812;
            PAGE_MESSAGE_FB  .Value = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 2813;
            TO_IP_CONNECT  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 2814;
            GBIP_ISRUNNING = (ushort) ( 0 ) ; 
            } 
        
        else 
            {
            __context__.SourceCodeLine = 2817;
            // Status 1 is an in-progress state, so the flags are left as they are and only the
            // message page and text change.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LIIPINTERFACESTATE == 1 ) ))  ) 
                { 
                __context__.SourceCodeLine = 2819;
                PAGE_MESSAGE_FB  .Value = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 2820;
                DOSTATUSLINE (  __context__ , "Waiting for TCP/IP connection") ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 2823;
                // Status 2 reports the connection and calls ONCONNECT. This branch does not set
                // PAGE_MESSAGE_FB or change any connection flag.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LIIPINTERFACESTATE == 2 ) ))  ) 
                    { 
                    __context__.SourceCodeLine = 2825;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) ))  ) 
                        {
                        __context__.SourceCodeLine = 2825;
                        Print( "Switch 2:  TCP/IP Connected\r\n"); 
                        }
                    
                    __context__.SourceCodeLine = 2826;
                    DOSTATUSLINE (  __context__ , "Connected to Server") ; 
                    __context__.SourceCodeLine = 2827;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) ))  ) 
                        {
                        __context__.SourceCodeLine = 2827;
                        Print( "invoke onConnect function\r\n"); 
                        }
                    
                    __context__.SourceCodeLine = 2828;
                    ONCONNECT (  __context__ ) ; 
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 2831;
                    // Status 3 clears both connection flags but does not raise PAGE_MESSAGE_FB,
                    // unlike the other failure codes.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LIIPINTERFACESTATE == 3 ) ))  ) 
                        { 
                        __context__.SourceCodeLine = 2833;
                        DOSTATUSLINE (  __context__ , "TCP/IP connection failed") ; 
                        __context__.SourceCodeLine = 2834;
                        TO_IP_CONNECT  .Value = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 2835;
                        GBIP_ISRUNNING = (ushort) ( 0 ) ; 
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 2838;
                        // Status 4 clears both flags, so the main loop may reconnect on its next
                        // pass.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LIIPINTERFACESTATE == 4 ) ))  ) 
                            { 
                            __context__.SourceCodeLine = 2840;
                            PAGE_MESSAGE_FB  .Value = (ushort) ( 1 ) ; 
                            __context__.SourceCodeLine = 2841;
                            DOSTATUSLINE (  __context__ , "TCP/IP connection broken remotely") ; 
                            __context__.SourceCodeLine = 2842;
                            TO_IP_CONNECT  .Value = (ushort) ( 0 ) ; 
                            __context__.SourceCodeLine = 2843;
                            GBIP_ISRUNNING = (ushort) ( 0 ) ; 
                            } 
                        
                        else 
                            {
                            __context__.SourceCodeLine = 2846;
                            // Status 5 is handled like status 4, with different text.
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LIIPINTERFACESTATE == 5 ) ))  ) 
                                { 
                                __context__.SourceCodeLine = 2848;
                                PAGE_MESSAGE_FB  .Value = (ushort) ( 1 ) ; 
                                __context__.SourceCodeLine = 2849;
                                DOSTATUSLINE (  __context__ , "TCP/IP connection broken locally") ; 
                                __context__.SourceCodeLine = 2850;
                                TO_IP_CONNECT  .Value = (ushort) ( 0 ) ; 
                                __context__.SourceCodeLine = 2851;
                                GBIP_ISRUNNING = (ushort) ( 0 ) ; 
                                } 
                            
                            else 
                                {
                                __context__.SourceCodeLine = 2854;
                                // Status 6 is in progress and leaves the flags alone, like status
                                // 1.
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LIIPINTERFACESTATE == 6 ) ))  ) 
                                    { 
                                    __context__.SourceCodeLine = 2856;
                                    PAGE_MESSAGE_FB  .Value = (ushort) ( 1 ) ; 
                                    __context__.SourceCodeLine = 2857;
                                    DOSTATUSLINE (  __context__ , "Doing DNS lookup") ; 
                                    } 
                                
                                else 
                                    {
                                    __context__.SourceCodeLine = 2860;
                                    // Status 7 clears both flags, like the other failure codes.
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LIIPINTERFACESTATE == 7 ) ))  ) 
                                        { 
                                        __context__.SourceCodeLine = 2862;
                                        PAGE_MESSAGE_FB  .Value = (ushort) ( 1 ) ; 
                                        __context__.SourceCodeLine = 2863;
                                        DOSTATUSLINE (  __context__ , "DNS lookup failed - aborting") ; 
                                        __context__.SourceCodeLine = 2864;
                                        TO_IP_CONNECT  .Value = (ushort) ( 0 ) ; 
                                        __context__.SourceCodeLine = 2865;
                                        GBIP_ISRUNNING = (ushort) ( 0 ) ; 
                                        } 
                                    
                                    else 
                                        { 
                                        // Any other code is treated as a failure. For example,
                                        // status 9 shows "Unknown TCP/IP status: 9", and both
                                        // flags are cleared.
                                        __context__.SourceCodeLine = 2870;
                                        PAGE_MESSAGE_FB  .Value = (ushort) ( 1 ) ; 
                                        __context__.SourceCodeLine = 2871;
                                        LSERRORMESSAGE  .UpdateValue ( "Unknown TCP/IP status: " + Functions.ItoA (  (int) ( FROM_IP_CLIENT_STATUS  .UshortValue ) )  ) ; 
                                        __context__.SourceCodeLine = 2872;
                                        DOSTATUSLINE (  __context__ , LSERRORMESSAGE) ; 
                                        __context__.SourceCodeLine = 2873;
                                        TO_IP_CONNECT  .Value = (ushort) ( 0 ) ; 
                                        __context__.SourceCodeLine = 2874;
                                        GBIP_ISRUNNING = (ushort) ( 0 ) ; 
                                        } 
                                    
                                    }
                                
                                }
                            
                            }
                        
                        }
                    
                    }
                
                }
            
            }
        
        
    }
    catch (Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Startup entry point. It sets initial state, runs the filter and button-state routines once, then
/// keeps the TCP client connection requested.
/// </summary>
public override object FunctionMain (  object __obj__ ) 
    { 
        try
        {
            SplusExecutionContext __context__ = SplusFunctionMainStartCode();
            
            __context__.SourceCodeLine = 2887;
            // These assignments run before WaitForInitializationComplete. GIPAGINGVALUE therefore
            // takes whatever GIMAXTHUMBNAILS holds at this moment, and it is 0 if no thumbnail
            // count has arrived yet.
            GIBUTTONSTATE = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 2888;
            // Clearing the receive guard here lets the first IP_RX$ change drain the buffer.
            GIBUFFERACTIVE = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 2889;
            BACK_ENABLE  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 2890;
            GIPAGINGVALUE = (ushort) ( GIMAXTHUMBNAILS ) ; 
            __context__.SourceCodeLine = 2891;
            // GICURRENTPAGE starts at 99 until PAGE_FB reports a page.
            GICURRENTPAGE = (ushort) ( 99 ) ; 
            __context__.SourceCodeLine = 2893;
            // SETFILTERCONTEXT is called before GETCONTEXTBUTTONSTATES, in that order, both with
            // the starting state above.
            SETFILTERCONTEXT (  __context__  ) ; 
            __context__.SourceCodeLine = 2894;
            GETCONTEXTBUTTONSTATES (  __context__  ) ; 
            __context__.SourceCodeLine = 2896;
            // The connect loop below starts only after this returns.
            WaitForInitializationComplete ( ) ; 
            __context__.SourceCodeLine = 2898;
            // The exit test can never become true, so this loop runs for the life of the program.
            // It checks once per pass, waiting Delay 2000 between passes.
            do 
                { 
                __context__.SourceCodeLine = 2899;
                // Reconnects only when the connection is marked not running and the CONNECT input
                // asks for one.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( ( Functions.TestForTrue  ( ( Functions.BoolToInt ( GBIP_ISRUNNING == 0 ) )  ) ) && ( Functions.TestForTrue  ( ( Functions.BoolToInt ( CONNECT  .Value == 1 ) )  ) ) ) ))  ) 
                    { 
                    __context__.SourceCodeLine = 2901;
                    // If TO_IP_CONNECT is already high, it is dropped and held low for Delay 200
                    // first, so the following raise is a fresh rising edge rather than a write of
                    // the same value.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( TO_IP_CONNECT  .Value == 1 ) ))  ) 
                        { 
                        __context__.SourceCodeLine = 2903;
                        TO_IP_CONNECT  .Value = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 2904;
                        Functions.Delay (  (int) ( 200 ) ) ; 
                        } 
                    
                    __context__.SourceCodeLine = 2906;
                    // Left high after this. The status handler drops it again when a failure code
                    // arrives.
                    TO_IP_CONNECT  .Value = (ushort) ( 1 ) ; 
                    } 
                
                __context__.SourceCodeLine = 2908;
                // This pause between passes is ten times the 200 used for the low pulse, so
                // retries are spaced well apart.
                Functions.Delay (  (int) ( 2000 ) ) ; 
                } 
            while (false == ( Functions.TestForTrue  ( ( 0 )  ) ));
            
            
        }
        catch (Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
        return __obj__;
    }
    
}

}
