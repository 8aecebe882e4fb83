/*
 * Builds text commands that set or read the EDID of one input on a serial-controlled device, and
 * splits the device's replies into 24 per-input text outputs. INLOCATION and EDIDNUM each rebuild
 * the shared CMD string from the latest input number and EDID number, and a SENDEDID push sends
 * CMD on OUTTX$. GETEDID builds the read command on push and sends it on release, so INLOCATION
 * should be set before GETEDID is pressed. Text arriving on INRX$ is consumed one
 * newline-terminated line at a time, and each line's text goes to the CURRENTINEDID output whose
 * number the line names.
 */
using System;
using Crestron.Logos.SplusObjects;
using Crestron.Logos.SplusLibrary;
using Amib.Threading;
using Crestron.Logos.SplusObjects.DebuggingWorkarounds;
using System.Collections.Generic;
using System.Linq;
using Crestron.SimplSharp;
using Crestron.SimplSharpPro;
using Crestron.SimplSharpPro.CrestronThread;
using Crestron.SimplSharpPro.Diagnostics;
using Crestron.SimplSharpPro.DeviceSupport;                         
namespace UserModule_G_M24EDIDLREV1_1
{
    public class UserModuleClass_G_M24EDIDLREV1_1 : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        
        
        /// <summary>
        /// Each constant is the index of a signal within its own input or output list, so a
        /// DigitalInput and a StringOutput can both use 0 without clashing.
        /// </summary>
        const uint SENDEDID__DigitalInput__ = 0;
        const uint GETEDID__DigitalInput__ = 1;
        const uint INLOCATION__AnalogSerialInput__ = 0;
        const uint EDIDNUM__AnalogSerialInput__ = 1;
        const uint INRX__DOLLAR____AnalogSerialInput__ = 2;
        const uint OUTTX__DOLLAR____AnalogSerialOutput__ = 0;
        const uint CURRENTINEDID__AnalogSerialOutput__ = 1;
        DigitalInput SENDEDID;
        DigitalInput GETEDID;
        AnalogInput INLOCATION;
        StringInput EDIDNUM;
        StringInput INRX__DOLLAR__;
        StringOutput OUTTX__DOLLAR__;
        InOutArray<StringOutput> CURRENTINEDID;
        ushort I = 0;
        ushort L = 0;
        ushort D = 0;
        /// <summary>
        /// E holds the last EDIDNUM text, IN$ holds INLOCATION as decimal text, CMD is the pending
        /// set command, GCMD is the pending read command, and PR and DP are scratch strings for
        /// reply parsing.
        /// </summary>
        CrestronString E;
        CrestronString PR;
        CrestronString IN__DOLLAR__;
        CrestronString CMD;
        CrestronString GCMD;
        CrestronString DP;
        CrestronString EQUE; 
        SplusNVRAM _SplusNVRAM;
        
        
        /// <summary>
        /// Rebuilds the set command with the same template as the EDIDNUM handler, so CMD uses
        /// whichever of the two values changed most recently.
        /// </summary>
        private object INLOCATION_OnChange_0 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                
                __context__.SourceCodeLine = 71;
                IN__DOLLAR__  .UpdateValue ( Functions.ItoA( INLOCATION  .UshortValue )  ) ; 
                __context__.SourceCodeLine = 72;
                CMD  .UpdateValue ( "s edid in " + IN__DOLLAR__ + " from " + E + "!\r"  ) ; 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Stores the new EDID number and rebuilds CMD; with input 3 and EDID number 12, CMD becomes "s
    /// edid in 3 from 12!\r".
    /// </summary>
    private object EDIDNUM_OnChange_1 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            
            __context__.SourceCodeLine = 76;
            E  .UpdateValue ( EDIDNUM  ) ; 
            __context__.SourceCodeLine = 77;
            CMD  .UpdateValue ( "s edid in " + IN__DOLLAR__ + " from " + E + "!\r"  ) ; 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Sends only what CMD already holds; if neither INLOCATION nor EDIDNUM has changed yet, CMD is
/// still empty.
/// </summary>
private object SENDEDID_OnPush_2 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        
        __context__.SourceCodeLine = 81;
        OUTTX__DOLLAR__  .UpdateValue ( CMD  ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}


/// <summary>
/// Only prepares the read command for the current input; nothing is transmitted until the release.
/// </summary>
private object GETEDID_OnPush_3 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        
        __context__.SourceCodeLine = 85;
        GCMD  .UpdateValue ( "r edid in " + IN__DOLLAR__ + "!\r"  ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}


/// <summary>
/// Sends GCMD on release, so a push without a release sends nothing.
/// </summary>
private object GETEDID_OnRelease_4 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        
        __context__.SourceCodeLine = 89;
        OUTTX__DOLLAR__  .UpdateValue ( GCMD  ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}


/// <summary>
/// Consumes the reply buffer line by line while it contains "EDID" anywhere; otherwise the whole
/// buffer is discarded.
/// </summary>
private object INRX__DOLLAR___OnChange_5 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        
        __context__.SourceCodeLine = 93;
        if ( Functions.TestForTrue  ( ( Functions.Find( "EDID" , INRX__DOLLAR__ ))  ) ) 
            { 
            __context__.SourceCodeLine = 95;
            // D starts as the buffer length; the loop ends once every line has been removed and D
            // reaches 0.
            D = (ushort) ( Functions.Length( INRX__DOLLAR__ ) ) ; 
            __context__.SourceCodeLine = 96;
            do 
                { 
                __context__.SourceCodeLine = 98;
                // Remove takes text up to and including the first newline out of INRX$; when no
                // newline remains it returns empty, the loop stops, and any trailing partial line
                // stays in the buffer.
                PR  .UpdateValue ( Functions.Remove ( "\n" , INRX__DOLLAR__ )  ) ; 
                if ( Functions.Length( PR ) == 0 ) 
                    break ; 
                __context__.SourceCodeLine = 99;
                // Strips everything through "input ", then everything through the next space, so
                // DP ends up holding the input number and its trailing space, for example "7 ".
                DP  .UpdateValue ( Functions.Remove ( "input " , PR )  ) ; 
                __context__.SourceCodeLine = 100;
                DP  .UpdateValue ( Functions.Remove ( " " , PR )  ) ; 
                __context__.SourceCodeLine = 101;
                I = (ushort) ( Functions.Atoi( DP ) ) ; 
                __context__.SourceCodeLine = 102;
                // Strips through "EDID:", so PR keeps only the EDID text and the newline at its
                // end.
                DP  .UpdateValue ( Functions.Remove ( "EDID:" , PR )  ) ; 
                __context__.SourceCodeLine = 103;
                L = (ushort) ( Functions.Length( PR ) ) ; 
                __context__.SourceCodeLine = 104;
                // Left by L - 1 strips the final newline, so "xyz\n" (L = 4) becomes "xyz". The
                // outputs are indexed 1 to 24, matching the input number parsed above; a line whose
                // number falls outside that range (a line that is not an EDID reply gives 0) is
                // skipped.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (I >= 1) && (I <= 24) ))  ) ) 
                    CURRENTINEDID [ I]  .UpdateValue ( Functions.Left ( PR , L - 1 )  ) ; 
                __context__.SourceCodeLine = 105;
                // Counts what remains after removing this line; when the last complete line has
                // been taken, D is 0 and the loop exits.
                D = (ushort) ( Functions.Length( INRX__DOLLAR__ ) ) ; 
                }
            while (!Functions.TestForTrue  ( ( Functions.BoolToInt (D == 0))  ) ) ; 
            __context__.SourceCodeLine = 108;
            // Clears the scratch strings so the last parsed line does not remain in PR and DP
            // between events.
            Functions.ClearBuffer ( PR ) ; 
            __context__.SourceCodeLine = 109;
            Functions.ClearBuffer ( DP ) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 113;
            // Replies without "EDID" are dropped so unrelated text cannot build up in the buffer.
            Functions.ClearBuffer ( INRX__DOLLAR__ ) ; 
            } 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Waits for the framework to finish initializing; all later work happens in the signal handlers.
/// </summary>
public override object FunctionMain (  object __obj__ ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusFunctionMainStartCode();
        
        __context__.SourceCodeLine = 118;
        WaitForInitializationComplete ( ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(); }
    return __obj__;
    }
    


public override void LogosSplusInitialize()
{
    _SplusNVRAM = new SplusNVRAM( this );
    
    // Capacities bound the commands: with a five-digit input number and a four-character EDID
    // number, "s edid in 65535 from 1234!\r" is 27 characters, which fits within CMD's 32.
    E  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 4, this );
    PR  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 255, this );
    IN__DOLLAR__  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 8, this );
    CMD  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 32, this );
    GCMD  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 32, this );
    DP  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 24, this );
    EQUE  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 24, this );
    
    SENDEDID = new DigitalInput( SENDEDID__DigitalInput__, this );
    m_DigitalInputList.Add( SENDEDID__DigitalInput__, SENDEDID );
    
    GETEDID = new DigitalInput( GETEDID__DigitalInput__, this );
    m_DigitalInputList.Add( GETEDID__DigitalInput__, GETEDID );
    
    INLOCATION = new AnalogInput( INLOCATION__AnalogSerialInput__, this );
    m_AnalogInputList.Add( INLOCATION__AnalogSerialInput__, INLOCATION );
    
    EDIDNUM = new StringInput( EDIDNUM__AnalogSerialInput__, 8, this );
    m_StringInputList.Add( EDIDNUM__AnalogSerialInput__, EDIDNUM );
    
    // INRX$ can hold up to 1000 characters of reply text, enough for several reply lines to wait
    // in the buffer at once.
    INRX__DOLLAR__ = new StringInput( INRX__DOLLAR____AnalogSerialInput__, 1000, this );
    m_StringInputList.Add( INRX__DOLLAR____AnalogSerialInput__, INRX__DOLLAR__ );
    
    OUTTX__DOLLAR__ = new StringOutput( OUTTX__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( OUTTX__DOLLAR____AnalogSerialOutput__, OUTTX__DOLLAR__ );
    
    // The array is addressed from 1 to 24, and output i+1 takes signal index i+1, so the per-input
    // outputs follow OUTTX$ at index 0 without overlapping it.
    CURRENTINEDID = new InOutArray<StringOutput>( 24, this );
    for( uint i = 0; i < 24; i++ )
    {
        CURRENTINEDID[i+1] = new StringOutput( CURRENTINEDID__AnalogSerialOutput__ + i, this );
        m_StringOutputList.Add( CURRENTINEDID__AnalogSerialOutput__ + i, CURRENTINEDID[i+1] );
    }
    
    
    // Binds each signal event to its handler; GETEDID needs both its push and release handlers to
    // send a read command.
    INLOCATION.OnAnalogChange.Add( new InputChangeHandlerWrapper( INLOCATION_OnChange_0, false ) );
    EDIDNUM.OnSerialChange.Add( new InputChangeHandlerWrapper( EDIDNUM_OnChange_1, false ) );
    SENDEDID.OnDigitalPush.Add( new InputChangeHandlerWrapper( SENDEDID_OnPush_2, false ) );
    GETEDID.OnDigitalPush.Add( new InputChangeHandlerWrapper( GETEDID_OnPush_3, false ) );
    GETEDID.OnDigitalRelease.Add( new InputChangeHandlerWrapper( GETEDID_OnRelease_4, false ) );
    INRX__DOLLAR__.OnSerialChange.Add( new InputChangeHandlerWrapper( INRX__DOLLAR___OnChange_5, true ) );
    
    // SplusNVRAM declares no fields, so no values are kept across restarts.
    _SplusNVRAM.PopulateCustomAttributeList( true );
    
    NVRAM = _SplusNVRAM;
    
}

public override void LogosSimplSharpInitialize()
{
    
    
}

public UserModuleClass_G_M24EDIDLREV1_1 ( string InstanceName, string ReferenceID, CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}




[SplusStructAttribute(-1, true, false)]
public class SplusNVRAM : SplusStructureBase
{

    public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
    

    
    
    
}

/// <summary>
/// Wraps CEvent so that Reset, Set and Wait return 1 for true and 0 for false rather than bool.
/// </summary>
public class __CEvent__ : CEvent
{
    public __CEvent__() : base() {}

    public void Close()
    {
        base.Close();
    }

    public int Reset()
    {
        return base.Reset() ? 1 : 0;
    }

    public int Set()
    {
        return base.Set() ? 1 : 0;
    }

    public int Wait(int timeOutInMs)
    {
        return base.Wait(timeOutInMs) ? 1 : 0;
    }
}
/// <summary>
/// Wraps CMutex so that WaitForMutex returns 1 when the mutex is obtained and 0 otherwise.
/// </summary>
public class __CMutex__ : CMutex
{
    public __CMutex__() : base() {}

    public void Close()
    {
        base.Close();
    }

    public void ReleaseMutex()
    {
        base.ReleaseMutex();
    }

    public int WaitForMutex()
    {
        return base.WaitForMutex() ? 1 : 0;
    }
}

/// <summary>
/// Returns 1 for a null reference and 0 for anything else.
/// </summary>
public int IsNull( object obj ) 
    { 
    return (obj == null) ? 1 : 0;
    
}

}

}
