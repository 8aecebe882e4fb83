/*
 * Builds serial command strings for a block of four consecutively numbered outputs and turns the
 * replies into feedback signals. A CONFIGURE push runs INIT, which derives the output numbers and
 * tokens from the QUADOUTSTART parameter, fills OUTLIST, QUADSPAN and QUADOFFDATA, and then raises
 * CONFIGURED. Every command handler first checks CONFIGURED, then writes a single string to
 * OUTTX$, built from those derived fields plus QUADRES, QUADLAYER or a window source. The INRX$
 * handler does not check CONFIGURED. It matches reply prefixes in a fixed order and sets on/off
 * feedback pairs, WINDOWSRCIS entries or LAYERIS. Scratch fields such as M, L, PR and DP are
 * instance fields that several handlers write.
 */
using System;
using Crestron.SimplSharp;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;

namespace UserModule_G_M24QUADVIEWLREV1_1
{
    /// <summary>
    /// An SplusObject subclass whose handlers all read fields allocated in LogosSplusInitialize, so
    /// that method has to run before any input event reaches them. The Logos base class owns the
    /// signal lists that the constructors here fill.
    /// </summary>
    public class UserModuleClass_G_M24QUADVIEWLREV1_1 : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        /// <summary>
        /// Digital input indices 0 to 14. LogosSplusInitialize registers each DigitalInput under
        /// the same number, so changing a value here moves that signal's index.
        /// </summary>
        const uint CONFIGURE__DigitalInput__ = 0;
        const uint CECPOWERON__DigitalInput__ = 1;
        const uint CECPOWEROFF__DigitalInput__ = 2;
        const uint QUADCREATEON__DigitalInput__ = 3;
        const uint QUADCREATEOFF__DigitalInput__ = 4;
        const uint W1MUTEON__DigitalInput__ = 5;
        const uint W1MUTEOFF__DigitalInput__ = 6;
        const uint W2MUTEON__DigitalInput__ = 7;
        const uint W2MUTEOFF__DigitalInput__ = 8;
        const uint W3MUTEON__DigitalInput__ = 9;
        const uint W3MUTEOFF__DigitalInput__ = 10;
        const uint W4MUTEON__DigitalInput__ = 11;
        const uint W4MUTEOFF__DigitalInput__ = 12;
        const uint QUADMUTEON__DigitalInput__ = 13;
        const uint QUADMUTEOFF__DigitalInput__ = 14;
        /// <summary>
        /// Analog and serial inputs share one numbering: INRX$ is 0 and LAYER is 1. WINDOWSRC
        /// starts at 2, and LogosSplusInitialize adds the loop counter to it, so its four entries
        /// occupy indices 2 to 5.
        /// </summary>
        const uint INRX__DOLLAR____AnalogSerialInput__ = 0;
        const uint LAYER__AnalogSerialInput__ = 1;
        const uint WINDOWSRC__AnalogSerialInput__ = 2;
        /// <summary>
        /// Digital output indices 0 to 14. Each feedback output carries the same number as the
        /// input of the same name.
        /// </summary>
        const uint CONFIGURED__DigitalOutput__ = 0;
        const uint CECPOWERONFB__DigitalOutput__ = 1;
        const uint CECPOWEROFFFB__DigitalOutput__ = 2;
        const uint QUADCREATEONFB__DigitalOutput__ = 3;
        const uint QUADCREATEOFFFB__DigitalOutput__ = 4;
        const uint W1MUTEONFB__DigitalOutput__ = 5;
        const uint W1MUTEOFFFB__DigitalOutput__ = 6;
        const uint W2MUTEONFB__DigitalOutput__ = 7;
        const uint W2MUTEOFFFB__DigitalOutput__ = 8;
        const uint W3MUTEONFB__DigitalOutput__ = 9;
        const uint W3MUTEOFFFB__DigitalOutput__ = 10;
        const uint W4MUTEONFB__DigitalOutput__ = 11;
        const uint W4MUTEOFFFB__DigitalOutput__ = 12;
        const uint QUADMUTEONFB__DigitalOutput__ = 13;
        const uint QUADMUTEOFFFB__DigitalOutput__ = 14;
        /// <summary>
        /// Output-side numbering mirrors the inputs: OUTTX$ is 0 and LAYERIS is 1. WINDOWSRCIS
        /// starts at 2, so its four entries take indices 2 to 5.
        /// </summary>
        const uint OUTTX__DOLLAR____AnalogSerialOutput__ = 0;
        const uint LAYERIS__AnalogSerialOutput__ = 1;
        const uint WINDOWSRCIS__AnalogSerialOutput__ = 2;
        /// <summary>
        /// Parameter indices for the two string parameters. INIT and the create-quad commands read
        /// them.
        /// </summary>
        const uint QUADOUTSTART__Parameter__ = 10;
        const uint QUADRES__Parameter__ = 11;
        
        Crestron.Logos.SplusObjects.DigitalInput CONFIGURE;
        Crestron.Logos.SplusObjects.DigitalInput CECPOWERON;
        Crestron.Logos.SplusObjects.DigitalInput CECPOWEROFF;
        Crestron.Logos.SplusObjects.DigitalInput QUADCREATEON;
        Crestron.Logos.SplusObjects.DigitalInput QUADCREATEOFF;
        Crestron.Logos.SplusObjects.DigitalInput W1MUTEON;
        Crestron.Logos.SplusObjects.DigitalInput W1MUTEOFF;
        Crestron.Logos.SplusObjects.DigitalInput W2MUTEON;
        Crestron.Logos.SplusObjects.DigitalInput W2MUTEOFF;
        Crestron.Logos.SplusObjects.DigitalInput W3MUTEON;
        Crestron.Logos.SplusObjects.DigitalInput W3MUTEOFF;
        Crestron.Logos.SplusObjects.DigitalInput W4MUTEON;
        Crestron.Logos.SplusObjects.DigitalInput W4MUTEOFF;
        Crestron.Logos.SplusObjects.DigitalInput QUADMUTEON;
        Crestron.Logos.SplusObjects.DigitalInput QUADMUTEOFF;
        Crestron.Logos.SplusObjects.StringInput INRX__DOLLAR__;
        Crestron.Logos.SplusObjects.AnalogInput LAYER;
        /// <summary>
        /// Four analog inputs addressed 1 to 4. Entry n sets the source for the window whose output
        /// token is OUT[n], and WINDOWSRC_OnChange uses the changed index directly as that n.
        /// </summary>
        InOutArray<AnalogInput> WINDOWSRC;
        Crestron.Logos.SplusObjects.DigitalOutput CONFIGURED;
        Crestron.Logos.SplusObjects.DigitalOutput CECPOWERONFB;
        Crestron.Logos.SplusObjects.DigitalOutput CECPOWEROFFFB;
        Crestron.Logos.SplusObjects.DigitalOutput QUADCREATEONFB;
        Crestron.Logos.SplusObjects.DigitalOutput QUADCREATEOFFFB;
        Crestron.Logos.SplusObjects.DigitalOutput W1MUTEONFB;
        Crestron.Logos.SplusObjects.DigitalOutput W1MUTEOFFFB;
        Crestron.Logos.SplusObjects.DigitalOutput W2MUTEONFB;
        Crestron.Logos.SplusObjects.DigitalOutput W2MUTEOFFFB;
        Crestron.Logos.SplusObjects.DigitalOutput W3MUTEONFB;
        Crestron.Logos.SplusObjects.DigitalOutput W3MUTEOFFFB;
        Crestron.Logos.SplusObjects.DigitalOutput W4MUTEONFB;
        Crestron.Logos.SplusObjects.DigitalOutput W4MUTEOFFFB;
        Crestron.Logos.SplusObjects.DigitalOutput QUADMUTEONFB;
        Crestron.Logos.SplusObjects.DigitalOutput QUADMUTEOFFFB;
        Crestron.Logos.SplusObjects.StringOutput OUTTX__DOLLAR__;
        Crestron.Logos.SplusObjects.AnalogOutput LAYERIS;
        /// <summary>
        /// Entry n receives the source number parsed from a route reply whose output number equals
        /// OT[n].
        /// </summary>
        InOutArray<AnalogOutput> WINDOWSRCIS;
        /// <summary>
        /// Text of the first output number. INIT converts it with Atoi for OT[1], and also pastes
        /// it unchanged after "O" to form OUT[1].
        /// </summary>
        StringParameter QUADOUTSTART;
        /// <summary>
        /// Inserted unchanged into every create-quad command. The INRX$ handler also searches for
        /// it to confirm that a create reply matches.
        /// </summary>
        StringParameter QUADRES;
        /// <summary>
        /// Numeric output numbers for windows 1 to 4, stored at indexes 1 to 4. INIT sets OT[n] to
        /// OT[1] + n - 1, and the reply parser compares parsed output numbers against these
        /// entries.
        /// </summary>
        ushort [] OT;
        /// <summary>
        /// Written both by INIT, as its loop counter, and by WINDOWSRC_OnChange, as the index of
        /// the changed window. Neither method keeps the value past its own run.
        /// </summary>
        ushort M = 0;
        /// <summary>
        /// Length of a number's decimal text. INIT and WINDOWSRC_OnChange use it to pick how many
        /// zeros to prepend.
        /// </summary>
        ushort L = 0;
        /// <summary>
        /// Number of windows. It stays 0 until INIT sets it to 4, so before configuration the reply
        /// parser's window loop runs zero times.
        /// </summary>
        ushort TCOUNT = 0;
        ushort H = 0;
        ushort V = 0;
        ushort OUTSTART = 0;
        ushort OUTSTOP = 0;
        /// <summary>
        /// I, O, RC and IO are scratch values for the route-reply parser: the parsed source number,
        /// the parsed output number, the position of a space in the current token, and the window
        /// loop index.
        /// </summary>
        ushort I = 0;
        ushort O = 0;
        ushort RC = 0;
        ushort IO = 0;
        ushort LC = 0;
        ushort VS = 0;
        ushort VE = 0;
        CrestronString QUADONDATA;
        /// <summary>
        /// Built once by INIT, e.g. "*255OQO005M00!\r". It is sent by a QUADCREATEOFF push and by
        /// LAYER values outside 1 to 5.
        /// </summary>
        CrestronString QUADOFFDATA;
        /// <summary>
        /// The last three characters of OUT[1] and OUT[4] joined by a dash, e.g. "005-008". The CEC
        /// and whole-quad mute commands use it to address all four outputs at once.
        /// </summary>
        CrestronString QUADSPAN;
        /// <summary>
        /// OUT[1] through OUT[4] run together, e.g. "O005O006O007O008". INIT appends to it, which
        /// is why CONFIGURE clears it first. The reply parser needs this whole string to appear as
        /// a substring before it updates the quad-wide mute or CEC feedback.
        /// </summary>
        CrestronString OUTLIST;
        /// <summary>
        /// Layer token such as "L03". LAYER_OnChange sets it, or QUADCREATEON sets it to "L01" as a
        /// fallback. Create-quad commands send it and create replies are searched for it.
        /// </summary>
        CrestronString QUADLAYER;
        /// <summary>
        /// Decimal text of OT[M] while INIT pads it; capacity 8.
        /// </summary>
        CrestronString HOLD;
        /// <summary>
        /// Output tokens such as "O006" at indexes 1 to 4, each holding at most 6 characters. They
        /// feed the routing, per-window mute and create-quad commands, and also the reply matching.
        /// </summary>
        CrestronString [] OUT;
        /// <summary>
        /// Working copy of a reply, sized like INRX$ at 1000 characters. The route parser consumes
        /// it with Remove, and every matched branch clears it when done.
        /// </summary>
        CrestronString PR;
        /// <summary>
        /// The token most recently cut out of PR by the route parser; capacity 64.
        /// </summary>
        CrestronString DP;
        /// <summary>
        /// Routing command text built by WINDOWSRC_OnChange: first the source digits, then the
        /// padded command prefix.
        /// </summary>
        CrestronString ROUTEQ;
        /// <summary>
        /// Holds no fields. LogosSplusInitialize hands it to the base class as NVRAM.
        /// </summary>
        SplusNVRAM _SplusNVRAM = null;
        
        /// <summary>
        /// Runs once at start. After initialization completes, it drives CONFIGURED low and sets
        /// every create/mute feedback pair to its off state. The CEC pair, LAYERIS and WINDOWSRCIS
        /// are not written here, so they keep whatever value they start with until a reply sets
        /// them.
        /// </summary>
        public override object FunctionMain (object __obj__)
        {
            try
            {
                SplusExecutionContext __context__ = SplusFunctionMainStartCode();
                __context__.SourceCodeLine = 425;
                WaitForInitializationComplete ( ) ; 
                __context__.SourceCodeLine = 426;
                // With CONFIGURED at 0, the first CONFIGURE push runs INIT, and every command
                // handler ignores its input until then.
                CONFIGURED  .Value = 0 ; 
                __context__.SourceCodeLine = 427;
                QUADCREATEONFB  .Value = 0 ; 
                __context__.SourceCodeLine = 428;
                QUADCREATEOFFFB  .Value = 1 ; 
                __context__.SourceCodeLine = 429;
                QUADMUTEONFB  .Value = 0 ; 
                __context__.SourceCodeLine = 430;
                QUADMUTEOFFFB  .Value = 1 ; 
                __context__.SourceCodeLine = 431;
                W1MUTEONFB  .Value = 0 ; 
                __context__.SourceCodeLine = 432;
                W1MUTEOFFFB  .Value = 1 ; 
                __context__.SourceCodeLine = 433;
                W2MUTEONFB  .Value = 0 ; 
                __context__.SourceCodeLine = 434;
                W2MUTEOFFFB  .Value = 1 ; 
                __context__.SourceCodeLine = 435;
                W3MUTEONFB  .Value = 0 ; 
                __context__.SourceCodeLine = 436;
                W3MUTEOFFFB  .Value = 1 ; 
                __context__.SourceCodeLine = 437;
                W4MUTEONFB  .Value = 0 ; 
                __context__.SourceCodeLine = 438;
                W4MUTEOFFFB  .Value = 1 ; 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
            return __obj__;
            }
            
        
        /// <summary>
        /// Runs INIT only while CONFIGURED is 0. Only FunctionMain writes 0 and only INIT writes 1,
        /// so after a successful configuration further pushes do nothing.
        /// </summary>
        object CONFIGURE_OnPush_0 ( Object __EventInfo__ )
        
            { SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 115;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (CONFIGURED  .Value == 0))  ) ) 
                    
                    { 
                    __context__.SourceCodeLine = 117;
                    // INIT seeds OUTLIST with OUT[1] and then appends OUT[2] to OUT[4]. Clearing
                    // first keeps the string at exactly the four tokens, even if the buffer
                    // already held text.
                    Functions.ClearBuffer ( OUTLIST ) ; 
                    __context__.SourceCodeLine = 118;
                    INIT (  __context__  ) ; 
                    } 
                    
                
                    }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
            }
            
        /// <summary>
        /// Sends the CEC command with M01 for the whole span, e.g. "*255OCO005-008M01!\r". The
        /// INRX$ handler confirms it through a "*255sOCO" reply that contains OUTLIST and "M01!".
        /// </summary>
        object CECPOWERON_OnPush_1 ( Object __EventInfo__ )
        
            { SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 123;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (CONFIGURED  .Value == 1))  ) ) 
                    
                    { 
                    __context__.SourceCodeLine = 125;
                    OUTTX__DOLLAR__  .UpdateValue ( "*255OCO" + QUADSPAN + "M01!\r"  ) ; 
                    } 
                    
                
                    }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
            }
            
        /// <summary>
        /// Same CEC command as the power-on handler, but ending in M00. The matching reply branch
        /// looks for "M00!".
        /// </summary>
        object CECPOWEROFF_OnPush_2 ( Object __EventInfo__ )
        
            { SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 130;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (CONFIGURED  .Value == 1))  ) ) 
                    
                    { 
                    __context__.SourceCodeLine = 132;
                    OUTTX__DOLLAR__  .UpdateValue ( "*255OCO" + QUADSPAN + "M00!\r"  ) ; 
                    } 
                    
                
                    }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
            }
            
        /// <summary>
        /// Sends the create-quad command on OUT[1], combining QUADRES with a layer token.
        /// </summary>
        object QUADCREATEON_OnPush_3 ( Object __EventInfo__ )
        
            { SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 137;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (CONFIGURED  .Value == 1))  ) ) 
                    
                    { 
                    __context__.SourceCodeLine = 139;
                    // For LAYER 1 to 5, the stored QUADLAYER is reused; LAYER_OnChange writes it
                    // only while CONFIGURED is 1. Example: OUT[1] "O005" and QUADLAYER "L02" send
                    // "*255OQO005" + QUADRES + "L02!\r".
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue ( Functions.BoolToInt( LAYER  .UshortValue >= 1 ) ) && Functions.TestForTrue ( Functions.BoolToInt( LAYER  .UshortValue <= 5 ) ) ) ) ) ) 
                        
                        { 
                        __context__.SourceCodeLine = 141;
                        OUTTX__DOLLAR__  .UpdateValue ( "*255OQ" + OUT [ 1 ] + QUADRES + QUADLAYER + "!\r"  ) ; 
                        } 
                        
                    else 
                        {
                        __context__.SourceCodeLine = 145;
                        // Any other LAYER value, including 0, falls back to layer 1. QUADLAYER is
                        // updated to match so that the create-reply check in the INRX$ handler
                        // searches for "L01".
                        OUTTX__DOLLAR__  .UpdateValue ( "*255OQ" + OUT [ 1 ] + QUADRES + "L01!\r"  ) ; 
                        __context__.SourceCodeLine = 146;
                        QUADLAYER  .UpdateValue ( "L01"  ) ; 
                        } 
                        
                    } 
                    
                
                    }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
            }
            
        /// <summary>
        /// The press sends the prebuilt QUADOFFDATA, e.g. "*255OQO005M00!\r". The release handler
        /// below sends a second string.
        /// </summary>
        object QUADCREATEOFF_OnPush_4 ( Object __EventInfo__ )
        
            { SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 152;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (CONFIGURED  .Value == 1))  ) ) 
                    
                    { 
                    __context__.SourceCodeLine = 154;
                    OUTTX__DOLLAR__  .UpdateValue ( QUADOFFDATA  ) ; 
                    } 
                    
                
                    }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
            }
            
        /// <summary>
        /// Delay counts hundredths of a second, so 500 waits 5 seconds after release before the
        /// fixed string is sent. A quick press and release therefore spaces the two commands about
        /// 5 seconds apart.
        /// </summary>
        object QUADCREATEOFF_OnRelease_5 ( Object __EventInfo__ )
        
            { SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 159;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (CONFIGURED  .Value == 1))  ) ) 
                    
                    { 
                    __context__.SourceCodeLine = 161;
                    Functions.Delay ( 500 ) ; 
                    __context__.SourceCodeLine = 162;
                    OUTTX__DOLLAR__  .UpdateValue ( "s hdmi 0 stream1!\r"  ) ; 
                    } 
                    
                
                    }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
            }
            
        /// <summary>
        /// Sends the whole-span mute with M02, e.g. "*255OVO005-008M02!\r". The "*255sOVO" reply
        /// branch sets QUADMUTEONFB when OUTLIST and "M02" are found.
        /// </summary>
        object QUADMUTEON_OnPush_6 ( Object __EventInfo__ )
        
            { SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 167;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (CONFIGURED  .Value == 1))  ) ) 
                    
                    { 
                    __context__.SourceCodeLine = 169;
                    OUTTX__DOLLAR__  .UpdateValue ( "*255OVO" + QUADSPAN + "M02!\r"  ) ; 
                    } 
                    
                
                    }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
            }
            
        /// <summary>
        /// Same whole-span command as QUADMUTEON, but ending in M00. The reply branch turns that
        /// into QUADMUTEOFFFB.
        /// </summary>
        object QUADMUTEOFF_OnPush_7 ( Object __EventInfo__ )
        
            { SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 174;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (CONFIGURED  .Value == 1))  ) ) 
                    
                    { 
                    __context__.SourceCodeLine = 176;
                    OUTTX__DOLLAR__  .UpdateValue ( "*255OVO" + QUADSPAN + "M00!\r"  ) ; 
                    } 
                    
                
                    }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
            }
            
        /// <summary>
        /// Per-window mute on OUT[1], e.g. "*255OVO005M02!\r". The W2 to W4 handlers differ only in
        /// the OUT index they use.
        /// </summary>
        object W1MUTEON_OnPush_8 ( Object __EventInfo__ )
        
            { SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 181;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (CONFIGURED  .Value == 1))  ) ) 
                    
                    { 
                    __context__.SourceCodeLine = 183;
                    OUTTX__DOLLAR__  .UpdateValue ( "*255OV" + OUT [ 1 ] + "M02!\r"  ) ; 
                    } 
                    
                
                    }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
            }
            
        /// <summary>
        /// Window 1 un-mute: same form as W1MUTEON, but ending in M00.
        /// </summary>
        object W1MUTEOFF_OnPush_9 ( Object __EventInfo__ )
        
            { SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 188;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (CONFIGURED  .Value == 1))  ) ) 
                    
                    { 
                    __context__.SourceCodeLine = 190;
                    OUTTX__DOLLAR__  .UpdateValue ( "*255OV" + OUT [ 1 ] + "M00!\r"  ) ; 
                    } 
                    
                
                    }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
            }
            
        /// <summary>
        /// Window 2 mute, using OUT[2], e.g. "*255OVO006M02!\r".
        /// </summary>
        object W2MUTEON_OnPush_10 ( Object __EventInfo__ )
        
            { SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 195;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (CONFIGURED  .Value == 1))  ) ) 
                    
                    { 
                    __context__.SourceCodeLine = 197;
                    OUTTX__DOLLAR__  .UpdateValue ( "*255OV" + OUT [ 2 ] + "M02!\r"  ) ; 
                    } 
                    
                
                    }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
            }
            
        /// <summary>
        /// Window 2 un-mute, OUT[2] with M00.
        /// </summary>
        object W2MUTEOFF_OnPush_11 ( Object __EventInfo__ )
        
            { SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 202;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (CONFIGURED  .Value == 1))  ) ) 
                    
                    { 
                    __context__.SourceCodeLine = 204;
                    OUTTX__DOLLAR__  .UpdateValue ( "*255OV" + OUT [ 2 ] + "M00!\r"  ) ; 
                    } 
                    
                
                    }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
            }
            
        /// <summary>
        /// Window 3 mute, using OUT[3].
        /// </summary>
        object W3MUTEON_OnPush_12 ( Object __EventInfo__ )
        
            { SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 209;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (CONFIGURED  .Value == 1))  ) ) 
                    
                    { 
                    __context__.SourceCodeLine = 211;
                    OUTTX__DOLLAR__  .UpdateValue ( "*255OV" + OUT [ 3 ] + "M02!\r"  ) ; 
                    } 
                    
                
                    }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
            }
            
        /// <summary>
        /// Window 3 un-mute, OUT[3] with M00.
        /// </summary>
        object W3MUTEOFF_OnPush_13 ( Object __EventInfo__ )
        
            { SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 216;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (CONFIGURED  .Value == 1))  ) ) 
                    
                    { 
                    __context__.SourceCodeLine = 218;
                    OUTTX__DOLLAR__  .UpdateValue ( "*255OV" + OUT [ 3 ] + "M00!\r"  ) ; 
                    } 
                    
                
                    }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
            }
            
        /// <summary>
        /// Window 4 mute, using OUT[4].
        /// </summary>
        object W4MUTEON_OnPush_14 ( Object __EventInfo__ )
        
            { SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 223;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (CONFIGURED  .Value == 1))  ) ) 
                    
                    { 
                    __context__.SourceCodeLine = 225;
                    OUTTX__DOLLAR__  .UpdateValue ( "*255OV" + OUT [ 4 ] + "M02!\r"  ) ; 
                    } 
                    
                
                    }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
            }
            
        /// <summary>
        /// Window 4 un-mute, OUT[4] with M00.
        /// </summary>
        object W4MUTEOFF_OnPush_15 ( Object __EventInfo__ )
        
            { SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 230;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (CONFIGURED  .Value == 1))  ) ) 
                    
                    { 
                    __context__.SourceCodeLine = 232;
                    OUTTX__DOLLAR__  .UpdateValue ( "*255OV" + OUT [ 4 ] + "M00!\r"  ) ; 
                    } 
                    
                
                    }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
            }
            
        /// <summary>
        /// Reacts to layer changes while configured. In-range values rebuild QUADLAYER and resend
        /// the create command, while out-of-range values send the teardown string.
        /// </summary>
        object LAYER_OnChange_16 ( Object __EventInfo__ )
        
            { SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 237;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (CONFIGURED  .Value == 1))  ) ) 
                    
                    { 
                    __context__.SourceCodeLine = 239;
                    // A value of 0, or 6 and above, sends QUADOFFDATA and leaves QUADLAYER as it
                    // was.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue ( Functions.BoolToInt( LAYER  .UshortValue == 0 ) ) || Functions.TestForTrue ( Functions.BoolToInt( LAYER  .UshortValue >= 6 ) ) ) ) ) ) 
                        
                        { 
                        __context__.SourceCodeLine = 241;
                        OUTTX__DOLLAR__  .UpdateValue ( QUADOFFDATA  ) ; 
                        } 
                        
                    else 
                        {
                        __context__.SourceCodeLine = 243;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue ( Functions.BoolToInt( LAYER  .UshortValue >= 1 ) ) && Functions.TestForTrue ( Functions.BoolToInt( LAYER  .UshortValue <= 5 ) ) ) ) ) ) 
                            
                            { 
                            __context__.SourceCodeLine = 245;
                            // ItoA of 1 to 5 yields one digit, so QUADLAYER becomes "L01" to
                            // "L05". Example: LAYER 3 stores "L03" and sends "*255OQ" + OUT[1] +
                            // QUADRES + "L03!\r".
                            QUADLAYER  .UpdateValue ( "L0" + Functions.ItoA ( LAYER  .UshortValue )  ) ; 
                            __context__.SourceCodeLine = 246;
                            OUTTX__DOLLAR__  .UpdateValue ( "*255OQ" + OUT [ 1 ] + QUADRES + QUADLAYER + "!\r"  ) ; 
                            } 
                            
                        } 
                        
                    } 
                    
                
                    }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
            }
            
        /// <summary>
        /// Routes a source to one window. It takes the changed array index, zero-pads the source
        /// number to three digits behind "*255CI", and appends that window's output token.
        /// </summary>
        object WINDOWSRC_OnChange_17 ( Object __EventInfo__ )
        
            { SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 252;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (CONFIGURED  .Value == 1))  ) ) 
                    
                    { 
                    __context__.SourceCodeLine = 254;
                    // The index is 1-based and matches the WINDOWSRC entry that changed, so it
                    // selects OUT[M] directly.
                    M = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                    __context__.SourceCodeLine = 255;
                    ROUTEQ  .UpdateValue ( Functions.ItoA ( WINDOWSRC[ M ] .UshortValue )  ) ; 
                    __context__.SourceCodeLine = 256;
                    // Pads to three digits. For example, 7 becomes "*255CI007" and 42 becomes
                    // "*255CI042". A value with four or more digits matches no branch, so ROUTEQ
                    // keeps the bare digits without the prefix.
                    L = (ushort) ( Functions.Length( ROUTEQ ) ) ; 
                    __context__.SourceCodeLine = 257;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (L == 1))  ) ) 
                        
                        { 
                        __context__.SourceCodeLine = 259;
                        ROUTEQ  .UpdateValue ( "*255CI00" + ROUTEQ  ) ; 
                        } 
                        
                    else 
                        {
                        __context__.SourceCodeLine = 261;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (L == 2))  ) ) 
                            
                            { 
                            __context__.SourceCodeLine = 263;
                            ROUTEQ  .UpdateValue ( "*255CI0" + ROUTEQ  ) ; 
                            } 
                            
                        else 
                            {
                            __context__.SourceCodeLine = 265;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (L == 3))  ) ) 
                                
                                { 
                                __context__.SourceCodeLine = 267;
                                ROUTEQ  .UpdateValue ( "*255CI" + ROUTEQ  ) ; 
                                } 
                                
                            } 
                            
                        } 
                        
                    __context__.SourceCodeLine = 269;
                    // With M = 2, OUT[2] = "O006" and a source of 7, this sends
                    // "*255CI007O006!\r".
                    OUTTX__DOLLAR__  .UpdateValue ( ROUTEQ + OUT [ M ] + "!\r"  ) ; 
                    } 
                    
                
                    }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
            }
            
        /// <summary>
        /// Parses replies arriving on INRX$ and is the only handler that does not check CONFIGURED.
        /// It tests prefixes in a fixed order, and only the first matching branch runs: route
        /// report, mute, create-quad, then CEC.
        /// </summary>
        object INRX__DOLLAR___OnChange_18 ( Object __EventInfo__ )
        
            { SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 274;
                // Route report: the text after "*999sC " is a list of space-separated tokens. Each
                // token carries a source number and an output number.
                if ( Functions.TestForTrue  ( ( Functions.Find( "*999sC" , INRX__DOLLAR__ ))  ) ) 
                    
                    { 
                    __context__.SourceCodeLine = 276;
                    PR  .UpdateValue ( INRX__DOLLAR__  ) ; 
                    __context__.SourceCodeLine = 277;
                    // Remove cuts PR up to and including "*999sC " and returns that cut part, so
                    // PR keeps only the token list. The value stored in DP here is replaced inside
                    // the loop.
                    DP  .UpdateValue ( Functions.Remove ( "*999sC " , PR )  ) ; 
                    __context__.SourceCodeLine = 278;
                    // The token loop runs only when the remaining text contains "!".
                    if ( Functions.TestForTrue  ( ( Functions.Find( "!" , PR ))  ) ) 
                        
                        { 
                        __context__.SourceCodeLine = 280;
                        do 
                            { 
                            __context__.SourceCodeLine = 282;
                            // Each pass cuts the next token and its trailing space from PR. Once
                            // no space remains, Remove finds nothing, DP holds no space, RC
                            // becomes 0 and the loop ends after this pass.
                            DP  .UpdateValue ( Functions.Remove ( " " , PR )  ) ; 
                            __context__.SourceCodeLine = 283;
                            RC = (ushort) ( Functions.Find( " " , DP ) ) ; 
                            __context__.SourceCodeLine = 284;
                            // Mid uses 1-based positions: characters 2 to 4 give the source and
                            // characters 6 to 8 give the output. For example, a token "x012y006 "
                            // yields I = 12 and O = 6.
                            I = (ushort) ( Functions.Atoi( Functions.Mid( DP , 2 , 3 ) ) ) ; 
                            __context__.SourceCodeLine = 285;
                            O = (ushort) ( Functions.Atoi( Functions.Mid( DP , 6 , 3 ) ) ) ; 
                            __context__.SourceCodeLine = 286;
                            // When a parsed output equals OT[n], WINDOWSRCIS[n] is set to the
                            // source. Before INIT, TCOUNT is 0, so nothing is written.
                            for ( IO = 1; IO <= TCOUNT; IO++ ) 
                                { 
                                __context__.SourceCodeLine = 288;
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (O == OT[ IO ]))  ) ) 
                                    
                                    { 
                                    __context__.SourceCodeLine = 290;
                                    WINDOWSRCIS [ IO]  .Value = I ; 
                                    } 
                                    
                                __context__.SourceCodeLine = 286;
                                } 
                            
                            }
                        
                        while (false == ( Functions.TestForTrue  ( Functions.BoolToInt (RC == 0) )) );
                        __context__.SourceCodeLine = 295;
                        Functions.ClearBuffer ( PR ) ; 
                        __context__.SourceCodeLine = 296;
                        Functions.ClearBuffer ( DP ) ; 
                        } 
                        
                    } 
                    
                else 
                    {
                    __context__.SourceCodeLine = 299;
                    // Mute reply. If the full OUTLIST appears, the quad-wide pair is updated.
                    // Otherwise OUT[1] to OUT[4] are tried in order, and the first token found
                    // selects which window's pair changes.
                    if ( Functions.TestForTrue  ( ( Functions.Find( "*255sOVO" , INRX__DOLLAR__ ))  ) ) 
                        
                        { 
                        __context__.SourceCodeLine = 301;
                        if ( Functions.TestForTrue  ( ( Functions.Find( OUTLIST , INRX__DOLLAR__ ))  ) ) 
                            
                            { 
                            __context__.SourceCodeLine = 303;
                            PR  .UpdateValue ( INRX__DOLLAR__  ) ; 
                            __context__.SourceCodeLine = 304;
                            // M00 raises the off feedback and M02 raises the on feedback. A reply
                            // with neither leaves both outputs unchanged but still clears PR and
                            // DP.
                            if ( Functions.TestForTrue  ( ( Functions.Find( "M00" , PR ))  ) ) 
                                
                                { 
                                __context__.SourceCodeLine = 306;
                                QUADMUTEONFB  .Value = 0 ; 
                                __context__.SourceCodeLine = 307;
                                QUADMUTEOFFFB  .Value = 1 ; 
                                } 
                                
                            else 
                                {
                                __context__.SourceCodeLine = 309;
                                if ( Functions.TestForTrue  ( ( Functions.Find( "M02" , PR ))  ) ) 
                                    
                                    { 
                                    __context__.SourceCodeLine = 311;
                                    QUADMUTEONFB  .Value = 1 ; 
                                    __context__.SourceCodeLine = 312;
                                    QUADMUTEOFFFB  .Value = 0 ; 
                                    } 
                                    
                                } 
                                
                            __context__.SourceCodeLine = 314;
                            Functions.ClearBuffer ( PR ) ; 
                            __context__.SourceCodeLine = 315;
                            Functions.ClearBuffer ( DP ) ; 
                            } 
                            
                        else 
                            {
                            __context__.SourceCodeLine = 317;
                            // Searched only when OUTLIST is absent. Because this check comes
                            // first, a reply containing both OUT[1] and a later token updates
                            // window 1.
                            if ( Functions.TestForTrue  ( ( Functions.Find( OUT [ 1 ] , INRX__DOLLAR__ ))  ) ) 
                                
                                { 
                                __context__.SourceCodeLine = 319;
                                PR  .UpdateValue ( INRX__DOLLAR__  ) ; 
                                __context__.SourceCodeLine = 320;
                                if ( Functions.TestForTrue  ( ( Functions.Find( "M00" , PR ))  ) ) 
                                    
                                    { 
                                    __context__.SourceCodeLine = 322;
                                    W1MUTEONFB  .Value = 0 ; 
                                    __context__.SourceCodeLine = 323;
                                    W1MUTEOFFFB  .Value = 1 ; 
                                    } 
                                    
                                else 
                                    {
                                    __context__.SourceCodeLine = 325;
                                    if ( Functions.TestForTrue  ( ( Functions.Find( "M02" , PR ))  ) ) 
                                        
                                        { 
                                        __context__.SourceCodeLine = 327;
                                        W1MUTEONFB  .Value = 1 ; 
                                        __context__.SourceCodeLine = 328;
                                        W1MUTEOFFFB  .Value = 0 ; 
                                        } 
                                        
                                    } 
                                    
                                __context__.SourceCodeLine = 330;
                                Functions.ClearBuffer ( PR ) ; 
                                __context__.SourceCodeLine = 331;
                                Functions.ClearBuffer ( DP ) ; 
                                } 
                                
                            else 
                                {
                                __context__.SourceCodeLine = 333;
                                // Window 2 is reached only when neither OUTLIST nor OUT[1] appears
                                // in the reply.
                                if ( Functions.TestForTrue  ( ( Functions.Find( OUT [ 2 ] , INRX__DOLLAR__ ))  ) ) 
                                    
                                    { 
                                    __context__.SourceCodeLine = 335;
                                    PR  .UpdateValue ( INRX__DOLLAR__  ) ; 
                                    __context__.SourceCodeLine = 336;
                                    if ( Functions.TestForTrue  ( ( Functions.Find( "M00" , PR ))  ) ) 
                                        
                                        { 
                                        __context__.SourceCodeLine = 338;
                                        W2MUTEONFB  .Value = 0 ; 
                                        __context__.SourceCodeLine = 339;
                                        W2MUTEOFFFB  .Value = 1 ; 
                                        } 
                                        
                                    else 
                                        {
                                        __context__.SourceCodeLine = 341;
                                        if ( Functions.TestForTrue  ( ( Functions.Find( "M02" , PR ))  ) ) 
                                            
                                            { 
                                            __context__.SourceCodeLine = 343;
                                            W2MUTEONFB  .Value = 1 ; 
                                            __context__.SourceCodeLine = 344;
                                            W2MUTEOFFFB  .Value = 0 ; 
                                            } 
                                            
                                        } 
                                        
                                    __context__.SourceCodeLine = 346;
                                    Functions.ClearBuffer ( PR ) ; 
                                    __context__.SourceCodeLine = 347;
                                    Functions.ClearBuffer ( DP ) ; 
                                    } 
                                    
                                else 
                                    {
                                    __context__.SourceCodeLine = 349;
                                    // Window 3 is reached only when OUTLIST, OUT[1] and OUT[2] are
                                    // all absent.
                                    if ( Functions.TestForTrue  ( ( Functions.Find( OUT [ 3 ] , INRX__DOLLAR__ ))  ) ) 
                                        
                                        { 
                                        __context__.SourceCodeLine = 351;
                                        PR  .UpdateValue ( INRX__DOLLAR__  ) ; 
                                        __context__.SourceCodeLine = 352;
                                        if ( Functions.TestForTrue  ( ( Functions.Find( "M00" , PR ))  ) ) 
                                            
                                            { 
                                            __context__.SourceCodeLine = 354;
                                            W3MUTEONFB  .Value = 0 ; 
                                            __context__.SourceCodeLine = 355;
                                            W3MUTEOFFFB  .Value = 1 ; 
                                            } 
                                            
                                        else 
                                            {
                                            __context__.SourceCodeLine = 357;
                                            if ( Functions.TestForTrue  ( ( Functions.Find( "M02" , PR ))  ) ) 
                                                
                                                { 
                                                __context__.SourceCodeLine = 359;
                                                W3MUTEONFB  .Value = 1 ; 
                                                __context__.SourceCodeLine = 360;
                                                W3MUTEOFFFB  .Value = 0 ; 
                                                } 
                                                
                                            } 
                                            
                                        __context__.SourceCodeLine = 362;
                                        Functions.ClearBuffer ( PR ) ; 
                                        __context__.SourceCodeLine = 363;
                                        Functions.ClearBuffer ( DP ) ; 
                                        } 
                                        
                                    else 
                                        {
                                        __context__.SourceCodeLine = 365;
                                        // Window 4 is the last per-window check. A mute reply that
                                        // matches no token falls through without changing any
                                        // feedback.
                                        if ( Functions.TestForTrue  ( ( Functions.Find( OUT [ 4 ] , INRX__DOLLAR__ ))  ) ) 
                                            
                                            { 
                                            __context__.SourceCodeLine = 367;
                                            PR  .UpdateValue ( INRX__DOLLAR__  ) ; 
                                            __context__.SourceCodeLine = 368;
                                            if ( Functions.TestForTrue  ( ( Functions.Find( "M00" , PR ))  ) ) 
                                                
                                                { 
                                                __context__.SourceCodeLine = 370;
                                                W4MUTEONFB  .Value = 0 ; 
                                                __context__.SourceCodeLine = 371;
                                                W4MUTEOFFFB  .Value = 1 ; 
                                                } 
                                                
                                            else 
                                                {
                                                __context__.SourceCodeLine = 373;
                                                if ( Functions.TestForTrue  ( ( Functions.Find( "M02" , PR ))  ) ) 
                                                    
                                                    { 
                                                    __context__.SourceCodeLine = 375;
                                                    W4MUTEONFB  .Value = 1 ; 
                                                    __context__.SourceCodeLine = 376;
                                                    W4MUTEOFFFB  .Value = 0 ; 
                                                    } 
                                                    
                                                } 
                                                
                                            __context__.SourceCodeLine = 378;
                                            Functions.ClearBuffer ( PR ) ; 
                                            __context__.SourceCodeLine = 379;
                                            Functions.ClearBuffer ( DP ) ; 
                                            } 
                                            
                                        } 
                                        
                                    } 
                                    
                                } 
                                
                            } 
                            
                        } 
                        
                    else 
                        {
                        __context__.SourceCodeLine = 382;
                        // Create-quad reply for OUT[1]. Only a reply that matches both the prefix
                        // and the first output token is considered.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue ( Functions.Find( "*255sOQ" , INRX__DOLLAR__ ) ) && Functions.TestForTrue ( Functions.Find( OUT [ 1 ] , INRX__DOLLAR__ ) ) ) ) ) ) 
                            
                            { 
                            __context__.SourceCodeLine = 384;
                            PR  .UpdateValue ( INRX__DOLLAR__  ) ; 
                            __context__.SourceCodeLine = 385;
                            // The reply counts as created only when both the stored QUADLAYER and
                            // QUADRES appear. LAYERIS is then read from the two characters at
                            // 1-based positions 16 and 17, so its value depends on the reply
                            // having that fixed layout.
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue ( Functions.Find( QUADLAYER , PR ) ) && Functions.TestForTrue ( Functions.Find( QUADRES , PR ) ) ) ) ) ) 
                                
                                { 
                                __context__.SourceCodeLine = 387;
                                QUADCREATEONFB  .Value = 1 ; 
                                __context__.SourceCodeLine = 388;
                                QUADCREATEOFFFB  .Value = 0 ; 
                                __context__.SourceCodeLine = 389;
                                LAYERIS  .Value = (ushort) ( Functions.Atoi( Functions.Mid( PR , 16 , 2 ) ) ) ; 
                                } 
                                
                            else 
                                {
                                __context__.SourceCodeLine = 391;
                                // Teardown is recognised only when the reply contains both the
                                // current QUADLAYER and "M00!". A reply that matches neither
                                // pattern changes no feedback.
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue ( Functions.Find( QUADLAYER , PR ) ) && Functions.TestForTrue ( Functions.Find( "M00!" , PR ) ) ) ) ) ) 
                                    
                                    { 
                                    __context__.SourceCodeLine = 393;
                                    QUADCREATEONFB  .Value = 0 ; 
                                    __context__.SourceCodeLine = 394;
                                    QUADCREATEOFFFB  .Value = 1 ; 
                                    } 
                                    
                                } 
                                
                            __context__.SourceCodeLine = 396;
                            Functions.ClearBuffer ( PR ) ; 
                            __context__.SourceCodeLine = 397;
                            Functions.ClearBuffer ( DP ) ; 
                            } 
                            
                        else 
                            {
                            __context__.SourceCodeLine = 399;
                            // CEC reply, which needs the full OUTLIST in the reply, like the
                            // quad-wide mute.
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue ( Functions.Find( "*255sOCO" , INRX__DOLLAR__ ) ) && Functions.TestForTrue ( Functions.Find( OUTLIST , INRX__DOLLAR__ ) ) ) ) ) ) 
                                
                                { 
                                __context__.SourceCodeLine = 401;
                                PR  .UpdateValue ( INRX__DOLLAR__  ) ; 
                                __context__.SourceCodeLine = 402;
                                // "M01!" raises CECPOWERONFB and "M00!" raises CECPOWEROFFFB. The
                                // two outputs are always written together, so only one of them is
                                // high.
                                if ( Functions.TestForTrue  ( ( Functions.Find( "M01!" , PR ))  ) ) 
                                    
                                    { 
                                    __context__.SourceCodeLine = 404;
                                    CECPOWERONFB  .Value = 1 ; 
                                    __context__.SourceCodeLine = 405;
                                    CECPOWEROFFFB  .Value = 0 ; 
                                    } 
                                    
                                else 
                                    {
                                    __context__.SourceCodeLine = 407;
                                    if ( Functions.TestForTrue  ( ( Functions.Find( "M00!" , PR ))  ) ) 
                                        
                                        { 
                                        __context__.SourceCodeLine = 409;
                                        CECPOWERONFB  .Value = 0 ; 
                                        __context__.SourceCodeLine = 410;
                                        CECPOWEROFFFB  .Value = 1 ; 
                                        } 
                                        
                                    } 
                                    
                                __context__.SourceCodeLine = 412;
                                Functions.ClearBuffer ( PR ) ; 
                                __context__.SourceCodeLine = 413;
                                Functions.ClearBuffer ( DP ) ; 
                                } 
                                
                            else 
                                {
                                __context__.SourceCodeLine = 417;
                                // Only a reply that matches none of the prefixes clears INRX$.
                                // Matched replies leave INRX$ alone and work on the PR copy.
                                Functions.ClearBuffer ( INRX__DOLLAR__ ) ; 
                                }
                                
                            }
                            
                        }
                        
                    }
                    
                
                    }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
            }
            
        /// <summary>
        /// Derives all output addressing from QUADOUTSTART. Example with "005": OT becomes 5, 6, 7,
        /// 8; OUT becomes "O005" to "O008"; OUTLIST becomes "O005O006O007O008"; QUADSPAN becomes
        /// "005-008"; QUADOFFDATA becomes "*255OQO005M00!\r". CONFIGURED is raised at the end.
        /// </summary>
        private void INIT (  SplusExecutionContext __context__ ) 
            { 
            __context__.SourceCodeLine = 82;
            // Atoi reads the digits of the parameter, so "005" gives 5. This value is the base for
            // OT[2] to OT[4].
            OT [ 1] = (ushort) ( Functions.Atoi( QUADOUTSTART ) ) ; 
            __context__.SourceCodeLine = 83;
            // OUT[1] uses the parameter text exactly as entered, while OUT[2] to OUT[4] are padded
            // to three digits below. With a three-digit parameter such as "005", all four tokens
            // share the same form.
            OUT [ 1]  .UpdateValue ( "O" + QUADOUTSTART  ) ; 
            __context__.SourceCodeLine = 84;
            OUTLIST  .UpdateValue ( OUT [ 1 ]  ) ; 
            __context__.SourceCodeLine = 85;
            // Fixes the window count at 4. The do-while below stops when M reaches this value, and
            // the reply parser loops up to it.
            TCOUNT = 4 ; 
            __context__.SourceCodeLine = 86;
            M = 1 ; 
            __context__.SourceCodeLine = 87;
            // M starts at 1 and is incremented first, so the body runs for M = 2, 3 and 4.
            do 
                { 
                __context__.SourceCodeLine = 89;
                M = (ushort) ( (M + 1) ) ; 
                __context__.SourceCodeLine = 90;
                // Consecutive output numbers: with OT[1] = 5, this gives 6, 7 and 8.
                OT [ M]  = (ushort) ( (OT[ 1 ] + (M - 1)) ) ; 
                __context__.SourceCodeLine = 91;
                HOLD  .UpdateValue ( Functions.ItoA ( OT[ M ] )  ) ; 
                __context__.SourceCodeLine = 92;
                L = (ushort) ( Functions.Length( HOLD ) ) ; 
                __context__.SourceCodeLine = 93;
                // Pads to three digits, so 6 becomes "O006" and 12 becomes "O012". A four-digit
                // number matches no branch and leaves OUT[M] with its previous contents.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (L == 1))  ) ) 
                    
                    { 
                    __context__.SourceCodeLine = 95;
                    OUT [ M]  .UpdateValue ( "O00" + HOLD  ) ; 
                    } 
                    
                else 
                    {
                    __context__.SourceCodeLine = 97;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (L == 2))  ) ) 
                        
                        { 
                        __context__.SourceCodeLine = 99;
                        OUT [ M]  .UpdateValue ( "O0" + HOLD  ) ; 
                        } 
                        
                    else 
                        {
                        __context__.SourceCodeLine = 101;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (L == 3))  ) ) 
                            
                            { 
                            __context__.SourceCodeLine = 103;
                            OUT [ M]  .UpdateValue ( "O" + HOLD  ) ; 
                            } 
                            
                        } 
                        
                    } 
                    
                __context__.SourceCodeLine = 105;
                // Appends each new token. Four six-character tokens would need 24 characters,
                // which fits the 32-character capacity.
                OUTLIST  .UpdateValue ( OUTLIST + OUT [ M]  ) ; 
                }
            
            while (false == ( Functions.TestForTrue  ( Functions.BoolToInt (M == TCOUNT) )) );
            __context__.SourceCodeLine = 108;
            // Right keeps the last three characters, so "O005" and "O008" give "005-008". This
            // assumes both tokens end in three digits.
            QUADSPAN  .UpdateValue ( Functions.Right ( OUT [ 1 ] , 3 )  + "-" + Functions.Right ( OUT [ 4 ] , 3 )  ) ; 
            __context__.SourceCodeLine = 109;
            QUADOFFDATA  .UpdateValue ( "*255OQ" + OUT [ 1 ] + "M00!\r"  ) ; 
            __context__.SourceCodeLine = 110;
            // Raised only after every derived string is built, so no command handler can run with
            // half-built addressing.
            CONFIGURED  .Value = 1 ; 
            
            }
            
        
        /// <summary>
        /// Allocates the arrays and fixed-capacity strings, creates each signal object and
        /// registers it in the base-class list under its index constant, then attaches the event
        /// handlers. Handlers can only fire after this method completes.
        /// </summary>
        public override void LogosSplusInitialize()
        {
            _SplusNVRAM = new SplusNVRAM( this );
            
            // Size 5 so that indexes 1 to 4 can be used as window numbers directly. Index 0 is
            // never written.
            OT  = new ushort[ 5 ];
            QUADONDATA  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 255, this );
            QUADOFFDATA  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 255, this );
            // The capacities bound the derived strings: QUADSPAN needs 7 characters for "005-008",
            // and QUADLAYER needs 3 for "L01".
            QUADSPAN  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 16, this );
            OUTLIST  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 32, this );
            QUADLAYER  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 8, this );
            HOLD  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 8, this );
            	
            // Five 6-character strings, addressed 1 to 4 by window number, matching OT.
            OUT  = new CrestronString[ 5 ];
			for( uint i = 0; i < 5; i++ )
                OUT [i] = new CrestronString( CrestronStringEncoding.eEncodingASCII, 6, this );
                
            // Matches the 1000-character capacity of INRX$, so a whole reply can be copied into
            // PR.
            PR  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 1000, this );
            DP  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 64, this );
            ROUTEQ  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 32, this );
            
            CONFIGURE = new Crestron.Logos.SplusObjects.DigitalInput( CONFIGURE__DigitalInput__, this );
            m_DigitalInputList.Add( CONFIGURE__DigitalInput__, CONFIGURE );
            
            CECPOWERON = new Crestron.Logos.SplusObjects.DigitalInput( CECPOWERON__DigitalInput__, this );
            m_DigitalInputList.Add( CECPOWERON__DigitalInput__, CECPOWERON );
            
            CECPOWEROFF = new Crestron.Logos.SplusObjects.DigitalInput( CECPOWEROFF__DigitalInput__, this );
            m_DigitalInputList.Add( CECPOWEROFF__DigitalInput__, CECPOWEROFF );
            
            QUADCREATEON = new Crestron.Logos.SplusObjects.DigitalInput( QUADCREATEON__DigitalInput__, this );
            m_DigitalInputList.Add( QUADCREATEON__DigitalInput__, QUADCREATEON );
            
            QUADCREATEOFF = new Crestron.Logos.SplusObjects.DigitalInput( QUADCREATEOFF__DigitalInput__, this );
            m_DigitalInputList.Add( QUADCREATEOFF__DigitalInput__, QUADCREATEOFF );
            
            W1MUTEON = new Crestron.Logos.SplusObjects.DigitalInput( W1MUTEON__DigitalInput__, this );
            m_DigitalInputList.Add( W1MUTEON__DigitalInput__, W1MUTEON );
            
            W1MUTEOFF = new Crestron.Logos.SplusObjects.DigitalInput( W1MUTEOFF__DigitalInput__, this );
            m_DigitalInputList.Add( W1MUTEOFF__DigitalInput__, W1MUTEOFF );
            
            W2MUTEON = new Crestron.Logos.SplusObjects.DigitalInput( W2MUTEON__DigitalInput__, this );
            m_DigitalInputList.Add( W2MUTEON__DigitalInput__, W2MUTEON );
            
            W2MUTEOFF = new Crestron.Logos.SplusObjects.DigitalInput( W2MUTEOFF__DigitalInput__, this );
            m_DigitalInputList.Add( W2MUTEOFF__DigitalInput__, W2MUTEOFF );
            
            W3MUTEON = new Crestron.Logos.SplusObjects.DigitalInput( W3MUTEON__DigitalInput__, this );
            m_DigitalInputList.Add( W3MUTEON__DigitalInput__, W3MUTEON );
            
            W3MUTEOFF = new Crestron.Logos.SplusObjects.DigitalInput( W3MUTEOFF__DigitalInput__, this );
            m_DigitalInputList.Add( W3MUTEOFF__DigitalInput__, W3MUTEOFF );
            
            W4MUTEON = new Crestron.Logos.SplusObjects.DigitalInput( W4MUTEON__DigitalInput__, this );
            m_DigitalInputList.Add( W4MUTEON__DigitalInput__, W4MUTEON );
            
            W4MUTEOFF = new Crestron.Logos.SplusObjects.DigitalInput( W4MUTEOFF__DigitalInput__, this );
            m_DigitalInputList.Add( W4MUTEOFF__DigitalInput__, W4MUTEOFF );
            
            QUADMUTEON = new Crestron.Logos.SplusObjects.DigitalInput( QUADMUTEON__DigitalInput__, this );
            m_DigitalInputList.Add( QUADMUTEON__DigitalInput__, QUADMUTEON );
            
            QUADMUTEOFF = new Crestron.Logos.SplusObjects.DigitalInput( QUADMUTEOFF__DigitalInput__, this );
            m_DigitalInputList.Add( QUADMUTEOFF__DigitalInput__, QUADMUTEOFF );
            
            CONFIGURED = new Crestron.Logos.SplusObjects.DigitalOutput( CONFIGURED__DigitalOutput__, this );
            m_DigitalOutputList.Add( CONFIGURED__DigitalOutput__, CONFIGURED );
            
            CECPOWERONFB = new Crestron.Logos.SplusObjects.DigitalOutput( CECPOWERONFB__DigitalOutput__, this );
            m_DigitalOutputList.Add( CECPOWERONFB__DigitalOutput__, CECPOWERONFB );
            
            CECPOWEROFFFB = new Crestron.Logos.SplusObjects.DigitalOutput( CECPOWEROFFFB__DigitalOutput__, this );
            m_DigitalOutputList.Add( CECPOWEROFFFB__DigitalOutput__, CECPOWEROFFFB );
            
            QUADCREATEONFB = new Crestron.Logos.SplusObjects.DigitalOutput( QUADCREATEONFB__DigitalOutput__, this );
            m_DigitalOutputList.Add( QUADCREATEONFB__DigitalOutput__, QUADCREATEONFB );
            
            QUADCREATEOFFFB = new Crestron.Logos.SplusObjects.DigitalOutput( QUADCREATEOFFFB__DigitalOutput__, this );
            m_DigitalOutputList.Add( QUADCREATEOFFFB__DigitalOutput__, QUADCREATEOFFFB );
            
            W1MUTEONFB = new Crestron.Logos.SplusObjects.DigitalOutput( W1MUTEONFB__DigitalOutput__, this );
            m_DigitalOutputList.Add( W1MUTEONFB__DigitalOutput__, W1MUTEONFB );
            
            W1MUTEOFFFB = new Crestron.Logos.SplusObjects.DigitalOutput( W1MUTEOFFFB__DigitalOutput__, this );
            m_DigitalOutputList.Add( W1MUTEOFFFB__DigitalOutput__, W1MUTEOFFFB );
            
            W2MUTEONFB = new Crestron.Logos.SplusObjects.DigitalOutput( W2MUTEONFB__DigitalOutput__, this );
            m_DigitalOutputList.Add( W2MUTEONFB__DigitalOutput__, W2MUTEONFB );
            
            W2MUTEOFFFB = new Crestron.Logos.SplusObjects.DigitalOutput( W2MUTEOFFFB__DigitalOutput__, this );
            m_DigitalOutputList.Add( W2MUTEOFFFB__DigitalOutput__, W2MUTEOFFFB );
            
            W3MUTEONFB = new Crestron.Logos.SplusObjects.DigitalOutput( W3MUTEONFB__DigitalOutput__, this );
            m_DigitalOutputList.Add( W3MUTEONFB__DigitalOutput__, W3MUTEONFB );
            
            W3MUTEOFFFB = new Crestron.Logos.SplusObjects.DigitalOutput( W3MUTEOFFFB__DigitalOutput__, this );
            m_DigitalOutputList.Add( W3MUTEOFFFB__DigitalOutput__, W3MUTEOFFFB );
            
            W4MUTEONFB = new Crestron.Logos.SplusObjects.DigitalOutput( W4MUTEONFB__DigitalOutput__, this );
            m_DigitalOutputList.Add( W4MUTEONFB__DigitalOutput__, W4MUTEONFB );
            
            W4MUTEOFFFB = new Crestron.Logos.SplusObjects.DigitalOutput( W4MUTEOFFFB__DigitalOutput__, this );
            m_DigitalOutputList.Add( W4MUTEOFFFB__DigitalOutput__, W4MUTEOFFFB );
            
            QUADMUTEONFB = new Crestron.Logos.SplusObjects.DigitalOutput( QUADMUTEONFB__DigitalOutput__, this );
            m_DigitalOutputList.Add( QUADMUTEONFB__DigitalOutput__, QUADMUTEONFB );
            
            QUADMUTEOFFFB = new Crestron.Logos.SplusObjects.DigitalOutput( QUADMUTEOFFFB__DigitalOutput__, this );
            m_DigitalOutputList.Add( QUADMUTEOFFFB__DigitalOutput__, QUADMUTEOFFFB );
            
            LAYER = new Crestron.Logos.SplusObjects.AnalogInput( LAYER__AnalogSerialInput__, this );
            m_AnalogInputList.Add( LAYER__AnalogSerialInput__, LAYER );
            
            LAYERIS = new Crestron.Logos.SplusObjects.AnalogOutput( LAYERIS__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( LAYERIS__AnalogSerialOutput__, LAYERIS );
            
            INRX__DOLLAR__ = new Crestron.Logos.SplusObjects.StringInput( INRX__DOLLAR____AnalogSerialInput__, 1000, this );
            m_StringInputList.Add( INRX__DOLLAR____AnalogSerialInput__, INRX__DOLLAR__ );
            
            OUTTX__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( OUTTX__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( OUTTX__DOLLAR____AnalogSerialOutput__, OUTTX__DOLLAR__ );
            
            QUADOUTSTART = new Crestron.Logos.SplusObjects.StringParameter( QUADOUTSTART__Parameter__, this );
            m_ParameterList.Add( QUADOUTSTART__Parameter__, QUADOUTSTART );
            
            QUADRES = new Crestron.Logos.SplusObjects.StringParameter( QUADRES__Parameter__, this );
            m_ParameterList.Add( QUADRES__Parameter__, QUADRES );
            
            // The array is addressed 1 to 4, hence the [i+1]. The signal index is base + i, giving
            // 2 to 5.
            WINDOWSRC = new InOutArray<AnalogInput>( 4, this );
            for( uint i = 0; i < 4; i++ )
            {
                WINDOWSRC [i+1] = new Crestron.Logos.SplusObjects.AnalogInput( WINDOWSRC__AnalogSerialInput__ + i, WINDOWSRC__AnalogSerialInput__, this );
                m_AnalogInputList.Add( WINDOWSRC__AnalogSerialInput__ + i, WINDOWSRC[i+1] );
            }
            
            // Feedback counterpart of WINDOWSRC, with the same 1-based addressing and signal
            // indices 2 to 5.
            WINDOWSRCIS = new InOutArray<AnalogOutput>( 4, this );
            for( uint i = 0; i < 4; i++ )
            {
                WINDOWSRCIS[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( WINDOWSRCIS__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( WINDOWSRCIS__AnalogSerialOutput__ + i, WINDOWSRCIS[i+1] );
            }
            
            
            CONFIGURE.OnDigitalPush.Add( new InputChangeHandlerWrapper( CONFIGURE_OnPush_0, false ) );
            CECPOWERON.OnDigitalPush.Add( new InputChangeHandlerWrapper( CECPOWERON_OnPush_1, false ) );
            CECPOWEROFF.OnDigitalPush.Add( new InputChangeHandlerWrapper( CECPOWEROFF_OnPush_2, false ) );
            QUADCREATEON.OnDigitalPush.Add( new InputChangeHandlerWrapper( QUADCREATEON_OnPush_3, false ) );
            QUADCREATEOFF.OnDigitalPush.Add( new InputChangeHandlerWrapper( QUADCREATEOFF_OnPush_4, false ) );
            // QUADCREATEOFF has two handlers: the push sends QUADOFFDATA, and the release sends
            // the delayed second string.
            QUADCREATEOFF.OnDigitalRelease.Add( new InputChangeHandlerWrapper( QUADCREATEOFF_OnRelease_5, false ) );
            QUADMUTEON.OnDigitalPush.Add( new InputChangeHandlerWrapper( QUADMUTEON_OnPush_6, false ) );
            QUADMUTEOFF.OnDigitalPush.Add( new InputChangeHandlerWrapper( QUADMUTEOFF_OnPush_7, false ) );
            W1MUTEON.OnDigitalPush.Add( new InputChangeHandlerWrapper( W1MUTEON_OnPush_8, false ) );
            W1MUTEOFF.OnDigitalPush.Add( new InputChangeHandlerWrapper( W1MUTEOFF_OnPush_9, false ) );
            W2MUTEON.OnDigitalPush.Add( new InputChangeHandlerWrapper( W2MUTEON_OnPush_10, false ) );
            W2MUTEOFF.OnDigitalPush.Add( new InputChangeHandlerWrapper( W2MUTEOFF_OnPush_11, false ) );
            W3MUTEON.OnDigitalPush.Add( new InputChangeHandlerWrapper( W3MUTEON_OnPush_12, false ) );
            W3MUTEOFF.OnDigitalPush.Add( new InputChangeHandlerWrapper( W3MUTEOFF_OnPush_13, false ) );
            W4MUTEON.OnDigitalPush.Add( new InputChangeHandlerWrapper( W4MUTEON_OnPush_14, false ) );
            W4MUTEOFF.OnDigitalPush.Add( new InputChangeHandlerWrapper( W4MUTEOFF_OnPush_15, false ) );
            LAYER.OnAnalogChange.Add( new InputChangeHandlerWrapper( LAYER_OnChange_16, false ) );
            // The reply parser is attached to serial change, so it runs on each new value of
            // INRX$.
            INRX__DOLLAR__.OnSerialChange.Add( new InputChangeHandlerWrapper( INRX__DOLLAR___OnChange_18, true ) );
            // All four WINDOWSRC entries share one handler, which uses the changed index to tell
            // them apart.
            for( uint i = 0; i < 4; i++ )
                WINDOWSRC[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( WINDOWSRC_OnChange_17, false ) );
                
            // Builds the attribute list for the empty NVRAM struct, then hands it to the base
            // class.
            _SplusNVRAM.PopulateCustomAttributeList( true );
            
            NVRAM = _SplusNVRAM;
        }
        
        public override void LogosSimplSharpInitialize()
        {
        }
        
        public UserModuleClass_G_M24QUADVIEWLREV1_1 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
        
        /// <summary>
        /// Returns 1 for null and 0 otherwise, giving an integer result rather than a bool.
        /// </summary>
        public int IsNull( object obj ) { return (obj == null) ? 1 : 0; }
        
        
        /// <summary>
        /// Holds no fields, so nothing in this module is kept in NVRAM.
        /// </summary>
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
            
            public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
            
            
        }
        
        /// <summary>
        /// Wraps CEvent so that Reset, Set and Wait return 1 or 0 instead of a bool.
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
        /// Wraps CMutex so that WaitForMutex returns 1 or 0 instead of a bool.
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
