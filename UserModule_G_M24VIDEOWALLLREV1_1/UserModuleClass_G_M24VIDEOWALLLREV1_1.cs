/*
 * Groups a consecutive run of device outputs into one wall and turns control inputs into serial
 * command strings, while device replies become feedback. FunctionMain first sets each paired
 * feedback to its off side. A CONFIGURE push then runs INIT once, which reads the string
 * parameters, works out the output range, builds the per-position output tokens in OT and OUT, and
 * caches the wall-on and wall-off commands. The command handlers do nothing until CONFIGURED is 1,
 * and OUTSRC changes go either to one position's output or to the whole span depending on the
 * wall-create feedback kept by the INRX__DOLLAR__ handler. Handlers share the scratch fields M, L,
 * PR and DP.
 */
using System;
using System.Collections.Generic;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;

namespace UserModule_G_M24VIDEOWALLLREV1_1
{
    /// <summary>
    /// Holds one module instance: its signals, parameters and the wall layout built by INIT. The
    /// layout stays fixed until the program restarts, because CONFIGURED is cleared only in
    /// FunctionMain.
    /// </summary>
    public class UserModuleClass_G_M24VIDEOWALLLREV1_1 : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        Crestron.Logos.SplusObjects.DigitalInput CONFIGURE;
        Crestron.Logos.SplusObjects.DigitalInput CECPOWERON;
        Crestron.Logos.SplusObjects.DigitalInput CECPOWEROFF;
        Crestron.Logos.SplusObjects.DigitalInput WALLCREATEON;
        Crestron.Logos.SplusObjects.DigitalInput WALLCREATEOFF;
        Crestron.Logos.SplusObjects.DigitalInput WALLMUTEON;
        Crestron.Logos.SplusObjects.DigitalInput WALLMUTEOFF;
        /// <summary>
        /// Serial replies from the device. INRX__DOLLAR___OnChange_9 parses them into feedback and
        /// clears the input when none of its markers match.
        /// </summary>
        Crestron.Logos.SplusObjects.StringInput INRX__DOLLAR__;
        /// <summary>
        /// Requested source per wall position, 1-based. A change at position M is sent to OUT[M] or
        /// to the whole span.
        /// </summary>
        InOutArray<Crestron.Logos.SplusObjects.AnalogInput> OUTSRC;
        /// <summary>
        /// CONFIGURED gates every command handler. Each FB pair below is always written in opposite
        /// states, both by FunctionMain and by the reply handler.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalOutput CONFIGURED;
        Crestron.Logos.SplusObjects.DigitalOutput CECPOWERONFB;
        Crestron.Logos.SplusObjects.DigitalOutput CECPOWEROFFFB;
        Crestron.Logos.SplusObjects.DigitalOutput WALLCREATEONFB;
        Crestron.Logos.SplusObjects.DigitalOutput WALLCREATEOFFFB;
        Crestron.Logos.SplusObjects.DigitalOutput WALLMUTEONFB;
        Crestron.Logos.SplusObjects.DigitalOutput WALLMUTEOFFFB;
        /// <summary>
        /// Every command to the device goes out here, and each one ends with a carriage return.
        /// </summary>
        Crestron.Logos.SplusObjects.StringOutput OUTTX__DOLLAR__;
        /// <summary>
        /// Reported source per wall position, filled from route-status replies by matching the
        /// reported output number against OT.
        /// </summary>
        InOutArray<Crestron.Logos.SplusObjects.AnalogOutput> OUTRTSRC;
        /// <summary>
        /// WALLOUTSTART is used two ways: its first three characters give the first output number,
        /// and its whole text is the front half of WALLSPAN. The span has two three-digit halves
        /// only when this parameter is exactly three digits long.
        /// </summary>
        StringParameter WALLOUTSTART;
        StringParameter WALLRES;
        /// <summary>
        /// WALLSIZEH and WALLSIZEV are parsed from their last two characters but sent whole inside
        /// WALLONDATA.
        /// </summary>
        StringParameter WALLSIZEH;
        StringParameter WALLSIZEV;
        /// <summary>
        /// Only the exact value Type2 changes behavior, by reversing the position order. Any other
        /// value keeps ascending order.
        /// </summary>
        StringParameter WALLTYPE;
        /// <summary>
        /// Output number per wall position, indexed 1 to TCOUNT. Entry 0 is scratch space for the
        /// Type2 swap.
        /// </summary>
        private ushort[] OT;
        /// <summary>
        /// M is shared by INIT, as its position counter, and by OUTSRC_OnChange_8, as the changed
        /// index. Each sets it before reading it, so no value carries over between calls.
        /// </summary>
        private ushort M = 0;
        private ushort L = 0;
        /// <summary>
        /// Number of wall positions, H times V. The INIT loops run up to it, and the reply parser
        /// scans positions 1 to TCOUNT.
        /// </summary>
        private ushort TCOUNT = 0;
        private ushort H = 0;
        private ushort V = 0;
        /// <summary>
        /// First and last output numbers of the wall, where OUTSTOP = OUTSTART - 1 + TCOUNT.
        /// </summary>
        private ushort OUTSTART = 0;
        private ushort OUTSTOP = 0;
        private ushort I = 0;
        private ushort O = 0;
        private ushort RC = 0;
        private ushort IO = 0;
        private ushort LC = 0;
        /// <summary>
        /// Front index, back index and pass count of the Type2 reversal.
        /// </summary>
        private ushort VS = 0;
        private ushort VE = 0;
        /// <summary>
        /// Full commands built once by INIT and sent unchanged by the wall-create handlers.
        /// </summary>
        CrestronString WALLONDATA;
        CrestronString WALLOFFDATA;
        CrestronString WALLOUTEND;
        /// <summary>
        /// WALLOUTSTART followed by the three-digit last output, for example 001004. It names the
        /// whole wall in commands and is searched for in wall-create replies.
        /// </summary>
        CrestronString WALLSPAN;
        CrestronString HOLD;
        /// <summary>
        /// Per-position output tokens made of O plus three digits, for example O012.
        /// </summary>
        CrestronString[] OUT;
        /// <summary>
        /// Concatenation of the OUT tokens in position order. It is sent inside WALLONDATA, and
        /// mute and CEC replies count only when they contain it.
        /// </summary>
        CrestronString OUTLIST;
        /// <summary>
        /// PR holds a copy of the reply being parsed, and DP receives the pieces removed from it.
        /// </summary>
        CrestronString PR;
        CrestronString DP;
        /// <summary>
        /// Route command being built for one OUTSRC change.
        /// </summary>
        CrestronString ROUTEQ;
        /// <summary>
        /// Computes the layout from the parameters, fills OT, OUT, OUTLIST, WALLSPAN, WALLONDATA
        /// and WALLOFFDATA, then sets CONFIGURED. Worked example: WALLOUTSTART 001 with WALLSIZEH
        /// and WALLSIZEV of 02 gives H 2, V 2, TCOUNT 4, OUTSTART 1, OUTSTOP 4, WALLOUTEND 004,
        /// WALLSPAN 001004 and OUTLIST O001O002O003O004.
        /// </summary>
        private void INIT (  SplusExecutionContext __context__ ) 
            { 
            
            __context__.SourceCodeLine = 89;
            // Only the last two characters are read, so sizes up to 99 can be given. For example,
            // 03 gives 3.
            H = (ushort) ( Functions.Atoi( Functions.Right( WALLSIZEH , 2 ) ) ) ; 
            __context__.SourceCodeLine = 90;
            V = (ushort) ( Functions.Atoi( Functions.Right( WALLSIZEV , 2 ) ) ) ; 
            __context__.SourceCodeLine = 91;
            // Positions index OT, OUT and OUTRTSRC from 1, and those hold 100 positions.
            TCOUNT = (ushort) ( (H * V) ) ; 
            __context__.SourceCodeLine = 92;
            OUTSTART = (ushort) ( Functions.Atoi( Functions.Left( WALLOUTSTART , 3 ) ) ) ; 
            __context__.SourceCodeLine = 93;
            // Last output number of the wall. For example, start 5 with 6 positions gives 10.
            OUTSTOP = (ushort) ( ((OUTSTART - 1) + TCOUNT) ) ; 
            __context__.SourceCodeLine = 94;
            WALLOUTEND  .UpdateValue ( Functions.ItoA ( OUTSTOP )  ) ; 
            __context__.SourceCodeLine = 95;
            L = (ushort) ( Functions.Length( WALLOUTEND ) ) ; 
            __context__.SourceCodeLine = 96;
            // Pads WALLOUTEND to three digits: 4 becomes 004, 12 becomes 012, and a three-digit
            // value stays as it is.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (L == 1))  ) ) 
                { 
                __context__.SourceCodeLine = 98;
                WALLOUTEND  .UpdateValue ( "00" + WALLOUTEND  ) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 100;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (L == 2))  ) ) 
                    { 
                    __context__.SourceCodeLine = 102;
                    WALLOUTEND  .UpdateValue ( "0" + WALLOUTEND  ) ; 
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 104;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (L == 3))  ) ) 
                        { 
                        __context__.SourceCodeLine = 106;
                        WALLOUTEND  .UpdateValue ( WALLOUTEND  ) ; 
                        } 
                    
                    } 
                
                }
            
            __context__.SourceCodeLine = 108;
            // WALLOUTSTART is used whole here, so the span is its full text followed by the padded
            // end.
            WALLSPAN  .UpdateValue ( WALLOUTSTART + WALLOUTEND  ) ; 
            __context__.SourceCodeLine = 109;
            M = 1 ; 
            __context__.SourceCodeLine = 111;
            // Position 1's token comes straight from the first three characters of WALLOUTSTART
            // rather than from the parsed number, so it keeps the parameter's own padding. OUTLIST
            // starts with it, which replaces any earlier content.
            OUT [ 1 ]  .UpdateValue ( "O" + Functions.Left ( WALLOUTSTART , 3 )  ) ; 
            __context__.SourceCodeLine = 112;
            OUTLIST  .UpdateValue ( OUT [ 1 ]  ) ; 
            __context__.SourceCodeLine = 113;
            OT [ M] = OUTSTART ; 
            __context__.SourceCodeLine = 114;
            // Builds positions 2 to TCOUNT. M is stepped before use, the output number is OUTSTART
            // + M - 1, and that number is padded to three digits behind O. For example, OUTSTART 1
            // and M 3 give OT[3] 3 and OUT[3] O003.
            do 
                { 
                __context__.SourceCodeLine = 116;
                M = (ushort) ( (M + 1) ) ; 
                __context__.SourceCodeLine = 117;
                OT [ M] = (ushort) ( (OUTSTART + (M - 1)) ) ; 
                __context__.SourceCodeLine = 118;
                HOLD  .UpdateValue ( Functions.ItoA ( OT[ M ] )  ) ; 
                __context__.SourceCodeLine = 119;
                L = (ushort) ( Functions.Length( HOLD ) ) ; 
                __context__.SourceCodeLine = 120;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (L == 1))  ) ) 
                    { 
                    __context__.SourceCodeLine = 122;
                    OUT [ M ]  .UpdateValue ( "O00" + HOLD  ) ; 
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 124;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (L == 2))  ) ) 
                        { 
                        __context__.SourceCodeLine = 126;
                        OUT [ M ]  .UpdateValue ( "O0" + HOLD  ) ; 
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 128;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (L == 3))  ) ) 
                            { 
                            __context__.SourceCodeLine = 130;
                            OUT [ M ]  .UpdateValue ( "O" + HOLD  ) ; 
                            } 
                        
                        } 
                    
                    }
                
                __context__.SourceCodeLine = 132;
                // Appending keeps OUTLIST in ascending position order here.
                OUTLIST  .UpdateValue ( OUTLIST + OUT [ M ]  ) ; 
                } 
            while (false == ( Functions.TestForTrue  ( ( Functions.BoolToInt (M == TCOUNT))  ) )); 
            __context__.SourceCodeLine = 135;
            // Type2 reverses the position order. The ascending OT and OUT lists built above are
            // swapped end for end, and OUTLIST is rebuilt from them. Both orders matter: OUTSRC
            // position M routes to OUT[M], and the reply parser reports output OT[M] on OUTRTSRC[M].
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (WALLTYPE == "Type2"))  ) ) 
                { 
                __context__.SourceCodeLine = 137;
                Functions.ClearBuffer ( OUTLIST ) ; 
                __context__.SourceCodeLine = 138;
                LC = 0 ; 
                __context__.SourceCodeLine = 139;
                VS = 1 ; 
                __context__.SourceCodeLine = 140;
                VE = TCOUNT ; 
                __context__.SourceCodeLine = 141;
                M = 1 ; 
                __context__.SourceCodeLine = 143;
                // Swaps entries VS and VE in both arrays through scratch entry 0, then moves both
                // ends inward, TCOUNT / 2 times. For TCOUNT 4, pass 1 swaps 1 and 4 and pass 2
                // swaps 2 and 3, giving OT 4, 3, 2, 1. For an odd count such as 5, the middle
                // entry 3 stays in place.
                do 
                    { 
                    __context__.SourceCodeLine = 145;
                    OT [ 0] = OT[ VE ] ; 
                    __context__.SourceCodeLine = 146;
                    OUT [ 0 ]  .UpdateValue ( OUT [ VE ]  ) ; 
                    __context__.SourceCodeLine = 147;
                    OT [ VE] = OT[ VS ] ; 
                    __context__.SourceCodeLine = 148;
                    OUT [ VE ]  .UpdateValue ( OUT [ VS ]  ) ; 
                    __context__.SourceCodeLine = 149;
                    OT [ VS] = OT[ 0 ] ; 
                    __context__.SourceCodeLine = 150;
                    OUT [ VS ]  .UpdateValue ( OUT [ 0 ]  ) ; 
                    __context__.SourceCodeLine = 151;
                    VS = (ushort) ( (VS + 1) ) ; 
                    __context__.SourceCodeLine = 152;
                    VE = (ushort) ( (VE - 1) ) ; 
                    __context__.SourceCodeLine = 153;
                    LC = (ushort) ( (LC + 1) ) ; 
                    } 
                while (false == ( Functions.TestForTrue  ( ( Functions.BoolToInt (LC == (TCOUNT / 2)))  ) )); 
                __context__.SourceCodeLine = 156;
                // The rebuilt list follows the reversed order, for example O004O003O002O001.
                // Replies checked against OUTLIST must list the outputs in that same order to
                // match.
                for ( M = 1; M <= TCOUNT; M++ ) 
                    { 
                    __context__.SourceCodeLine = 158;
                    OUTLIST  .UpdateValue ( OUTLIST + OUT [ M ]  ) ; 
                    __context__.SourceCodeLine = 156;
                    } 
                
                } 
            
            __context__.SourceCodeLine = 161;
            // Wall-on command: the prefix and span, then WALLRES, WALLSIZEH and WALLSIZEV as
            // given, then the position list, ending with ! and a carriage return. With the INIT
            // example, the span part reads 001004, followed by WALLRES, 02, 02 and
            // O001O002O003O004.
            WALLONDATA  .UpdateValue ( "*255OWO" + WALLSPAN + WALLRES + WALLSIZEH + WALLSIZEV + OUTLIST + "!\r"  ) ; 
            __context__.SourceCodeLine = 162;
            // Wall-off command uses the same span with M00 in place of the layout. The reply
            // handler reads a span reply containing M00! as wall off.
            WALLOFFDATA  .UpdateValue ( "*255OWO" + WALLSPAN + "M00!\r"  ) ; 
            __context__.SourceCodeLine = 163;
            // Setting CONFIGURED last enables the command handlers and makes later CONFIGURE
            // pushes do nothing.
            CONFIGURED  .Value = 1 ; 
            
            }
            
        /// <summary>
        /// Runs INIT only while CONFIGURED is 0. Because only FunctionMain clears CONFIGURED, the
        /// parameters are read once per program start.
        /// </summary>
        object CONFIGURE_OnPush_0(Object __EventInfo__)
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            // SplusThreadStartCode gives the context for this event. The catch passes any
            // exception to ObjectCatchHandler, and the finally always calls ObjectFinallyHandler
            // with the event; every handler below follows the same pattern.
            try
            {SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 168;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (CONFIGURED .Value == 0))  ) ) 
                    { 
                    __context__.SourceCodeLine = 170;
                    Functions.ClearBuffer ( OUTLIST ) ; 
                    __context__.SourceCodeLine = 171;
                    INIT (  __context__  ) ; 
                    } 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
            
        }
        
    /// <summary>
    /// Sends the CEC-on command for the whole span, for example *255OCO001004M01! with a carriage
    /// return. The feedback changes only when a matching reply arrives.
    /// </summary>
    object CECPOWERON_OnPush_1(Object __EventInfo__)
    {
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            __context__.SourceCodeLine = 176;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (CONFIGURED .Value == 1))  ) ) 
                { 
                __context__.SourceCodeLine = 178;
                OUTTX__DOLLAR__  .UpdateValue ( "*255OCO" + WALLSPAN + "M01!\r"  ) ; 
                } 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__SignalEventArg__); }
        return this;
        
    }
    
/// <summary>
/// Same as the on command but with M00 instead of M01. The reply handler reads M01! back as on and
/// M00! as off.
/// </summary>
object CECPOWEROFF_OnPush_2(Object __EventInfo__)
{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 183;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (CONFIGURED .Value == 1))  ) ) 
            { 
            __context__.SourceCodeLine = 185;
            OUTTX__DOLLAR__  .UpdateValue ( "*255OCO" + WALLSPAN + "M00!\r"  ) ; 
            } 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

/// <summary>
/// Sends the cached WALLONDATA. WALLCREATEONFB is set only when the device answers with the span
/// and WALLRES.
/// </summary>
object WALLCREATEON_OnPush_3(Object __EventInfo__)
{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 190;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (CONFIGURED .Value == 1))  ) ) 
            { 
            __context__.SourceCodeLine = 192;
            OUTTX__DOLLAR__  .UpdateValue ( WALLONDATA  ) ; 
            } 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

/// <summary>
/// The push sends WALLOFFDATA, and the release handler below sends a second command after a pause.
/// </summary>
object WALLCREATEOFF_OnPush_4(Object __EventInfo__)
{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 197;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (CONFIGURED .Value == 1))  ) ) 
            { 
            __context__.SourceCodeLine = 199;
            OUTTX__DOLLAR__  .UpdateValue ( WALLOFFDATA  ) ; 
            } 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

/// <summary>
/// On release, waits and then sends a fixed command that contains no span or position. Delay counts
/// in hundredths of a second, so 500 holds this handler for five seconds before sending.
/// </summary>
object WALLCREATEOFF_OnRelease_5(Object __EventInfo__)
{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 204;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (CONFIGURED .Value == 1))  ) ) 
            { 
            __context__.SourceCodeLine = 206;
            Functions.Delay ( 500 ) ; 
            __context__.SourceCodeLine = 207;
            OUTTX__DOLLAR__  .UpdateValue ( "s hdmi 0 stream1!\r"  ) ; 
            } 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

/// <summary>
/// Mute commands use the span with M02 for on and M00 for off, and the mute reply parser reads the
/// same codes.
/// </summary>
object WALLMUTEON_OnPush_6(Object __EventInfo__)
{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 212;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (CONFIGURED .Value == 1))  ) ) 
            { 
            __context__.SourceCodeLine = 214;
            OUTTX__DOLLAR__  .UpdateValue ( "*255OVO" + WALLSPAN + "M02!\r"  ) ; 
            } 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

object WALLMUTEOFF_OnPush_7(Object __EventInfo__)
{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 219;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (CONFIGURED .Value == 1))  ) ) 
            { 
            __context__.SourceCodeLine = 221;
            OUTTX__DOLLAR__  .UpdateValue ( "*255OVO" + WALLSPAN + "M00!\r"  ) ; 
            } 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

/// <summary>
/// Routes a new source value for one position. The value is padded to three digits after the route
/// prefix, so 7 gives *255CI007. With wall-create feedback off, it goes to that position's output,
/// as in *255CI007O003!; with it on, the source goes to the whole span, as in *255CI007O001004!. If
/// both feedbacks are equal, nothing is sent.
/// </summary>
object OUTSRC_OnChange_8(Object __EventInfo__)
{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 226;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (CONFIGURED .Value == 1))  ) ) 
            { 
            __context__.SourceCodeLine = 228;
            // Index of the OUTSRC element that fired, 1-based like OUT. Under Type2, position 1
            // maps to the last output of the wall.
            M = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
            __context__.SourceCodeLine = 229;
            ROUTEQ  .UpdateValue ( Functions.ItoA ( OUTSRC[ M ] .UshortValue )  ) ; 
            __context__.SourceCodeLine = 230;
            L = (ushort) ( Functions.Length( ROUTEQ ) ) ; 
            __context__.SourceCodeLine = 231;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (L == 1))  ) ) 
                { 
                __context__.SourceCodeLine = 233;
                ROUTEQ  .UpdateValue ( "*255CI00" + ROUTEQ  ) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 235;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (L == 2))  ) ) 
                    { 
                    __context__.SourceCodeLine = 237;
                    ROUTEQ  .UpdateValue ( "*255CI0" + ROUTEQ  ) ; 
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 239;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (L == 3))  ) ) 
                        { 
                        __context__.SourceCodeLine = 241;
                        ROUTEQ  .UpdateValue ( "*255CI" + ROUTEQ  ) ; 
                        } 
                    
                    } 
                
                }
            
            __context__.SourceCodeLine = 243;
            // FunctionMain sets WALLCREATEOFFFB to 1, so routes go per position until a wall-on
            // reply flips the pair.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue  ( ( Functions.BoolToInt (WALLCREATEOFFFB .Value == 1))  )  && Functions.TestForTrue  ( ( Functions.BoolToInt (WALLCREATEONFB .Value == 0))  )) ) ) ) 
                { 
                __context__.SourceCodeLine = 245;
                OUTTX__DOLLAR__  .UpdateValue ( ROUTEQ + OUT[ M ] + "!\r"  ) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 247;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue  ( ( Functions.BoolToInt (WALLCREATEOFFFB .Value == 0))  )  && Functions.TestForTrue  ( ( Functions.BoolToInt (WALLCREATEONFB .Value == 1))  )) ) ) ) 
                    { 
                    __context__.SourceCodeLine = 249;
                    OUTTX__DOLLAR__  .UpdateValue ( ROUTEQ + "O" + WALLSPAN + "!\r"  ) ; 
                    } 
                
                } 
            
            } 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

/// <summary>
/// Parses each device reply by the first marker found: route status with *999sC, then mute,
/// wall-create and CEC replies. Each of the last three must also contain OUTLIST or WALLSPAN to
/// belong to this wall, and input matching none of them is cleared. Branches copy the input to PR
/// before cutting it up and clear PR and DP once they have read a reply.
/// </summary>
object INRX__DOLLAR___OnChange_9(Object __EventInfo__)
{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 255;
        // Find returns a position, or 0 when the text is absent, and TestForTrue treats 0 as
        // false.
        if ( Functions.TestForTrue  ( ( Functions.Find( "*999sC" , INRX__DOLLAR__ ))  ) ) 
            { 
            __context__.SourceCodeLine = 257;
            PR  .UpdateValue ( INRX__DOLLAR__  ) ; 
            __context__.SourceCodeLine = 258;
            // Removes text up to and including the marker and its trailing space, leaving the
            // route list in PR.
            DP  .UpdateValue ( Functions.Remove ( "*999sC " , PR )  ) ; 
            __context__.SourceCodeLine = 259;
            // Routes are read only when the reply's closing ! is already in PR.
            if ( Functions.TestForTrue  ( ( Functions.Find( "!" , PR ))  ) ) 
                { 
                __context__.SourceCodeLine = 261;
                do 
                    { 
                    __context__.SourceCodeLine = 263;
                    // Each pass takes the next space-ended piece out of PR. Characters 2 to 4 of
                    // the piece are the input and 6 to 8 the output, so a piece reading 005 and
                    // 012 there gives I 5 and O 12. The loop stops once the removed piece holds no
                    // space.
                    DP  .UpdateValue ( Functions.Remove ( " " , PR )  ) ; 
                    __context__.SourceCodeLine = 264;
                    RC = (ushort) ( Functions.Find( " " , DP ) ) ; 
                    __context__.SourceCodeLine = 265;
                    I = (ushort) ( Functions.Atoi( Functions.Mid( DP , 2 , 3 ) ) ) ; 
                    __context__.SourceCodeLine = 266;
                    O = (ushort) ( Functions.Atoi( Functions.Mid( DP , 6 , 3 ) ) ) ; 
                    __context__.SourceCodeLine = 267;
                    // OUTRTSRC is indexed by wall position, like OUTSRC: the position IO whose
                    // output OT[IO] is O. Routes reported for other outputs are ignored.
                    for ( IO = 1; IO <= TCOUNT; IO++ ) 
                        { 
                        __context__.SourceCodeLine = 269;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (O == OT[ IO ]))  ) ) 
                            { 
                            __context__.SourceCodeLine = 271;
                            OUTRTSRC[ IO ]  .Value = I ; 
                            } 
                        
                        __context__.SourceCodeLine = 267;
                        } 
                    
                    } 
                while (false == ( Functions.TestForTrue  ( ( Functions.BoolToInt (RC == 0))  ) )); 
                __context__.SourceCodeLine = 276;
                // Clearing PR drops whatever followed the last space.
                Functions.ClearBuffer ( PR ) ; 
                __context__.SourceCodeLine = 277;
                Functions.ClearBuffer ( DP ) ; 
                } 
            
            } 
        
        else 
            {
            __context__.SourceCodeLine = 280;
            // Mute reply for this wall: M00 sets the off side and M02 the on side. Any other code
            // leaves both outputs unchanged.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue  ( ( Functions.Find( "*255sOVO" , INRX__DOLLAR__ ))  )  && Functions.TestForTrue  ( ( Functions.Find( OUTLIST , INRX__DOLLAR__ ))  )) ) ) ) 
                { 
                __context__.SourceCodeLine = 282;
                PR  .UpdateValue ( INRX__DOLLAR__  ) ; 
                __context__.SourceCodeLine = 283;
                if ( Functions.TestForTrue  ( ( Functions.Find( "M00" , PR ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 285;
                    WALLMUTEONFB  .Value = 0 ; 
                    __context__.SourceCodeLine = 286;
                    WALLMUTEOFFFB  .Value = 1 ; 
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 288;
                    if ( Functions.TestForTrue  ( ( Functions.Find( "M02" , PR ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 290;
                        WALLMUTEONFB  .Value = 1 ; 
                        __context__.SourceCodeLine = 291;
                        WALLMUTEOFFFB  .Value = 0 ; 
                        } 
                    
                    } 
                
                __context__.SourceCodeLine = 293;
                Functions.ClearBuffer ( PR ) ; 
                __context__.SourceCodeLine = 294;
                Functions.ClearBuffer ( DP ) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 296;
                // Wall-create reply naming the span: WALLRES with ! means wall on, and is tested
                // first; otherwise M00! means wall off. This pair decides how OUTSRC_OnChange_8
                // routes.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue  ( ( Functions.Find( "*255sOWO" , INRX__DOLLAR__ ))  )  && Functions.TestForTrue  ( ( Functions.Find( WALLSPAN , INRX__DOLLAR__ ))  )) ) ) ) 
                    { 
                    __context__.SourceCodeLine = 298;
                    PR  .UpdateValue ( INRX__DOLLAR__  ) ; 
                    __context__.SourceCodeLine = 299;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue  ( ( Functions.Find( WALLRES , PR ))  )  && Functions.TestForTrue  ( ( Functions.Find( "!" , PR ))  )) ) ) ) 
                        { 
                        __context__.SourceCodeLine = 301;
                        WALLCREATEONFB  .Value = 1 ; 
                        __context__.SourceCodeLine = 302;
                        WALLCREATEOFFFB  .Value = 0 ; 
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 304;
                        if ( Functions.TestForTrue  ( ( Functions.Find( "M00!" , PR ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 306;
                            WALLCREATEONFB  .Value = 0 ; 
                            __context__.SourceCodeLine = 307;
                            WALLCREATEOFFFB  .Value = 1 ; 
                            } 
                        
                        } 
                    
                    __context__.SourceCodeLine = 309;
                    Functions.ClearBuffer ( PR ) ; 
                    __context__.SourceCodeLine = 310;
                    Functions.ClearBuffer ( DP ) ; 
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 312;
                    // CEC reply for this wall: M01! sets the on side and M00! the off side.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue  ( ( Functions.Find( "*255sOCO" , INRX__DOLLAR__ ))  )  && Functions.TestForTrue  ( ( Functions.Find( OUTLIST , INRX__DOLLAR__ ))  )) ) ) ) 
                        { 
                        __context__.SourceCodeLine = 314;
                        PR  .UpdateValue ( INRX__DOLLAR__  ) ; 
                        __context__.SourceCodeLine = 315;
                        if ( Functions.TestForTrue  ( ( Functions.Find( "M01!" , PR ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 317;
                            CECPOWERONFB  .Value = 1 ; 
                            __context__.SourceCodeLine = 318;
                            CECPOWEROFFFB  .Value = 0 ; 
                            } 
                        
                        else 
                            {
                            __context__.SourceCodeLine = 320;
                            if ( Functions.TestForTrue  ( ( Functions.Find( "M00!" , PR ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 322;
                                CECPOWERONFB  .Value = 0 ; 
                                __context__.SourceCodeLine = 323;
                                CECPOWEROFFFB  .Value = 1 ; 
                                } 
                            
                            } 
                        
                        __context__.SourceCodeLine = 325;
                        Functions.ClearBuffer ( PR ) ; 
                        __context__.SourceCodeLine = 326;
                        Functions.ClearBuffer ( DP ) ; 
                        } 
                    
                    else 
                        {
                        // Input that matches none of the markers is cleared.
                        __context__.SourceCodeLine = 330;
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
/// After initialization completes, sets CONFIGURED to 0 and each feedback pair to its off side: CEC
/// off, wall off and mute off. Starting with wall off makes OUTSRC changes route per position.
/// </summary>
public override object FunctionMain (  object __obj__ ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusFunctionMainStartCode();
        __context__.SourceCodeLine = 338;
        WaitForInitializationComplete ( ) ; 
        __context__.SourceCodeLine = 339;
        CONFIGURED  .Value = 0 ; 
        __context__.SourceCodeLine = 340;
        CECPOWERONFB  .Value = 0 ; 
        __context__.SourceCodeLine = 341;
        CECPOWEROFFFB  .Value = 1 ; 
        __context__.SourceCodeLine = 342;
        WALLCREATEONFB  .Value = 0 ; 
        __context__.SourceCodeLine = 343;
        WALLCREATEOFFFB  .Value = 1 ; 
        __context__.SourceCodeLine = 344;
        WALLMUTEONFB  .Value = 0 ; 
        __context__.SourceCodeLine = 345;
        WALLMUTEOFFFB  .Value = 1 ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( ); }
    return __obj__;
    }
    
    
/// <summary>
/// Allocates the arrays and strings, creates each signal and parameter under its index constant,
/// and attaches the handlers. String capacities bound each buffer: 255 characters for OUTLIST and
/// the cached commands, and 1000 for PR to match the INRX__DOLLAR__ input.
/// </summary>
public override void LogosSplusInitialize()
{
    _SplusNVRAM = new SplusNVRAM( this ); 
    // 101 entries: index 0 is scratch and 1 to 100 are positions.
    OT  = new ushort[ 101 ];
    WALLONDATA  = new CrestronString( CrestronStringEncoding.eEncodingANSI, 255, this );
    WALLOFFDATA  = new CrestronString( CrestronStringEncoding.eEncodingANSI, 255, this );
    WALLOUTEND  = new CrestronString( CrestronStringEncoding.eEncodingANSI, 8, this );
    WALLSPAN  = new CrestronString( CrestronStringEncoding.eEncodingANSI, 16, this );
    HOLD  = new CrestronString( CrestronStringEncoding.eEncodingANSI, 8, this );
    OUTLIST  = new CrestronString( CrestronStringEncoding.eEncodingANSI, 255, this );
    PR  = new CrestronString( CrestronStringEncoding.eEncodingANSI, 1000, this );
    DP  = new CrestronString( CrestronStringEncoding.eEncodingANSI, 64, this );
    ROUTEQ  = new CrestronString( CrestronStringEncoding.eEncodingANSI, 32, this );
    // Each token holds O plus three digits, so a capacity of 6 covers it.
    OUT  = new CrestronString[ 101 ];
    for( uint i = 0; i < 101; i++ )
        OUT [i] = new CrestronString( CrestronStringEncoding.eEncodingANSI, 6, this );
    
    CONFIGURE = new Crestron.Logos.SplusObjects.DigitalInput( CONFIGURE__DigitalInput__, this );
    m_DigitalInputList.Add( CONFIGURE__DigitalInput__, CONFIGURE );
    
    CECPOWERON = new Crestron.Logos.SplusObjects.DigitalInput( CECPOWERON__DigitalInput__, this );
    m_DigitalInputList.Add( CECPOWERON__DigitalInput__, CECPOWERON );
    
    CECPOWEROFF = new Crestron.Logos.SplusObjects.DigitalInput( CECPOWEROFF__DigitalInput__, this );
    m_DigitalInputList.Add( CECPOWEROFF__DigitalInput__, CECPOWEROFF );
    
    WALLCREATEON = new Crestron.Logos.SplusObjects.DigitalInput( WALLCREATEON__DigitalInput__, this );
    m_DigitalInputList.Add( WALLCREATEON__DigitalInput__, WALLCREATEON );
    
    WALLCREATEOFF = new Crestron.Logos.SplusObjects.DigitalInput( WALLCREATEOFF__DigitalInput__, this );
    m_DigitalInputList.Add( WALLCREATEOFF__DigitalInput__, WALLCREATEOFF );
    
    WALLMUTEON = new Crestron.Logos.SplusObjects.DigitalInput( WALLMUTEON__DigitalInput__, this );
    m_DigitalInputList.Add( WALLMUTEON__DigitalInput__, WALLMUTEON );
    
    WALLMUTEOFF = new Crestron.Logos.SplusObjects.DigitalInput( WALLMUTEOFF__DigitalInput__, this );
    m_DigitalInputList.Add( WALLMUTEOFF__DigitalInput__, WALLMUTEOFF );
    
    CONFIGURED = new Crestron.Logos.SplusObjects.DigitalOutput( CONFIGURED__DigitalOutput__, this );
    m_DigitalOutputList.Add( CONFIGURED__DigitalOutput__, CONFIGURED );
    
    CECPOWERONFB = new Crestron.Logos.SplusObjects.DigitalOutput( CECPOWERONFB__DigitalOutput__, this );
    m_DigitalOutputList.Add( CECPOWERONFB__DigitalOutput__, CECPOWERONFB );
    
    CECPOWEROFFFB = new Crestron.Logos.SplusObjects.DigitalOutput( CECPOWEROFFFB__DigitalOutput__, this );
    m_DigitalOutputList.Add( CECPOWEROFFFB__DigitalOutput__, CECPOWEROFFFB );
    
    WALLCREATEONFB = new Crestron.Logos.SplusObjects.DigitalOutput( WALLCREATEONFB__DigitalOutput__, this );
    m_DigitalOutputList.Add( WALLCREATEONFB__DigitalOutput__, WALLCREATEONFB );
    
    WALLCREATEOFFFB = new Crestron.Logos.SplusObjects.DigitalOutput( WALLCREATEOFFFB__DigitalOutput__, this );
    m_DigitalOutputList.Add( WALLCREATEOFFFB__DigitalOutput__, WALLCREATEOFFFB );
    
    WALLMUTEONFB = new Crestron.Logos.SplusObjects.DigitalOutput( WALLMUTEONFB__DigitalOutput__, this );
    m_DigitalOutputList.Add( WALLMUTEONFB__DigitalOutput__, WALLMUTEONFB );
    
    WALLMUTEOFFFB = new Crestron.Logos.SplusObjects.DigitalOutput( WALLMUTEOFFFB__DigitalOutput__, this );
    m_DigitalOutputList.Add( WALLMUTEOFFFB__DigitalOutput__, WALLMUTEOFFFB );
    
    // OUTSRC and OUTRTSRC are 1-based: element i+1 gets signal index base + i, so OUTSRC[1] is
    // index 1 and OUTSRC[100] is index 100.
    OUTSRC = new InOutArray<AnalogInput>( 100, this );
    for( uint i = 0; i < 100; i++ )
    {
        OUTSRC[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( OUTSRC__AnalogSerialInput__ + i, OUTSRC__AnalogSerialInput__, this );
        m_AnalogInputList.Add( OUTSRC__AnalogSerialInput__ + i, OUTSRC[i+1] );
    }
    
    OUTRTSRC = new InOutArray<AnalogOutput>( 100, this );
    for( uint i = 0; i < 100; i++ )
    {
        OUTRTSRC[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( OUTRTSRC__AnalogSerialOutput__ + i, this );
        m_AnalogOutputList.Add( OUTRTSRC__AnalogSerialOutput__ + i, OUTRTSRC[i+1] );
    }
    
    INRX__DOLLAR__ = new Crestron.Logos.SplusObjects.StringInput( INRX__DOLLAR____AnalogSerialInput__, 1000, this );
    m_StringInputList.Add( INRX__DOLLAR____AnalogSerialInput__, INRX__DOLLAR__ );
    
    OUTTX__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( OUTTX__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( OUTTX__DOLLAR____AnalogSerialOutput__, OUTTX__DOLLAR__ );
    
    WALLOUTSTART = new Crestron.Logos.SplusObjects.StringParameter( WALLOUTSTART__Parameter__, this );
    m_ParameterList.Add( WALLOUTSTART__Parameter__, WALLOUTSTART );
    
    WALLRES = new Crestron.Logos.SplusObjects.StringParameter( WALLRES__Parameter__, this );
    m_ParameterList.Add( WALLRES__Parameter__, WALLRES );
    
    WALLSIZEH = new Crestron.Logos.SplusObjects.StringParameter( WALLSIZEH__Parameter__, this );
    m_ParameterList.Add( WALLSIZEH__Parameter__, WALLSIZEH );
    
    WALLSIZEV = new Crestron.Logos.SplusObjects.StringParameter( WALLSIZEV__Parameter__, this );
    m_ParameterList.Add( WALLSIZEV__Parameter__, WALLSIZEV );
    
    WALLTYPE = new Crestron.Logos.SplusObjects.StringParameter( WALLTYPE__Parameter__, this );
    m_ParameterList.Add( WALLTYPE__Parameter__, WALLTYPE );
    
    
    // Each digital input has a push handler. WALLCREATEOFF also has a release handler, so one
    // press sends WALLOFFDATA on push and the fixed command on release.
    CONFIGURE.OnDigitalPush.Add( new InputChangeHandlerWrapper( CONFIGURE_OnPush_0, false ) );
    CECPOWERON.OnDigitalPush.Add( new InputChangeHandlerWrapper( CECPOWERON_OnPush_1, false ) );
    CECPOWEROFF.OnDigitalPush.Add( new InputChangeHandlerWrapper( CECPOWEROFF_OnPush_2, false ) );
    WALLCREATEON.OnDigitalPush.Add( new InputChangeHandlerWrapper( WALLCREATEON_OnPush_3, false ) );
    WALLCREATEOFF.OnDigitalPush.Add( new InputChangeHandlerWrapper( WALLCREATEOFF_OnPush_4, false ) );
    WALLCREATEOFF.OnDigitalRelease.Add( new InputChangeHandlerWrapper( WALLCREATEOFF_OnRelease_5, false ) );
    WALLMUTEON.OnDigitalPush.Add( new InputChangeHandlerWrapper( WALLMUTEON_OnPush_6, false ) );
    WALLMUTEOFF.OnDigitalPush.Add( new InputChangeHandlerWrapper( WALLMUTEOFF_OnPush_7, false ) );
    // All 100 OUTSRC elements share one handler, which tells them apart through
    // GetLastModifiedArrayIndex.
    for( uint i = 0; i < 100; i++ )
        OUTSRC[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( OUTSRC_OnChange_8, false ) );
        
    // The reply handler is the only one registered with true as the wrapper's second argument.
    INRX__DOLLAR__.OnSerialChange.Add( new InputChangeHandlerWrapper( INRX__DOLLAR___OnChange_9, true ) );
    
    
    _SplusNVRAM.PopulateCustomAttributeList( true );
    
    NVRAM = _SplusNVRAM;
    
}

public override void LogosSimplSharpInitialize()
{
    
    
}

/// <summary>
/// Passes the instance name, reference id and encoding to the base class and does nothing else;
/// setup happens in LogosSplusInitialize.
/// </summary>
public UserModuleClass_G_M24VIDEOWALLLREV1_1 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ){}


/// <summary>
/// Signal indices: digital inputs and outputs each count from 0. On the analog and serial side,
/// INRX__DOLLAR__ and OUTTX__DOLLAR__ take index 0 and the OUTSRC and OUTRTSRC arrays start at 1.
/// Parameters take 10 to 14.
/// </summary>
const uint CONFIGURE__DigitalInput__ = 0;
const uint CECPOWERON__DigitalInput__ = 1;
const uint CECPOWEROFF__DigitalInput__ = 2;
const uint WALLCREATEON__DigitalInput__ = 3;
const uint WALLCREATEOFF__DigitalInput__ = 4;
const uint WALLMUTEON__DigitalInput__ = 5;
const uint WALLMUTEOFF__DigitalInput__ = 6;
const uint INRX__DOLLAR____AnalogSerialInput__ = 0;
const uint OUTSRC__AnalogSerialInput__ = 1;
const uint CONFIGURED__DigitalOutput__ = 0;
const uint CECPOWERONFB__DigitalOutput__ = 1;
const uint CECPOWEROFFFB__DigitalOutput__ = 2;
const uint WALLCREATEONFB__DigitalOutput__ = 3;
const uint WALLCREATEOFFFB__DigitalOutput__ = 4;
const uint WALLMUTEONFB__DigitalOutput__ = 5;
const uint WALLMUTEOFFFB__DigitalOutput__ = 6;
const uint OUTTX__DOLLAR____AnalogSerialOutput__ = 0;
const uint OUTRTSRC__AnalogSerialOutput__ = 1;
const uint WALLOUTSTART__Parameter__ = 10;
const uint WALLRES__Parameter__ = 11;
const uint WALLSIZEH__Parameter__ = 12;
const uint WALLSIZEV__Parameter__ = 13;
const uint WALLTYPE__Parameter__ = 14;

/// <summary>
/// Declares no members, so the module keeps no values in it.
/// </summary>
[SplusStructAttribute(-1, true, false)]
public class SplusNVRAM : SplusStructureBase
{

    public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
    
    
}

SplusNVRAM _SplusNVRAM = null;

/// <summary>
/// Returns 1 for null and 0 otherwise.
/// </summary>
public int IsNull( object obj )
{
 return (obj == null) ? 1 : 0;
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
