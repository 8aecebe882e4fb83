/*
 * Turns numeric source and destination values into routing command strings on OUTTX$, sends CEC
 * power commands for a configured output range, and decodes feedback text from INRX$ into one
 * analog route value per output. The INSRC and OUTDEST handlers each rebuild one zero-padded half
 * of the routing command, kept in IN$ and OUT$. A TAKE push sends the two halves joined, and while
 * TAKE stays held (T is 1) each later source or destination change resends the joined command at
 * once. FunctionMain builds the CEC range pieces CSTART and CECLIST from the two string parameters
 * at startup, and both CEC push handlers reuse them. LogosSplusInitialize creates every string and
 * signal and attaches the handlers, so it must run before any event arrives.
 */
namespace UserModule_G_M24ROUTEASSEMBLELREV1_1
{
    using System;
    using System.Collections.Generic;
    
    using Crestron.Logos.SplusLibrary;
    
    using Crestron.Logos.SplusObjects;
    using Crestron.SimplSharp;
    
        /// <summary>
        /// The module's state lives in instance fields shared by all handlers, so each instance
        /// keeps its own command halves, TAKE flag and feedback buffers.
        /// </summary>
        public class UserModuleClass_G_M24ROUTEASSEMBLELREV1_1 : SplusObject
        {
            static CCriticalSection g_criticalSection = new CCriticalSection();
            
            
            
            
            /// <summary>
            /// Signal numbers: digital, analog and string inputs are each numbered from 0. OUTTX$
            /// takes output 0, the 120 OUTRT outputs take 1 to 120, and the two parameters use 10
            /// and 11.
            /// </summary>
            const uint TAKE__DigitalInput__ = 0;
            const uint CECPOWERON__DigitalInput__ = 1;
            const uint CECPOWEROFF__DigitalInput__ = 2;
            const uint INSRC__AnalogSerialInput__ = 0;
            const uint OUTDEST__AnalogSerialInput__ = 1;
            const uint INRX__DOLLAR____AnalogSerialInput__ = 2;
            const uint OUTTX__DOLLAR____AnalogSerialOutput__ = 0;
            const uint OUTRT__AnalogSerialOutput__ = 1;
            const uint CECSTART__Parameter__ = 10;
            const uint CECSTOP__Parameter__ = 11;
            Crestron.Logos.SplusObjects.DigitalInput TAKE;
            Crestron.Logos.SplusObjects.DigitalInput CECPOWERON;
            Crestron.Logos.SplusObjects.DigitalInput CECPOWEROFF;
            Crestron.Logos.SplusObjects.AnalogInput INSRC;
            Crestron.Logos.SplusObjects.AnalogInput OUTDEST;
            Crestron.Logos.SplusObjects.StringInput INRX__DOLLAR__;
            Crestron.Logos.SplusObjects.StringOutput OUTTX__DOLLAR__;
            private InOutArray<AnalogOutput> OUTRT;
            private StringParameter CECSTART;
            private StringParameter CECSTOP;
            /// <summary>
            /// T is 1 while TAKE is held and 0 otherwise; the source and destination handlers
            /// transmit only when it is 1.
            /// </summary>
            private ushort T = 0;
            private ushort I = 0;
            private ushort O = 0;
            /// <summary>
            /// L1 and L2 hold the digit count of the number just converted, which picks the zero
            /// padding; FunctionMain reuses L1 for the parameter lengths.
            /// </summary>
            private ushort L1 = 0;
            private ushort L2 = 0;
            /// <summary>
            /// RC is the position of the first space in the current feedback token, 0 when there is
            /// none, and its value also ends the parse loop.
            /// </summary>
            private ushort RC = 0;
            /// <summary>
            /// PR is a working copy of a feedback message that is cut apart token by token; DP
            /// receives each piece removed from it.
            /// </summary>
            CrestronString PR;
            /// <summary>
            /// IN$ and OUT$ keep the last built source and destination halves, so TAKE and the
            /// other change handler can join them later.
            /// </summary>
            CrestronString IN__DOLLAR__;
            CrestronString OUT__DOLLAR__;
            CrestronString DP;
            CrestronString CSTART;
            CrestronString CECLIST;
            object INSRC_OnChange_0 ( Object __EventInfo__ )
            
                { 
                SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
                try
                {
                    SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
                    
                    
                    __context__.SourceCodeLine = 77;
                    // ItoA gives the bare decimal digits, and the branches below pad them to
                    // three. Source 7 gives "7", length 1, so IN$ becomes "*255CI007"; 45 becomes
                    // "*255CI045"; three or more digits get no padding.
                    IN__DOLLAR__  .UpdateValue ( Functions.ItoA ( INSRC  .UshortValue )  ) ; 
                    __context__.SourceCodeLine = 78;
                    L1 = (ushort) ( Functions.Length( IN__DOLLAR__ ) ) ; 
                    __context__.SourceCodeLine = 79;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( L1 == 1 ))  ) ) 
                        {
                        __context__.SourceCodeLine = 81;
                        IN__DOLLAR__  .UpdateValue ( "*255CI00" + IN__DOLLAR__  ) ; 
                        }
                    
                    else 
                        {
                        __context__.SourceCodeLine = 83;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( L1 == 2 ))  ) ) 
                            {
                            __context__.SourceCodeLine = 85;
                            IN__DOLLAR__  .UpdateValue ( "*255CI0" + IN__DOLLAR__  ) ; 
                            }
                        
                        else 
                            {
                            __context__.SourceCodeLine = 89;
                            IN__DOLLAR__  .UpdateValue ( "*255CI" + IN__DOLLAR__  ) ; 
                            }
                        
                        }
                    
                    __context__.SourceCodeLine = 91;
                    // The new source is sent only while TAKE is held; otherwise it waits in IN$
                    // until the next TAKE push.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( T == 1 ))  ) ) 
                        {
                        __context__.SourceCodeLine = 93;
                        OUTTX__DOLLAR__  .UpdateValue ( IN__DOLLAR__ + OUT__DOLLAR__  ) ; 
                        }
                    
                    
                    }
                    
                catch (Exception e) { ObjectCatchHandler(e); }
                finally { ObjectFinallyHandler( __SignalEventArg__ ); }
                return this;
                
            }
            
        object OUTDEST_OnChange_1 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
                
                
                __context__.SourceCodeLine = 98;
                // Same padding as the source, with "!\r" closing the command. Destination 12 gives
                // "O012!\r", and with source 7 and TAKE held the send below is "*255CI007O012!\r".
                OUT__DOLLAR__  .UpdateValue ( Functions.ItoA ( OUTDEST  .UshortValue )  ) ; 
                __context__.SourceCodeLine = 99;
                L2 = (ushort) ( Functions.Length( OUT__DOLLAR__ ) ) ; 
                __context__.SourceCodeLine = 100;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( L2 == 1 ))  ) ) 
                    {
                    __context__.SourceCodeLine = 102;
                    OUT__DOLLAR__  .UpdateValue ( "O00" + OUT__DOLLAR__ + "!\r"  ) ; 
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 104;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( L2 == 2 ))  ) ) 
                        {
                        __context__.SourceCodeLine = 106;
                        OUT__DOLLAR__  .UpdateValue ( "O0" + OUT__DOLLAR__ + "!\r"  ) ; 
                        }
                    
                    else 
                        {
                        __context__.SourceCodeLine = 110;
                        OUT__DOLLAR__  .UpdateValue ( "O" + OUT__DOLLAR__ + "!\r"  ) ; 
                        }
                    
                    }
                
                __context__.SourceCodeLine = 112;
                // OUT$ goes last in the joined string because it carries the closing "!\r".
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( T == 1 ))  ) ) 
                    {
                    __context__.SourceCodeLine = 114;
                    OUTTX__DOLLAR__  .UpdateValue ( IN__DOLLAR__ + OUT__DOLLAR__  ) ; 
                    }
                
                
                }
                
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    object CECPOWERON_OnPush_2 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
            
            
            __context__.SourceCodeLine = 120;
            // CSTART and CECLIST come from CECSTART and CECSTOP in FunctionMain. With CECSTART "1"
            // and CECSTOP "8" this sends "*255OCO001-008M01!\r". Power off differs only by M00.
            OUTTX__DOLLAR__  .UpdateValue ( "*255OC" + CSTART + CECLIST + "M01!\r"  ) ; 
            
            
            }
            
        catch (Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
object CECPOWEROFF_OnPush_3 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
        
        __context__.SourceCodeLine = 124;
        OUTTX__DOLLAR__  .UpdateValue ( "*255OC" + CSTART + CECLIST + "M00!\r"  ) ; 
        
        
        }
        
    catch (Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

object TAKE_OnPush_4 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
        
        __context__.SourceCodeLine = 129;
        // T is set first so that source or destination changes made while TAKE is still held are
        // sent immediately.
        T = 1 ; 
        __context__.SourceCodeLine = 130;
        // Sends whatever IN$ and OUT$ hold at the moment of the push.
        OUTTX__DOLLAR__  .UpdateValue ( IN__DOLLAR__ + OUT__DOLLAR__  ) ; 
        
        
        }
        
    catch (Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

object TAKE_OnRelease_5 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
        
        __context__.SourceCodeLine = 134;
        // Release only clears the flag; nothing is sent, and later changes are held back until the
        // next push.
        T = 0 ; 
        
        
        }
        
    catch (Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

object INRX__DOLLAR___OnChange_6 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
        
        __context__.SourceCodeLine = 139;
        // Find returns the 1-based position of the marker or 0, and any nonzero position counts as
        // true.
        if ( Functions.TestForTrue  ( ( Functions.Find( "*999sC" , INRX__DOLLAR__ ))  ) ) 
            { 
            __context__.SourceCodeLine = 141;
            // The message is copied into PR because the Remove calls below cut text out of their
            // source string.
            PR  .UpdateValue ( INRX__DOLLAR__  ) ; 
            __context__.SourceCodeLine = 142;
            // Cuts everything up to and including "*999sC " from PR; the piece in DP is not used
            // and is overwritten in the loop.
            DP  .UpdateValue ( Functions.Remove ( "*999sC " , PR )  ) ; 
            __context__.SourceCodeLine = 143;
            // Tokens are parsed only when the message contains "!"; without it no OUTRT value
            // changes.
            if ( Functions.TestForTrue  ( ( Functions.Find( "!" , PR ))  ) ) 
                { 
                __context__.SourceCodeLine = 145;
                do 
                    { 
                    __context__.SourceCodeLine = 147;
                    // Each pass cuts the next space-terminated token from PR. For "*999sC I007O012
                    // I003O005 !" the passes give "I007O012 ", then "I003O005 ", then a piece with
                    // no space, which ends the loop.
                    DP  .UpdateValue ( Functions.Remove ( " " , PR )  ) ; 
                    __context__.SourceCodeLine = 148;
                    RC = (ushort) ( Functions.Find( " " , DP ) ) ; 
                    __context__.SourceCodeLine = 149;
                    // A token whose first space sits at position 6 or later is decoded; shorter
                    // tokens are skipped without ending the loop.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( RC >= 6 ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 151;
                        // Mid reads characters 2 to 4 and 6 to 8, so "I007O012 " gives I = 7 and O
                        // = 12, and output 12 is then set to 7.
                        I = (ushort) ( Functions.Atoi( Functions.Mid( DP , 2 , 3 ) ) ) ; 
                        __context__.SourceCodeLine = 152;
                        O = (ushort) ( Functions.Atoi( Functions.Mid( DP , 6 , 3 ) ) ) ; 
                        __context__.SourceCodeLine = 153;
                        // OUTRT is 1-based with 120 slots, so the feedback lands on output O with
                        // the value of input I; a token naming an output outside 1 to 120 is skipped.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (O >= 1) && (O <= 120) ))  ) ) 
                            OUTRT [ O]  .Value = I ; 
                        } 
                    
                    __context__.SourceCodeLine = 145;
                    } 
                while (false == ( Functions.TestForTrue  ( ( Functions.BoolToInt ( RC == 0 ))  ) )); 
                __context__.SourceCodeLine = 158;
                // Both buffers are emptied so the next message starts clean.
                Functions.ClearBuffer ( PR ) ; 
                __context__.SourceCodeLine = 159;
                Functions.ClearBuffer ( DP ) ; 
                } 
            
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 164;
            // Text on INRX$ without the feedback marker is discarded.
            Functions.ClearBuffer ( INRX__DOLLAR__ ) ; 
            } 
        
        
        }
        
    catch (Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

public override object FunctionMain (  object __obj__ ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusFunctionMainStartCode();
        
        __context__.SourceCodeLine = 172;
        // Parameters and signals are read only after the framework finishes initialising the
        // module.
        WaitForInitializationComplete ( ) ; 
        __context__.SourceCodeLine = 173;
        // T starts at 0, so no routing command is sent until TAKE is first pushed.
        T = 0 ; 
        __context__.SourceCodeLine = 174;
        // CECSTART is padded to three digits behind "O", so "12" gives CSTART "O012".
        L1 = (ushort) ( Functions.Length( CECSTART ) ) ; 
        __context__.SourceCodeLine = 175;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( L1 == 1 ))  ) ) 
            {
            __context__.SourceCodeLine = 177;
            CSTART  .UpdateValue ( "O00" + CECSTART  ) ; 
            }
        
        else 
            {
            __context__.SourceCodeLine = 179;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( L1 == 2 ))  ) ) 
                {
                __context__.SourceCodeLine = 181;
                CSTART  .UpdateValue ( "O0" + CECSTART  ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 185;
                CSTART  .UpdateValue ( "O" + CECSTART  ) ; 
                }
            
            }
        
        __context__.SourceCodeLine = 187;
        // CECSTOP is padded the same way behind "-", so "120" gives CECLIST "-120".
        L1 = (ushort) ( Functions.Length( CECSTOP ) ) ; 
        __context__.SourceCodeLine = 188;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( L1 == 1 ))  ) ) 
            {
            __context__.SourceCodeLine = 190;
            CECLIST  .UpdateValue ( "-00" + CECSTOP  ) ; 
            }
        
        else 
            {
            __context__.SourceCodeLine = 192;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( L1 == 2 ))  ) ) 
                {
                __context__.SourceCodeLine = 194;
                CECLIST  .UpdateValue ( "-0" + CECSTOP  ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 198;
                CECLIST  .UpdateValue ( "-" + CECSTOP  ) ; 
                }
            
            }
        
        
        }
        
    catch (Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(); }
    return __obj__;
    
}

public override void LogosSplusInitialize()
{
    // The NVRAM structure has no members, so this module keeps no nonvolatile values.
    _SplusNVRAM = new SplusNVRAM( this );
    
    // PR has the same 1000-character capacity as INRX$, so a full input message fits in the copy;
    // the other strings only hold short command pieces or single tokens.
    PR  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 1000, this );
    
    IN__DOLLAR__ = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 10, this );
    
    
    OUT__DOLLAR__ = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 10, this );
    
    
    DP = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 24, this );
    
    CSTART = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 8, this );
    
    CECLIST = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 16, this );
    
    TAKE = new Crestron.Logos.SplusObjects.DigitalInput( TAKE__DigitalInput__, this );
    m_DigitalInputList.Add( TAKE__DigitalInput__, TAKE );
    
    CECPOWERON = new Crestron.Logos.SplusObjects.DigitalInput( CECPOWERON__DigitalInput__, this );
    m_DigitalInputList.Add( CECPOWERON__DigitalInput__, CECPOWERON );
    
    CECPOWEROFF = new Crestron.Logos.SplusObjects.DigitalInput( CECPOWEROFF__DigitalInput__, this );
    m_DigitalInputList.Add( CECPOWEROFF__DigitalInput__, CECPOWEROFF );
    
    INSRC = new Crestron.Logos.SplusObjects.AnalogInput( INSRC__AnalogSerialInput__, this );
    m_AnalogInputList.Add( INSRC__AnalogSerialInput__, INSRC );
    
    OUTDEST = new Crestron.Logos.SplusObjects.AnalogInput( OUTDEST__AnalogSerialInput__, this );
    m_AnalogInputList.Add( OUTDEST__AnalogSerialInput__, OUTDEST );
    
    // OUTRT is indexed 1 to 120, and entry i+1 is bound to output signal number 1+i, right after
    // OUTTX$ at 0.
    OUTRT = new InOutArray<AnalogOutput>( 120, this );
    for( uint i = 0; i < 120; i++ )
    {
        OUTRT[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( OUTRT__AnalogSerialOutput__ + i, this );
        m_AnalogOutputList.Add( OUTRT__AnalogSerialOutput__ + i, OUTRT[i+1] );
    }
    
    INRX__DOLLAR__ = new Crestron.Logos.SplusObjects.StringInput( INRX__DOLLAR____AnalogSerialInput__, 1000, this );
    m_StringInputList.Add( INRX__DOLLAR____AnalogSerialInput__, INRX__DOLLAR__ );
    
    OUTTX__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( OUTTX__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( OUTTX__DOLLAR____AnalogSerialOutput__, OUTTX__DOLLAR__ );
    
    CECSTART = new StringParameter( CECSTART__Parameter__, this );
    m_ParameterList.Add( CECSTART__Parameter__, CECSTART );
    CECSTOP = new StringParameter( CECSTOP__Parameter__, this );
    m_ParameterList.Add( CECSTOP__Parameter__, CECSTOP );
    
    
    // Each input event runs the matching method above; TAKE has both a push and a release handler,
    // which together keep T in step with the button.
    INSRC.OnAnalogChange.Add( new InputChangeHandlerWrapper( INSRC_OnChange_0, false ) );
    OUTDEST.OnAnalogChange.Add( new InputChangeHandlerWrapper( OUTDEST_OnChange_1, false ) );
    CECPOWERON.OnDigitalPush.Add( new InputChangeHandlerWrapper( CECPOWERON_OnPush_2, false ) );
    CECPOWEROFF.OnDigitalPush.Add( new InputChangeHandlerWrapper( CECPOWEROFF_OnPush_3, false ) );
    TAKE.OnDigitalPush.Add( new InputChangeHandlerWrapper( TAKE_OnPush_4, false ) );
    TAKE.OnDigitalRelease.Add( new InputChangeHandlerWrapper( TAKE_OnRelease_5, false ) );
    INRX__DOLLAR__.OnSerialChange.Add( new InputChangeHandlerWrapper( INRX__DOLLAR___OnChange_6, true ) );
    
    // Registers the members of the empty NVRAM structure with the framework before it is handed
    // over below.
    _SplusNVRAM.PopulateCustomAttributeList( true );
    
    NVRAM = _SplusNVRAM;
    
}

public override void LogosSimplSharpInitialize()
{
    
}

public UserModuleClass_G_M24ROUTEASSEMBLELREV1_1 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}




/// <summary>
/// Returns 1 for a null reference and 0 otherwise, giving an integer result instead of a bool.
/// </summary>
public int IsNull( object obj )
{
    return (obj == null) ? 1 : 0;
}

/// <summary>
/// Declared without members, so it contributes no stored values.
/// </summary>
[SplusStructAttribute(-1, true, false)]
public class SplusNVRAM : SplusStructureBase
{

    public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
    
}

SplusNVRAM _SplusNVRAM = null;

/// <summary>
/// Wraps the event so that Reset, Set and Wait return 1 or 0 instead of a bool.
/// </summary>
public class __CEvent__ : CEvent
{
    public __CEvent__() : base() {}
    public void Close() { base.Close(); }
    public int Reset() { return base.Reset() ? 1 : 0; }
    public int Set() { return base.Set() ? 1 : 0; }
    public int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
}
/// <summary>
/// Wraps the mutex the same way, with WaitForMutex returning 1 when the wait succeeds and 0
/// otherwise.
/// </summary>
public class __CMutex__ : CMutex
{
    public __CMutex__() : base() {}
    public void Close() { base.Close(); }
    public void ReleaseMutex() { base.ReleaseMutex(); }
    public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
}
 }
}
