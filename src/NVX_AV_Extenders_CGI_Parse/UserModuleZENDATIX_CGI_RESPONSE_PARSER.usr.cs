/*
 * Parses reply text that echoes a "/request=..." command and publishes the values found on string
 * and digital outputs. Each change on the single string input runs one handler. It looks in the
 * reply for up to five request echoes: online device count, mode, current profile, all profile
 * names and one profile name. For each echo it finds, it updates only the outputs tied to that
 * echo. The sections run in a fixed order and are not exclusive, so a reply holding several echoes
 * updates several groups, but the early returns in the last two sections stop everything after
 * them. A shared helper cuts out the text between a marker and the terminator that follows it.
 */
using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;

namespace UserModule_CGI_RESPONSE_PARSER
{
    /// <summary>
    /// Each instance owns one input, fourteen outputs and the change handler, all wired in
    /// LogosSplusInitialize. Between replies no parsed state survives except the values already
    /// written to the outputs.
    /// </summary>
    public class UserModuleClass_CGI_RESPONSE_PARSER : Crestron.Logos.SplusObjects.SplusObject
    {
        static Crestron.SimplSharp.CCriticalSection g_criticalSection = new Crestron.SimplSharp.CCriticalSection();
        
        
        /// <summary>
        /// Wraps the platform event so that its bool results come back as 1 or 0, the int truth
        /// values that TestForTrue-style checks expect.
        /// </summary>
        public class __CEvent__ : Crestron.SimplSharp.CEvent
        {
            public __CEvent__() {}
            public void Close()
            {
            base.Close();
            }
            
            /// <summary>
            /// Returns 1 when the base Reset reports success and 0 otherwise. Set and Wait below
            /// use the same mapping.
            /// </summary>
            public int Reset()
            {
            if (!base.Reset())
            	return 0;
            else
            	return 1;
            }
            
            public int Set()
            {
            if (!base.Set())
            	return 0;
            else
            	return 1;
            }
            
            /// <summary>
            /// Passes timeOutInMs through unchanged and maps the base bool result to 1 or 0.
            /// </summary>
            public int Wait( int timeOutInMs )
            {
            if (!base.Wait( timeOutInMs ))
            	return 0;
            else
            	return 1;
            }
            
        } 
        
        /// <summary>
        /// Applies the same bool-to-int wrapping to the platform mutex. Only WaitForMutex has a
        /// result to convert.
        /// </summary>
        public class __CMutex__ : Crestron.SimplSharp.CMutex
        {
            public __CMutex__() {}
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
            if (!base.WaitForMutex())
            	return 0;
            else
            	return 1;
            }
            
        } 
        /// <summary>
        /// Returns 1 for null and 0 otherwise, an int flag in place of a bool.
        /// </summary>
        public int IsNull( object obj ){ return (obj == null) ? 1 : 0; }
        /// <summary>
        /// Each kind of signal (string input, digital output, string output) is numbered from 0 on
        /// its own, so equal values here name different signals. Each index is passed to its
        /// signal's constructor and reused as that signal's key in LogosSplusInitialize, so both
        /// uses must stay the same.
        /// </summary>
        private const uint CGIRESPONSE__AnalogSerialInput__ = 0;
        /// <summary>
        /// AUTOMODE and MANUALMODE are driven as a pair. After each getMode reply, exactly one of
        /// them is 1.
        /// </summary>
        private const uint AUTOMODE__DigitalOutput__ = 0;
        private const uint MANUALMODE__DigitalOutput__ = 1;
        /// <summary>
        /// String outputs 0 to 11 are the two device counts, then the current profile, then nine
        /// profile-name slots in order.
        /// </summary>
        private const uint ONLINEDEVICETEXT__AnalogSerialOutput__ = 0;
        private const uint TOTALDEVICETEXT__AnalogSerialOutput__ = 1;
        private const uint CURRENTPROFILE__AnalogSerialOutput__ = 2;
        private const uint PROFILE1_NAME__AnalogSerialOutput__ = 3;
        private const uint PROFILE2_NAME__AnalogSerialOutput__ = 4;
        private const uint PROFILE3_NAME__AnalogSerialOutput__ = 5;
        private const uint PROFILE4_NAME__AnalogSerialOutput__ = 6;
        private const uint PROFILE5_NAME__AnalogSerialOutput__ = 7;
        private const uint PROFILE6_NAME__AnalogSerialOutput__ = 8;
        private const uint PROFILE7_NAME__AnalogSerialOutput__ = 9;
        private const uint PROFILE8_NAME__AnalogSerialOutput__ = 10;
        private const uint PROFILE9_NAME__AnalogSerialOutput__ = 11;
        /// <summary>
        /// Holds the reply text that drives all parsing. It is built with a 255-character capacity.
        /// </summary>
        private Crestron.Logos.SplusObjects.StringInput CGIRESPONSE;
        private Crestron.Logos.SplusObjects.DigitalOutput AUTOMODE;
        private Crestron.Logos.SplusObjects.DigitalOutput MANUALMODE;
        private Crestron.Logos.SplusObjects.StringOutput ONLINEDEVICETEXT;
        private Crestron.Logos.SplusObjects.StringOutput TOTALDEVICETEXT;
        private Crestron.Logos.SplusObjects.StringOutput CURRENTPROFILE;
        /// <summary>
        /// Slot n is written either from a getAllProfileName reply (slots 1 to 5 parsed, 6 to 9
        /// fixed text) or from a getProfileName reply whose profile digit is n.
        /// </summary>
        private Crestron.Logos.SplusObjects.StringOutput PROFILE1_NAME;
        private Crestron.Logos.SplusObjects.StringOutput PROFILE2_NAME;
        private Crestron.Logos.SplusObjects.StringOutput PROFILE3_NAME;
        private Crestron.Logos.SplusObjects.StringOutput PROFILE4_NAME;
        private Crestron.Logos.SplusObjects.StringOutput PROFILE5_NAME;
        private Crestron.Logos.SplusObjects.StringOutput PROFILE6_NAME;
        private Crestron.Logos.SplusObjects.StringOutput PROFILE7_NAME;
        private Crestron.Logos.SplusObjects.StringOutput PROFILE8_NAME;
        private Crestron.Logos.SplusObjects.StringOutput PROFILE9_NAME;
        /// <summary>
        /// Assigned in LogosSplusInitialize and then handed to the base NVRAM property.
        /// </summary>
        private UserModuleClass_CGI_RESPONSE_PARSER.SplusNVRAM _SplusNVRAM = null;
        
        /// <summary>
        /// Declares no fields, so no module value is kept in it.
        /// </summary>
        [Crestron.Logos.SplusObjects.SplusStructAttribute(-1, true, false)]
        
        public class SplusNVRAM : Crestron.Logos.SplusObjects.SplusStructureBase
        {
        
            public SplusNVRAM( Crestron.Logos.SplusObjects.SplusObject __caller__ ) : base( __caller__ ) {}
            
        
        }
        
        /// <summary>
        /// Returns the text between the first DIVIDETEXT in ORIGTEXT and the next ENDTEXT after it,
        /// using 1-based positions. The result is meaningful only when DIVIDETEXT occurs and
        /// ENDTEXT follows it. Callers pass a carriage return, a space-comma pair or a comma as
        /// ENDTEXT, depending on the field.
        /// </summary>
        Crestron.Logos.SplusObjects.CrestronString PARSE_PROFILENAME( SplusExecutionContext __context__, Crestron.Logos.SplusObjects.CrestronString ORIGTEXT , Crestron.Logos.SplusObjects.CrestronString DIVIDETEXT , Crestron.Logos.SplusObjects.CrestronString ENDTEXT )
            { 
            ushort CMDLOCATE = 0;
            ushort VALSTARTLOCATE = 0;
            Crestron.Logos.SplusObjects.CrestronString PARSED__;
            // A fresh 255-character buffer is made on each call, so every caller gets its own
            // result, holding at most that many characters.
            PARSED__  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 255 , this );
            
            
            __context__.SourceCodeLine = 181;
            PARSED__  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 182;
            // CMDLOCATE is the 1-based start of the marker. For ORIGTEXT "a name=Lobby\r" and
            // DIVIDETEXT "name=", it is 3.
            CMDLOCATE = (ushort) ( Functions.Find( DIVIDETEXT , ORIGTEXT ) ) ; 
            __context__.SourceCodeLine = 183;
            // Skips past the marker to the first value character. In the example, 3 + 5 = 8, which
            // is the 'L'.
            VALSTARTLOCATE = (ushort) ( (CMDLOCATE + Functions.Length( DIVIDETEXT )) ) ; 
            __context__.SourceCodeLine = 184;
            // The ENDTEXT search starts at VALSTARTLOCATE, so a terminator earlier in the text is
            // ignored. The length is the end position minus the start. In the example the '\r'
            // sits at 13, so Mid(…, 8, 13 - 8 = 5) gives "Lobby".
            MakeString ( PARSED__ , "{0}", Functions.Mid( ORIGTEXT , (int)( VALSTARTLOCATE ) , (int)( (Functions.Find( ENDTEXT , ORIGTEXT , VALSTARTLOCATE ) - VALSTARTLOCATE) ) )) ; 
            __context__.SourceCodeLine = 185;
            return PARSED__ ; 
            
            }
            
        /// <summary>
        /// Handles each new reply by casting the event args and running the five search-and-publish
        /// sections in order. Any output that no echo in the reply addresses keeps its last value.
        /// Exceptions are handed to ObjectCatchHandler rather than escaping this method.
        /// </summary>
        object CGIRESPONSE_OnChange_0 ( Object __EventInfo__ )
        
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                // The finally block pairs this start with ObjectFinallyHandler. C# runs finally on
                // every exit, including the early returns below.
                Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort CMDLOCATE = 0;
                ushort VALSTARTLOCATE = 0;
                
                Crestron.Logos.SplusObjects.CrestronString numbertext;
                Crestron.Logos.SplusObjects.CrestronString totaldevicetext;
                Crestron.Logos.SplusObjects.CrestronString profilenumber;
                Crestron.Logos.SplusObjects.CrestronString findname;
                // These buffers are rebuilt on every change, so nothing parsed from one reply
                // carries into the next. numbertext is reused by two sections, and each overwrites
                // it before reading.
                numbertext  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 255 , this );
                totaldevicetext  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 255 , this );
                profilenumber  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 255 , this );
                findname  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 255 , this );
                
                
                __context__.SourceCodeLine = 219;
                // A result of 0 means the marker is absent, and the section is skipped. Every
                // section below uses the same rule.
                CMDLOCATE = (ushort) ( Functions.Find( "/request=queryOnlineDevice status=" , CGIRESPONSE ) ) ; 
                __context__.SourceCodeLine = 222;
                if ( Functions.TestForTrue  (  Functions.BoolToInt ( CMDLOCATE > 0 )  ) ) 
                    {
                    __context__.SourceCodeLine = 224;
                    VALSTARTLOCATE = (ushort) ( (CMDLOCATE + Functions.Length( "/request=queryOnlineDevice status=" )) ) ; 
                    __context__.SourceCodeLine = 225;
                    // The online count is the single character at the value start, and the total
                    // is the character two past it, with one character skipped between. If the
                    // value text begins "3", any character, "8", online becomes "3" and total
                    // becomes "8". Each count is one character wide.
                    MakeString ( numbertext , "{0}", Functions.Mid( CGIRESPONSE , (int)( VALSTARTLOCATE ) , (int)( 1 ) )) ; 
                    __context__.SourceCodeLine = 226;
                    MakeString ( totaldevicetext , "{0}", Functions.Mid( CGIRESPONSE , (int)( (VALSTARTLOCATE + 2) ) , (int)( 1 ) )) ; 
                    __context__.SourceCodeLine = 228;
                    // The buffer is empty when the reply ends at the marker. In that case "0" is
                    // published instead of an empty string.
                    if ( Functions.TestForTrue  (  Functions.BoolToInt ( Functions.Length( numbertext ) != 0 )  ) ) 
                        { 
                        __context__.SourceCodeLine = 230;
                        // Passing the value through Atoi and ItoA republishes it as integer text.
                        // The total below is instead copied as-is.
                        MakeString ( ONLINEDEVICETEXT , "{0}", Functions.ItoA( (int) ( Functions.Atoi( numbertext ) ) ) ) ; 
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 232;
                        MakeString ( ONLINEDEVICETEXT , "{0}", "0" ) ; 
                        } 
                    
                    __context__.SourceCodeLine = 234;
                    if ( Functions.TestForTrue  (  Functions.BoolToInt ( Functions.Length( totaldevicetext ) != 0 )  ) ) 
                        { 
                        __context__.SourceCodeLine = 236;
                        MakeString ( TOTALDEVICETEXT , "{0}", totaldevicetext ) ; 
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 238;
                        MakeString ( TOTALDEVICETEXT , "{0}", "0" ) ; 
                        } 
                    
                    } 
                
                __context__.SourceCodeLine = 243;
                CMDLOCATE = (ushort) ( Functions.Find( "/request=getMode mode=" , CGIRESPONSE ) ) ; 
                __context__.SourceCodeLine = 244;
                if ( Functions.TestForTrue  (  Functions.BoolToInt ( CMDLOCATE > 0 )  ) ) 
                    { 
                    __context__.SourceCodeLine = 246;
                    VALSTARTLOCATE = (ushort) ( (CMDLOCATE + Functions.Length( "/request=getMode mode=" )) ) ; 
                    __context__.SourceCodeLine = 248;
                    // Only the exact character "1" selects manual. Any other character, including
                    // an empty read at the end of the text, selects auto.
                    if ( Functions.TestForTrue  (  Functions.BoolToInt ( Functions.CompareStrings( Functions.Mid( CGIRESPONSE , (int)( VALSTARTLOCATE ) , (int)( 1 ) ) , "1" ) == 0)  ) ) 
                        { 
                        __context__.SourceCodeLine = 251;
                        // Both outputs are written on each branch, so they always end up
                        // complementary.
                        MANUALMODE  .Value = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 252;
                        AUTOMODE  .Value = (ushort) ( 0 ) ; 
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 257;
                        MANUALMODE  .Value = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 258;
                        AUTOMODE  .Value = (ushort) ( 1 ) ; 
                        } 
                    
                    } 
                
                __context__.SourceCodeLine = 262;
                CMDLOCATE = (ushort) ( Functions.Find( "/request=getProfile profile=" , CGIRESPONSE ) ) ; 
                __context__.SourceCodeLine = 263;
                if ( Functions.TestForTrue  (  Functions.BoolToInt ( CMDLOCATE > 0 )  ) ) 
                    { 
                    __context__.SourceCodeLine = 265;
                    // "name=" is searched across the whole reply, not only after the getProfile
                    // marker, so a name anywhere in the text takes this branch. The name runs up
                    // to the carriage return.
                    if ( Functions.TestForTrue  (  Functions.BoolToInt ( Functions.Find( "name=" , CGIRESPONSE ) != 0 )  ) ) 
                        { 
                        __context__.SourceCodeLine = 267;
                        MakeString ( CURRENTPROFILE , "{0}", PARSE_PROFILENAME (  __context__ , CGIRESPONSE, "name=", "\r") ) ; 
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 269;
                        // Without a name, the one character after the marker is shown as a label.
                        // A value of "2" gives "Profile 2".
                        VALSTARTLOCATE = (ushort) ( (CMDLOCATE + Functions.Length( "/request=getProfile profile=" )) ) ; 
                        __context__.SourceCodeLine = 270;
                        MakeString ( CURRENTPROFILE , "Profile {0}", Functions.Mid( CGIRESPONSE , (int)( VALSTARTLOCATE ) , (int)( 1 ) )) ; 
                        } 
                    
                    } 
                
                __context__.SourceCodeLine = 274;
                CMDLOCATE = (ushort) ( Functions.Find( "/request=getAllProfileName" , CGIRESPONSE ) ) ; 
                __context__.SourceCodeLine = 275;
                if ( Functions.TestForTrue  (  Functions.BoolToInt ( CMDLOCATE > 0 )  ) ) 
                    { 
                    __context__.SourceCodeLine = 277;
                    // A reply containing "NO DATA" leaves all profile slots as they were and ends
                    // the handler. The getProfileName section is therefore not reached for this
                    // reply.
                    if ( Functions.TestForTrue  (  Functions.BoolToInt ( Functions.Find( "NO DATA" , CGIRESPONSE ) > 0 )  ) ) 
                        { 
                        __context__.SourceCodeLine = 278;
                        return  this ; 
                        }
                        
                    __context__.SourceCodeLine = 280;
                    // Names 1 to 4 end at a space-comma pair and name 5 ends at the carriage
                    // return. Each search starts at its own "profileNameN=" marker, so the order
                    // of names in the reply doesn't matter, provided each terminator follows its
                    // name.
                    MakeString ( PROFILE1_NAME , "{0}", PARSE_PROFILENAME (  __context__ , CGIRESPONSE, "profileName1=", " ,") ) ; 
                    __context__.SourceCodeLine = 281;
                    MakeString ( PROFILE2_NAME , "{0}", PARSE_PROFILENAME (  __context__ , CGIRESPONSE, "profileName2=", " ,") ) ; 
                    __context__.SourceCodeLine = 282;
                    MakeString ( PROFILE3_NAME , "{0}", PARSE_PROFILENAME (  __context__ , CGIRESPONSE, "profileName3=", " ,") ) ; 
                    __context__.SourceCodeLine = 283;
                    MakeString ( PROFILE4_NAME , "{0}", PARSE_PROFILENAME (  __context__ , CGIRESPONSE, "profileName4=", " ,") ) ; 
                    __context__.SourceCodeLine = 284;
                    MakeString ( PROFILE5_NAME , "{0}", PARSE_PROFILENAME (  __context__ , CGIRESPONSE, "profileName5=", "\r") ) ; 
                    __context__.SourceCodeLine = 285;
                    // Slots 6 to 9 get fixed text whatever the reply contains.
                    MakeString ( PROFILE6_NAME , "{0}", "profile 6") ; 
                    __context__.SourceCodeLine = 286;
                    MakeString ( PROFILE7_NAME , "{0}", "profile 7") ; 
                    __context__.SourceCodeLine = 287;
                    MakeString ( PROFILE8_NAME , "{0}", "profile 8") ; 
                    __context__.SourceCodeLine = 288;
                    MakeString ( PROFILE9_NAME , "{0}", "profile 9") ; 
                    } 
                
                __context__.SourceCodeLine = 292;
                CMDLOCATE = (ushort) ( Functions.Find( "/request=getProfileName&profile=" , CGIRESPONSE ) ) ; 
                __context__.SourceCodeLine = 293;
                if ( Functions.TestForTrue  (  Functions.BoolToInt ( CMDLOCATE > 0 )  ) ) 
                    { 
                    __context__.SourceCodeLine = 295;
                    VALSTARTLOCATE = (ushort) ( (CMDLOCATE + Functions.Length( "/request=getProfileName&profile=" )) ) ; 
                    __context__.SourceCodeLine = 296;
                    // The profile number is the single character after the marker, so only digits
                    // 1 to 9 can select a slot.
                    MakeString ( profilenumber , "{0}", Functions.Mid( CGIRESPONSE , (int)( VALSTARTLOCATE ) , (int)( 1 ) )) ; 
                    __context__.SourceCodeLine = 298;
                    VALSTARTLOCATE = (ushort) ( (VALSTARTLOCATE + Functions.Length( " len=" )) ) ; 
                    __context__.SourceCodeLine = 299;
                    // The name length is the text between "len=" and the next comma. "len=5,"
                    // gives "5".
                    MakeString ( numbertext , "{0}", PARSE_PROFILENAME (  __context__ , CGIRESPONSE, "len=", ",") ) ; 
                    __context__.SourceCodeLine = 300;
                    // findname is this request echo for the parsed number followed by "
                    // profile=1". It is used only in the match test below.
                    MakeString ( findname , "/request=getProfileName&profile={0} profile=1", profilenumber ) ; 
                    __context__.SourceCodeLine = 301;
                    // The comparison is numeric through Atoi, and lengths above 50 are clamped to
                    // 50. With "len=72", 50 characters are read.
                    if ( Functions.TestForTrue  (  Functions.BoolToInt ( Functions.Atoi( numbertext ) > 50 )  ) ) 
                        { 
                        __context__.SourceCodeLine = 303;
                        numbertext  .UpdateValue ( "50"  ) ; 
                        } 
                    
                    __context__.SourceCodeLine = 305;
                    // Prints the built pattern to the console for each getProfileName reply,
                    // before the match test.
                    Print( "specialDetectCase  = {0} !\r\n", findname ) ; 
                    __context__.SourceCodeLine = 307;
                    // If the reply contains that pattern, the handler returns and no profile slot
                    // is written.
                    if ( Functions.TestForTrue  (  Functions.BoolToInt ( Functions.Find( findname , CGIRESPONSE ) > 0 )  ) ) 
                        { 
                        __context__.SourceCodeLine = 308;
                        return  this ; 
                        }
                        
                    __context__.SourceCodeLine = 310;
                    // A reply without "name=" has nothing to copy, so the handler returns and
                    // leaves the slots unchanged.
                    if ( Functions.TestForTrue  (  Functions.BoolToInt ( Functions.Find( "name=" , CGIRESPONSE ) == 0 )  ) ) 
                        { 
                        __context__.SourceCodeLine = 312;
                        return  this ; 
                        }
                        
                    __context__.SourceCodeLine = 314;
                    // The chain selects the slot by comparing the digit text. Each branch copies
                    // Atoi(numbertext) characters, starting right after the first "name=" in the
                    // reply. With "name=Lobby…" and length 5, this gives "Lobby". A character
                    // outside 1 to 9 matches no branch and writes nothing.
                    if ( Functions.TestForTrue  (  Functions.BoolToInt ( Functions.CompareStrings( profilenumber , "1" ) == 0)  ) ) 
                        { 
                        __context__.SourceCodeLine = 318;
                        MakeString ( PROFILE1_NAME , "{0}", Functions.Mid( CGIRESPONSE , Functions.Find( "name=" , CGIRESPONSE ) + Functions.Length( "name=" ) , (int)( Functions.Atoi( numbertext ) ) )) ; 
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 321;
                        if ( Functions.TestForTrue  (  Functions.BoolToInt ( Functions.CompareStrings( profilenumber , "2" ) == 0)  ) ) 
                            { 
                            __context__.SourceCodeLine = 323;
                            MakeString ( PROFILE2_NAME , "{0}", Functions.Mid( CGIRESPONSE , Functions.Find( "name=" , CGIRESPONSE ) + Functions.Length( "name=" ) , (int)( Functions.Atoi( numbertext ) ) )) ; 
                            } 
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 325;
                            if ( Functions.TestForTrue  (  Functions.BoolToInt ( Functions.CompareStrings( profilenumber , "3" ) == 0)  ) ) 
                                { 
                                __context__.SourceCodeLine = 327;
                                MakeString ( PROFILE3_NAME , "{0}", Functions.Mid( CGIRESPONSE , Functions.Find( "name=" , CGIRESPONSE ) + Functions.Length( "name=" ) , (int)( Functions.Atoi( numbertext ) ) )) ; 
                                } 
                            
                            else 
                                { 
                                __context__.SourceCodeLine = 329;
                                if ( Functions.TestForTrue  (  Functions.BoolToInt ( Functions.CompareStrings( profilenumber , "4" ) == 0)  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 331;
                                    MakeString ( PROFILE4_NAME , "{0}", Functions.Mid( CGIRESPONSE , Functions.Find( "name=" , CGIRESPONSE ) + Functions.Length( "name=" ) , (int)( Functions.Atoi( numbertext ) ) )) ; 
                                    } 
                                
                                else 
                                    { 
                                    __context__.SourceCodeLine = 333;
                                    if ( Functions.TestForTrue  (  Functions.BoolToInt ( Functions.CompareStrings( profilenumber , "5" ) == 0)  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 335;
                                        MakeString ( PROFILE5_NAME , "{0}", Functions.Mid( CGIRESPONSE , Functions.Find( "name=" , CGIRESPONSE ) + Functions.Length( "name=" ) , (int)( Functions.Atoi( numbertext ) ) )) ; 
                                        } 
                                    
                                    else 
                                        { 
                                        __context__.SourceCodeLine = 337;
                                        if ( Functions.TestForTrue  (  Functions.BoolToInt ( Functions.CompareStrings( profilenumber , "6" ) == 0)  ) ) 
                                            { 
                                            __context__.SourceCodeLine = 339;
                                            MakeString ( PROFILE6_NAME , "{0}", Functions.Mid( CGIRESPONSE , Functions.Find( "name=" , CGIRESPONSE ) + Functions.Length( "name=" ) , (int)( Functions.Atoi( numbertext ) ) )) ; 
                                            } 
                                        
                                        else 
                                            { 
                                            __context__.SourceCodeLine = 341;
                                            if ( Functions.TestForTrue  (  Functions.BoolToInt ( Functions.CompareStrings( profilenumber , "7" ) == 0)  ) ) 
                                                { 
                                                __context__.SourceCodeLine = 343;
                                                MakeString ( PROFILE7_NAME , "{0}", Functions.Mid( CGIRESPONSE , Functions.Find( "name=" , CGIRESPONSE ) + Functions.Length( "name=" ) , (int)( Functions.Atoi( numbertext ) ) )) ; 
                                                } 
                                            
                                            else 
                                                { 
                                                __context__.SourceCodeLine = 345;
                                                if ( Functions.TestForTrue  (  Functions.BoolToInt ( Functions.CompareStrings( profilenumber , "8" ) == 0)  ) ) 
                                                    { 
                                                    __context__.SourceCodeLine = 347;
                                                    MakeString ( PROFILE8_NAME , "{0}", Functions.Mid( CGIRESPONSE , Functions.Find( "name=" , CGIRESPONSE ) + Functions.Length( "name=" ) , (int)( Functions.Atoi( numbertext ) ) )) ; 
                                                    } 
                                                
                                                else 
                                                    { 
                                                    __context__.SourceCodeLine = 349;
                                                    if ( Functions.TestForTrue  (  Functions.BoolToInt ( Functions.CompareStrings( profilenumber , "9" ) == 0)  ) ) 
                                                        { 
                                                        __context__.SourceCodeLine = 351;
                                                        MakeString ( PROFILE9_NAME , "{0}", Functions.Mid( CGIRESPONSE , Functions.Find( "name=" , CGIRESPONSE ) + Functions.Length( "name=" ) , (int)( Functions.Atoi( numbertext ) ) )) ; 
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
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            // Returns the module itself, as the early returns inside the try block also do.
            return this;
            
        }
        
    /// <summary>
    /// Prints an init message to the console. Exceptions go to ObjectCatchHandler, the finally step
    /// always runs, and __obj__ is returned unchanged.
    /// </summary>
    public override object FunctionMain (  object __obj__ ) 
        { 
        try
        {
            SplusExecutionContext __context__ = SplusFunctionMainStartCode();
            __context__.SourceCodeLine = 401;
            Print( "Init!\r\n") ; 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
        return __obj__;
        
        }
        
    /// <summary>
    /// Builds each signal with its index constant and registers it under the same index. Only after
    /// every output the handler writes exists is the handler attached to input changes. The NVRAM
    /// struct has its attribute list populated before it is handed to the base.
    /// </summary>
    public override void LogosSplusInitialize()
    {
        _SplusNVRAM = new UserModuleClass_CGI_RESPONSE_PARSER.SplusNVRAM( this );
        
        AUTOMODE = new Crestron.Logos.SplusObjects.DigitalOutput( AUTOMODE__DigitalOutput__, this );
        m_DigitalOutputList.Add( AUTOMODE__DigitalOutput__, AUTOMODE );
        
        MANUALMODE = new Crestron.Logos.SplusObjects.DigitalOutput( MANUALMODE__DigitalOutput__, this );
        m_DigitalOutputList.Add( MANUALMODE__DigitalOutput__, MANUALMODE );
        
        // The input holds up to 255 characters, the same size as the parsing buffers.
        CGIRESPONSE = new Crestron.Logos.SplusObjects.StringInput( CGIRESPONSE__AnalogSerialInput__, 255, this );
        m_StringInputList.Add( CGIRESPONSE__AnalogSerialInput__, CGIRESPONSE );
        
        ONLINEDEVICETEXT = new Crestron.Logos.SplusObjects.StringOutput( ONLINEDEVICETEXT__AnalogSerialOutput__, this );
        m_StringOutputList.Add( ONLINEDEVICETEXT__AnalogSerialOutput__, ONLINEDEVICETEXT );
        
        TOTALDEVICETEXT = new Crestron.Logos.SplusObjects.StringOutput( TOTALDEVICETEXT__AnalogSerialOutput__, this );
        m_StringOutputList.Add( TOTALDEVICETEXT__AnalogSerialOutput__, TOTALDEVICETEXT );
        
        CURRENTPROFILE = new Crestron.Logos.SplusObjects.StringOutput( CURRENTPROFILE__AnalogSerialOutput__, this );
        m_StringOutputList.Add( CURRENTPROFILE__AnalogSerialOutput__, CURRENTPROFILE );
        
        PROFILE1_NAME = new Crestron.Logos.SplusObjects.StringOutput( PROFILE1_NAME__AnalogSerialOutput__, this );
        m_StringOutputList.Add( PROFILE1_NAME__AnalogSerialOutput__, PROFILE1_NAME );
        
        PROFILE2_NAME = new Crestron.Logos.SplusObjects.StringOutput( PROFILE2_NAME__AnalogSerialOutput__, this );
        m_StringOutputList.Add( PROFILE2_NAME__AnalogSerialOutput__, PROFILE2_NAME );
        
        PROFILE3_NAME = new Crestron.Logos.SplusObjects.StringOutput( PROFILE3_NAME__AnalogSerialOutput__, this );
        m_StringOutputList.Add( PROFILE3_NAME__AnalogSerialOutput__, PROFILE3_NAME );
        
        PROFILE4_NAME = new Crestron.Logos.SplusObjects.StringOutput( PROFILE4_NAME__AnalogSerialOutput__, this );
        m_StringOutputList.Add( PROFILE4_NAME__AnalogSerialOutput__, PROFILE4_NAME );
        
        PROFILE5_NAME = new Crestron.Logos.SplusObjects.StringOutput( PROFILE5_NAME__AnalogSerialOutput__, this );
        m_StringOutputList.Add( PROFILE5_NAME__AnalogSerialOutput__, PROFILE5_NAME );
        
        PROFILE6_NAME = new Crestron.Logos.SplusObjects.StringOutput( PROFILE6_NAME__AnalogSerialOutput__, this );
        m_StringOutputList.Add( PROFILE6_NAME__AnalogSerialOutput__, PROFILE6_NAME );
        
        PROFILE7_NAME = new Crestron.Logos.SplusObjects.StringOutput( PROFILE7_NAME__AnalogSerialOutput__, this );
        m_StringOutputList.Add( PROFILE7_NAME__AnalogSerialOutput__, PROFILE7_NAME );
        
        PROFILE8_NAME = new Crestron.Logos.SplusObjects.StringOutput( PROFILE8_NAME__AnalogSerialOutput__, this );
        m_StringOutputList.Add( PROFILE8_NAME__AnalogSerialOutput__, PROFILE8_NAME );
        
        PROFILE9_NAME = new Crestron.Logos.SplusObjects.StringOutput( PROFILE9_NAME__AnalogSerialOutput__, this );
        m_StringOutputList.Add( PROFILE9_NAME__AnalogSerialOutput__, PROFILE9_NAME );
        
        // Every serial change on CGIRESPONSE calls CGIRESPONSE_OnChange_0, which casts its
        // argument to SignalEventArgs.
        CGIRESPONSE.OnSerialChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( CGIRESPONSE_OnChange_0,  false ) );
        
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
    }
    
    /// <summary>
    /// Empty, so all setup is done in LogosSplusInitialize.
    /// </summary>
    public override void LogosSimplSharpInitialize()
    {
        
        
    }
    
    /// <summary>
    /// Passes the instance name, reference id and string encoding straight to the base. Signal
    /// setup happens later, in LogosSplusInitialize.
    /// </summary>
    public UserModuleClass_CGI_RESPONSE_PARSER ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
}

}
