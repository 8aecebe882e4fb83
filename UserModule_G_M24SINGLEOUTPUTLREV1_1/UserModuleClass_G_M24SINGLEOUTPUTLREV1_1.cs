/*
 * Turns control-system signals into ASCII command strings for one configured device output, and
 * turns the device's reply text back into feedback signals. FunctionMain builds the output token
 * OUT$ once from the OUTPUT parameter. Every push handler and the analog handler then joins a
 * fixed prefix, a code or input number, that token and a closing "!" plus carriage return, and
 * writes the result to OUTTX$. The INRX$ change handler sorts incoming text by prefix into a
 * route-list parse, a CEC reply, a scaler reply or an image-mute reply, and sets the matching
 * outputs. All handlers share the member strings PR, DP, IN$ and OUT$ and the small counters, so
 * OUT$ must be built before any command it is part of or any reply filter gives the intended
 * result.
 */
using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;
using Amib.Threading;
using Crestron.SimplSharp.CrestronSockets;

namespace UserModule_G_M24SINGLEOUTPUTLREV1_1
{
    /// <summary>
    /// Signal-level module class. The base class dispatches input events to the handlers attached
    /// in LogosSplusInitialize, and runs FunctionMain once at start-up to prepare the output token.
    /// </summary>
    public class UserModuleClass_G_M24SINGLEOUTPUTLREV1_1 : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        
        /// <summary>
        /// Index constants for the digital inputs, 0 to 7. Each value is the key under which its
        /// signal is registered, so a value changed here must match its position on the module's
        /// interface.
        /// </summary>
        private const uint CECPOWERON__DigitalInput__ = 0;
        private const uint CECPOWEROFF__DigitalInput__ = 1;
        private const uint CECINPUT1__DigitalInput__ = 2;
        private const uint CECINPUT2__DigitalInput__ = 3;
        private const uint CECINPUT3__DigitalInput__ = 4;
        private const uint IMAGEMUTEON__DigitalInput__ = 5;
        private const uint IMAGEMUTEOFF__DigitalInput__ = 6;
        private const uint SENDSCALERCONFIG__DigitalInput__ = 7;
        /// <summary>
        /// The analog input and the string input are numbered separately from the digitals, each
        /// starting at 0.
        /// </summary>
        private const uint INSRC__AnalogSerialInput__ = 0;
        private const uint INRX__DOLLAR____AnalogSerialInput__ = 1;
        /// <summary>
        /// Digital feedback outputs 0 to 6. They are set only by the reply parser, never directly
        /// by a push.
        /// </summary>
        private const uint CECPOWERONFB__DigitalOutput__ = 0;
        private const uint CECPOWEROFFFB__DigitalOutput__ = 1;
        private const uint CECINPUT1FB__DigitalOutput__ = 2;
        private const uint CECINPUT2FB__DigitalOutput__ = 3;
        private const uint CECINPUT3FB__DigitalOutput__ = 4;
        private const uint IMAGEMUTEONFB__DigitalOutput__ = 5;
        private const uint IMAGEMUTEOFFFB__DigitalOutput__ = 6;
        /// <summary>
        /// Analog and string outputs, 0 to 2. OUTRT carries a number, and the other two carry text.
        /// </summary>
        private const uint OUTRT__AnalogSerialOutput__ = 0;
        private const uint OUTTX__DOLLAR____AnalogSerialOutput__ = 1;
        private const uint CURRENTSCALERCONFIG__AnalogSerialOutput__ = 2;
        /// <summary>
        /// The two string parameters use indices 10 and 11 in the parameter list.
        /// </summary>
        private const uint OUTPUT__Parameter__ = 10;
        private const uint SCALERCONFIG__Parameter__ = 11;
        /// <summary>
        /// Holds the module's NVRAM structure. LogosSplusInitialize creates it and hands it to the
        /// base NVRAM property.
        /// </summary>
        private UserModuleClass_G_M24SINGLEOUTPUTLREV1_1.SplusNVRAM _SplusNVRAM = null;
        
        /// <summary>
        /// Command triggers. Only the rising edge (push) of each is handled.
        /// </summary>
        private Crestron.Logos.SplusObjects.DigitalInput CECPOWERON;
        private Crestron.Logos.SplusObjects.DigitalInput CECPOWEROFF;
        private Crestron.Logos.SplusObjects.DigitalInput CECINPUT1;
        private Crestron.Logos.SplusObjects.DigitalInput CECINPUT2;
        private Crestron.Logos.SplusObjects.DigitalInput CECINPUT3;
        private Crestron.Logos.SplusObjects.DigitalInput IMAGEMUTEON;
        private Crestron.Logos.SplusObjects.DigitalInput IMAGEMUTEOFF;
        private Crestron.Logos.SplusObjects.DigitalInput SENDSCALERCONFIG;
        /// <summary>
        /// Input number to route to this module's output. Each change sends one route command.
        /// </summary>
        private Crestron.Logos.SplusObjects.AnalogInput INSRC;
        /// <summary>
        /// Reply text from the device, up to 1000 characters per change event.
        /// </summary>
        private Crestron.Logos.SplusObjects.StringInput INRX__DOLLAR__;
        private Crestron.Logos.SplusObjects.DigitalOutput CECPOWERONFB;
        private Crestron.Logos.SplusObjects.DigitalOutput CECPOWEROFFFB;
        private Crestron.Logos.SplusObjects.DigitalOutput CECINPUT1FB;
        private Crestron.Logos.SplusObjects.DigitalOutput CECINPUT2FB;
        private Crestron.Logos.SplusObjects.DigitalOutput CECINPUT3FB;
        private Crestron.Logos.SplusObjects.DigitalOutput IMAGEMUTEONFB;
        private Crestron.Logos.SplusObjects.DigitalOutput IMAGEMUTEOFFFB;
        /// <summary>
        /// Reports the input number that the latest route-list reply shows for this module's
        /// output.
        /// </summary>
        private Crestron.Logos.SplusObjects.AnalogOutput OUTRT;
        /// <summary>
        /// Every command string built by the handlers leaves through this one output.
        /// </summary>
        private Crestron.Logos.SplusObjects.StringOutput OUTTX__DOLLAR__;
        /// <summary>
        /// Readable name of the scaler mode decoded from the most recent matching scaler reply.
        /// </summary>
        private Crestron.Logos.SplusObjects.StringOutput CURRENTSCALERCONFIG;
        /// <summary>
        /// Output number as text, for example "3", which FunctionMain pads into OUT$.
        /// </summary>
        private Crestron.Logos.SplusObjects.StringParameter OUTPUT;
        /// <summary>
        /// Text inserted verbatim into the scaler command. It is not checked or padded.
        /// </summary>
        private Crestron.Logos.SplusObjects.StringParameter SCALERCONFIG;
        ushort I = 0;
        ushort O = 0;
        /// <summary>
        /// L1 and L2 hold character counts used to decide how many zeros pad a number to three
        /// digits.
        /// </summary>
        ushort L1 = 0;
        ushort L2 = 0;
        /// <summary>
        /// RC is the 1-based position of the space in the current route entry. A value of 0 ends
        /// the parse loop.
        /// </summary>
        ushort RC = 0;
        /// <summary>
        /// Work copy of the latest reply. Remove cuts pieces off its front, so INRX$ itself is left
        /// intact.
        /// </summary>
        CrestronString PR;
        /// <summary>
        /// Holds the route-command prefix and the padded input number.
        /// </summary>
        CrestronString IN__DOLLAR__;
        /// <summary>
        /// Padded output token such as "O003". It is set once in FunctionMain and appended to every
        /// command and searched for in every non-route reply.
        /// </summary>
        CrestronString OUT__DOLLAR__;
        /// <summary>
        /// Receives each piece removed from PR while the route list is parsed.
        /// </summary>
        CrestronString DP;
        /// <summary>
        /// Sends a route command each time the INSRC analog value changes, joining the padded input
        /// number with this module's output token.
        /// </summary>
        object INSRC_OnChange_0 ( Object __EventInfo__ )
        { 
            // Every handler follows the same frame: cast the event, start an execution context,
            // run the body inside try, pass any exception to ObjectCatchHandler, always call
            // ObjectFinallyHandler, and return this.
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
                
                
                __context__.SourceCodeLine = 95;
                // ItoA gives decimal digits with no padding, for example 5 gives "5" and 42 gives
                // "42".
                IN__DOLLAR__ .UpdateValue ( Functions.ItoA (  INSRC.UshortValue ) ) ; 
                __context__.SourceCodeLine = 96;
                // The digit count, not the value, chooses the padding branch below.
                L1 = (ushort) ( Functions.Length( IN__DOLLAR__ ) ) ; 
                __context__.SourceCodeLine = 97;
                // One digit gets two zeros (5 becomes *255CI005) and two digits get one zero (42
                // becomes *255CI042). Three or more digits take the last branch with no padding.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (L1 == 1))  ) ) 
                    { 
                    __context__.SourceCodeLine = 99;
                    IN__DOLLAR__ .UpdateValue ( "*255CI00" + IN__DOLLAR__  ) ; 
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 101;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (L1 == 2))  ) ) 
                        { 
                        __context__.SourceCodeLine = 103;
                        IN__DOLLAR__ .UpdateValue ( "*255CI0" + IN__DOLLAR__  ) ; 
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 107;
                        IN__DOLLAR__ .UpdateValue ( "*255CI" + IN__DOLLAR__  ) ; 
                        }
                    
                    }
                
                __context__.SourceCodeLine = 109;
                // With INSRC at 5 and OUTPUT "3", this sends *255CI005O003!\r. Because the output
                // part is OUT$, a route command can only name the output configured for this
                // module.
                OUTTX__DOLLAR__  .UpdateValue ( IN__DOLLAR__ + OUT__DOLLAR__ + "!\r"  ) ; 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Sends the power-on code M01 on the OC command for this output. CECPOWERONFB changes only
    /// when the device replies with M01!, not when the push happens.
    /// </summary>
    object CECPOWERON_OnPush_1 ( Object __EventInfo__ )
    { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
            
            __context__.SourceCodeLine = 114;
            // The terminator "!\r" is what the device replies echo. The parser relies on the "!"
            // after each code to tell codes apart.
            OUTTX__DOLLAR__  .UpdateValue ( "*255OC" + OUT__DOLLAR__ + "M01!\r"  ) ; 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Sends the power-off code M00. Its reply also clears all three input feedbacks.
/// </summary>
object CECPOWEROFF_OnPush_2 ( Object __EventInfo__ )
{ 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
        
        __context__.SourceCodeLine = 118;
        OUTTX__DOLLAR__  .UpdateValue ( "*255OC" + OUT__DOLLAR__ + "M00!\r"  ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// The three input-select pushes differ only in the quoted payload. Each payload, followed by "!",
/// is exactly the text the reply parser matches to set the corresponding CECINPUTnFB.
/// </summary>
object CECINPUT1_OnPush_3 ( Object __EventInfo__ )
{ 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
        
        __context__.SourceCodeLine = 122;
        // Quotes are escaped so that the device receives them literally around the payload.
        OUTTX__DOLLAR__  .UpdateValue ( "*255OC" + OUT__DOLLAR__ + "S\"4F821000\"!\r"  ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

object CECINPUT2_OnPush_4 ( Object __EventInfo__ )
{ 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
        
        __context__.SourceCodeLine = 126;
        OUTTX__DOLLAR__  .UpdateValue ( "*255OC" + OUT__DOLLAR__ + "S\"4F822000\"!\r"  ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

object CECINPUT3_OnPush_5 ( Object __EventInfo__ )
{ 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
        
        __context__.SourceCodeLine = 130;
        OUTTX__DOLLAR__  .UpdateValue ( "*255OC" + OUT__DOLLAR__ + "S\"4F823000\"!\r"  ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Sets image mute on for this output. Feedback follows the OV reply, not the push.
/// </summary>
object IMAGEMUTEON_OnPush_6 ( Object __EventInfo__ )
{ 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
        
        __context__.SourceCodeLine = 134;
        // Video mute uses "OV" with "M02" for on and "M00" for off, the same codes the reply parser
        // matches for image-mute feedback.
        OUTTX__DOLLAR__  .UpdateValue ( "*255OV" + OUT__DOLLAR__ + "M02!\r"  ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Clears image mute for this output with code M00 on the OV command.
/// </summary>
object IMAGEMUTEOFF_OnPush_7 ( Object __EventInfo__ )
{ 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
        
        __context__.SourceCodeLine = 138;
        OUTTX__DOLLAR__  .UpdateValue ( "*255OV" + OUT__DOLLAR__ + "M00!\r"  ) ; 
        	
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Sends the configured scaler setting for this output on the OS command.
/// </summary>
object SENDSCALERCONFIG_OnPush_8 ( Object __EventInfo__ )
{ 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
        
        __context__.SourceCodeLine = 145;
        // SCALERCONFIG is placed between the output token and the terminator exactly as entered,
        // so it must already be in the form the device expects. The resulting reply is decoded by
        // the scaler branch of the INRX$ handler.
        OUTTX__DOLLAR__  .UpdateValue ( "*255OS" + OUT__DOLLAR__ + SCALERCONFIG  + "!\r"  ) ; 
        	
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Runs on each change of INRX$. The branches are exclusive and tested in the order route list,
/// CEC, scaler, image mute. Each branch works on the copy PR, so Remove and Find calls never alter
/// INRX$ before every test has seen it.
/// </summary>
object INRX__DOLLAR___OnChange_9 ( Object __EventInfo__ )
{ 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
        
        __context__.SourceCodeLine = 151;
        // Replies are classified by prefix. "*999sC" is the route list, "*255sOC" is a CEC reply,
        // "*255sOS" is a scaler reply and "*255sOV" an image-mute reply. Only the route entries for
        // this module's output are taken from the list. The other kinds must also contain this
        // module's output token.
        if ( Functions.TestForTrue  ( ( Functions.Find( "*999sC" , INRX__DOLLAR__ ))  ) ) 
            {
            __context__.SourceCodeLine = 153;
            // The copy is taken first because Remove shortens the string it cuts from.
            PR  .UpdateValue ( INRX__DOLLAR__  ) ; 
            __context__.SourceCodeLine = 154;
            // Remove cuts PR from its start through the first "*999sC " and returns that piece, so
            // PR now begins at the first route entry. The piece stored in DP is overwritten inside
            // the loop.
            DP  .UpdateValue ( Functions.Remove ( "*999sC " , PR )  ) ; 
            __context__.SourceCodeLine = 155;
            // Entries are parsed only when the reply contains a "!". Otherwise this branch does
            // nothing further.
            if ( Functions.TestForTrue  ( ( Functions.Find( "!" , PR ))  ) ) 
                { 
                __context__.SourceCodeLine = 157;
                do 
                    {
                    __context__.SourceCodeLine = 159;
                    // Each pass moves the next space-terminated entry, space included, from PR
                    // into DP. When no space is left, Remove yields an empty string.
                    DP  .UpdateValue ( Functions.Remove ( " " , PR )  ) ; 
                    __context__.SourceCodeLine = 160;
                    // For a full entry such as X005Y003 followed by a space, the space sits at
                    // position 9. An empty DP gives 0.
                    RC = (ushort) ( Functions.Find( " " , DP ) ) ; 
                    __context__.SourceCodeLine = 161;
                    // Pieces whose space comes before position 6 are too short to hold both
                    // fields. They are skipped, but the loop continues.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (RC >= 6) ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 163;
                        // Mid(DP, 2, 3) takes characters 2 to 4, so X005Y003 gives "005" and Atoi
                        // turns it into 5.
                        I = (ushort) ( Functions.Atoi( Functions.Mid( DP, 2, 3 ) ) ) ; 
                        __context__.SourceCodeLine = 164;
                        // Mid(DP, 6, 3) takes characters 6 to 8, so the same entry gives "003" and
                        // O becomes 3.
                        O = (ushort) ( Functions.Atoi( Functions.Mid( DP, 6, 3 ) ) ) ; 
                        __context__.SourceCodeLine = 165;
                        // The parsed input number is driven onto the route output only for a token
                        // that names this module's output, the number in OUT$.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( O == Functions.Atoi( OUT__DOLLAR__ ) ))  ) ) 
                            {
                            // Atoi skips the leading letter of OUT$, so with OUTPUT "3" only
                            // entries whose second field is 3 update OUTRT. If several entries
                            // match, the last one in the list wins.
                            OUTRT  .Value = I ; 
                            }
                        }
                    
                    } 
                while (false == ( Functions.TestForTrue  ( ( Functions.BoolToInt( RC == 0 ))  ) )); 
                __context__.SourceCodeLine = 170;
                // Both work strings are emptied so the next route reply starts from a fresh copy.
                Functions.ClearBuffer ( PR ) ; 
                __context__.SourceCodeLine = 171;
                Functions.ClearBuffer ( DP ) ; 
                } 
            
            }
        
        else 
            {
            __context__.SourceCodeLine = 174;
            // Replies carry an extra "s" after the address compared with the sent command
            // (*255sOC, not *255OC). Find(OUT$, INRX$) is a plain substring test, so the token
            // such as O003 may appear anywhere in the reply.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue ( Functions.Find( "*255sOC" , INRX__DOLLAR__ ) )  && Functions.TestForTrue ( Functions.Find( OUT__DOLLAR__ , INRX__DOLLAR__ ) ) )) ) ) 
                {
                __context__.SourceCodeLine = 176;
                // PR is only searched here and never cut, so the copy serves to keep the same work
                // string across branches.
                PR  .UpdateValue ( INRX__DOLLAR__  ) ; 
                __context__.SourceCodeLine = 177;
                // Codes are tested one at a time with substring finds. A reply that holds neither
                // power code nor any of the three input payloads leaves every CEC feedback
                // unchanged.
                if ( Functions.TestForTrue  ( ( Functions.Find( "M01!" , PR ))  ) ) 
                    {
                    __context__.SourceCodeLine = 179;
                    CECPOWERONFB  .Value = 1 ; 
                    __context__.SourceCodeLine = 180;
                    CECPOWEROFFFB  .Value = 0 ; 
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 182;
                    // Power off also drops all three input flags. Power on leaves them as they
                    // were, so input feedback comes back only with a later input reply.
                    if ( Functions.TestForTrue  ( ( Functions.Find( "M00!" , PR ))  ) ) 
                        {
                        __context__.SourceCodeLine = 184;
                        CECPOWERONFB  .Value = 0 ; 
                        __context__.SourceCodeLine = 185;
                        CECPOWEROFFFB  .Value = 1 ; 
                        __context__.SourceCodeLine = 186;
                        CECINPUT1FB  .Value = 0 ; 
                        __context__.SourceCodeLine = 187;
                        CECINPUT2FB  .Value = 0 ; 
                        __context__.SourceCodeLine = 188;
                        CECINPUT3FB  .Value = 0 ; 
                        }
                    
                    else 
                        {
                        __context__.SourceCodeLine = 190;
                        // The input-payload branches keep the three input flags one-hot: the
                        // matched flag goes high, the other two go low, and the power flags are
                        // left alone.
                        if ( Functions.TestForTrue  ( ( Functions.Find( "S\"4F821000\"!" , PR ))  ) ) 
                            {
                            __context__.SourceCodeLine = 192;
                            CECINPUT1FB  .Value = 1 ; 
                            __context__.SourceCodeLine = 193;
                            CECINPUT2FB  .Value = 0 ; 
                            __context__.SourceCodeLine = 194;
                            CECINPUT3FB  .Value = 0 ; 
                            }
                        
                        else 
                            {
                            __context__.SourceCodeLine = 196;
                            if ( Functions.TestForTrue  ( ( Functions.Find( "S\"4F822000\"!" , PR ))  ) ) 
                                {
                                __context__.SourceCodeLine = 198;
                                CECINPUT1FB  .Value = 0 ; 
                                __context__.SourceCodeLine = 199;
                                CECINPUT2FB  .Value = 1 ; 
                                __context__.SourceCodeLine = 200;
                                CECINPUT3FB  .Value = 0 ; 
                                }
                            
                            else 
                                {
                                __context__.SourceCodeLine = 202;
                                if ( Functions.TestForTrue  ( ( Functions.Find( "S\"4F823000\"!" , PR ))  ) ) 
                                    {
                                    __context__.SourceCodeLine = 204;
                                    CECINPUT1FB  .Value = 0 ; 
                                    __context__.SourceCodeLine = 205;
                                    CECINPUT2FB  .Value = 0 ; 
                                    __context__.SourceCodeLine = 206;
                                    CECINPUT3FB  .Value = 1 ; 
                                    }
                                
                                }
                            
                            }
                        
                        }
                    
                    }
                
                __context__.SourceCodeLine = 208;
                // PR is emptied after use. DP is cleared too, although this branch never writes
                // it.
                Functions.ClearBuffer ( PR ) ; 
                __context__.SourceCodeLine = 209;
                Functions.ClearBuffer ( DP ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 211;
                // Scaler replies pass the same output-token filter as CEC replies before any code
                // is read.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue ( Functions.Find( "*255sOS" , INRX__DOLLAR__ ) )  && Functions.TestForTrue ( Functions.Find( OUT__DOLLAR__ , INRX__DOLLAR__ ) ) )) ) ) 
                    {
                    __context__.SourceCodeLine = 213;
                    PR  .UpdateValue ( INRX__DOLLAR__  ) ; 
                    __context__.SourceCodeLine = 214;
                    // Codes H01 to H16 are checked in order, each with its "!" attached. A reply
                    // with any other code leaves CURRENTSCALERCONFIG at its previous text.
                    if ( Functions.TestForTrue  ( ( Functions.Find( "H01!" , PR ))  ) ) 
                        {
                        __context__.SourceCodeLine = 216;
                        // H01 maps to "Auto". Each other code maps to a fixed resolution-and-rate
                        // name, for example H07 to "1920x1080p50" and H16 to "1920x1200p60".
                        CURRENTSCALERCONFIG  .UpdateValue ( "Auto"  ) ; 
                        }
                    
                    else 
                        {
                        __context__.SourceCodeLine = 218;
                        if ( Functions.TestForTrue  ( ( Functions.Find( "H02!" , PR ))  ) ) 
                            {
                            __context__.SourceCodeLine = 220;
                            CURRENTSCALERCONFIG  .UpdateValue ( "720x480p60"  ) ; 
                            }
                        
                        else 
                            {
                            __context__.SourceCodeLine = 222;
                            if ( Functions.TestForTrue  ( ( Functions.Find( "H03!" , PR ))  ) ) 
                                {
                                __context__.SourceCodeLine = 224;
                                CURRENTSCALERCONFIG  .UpdateValue ( "720x576p50"  ) ; 
                                }
                            
                            else 
                                {
                                __context__.SourceCodeLine = 226;
                                if ( Functions.TestForTrue  ( ( Functions.Find( "H04!" , PR ))  ) ) 
                                    {
                                    __context__.SourceCodeLine = 228;
                                    CURRENTSCALERCONFIG  .UpdateValue ( "1280x720p50"  ) ; 
                                    }
                                
                                else 
                                    {
                                    __context__.SourceCodeLine = 230;
                                    if ( Functions.TestForTrue  ( ( Functions.Find( "H05!" , PR ))  ) ) 
                                        {
                                        __context__.SourceCodeLine = 232;
                                        CURRENTSCALERCONFIG  .UpdateValue ( "1280x720p59"  ) ; 
                                        }
                                    
                                    else 
                                        {
                                        __context__.SourceCodeLine = 234;
                                        if ( Functions.TestForTrue  ( ( Functions.Find( "H06!" , PR ))  ) ) 
                                            {
                                            __context__.SourceCodeLine = 236;
                                            CURRENTSCALERCONFIG  .UpdateValue ( "1280x720p60"  ) ; 
                                            }
                                        
                                        else 
                                            {
                                            __context__.SourceCodeLine = 238;
                                            if ( Functions.TestForTrue  ( ( Functions.Find( "H07!" , PR ))  ) ) 
                                                {
                                                __context__.SourceCodeLine = 240;
                                                CURRENTSCALERCONFIG  .UpdateValue ( "1920x1080p50"  ) ; 
                                                }
                                            
                                            else 
                                                {
                                                __context__.SourceCodeLine = 242;
                                                if ( Functions.TestForTrue  ( ( Functions.Find( "H08!" , PR ))  ) ) 
                                                    {
                                                    __context__.SourceCodeLine = 244;
                                                    CURRENTSCALERCONFIG  .UpdateValue ( "1920x1080p59"  ) ; 
                                                    }
                                                
                                                else 
                                                    {
                                                    __context__.SourceCodeLine = 246;
                                                    if ( Functions.TestForTrue  ( ( Functions.Find( "H09!" , PR ))  ) ) 
                                                        {
                                                        __context__.SourceCodeLine = 248;
                                                        CURRENTSCALERCONFIG  .UpdateValue ( "1920x1080p60"  ) ; 
                                                        }
                                                    
                                                    else 
                                                        {
                                                        __context__.SourceCodeLine = 250;
                                                        if ( Functions.TestForTrue  ( ( Functions.Find( "H10!" , PR ))  ) ) 
                                                            {
                                                            __context__.SourceCodeLine = 252;
                                                            CURRENTSCALERCONFIG  .UpdateValue ( "3840x2160p30"  ) ; 
                                                            }
                                                        
                                                        else 
                                                            {
                                                            __context__.SourceCodeLine = 254;
                                                            if ( Functions.TestForTrue  ( ( Functions.Find( "H11!" , PR ))  ) ) 
                                                                {
                                                                __context__.SourceCodeLine = 256;
                                                                CURRENTSCALERCONFIG  .UpdateValue ( "3840x2160p50"  ) ; 
                                                                }
                                                            
                                                            else 
                                                                {
                                                                __context__.SourceCodeLine = 258;
                                                                if ( Functions.TestForTrue  ( ( Functions.Find( "H12!" , PR ))  ) ) 
                                                                    {
                                                                    __context__.SourceCodeLine = 260;
                                                                    CURRENTSCALERCONFIG  .UpdateValue ( "3840x2160p59"  ) ; 
                                                                    }
                                                                
                                                                else 
                                                                    {
                                                                    __context__.SourceCodeLine = 262;
                                                                    if ( Functions.TestForTrue  ( ( Functions.Find( "H13!" , PR ))  ) ) 
                                                                        {
                                                                        __context__.SourceCodeLine = 264;
                                                                        CURRENTSCALERCONFIG  .UpdateValue ( "3840x2160p60"  ) ; 
                                                                        }
                                                                    
                                                                    else 
                                                                        {
                                                                        __context__.SourceCodeLine = 266;
                                                                        if ( Functions.TestForTrue  ( ( Functions.Find( "H14!" , PR ))  ) ) 
                                                                            {
                                                                            __context__.SourceCodeLine = 268;
                                                                            CURRENTSCALERCONFIG  .UpdateValue ( "1024x768p60"  ) ; 
                                                                            }
                                                                        
                                                                        else 
                                                                            {
                                                                            __context__.SourceCodeLine = 270;
                                                                            if ( Functions.TestForTrue  ( ( Functions.Find( "H15!" , PR ))  ) ) 
                                                                                {
                                                                                __context__.SourceCodeLine = 272;
                                                                                CURRENTSCALERCONFIG  .UpdateValue ( "1280x1024p60"  ) ; 
                                                                                }
                                                                            
                                                                            else 
                                                                                {
                                                                                __context__.SourceCodeLine = 274;
                                                                                if ( Functions.TestForTrue  ( ( Functions.Find( "H16!" , PR ))  ) ) 
                                                                                    {
                                                                                    __context__.SourceCodeLine = 276;
                                                                                    CURRENTSCALERCONFIG  .UpdateValue ( "1920x1200p60"  ) ; 
                                                                                    }
                                                                                
                                                                                }
                                                                            
                                                                            }
                                                                        
                                                                        }
                                                                    
                                                                    }
                                                                
                                                                }
                                                            
                                                            }
                                                        
                                                        }
                                                    
                                                    }
                                                
                                                }
                                            
                                            }
                                        
                                        }
                                    
                                    }
                                
                                }
                            
                            }
                        
                        }
                    
                    __context__.SourceCodeLine = 278;
                    Functions.ClearBuffer ( PR ) ; 
                    __context__.SourceCodeLine = 279;
                    Functions.ClearBuffer ( DP ) ; 
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 280;
                    // Image-mute replies are filtered by the same output-token test. "M02!" is
                    // mute on and "M00!" mute off.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue ( Functions.Find( "*255sOV" , INRX__DOLLAR__ ) )  && Functions.TestForTrue ( Functions.Find( OUT__DOLLAR__ , INRX__DOLLAR__ ) ) )) ) ) 
                        {
                        __context__.SourceCodeLine = 281;
                        PR  .UpdateValue ( INRX__DOLLAR__  ) ; 
                        // The two mute outputs are always set as a complementary pair. A reply
                        // with neither code changes neither output.
                        if ( Functions.TestForTrue  ( ( Functions.Find( "M02!" , PR ))  ) ) 
                            {
                            IMAGEMUTEONFB  .Value = 1 ; 
                            IMAGEMUTEOFFFB  .Value = 0 ; 
                            }
                        
                        else 
                            {
                            if ( Functions.TestForTrue  ( ( Functions.Find( "M00!" , PR ))  ) ) 
                                {
                                IMAGEMUTEONFB  .Value = 0 ; 
                                IMAGEMUTEOFFFB  .Value = 1 ; 
                                }
                            
                            }
                        
                        __context__.SourceCodeLine = 282;
                        Functions.ClearBuffer ( PR ) ; 
                        Functions.ClearBuffer ( DP ) ; 
                        }
                    
                    else 
                        { 
                        // Any reply that matches none of the four patterns is dropped without
                        // changing feedback. This includes CEC, scaler or mute replies whose output
                        // token is not found.
                        __context__.SourceCodeLine = 283;
                        // Only this fallthrough clears INRX$ itself. The matched branches clear
                        // their work copies instead.
                        Functions.ClearBuffer ( INRX__DOLLAR__ ) ; 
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
/// Runs once at start-up. It builds OUT$ from the OUTPUT parameter, and every handler that sends or
/// filters by output depends on that value.
/// </summary>
public override object FunctionMain (  object __obj__ ) 
    { 
        try
        {
            SplusExecutionContext __context__ = SplusFunctionMainStartCode();
            
            __context__.SourceCodeLine = 291;
            // Blocks until the module's initialization has finished, so OUTPUT holds its
            // configured text before it is read.
            WaitForInitializationComplete ( ) ; 
            __context__.SourceCodeLine = 292;
            // L2 counts the characters of OUTPUT, not its numeric value.
            L2 = (ushort) ( Functions.Length( OUTPUT ) ) ; 
            __context__.SourceCodeLine = 293;
            // "3" becomes O003, "12" becomes O012, and three or more characters, for example
            // "123", become O123 unchanged. Any other length, including zero, also takes the last
            // branch.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (L2 == 1))  ) ) 
                { 
                __context__.SourceCodeLine = 295;
                OUT__DOLLAR__ .UpdateValue ( "O00" + OUTPUT  ) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 297;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (L2 == 2))  ) ) 
                    { 
                    __context__.SourceCodeLine = 299;
                    OUT__DOLLAR__ .UpdateValue ( "O0" + OUTPUT  ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 303;
                    OUT__DOLLAR__ .UpdateValue ( "O" + OUTPUT  ) ; 
                    }
                
                }
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
        return __obj__;
    }
    
    /// <summary>
    /// Creates the work strings and every signal object, registers each object under its index
    /// constant in the matching base-class list, then attaches the handlers. A handler can only be
    /// attached after the object it listens to exists, so the attach calls come last.
    /// </summary>
    public override void LogosSplusInitialize()
    {
        // The NVRAM structure is created first and assigned to the base property at the end of
        // this method.
        _SplusNVRAM = new SplusNVRAM( this );
        
        // PR has the same 1000-character capacity as INRX$, so a full reply fits in the copy. IN$
        // and OUT$ hold 10 characters each, and DP holds 24.
        PR  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 1000, this );
        IN__DOLLAR__  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 10, this );
        OUT__DOLLAR__  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 10, this );
        DP  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 24, this );
        // Each digital input is registered under its own index constant. A duplicate key in the
        // list would make Add fail.
        CECPOWERON = new Crestron.Logos.SplusObjects.DigitalInput( CECPOWERON__DigitalInput__, this );
        m_DigitalInputList.Add( CECPOWERON__DigitalInput__, CECPOWERON );
        
        CECPOWEROFF = new Crestron.Logos.SplusObjects.DigitalInput( CECPOWEROFF__DigitalInput__, this );
        m_DigitalInputList.Add( CECPOWEROFF__DigitalInput__, CECPOWEROFF );
        
        CECINPUT1 = new Crestron.Logos.SplusObjects.DigitalInput( CECINPUT1__DigitalInput__, this );
        m_DigitalInputList.Add( CECINPUT1__DigitalInput__, CECINPUT1 );
        
        CECINPUT2 = new Crestron.Logos.SplusObjects.DigitalInput( CECINPUT2__DigitalInput__, this );
        m_DigitalInputList.Add( CECINPUT2__DigitalInput__, CECINPUT2 );
        
        CECINPUT3 = new Crestron.Logos.SplusObjects.DigitalInput( CECINPUT3__DigitalInput__, this );
        m_DigitalInputList.Add( CECINPUT3__DigitalInput__, CECINPUT3 );
        
        IMAGEMUTEON = new Crestron.Logos.SplusObjects.DigitalInput( IMAGEMUTEON__DigitalInput__, this );
        m_DigitalInputList.Add( IMAGEMUTEON__DigitalInput__, IMAGEMUTEON );
        
        IMAGEMUTEOFF = new Crestron.Logos.SplusObjects.DigitalInput( IMAGEMUTEOFF__DigitalInput__, this );
        m_DigitalInputList.Add( IMAGEMUTEOFF__DigitalInput__, IMAGEMUTEOFF );
        
        SENDSCALERCONFIG = new Crestron.Logos.SplusObjects.DigitalInput( SENDSCALERCONFIG__DigitalInput__, this );
        m_DigitalInputList.Add( SENDSCALERCONFIG__DigitalInput__, SENDSCALERCONFIG );
        
        CECPOWERONFB = new Crestron.Logos.SplusObjects.DigitalOutput( CECPOWERONFB__DigitalOutput__, this );
        m_DigitalOutputList.Add( CECPOWERONFB__DigitalOutput__, CECPOWERONFB );
        
        CECPOWEROFFFB = new Crestron.Logos.SplusObjects.DigitalOutput( CECPOWEROFFFB__DigitalOutput__, this );
        m_DigitalOutputList.Add( CECPOWEROFFFB__DigitalOutput__, CECPOWEROFFFB );
        
        CECINPUT1FB = new Crestron.Logos.SplusObjects.DigitalOutput( CECINPUT1FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( CECINPUT1FB__DigitalOutput__, CECINPUT1FB );
        
        CECINPUT2FB = new Crestron.Logos.SplusObjects.DigitalOutput( CECINPUT2FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( CECINPUT2FB__DigitalOutput__, CECINPUT2FB );
        
        CECINPUT3FB = new Crestron.Logos.SplusObjects.DigitalOutput( CECINPUT3FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( CECINPUT3FB__DigitalOutput__, CECINPUT3FB );
        
        IMAGEMUTEONFB = new Crestron.Logos.SplusObjects.DigitalOutput( IMAGEMUTEONFB__DigitalOutput__, this );
        m_DigitalOutputList.Add( IMAGEMUTEONFB__DigitalOutput__, IMAGEMUTEONFB );
        
        IMAGEMUTEOFFFB = new Crestron.Logos.SplusObjects.DigitalOutput( IMAGEMUTEOFFFB__DigitalOutput__, this );
        m_DigitalOutputList.Add( IMAGEMUTEOFFFB__DigitalOutput__, IMAGEMUTEOFFFB );
        
        // The analog input and output use separate analog lists, each keyed from 0.
        INSRC = new Crestron.Logos.SplusObjects.AnalogInput( INSRC__AnalogSerialInput__, this );
        m_AnalogInputList.Add( INSRC__AnalogSerialInput__, INSRC );
        
        OUTRT = new Crestron.Logos.SplusObjects.AnalogOutput( OUTRT__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( OUTRT__AnalogSerialOutput__, OUTRT );
        
        // INRX$ accepts up to 1000 characters per change, matching the size of the PR copy.
        INRX__DOLLAR__ = new Crestron.Logos.SplusObjects.StringInput( INRX__DOLLAR____AnalogSerialInput__, 1000, this );
        m_StringInputList.Add( INRX__DOLLAR____AnalogSerialInput__, INRX__DOLLAR__ );
        
        // String outputs take no capacity argument, unlike the string input.
        OUTTX__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( OUTTX__DOLLAR____AnalogSerialOutput__, this );
        m_StringOutputList.Add( OUTTX__DOLLAR____AnalogSerialOutput__, OUTTX__DOLLAR__ );
        
        CURRENTSCALERCONFIG = new Crestron.Logos.SplusObjects.StringOutput( CURRENTSCALERCONFIG__AnalogSerialOutput__, this );
        m_StringOutputList.Add( CURRENTSCALERCONFIG__AnalogSerialOutput__, CURRENTSCALERCONFIG );
        
        // Parameters go into the parameter list under 10 and 11.
        OUTPUT = new Crestron.Logos.SplusObjects.StringParameter( OUTPUT__Parameter__, this );
        m_ParameterList.Add( OUTPUT__Parameter__, OUTPUT );
        
        SCALERCONFIG = new Crestron.Logos.SplusObjects.StringParameter( SCALERCONFIG__Parameter__, this );
        m_ParameterList.Add( SCALERCONFIG__Parameter__, SCALERCONFIG );
        
        
        // Digital inputs are attached to OnDigitalPush only, so releases trigger nothing. INSRC
        // fires on every analog change, including a repeat of the same route.
        INSRC.OnAnalogChange.Add( new InputChangeHandlerWrapper( INSRC_OnChange_0, false ) );
        CECPOWERON.OnDigitalPush.Add( new InputChangeHandlerWrapper( CECPOWERON_OnPush_1, false ) );
        CECPOWEROFF.OnDigitalPush.Add( new InputChangeHandlerWrapper( CECPOWEROFF_OnPush_2, false ) );
        CECINPUT1.OnDigitalPush.Add( new InputChangeHandlerWrapper( CECINPUT1_OnPush_3, false ) );
        CECINPUT2.OnDigitalPush.Add( new InputChangeHandlerWrapper( CECINPUT2_OnPush_4, false ) );
        CECINPUT3.OnDigitalPush.Add( new InputChangeHandlerWrapper( CECINPUT3_OnPush_5, false ) );
        IMAGEMUTEON.OnDigitalPush.Add( new InputChangeHandlerWrapper( IMAGEMUTEON_OnPush_6, false ) );
        IMAGEMUTEOFF.OnDigitalPush.Add( new InputChangeHandlerWrapper( IMAGEMUTEOFF_OnPush_7, false ) );
        SENDSCALERCONFIG.OnDigitalPush.Add( new InputChangeHandlerWrapper( SENDSCALERCONFIG_OnPush_8, false ) );
        // The serial handler is the only one registered with true as the second wrapper argument.
        // Every other handler passes false.
        INRX__DOLLAR__.OnSerialChange.Add( new InputChangeHandlerWrapper( INRX__DOLLAR___OnChange_9, true ) );
        // The NVRAM structure declares no fields of its own before it is handed to the base class.
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
        
    }
    /// <summary>
    /// No SIMPL# initialization is needed. All setup happens in LogosSplusInitialize.
    /// </summary>
    public override void LogosSimplSharpInitialize()
    {
        
        
    }
    
    /// <summary>
    /// Passes the instance name, reference ID and string encoding unchanged to the SplusObject
    /// base.
    /// </summary>
    public UserModuleClass_G_M24SINGLEOUTPUTLREV1_1 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) { }
    
    
    /// <summary>
    /// Returns 1 for a null reference and 0 otherwise, giving an int result in place of bool.
    /// </summary>
    public int IsNull ( object obj )
        { return (obj == null) ? 1 : 0; }
    /// <summary>
    /// Empty NVRAM structure bound to its owning module through the base constructor.
    /// </summary>
    [Crestron.Logos.SplusObjects.SplusStructAttribute(-1, true, false)]
    public class SplusNVRAM : SplusStructureBase
    {
    
        public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
        
    }
    
    /// <summary>
    /// Wraps CEvent so that Reset, Set and Wait return 1 for true and 0 for false. Wait passes its
    /// timeout in milliseconds to the base call.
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
    /// Wraps CMutex the same way: WaitForMutex returns 1 or 0, and Close and ReleaseMutex pass
    /// straight through.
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
