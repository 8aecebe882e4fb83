/*
 * Turns preset button presses into text commands on the serial output, and parses route reports
 * from the serial input into a source number for each output. Four banks of eight digital inputs
 * each get a push handler. The handler reads which index fired and sends a recall, save, clear or
 * query command naming that index. The serial handler acts only when the buffer holds "->". It
 * takes one newline-terminated line at a time and writes the number after "input " to the analog
 * output named by the number after "output ". LogosSplusInitialize builds every signal and wires
 * the handlers, and the fields I, D, L and O are shared by all handlers.
 */
using System;
using Crestron;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;

namespace UserModule_G_M24PRESETSLREV1_1
{
    public class UserModuleClass_G_M24PRESETSLREV1_1 : Crestron.Logos.SplusObjects.SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        /// <summary>
        /// Each bank of eight inputs takes a consecutive run of join numbers from its base, so
        /// recall uses 0 to 7, save 8 to 15, clear 16 to 23 and info 24 to 31.
        /// </summary>
        const uint RECALLPRESET__DigitalInput__ = 0;
        const uint SAVEPRESET__DigitalInput__ = 8;
        const uint CLEARPRESET__DigitalInput__ = 16;
        const uint INFOPRESET__DigitalInput__ = 24;
        const uint INRX__DOLLAR____AnalogSerialInput__ = 0;
        const uint OUTTX__DOLLAR____AnalogSerialOutput__ = 0;
        const uint CURRENTSRCOUT__AnalogSerialOutput__ = 1;
        InOutArray<DigitalInput> RECALLPRESET;
        InOutArray<DigitalInput> SAVEPRESET;
        InOutArray<DigitalInput> CLEARPRESET;
        InOutArray<DigitalInput> INFOPRESET;
        StringInput INRX__DOLLAR__;
        StringOutput OUTTX__DOLLAR__;
        InOutArray<AnalogOutput> CURRENTSRCOUT;
        /// <summary>
        /// These scratch values are fields rather than locals, so every handler reads and
        /// overwrites the same copies.
        /// </summary>
        ushort I = 0;
        ushort D = 0;
        /// <summary>
        /// L is the pressed preset index in the push handlers, but the length of the current line
        /// in the serial parser.
        /// </summary>
        ushort L = 0;
        ushort O = 0;
        /// <summary>
        /// PR holds the line being parsed and shrinks as each piece is removed; DP receives each
        /// removed piece.
        /// </summary>
        CrestronString PR;
        CrestronString DP;
        SplusNVRAM _SplusNVRAM;
        
        /// <summary>
        /// Sends a recall command for the pressed input; pressing recall input 3 sends "s recall
        /// preset 3!" followed by a carriage return.
        /// </summary>
        object RECALLPRESET_OnPush_0 ( Object __EventInfo__ )
    
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 73;
                // The last modified array index is the 1-based position of the input that was
                // pushed within its bank of eight.
                L = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 74;
                OUTTX__DOLLAR__  .UpdateValue ( "s recall preset " + Functions.ItoA ( L ) + "!\r"  ) ; 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Same pattern as recall, but the command text is "s save preset".
    /// </summary>
    object SAVEPRESET_OnPush_1 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            __context__.SourceCodeLine = 78;
            L = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
            __context__.SourceCodeLine = 79;
            OUTTX__DOLLAR__  .UpdateValue ( "s save preset " + Functions.ItoA ( L ) + "!\r"  ) ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Same pattern as recall, but the command text is "s clear preset".
/// </summary>
object CLEARPRESET_OnPush_2 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 83;
        L = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 84;
        OUTTX__DOLLAR__  .UpdateValue ( "s clear preset " + Functions.ItoA ( L ) + "!\r"  ) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Sends a query of the form "r preset N!" plus a carriage return, for the pressed index.
/// </summary>
object INFOPRESET_OnPush_3 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 88;
        L = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 89;
        OUTTX__DOLLAR__  .UpdateValue ( "r preset " + Functions.ItoA ( L ) + "!\r"  ) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Buffer contents that hold no "-&gt;" are thrown away whole in the else branch; otherwise
/// complete lines are consumed one by one.
/// </summary>
object INRX__DOLLAR___OnChange_4 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 93;
        if ( Functions.TestForTrue(  ( Functions.Find( "->" , INRX__DOLLAR__ ) ) ) ) 
            { 
            __context__.SourceCodeLine = 95;
            // D is set before the loop, but the loop body runs at least once anyway and refreshes
            // D at its end.
            D = (ushort) ( Functions.Length( INRX__DOLLAR__ ) ) ; 
            __context__.SourceCodeLine = 96;
            do 
                { 
                __context__.SourceCodeLine = 98;
                // Remove returns the text through the first "\n" and deletes it from the input
                // buffer; a partial line with no newline yields nothing, so the loop stops and
                // leaves that tail for the next change.
                PR  .UpdateValue ( Functions.Remove ( "\n" , INRX__DOLLAR__ )  ) ; 
                if ( Functions.Length( PR ) == 0 )
                    break;
                __context__.SourceCodeLine = 99;
                // Trace for the line "input 3 -> output 5\n": this removal leaves PR as "3 ->
                // output 5\n".
                DP  .UpdateValue ( Functions.Remove ( "input " , PR )  ) ; 
                __context__.SourceCodeLine = 100;
                // Removing through the next space puts "3 " in DP and leaves "-> output 5\n" in
                // PR.
                DP  .UpdateValue ( Functions.Remove ( " " , PR )  ) ; 
                __context__.SourceCodeLine = 101;
                I = (ushort) ( Functions.Atoi( DP ) ) ; 
                __context__.SourceCodeLine = 102;
                // Only the text after "output " stays in PR, "5\n" in the trace.
                DP  .UpdateValue ( Functions.Remove ( "output " , PR )  ) ; 
                __context__.SourceCodeLine = 103;
                L = (ushort) ( Functions.Length( PR ) ) ; 
                __context__.SourceCodeLine = 104;
                // Left with length minus one drops the final character, the newline, so in the
                // trace Atoi reads "5".
                O = (ushort) ( Functions.Atoi( Functions.Left( PR , L - 1 ) ) ) ; 
                __context__.SourceCodeLine = 105;
                // Outputs are indexed 1 to 120, so a line whose O falls outside that range (a line
                // that is not a route gives 0) is skipped. Example: the line above stores 3 as the
                // source of output 5.
                if ( Functions.TestForTrue( Functions.BoolToInt ( (O >= 1) && (O <= 120) ) ) )
                    CURRENTSRCOUT[ O ] . Value = I ; 
                __context__.SourceCodeLine = 106;
                // The loop repeats until the input buffer has been emptied.
                D = (ushort) ( Functions.Length( INRX__DOLLAR__ ) ) ; 
                } 
            while (false == ( Functions.TestForTrue( Functions.BoolToInt (D == 0) ) ));
            __context__.SourceCodeLine = 109;
            // Both work strings are cleared after the loop, so nothing carries into the next call.
            Functions.ClearBuffer ( PR ) ; 
            __context__.SourceCodeLine = 110;
            Functions.ClearBuffer ( DP ) ; 
            } 
        
        else 
            {
            __context__.SourceCodeLine = 114;
            Functions.ClearBuffer ( INRX__DOLLAR__ ) ; 
            }
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Does no work of its own beyond waiting for initialization; the handlers do all the work.
/// </summary>
public override object FunctionMain (  object __obj__ )
    { 
    try
    {
        SplusExecutionContext __context__ = SplusFunctionMainStartCode();
        __context__.SourceCodeLine = 119;
        WaitForInitializationComplete ( ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( ); }
    return __obj__;
    }

/// <summary>
/// Builds every signal, registers each one in the base class lists under its join number, and
/// attaches the handlers. The signals must exist before the handlers can be attached to them.
/// </summary>
public override void LogosSplusInitialize()
{
    SocketInfo __socketinfo__ = new SocketInfo( 1, this );
    InitialParametersClass.ResolveHostName = __socketinfo__.ResolveHostName;
    
    _SplusNVRAM = new SplusNVRAM( this );
    
    // PR can hold 255 characters and DP 24; the serial input below holds up to 1000.
    PR  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 255, this );
    DP  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 24, this );
    
    // Arrays are filled from index 1, matching the 1-based indexes that the handlers receive.
    RECALLPRESET = new InOutArray<DigitalInput>( 8, this );
    for( uint i = 0; i < 8; i++ )
    {
        RECALLPRESET[i+1] = new DigitalInput( RECALLPRESET__DigitalInput__ + i, RECALLPRESET__DigitalInput__, this );
        m_DigitalInputList.Add( RECALLPRESET__DigitalInput__ + i, RECALLPRESET[i+1] );
    }
    
    SAVEPRESET = new InOutArray<DigitalInput>( 8, this );
    for( uint i = 0; i < 8; i++ )
    {
        SAVEPRESET[i+1] = new DigitalInput( SAVEPRESET__DigitalInput__ + i, SAVEPRESET__DigitalInput__, this );
        m_DigitalInputList.Add( SAVEPRESET__DigitalInput__ + i, SAVEPRESET[i+1] );
    }
    
    CLEARPRESET = new InOutArray<DigitalInput>( 8, this );
    for( uint i = 0; i < 8; i++ )
    {
        CLEARPRESET[i+1] = new DigitalInput( CLEARPRESET__DigitalInput__ + i, CLEARPRESET__DigitalInput__, this );
        m_DigitalInputList.Add( CLEARPRESET__DigitalInput__ + i, CLEARPRESET[i+1] );
    }
    
    INFOPRESET = new InOutArray<DigitalInput>( 8, this );
    for( uint i = 0; i < 8; i++ )
    {
        INFOPRESET[i+1] = new DigitalInput( INFOPRESET__DigitalInput__ + i, INFOPRESET__DigitalInput__, this );
        m_DigitalInputList.Add( INFOPRESET__DigitalInput__ + i, INFOPRESET[i+1] );
    }
    
    // The 120 outputs are the range that the parser's O check in the serial handler allows.
    CURRENTSRCOUT = new InOutArray<AnalogOutput>( 120, this );
    for( uint i = 0; i < 120; i++ )
    {
        CURRENTSRCOUT[i+1] = new AnalogOutput( CURRENTSRCOUT__AnalogSerialOutput__ + i, this );
        m_AnalogOutputList.Add( CURRENTSRCOUT__AnalogSerialOutput__ + i, CURRENTSRCOUT[i+1] );
    }
    
    INRX__DOLLAR__ = new StringInput( INRX__DOLLAR____AnalogSerialInput__, 1000, this );
    m_StringInputList.Add( INRX__DOLLAR____AnalogSerialInput__, INRX__DOLLAR__ );
    
    OUTTX__DOLLAR__ = new StringOutput( OUTTX__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( OUTTX__DOLLAR____AnalogSerialOutput__, OUTTX__DOLLAR__ );
    
    
    // All eight inputs of a bank share one handler, which tells them apart by the array index.
    for( uint i = 0; i < 8; i++ )
        RECALLPRESET[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( RECALLPRESET_OnPush_0, false ) );
        
    for( uint i = 0; i < 8; i++ )
        SAVEPRESET[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( SAVEPRESET_OnPush_1, false ) );
        
    for( uint i = 0; i < 8; i++ )
        CLEARPRESET[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( CLEARPRESET_OnPush_2, false ) );
        
    for( uint i = 0; i < 8; i++ )
        INFOPRESET[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( INFOPRESET_OnPush_3, false ) );
        
    // This handler is registered with true, unlike the push handlers.
    INRX__DOLLAR__.OnSerialChange.Add( new InputChangeHandlerWrapper( INRX__DOLLAR___OnChange_4, true ) );
    
    
    // The NVRAM structure declares no fields, so it holds no stored values.
    _SplusNVRAM.PopulateCustomAttributeList( true );
    
    NVRAM = _SplusNVRAM;
    
}

public override void LogosSimplSharpInitialize()
{
    
}

/// <summary>
/// Passes the instance name, reference ID and encoding straight to the base class.
/// </summary>
public UserModuleClass_G_M24PRESETSLREV1_1 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}

/// <summary>
/// Returns 1 for null and 0 otherwise, giving an integer rather than a bool.
/// </summary>
public int IsNull ( object obj ) { return (obj == null) ? 1 : 0; }


    [Crestron.Logos.SplusObjects.SplusStructAttribute(-1, true, false)]
    public class SplusNVRAM : SplusStructureBase
    {
    
        public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
        
        
    };
    /// <summary>
    /// Wraps the event methods so that each bool result comes back as 1 or 0.
    /// </summary>
    public class __CEvent__ : CEvent
    {
        public __CEvent__() : base() {}
        public void Close() { base.Close(); }
        public int Reset() { return base.Reset() ? 1 : 0; }
        public int Set() { return base.Set() ? 1 : 0; }
        public int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
    };
    /// <summary>
    /// Wraps the mutex in the same way, with WaitForMutex giving 1 or 0.
    /// </summary>
    public class __CMutex__ : CMutex
    {
        public __CMutex__() : base() {}
        public void Close() { base.Close(); }
        public void ReleaseMutex() { base.ReleaseMutex(); }
        public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
     };
     
}
}
