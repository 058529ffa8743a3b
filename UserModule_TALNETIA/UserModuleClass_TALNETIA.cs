/*
 * Drives a display device over a serial link. Pushes on the digital inputs send short text
 * commands framed by the two delimiters D1 and D2. Each reply ending in "ACK\r\n" is read from
 * RX$. A reply containing "=>" is parsed for firmware, EDID, per-input resolution, active view and
 * black state, which feed the string outputs and the feedback outputs. The READYTOPOLL flag and
 * the WAITTOPOLL wait limit how often a reply can trigger an automatic GET. The reboot and
 * factory-default commands chain timed waits that end with a GET to refresh status. FunctionMain
 * must run before any command is sent, because it sets the delimiters from the CONTROL parameter.
 */
using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;

namespace UserModule_TALNETIA
{
    /// <summary>
    /// Holds the module's inputs, outputs and working strings as fields shared by every event
    /// handler and wait callback. LogosSplusInitialize wires those handlers to the signals.
    /// FunctionMain sets the startup state. The handlers then run on input changes and wait
    /// expiries, all reading and writing the same fields.
    /// </summary>
    public class UserModuleClass_TALNETIA : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        /// <summary>
        /// Digital inputs are numbered 0 to 9 in declaration order by the __DigitalInput__
        /// constants below. A push on any of them except FACTORYDEFAULT and REBOOTDEVICE sends one
        /// command and re-arms polling.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalInput SOURCE1;
        Crestron.Logos.SplusObjects.DigitalInput SOURCE2;
        Crestron.Logos.SplusObjects.DigitalInput SOURCE3;
        Crestron.Logos.SplusObjects.DigitalInput SOURCE4;
        Crestron.Logos.SplusObjects.DigitalInput BLACK;
        Crestron.Logos.SplusObjects.DigitalInput SHOW;
        Crestron.Logos.SplusObjects.DigitalInput SAVEASDEFAULT;
        Crestron.Logos.SplusObjects.DigitalInput REBOOTDEVICE;
        Crestron.Logos.SplusObjects.DigitalInput FACTORYDEFAULT;
        /// <summary>
        /// Besides its own push handler, POLL's current level is read in the receive handler: a GET
        /// is only sent there while POLL is high.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalInput POLL;
        /// <summary>
        /// Receives device replies; its capacity of 65534 is set in LogosSplusInitialize.
        /// </summary>
        Crestron.Logos.SplusObjects.BufferInput RX__DOLLAR__;
        /// <summary>
        /// Exactly one of the four source feedbacks is high after a status reply whose VIEW value
        /// is IN1 to IN4. All four are low when the value is anything else.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalOutput SOURCE1_FB;
        Crestron.Logos.SplusObjects.DigitalOutput SOURCE2_FB;
        Crestron.Logos.SplusObjects.DigitalOutput SOURCE3_FB;
        Crestron.Logos.SplusObjects.DigitalOutput SOURCE4_FB;
        Crestron.Logos.SplusObjects.DigitalOutput BLACK_FB;
        Crestron.Logos.SplusObjects.StringOutput FX3_FIRMWARE;
        Crestron.Logos.SplusObjects.StringOutput FPGA_FIRMWARE;
        Crestron.Logos.SplusObjects.StringOutput EDID;
        Crestron.Logos.SplusObjects.StringOutput SOURCE1_RES;
        Crestron.Logos.SplusObjects.StringOutput SOURCE2_RES;
        Crestron.Logos.SplusObjects.StringOutput SOURCE3_RES;
        Crestron.Logos.SplusObjects.StringOutput SOURCE4_RES;
        /// <summary>
        /// Every outgoing command is written here through MakeString as D1 + keyword + D2.
        /// </summary>
        Crestron.Logos.SplusObjects.StringOutput TX__DOLLAR__;
        /// <summary>
        /// Selects the command framing in FunctionMain: value 1 gives "$" on both sides, any other
        /// value gives "&lt;" and "&gt;".
        /// </summary>
        UShortParameter CONTROL;
        ushort I = 0;
        /// <summary>
        /// Start and end positions used by SEARCH. They are fields, so each SEARCH call overwrites
        /// the values left by the previous one.
        /// </summary>
        ushort P1 = 0;
        ushort P2 = 0;
        /// <summary>
        /// 1 when a reply without "=&gt;" may trigger an automatic GET. The receive handler clears
        /// it after such a GET, and the WAITTOPOLL callback sets it back to 1.
        /// </summary>
        ushort READYTOPOLL = 0;
        /// <summary>
        /// One-character delimiters placed before and after each command keyword; they are set once
        /// in FunctionMain.
        /// </summary>
        CrestronString D1;
        CrestronString D2;
        CrestronString[] SPIP;
        /// <summary>
        /// Holds one gathered reply (capacity 255) while it is parsed. It is cleared at the end of
        /// each receive event.
        /// </summary>
        CrestronString STEMP;
        CrestronString SPOS;
        /// <summary>
        /// Last BLACK value parsed from a status reply; UPDATE only acts on the exact strings
        /// "enabled" and "disabled".
        /// </summary>
        CrestronString SBLACK;
        /// <summary>
        /// Last VIEW value parsed from a status reply, compared in UPDATE against "IN1" to "IN4".
        /// </summary>
        CrestronString SVIEW;
        /// <summary>
        /// Line terminator that ends each "key =&gt; value" field; set to "\r\n" on every receive.
        /// </summary>
        CrestronString SDELIMITER;
        /// <summary>
        /// Delegates bound in LogosSplusInitialize to the matching CallbackFn methods and passed to
        /// CreateWait.
        /// </summary>
        WaitFunction WAITTOPOLL_Callback;
        WaitFunction __SPLS_TMPVAR__WAITLABEL_3___Callback;
        WaitFunction __SPLS_TMPVAR__WAITLABEL_4___Callback;
        WaitFunction __SPLS_TMPVAR__WAITLABEL_5___Callback;
        SplusNVRAM _SplusNVRAM;

        /// <summary>
        /// Signal index constants. Each value is the position used when the matching input, output
        /// or parameter is created and added to its list in LogosSplusInitialize.
        /// </summary>
        const uint SOURCE1__DigitalInput__ = 0;
        const uint SOURCE2__DigitalInput__ = 1;
        const uint SOURCE3__DigitalInput__ = 2;
        const uint SOURCE4__DigitalInput__ = 3;
        const uint BLACK__DigitalInput__ = 4;
        const uint SHOW__DigitalInput__ = 5;
        const uint SAVEASDEFAULT__DigitalInput__ = 6;
        const uint REBOOTDEVICE__DigitalInput__ = 7;
        const uint FACTORYDEFAULT__DigitalInput__ = 8;
        const uint POLL__DigitalInput__ = 9;
        const uint RX__DOLLAR____AnalogSerialInput__ = 0;
        const uint SOURCE1_FB__DigitalOutput__ = 0;
        const uint SOURCE2_FB__DigitalOutput__ = 1;
        const uint SOURCE3_FB__DigitalOutput__ = 2;
        const uint SOURCE4_FB__DigitalOutput__ = 3;
        const uint BLACK_FB__DigitalOutput__ = 4;
        const uint FX3_FIRMWARE__AnalogSerialOutput__ = 0;
        const uint FPGA_FIRMWARE__AnalogSerialOutput__ = 1;
        const uint EDID__AnalogSerialOutput__ = 2;
        const uint SOURCE1_RES__AnalogSerialOutput__ = 3;
        const uint SOURCE2_RES__AnalogSerialOutput__ = 4;
        const uint SOURCE3_RES__AnalogSerialOutput__ = 5;
        const uint SOURCE4_RES__AnalogSerialOutput__ = 6;
        const uint TX__DOLLAR____AnalogSerialOutput__ = 7;
        /// <summary>
        /// CONTROL is registered as parameter 10, after the ten digital inputs 0 to 9.
        /// </summary>
        const uint CONTROL__Parameter__ = 10;
        /// <summary>
        /// Drops all four source feedbacks to 0. BLACK_FB is left untouched. Called before a new
        /// view is shown so that at most one source output ends up high.
        /// </summary>
        private void CLEAROUTPUT (  SplusExecutionContext __context__ ) 
            { 
            
            __context__.SourceCodeLine = 150;
            SOURCE1_FB  .Value = (uint) ( 0 ) ; 
            __context__.SourceCodeLine = 151;
            SOURCE2_FB  .Value = (uint) ( 0 ) ; 
            __context__.SourceCodeLine = 152;
            SOURCE3_FB  .Value = (uint) ( 0 ) ; 
            __context__.SourceCodeLine = 153;
            SOURCE4_FB  .Value = (uint) ( 0 ) ; 
            
            }
            
        /// <summary>
        /// Returns the text in SOURCE between the first occurrence of S1 and the next S2 after it,
        /// or "-" if either is missing. Find gives 1-based positions. For example, with SOURCE "FX3
        /// =&gt;1.2\r\n" and S1 "FX3 =&gt;", Find returns 1 and the length is 6, so P1 = 7. The
        /// first "\r\n" at or after 7 is at 10, so Mid(SOURCE, 7, 3) returns "1.2". Any space after
        /// the key is kept in the result, so keys that end with a space give values without it.
        /// </summary>
        private CrestronString SEARCH (  SplusExecutionContext __context__, CrestronString S1 , CrestronString S2 , CrestronString SOURCE ) 
            { 
            
            __context__.SourceCodeLine = 158;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Find( S1 , SOURCE ) > 0 ))  ) ) 
                { 
                __context__.SourceCodeLine = 160;
                // P1 points just past the key, where the value starts.
                P1 = (ushort) ( (Functions.Find( S1 , SOURCE ) + Functions.Length( S1 )) ) ; 
                __context__.SourceCodeLine = 162;
                // The delimiter search starts at P1, so an earlier delimiter in front of the key
                // cannot end the value.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Find( S2 , SOURCE , (int)( P1 ) ) > 0 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 164;
                    P2 = (ushort) ( Functions.Find( S2 , SOURCE , (int)( P1 ) ) ) ; 
                    __context__.SourceCodeLine = 165;
                    // The length P2 - P1 excludes the delimiter itself. It is 0, giving an empty
                    // string, when the delimiter directly follows the key.
                    return ( Functions.Mid ( SOURCE ,  (int) ( P1 ) ,  (int) ( (P2 - P1) ) ) ) ; 
                    } 
                
                __context__.SourceCodeLine = 169;
                // Key found but no delimiter after it: the value counts as missing, the same as an
                // absent key.
                return ( "-" ) ; 
                } 
            
            __context__.SourceCodeLine = 174;
            return ( "-" ) ; 
            
            }
            
        /// <summary>
        /// Turns the parsed SBLACK and SVIEW strings into feedback levels. The receive handler
        /// calls it after those fields have been refreshed.
        /// </summary>
        private void UPDATE (  SplusExecutionContext __context__ ) 
            { 
            
            __context__.SourceCodeLine = 180;
            Trace( "function Update") ; 
            __context__.SourceCodeLine = 183;
            // Any BLACK value other than "enabled" or "disabled", including the "-" that SEARCH
            // returns when the key is missing, leaves BLACK_FB at its previous level.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (SBLACK == "enabled"))  ) ) 
                { 
                __context__.SourceCodeLine = 184;
                BLACK_FB  .Value = (uint) ( 1 ) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 185;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (SBLACK == "disabled"))  ) ) 
                    { 
                    __context__.SourceCodeLine = 186;
                    BLACK_FB  .Value = (uint) ( 0 ) ; 
                    } 
                
                }
            
            __context__.SourceCodeLine = 189;
            // The IN1/IN2 and IN3/IN4 checks are two separate chains. SVIEW can match only one
            // string, so at most one source output is set.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (SVIEW == "IN1"))  ) ) 
                { 
                __context__.SourceCodeLine = 191;
                // Clearing only happens when the target output is not already high. From the
                // receive handler all four outputs have just been cleared, so this always clears
                // again before setting.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SOURCE1_FB  .Value == 0 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 192;
                    CLEAROUTPUT (  __context__  ) ; 
                    } 
                
                __context__.SourceCodeLine = 193;
                SOURCE1_FB  .Value = (uint) ( 1 ) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 195;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (SVIEW == "IN2"))  ) ) 
                    { 
                    __context__.SourceCodeLine = 197;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SOURCE2_FB  .Value == 0 ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 198;
                        CLEAROUTPUT (  __context__  ) ; 
                        } 
                    
                    __context__.SourceCodeLine = 199;
                    SOURCE2_FB  .Value = (uint) ( 1 ) ; 
                    } 
                
                }
            
            __context__.SourceCodeLine = 201;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (SVIEW == "IN3"))  ) ) 
                { 
                __context__.SourceCodeLine = 203;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SOURCE3_FB  .Value == 0 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 204;
                    CLEAROUTPUT (  __context__  ) ; 
                    } 
                
                __context__.SourceCodeLine = 205;
                SOURCE3_FB  .Value = (uint) ( 1 ) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 207;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (SVIEW == "IN4"))  ) ) 
                    { 
                    __context__.SourceCodeLine = 209;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SOURCE4_FB  .Value == 0 ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 210;
                        CLEAROUTPUT (  __context__  ) ; 
                        } 
                    
                    __context__.SourceCodeLine = 211;
                    SOURCE4_FB  .Value = (uint) ( 1 ) ; 
                    } 
                
                }
            
            
            }
            
        /// <summary>
        /// Handles new data on RX$. It takes one reply up to "ACK\r\n" and discards whatever else
        /// is buffered. A reply containing "=&gt;" is treated as a status report and parsed into
        /// the outputs. Any other reply can trigger a follow-up GET when POLL is held high and
        /// READYTOPOLL allows it. The wait then holds off the next automatic GET.
        /// </summary>
        object RX__DOLLAR___OnChange_0 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 220;
                // Gather takes the text through the "ACK\r\n" terminator, so the parsed fields all
                // come from a single reply.
                STEMP  .UpdateValue ( Functions.Gather ( "ACK\x0D\x0A" , RX__DOLLAR__  )  ) ; 
                __context__.SourceCodeLine = 221;
                // Anything left in the buffer after the first reply is dropped, so a second reply
                // arriving in the same chunk is not parsed.
                Functions.ClearBuffer (  RX__DOLLAR__ ) ; 
                __context__.SourceCodeLine = 222;
                // The condition is constant, so the gathered reply is traced on every receive.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( true ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 223;
                    Trace( "sTemp={0}", STEMP ) ; 
                    } 
                
                __context__.SourceCodeLine = 225;
                SDELIMITER  .UpdateValue ( "\x0D\x0A"  ) ; 
                __context__.SourceCodeLine = 227;
                // Find returns a position, and any non-zero position counts as true, so the
                // presence of "=>" anywhere selects status parsing.
                if ( Functions.TestForTrue  ( ( Functions.Find( "=>" , STEMP ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 229;
                    // Each field is looked up independently in STEMP. A key missing from the reply
                    // sets its output to "-" instead of keeping the old value.
                    FX3_FIRMWARE  .UpdateValue ( SEARCH (  __context__ , "FX3 =>", SDELIMITER, STEMP)  ) ; 
                    __context__.SourceCodeLine = 230;
                    FPGA_FIRMWARE  .UpdateValue ( SEARCH (  __context__ , "FPGA =>", SDELIMITER, STEMP)  ) ; 
                    __context__.SourceCodeLine = 231;
                    EDID  .UpdateValue ( SEARCH (  __context__ , "EDID =>", SDELIMITER, STEMP)  ) ; 
                    __context__.SourceCodeLine = 232;
                    SOURCE1_RES  .UpdateValue ( SEARCH (  __context__ , "Input 1 =>", SDELIMITER, STEMP)  ) ; 
                    __context__.SourceCodeLine = 233;
                    SOURCE2_RES  .UpdateValue ( SEARCH (  __context__ , "Input 2 =>", SDELIMITER, STEMP)  ) ; 
                    __context__.SourceCodeLine = 234;
                    SOURCE3_RES  .UpdateValue ( SEARCH (  __context__ , "Input 3 =>", SDELIMITER, STEMP)  ) ; 
                    __context__.SourceCodeLine = 235;
                    SOURCE4_RES  .UpdateValue ( SEARCH (  __context__ , "Input 4 =>", SDELIMITER, STEMP)  ) ; 
                    __context__.SourceCodeLine = 237;
                    // All source feedbacks are cleared before the new view is parsed. When VIEW is
                    // missing or not IN1 to IN4, all four stay low after UPDATE.
                    CLEAROUTPUT (  __context__  ) ; 
                    __context__.SourceCodeLine = 240;
                    // The VIEW and BLACK keys include the trailing space, so values such as "IN1"
                    // and "enabled" match UPDATE's exact comparisons.
                    SVIEW  .UpdateValue ( SEARCH (  __context__ , "VIEW => ", SDELIMITER, STEMP)  ) ; 
                    __context__.SourceCodeLine = 241;
                    SBLACK  .UpdateValue ( SEARCH (  __context__ , "BLACK => ", SDELIMITER, STEMP)  ) ; 
                    __context__.SourceCodeLine = 243;
                    UPDATE (  __context__  ) ; 
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 245;
                    // An automatic GET needs both POLL currently high and READYTOPOLL set.
                    // Clearing the flag first means further non-status replies send nothing until
                    // WAITTOPOLL fires or a button push sets the flag again.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (Functions.TestForTrue( Functions.BoolToInt( POLL  .Value == 1 ) ) && Functions.TestForTrue( Functions.BoolToInt( READYTOPOLL == 1 ) )) ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 247;
                        READYTOPOLL = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 248;
                        MakeString ( TX__DOLLAR__ , "{0}GET{1}", D1 , D2 ) ; 
                        __context__.SourceCodeLine = 249;
                        // After a delay of 500, the callback sets READYTOPOLL to 1 so the next
                        // non-status reply may poll again.
                        CreateWait ( "WAITTOPOLL" , 500 , WAITTOPOLL_Callback ) ;
                        }
                    
                    }
                
                __context__.SourceCodeLine = 253;
                // Runs on every receive path, so STEMP starts empty for the next reply.
                Functions.ClearBuffer ( STEMP ) ; 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Expiry of WAITTOPOLL. Removes the wait from the active list, then re-enables the automatic
    /// GET.
    /// </summary>
    public void WAITTOPOLL_CallbackFn( object stateInfo )
    {
    try
    {
        Wait __LocalWait__ = (Wait)stateInfo;
        SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
        __LocalWait__.RemoveFromList();
        
        
        __context__.SourceCodeLine = 250;
        READYTOPOLL = (ushort) ( 1 ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(); }
    }
    
    /// <summary>
    /// SOURCE1 push: re-enables polling, asks any pending WAITTOPOLL wait to expire at once, and
    /// sends the IN1 command framed by D1 and D2. With CONTROL = 1 the text sent is "$IN1$";
    /// otherwise it is "&lt;IN1&gt;".
    /// </summary>
    object SOURCE1_OnPush_1 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            __context__.SourceCodeLine = 256;
            // READYTOPOLL is set directly, so the reply to this command can trigger a GET even if
            // the RetimeWait has no pending wait to act on.
            READYTOPOLL = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 256;
            RetimeWait ( (int)( 0 ) , "WAITTOPOLL" ) ; 
            __context__.SourceCodeLine = 256;
            MakeString ( TX__DOLLAR__ , "{0}IN1{1}", D1 , D2 ) ; 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
    /// <summary>
    /// Same sequence as SOURCE1, sending IN2.
    /// </summary>
    object SOURCE2_OnPush_2 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            __context__.SourceCodeLine = 258;
            READYTOPOLL = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 258;
            RetimeWait ( (int)( 0 ) , "WAITTOPOLL" ) ; 
            __context__.SourceCodeLine = 258;
            MakeString ( TX__DOLLAR__ , "{0}IN2{1}", D1 , D2 ) ; 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
    /// <summary>
    /// Same sequence as SOURCE1, sending IN3.
    /// </summary>
    object SOURCE3_OnPush_3 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            __context__.SourceCodeLine = 260;
            READYTOPOLL = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 260;
            RetimeWait ( (int)( 0 ) , "WAITTOPOLL" ) ; 
            __context__.SourceCodeLine = 260;
            MakeString ( TX__DOLLAR__ , "{0}IN3{1}", D1 , D2 ) ; 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
    /// <summary>
    /// Same sequence as SOURCE1, sending IN4.
    /// </summary>
    object SOURCE4_OnPush_4 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            __context__.SourceCodeLine = 262;
            READYTOPOLL = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 262;
            RetimeWait ( (int)( 0 ) , "WAITTOPOLL" ) ; 
            __context__.SourceCodeLine = 262;
            MakeString ( TX__DOLLAR__ , "{0}IN4{1}", D1 , D2 ) ; 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
    /// <summary>
    /// Same sequence as SOURCE1, sending BLK. The black state shown on BLACK_FB only changes when a
    /// later status reply reports it.
    /// </summary>
    object BLACK_OnPush_5 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            __context__.SourceCodeLine = 264;
            READYTOPOLL = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 264;
            RetimeWait ( (int)( 0 ) , "WAITTOPOLL" ) ; 
            __context__.SourceCodeLine = 264;
            MakeString ( TX__DOLLAR__ , "{0}BLK{1}", D1 , D2 ) ; 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
    /// <summary>
    /// Same sequence as SOURCE1, sending SHW.
    /// </summary>
    object SHOW_OnPush_6 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            __context__.SourceCodeLine = 266;
            READYTOPOLL = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 266;
            RetimeWait ( (int)( 0 ) , "WAITTOPOLL" ) ; 
            __context__.SourceCodeLine = 266;
            MakeString ( TX__DOLLAR__ , "{0}SHW{1}", D1 , D2 ) ; 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
    /// <summary>
    /// Same sequence as SOURCE1, sending SAVE.
    /// </summary>
    object SAVEASDEFAULT_OnPush_7 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            __context__.SourceCodeLine = 268;
            READYTOPOLL = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 268;
            RetimeWait ( (int)( 0 ) , "WAITTOPOLL" ) ; 
            __context__.SourceCodeLine = 268;
            MakeString ( TX__DOLLAR__ , "{0}SAVE{1}", D1 , D2 ) ; 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
    /// <summary>
    /// Sends GET directly on the push. While POLL stays high, each acknowledged reply without
    /// "=&gt;" can also send a GET through the receive handler, at most once per WAITTOPOLL
    /// interval.
    /// </summary>
    object POLL_OnPush_8 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            __context__.SourceCodeLine = 270;
            READYTOPOLL = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 270;
            RetimeWait ( (int)( 0 ) , "WAITTOPOLL" ) ; 
            __context__.SourceCodeLine = 270;
            MakeString ( TX__DOLLAR__ , "{0}GET{1}", D1 , D2 ) ; 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
    /// <summary>
    /// Sends RST, then schedules a GET after a delay of 1000 so status is requested once the device
    /// has had time to restart. It does not touch READYTOPOLL or WAITTOPOLL.
    /// </summary>
    object REBOOTDEVICE_OnPush_9 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            __context__.SourceCodeLine = 274;
            MakeString ( TX__DOLLAR__ , "{0}RST{1}", D1 , D2 ) ; 
            __context__.SourceCodeLine = 275;
            CreateWait ( "__SPLS_TMPVAR__WAITLABEL_3__" , 1000 , __SPLS_TMPVAR__WAITLABEL_3___Callback ) ;
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
    /// <summary>
    /// Second step of the reboot sequence: removes the wait from the active list and requests
    /// status with GET.
    /// </summary>
    public void __SPLS_TMPVAR__WAITLABEL_3___CallbackFn( object stateInfo )
    {
    try
    {
        Wait __LocalWait__ = (Wait)stateInfo;
        SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
        __LocalWait__.RemoveFromList();
        
        
        __context__.SourceCodeLine = 276;
        MakeString ( TX__DOLLAR__ , "{0}GET{1}", D1 , D2 ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(); }
    }
    
    /// <summary>
    /// Starts a three-step chain: RSTR now, then RST after a delay of 400, then GET after a further
    /// delay of 1000. Each step is scheduled by the previous wait's callback, so a later step only
    /// runs once the earlier wait has fired.
    /// </summary>
    object FACTORYDEFAULT_OnPush_10 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            __context__.SourceCodeLine = 281;
            MakeString ( TX__DOLLAR__ , "{0}RSTR{1}", D1 , D2 ) ; 
            __context__.SourceCodeLine = 282;
            CreateWait ( "__SPLS_TMPVAR__WAITLABEL_4__" , 400 , __SPLS_TMPVAR__WAITLABEL_4___Callback ) ;
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
    /// <summary>
    /// Second step of the factory-default chain: sends RST and schedules the final GET.
    /// </summary>
    public void __SPLS_TMPVAR__WAITLABEL_4___CallbackFn( object stateInfo )
    {
    try
    {
        Wait __LocalWait__ = (Wait)stateInfo;
        SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
        __LocalWait__.RemoveFromList();
        
        
        __context__.SourceCodeLine = 284;
        MakeString ( TX__DOLLAR__ , "{0}RST{1}", D1 , D2 ) ; 
        __context__.SourceCodeLine = 285;
        CreateWait ( "__SPLS_TMPVAR__WAITLABEL_5__" , 1000 , __SPLS_TMPVAR__WAITLABEL_5___Callback ) ;
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(); }
    }
    
    /// <summary>
    /// Final step of the factory-default chain; requests status so the outputs reflect the device's
    /// state.
    /// </summary>
    public void __SPLS_TMPVAR__WAITLABEL_5___CallbackFn( object stateInfo )
    {
    try
    {
        Wait __LocalWait__ = (Wait)stateInfo;
        SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
        __LocalWait__.RemoveFromList();
        
        
        __context__.SourceCodeLine = 286;
        MakeString ( TX__DOLLAR__ , "{0}GET{1}", D1 , D2 ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(); }
    }
    
    /// <summary>
    /// Runs once at startup. It allows automatic polling and fixes the command delimiters from
    /// CONTROL. Commands sent before this point have no delimiters set.
    /// </summary>
    public override object FunctionMain (  object __obj__ ) 
        { 
        try
        {
            SplusExecutionContext __context__ = SplusFunctionMainStartCode();
            
                
                __context__.SourceCodeLine = 294;
                READYTOPOLL = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 296;
                // Only the exact value 1 selects "$" framing; 0 and every other value fall through
                // to "<" and ">".
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (CONTROL  .Value == 1))  ) ) 
                    { 
                    __context__.SourceCodeLine = 298;
                    D1  .UpdateValue ( "$"  ) ; 
                    __context__.SourceCodeLine = 299;
                    D2  .UpdateValue ( "$"  ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 303;
                    D1  .UpdateValue ( "<"  ) ; 
                    __context__.SourceCodeLine = 304;
                    D2  .UpdateValue ( ">"  ) ; 
                    } 
                
                
                
                
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
        return __obj__; 
        }
        
        
    /// <summary>
    /// Allocates the working strings with their fixed capacities. It creates every input, output
    /// and parameter and adds each to its list under its index constant. It then binds the wait
    /// delegates and attaches the push and serial-change handlers. The handlers can only run once
    /// this has completed.
    /// </summary>
    public override void LogosSplusInitialize()
    {
        _SplusNVRAM = new SplusNVRAM( this );
        
        // D1 and D2 have capacity 1, enough for the single-character delimiters set in
        // FunctionMain.
        D1  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 1, this );
        D2  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 1, this );
        // STEMP holds at most 255 characters of a gathered reply, which bounds the text SEARCH can
        // parse.
        STEMP  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 255, this );
        SPOS  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 2, this );
        // SBLACK (20) and SVIEW (10) only need to hold values such as "disabled" and "IN1".
        SBLACK  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 20, this );
        SVIEW  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 10, this );
        SDELIMITER  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 10, this );
        SPIP = new CrestronString[ 5 ];
        for( uint i = 0; i < 5; i++ )
            SPIP [i] = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 2, this );
            
        SOURCE1 = new Crestron.Logos.SplusObjects.DigitalInput( SOURCE1__DigitalInput__, this );
        m_DigitalInputList.Add( SOURCE1__DigitalInput__, SOURCE1 );
        
        SOURCE2 = new Crestron.Logos.SplusObjects.DigitalInput( SOURCE2__DigitalInput__, this );
        m_DigitalInputList.Add( SOURCE2__DigitalInput__, SOURCE2 );
        
        SOURCE3 = new Crestron.Logos.SplusObjects.DigitalInput( SOURCE3__DigitalInput__, this );
        m_DigitalInputList.Add( SOURCE3__DigitalInput__, SOURCE3 );
        
        SOURCE4 = new Crestron.Logos.SplusObjects.DigitalInput( SOURCE4__DigitalInput__, this );
        m_DigitalInputList.Add( SOURCE4__DigitalInput__, SOURCE4 );
        
        BLACK = new Crestron.Logos.SplusObjects.DigitalInput( BLACK__DigitalInput__, this );
        m_DigitalInputList.Add( BLACK__DigitalInput__, BLACK );
        
        SHOW = new Crestron.Logos.SplusObjects.DigitalInput( SHOW__DigitalInput__, this );
        m_DigitalInputList.Add( SHOW__DigitalInput__, SHOW );
        
        SAVEASDEFAULT = new Crestron.Logos.SplusObjects.DigitalInput( SAVEASDEFAULT__DigitalInput__, this );
        m_DigitalInputList.Add( SAVEASDEFAULT__DigitalInput__, SAVEASDEFAULT );
        
        REBOOTDEVICE = new Crestron.Logos.SplusObjects.DigitalInput( REBOOTDEVICE__DigitalInput__, this );
        m_DigitalInputList.Add( REBOOTDEVICE__DigitalInput__, REBOOTDEVICE );
        
        FACTORYDEFAULT = new Crestron.Logos.SplusObjects.DigitalInput( FACTORYDEFAULT__DigitalInput__, this );
        m_DigitalInputList.Add( FACTORYDEFAULT__DigitalInput__, FACTORYDEFAULT );
        
        POLL = new Crestron.Logos.SplusObjects.DigitalInput( POLL__DigitalInput__, this );
        m_DigitalInputList.Add( POLL__DigitalInput__, POLL );
        
        SOURCE1_FB = new Crestron.Logos.SplusObjects.DigitalOutput( SOURCE1_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( SOURCE1_FB__DigitalOutput__, SOURCE1_FB );
        
        SOURCE2_FB = new Crestron.Logos.SplusObjects.DigitalOutput( SOURCE2_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( SOURCE2_FB__DigitalOutput__, SOURCE2_FB );
        
        SOURCE3_FB = new Crestron.Logos.SplusObjects.DigitalOutput( SOURCE3_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( SOURCE3_FB__DigitalOutput__, SOURCE3_FB );
        
        SOURCE4_FB = new Crestron.Logos.SplusObjects.DigitalOutput( SOURCE4_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( SOURCE4_FB__DigitalOutput__, SOURCE4_FB );
        
        BLACK_FB = new Crestron.Logos.SplusObjects.DigitalOutput( BLACK_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( BLACK_FB__DigitalOutput__, BLACK_FB );
        
        FX3_FIRMWARE = new Crestron.Logos.SplusObjects.StringOutput( FX3_FIRMWARE__AnalogSerialOutput__, this );
        m_StringOutputList.Add( FX3_FIRMWARE__AnalogSerialOutput__, FX3_FIRMWARE );
        
        FPGA_FIRMWARE = new Crestron.Logos.SplusObjects.StringOutput( FPGA_FIRMWARE__AnalogSerialOutput__, this );
        m_StringOutputList.Add( FPGA_FIRMWARE__AnalogSerialOutput__, FPGA_FIRMWARE );
        
        EDID = new Crestron.Logos.SplusObjects.StringOutput( EDID__AnalogSerialOutput__, this );
        m_StringOutputList.Add( EDID__AnalogSerialOutput__, EDID );
        
        SOURCE1_RES = new Crestron.Logos.SplusObjects.StringOutput( SOURCE1_RES__AnalogSerialOutput__, this );
        m_StringOutputList.Add( SOURCE1_RES__AnalogSerialOutput__, SOURCE1_RES );
        
        SOURCE2_RES = new Crestron.Logos.SplusObjects.StringOutput( SOURCE2_RES__AnalogSerialOutput__, this );
        m_StringOutputList.Add( SOURCE2_RES__AnalogSerialOutput__, SOURCE2_RES );
        
        SOURCE3_RES = new Crestron.Logos.SplusObjects.StringOutput( SOURCE3_RES__AnalogSerialOutput__, this );
        m_StringOutputList.Add( SOURCE3_RES__AnalogSerialOutput__, SOURCE3_RES );
        
        SOURCE4_RES = new Crestron.Logos.SplusObjects.StringOutput( SOURCE4_RES__AnalogSerialOutput__, this );
        m_StringOutputList.Add( SOURCE4_RES__AnalogSerialOutput__, SOURCE4_RES );
        
        TX__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( TX__DOLLAR____AnalogSerialOutput__, this );
        m_StringOutputList.Add( TX__DOLLAR____AnalogSerialOutput__, TX__DOLLAR__ );
        
        // RX$ is a buffer input with a capacity of 65534, so replies accumulate there until the
        // handler gathers and clears them.
        RX__DOLLAR__ = new Crestron.Logos.SplusObjects.BufferInput( RX__DOLLAR____AnalogSerialInput__, 65534, this );
        m_StringInputList.Add( RX__DOLLAR____AnalogSerialInput__, RX__DOLLAR__ );
        
        CONTROL = new UShortParameter( CONTROL__Parameter__, this );
        m_ParameterList.Add( CONTROL__Parameter__, CONTROL );
        
        
        // Each wait label passed to CreateWait is paired here with the callback that runs when
        // that wait expires.
        WAITTOPOLL_Callback = new WaitFunction( WAITTOPOLL_CallbackFn );
        __SPLS_TMPVAR__WAITLABEL_3___Callback = new WaitFunction( __SPLS_TMPVAR__WAITLABEL_3___CallbackFn );
        __SPLS_TMPVAR__WAITLABEL_4___Callback = new WaitFunction( __SPLS_TMPVAR__WAITLABEL_4___CallbackFn );
        __SPLS_TMPVAR__WAITLABEL_5___Callback = new WaitFunction( __SPLS_TMPVAR__WAITLABEL_5___CallbackFn );
        // Serial changes on RX$ go to the parsing handler; each button runs its handler on the
        // push (rising) edge only.
        RX__DOLLAR__.OnSerialChange.Add( new InputChangeHandlerWrapper( RX__DOLLAR___OnChange_0, false ) );
        SOURCE1.OnDigitalPush.Add( new InputChangeHandlerWrapper( SOURCE1_OnPush_1, false ) );
        SOURCE2.OnDigitalPush.Add( new InputChangeHandlerWrapper( SOURCE2_OnPush_2, false ) );
        SOURCE3.OnDigitalPush.Add( new InputChangeHandlerWrapper( SOURCE3_OnPush_3, false ) );
        SOURCE4.OnDigitalPush.Add( new InputChangeHandlerWrapper( SOURCE4_OnPush_4, false ) );
        BLACK.OnDigitalPush.Add( new InputChangeHandlerWrapper( BLACK_OnPush_5, false ) );
        SHOW.OnDigitalPush.Add( new InputChangeHandlerWrapper( SHOW_OnPush_6, false ) );
        SAVEASDEFAULT.OnDigitalPush.Add( new InputChangeHandlerWrapper( SAVEASDEFAULT_OnPush_7, false ) );
        POLL.OnDigitalPush.Add( new InputChangeHandlerWrapper( POLL_OnPush_8, false ) );
        REBOOTDEVICE.OnDigitalPush.Add( new InputChangeHandlerWrapper( REBOOTDEVICE_OnPush_9, false ) );
        FACTORYDEFAULT.OnDigitalPush.Add( new InputChangeHandlerWrapper( FACTORYDEFAULT_OnPush_10, false ) );
        // The NVRAM structure declares no fields, so no values persist across restarts.
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
        
    }
    public override void LogosSimplSharpInitialize()
    {
        
        
    }
    
    /// <summary>
    /// Passes the instance name, reference ID and string encoding to the SplusObject base; all
    /// other setup happens in LogosSplusInitialize.
    /// </summary>
    public UserModuleClass_TALNETIA ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
    /// <summary>
    /// Returns 1 for a null reference and 0 otherwise, as an integer instead of a bool.
    /// </summary>
    public int IsNull( object obj )
    {
        return (obj == null) ? 1 : 0;
    }
    
    /// <summary>
    /// Persistent-storage structure for the module; it is empty, so nothing is saved.
    /// </summary>
    [SplusStructAttribute(-1, true, false)]
    public class SplusNVRAM : SplusStructureBase
    {
    
        public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
        
    }
    
    /// <summary>
    /// Wraps CEvent so that Reset, Set and Wait report success as 1 or 0 instead of bool.
    /// </summary>
    public class __CEvent__ : CEvent
    {
        public __CEvent__() : base() {}
        
        public void Close() { base.Close(); }
        
        public int Reset() { return base.Reset() ? 1 : 0; }
        
        public int Set() { return base.Set() ? 1 : 0; }
        
        /// <summary>
        /// Returns 1 if the event was signalled within timeOutInMs milliseconds, 0 otherwise.
        /// </summary>
        public int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
        
    }
    
    /// <summary>
    /// Wraps CMutex so that WaitForMutex reports its result as 1 or 0.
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
