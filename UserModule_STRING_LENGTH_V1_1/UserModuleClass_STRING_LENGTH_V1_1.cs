/*
 * Drives a digital output high when the text on a serial input is at least as long as a configured
 * parameter, and low when it is shorter. LogosSplusInitialize must run first: it creates the
 * input, output and parameter, registers each in the base class's lists under its constant key,
 * and then attaches the change handler. Each change of the serial input then runs the handler,
 * which measures the string into the field L and compares it with the parameter to set the output.
 */
using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;

namespace UserModule_STRING_LENGTH_V1_1
{
    public class UserModuleClass_STRING_LENGTH_V1_1 : SplusObject
    {
        #region Symbols
        static CCriticalSection g_criticalSection = new CCriticalSection();
        /// <summary>
        /// These constants are the keys that each signal is created with and registered under in
        /// the base class lists.
        /// </summary>
        private const uint SIN__DOLLAR____AnalogSerialInput__ = 0;
        private const uint HASDATA__DigitalOutput__ = 0;
        private const uint LENGTH__Parameter__ = 10;
        StringInput SIN__DOLLAR__;
        DigitalOutput HASDATA;
        UShortParameter LENGTH;
        /// <summary>
        /// L keeps the length from the most recent input change.
        /// </summary>
        ushort L = 0;
        SplusNVRAM _SplusNVRAM;
        #endregion
        /// <summary>
        /// The event argument is cast to SignalEventArgs, and the handler returns the module
        /// instance.
        /// </summary>
        private object SIN__DOLLAR___OnChange_0(Object __EventInfo__)
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {           
                #region Do
                // The finally block calls ObjectFinallyHandler with the same __SignalEventArg__, even
                // when an exception is thrown.
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                    
                // Each SourceCodeLine assignment records on the context which source statement is
                // about to run.
                __context__.SourceCodeLine = 76;
                // For example, a 12-character string with LENGTH set to 10 gives L = 12, so 12 >=
                // 10 sets HASDATA to 1.
                L = (ushort)( Functions.Length( SIN__DOLLAR__  ) ) ; 
                __context__.SourceCodeLine = 77;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( L >= LENGTH  .Value ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 79;
                    HASDATA  .Value = 1 ; 
                    } 
                else 
                    {
                    __context__.SourceCodeLine = 81;
                    // This test is the exact complement of the outer one, so it holds whenever
                    // this branch runs; "abc" with LENGTH 10 gives 3 < 10 and HASDATA becomes 0.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( L < LENGTH  .Value ))  ) ) 
                        {
                        __context__.SourceCodeLine = 83;
                        HASDATA  .Value = 0 ; 
                        }
                    
                    }
                
                
                #endregion
                
                
            }
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
            
        }
        
        public override void LogosSplusInitialize()
        {
            _SplusNVRAM = new SplusNVRAM( this );
            
            HASDATA = new DigitalOutput( HASDATA__DigitalOutput__, this );
            m_DigitalOutputList.Add( HASDATA__DigitalOutput__, HASDATA );
            
            SIN__DOLLAR__ = new StringInput( SIN__DOLLAR____AnalogSerialInput__, 150, this );
            m_StringInputList.Add( SIN__DOLLAR____AnalogSerialInput__, SIN__DOLLAR__ );
            
            LENGTH = new UShortParameter( LENGTH__Parameter__, this );
            m_ParameterList.Add( LENGTH__Parameter__, LENGTH );
            
            
            // The handler is attached only after the signals it reads and writes have been
            // created.
            SIN__DOLLAR__.OnSerialChange.Add( new InputChangeHandlerWrapper( SIN__DOLLAR___OnChange_0, false ) );
            
            _SplusNVRAM.PopulateCustomAttributeList( true );
            
            // The NVRAM structure declares no members, so nothing is stored in it.
            NVRAM = _SplusNVRAM;
            
        }
        
        public override void LogosSimplSharpInitialize()
        {
            
            
        }
        
        public UserModuleClass_STRING_LENGTH_V1_1 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
        
        #region FUNCTIONS
        
        /// <summary>
        /// Returns 1 for a null reference and 0 otherwise, which matches the integer-style booleans
        /// produced by Functions.BoolToInt.
        /// </summary>
        public int IsNull ( object obj )
        {
            
            
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (obj == null ))  ) ) 
                { return 1; } 
                
            else 
                { return 0; }
        }
        
        #endregion
        
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
        
            public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
            
        }
        
        
        #region Event Classes
        /// <summary>
        /// Wraps CEvent so that each boolean result comes back as 1 for true and 0 for false.
        /// </summary>
        public class __CEvent__ : CEvent
        {
            public __CEvent__() {}
            public void Close() { base.Close(); }
            public int Reset() { return (base.Reset()) ? 1 : 0; }
            public int Set() { return (base.Set()) ? 1 : 0; }
            public int Wait ( int timeOutInMs ) { return (base.Wait( timeOutInMs )) ? 1 : 0; }
        }
        /// <summary>
        /// Wraps CMutex the same way, with WaitForMutex returning 1 or 0 instead of a bool.
        /// </summary>
        public class __CMutex__ : CMutex
        {
            public __CMutex__() {}
            public void Close() { base.Close(); }
            public void ReleaseMutex() { base.ReleaseMutex(); }
            public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
        }
        #endregion
        
        
    }
}
