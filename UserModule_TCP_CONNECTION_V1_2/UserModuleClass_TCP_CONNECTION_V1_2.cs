/*
 * Wraps one TCP client socket as a control module with digital, analog and string signals. A push
 * on CONNECT opens a connection to the address held in IPHOLD$ on the port given by PORTNUMBER,
 * and a release closes it. Each change on TODEVICE$ is sent over the socket, and received data is
 * passed to FROMDEVICE$. Each socket status change is published on STATUS and sets CONNECTED.
 * LogosSplusInitialize must run first: it creates every signal and attaches every handler, and
 * FunctionMain then seeds IPHOLD$, which the address-change and connect handlers also use.
 */
using System;
using Crestron.SimplSharp;
using Crestron.SimplSharp.CrestronIO;
using Crestron.SimplSharp.CrestronXml;
using Crestron.SimplSharp.CrestronXmlLinq;
using HttpServer;

using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharpPro;

namespace UserModule_TCP_CONNECTION_V1_2
{
    public class UserModuleClass_TCP_CONNECTION_V1_2 : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        /// <summary>
        /// Signal indices serve both as constructor arguments and as keys in the base class signal
        /// lists. Analog and string inputs share one sequence (port 0, address 1, send text 2),
        /// while analog and string outputs share another (status 0, received text 1).
        /// </summary>
        const uint CONNECT__DigitalInput__ = 0;
        const uint PORTNUMBER__AnalogSerialInput__ = 0;
        const uint IPADDRESS__DOLLAR____AnalogSerialInput__ = 1;
        const uint TODEVICE__DOLLAR____AnalogSerialInput__ = 2;
        const uint CONNECTED__DigitalOutput__ = 0;
        const uint STATUS__AnalogSerialOutput__ = 0;
        const uint FROMDEVICE__DOLLAR____AnalogSerialOutput__ = 1;
        
        DigitalInput CONNECT;
        AnalogInput PORTNUMBER;
        StringInput IPADDRESS__DOLLAR__;
        StringInput TODEVICE__DOLLAR__;
        
        
        DigitalOutput CONNECTED;
        AnalogOutput STATUS;
        StringOutput FROMDEVICE__DOLLAR__;
        /// <summary>
        /// Holds the most recent socket status, cast to ushort, so the CONNECTED checks below
        /// compare against the same value that was sent to STATUS.
        /// </summary>
        ushort STAT = 0;
        
        /// <summary>
        /// Copy of the address input, holding up to 50 ASCII characters, that the connect handler
        /// reads instead of reading the input directly.
        /// </summary>
        CrestronString IPHOLD__DOLLAR__;
        /// <summary>
        /// TCP client with a 1000-byte receive buffer (see LogosSplusInitialize).
        /// </summary>
        SplusTcpClient COM;
        SplusNVRAM _SplusNVRAM;
        
            
            
            
        /// <summary>
        /// Sends the whole current value of TODEVICE$ on every change. Its handler is the only one
        /// registered with a true flag.
        /// </summary>
        object TODEVICE__DOLLAR___OnChange_0 ( Object __EventInfo__ )
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 62;
                 Functions.SocketSend ( COM, TODEVICE__DOLLAR__ ) ; 
                
            }
            catch (System.Exception e)
            { ObjectCatchHandler(e); }
            finally
            { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
    /// <summary>
    /// Copies the entire receive buffer to FROMDEVICE$, then empties the buffer.
    /// </summary>
    object COM_OnSocketReceive_1 ( Object __Info__ )

        { 
        SocketEventInfo __socketInfo__ = (SocketEventInfo)__Info__;
        try 
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__socketInfo__);
            __context__.SourceCodeLine = 68;
            FROMDEVICE__DOLLAR__  .UpdateValue ( COM  .SocketRxBuf ) ; 
            __context__.SourceCodeLine = 69;
            // Clearing after the copy means the next receive event forwards only bytes that
            // arrived later, rather than repeating the earlier ones.
            Functions.ClearBuffer ( COM .SocketRxBuf ) ; 
            
            
        }
            catch (System.Exception e)
            { ObjectCatchHandler(e); }
            finally
            { ObjectFinallyHandler(__socketInfo__); }
         return this;
        }

/// <summary>
/// Connects using the address last copied into IPHOLD$ and the port as an unsigned 16-bit value;
/// for example, an analog value of 23 connects to port 23.
/// </summary>
object CONNECT_OnPush_2 ( Object __EventInfo__ )
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 74;
                 Functions.SocketConnectClient ( COM, IPHOLD__DOLLAR__, PORTNUMBER  .UshortValue, 1) ; 
                
            }
            catch (System.Exception e)
            { ObjectCatchHandler(e); }
            finally
            { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
    /// <summary>
    /// Disconnects when CONNECT falls, so CONNECT works as a level: the connection is requested
    /// while the signal is high.
    /// </summary>
    object CONNECT_OnRelease_3 ( Object __EventInfo__ )

        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try 
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            __context__.SourceCodeLine = 80;
            Functions.SocketDisconnectClient ( COM  ) ; 
            
            
        }
            catch (System.Exception e)
            { ObjectCatchHandler(e); }
            finally
            { ObjectFinallyHandler(__SignalEventArg__); }
         return this;
        }

/// <summary>
/// Publishes the raw socket status and derives CONNECTED from it.
/// </summary>
object COM_OnSocketStatus_4 ( Object __Info__ )
        {
            SocketEventInfo __socketInfo__ = (SocketEventInfo)__Info__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__socketInfo__);
                __context__.SourceCodeLine = 87;
                STAT = (ushort) ( __socketInfo__.SocketStatus ) ; 
                __context__.SourceCodeLine = 88;
                STATUS  .Value = STAT ; 
                __context__.SourceCodeLine = 90;
                // The three tests (equal to, below and above 2) cover every ushort value, so every
                // status event writes CONNECTED. Only status 2 gives 1; for example, status 5 sets
                // STATUS to 5 and CONNECTED to 0.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( STAT == 2 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 93;
                    CONNECTED  .Value = 1 ; 
                    } 
                
                __context__.SourceCodeLine = 95;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( STAT < 2 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 97;
                    CONNECTED  .Value = 0 ; 
                    } 
                
                __context__.SourceCodeLine = 99;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( STAT > 2 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 101;
                    CONNECTED  .Value = 0 ; 
                    } 
                
                
            }
            catch (System.Exception e)
            { ObjectCatchHandler(e); }
            finally
            { ObjectFinallyHandler(__socketInfo__); }
            return this;
        }
        
    /// <summary>
    /// Keeps IPHOLD$ current, so the next CONNECT push uses the latest address. Changing the
    /// address does not affect a connection that is already open.
    /// </summary>
    object IPADDRESS__DOLLAR___OnChange_5 ( Object __EventInfo__ )

        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try 
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            __context__.SourceCodeLine = 106;
            IPHOLD__DOLLAR__  .UpdateValue ( IPADDRESS__DOLLAR__  ) ; 
            
            
        }
            catch (System.Exception e)
            { ObjectCatchHandler(e); }
            finally
            { ObjectFinallyHandler(__SignalEventArg__); }
         return this;
        }

/// <summary>
/// Runs after the handlers are registered.
/// </summary>
public override object FunctionMain ( object __obj__ ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusFunctionMainStartCode();
        __context__.SourceCodeLine = 110;
        // Reading IPADDRESS$ before initialization completes could miss its starting value, so the
        // copy follows this wait. Without the copy, a CONNECT push made before any address change
        // would use an empty IPHOLD$.
        WaitForInitializationComplete ( ) ; 
        __context__.SourceCodeLine = 111;
        IPHOLD__DOLLAR__  .UpdateValue ( IPADDRESS__DOLLAR__  ) ; 
        
        
    }
    catch (Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(); }
    return __obj__;
    }

    
    /// <summary>
    /// Builds each signal with its index, adds it to the matching base class list under that same
    /// index, and attaches the event handlers. String inputs are sized 50 for the address and 100
    /// for outgoing text.
    /// </summary>
    public override void LogosSplusInitialize()
    {
        _SplusNVRAM = new SplusNVRAM( this );
        IPHOLD__DOLLAR__  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 50, this );
        COM = new SplusTcpClient ( 1000, this );
        
        CONNECT = new DigitalInput( CONNECT__DigitalInput__, this );
        m_DigitalInputList.Add( CONNECT__DigitalInput__, CONNECT );
        
        CONNECTED = new DigitalOutput( CONNECTED__DigitalOutput__, this );
        m_DigitalOutputList.Add( CONNECTED__DigitalOutput__, CONNECTED );
        
        PORTNUMBER = new AnalogInput( PORTNUMBER__AnalogSerialInput__, this );
        m_AnalogInputList.Add( PORTNUMBER__AnalogSerialInput__, PORTNUMBER );
        
        STATUS = new AnalogOutput( STATUS__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( STATUS__AnalogSerialOutput__, STATUS );
        
        IPADDRESS__DOLLAR__ = new StringInput( IPADDRESS__DOLLAR____AnalogSerialInput__, 50, this );
        m_StringInputList.Add( IPADDRESS__DOLLAR____AnalogSerialInput__, IPADDRESS__DOLLAR__ );
        
        TODEVICE__DOLLAR__ = new StringInput( TODEVICE__DOLLAR____AnalogSerialInput__, 100, this );
        m_StringInputList.Add( TODEVICE__DOLLAR____AnalogSerialInput__, TODEVICE__DOLLAR__ );
        
        FROMDEVICE__DOLLAR__ = new StringOutput( FROMDEVICE__DOLLAR____AnalogSerialOutput__, this );
        m_StringOutputList.Add( FROMDEVICE__DOLLAR____AnalogSerialOutput__, FROMDEVICE__DOLLAR__ );
        
        
        // The handlers take effect only after this registration; the flag passed to TODEVICE$
        // differs from the flag passed to the others.
        TODEVICE__DOLLAR__.OnSerialChange.Add( new InputChangeHandlerWrapper( TODEVICE__DOLLAR___OnChange_0, true ) );
        COM.OnSocketReceive.Add( new SocketHandlerWrapper( COM_OnSocketReceive_1, false ) );
        CONNECT.OnDigitalPush.Add( new InputChangeHandlerWrapper( CONNECT_OnPush_2, false ) );
        CONNECT.OnDigitalRelease.Add( new InputChangeHandlerWrapper( CONNECT_OnRelease_3, false ) );
        COM.OnSocketStatus.Add( new SocketHandlerWrapper( COM_OnSocketStatus_4, false ) );
        IPADDRESS__DOLLAR__.OnSerialChange.Add( new InputChangeHandlerWrapper( IPADDRESS__DOLLAR___OnChange_5, false ) );
        // The NVRAM structure declares no fields, so no values are kept across restarts.
        _SplusNVRAM.PopulateCustomAttributeList( true );
        NVRAM = _SplusNVRAM;
        
    }
    
    public override void LogosSimplSharpInitialize()
    {
        
        
    }
    
    /// <summary>
    /// Passes the instance name, reference ID and string encoding straight to the base class.
    /// </summary>
    public UserModuleClass_TCP_CONNECTION_V1_2 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    /// <summary>
    /// Returns an int (1 for null, 0 otherwise) rather than a bool, matching the integer-truth
    /// style of the other helpers.
    /// </summary>
    public int IsNull ( object obj )
    { 
      return (obj == null) ? 1 : 0;
      
    }
    
    /// <summary>
    /// Empty structure that is still attached as the module's NVRAM during initialization.
    /// </summary>
    [SplusStructAttribute(-1, true, false)]
    public class SplusNVRAM : SplusStructureBase
    {
    
        public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
        
    }
    
    /// <summary>
    /// Event wrapper whose Reset, Set and Wait turn the base class boolean results into 1 or 0.
    /// </summary>
    public class __CEvent__ : CEvent
    {
    	public __CEvent__() {} 
    	public void Close() { base.Close(); }
    	public int Reset() { return base.Reset() ? 1 : 0; } 
        public int Set() { return base.Set() ? 1 : 0; }
    	public int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
    }
    					
    /// <summary>
    /// Mutex wrapper whose WaitForMutex turns the boolean result into 1 or 0, while Close and
    /// ReleaseMutex simply pass through.
    /// </summary>
    public class __CMutex__ : CMutex
    {
    	public __CMutex__() {}
    	public void Close() { base.Close(); }
    	public void ReleaseMutex() { base.ReleaseMutex(); }
        	
    	public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
    }
    
}

}
