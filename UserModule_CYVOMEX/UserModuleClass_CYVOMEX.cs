/*
 * Drives a video device over a serial link as a SIMPL+ style module. Digital pushes and analog
 * settings become framed text commands on TX$, and replies on RX$ are parsed into firmware, EDID,
 * resolution and layout feedback. Every command sits between the D1 and D2 framing strings that
 * FunctionMain picks from the CONTROL parameter, so FunctionMain must run before any command is
 * built. The receive handler takes one reply, pulls labelled values out with SEARCH, drops the
 * layout outputs with CLEAROUTPUT and lets UPDATE raise the matching layout, black and position
 * feedback. Automatic polling is paced by the READYTOPOLL flag and the "WAITTOPOLL" wait, and PIP
 * position, left input and background input are range-checked and kept for later commands.
 */
using System;
using Crestron.SimplSharp;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;

namespace UserModule_CYVOMEX
{
    /// <summary>
    /// Every event handler, wait callback and helper below reads and writes the same instance
    /// fields, so the parse scratch values, the poll flag and the stored PIP, left and background
    /// choices are shared across all of them.
    /// </summary>
    public class UserModuleClass_CYVOMEX : SplusObject
    {
        /// <summary>
        /// Static, so one lock object is shared by every instance of this class rather than one per
        /// module.
        /// </summary>
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        #region FUNCTIONS
        
        /// <summary>
        /// Drives all five layout feedback outputs low so that, once the caller raises the new one,
        /// at most one layout reads high; BLACK_FB and the analog feedback outputs are left
        /// untouched.
        /// </summary>
        void CLEAROUTPUT ( SplusExecutionContext __context__ ) 
            { 
            
            __context__.SourceCodeLine = 192;
            SINGLE1_FB  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 193;
            SINGLE2_FB  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 194;
            SIDEBYSIDE_FB  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 195;
            BIGANDSMALL_FB  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 196;
            PIP_FB  .Value = (ushort) ( 0 ) ; 
            
            }
            
        /// <summary>
        /// Returns the text between the first S1 in SOURCE and the next S2 after it, using the
        /// 1-based positions of Find and Mid. Example: SOURCE "VIEW =&gt; S1\r", S1 "VIEW =&gt; "
        /// (8 chars) found at 1 gives P1 9, "\r" is found at 11, and Mid(SOURCE, 9, 2) returns
        /// "S1". The result is "-" when either marker is absent.
        /// </summary>
        CrestronString SEARCH ( SplusExecutionContext __context__, CrestronString S1 , CrestronString S2 , CrestronString SOURCE ) 
            { 
            
            __context__.SourceCodeLine = 201;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.Find( S1 , SOURCE ) > 0))  ) ) 
                { 
                __context__.SourceCodeLine = 203;
                // P1 is the first position past the label, held in a shared field and overwritten
                // by every call, so callers must use the return value and not P1 or P2 afterwards.
                P1 = (ushort) ( (Functions.Find( S1 , SOURCE ) + Functions.Length( S1 )) ) ; 
                __context__.SourceCodeLine = 205;
                // The delimiter search starts at P1, so a delimiter that occurs before or inside
                // the label is never taken as the end of the value.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.Find( S2 , SOURCE ,  (int) ( P1 ) ) > 0))  ) ) 
                    { 
                    __context__.SourceCodeLine = 207;
                    P2 = (ushort) ( Functions.Find( S2 , SOURCE ,  (int) ( P1 ) ) ) ; 
                    __context__.SourceCodeLine = 208;
                    // P2 - P1 excludes the delimiter itself; when the delimiter directly follows
                    // the label, the length is 0 and the result is an empty string rather than
                    // "-".
                    return ( Functions.Mid( SOURCE ,  (int) ( P1 ) ,  (int) ( (P2 - P1) ) ) ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 212;
                    // Label present but no delimiter after it; the "-" goes straight to whatever
                    // output the caller feeds, and UPDATE treats it as matching no view and no
                    // black state.
                    return ( "-" ) ; 
                    } 
                
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 217;
                // Label absent from the reply; same "-" result as a missing delimiter, so callers
                // cannot tell the two cases apart.
                return ( "-" ) ; 
                } 
            
            }
            
        /// <summary>
        /// Turns the parsed SVIEW and SBLACK text into feedback. The view checks run in a fixed
        /// order, exact "S1" and "S2" first, then substring tests for "SS", "BS" and "PP", and the
        /// first match wins. A view that matches nothing, such as "-", raises no layout output.
        /// </summary>
        void UPDATE ( SplusExecutionContext __context__ ) 
            { 
            
            __context__.SourceCodeLine = 223;
            Trace( "function Update") ; 
            __context__.SourceCodeLine = 226;
            // BLACK_FB changes only on the exact words "enabled" or "disabled"; any other text,
            // including "-", leaves it at its previous state.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SBLACK == "enabled" ))  ) ) 
                {
                __context__.SourceCodeLine = 227;
                BLACK_FB  .Value = (ushort) ( 1 ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 228;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SBLACK == "disabled" ))  ) ) 
                    {
                    __context__.SourceCodeLine = 229;
                    BLACK_FB  .Value = (ushort) ( 0 ) ; 
                    }
                
                }
            
            __context__.SourceCodeLine = 232;
            // Exact comparison, so a view like "S1x" falls through to the substring tests below.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SVIEW == "S1" ))  ) ) 
                { 
                __context__.SourceCodeLine = 234;
                // The other layouts are cleared only when this one is not already high, so
                // reporting the same layout again does not pulse the other outputs.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( SINGLE1_FB  .Value == 0 ))  ) ) 
                    {
                    __context__.SourceCodeLine = 235;
                    CLEAROUTPUT ( __context__ ) ; 
                    }
                
                __context__.SourceCodeLine = 236;
                SINGLE1_FB  .Value = (ushort) ( 1 ) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 238;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SVIEW == "S2" ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 240;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( SINGLE2_FB  .Value == 0 ))  ) ) 
                        {
                        __context__.SourceCodeLine = 241;
                        CLEAROUTPUT ( __context__ ) ; 
                        }
                    
                    __context__.SourceCodeLine = 242;
                    SINGLE2_FB  .Value = (ushort) ( 1 ) ; 
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 244;
                    // Find looks anywhere in SVIEW, not only at its start; the digit read below
                    // assumes the code begins at the first character.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Find( "SS" , SVIEW ) > 0 ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 246;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( SIDEBYSIDE_FB  .Value == 0 ))  ) ) 
                            {
                            __context__.SourceCodeLine = 247;
                            CLEAROUTPUT ( __context__ ) ; 
                            }
                        
                        __context__.SourceCodeLine = 248;
                        SIDEBYSIDE_FB  .Value = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 249;
                        // The third character is the left input digit: "SS2" gives Mid "2" and
                        // LEFT_INPUT_FB 2. A missing or non-digit character is converted by Atoi
                        // rather than rejected.
                        LEFT_INPUT_FB  .Value = (ushort) ( Functions.Atoi( Functions.Mid( SVIEW , (int)( 3 ) , (int)( 1 ) ) ) ) ; 
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 251;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Find( "BS" , SVIEW ) > 0 ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 253;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( BIGANDSMALL_FB  .Value == 0 ))  ) ) 
                                {
                                __context__.SourceCodeLine = 254;
                                CLEAROUTPUT ( __context__ ) ; 
                                }
                            
                            __context__.SourceCodeLine = 255;
                            BIGANDSMALL_FB  .Value = (ushort) ( 1 ) ; 
                            __context__.SourceCodeLine = 256;
                            // Same digit rule as side by side: "BS1" sets LEFT_INPUT_FB to 1.
                            LEFT_INPUT_FB  .Value = (ushort) ( Functions.Atoi( Functions.Mid( SVIEW , (int)( 3 ) , (int)( 1 ) ) ) ) ; 
                            } 
                        
                        else 
                            {
                            __context__.SourceCodeLine = 258;
                            // PIP replies are read as two corner letters at positions 3–4 and a
                            // background digit at position 5, the same layout ADV_PIP sends, e.g.
                            // "PPTR2".
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Find( "PP" , SVIEW ) > 0 ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 260;
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( PIP_FB  .Value == 0 ))  ) ) 
                                    {
                                    __context__.SourceCodeLine = 261;
                                    CLEAROUTPUT ( __context__ ) ; 
                                    }
                                
                                __context__.SourceCodeLine = 262;
                                PIP_FB  .Value = (ushort) ( 1 ) ; 
                                __context__.SourceCodeLine = 263;
                                // Fifth character: "PPTR2" gives BACKGROUND_INPUT_FB 2.
                                BACKGROUND_INPUT_FB  .Value = (ushort) ( Functions.Atoi( Functions.Mid( SVIEW , (int)( 5 ) , (int)( 1 ) ) ) ) ; 
                                __context__.SourceCodeLine = 265;
                                // SPOS holds two characters, exactly the corner code taken from
                                // positions 3 and 4.
                                SPOS  .UpdateValue ( Functions.Mid ( SVIEW , (int)( 3 ) , (int)( 2 ) )  ) ; 
                                __context__.SourceCodeLine = 266;
                                // Corner codes map TR 1, TL 2, BR 3, BL 4, the same numbering as
                                // the SPIP slots filled in FunctionMain, so PIP_LOCATION_FB can be
                                // fed back into PIP_LOCATION. An unknown code leaves
                                // PIP_LOCATION_FB at its previous value.
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SPOS == "TR" ))  ) ) 
                                    {
                                    __context__.SourceCodeLine = 267;
                                    PIP_LOCATION_FB  .Value = (ushort) ( 1 ) ; 
                                    }
                                
                                else 
                                    {
                                    __context__.SourceCodeLine = 268;
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SPOS == "TL" ))  ) ) 
                                        {
                                        __context__.SourceCodeLine = 269;
                                        PIP_LOCATION_FB  .Value = (ushort) ( 2 ) ; 
                                        }
                                    
                                    else 
                                        {
                                        __context__.SourceCodeLine = 270;
                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SPOS == "BR" ))  ) ) 
                                            {
                                            __context__.SourceCodeLine = 271;
                                            PIP_LOCATION_FB  .Value = (ushort) ( 3 ) ; 
                                            }
                                        
                                        else 
                                            {
                                            __context__.SourceCodeLine = 272;
                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SPOS == "BL" ))  ) ) 
                                                {
                                                __context__.SourceCodeLine = 273;
                                                PIP_LOCATION_FB  .Value = (ushort) ( 4 ) ; 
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
            
        /// <summary>
        /// Runs when text arrives on RX$. A reply containing "=&gt;" is a status report and is
        /// parsed into every feedback output; any other reply can trigger the next automatic GET
        /// when POLL is held high. STEMP is emptied at the end in both cases.
        /// </summary>
        object RX__DOLLAR___OnChange_0 ( Object __EventInfo__ )
        {
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
                
                {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 282;
                // Takes the buffered text up to and including the "ACK\r\n" terminator into STEMP,
                // which holds at most 255 characters.
                STEMP  .UpdateValue ( Functions.Gather ( "ACK\r\n" , RX__DOLLAR__ )  ) ; 
                __context__.SourceCodeLine = 283;
                // Whatever follows the terminator is discarded, so each change event handles a
                // single reply and partial trailing text is not kept for the next one.
                Functions.ClearBuffer ( RX__DOLLAR__ ) ; 
                __context__.SourceCodeLine = 284;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( 1 == 1 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 285;
                    // Writes the raw reply to the trace output for inspection.
                    Trace( "sTemp={0}", STEMP ) ; 
                    } 
                
                __context__.SourceCodeLine = 287;
                // Every value in a status report ends at a carriage return, so SEARCH is always
                // given "\r" as the end marker.
                SDELIMITER  .UpdateValue ( "\r"  ) ; 
                __context__.SourceCodeLine = 289;
                // The "=>" marker separates a status report from a plain acknowledgement.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Find( "=>" , STEMP ) > 0 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 291;
                    // These labels have no trailing space, so the value keeps its leading space:
                    // "FX3 => abc\r" yields " abc" on FX3_FIRMWARE.
                    FX3_FIRMWARE  .UpdateValue ( SEARCH (  __context__ , "FX3 =>", SDELIMITER, STEMP)  ) ; 
                    __context__.SourceCodeLine = 292;
                    FPGA_FIRMWARE  .UpdateValue ( SEARCH (  __context__ , "FPGA =>", SDELIMITER, STEMP)  ) ; 
                    __context__.SourceCodeLine = 293;
                    EDID  .UpdateValue ( SEARCH (  __context__ , "EDID =>", SDELIMITER, STEMP)  ) ; 
                    __context__.SourceCodeLine = 294;
                    // MODEL picks the label set: 1 reads "CAM" and "CONT" into the first two
                    // resolution outputs, 2 reads "Input 1" to "Input 3". Any other value leaves
                    // all three resolution outputs unchanged.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( MODEL  .Value == 1 ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 295;
                        SOURCE1_RES  .UpdateValue ( SEARCH (  __context__ , "CAM =>", SDELIMITER, STEMP)  ) ; 
                        __context__.SourceCodeLine = 296;
                        SOURCE2_RES  .UpdateValue ( SEARCH (  __context__ , "CONT =>", SDELIMITER, STEMP)  ) ; 
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 298;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( MODEL  .Value == 2 ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 299;
                            SOURCE1_RES  .UpdateValue ( SEARCH (  __context__ , "Input 1 =>", SDELIMITER, STEMP)  ) ; 
                            __context__.SourceCodeLine = 300;
                            SOURCE2_RES  .UpdateValue ( SEARCH (  __context__ , "Input 2 =>", SDELIMITER, STEMP)  ) ; 
                            __context__.SourceCodeLine = 301;
                            SOURCE3_RES  .UpdateValue ( SEARCH (  __context__ , "Input 3 =>", SDELIMITER, STEMP)  ) ; 
                            } 
                        
                        } 
                    
                    __context__.SourceCodeLine = 303;
                    // All layout outputs drop before UPDATE runs, so after a report at most one
                    // layout output is high, and none is high if the view text matches nothing.
                    CLEAROUTPUT (  __context__ ) ; 
                    __context__.SourceCodeLine = 306;
                    // These labels include the trailing space, so SVIEW begins at the view code
                    // itself; UPDATE reads fixed character positions and depends on that.
                    SVIEW  .UpdateValue ( SEARCH (  __context__ , "VIEW => ", SDELIMITER, STEMP)  ) ; 
                    __context__.SourceCodeLine = 307;
                    SBLACK  .UpdateValue ( SEARCH (  __context__ , "BLACK => ", SDELIMITER, STEMP)  ) ; 
                    __context__.SourceCodeLine = 309;
                    // UPDATE reads both SVIEW and SBLACK, so it must follow both assignments
                    // above.
                    UPDATE (  __context__  ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 311;
                    // POLL must be held high and no poll may be pending; the GET is sent in
                    // response to a non-report reply, so polling continues only while the device
                    // keeps answering.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue( Functions.BoolToInt( POLL  .Value == 1 ) ) && Functions.TestForTrue( Functions.BoolToInt( READYTOPOLL == 1 ) )) ))  ) 
                        { 
                        __context__.SourceCodeLine = 313;
                        // Cleared before sending so that further replies arriving within the wait
                        // do not each send another GET.
                        READYTOPOLL = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 314;
                        MakeString ( TX__DOLLAR__ , "{0}GET{1}", D1, D2) ; 
                        __context__.SourceCodeLine = 315;
                        // Wait times count hundredths of a second, so 500 re-arms polling after 5
                        // seconds.
                        CreateWait ( "WAITTOPOLL" , 500 , WAITTOPOLL_Callback ) ; 
                        } 
                    
                    } 
                
                __context__.SourceCodeLine = 319;
                // Empties the working copy so the next reply's parse cannot see text from this
                // one.
                Functions.ClearBuffer ( STEMP ) ; 
                
                }
                
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            }
            
        /// <summary>
        /// Runs when WAITTOPOLL expires, whether after its full time or early through a RetimeWait
        /// to zero, and re-enables the automatic GET in the receive handler.
        /// </summary>
        public void WAITTOPOLL_CallbackFn( object stateInfo )
        {
        
            try
            {
                Wait __LocalWait__ = (Wait)stateInfo;
                SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
                // Unregisters the finished wait before the body runs, so the same wait name can be
                // created again by the next poll.
                __LocalWait__.RemoveFromList();
                
            __context__.SourceCodeLine = 316;
            READYTOPOLL = (ushort) ( 1 ) ; 
            
        
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler();  }
            
        }
        
    /// <summary>
    /// Sends the single-view command for the first source: with CONTROL 1 the text is "$S1$",
    /// otherwise "&lt;S1&gt;". The device's reply then drives the feedback outputs; nothing is set
    /// here.
    /// </summary>
    object BASIC_SINGLE1_OnPush_1 ( Object __EventInfo__ )
        {
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
            {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            __context__.SourceCodeLine = 322;
            // Setting READYTOPOLL here lets the very next non-report reply trigger a GET, without
            // waiting out the poll delay.
            READYTOPOLL = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 322;
            // If WAITTOPOLL is pending, retiming it to zero makes it expire at once; the same pair
            // of steps opens every layout and control push below.
            RetimeWait ( (int) ( 0 ) , "WAITTOPOLL" ) ; 
            __context__.SourceCodeLine = 322;
            MakeString ( TX__DOLLAR__ , "{0}S1{1}", D1, D2) ; 
            
            }
            
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        }
        
    /// <summary>
    /// Single-view command for the second source, "$S2$" or "&lt;S2&gt;" depending on CONTROL.
    /// </summary>
    object BASIC_SINGLE2_OnPush_2 ( Object __EventInfo__ )
        {
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
            {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            __context__.SourceCodeLine = 324;
            READYTOPOLL = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 324;
            RetimeWait ( (int) ( 0 ) , "WAITTOPOLL" ) ; 
            __context__.SourceCodeLine = 324;
            MakeString ( TX__DOLLAR__ , "{0}S2{1}", D1, D2) ; 
            
            }
            
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        }
        
    /// <summary>
    /// Side-by-side command without an input digit; the advanced push further down adds the left
    /// input number after "SS".
    /// </summary>
    object BASIC_SIDEBYSIDE_OnPush_3 ( Object __EventInfo__ )
        {
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
            {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            __context__.SourceCodeLine = 326;
            READYTOPOLL = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 326;
            RetimeWait ( (int) ( 0 ) , "WAITTOPOLL" ) ; 
            __context__.SourceCodeLine = 326;
            MakeString ( TX__DOLLAR__ , "{0}SS{1}", D1, D2) ; 
            
            }
            
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        }
        
    /// <summary>
    /// Big-and-small command without an input digit; ADV_BIGANDSMALL sends the same code followed
    /// by ILEFT.
    /// </summary>
    object BASIC_BIGANDSMALL_OnPush_4 ( Object __EventInfo__ )
        {
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
            {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            __context__.SourceCodeLine = 328;
            READYTOPOLL = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 328;
            RetimeWait ( (int) ( 0 ) , "WAITTOPOLL" ) ; 
            __context__.SourceCodeLine = 328;
            MakeString ( TX__DOLLAR__ , "{0}BS{1}", D1, D2) ; 
            
            }
            
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        }
        
    /// <summary>
    /// Sends "SW" between the framing strings and resets the poll pacing like the layout pushes.
    /// </summary>
    object SWAP_OnPush_5 ( Object __EventInfo__ )
        {
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
            {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            __context__.SourceCodeLine = 330;
            READYTOPOLL = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 330;
            RetimeWait ( (int) ( 0 ) , "WAITTOPOLL" ) ; 
            __context__.SourceCodeLine = 330;
            MakeString ( TX__DOLLAR__ , "{0}SW{1}", D1, D2) ; 
            
            }
            
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        }
        
    /// <summary>
    /// Sends "BLK"; BLACK_FB changes only later, when a status report carries "BLACK =&gt; enabled"
    /// or "disabled".
    /// </summary>
    object BLACK_OnPush_6 ( Object __EventInfo__ )
        {
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
            {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            __context__.SourceCodeLine = 332;
            READYTOPOLL = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 332;
            RetimeWait ( (int) ( 0 ) , "WAITTOPOLL" ) ; 
            __context__.SourceCodeLine = 332;
            MakeString ( TX__DOLLAR__ , "{0}BLK{1}", D1, D2) ; 
            
            }
            
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        }
        
    /// <summary>
    /// Sends "SHW"; the black feedback again follows the next status report rather than this push.
    /// </summary>
    object SHOW_OnPush_7 ( Object __EventInfo__ )
        {
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
            {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            __context__.SourceCodeLine = 334;
            READYTOPOLL = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 334;
            RetimeWait ( (int) ( 0 ) , "WAITTOPOLL" ) ; 
            __context__.SourceCodeLine = 334;
            MakeString ( TX__DOLLAR__ , "{0}SHW{1}", D1, D2) ; 
            
            }
            
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        }
        
    /// <summary>
    /// Sends "SAVE" with the same poll reset as the other control pushes.
    /// </summary>
    object SAVEASDEFAULT_OnPush_8 ( Object __EventInfo__ )
        {
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
            {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            __context__.SourceCodeLine = 336;
            READYTOPOLL = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 336;
            RetimeWait ( (int) ( 0 ) , "WAITTOPOLL" ) ; 
            __context__.SourceCodeLine = 336;
            MakeString ( TX__DOLLAR__ , "{0}SAVE{1}", D1, D2) ; 
            
            }
            
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        }
        
    /// <summary>
    /// Requests a status report right away; its "=&gt;" reply is parsed by the receive handler, and
    /// while POLL stays high later non-report replies keep polling every 5 seconds.
    /// </summary>
    object POLL_OnPush_9 ( Object __EventInfo__ )
        {
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
            {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            __context__.SourceCodeLine = 338;
            READYTOPOLL = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 338;
            RetimeWait ( (int) ( 0 ) , "WAITTOPOLL" ) ; 
            __context__.SourceCodeLine = 338;
            MakeString ( TX__DOLLAR__ , "{0}GET{1}", D1, D2) ; 
            
            }
            
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        }
        
    /// <summary>
    /// Sends "RST" and schedules a GET 10 seconds later (1000 hundredths); unlike the pushes above
    /// it leaves READYTOPOLL and WAITTOPOLL alone.
    /// </summary>
    object REBOOTDEVICE_OnPush_10 ( Object __EventInfo__ )
        {
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
            {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            __context__.SourceCodeLine = 342;
            MakeString ( TX__DOLLAR__ , "{0}RST{1}", D1, D2) ; 
            __context__.SourceCodeLine = 343;
            CreateWait ( "__SPLS_TMPVAR__WAITLABEL_0__" , 1000 , __SPLS_TMPVAR__WAITLABEL_0___Callback ) ; 
            
            }
            
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        }
        
    /// <summary>
    /// Fires 10 seconds after a reboot push and requests a status report so the feedback is
    /// refreshed.
    /// </summary>
    public void __SPLS_TMPVAR__WAITLABEL_0___CallbackFn( object stateInfo )
        {
        
            try
            {
                Wait __LocalWait__ = (Wait)stateInfo;
                SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
                __LocalWait__.RemoveFromList();
                
            __context__.SourceCodeLine = 344;
            MakeString ( TX__DOLLAR__ , "{0}GET{1}", D1, D2) ; 
            
        
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler();  }
            
        }
        
    /// <summary>
    /// Starts a chain of three commands: "RSTR" now, "RST" 4 seconds later (400 hundredths), then
    /// "GET" 10 seconds after that, each step started by the previous wait's callback.
    /// </summary>
    object FACTORYDEFAULT_OnPush_11 ( Object __EventInfo__ )
        {
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
            {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            __context__.SourceCodeLine = 349;
            MakeString ( TX__DOLLAR__ , "{0}RSTR{1}", D1, D2) ; 
            __context__.SourceCodeLine = 350;
            CreateWait ( "__SPLS_TMPVAR__WAITLABEL_1__" , 400 , __SPLS_TMPVAR__WAITLABEL_1___Callback ) ; 
            
            }
            
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        }
        
    /// <summary>
    /// Second step of the factory-default chain: sends "RST" and schedules the final GET.
    /// </summary>
    public void __SPLS_TMPVAR__WAITLABEL_1___CallbackFn( object stateInfo )
        {
        
            try
            {
                Wait __LocalWait__ = (Wait)stateInfo;
                SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
                __LocalWait__.RemoveFromList();
                
            __context__.SourceCodeLine = 352;
            MakeString ( TX__DOLLAR__ , "{0}RST{1}", D1, D2) ; 
            __context__.SourceCodeLine = 353;
            CreateWait ( "__SPLS_TMPVAR__WAITLABEL_2__" , 1000 , __SPLS_TMPVAR__WAITLABEL_2___Callback ) ; 
            
        
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler();  }
            
        }
        
    /// <summary>
    /// Last step of the factory-default chain: requests a status report after the device has had 10
    /// seconds to restart.
    /// </summary>
    public void __SPLS_TMPVAR__WAITLABEL_2___CallbackFn( object stateInfo )
        {
        
            try
            {
                Wait __LocalWait__ = (Wait)stateInfo;
                SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
                __LocalWait__.RemoveFromList();
                
            __context__.SourceCodeLine = 354;
            MakeString ( TX__DOLLAR__ , "{0}GET{1}", D1, D2) ; 
            
        
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler();  }
            
        }
        
    /// <summary>
    /// Sends a PIP command with the stored corner code: with the default IPIP 3 and CONTROL 1 the
    /// text is "$PPBR$".
    /// </summary>
    object BASIC_PIP_OnPush_12 ( Object __EventInfo__ )
        {
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
            {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            __context__.SourceCodeLine = 361;
            READYTOPOLL = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 362;
            RetimeWait ( (int) ( 0 ) , "WAITTOPOLL" ) ; 
            __context__.SourceCodeLine = 363;
            // IPIP only takes values 1–4 through the range check on PIP_LOCATION or the default of
            // 3, so the SPIP index always lands on a filled slot.
            MakeString ( TX__DOLLAR__ , "{0}PP{1}{2}", D1, SPIP [ IPIP ], D2) ; 
            
            }
            
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        }
        
    /// <summary>
    /// Adds the left input as a decimal digit: ILEFT 2 with CONTROL 1 gives "$SS2$", the same form
    /// UPDATE parses from a side-by-side view.
    /// </summary>
    object ADV_SIDEBYSIDE_OnPush_13 ( Object __EventInfo__ )
        {
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
            {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            __context__.SourceCodeLine = 369;
            READYTOPOLL = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 370;
            RetimeWait ( (int) ( 0 ) , "WAITTOPOLL" ) ; 
            __context__.SourceCodeLine = 371;
            // The cast to short only serves the decimal format; ILEFT is limited to 1 or 2, so the
            // value is unchanged.
            MakeString ( TX__DOLLAR__ , "{0}SS{1:d}{2}", D1, (short)ILEFT, D2) ; 
            
            }
            
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        }
        
    /// <summary>
    /// Same form as advanced side by side with the big-and-small code: ILEFT 1 gives "$BS1$" or
    /// "&lt;BS1&gt;".
    /// </summary>
    object ADV_BIGANDSMALL_OnPush_14 ( Object __EventInfo__ )
        {
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
            {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            __context__.SourceCodeLine = 376;
            READYTOPOLL = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 377;
            RetimeWait ( (int) ( 0 ) , "WAITTOPOLL" ) ; 
            __context__.SourceCodeLine = 378;
            MakeString ( TX__DOLLAR__ , "{0}BS{1:d}{2}", D1, (short)ILEFT, D2) ; 
            
            }
            
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        }
        
    /// <summary>
    /// Adds both corner and background input: IPIP 1 and IBKGND 2 give "$PPTR2$", matching the
    /// character positions UPDATE reads back from a PIP view.
    /// </summary>
    object ADV_PIP_OnPush_15 ( Object __EventInfo__ )
        {
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
            {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            __context__.SourceCodeLine = 383;
            READYTOPOLL = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 384;
            RetimeWait ( (int) ( 0 ) , "WAITTOPOLL" ) ; 
            __context__.SourceCodeLine = 385;
            MakeString ( TX__DOLLAR__ , "{0}PP{1}{2:d}{3}", D1, SPIP [ IPIP ], (short)IBKGND, D2) ; 
            
            }
            
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        }
        
    /// <summary>
    /// Stores a new PIP corner from the analog input; nothing is sent until a PIP push uses it.
    /// </summary>
    object PIP_LOCATION_OnChange_16 ( Object __EventInfo__ )
        {
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
            {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            __context__.SourceCodeLine = 390;
            // Accepts 1 to 4; 0 or anything above 4 is traced and IPIP keeps its previous value,
            // which also keeps the SPIP lookup in range.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue( Functions.BoolToInt( PIP_LOCATION  .UshortValue > 0 ) ) && Functions.TestForTrue( Functions.BoolToInt( PIP_LOCATION  .UshortValue <= 4 ) )) ))  ) 
                {
                __context__.SourceCodeLine = 392;
                IPIP = (ushort) ( PIP_LOCATION  .UshortValue ) ; 
                }
            
            else 
                { 
                __context__.SourceCodeLine = 396;
                Trace( "Error: PIP_location value should be between 1 and 4") ; 
                } 
            
            
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            }
            
        /// <summary>
        /// Stores the left input used by the advanced side-by-side and big-and-small pushes;
        /// nothing is sent here.
        /// </summary>
        object ADV_LEFT_INPUT_OnChange_17 ( Object __EventInfo__ )
        {
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
            {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            __context__.SourceCodeLine = 402;
            // Accepts only 1 or 2; any other value is traced and ILEFT keeps its previous value.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue( Functions.BoolToInt( ADV_LEFT_INPUT  .UshortValue > 0 ) ) && Functions.TestForTrue( Functions.BoolToInt( ADV_LEFT_INPUT  .UshortValue <= 2 ) )) ))  ) 
                {
                __context__.SourceCodeLine = 404;
                ILEFT = (ushort) ( ADV_LEFT_INPUT  .UshortValue ) ; 
                }
            
            else 
                { 
                __context__.SourceCodeLine = 408;
                Trace( "Error: ADV_Left_Input value should be 1 or 2") ; 
                } 
            
            
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            }
            
        /// <summary>
        /// Stores the background input used by ADV_PIP; nothing is sent here.
        /// </summary>
        object ADV_BACKGROUND_INPUT_OnChange_18 ( Object __EventInfo__ )
        {
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
            {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            __context__.SourceCodeLine = 414;
            // Accepts only 1 or 2; any other value is traced and IBKGND keeps its previous value.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue( Functions.BoolToInt( ADV_BACKGROUND_INPUT  .UshortValue > 0 ) ) && Functions.TestForTrue( Functions.BoolToInt( ADV_BACKGROUND_INPUT  .UshortValue <= 2 ) )) ))  ) 
                {
                __context__.SourceCodeLine = 416;
                IBKGND = (ushort) ( ADV_BACKGROUND_INPUT  .UshortValue ) ; 
                }
            
            else 
                { 
                __context__.SourceCodeLine = 420;
                Trace( "Error: ADV_Background_Input value should be 1 or 2") ; 
                } 
            
            
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            }
            
        /// <summary>
        /// Sets the startup state every command depends on: the stored choices, the corner code
        /// table, the poll flag and the framing characters.
        /// </summary>
        public override object FunctionMain (  object __obj__ ) 
            { 
            try
                {
                SplusExecutionContext __context__ = SplusFunctionMainStartCode();
                
                __context__.SourceCodeLine = 426;
                // Defaults: PIP corner slot 3 ("BR"), left input 1 and background input 1, used
                // until the analog inputs send valid values.
                IPIP = (ushort) ( 3 ) ; 
                __context__.SourceCodeLine = 427;
                ILEFT = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 428;
                IBKGND = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 430;
                // Slots 1–4 follow the same numbering UPDATE uses for PIP_LOCATION_FB; slot 0 is
                // allocated but never filled.
                SPIP [1]  .UpdateValue ( "TR"  ) ; 
                __context__.SourceCodeLine = 431;
                SPIP [2]  .UpdateValue ( "TL"  ) ; 
                __context__.SourceCodeLine = 432;
                SPIP [3]  .UpdateValue ( "BR"  ) ; 
                __context__.SourceCodeLine = 433;
                SPIP [4]  .UpdateValue ( "BL"  ) ; 
                __context__.SourceCodeLine = 435;
                // Starts ready, so the first non-report reply while POLL is high sends a GET
                // straight away.
                READYTOPOLL = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 437;
                // CONTROL 1 frames commands as "$...$"; any other value, 0 included, frames them
                // as "<...>".
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( CONTROL  .Value == 1 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 439;
                    D1  .UpdateValue ( "$"  ) ; 
                    __context__.SourceCodeLine = 440;
                    D2  .UpdateValue ( "$"  ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 444;
                    D1  .UpdateValue ( "<"  ) ; 
                    __context__.SourceCodeLine = 445;
                    D2  .UpdateValue ( ">"  ) ; 
                    } 
                
                
                }
                
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
            return __obj__;
            }
            
        /// <summary>
        /// Builds every string, signal, parameter and wait delegate, registers each signal under
        /// its index constant, then binds the event handlers; the handlers are attached only after
        /// all objects exist.
        /// </summary>
        public override void LogosSplusInitialize()
        {
        	SocketInfo __socketinfo__ = new SocketInfo( 1, this );
        	InitialParametersClass.ResolveHostName = __socketinfo__.ResolveHostName;
        	_SplusNVRAM = new SplusNVRAM( this );
        	
        	// The framing strings hold one character each, enough for "$", "<" or ">".
        	D1  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 1, this );
        	D2  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 1, this );
        	// STEMP keeps up to 255 characters of a reply; SPOS fits a two-letter corner code and
        	// SVIEW a view code of up to 10 characters.
        	STEMP  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 255, this );
        	SPOS  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 2, this );
        	SBLACK  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 20, this );
        	SVIEW  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 10, this );
        	SDELIMITER  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 10, this );
        	// Five entries so the corner codes can be indexed 1–4 directly by IPIP.
        	SPIP  = new CrestronString[ 5 ];
        	for( uint i = 0; i < 5; i++ )
        	    SPIP [i] = new CrestronString( CrestronStringEncoding.eEncodingASCII, 2, this );
        		
        	
        	// Each digital input is registered in the input list under its index constant, the key
        	// the runtime uses to route pushes to it.
        	BASIC_SINGLE1 = new Crestron.Logos.SplusObjects.DigitalInput( BASIC_SINGLE1__DigitalInput__, this );
        	m_DigitalInputList.Add( BASIC_SINGLE1__DigitalInput__, BASIC_SINGLE1 );
        	
        	BASIC_SINGLE2 = new Crestron.Logos.SplusObjects.DigitalInput( BASIC_SINGLE2__DigitalInput__, this );
        	m_DigitalInputList.Add( BASIC_SINGLE2__DigitalInput__, BASIC_SINGLE2 );
        	
        	BASIC_SIDEBYSIDE = new Crestron.Logos.SplusObjects.DigitalInput( BASIC_SIDEBYSIDE__DigitalInput__, this );
        	m_DigitalInputList.Add( BASIC_SIDEBYSIDE__DigitalInput__, BASIC_SIDEBYSIDE );
        	
        	BASIC_BIGANDSMALL = new Crestron.Logos.SplusObjects.DigitalInput( BASIC_BIGANDSMALL__DigitalInput__, this );
        	m_DigitalInputList.Add( BASIC_BIGANDSMALL__DigitalInput__, BASIC_BIGANDSMALL );
        	
        	BASIC_PIP = new Crestron.Logos.SplusObjects.DigitalInput( BASIC_PIP__DigitalInput__, this );
        	m_DigitalInputList.Add( BASIC_PIP__DigitalInput__, BASIC_PIP );
        	
        	SWAP = new Crestron.Logos.SplusObjects.DigitalInput( SWAP__DigitalInput__, this );
        	m_DigitalInputList.Add( SWAP__DigitalInput__, SWAP );
        	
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
        	
        	ADV_SIDEBYSIDE = new Crestron.Logos.SplusObjects.DigitalInput( ADV_SIDEBYSIDE__DigitalInput__, this );
        	m_DigitalInputList.Add( ADV_SIDEBYSIDE__DigitalInput__, ADV_SIDEBYSIDE );
        	
        	ADV_BIGANDSMALL = new Crestron.Logos.SplusObjects.DigitalInput( ADV_BIGANDSMALL__DigitalInput__, this );
        	m_DigitalInputList.Add( ADV_BIGANDSMALL__DigitalInput__, ADV_BIGANDSMALL );
        	
        	ADV_PIP = new Crestron.Logos.SplusObjects.DigitalInput( ADV_PIP__DigitalInput__, this );
        	m_DigitalInputList.Add( ADV_PIP__DigitalInput__, ADV_PIP );
        	
        	POLL = new Crestron.Logos.SplusObjects.DigitalInput( POLL__DigitalInput__, this );
        	m_DigitalInputList.Add( POLL__DigitalInput__, POLL );
        	
        	// Feedback outputs are registered the same way in the digital output list; CLEAROUTPUT
        	// and UPDATE drive them.
        	SINGLE1_FB = new Crestron.Logos.SplusObjects.DigitalOutput( SINGLE1_FB__DigitalOutput__, this );
        	m_DigitalOutputList.Add( SINGLE1_FB__DigitalOutput__, SINGLE1_FB );
        	
        	SINGLE2_FB = new Crestron.Logos.SplusObjects.DigitalOutput( SINGLE2_FB__DigitalOutput__, this );
        	m_DigitalOutputList.Add( SINGLE2_FB__DigitalOutput__, SINGLE2_FB );
        	
        	SIDEBYSIDE_FB = new Crestron.Logos.SplusObjects.DigitalOutput( SIDEBYSIDE_FB__DigitalOutput__, this );
        	m_DigitalOutputList.Add( SIDEBYSIDE_FB__DigitalOutput__, SIDEBYSIDE_FB );
        	
        	BIGANDSMALL_FB = new Crestron.Logos.SplusObjects.DigitalOutput( BIGANDSMALL_FB__DigitalOutput__, this );
        	m_DigitalOutputList.Add( BIGANDSMALL_FB__DigitalOutput__, BIGANDSMALL_FB );
        	
        	PIP_FB = new Crestron.Logos.SplusObjects.DigitalOutput( PIP_FB__DigitalOutput__, this );
        	m_DigitalOutputList.Add( PIP_FB__DigitalOutput__, PIP_FB );
        	
        	BLACK_FB = new Crestron.Logos.SplusObjects.DigitalOutput( BLACK_FB__DigitalOutput__, this );
        	m_DigitalOutputList.Add( BLACK_FB__DigitalOutput__, BLACK_FB );
        	
        	// The three analog inputs carry PIP corner, left input and background input and are
        	// range-checked by their change handlers.
        	PIP_LOCATION = new Crestron.Logos.SplusObjects.AnalogInput( PIP_LOCATION__AnalogSerialInput__, this );
        	m_AnalogInputList.Add( PIP_LOCATION__AnalogSerialInput__, PIP_LOCATION );
        	
        	ADV_LEFT_INPUT = new Crestron.Logos.SplusObjects.AnalogInput( ADV_LEFT_INPUT__AnalogSerialInput__, this );
        	m_AnalogInputList.Add( ADV_LEFT_INPUT__AnalogSerialInput__, ADV_LEFT_INPUT );
        	
        	ADV_BACKGROUND_INPUT = new Crestron.Logos.SplusObjects.AnalogInput( ADV_BACKGROUND_INPUT__AnalogSerialInput__, this );
        	m_AnalogInputList.Add( ADV_BACKGROUND_INPUT__AnalogSerialInput__, ADV_BACKGROUND_INPUT );
        	
        	// Analog feedback for PIP corner (1–4) and for the left and background input digits
        	// parsed from the view text.
        	PIP_LOCATION_FB = new Crestron.Logos.SplusObjects.AnalogOutput( PIP_LOCATION_FB__AnalogSerialOutput__, this );
        	m_AnalogOutputList.Add( PIP_LOCATION_FB__AnalogSerialOutput__, PIP_LOCATION_FB );
        	
        	LEFT_INPUT_FB = new Crestron.Logos.SplusObjects.AnalogOutput( LEFT_INPUT_FB__AnalogSerialOutput__, this );
        	m_AnalogOutputList.Add( LEFT_INPUT_FB__AnalogSerialOutput__, LEFT_INPUT_FB );
        	
        	BACKGROUND_INPUT_FB = new Crestron.Logos.SplusObjects.AnalogOutput( BACKGROUND_INPUT_FB__AnalogSerialOutput__, this );
        	m_AnalogOutputList.Add( BACKGROUND_INPUT_FB__AnalogSerialOutput__, BACKGROUND_INPUT_FB );
        	
        	// String outputs for parsed report values; TX$ carries every outgoing command.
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
        	
        	TX__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( TX__DOLLAR____AnalogSerialOutput__, this );
        	m_StringOutputList.Add( TX__DOLLAR____AnalogSerialOutput__, TX__DOLLAR__ );
        	
        	// RX$ is a buffer input that can hold up to 65534 characters; the receive handler
        	// empties it after each reply.
        	RX__DOLLAR__ = new Crestron.Logos.SplusObjects.BufferInput( RX__DOLLAR____AnalogSerialInput__, 65534, this );
        	m_StringInputList.Add( RX__DOLLAR____AnalogSerialInput__, RX__DOLLAR__ );
        	
        	
        	// CONTROL chooses the framing characters and MODEL chooses which resolution labels are
        	// read from a report.
        	CONTROL = new UShortParameter( CONTROL__Parameter__, this );
        	m_ParameterList.Add( CONTROL__Parameter__, CONTROL );
        	
        	MODEL = new UShortParameter( MODEL__Parameter__, this );
        	m_ParameterList.Add( MODEL__Parameter__, MODEL );
        	
        	
        	// One delegate per wait; the wait names passed to CreateWait and RetimeWait select
        	// which of these runs.
        	WAITTOPOLL_Callback = new Crestron.Logos.SplusObjects.SplusObject.WaitFunction( WAITTOPOLL_CallbackFn );
        	__SPLS_TMPVAR__WAITLABEL_0___Callback = new Crestron.Logos.SplusObjects.SplusObject.WaitFunction( __SPLS_TMPVAR__WAITLABEL_0___CallbackFn );
        	__SPLS_TMPVAR__WAITLABEL_1___Callback = new Crestron.Logos.SplusObjects.SplusObject.WaitFunction( __SPLS_TMPVAR__WAITLABEL_1___CallbackFn );
        	__SPLS_TMPVAR__WAITLABEL_2___Callback = new Crestron.Logos.SplusObjects.SplusObject.WaitFunction( __SPLS_TMPVAR__WAITLABEL_2___CallbackFn );
        	
        	// RX$ reacts to text changes, the digital inputs to pushes and the analog inputs to
        	// value changes.
        	RX__DOLLAR__.OnSerialChange.Add( new InputChangeHandlerWrapper( RX__DOLLAR___OnChange_0, false ) );
        	BASIC_SINGLE1.OnDigitalPush.Add( new InputChangeHandlerWrapper( BASIC_SINGLE1_OnPush_1, false ) );
        	BASIC_SINGLE2.OnDigitalPush.Add( new InputChangeHandlerWrapper( BASIC_SINGLE2_OnPush_2, false ) );
        	BASIC_SIDEBYSIDE.OnDigitalPush.Add( new InputChangeHandlerWrapper( BASIC_SIDEBYSIDE_OnPush_3, false ) );
        	BASIC_BIGANDSMALL.OnDigitalPush.Add( new InputChangeHandlerWrapper( BASIC_BIGANDSMALL_OnPush_4, false ) );
        	SWAP.OnDigitalPush.Add( new InputChangeHandlerWrapper( SWAP_OnPush_5, false ) );
        	BLACK.OnDigitalPush.Add( new InputChangeHandlerWrapper( BLACK_OnPush_6, false ) );
        	SHOW.OnDigitalPush.Add( new InputChangeHandlerWrapper( SHOW_OnPush_7, false ) );
        	SAVEASDEFAULT.OnDigitalPush.Add( new InputChangeHandlerWrapper( SAVEASDEFAULT_OnPush_8, false ) );
        	POLL.OnDigitalPush.Add( new InputChangeHandlerWrapper( POLL_OnPush_9, false ) );
        	REBOOTDEVICE.OnDigitalPush.Add( new InputChangeHandlerWrapper( REBOOTDEVICE_OnPush_10, false ) );
        	FACTORYDEFAULT.OnDigitalPush.Add( new InputChangeHandlerWrapper( FACTORYDEFAULT_OnPush_11, false ) );
        	BASIC_PIP.OnDigitalPush.Add( new InputChangeHandlerWrapper( BASIC_PIP_OnPush_12, false ) );
        	ADV_SIDEBYSIDE.OnDigitalPush.Add( new InputChangeHandlerWrapper( ADV_SIDEBYSIDE_OnPush_13, false ) );
        	ADV_BIGANDSMALL.OnDigitalPush.Add( new InputChangeHandlerWrapper( ADV_BIGANDSMALL_OnPush_14, false ) );
        	ADV_PIP.OnDigitalPush.Add( new InputChangeHandlerWrapper( ADV_PIP_OnPush_15, false ) );
        	PIP_LOCATION.OnAnalogChange.Add( new InputChangeHandlerWrapper( PIP_LOCATION_OnChange_16, false ) );
        	ADV_LEFT_INPUT.OnAnalogChange.Add( new InputChangeHandlerWrapper( ADV_LEFT_INPUT_OnChange_17, false ) );
        	ADV_BACKGROUND_INPUT.OnAnalogChange.Add( new InputChangeHandlerWrapper( ADV_BACKGROUND_INPUT_OnChange_18, false ) );
        	// The NVRAM structure has no fields, so nothing is kept across restarts.
        	_SplusNVRAM.PopulateCustomAttributeList( true );
        	
        	NVRAM = _SplusNVRAM;
        	
        }
        
        /// <summary>
        /// No extra initialisation is needed beyond LogosSplusInitialize.
        /// </summary>
        public override void LogosSimplSharpInitialize()
        {
            
            
        }
        
        /// <summary>
        /// Passes the instance name, reference id and string encoding straight to the base class.
        /// </summary>
        public UserModuleClass_CYVOMEX ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
        
        
        /// <summary>
        /// Returns 1 for null and 0 otherwise, an integer form of the null test.
        /// </summary>
        public int IsNull( object obj ) { return (obj == null) ? 1 : 0; }
        
        #endregion // FUNCTIONS
        
        #region GLOBAL VARIABLES
        
        private Crestron.Logos.SplusObjects.DigitalInput BASIC_SINGLE1;
        private Crestron.Logos.SplusObjects.DigitalInput BASIC_SINGLE2;
        private Crestron.Logos.SplusObjects.DigitalInput BASIC_SIDEBYSIDE;
        private Crestron.Logos.SplusObjects.DigitalInput BASIC_BIGANDSMALL;
        private Crestron.Logos.SplusObjects.DigitalInput BASIC_PIP;
        private Crestron.Logos.SplusObjects.DigitalInput SWAP;
        private Crestron.Logos.SplusObjects.DigitalInput BLACK;
        private Crestron.Logos.SplusObjects.DigitalInput SHOW;
        private Crestron.Logos.SplusObjects.DigitalInput SAVEASDEFAULT;
        private Crestron.Logos.SplusObjects.DigitalInput REBOOTDEVICE;
        private Crestron.Logos.SplusObjects.DigitalInput FACTORYDEFAULT;
        private Crestron.Logos.SplusObjects.DigitalInput ADV_SIDEBYSIDE;
        private Crestron.Logos.SplusObjects.DigitalInput ADV_BIGANDSMALL;
        private Crestron.Logos.SplusObjects.DigitalInput ADV_PIP;
        private Crestron.Logos.SplusObjects.DigitalInput POLL;
        private Crestron.Logos.SplusObjects.DigitalOutput SINGLE1_FB;
        private Crestron.Logos.SplusObjects.DigitalOutput SINGLE2_FB;
        private Crestron.Logos.SplusObjects.DigitalOutput SIDEBYSIDE_FB;
        private Crestron.Logos.SplusObjects.DigitalOutput BIGANDSMALL_FB;
        private Crestron.Logos.SplusObjects.DigitalOutput PIP_FB;
        private Crestron.Logos.SplusObjects.DigitalOutput BLACK_FB;
        private Crestron.Logos.SplusObjects.AnalogInput PIP_LOCATION;
        private Crestron.Logos.SplusObjects.AnalogInput ADV_LEFT_INPUT;
        private Crestron.Logos.SplusObjects.AnalogInput ADV_BACKGROUND_INPUT;
        private Crestron.Logos.SplusObjects.AnalogOutput PIP_LOCATION_FB;
        private Crestron.Logos.SplusObjects.AnalogOutput LEFT_INPUT_FB;
        private Crestron.Logos.SplusObjects.AnalogOutput BACKGROUND_INPUT_FB;
        private Crestron.Logos.SplusObjects.StringOutput FX3_FIRMWARE;
        private Crestron.Logos.SplusObjects.StringOutput FPGA_FIRMWARE;
        private Crestron.Logos.SplusObjects.StringOutput EDID;
        private Crestron.Logos.SplusObjects.StringOutput SOURCE1_RES;
        private Crestron.Logos.SplusObjects.StringOutput SOURCE2_RES;
        private Crestron.Logos.SplusObjects.StringOutput SOURCE3_RES;
        private Crestron.Logos.SplusObjects.StringOutput TX__DOLLAR__;
        private Crestron.Logos.SplusObjects.BufferInput RX__DOLLAR__;
        private ushort I = 0;
        /// <summary>
        /// Scratch positions for SEARCH, overwritten by every call.
        /// </summary>
        private ushort P1 = 0;
        private ushort P2 = 0;
        /// <summary>
        /// PIP corner slot, 1 to 4, indexing SPIP.
        /// </summary>
        private ushort IPIP = 0;
        /// <summary>
        /// Left input for the advanced side-by-side and big-and-small commands, 1 or 2.
        /// </summary>
        private ushort ILEFT = 0;
        /// <summary>
        /// Background input for the advanced PIP command, 1 or 2.
        /// </summary>
        private ushort IBKGND = 0;
        /// <summary>
        /// 1 while an automatic GET may be sent, 0 from sending one until WAITTOPOLL expires.
        /// </summary>
        private ushort READYTOPOLL = 0;
        /// <summary>
        /// Chooses "$...$" framing when 1 and "&lt;...&gt;" otherwise.
        /// </summary>
        private UShortParameter CONTROL;
        /// <summary>
        /// Chooses the resolution labels read from a status report: 1 or 2, anything else skips
        /// them.
        /// </summary>
        private UShortParameter MODEL;
        /// <summary>
        /// Opening framing character placed before every command.
        /// </summary>
        private CrestronString D1;
        /// <summary>
        /// Closing framing character placed after every command.
        /// </summary>
        private CrestronString D2;
        /// <summary>
        /// Corner codes indexed 1–4 as TR, TL, BR, BL.
        /// </summary>
        private CrestronString [] SPIP;
        /// <summary>
        /// Copy of the current reply, emptied after each receive event.
        /// </summary>
        private CrestronString STEMP;
        private CrestronString SPOS;
        /// <summary>
        /// Text after "BLACK =&gt; " in the last report.
        /// </summary>
        private CrestronString SBLACK;
        /// <summary>
        /// View code from the last report, e.g. "S1", "SS2" or "PPTR2".
        /// </summary>
        private CrestronString SVIEW;
        /// <summary>
        /// End marker for SEARCH, set to a carriage return before each parse.
        /// </summary>
        private CrestronString SDELIMITER;
        private SplusNVRAM _SplusNVRAM = null;
        
        /// <summary>
        /// Wraps the event type so its methods return 1 or 0 instead of a boolean.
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
        /// Wraps the mutex type so waiting returns 1 or 0 instead of a boolean.
        /// </summary>
        public class __CMutex__ : CMutex
        {
            public __CMutex__() {}
            public void Close() { base.Close(); }
            public void ReleaseMutex() { base.ReleaseMutex(); }
            public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
        }
        
        
        /// <summary>
        /// Digital input indices 0–14, the keys used when registering the inputs.
        /// </summary>
        const uint BASIC_SINGLE1__DigitalInput__ = 0;
        const uint BASIC_SINGLE2__DigitalInput__ = 1;
        const uint BASIC_SIDEBYSIDE__DigitalInput__ = 2;
        const uint BASIC_BIGANDSMALL__DigitalInput__ = 3;
        const uint BASIC_PIP__DigitalInput__ = 4;
        const uint SWAP__DigitalInput__ = 5;
        const uint BLACK__DigitalInput__ = 6;
        const uint SHOW__DigitalInput__ = 7;
        const uint SAVEASDEFAULT__DigitalInput__ = 8;
        const uint REBOOTDEVICE__DigitalInput__ = 9;
        const uint FACTORYDEFAULT__DigitalInput__ = 10;
        const uint ADV_SIDEBYSIDE__DigitalInput__ = 11;
        const uint ADV_BIGANDSMALL__DigitalInput__ = 12;
        const uint ADV_PIP__DigitalInput__ = 13;
        const uint POLL__DigitalInput__ = 14;
        /// <summary>
        /// Analog and serial inputs share one numbering, so RX$ takes index 3 after the three
        /// analog inputs.
        /// </summary>
        const uint PIP_LOCATION__AnalogSerialInput__ = 0;
        const uint ADV_LEFT_INPUT__AnalogSerialInput__ = 1;
        const uint ADV_BACKGROUND_INPUT__AnalogSerialInput__ = 2;
        const uint RX__DOLLAR____AnalogSerialInput__ = 3;
        /// <summary>
        /// Digital output indices 0–5, one per feedback output cleared or raised by CLEAROUTPUT and
        /// UPDATE.
        /// </summary>
        const uint SINGLE1_FB__DigitalOutput__ = 0;
        const uint SINGLE2_FB__DigitalOutput__ = 1;
        const uint SIDEBYSIDE_FB__DigitalOutput__ = 2;
        const uint BIGANDSMALL_FB__DigitalOutput__ = 3;
        const uint PIP_FB__DigitalOutput__ = 4;
        const uint BLACK_FB__DigitalOutput__ = 5;
        /// <summary>
        /// Analog and string outputs also share one numbering, with TX$ last at 9; the two
        /// parameters take 10 and 11.
        /// </summary>
        const uint PIP_LOCATION_FB__AnalogSerialOutput__ = 0;
        const uint LEFT_INPUT_FB__AnalogSerialOutput__ = 1;
        const uint BACKGROUND_INPUT_FB__AnalogSerialOutput__ = 2;
        const uint FX3_FIRMWARE__AnalogSerialOutput__ = 3;
        const uint FPGA_FIRMWARE__AnalogSerialOutput__ = 4;
        const uint EDID__AnalogSerialOutput__ = 5;
        const uint SOURCE1_RES__AnalogSerialOutput__ = 6;
        const uint SOURCE2_RES__AnalogSerialOutput__ = 7;
        const uint SOURCE3_RES__AnalogSerialOutput__ = 8;
        const uint TX__DOLLAR____AnalogSerialOutput__ = 9;
        const uint CONTROL__Parameter__ = 10;
        const uint MODEL__Parameter__ = 11;
        
        /// <summary>
        /// Delegates built once in LogosSplusInitialize and handed to CreateWait each time a wait
        /// starts.
        /// </summary>
        private Crestron.Logos.SplusObjects.SplusObject.WaitFunction WAITTOPOLL_Callback;
        private Crestron.Logos.SplusObjects.SplusObject.WaitFunction __SPLS_TMPVAR__WAITLABEL_0___Callback;
        private Crestron.Logos.SplusObjects.SplusObject.WaitFunction __SPLS_TMPVAR__WAITLABEL_1___Callback;
        private Crestron.Logos.SplusObjects.SplusObject.WaitFunction __SPLS_TMPVAR__WAITLABEL_2___Callback;
        
        
        /// <summary>
        /// Holds the module's non-volatile values; it declares none.
        /// </summary>
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
        
            public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
            
        }
        
        #endregion // GLOBAL VARIABLES
        
        
    }
}
