/*
 * Turns control-system signals into HTTP requests to an amplifier at IP_ADDRESS and turns the
 * amplifier's replies back into feedback signals. Routing presses, mute presses and level changes
 * become form-encoded POSTs to /cgi/com.cgi. Status is read with GETs of /xml/init.xml and
 * /xml/status.xml. Every request goes through SENDHTTPREQUEST, which takes a class-wide lock,
 * opens CLIENT, sends, and waits for the socket to close before the next caller may start. The
 * reply is gathered in CLIENT_OnSocketReceive_10 and handed to PROCESSINCOMINGMESSAGE, which
 * copies tagged values onto the name, model, MAC, firmware, gain, volume and mute outputs.
 * G_SOCKETSTATUS, written by the status event and polled by the sender, links the two sides, and
 * routing latches CURRENT_INPUT and CURRENT_OUTPUT until both are nonzero.
 */
using System;
using Crestron;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;

namespace UserModule_MILARO
{
    /// <summary>
    /// Holds one module's signals, socket and routing selection. The lock is static, so every
    /// instance in the program shares it: a request from one instance waits for a request from any
    /// other instance to finish.
    /// </summary>
    public class UserModuleClass_MILARO : SplusObject
    {
        /// <summary>
        /// Taken by SENDHTTPREQUEST, so requests use the one client in turn, each from its connect
        /// until its reply has closed the socket.
        /// </summary>
        static CCriticalSection g_criticalSection = new CCriticalSection();



        /// <summary>
        /// Read once in FunctionMain, where a high value at start-up runs INIT.
        /// LogosSplusInitialize registers no push or change handler for it, so changing it later
        /// sends nothing.
        /// </summary>
        DigitalInput CONNECT;
        /// <summary>
        /// Checked afresh before every Trace call, so switching it on or off takes effect at the
        /// next check, even in the middle of a request or a parse.
        /// </summary>
        DigitalInput DEBUG;
        /// <summary>
        /// Sixteen push inputs. Element k (1 to 16) selects amplifier input k for the next route.
        /// All sixteen share SET_INPUT_D_OnPush_0, which finds k with GetLastModifiedArrayIndex.
        /// </summary>
        InOutArray<DigitalInput> SET_INPUT_D;
        /// <summary>
        /// Sixteen push inputs. Element k selects amplifier output k for the next route, through
        /// the shared handler SET_OUTPUT_D_OnPush_1.
        /// </summary>
        InOutArray<DigitalInput> SET_OUTPUT_D;
        /// <summary>
        /// Pressing element k posts oChk_Mute=1 and then polls status. OUTPUT_MUTE changes only
        /// when that poll's reply is parsed, not at the press.
        /// </summary>
        InOutArray<DigitalInput> OUTPUT_MUTE_ON;
        /// <summary>
        /// Pressing element k posts oChk_Mute=0. Like the mute-on inputs, it only changes feedback
        /// through the status poll that follows.
        /// </summary>
        InOutArray<DigitalInput> OUTPUT_MUTE_OFF;
        /// <summary>
        /// Analog alternative to the SET_INPUT_D buttons. Its value is taken as the input number
        /// directly, so a value of 5 acts like pressing SET_INPUT_D[5], and 0 clears the input
        /// choice.
        /// </summary>
        AnalogInput SET_INPUT_A;
        /// <summary>
        /// Analog alternative to the SET_OUTPUT_D buttons. Its value becomes CURRENT_OUTPUT
        /// directly, and 0 leaves no output chosen.
        /// </summary>
        AnalogInput SET_OUTPUT_A;
        /// <summary>
        /// Each change of element k sends the new level for input k as a negated gain value, then a
        /// status poll.
        /// </summary>
        InOutArray<AnalogInput> INPUT_GAIN_SET_LEVEL;
        /// <summary>
        /// Each change of element k sends the new level as oChk_Volume, then a status poll. A fast
        /// ramp sends one request per change, and each waits its turn behind the lock.
        /// </summary>
        InOutArray<AnalogInput> OUTPUT_VOLUME_SET_LEVEL;
        /// <summary>
        /// Set from the text between the amplifierName tags of any parsed reply, copied without
        /// trimming.
        /// </summary>
        StringOutput AMP_NAME;
        /// <summary>
        /// Set from the amplifierModel tags.
        /// </summary>
        StringOutput AMP_MODEL;
        /// <summary>
        /// Set from the amplifierMAC tags.
        /// </summary>
        StringOutput AMP_MAC;
        /// <summary>
        /// Set from the amplifierFirmwareString tags, the longest tag name the parser knows.
        /// </summary>
        StringOutput AMP_FIRMWARE;
        /// <summary>
        /// Mute feedback per output, driven by the numbers in the oChk_Mute tags of the amplifier's
        /// reply. The mute presses never write it directly.
        /// </summary>
        InOutArray<DigitalOutput> OUTPUT_MUTE;
        /// <summary>
        /// Route feedback per output, written only by RESETAUDIOSWITCHING when a route is sent. No
        /// reply tag updates it, so it reflects routes sent from this module since start-up.
        /// </summary>
        InOutArray<AnalogOutput> CURRENT_SELECTED_INPUT;
        /// <summary>
        /// Gain feedback per input, taken with Atoi from the iChk_Gain tags of each parsed reply.
        /// </summary>
        InOutArray<AnalogOutput> INPUT_GAIN_VOLUME;
        /// <summary>
        /// Volume feedback per output, taken with Atoi from the oChk_Volume tags of each parsed
        /// reply.
        /// </summary>
        InOutArray<AnalogOutput> OUTPUT_VOLUME;
        /// <summary>
        /// The single TCP client. SENDHTTPREQUEST connects it for each request, and the receive
        /// handler disconnects it once a full reply has arrived.
        /// </summary>
        SplusTcpClient CLIENT;
        /// <summary>
        /// Used twice per request: as the address SocketConnectClient connects to, and as the Host
        /// header value in the packet.
        /// </summary>
        StringParameter IP_ADDRESS;
        /// <summary>
        /// Input number latched for the next route. 0 means none chosen. Set by SET_INPUT_D and
        /// SET_INPUT_A; cleared by RESETAUDIOSWITCHING after each route.
        /// </summary>
        ushort CURRENT_INPUT = 0;
        /// <summary>
        /// Output number latched for the next route, with the same 0-means-none rule.
        /// RESETAUDIOSWITCHING also uses it as the CURRENT_SELECTED_INPUT slot.
        /// </summary>
        ushort CURRENT_OUTPUT = 0;
        /// <summary>
        /// Holds the return value of the most recent connect or disconnect call. It is only traced.
        /// Whether the connection came up is judged from G_SOCKETSTATUS instead.
        /// </summary>
        short G_CONNECTIONSTATUS = 0;
        /// <summary>
        /// Last status reported by CLIENT_OnSocketStatus_11, its only writer. SENDHTTPREQUEST polls
        /// it twice: it waits for the value 2 after connecting, and waits for it to leave 2 after
        /// sending.
        /// </summary>
        short G_SOCKETSTATUS = 0;
        /// <summary>
        /// Opens a connection to IP_ADDRESS on port 80, waits for it to come up, then sends one
        /// HTTP/1.1 request. TYPEOFREQUEST is matched exactly against "POST" or "GET". The response
        /// arrives in CLIENT_OnSocketReceive_10, not here; this waits until that has closed the
        /// socket before the next request may connect.
        /// </summary>
        private void SENDHTTPREQUEST (  SplusExecutionContext __context__, CrestronString TYPEOFREQUEST , CrestronString TARGET , CrestronString POSTDATA ) 
            { 
            // Poll counter shared by both waits in this method. It is reset to 0 before each wait
            // and caps each at 10 passes.
            ushort X = 0;
            
            // Return value of SocketSend, used only in the debug trace.
            short SENDSTATUS = 0;
            
            CrestronString PACKET;
            // Room for 200 ASCII characters. Example with a 12-character IP_ADDRESS: the status
            // GET needs 91 characters. A route POST with body iCh3_oCh5_Set=1 needs 173, which
            // leaves 27 characters for a longer address or body.
            PACKET  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 200, this );
            
            
            // Taken before connecting and held through both waits. A caller can therefore queue
            // here for about 4 s per request ahead of it, plus send time. Requests from all
            // instances pass one at a time.
            g_criticalSection.Enter();
            __context__.SourceCodeLine = 248;
            X = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 250;
            // Port 80 is fixed. The return value is stored and traced, but the code does not
            // branch on it. The wait below on G_SOCKETSTATUS decides when to continue.
            G_CONNECTIONSTATUS = (short) ( Functions.SocketConnectClient( CLIENT , (CrestronString)IP_ADDRESS , (ushort)( 80 ) , (ushort)( 0 ) ) ) ; 
            __context__.SourceCodeLine = 251;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                {
                __context__.SourceCodeLine = 251;
                Trace( "(SendHTTPRequest) G_CONNECTIONSTATUS({0:d})", (short)G_CONNECTIONSTATUS) ; 
                }
            
            __context__.SourceCodeLine = 254;
            // Polls every Delay(20), about 0.2 s, for at most 10 passes, so about 2 s in all. It
            // leaves early once the status event has set 2. If that never happens, the request is
            // still built and sent after the tenth pass.
            while ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt( !( G_SOCKETSTATUS == 2 ) ) ) && Functions.TestForTrue ( Functions.BoolToInt( (X < 10) ) ) )  ) ) ) 
                { 
                __context__.SourceCodeLine = 256;
                Functions.Delay (  (int) ( 20 ) ) ; 
                __context__.SourceCodeLine = 257;
                X = (ushort) ( (X + 1) ) ; 
                __context__.SourceCodeLine = 254;
                } 
            
            __context__.SourceCodeLine = 260;
            // Only the exact text POST takes this branch. Content-Length is computed from
            // POSTDATA's length at this moment: for example, oCh7_Mute=1 gives Content-Length: 11.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (TYPEOFREQUEST == "POST"))  ) ) 
                {
                __context__.SourceCodeLine = 261;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                    {
                    __context__.SourceCodeLine = 261;
                    Trace( "(SendHTTPRequest) Type of Request({0}) Target({1}) PostData({2})", TYPEOFREQUEST , TARGET , POSTDATA ) ; 
                    }
                
                __context__.SourceCodeLine = 262;
                // Header order is request line, Host, Accept, Accept-Encoding, Content-Length,
                // Content-Type, blank line, then the body with no trailing newline. The receiving
                // side reads exactly Content-Length characters of body.
                MakeString ( PACKET , "{0} {1} HTTP/1.1\u000D\u000AHost: {2}\u000D\u000AAccept: */*\u000D\u000AAccept-Encoding: deflate\u000D\u000AContent-Length: {3:d}\u000D\u000AContent-Type: application/x-www-form-urlencoded\u000D\u000A\u000D\u000A{4}", TYPEOFREQUEST , TARGET , IP_ADDRESS , (short)Functions.Length( POSTDATA ) , POSTDATA ) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 263;
                // Only the exact text GET takes this branch. It has no Content-Length or body, and
                // POSTDATA is ignored. For any other TYPEOFREQUEST neither branch runs, and PACKET
                // stays empty as created.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (TYPEOFREQUEST == "GET"))  ) ) 
                    {
                    __context__.SourceCodeLine = 264;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                        {
                        __context__.SourceCodeLine = 264;
                        Trace( "(SendHTTPRequest) Type of Request({0}) Target({1}) PostData(NONE)", TYPEOFREQUEST , TARGET ) ; 
                        }
                    
                    __context__.SourceCodeLine = 265;
                    // The packet ends with the blank line that closes the headers, so a GET is
                    // complete without a body.
                    MakeString ( PACKET , "{0} {1} HTTP/1.1\u000D\u000AHost: {2}\u000D\u000AAccept: */*\u000D\u000AAccept-Encoding: deflate\u000D\u000A\u000D\u000A", TYPEOFREQUEST , TARGET , IP_ADDRESS ) ; 
                    } 
                
                } 
            
            __context__.SourceCodeLine = 268;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                {
                __context__.SourceCodeLine = 268;
                Trace( "(SendHTTPRequest): SENDING PACKET({0})", PACKET ) ; 
                }
            
            __context__.SourceCodeLine = 269;
            // Sent whether or not the connect wait saw status 2. The return value only feeds the
            // trace below.
            SENDSTATUS = (short) ( Functions.SocketSend( CLIENT , PACKET ) ) ; 
            __context__.SourceCodeLine = 271;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                {
                __context__.SourceCodeLine = 271;
                Trace( "(SendHTTPRequest) Response({0:d})", (short)SENDSTATUS) ; 
                }
            
            __context__.SourceCodeLine = 272;
            // Waits, again at most about 2 s, for the receive handler to close the socket after the
            // reply, so the next request neither connects nor sends on this one's socket.
            X = (ushort) ( 0 ) ; 
            // Stays in the loop while the status is still 2, that is, until the receive handler's
            // disconnect raises a new status event. After 10 passes it leaves even if the status
            // is still 2.
            while ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt( G_SOCKETSTATUS == 2 ) ) && Functions.TestForTrue ( Functions.BoolToInt( (X < 10) ) ) )  ) ) ) 
                { 
                Functions.Delay (  (int) ( 20 ) ) ; 
                X = (ushort) ( (X + 1) ) ; 
                } 
            
            // Lets the next waiting caller connect. Callers queued here run in the order the lock
            // grants, one at a time.
            g_criticalSection.Leave();
            
            }
            
        /// <summary>
        /// Asks for /xml/status.xml. The method returns once the reply has been parsed or the wait
        /// has timed out, because SENDHTTPREQUEST waits for the socket to close. AUDIOSWITCHING,
        /// INIT and every change handler call it to refresh feedback.
        /// </summary>
        private void TX_GET_INFO (  SplusExecutionContext __context__ ) 
            { 
            CrestronString HTTPREQ;
            CrestronString TARGET;
            // Six characters are enough for GET or POST. Sixty-four hold /xml/status.xml, which is
            // 15 characters, with room to spare.
            HTTPREQ  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 6, this );
            TARGET  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 64, this );
            
            
            __context__.SourceCodeLine = 279;
            MakeString ( HTTPREQ , "GET") ; 
            __context__.SourceCodeLine = 280;
            MakeString ( TARGET , "/xml/status.xml") ; 
            __context__.SourceCodeLine = 282;
            // The empty POSTDATA is never read, because the GET branch of SENDHTTPREQUEST builds
            // no body.
            SENDHTTPREQUEST (  __context__ , HTTPREQ, TARGET, "") ; 
            
            }
            
        /// <summary>
        /// Same flow as TX_GET_INFO, but for /xml/init.xml. Its reply goes through the same tag
        /// parser, so any of the 52 known tags it carries update outputs too.
        /// </summary>
        private void TX_GET_INIT (  SplusExecutionContext __context__ ) 
            { 
            CrestronString HTTPREQ;
            CrestronString TARGET;
            HTTPREQ  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 6, this );
            TARGET  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 64, this );
            
            
            __context__.SourceCodeLine = 290;
            MakeString ( HTTPREQ , "GET") ; 
            __context__.SourceCodeLine = 291;
            // The only difference from TX_GET_INFO is this target path.
            MakeString ( TARGET , "/xml/init.xml") ; 
            __context__.SourceCodeLine = 293;
            SENDHTTPREQUEST (  __context__ , HTTPREQ, TARGET, "") ; 
            
            }
            
        /// <summary>
        /// Called right before a route is sent. It first reports the chosen input on the output's
        /// CURRENT_SELECTED_INPUT slot, then clears both selections. The order matters: clearing
        /// first would write input 0 to slot 0. Because both are cleared, every later route needs
        /// both an input and an output press again.
        /// </summary>
        private void RESETAUDIOSWITCHING (  SplusExecutionContext __context__ ) 
            { 
            __context__.SourceCodeLine = 298;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                {
                __context__.SourceCodeLine = 298;
                Trace( "(ResetAudioSwitching) Resetting Input and Output back to 0") ; 
                }
            
            __context__.SourceCodeLine = 300;
            // Slot k is analog output 3+k. Example: input 3 routed to output 5 writes 3 to
            // CURRENT_SELECTED_INPUT[5], analog output 8.
            CURRENT_SELECTED_INPUT [ CURRENT_OUTPUT]  .Value = (ushort) ( CURRENT_INPUT ) ; 
            __context__.SourceCodeLine = 302;
            // Clearing both fields here means a press that arrives while the POST is queued starts
            // a fresh selection.
            CURRENT_INPUT = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 303;
            CURRENT_OUTPUT = (ushort) ( 0 ) ; 
            
            }
            
        /// <summary>
        /// Routes INPUT to OUTPUT with one POST, then refreshes status. If either value is 0,
        /// nothing is sent. This lets input and output be pressed in either order: the first press
        /// only latches its value. The selections are cleared before the POST goes out, so a press
        /// made while it is sent starts the next route.
        /// </summary>
        private void AUDIOSWITCHING (  SplusExecutionContext __context__, ushort INPUT , ushort OUTPUT ) 
            { 
            CrestronString HTTPREQ;
            CrestronString POST_DATA;
            CrestronString TARGET;
            HTTPREQ  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 6, this );
            // Thirty-two characters hold the longest route body, iCh16_oCh16_Set=1 at 17
            // characters.
            POST_DATA  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 32, this );
            TARGET  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 64, this );
            
            
            __context__.SourceCodeLine = 312;
            // Example: pressing input 3 with no output chosen gives INPUT 3 and OUTPUT 0, so the
            // method returns and nothing is sent. Pressing output 5 afterwards gives 3 and 5, and
            // the route goes out.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( (INPUT == 0) ) ) || Functions.TestForTrue( Functions.BoolToInt( (OUTPUT == 0) ) )))  ) ) 
                { 
                __context__.SourceCodeLine = 314;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                    {
                    __context__.SourceCodeLine = 314;
                    Trace( "(AudioSwitching) Input({0:d}) Output({1:d}) Invalid selection!", (short)INPUT, (short)OUTPUT) ; 
                    }
                
                __context__.SourceCodeLine = 315;
                return ; 
                } 
            
            __context__.SourceCodeLine = 319;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                {
                __context__.SourceCodeLine = 319;
                Trace( "(AudioSwitching) Input({0:d}) Output({1:d}) Valid selection, making switch", (short)INPUT, (short)OUTPUT) ; 
                }
            
            __context__.SourceCodeLine = 321;
            MakeString ( HTTPREQ , "POST") ; 
            __context__.SourceCodeLine = 322;
            // Example: input 3 to output 5 gives iCh3_oCh5_Set=1.
            MakeString ( POST_DATA , "iCh{0:d}_oCh{1:d}_Set=1", (short)INPUT, (short)OUTPUT) ; 
            __context__.SourceCodeLine = 323;
            MakeString ( TARGET , "/cgi/com.cgi") ; 
            __context__.SourceCodeLine = 327;
            // Runs after the body is built from the parameters. INPUT and OUTPUT are copies, so
            // clearing CURRENT_INPUT and CURRENT_OUTPUT does not change this request.
            RESETAUDIOSWITCHING (  __context__  ) ; 
            __context__.SourceCodeLine = 325;
            // May block first behind other requests holding the lock, then for the connect and
            // close waits.
            SENDHTTPREQUEST (  __context__ , HTTPREQ, TARGET, POST_DATA) ; 
            __context__.SourceCodeLine = 329;
            // Waits about 0.5 s (50 hundredths) before polling, giving the amplifier time to apply
            // the route before status is read.
            Functions.Delay (  (int) ( 50 ) ) ; 
            __context__.SourceCodeLine = 330;
            // Refreshes gains, volumes and mutes. CURRENT_SELECTED_INPUT is already set and is not
            // in the reply.
            TX_GET_INFO (  __context__  ) ; 
            
            }
            
        /// <summary>
        /// For each known tag name, builds &lt;name&gt; and &lt;/name&gt;, finds their first
        /// occurrences in DATA, and copies the text between them onto the matching output. Tags
        /// missing from DATA leave their outputs unchanged, so a partial reply updates only what it
        /// carries.
        /// </summary>
        private void PROCESSINCOMINGMESSAGE (  SplusExecutionContext __context__, CrestronString DATA , ushort LENGTH ) 
            { 
            // Upper bound of the scan loop below, taken from the row count of TAGLIST. The loop
            // runs X from 0 up to and including this value.
            ushort I = 0;
            ushort X = 0;
            // Positions come from Functions.Find, which counts from 1 and returns 0 when nothing
            // is found.
            ushort OPENINGTAG = 0;
            ushort CLOSINGTAG = 0;
            ushort STARTPOS = 0;
            // Number of characters between the end of the opening tag and the start of the closing
            // tag.
            ushort VALUELENGTH = 0;
            
            CrestronString OPENINGSTR;
            CrestronString CLOSINGSTR;
            CrestronString [] TAGLIST;
            // Thirty-two characters fit the longest built tag: amplifierFirmwareString is 23
            // characters, so its opening tag is 25 and its closing tag 26.
            OPENINGSTR  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 32, this );
            CLOSINGSTR  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 32, this );
            // Has 101 entries of 100 characters each. Only 0 to 51 are filled below; the rest stay
            // empty and are skipped by the emptiness check in the loop.
            TAGLIST  = new CrestronString[ 101 ];
            for( uint i = 0; i < 101; i++ )
                TAGLIST [i] = new CrestronString( CrestronStringEncoding.eEncodingASCII, 100, this );
                
            
            __context__.SourceCodeLine = 348;
            // Entries 0 to 3 map to the four string outputs; every later entry maps to a numbered
            // analog or digital output.
            TAGLIST [ 0] .UpdateValue ( "amplifierName"  ) ; 
            __context__.SourceCodeLine = 349;
            TAGLIST [ 1] .UpdateValue ( "amplifierModel"  ) ; 
            __context__.SourceCodeLine = 350;
            TAGLIST [ 2] .UpdateValue ( "amplifierMAC"  ) ; 
            __context__.SourceCodeLine = 351;
            TAGLIST [ 3] .UpdateValue ( "amplifierFirmwareString"  ) ; 
            __context__.SourceCodeLine = 352;
            // iChk_Gain sits at TAGLIST[k+3] for k 1 to 16, so iCh1_Gain is entry 4 and iCh16_Gain
            // is entry 19.
            TAGLIST [ 4] .UpdateValue ( "iCh1_Gain"  ) ; 
            __context__.SourceCodeLine = 353;
            TAGLIST [ 5] .UpdateValue ( "iCh2_Gain"  ) ; 
            __context__.SourceCodeLine = 354;
            TAGLIST [ 6] .UpdateValue ( "iCh3_Gain"  ) ; 
            __context__.SourceCodeLine = 355;
            TAGLIST [ 7] .UpdateValue ( "iCh4_Gain"  ) ; 
            __context__.SourceCodeLine = 356;
            TAGLIST [ 8] .UpdateValue ( "iCh5_Gain"  ) ; 
            __context__.SourceCodeLine = 357;
            TAGLIST [ 9] .UpdateValue ( "iCh6_Gain"  ) ; 
            __context__.SourceCodeLine = 358;
            TAGLIST [ 10] .UpdateValue ( "iCh7_Gain"  ) ; 
            __context__.SourceCodeLine = 359;
            TAGLIST [ 11] .UpdateValue ( "iCh8_Gain"  ) ; 
            __context__.SourceCodeLine = 360;
            TAGLIST [ 12] .UpdateValue ( "iCh9_Gain"  ) ; 
            __context__.SourceCodeLine = 361;
            TAGLIST [ 13] .UpdateValue ( "iCh10_Gain"  ) ; 
            __context__.SourceCodeLine = 362;
            TAGLIST [ 14] .UpdateValue ( "iCh11_Gain"  ) ; 
            __context__.SourceCodeLine = 363;
            TAGLIST [ 15] .UpdateValue ( "iCh12_Gain"  ) ; 
            __context__.SourceCodeLine = 364;
            TAGLIST [ 16] .UpdateValue ( "iCh13_Gain"  ) ; 
            __context__.SourceCodeLine = 365;
            TAGLIST [ 17] .UpdateValue ( "iCh14_Gain"  ) ; 
            __context__.SourceCodeLine = 366;
            TAGLIST [ 18] .UpdateValue ( "iCh15_Gain"  ) ; 
            __context__.SourceCodeLine = 367;
            TAGLIST [ 19] .UpdateValue ( "iCh16_Gain"  ) ; 
            __context__.SourceCodeLine = 368;
            // oChk_Volume sits at TAGLIST[k+19], so oCh1_Volume is entry 20 and oCh16_Volume is
            // entry 35.
            TAGLIST [ 20] .UpdateValue ( "oCh1_Volume"  ) ; 
            __context__.SourceCodeLine = 369;
            TAGLIST [ 21] .UpdateValue ( "oCh2_Volume"  ) ; 
            __context__.SourceCodeLine = 370;
            TAGLIST [ 22] .UpdateValue ( "oCh3_Volume"  ) ; 
            __context__.SourceCodeLine = 371;
            TAGLIST [ 23] .UpdateValue ( "oCh4_Volume"  ) ; 
            __context__.SourceCodeLine = 372;
            TAGLIST [ 24] .UpdateValue ( "oCh5_Volume"  ) ; 
            __context__.SourceCodeLine = 373;
            TAGLIST [ 25] .UpdateValue ( "oCh6_Volume"  ) ; 
            __context__.SourceCodeLine = 374;
            TAGLIST [ 26] .UpdateValue ( "oCh7_Volume"  ) ; 
            __context__.SourceCodeLine = 375;
            TAGLIST [ 27] .UpdateValue ( "oCh8_Volume"  ) ; 
            __context__.SourceCodeLine = 376;
            TAGLIST [ 28] .UpdateValue ( "oCh9_Volume"  ) ; 
            __context__.SourceCodeLine = 377;
            TAGLIST [ 29] .UpdateValue ( "oCh10_Volume"  ) ; 
            __context__.SourceCodeLine = 378;
            TAGLIST [ 30] .UpdateValue ( "oCh11_Volume"  ) ; 
            __context__.SourceCodeLine = 379;
            TAGLIST [ 31] .UpdateValue ( "oCh12_Volume"  ) ; 
            __context__.SourceCodeLine = 380;
            TAGLIST [ 32] .UpdateValue ( "oCh13_Volume"  ) ; 
            __context__.SourceCodeLine = 381;
            TAGLIST [ 33] .UpdateValue ( "oCh14_Volume"  ) ; 
            __context__.SourceCodeLine = 382;
            TAGLIST [ 34] .UpdateValue ( "oCh15_Volume"  ) ; 
            __context__.SourceCodeLine = 383;
            TAGLIST [ 35] .UpdateValue ( "oCh16_Volume"  ) ; 
            __context__.SourceCodeLine = 384;
            // oChk_Mute sits at TAGLIST[k+35], so oCh1_Mute is entry 36 and oCh16_Mute is entry
            // 51, the last filled entry.
            TAGLIST [ 36] .UpdateValue ( "oCh1_Mute"  ) ; 
            __context__.SourceCodeLine = 385;
            TAGLIST [ 37] .UpdateValue ( "oCh2_Mute"  ) ; 
            __context__.SourceCodeLine = 386;
            TAGLIST [ 38] .UpdateValue ( "oCh3_Mute"  ) ; 
            __context__.SourceCodeLine = 387;
            TAGLIST [ 39] .UpdateValue ( "oCh4_Mute"  ) ; 
            __context__.SourceCodeLine = 388;
            TAGLIST [ 40] .UpdateValue ( "oCh5_Mute"  ) ; 
            __context__.SourceCodeLine = 389;
            TAGLIST [ 41] .UpdateValue ( "oCh6_Mute"  ) ; 
            __context__.SourceCodeLine = 390;
            TAGLIST [ 42] .UpdateValue ( "oCh7_Mute"  ) ; 
            __context__.SourceCodeLine = 391;
            TAGLIST [ 43] .UpdateValue ( "oCh8_Mute"  ) ; 
            __context__.SourceCodeLine = 392;
            TAGLIST [ 44] .UpdateValue ( "oCh9_Mute"  ) ; 
            __context__.SourceCodeLine = 393;
            TAGLIST [ 45] .UpdateValue ( "oCh10_Mute"  ) ; 
            __context__.SourceCodeLine = 394;
            TAGLIST [ 46] .UpdateValue ( "oCh11_Mute"  ) ; 
            __context__.SourceCodeLine = 395;
            TAGLIST [ 47] .UpdateValue ( "oCh12_Mute"  ) ; 
            __context__.SourceCodeLine = 396;
            TAGLIST [ 48] .UpdateValue ( "oCh13_Mute"  ) ; 
            __context__.SourceCodeLine = 397;
            TAGLIST [ 49] .UpdateValue ( "oCh14_Mute"  ) ; 
            __context__.SourceCodeLine = 398;
            TAGLIST [ 50] .UpdateValue ( "oCh15_Mute"  ) ; 
            __context__.SourceCodeLine = 399;
            TAGLIST [ 51] .UpdateValue ( "oCh16_Mute"  ) ; 
            __context__.SourceCodeLine = 402;
            I = (ushort) ( Functions.GetNumArrayRows( TAGLIST ) ) ; 
            __context__.SourceCodeLine = 404;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                {
                __context__.SourceCodeLine = 404;
                // LENGTH is used only here. The parsing itself works on DATA alone.
                Trace( "(ProcessIncomingMessage) Length({0:d}) Data({1})", (short)LENGTH, DATA) ; 
                }
            
            __context__.SourceCodeLine = 406;
            ushort __FN_FORSTART_VAL__1 = (ushort) ( 0 ) ;
            ushort __FN_FOREND_VAL__1 = (ushort)I; 
            int __FN_FORSTEP_VAL__1 = (int)1; 
            for ( X  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (X  >= __FN_FORSTART_VAL__1) && (X  <= __FN_FOREND_VAL__1) ) : ( (X  <= __FN_FORSTART_VAL__1) && (X  >= __FN_FOREND_VAL__1) ) ; X  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 407;
                // Empty entries skip all the Find and Mid work, so each unused row costs only this
                // comparison.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( TAGLIST [ X] != "") )  ) ) 
                    { 
                    __context__.SourceCodeLine = 408;
                    // Example: entry 4 builds <iCh1_Gain> and </iCh1_Gain>.
                    MakeString ( OPENINGSTR , "<{0}>", TAGLIST [ X ] ) ; 
                    __context__.SourceCodeLine = 409;
                    MakeString ( CLOSINGSTR , "</{0}>", TAGLIST [ X ] ) ; 
                    __context__.SourceCodeLine = 412;
                    // Searches from position 1, so only the first occurrence counts. If a tag
                    // appears twice in DATA, the second value is never read.
                    OPENINGTAG = (ushort) ( Functions.Find( OPENINGSTR , DATA , 1 ) ) ; 
                    __context__.SourceCodeLine = 413;
                    CLOSINGTAG = (ushort) ( Functions.Find( CLOSINGSTR , DATA , 1 ) ) ; 
                    __context__.SourceCodeLine = 415;
                    // Worked example: <iCh1_Gain> is 11 characters. If it starts at position 5,
                    // the value starts at 5+11=16.
                    STARTPOS = (ushort) ( (OPENINGTAG + Functions.Length( OPENINGSTR )) ) ; 
                    __context__.SourceCodeLine = 416;
                    // Continuing the example: with value 12, the closing tag starts at 18, so
                    // VALUELENGTH is 18-5-11=2 and Mid(DATA,16,2) yields 12.
                    VALUELENGTH = (ushort) ( ((CLOSINGTAG - OPENINGTAG) - Functions.Length( OPENINGSTR )) ) ; 
                    __context__.SourceCodeLine = 418;
                    // Each branch tests two things: the entry must equal the tag name exactly, and
                    // the bare name must appear somewhere in DATA. The second test means a tag
                    // absent from the reply never writes an output, because both positions would
                    // be 0.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( TAGLIST[ X ] == "amplifierName" ) ) && Functions.TestForTrue( Functions.BoolToInt( (Functions.Find( "amplifierName" , DATA ) > 0) ) ) ) )  ) ) 
                        { 
                        __context__.SourceCodeLine = 419;
                        // Copies the raw text between the amplifierName tags, spaces included,
                        // without any trimming or conversion.
                        AMP_NAME  .UpdateValue ( Functions.Mid ( DATA ,  (int) ( STARTPOS ) ,  (int) ( VALUELENGTH ) )  ) ; 
                        __context__.SourceCodeLine = 420;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                            {
                            __context__.SourceCodeLine = 420;
                            Trace( "Tag({0}) Value({1})", TAGLIST[ X ] , Functions.Mid ( DATA ,  (int) ( STARTPOS ) ,  (int) ( VALUELENGTH ) ) ) ; 
                            }
                        
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 421;
                        // Second test in the chain, reached only when X is 1. The model text is
                        // copied as is onto AMP_MODEL.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( TAGLIST[ X ] == "amplifierModel" ) ) && Functions.TestForTrue( Functions.BoolToInt( (Functions.Find( "amplifierModel" , DATA ) > 0) ) ) ) )  ) ) 
                            { 
                            __context__.SourceCodeLine = 422;
                            AMP_MODEL  .UpdateValue ( Functions.Mid ( DATA ,  (int) ( STARTPOS ) ,  (int) ( VALUELENGTH ) )  ) ; 
                            __context__.SourceCodeLine = 423;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                                {
                                __context__.SourceCodeLine = 423;
                                Trace( "Tag({0}) Value({1})", TAGLIST[ X ] , Functions.Mid ( DATA ,  (int) ( STARTPOS ) ,  (int) ( VALUELENGTH ) ) ) ; 
                                }
                            
                            } 
                        
                        else 
                            {
                            __context__.SourceCodeLine = 424;
                            // Reached only when X is 2. The same slice goes to AMP_MAC, but the
                            // trace below logs it under its own MAC label instead of the
                            // Tag()/Value() form.
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( TAGLIST[ X ] == "amplifierMAC" ) ) && Functions.TestForTrue( Functions.BoolToInt( (Functions.Find( "amplifierMAC" , DATA ) > 0) ) ) ) )  ) ) 
                                { 
                                __context__.SourceCodeLine = 425;
                                AMP_MAC  .UpdateValue ( Functions.Mid ( DATA ,  (int) ( STARTPOS ) ,  (int) ( VALUELENGTH ) )  ) ; 
                                __context__.SourceCodeLine = 426;
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                                    {
                                    __context__.SourceCodeLine = 426;
                                    // Prints the identical Mid slice written to AMP_MAC just
                                    // above.
                                    Trace( "Amplifier MAC Address:{0}", Functions.Mid ( DATA ,  (int) ( STARTPOS ) ,  (int) ( VALUELENGTH ) ) ) ; 
                                    }
                                
                                } 
                            
                            else 
                                {
                                __context__.SourceCodeLine = 427;
                                // The fourth and last string branch. amplifierFirmwareString is
                                // the longest name, and its value goes to AMP_FIRMWARE unchanged.
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( TAGLIST[ X ] == "amplifierFirmwareString" ) ) && Functions.TestForTrue( Functions.BoolToInt( (Functions.Find( "amplifierFirmwareString" , DATA ) > 0) ) ) ) )  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 428;
                                    AMP_FIRMWARE  .UpdateValue ( Functions.Mid ( DATA ,  (int) ( STARTPOS ) ,  (int) ( VALUELENGTH ) )  ) ; 
                                    __context__.SourceCodeLine = 429;
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                                        {
                                        __context__.SourceCodeLine = 429;
                                        Trace( "Tag({0}) Value({1})", TAGLIST[ X ] , Functions.Mid ( DATA ,  (int) ( STARTPOS ) ,  (int) ( VALUELENGTH ) ) ) ; 
                                        }
                                    
                                    } 
                                
                                else 
                                    {
                                    __context__.SourceCodeLine = 430;
                                    // iCh1_Gain is TAGLIST[4] and the 5th name tested in this
                                    // chain. Its number goes to INPUT_GAIN_VOLUME[1], analog
                                    // output 20. The bare-name test is not met by iCh10_Gain to
                                    // iCh16_Gain, because they have another digit right after
                                    // iCh1.
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( TAGLIST[ X ] == "iCh1_Gain" ) ) && Functions.TestForTrue( Functions.BoolToInt( (Functions.Find( "iCh1_Gain" , DATA ) > 0) ) ) ) )  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 431;
                                        // Atoi turns the sliced text into a number, so text 12
                                        // sets the output to 12. The gain branches are the first
                                        // where the value is converted rather than copied.
                                        INPUT_GAIN_VOLUME [ 1]  .Value = (ushort) ( Functions.Atoi( Functions.Mid( DATA , (int)( STARTPOS ) , (int)( VALUELENGTH ) ) ) ) ; 
                                        __context__.SourceCodeLine = 432;
                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                                            {
                                            __context__.SourceCodeLine = 432;
                                            Trace( "Tag({0}) Value({1})", TAGLIST[ X ] , Functions.Mid ( DATA ,  (int) ( STARTPOS ) ,  (int) ( VALUELENGTH ) ) ) ; 
                                            }
                                        
                                        } 
                                    
                                    else 
                                        {
                                        __context__.SourceCodeLine = 433;
                                        // iCh2_Gain is TAGLIST[5], the 6th name tested, and goes
                                        // to INPUT_GAIN_VOLUME[2], analog output 21. Example:
                                        // <iCh2_Gain>30</iCh2_Gain> sets it to 30.
                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( TAGLIST[ X ] == "iCh2_Gain" ) ) && Functions.TestForTrue( Functions.BoolToInt( (Functions.Find( "iCh2_Gain" , DATA ) > 0) ) ) ) )  ) ) 
                                            { 
                                            __context__.SourceCodeLine = 434;
                                            INPUT_GAIN_VOLUME [ 2]  .Value = (ushort) ( Functions.Atoi( Functions.Mid( DATA , (int)( STARTPOS ) , (int)( VALUELENGTH ) ) ) ) ; 
                                            __context__.SourceCodeLine = 435;
                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                                                {
                                                __context__.SourceCodeLine = 435;
                                                Trace( "Tag({0}) Value({1})", TAGLIST[ X ] , Functions.Mid ( DATA ,  (int) ( STARTPOS ) ,  (int) ( VALUELENGTH ) ) ) ; 
                                                }
                                            
                                            } 
                                        
                                        else 
                                            {
                                            __context__.SourceCodeLine = 436;
                                            // iCh3_Gain is TAGLIST[6], the 7th name tested, and
                                            // goes to INPUT_GAIN_VOLUME[3], analog output 22. Each
                                            // reply rewrites the output only if the tag is
                                            // present.
                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( TAGLIST[ X ] == "iCh3_Gain" ) ) && Functions.TestForTrue( Functions.BoolToInt( (Functions.Find( "iCh3_Gain" , DATA ) > 0) ) ) ) )  ) ) 
                                                { 
                                                __context__.SourceCodeLine = 437;
                                                INPUT_GAIN_VOLUME [ 3]  .Value = (ushort) ( Functions.Atoi( Functions.Mid( DATA , (int)( STARTPOS ) , (int)( VALUELENGTH ) ) ) ) ; 
                                                __context__.SourceCodeLine = 438;
                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                                                    {
                                                    __context__.SourceCodeLine = 438;
                                                    Trace( "Tag({0}) Value({1})", TAGLIST[ X ] , Functions.Mid ( DATA ,  (int) ( STARTPOS ) ,  (int) ( VALUELENGTH ) ) ) ; 
                                                    }
                                                
                                                } 
                                            
                                            else 
                                                {
                                                __context__.SourceCodeLine = 439;
                                                // iCh4_Gain is TAGLIST[7], the 8th name tested, and
                                                // goes to INPUT_GAIN_VOLUME[4], analog output 23.
                                                // Example: a value of 8 between the tags gives a
                                                // VALUELENGTH of 1.
                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( TAGLIST[ X ] == "iCh4_Gain" ) ) && Functions.TestForTrue( Functions.BoolToInt( (Functions.Find( "iCh4_Gain" , DATA ) > 0) ) ) ) )  ) ) 
                                                    { 
                                                    __context__.SourceCodeLine = 440;
                                                    INPUT_GAIN_VOLUME [ 4]  .Value = (ushort) ( Functions.Atoi( Functions.Mid( DATA , (int)( STARTPOS ) , (int)( VALUELENGTH ) ) ) ) ; 
                                                    __context__.SourceCodeLine = 441;
                                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                                                        {
                                                        __context__.SourceCodeLine = 441;
                                                        Trace( "Tag({0}) Value({1})", TAGLIST[ X ] , Functions.Mid ( DATA ,  (int) ( STARTPOS ) ,  (int) ( VALUELENGTH ) ) ) ; 
                                                        }
                                                    
                                                    } 
                                                
                                                else 
                                                    {
                                                    __context__.SourceCodeLine = 442;
                                                    // iCh5_Gain is TAGLIST[8], the 9th name tested, and
                                                    // goes to INPUT_GAIN_VOLUME[5], analog output 24.
                                                    // Example: <iCh5_Gain>7</iCh5_Gain> sets it to 7.
                                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( TAGLIST[ X ] == "iCh5_Gain" ) ) && Functions.TestForTrue( Functions.BoolToInt( (Functions.Find( "iCh5_Gain" , DATA ) > 0) ) ) ) )  ) ) 
                                                        { 
                                                        __context__.SourceCodeLine = 443;
                                                        INPUT_GAIN_VOLUME [ 5]  .Value = (ushort) ( Functions.Atoi( Functions.Mid( DATA , (int)( STARTPOS ) , (int)( VALUELENGTH ) ) ) ) ; 
                                                        __context__.SourceCodeLine = 444;
                                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                                                            {
                                                            __context__.SourceCodeLine = 444;
                                                            Trace( "Tag({0}) Value({1})", TAGLIST[ X ] , Functions.Mid ( DATA ,  (int) ( STARTPOS ) ,  (int) ( VALUELENGTH ) ) ) ; 
                                                            }
                                                        
                                                        } 
                                                    
                                                    else 
                                                        {
                                                        __context__.SourceCodeLine = 445;
                                                        // iCh6_Gain is TAGLIST[9], the 10th name tested, and
                                                        // goes to INPUT_GAIN_VOLUME[6], analog output 25.
                                                        // Only the first <iCh6_Gain> in DATA is read.
                                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( TAGLIST[ X ] == "iCh6_Gain" ) ) && Functions.TestForTrue( Functions.BoolToInt( (Functions.Find( "iCh6_Gain" , DATA ) > 0) ) ) ) )  ) ) 
                                                            { 
                                                            __context__.SourceCodeLine = 446;
                                                            INPUT_GAIN_VOLUME [ 6]  .Value = (ushort) ( Functions.Atoi( Functions.Mid( DATA , (int)( STARTPOS ) , (int)( VALUELENGTH ) ) ) ) ; 
                                                            __context__.SourceCodeLine = 447;
                                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                                                                {
                                                                __context__.SourceCodeLine = 447;
                                                                Trace( "Tag({0}) Value({1})", TAGLIST[ X ] , Functions.Mid ( DATA ,  (int) ( STARTPOS ) ,  (int) ( VALUELENGTH ) ) ) ; 
                                                                }
                                                            
                                                            } 
                                                        
                                                        else 
                                                            {
                                                            __context__.SourceCodeLine = 448;
                                                            // iCh7_Gain is TAGLIST[10], the 11th name tested,
                                                            // and goes to INPUT_GAIN_VOLUME[7], analog output
                                                            // 26. Example: value 45 gives VALUELENGTH 2 and
                                                            // output 45.
                                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( TAGLIST[ X ] == "iCh7_Gain" ) ) && Functions.TestForTrue( Functions.BoolToInt( (Functions.Find( "iCh7_Gain" , DATA ) > 0) ) ) ) )  ) ) 
                                                                { 
                                                                __context__.SourceCodeLine = 449;
                                                                INPUT_GAIN_VOLUME [ 7]  .Value = (ushort) ( Functions.Atoi( Functions.Mid( DATA , (int)( STARTPOS ) , (int)( VALUELENGTH ) ) ) ) ; 
                                                                __context__.SourceCodeLine = 450;
                                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                                                                    {
                                                                    __context__.SourceCodeLine = 450;
                                                                    Trace( "Tag({0}) Value({1})", TAGLIST[ X ] , Functions.Mid ( DATA ,  (int) ( STARTPOS ) ,  (int) ( VALUELENGTH ) ) ) ; 
                                                                    }
                                                                
                                                                } 
                                                            
                                                            else 
                                                                {
                                                                __context__.SourceCodeLine = 451;
                                                                // iCh8_Gain is TAGLIST[11], the 12th name tested,
                                                                // and goes to INPUT_GAIN_VOLUME[8], analog output
                                                                // 27, the last of the first eight gain slots.
                                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( TAGLIST[ X ] == "iCh8_Gain" ) ) && Functions.TestForTrue( Functions.BoolToInt( (Functions.Find( "iCh8_Gain" , DATA ) > 0) ) ) ) )  ) ) 
                                                                    { 
                                                                    __context__.SourceCodeLine = 452;
                                                                    INPUT_GAIN_VOLUME [ 8]  .Value = (ushort) ( Functions.Atoi( Functions.Mid( DATA , (int)( STARTPOS ) , (int)( VALUELENGTH ) ) ) ) ; 
                                                                    __context__.SourceCodeLine = 453;
                                                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                                                                        {
                                                                        __context__.SourceCodeLine = 453;
                                                                        Trace( "Tag({0}) Value({1})", TAGLIST[ X ] , Functions.Mid ( DATA ,  (int) ( STARTPOS ) ,  (int) ( VALUELENGTH ) ) ) ; 
                                                                        }
                                                                    
                                                                    } 
                                                                
                                                                else 
                                                                    {
                                                                    __context__.SourceCodeLine = 454;
                                                                    // iCh9_Gain is TAGLIST[12], the 13th name tested,
                                                                    // and goes to INPUT_GAIN_VOLUME[9], analog output
                                                                    // 28. Example: value 100 is three characters long
                                                                    // and sets 100.
                                                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( TAGLIST[ X ] == "iCh9_Gain" ) ) && Functions.TestForTrue( Functions.BoolToInt( (Functions.Find( "iCh9_Gain" , DATA ) > 0) ) ) ) )  ) ) 
                                                                        { 
                                                                        __context__.SourceCodeLine = 455;
                                                                        INPUT_GAIN_VOLUME [ 9]  .Value = (ushort) ( Functions.Atoi( Functions.Mid( DATA , (int)( STARTPOS ) , (int)( VALUELENGTH ) ) ) ) ; 
                                                                        __context__.SourceCodeLine = 456;
                                                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                                                                            {
                                                                            __context__.SourceCodeLine = 456;
                                                                            Trace( "Tag({0}) Value({1})", TAGLIST[ X ] , Functions.Mid ( DATA ,  (int) ( STARTPOS ) ,  (int) ( VALUELENGTH ) ) ) ; 
                                                                            }
                                                                        
                                                                        } 
                                                                    
                                                                    else 
                                                                        {
                                                                        __context__.SourceCodeLine = 457;
                                                                        // iCh10_Gain is TAGLIST[13], the 14th name tested,
                                                                        // and goes to INPUT_GAIN_VOLUME[10], analog output
                                                                        // 29. Its opening tag is 12 characters, so the value
                                                                        // starts 12 places after the tag.
                                                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( TAGLIST[ X ] == "iCh10_Gain" ) ) && Functions.TestForTrue( Functions.BoolToInt( (Functions.Find( "iCh10_Gain" , DATA ) > 0) ) ) ) )  ) ) 
                                                                            { 
                                                                            __context__.SourceCodeLine = 458;
                                                                            INPUT_GAIN_VOLUME [ 10]  .Value = (ushort) ( Functions.Atoi( Functions.Mid( DATA , (int)( STARTPOS ) , (int)( VALUELENGTH ) ) ) ) ; 
                                                                            __context__.SourceCodeLine = 459;
                                                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                                                                                {
                                                                                __context__.SourceCodeLine = 459;
                                                                                Trace( "Tag({0}) Value({1})", TAGLIST[ X ] , Functions.Mid ( DATA ,  (int) ( STARTPOS ) ,  (int) ( VALUELENGTH ) ) ) ; 
                                                                                }
                                                                            
                                                                            } 
                                                                        
                                                                        else 
                                                                            {
                                                                            __context__.SourceCodeLine = 460;
                                                                            // iCh11_Gain is TAGLIST[14], the 15th name tested,
                                                                            // and goes to INPUT_GAIN_VOLUME[11], analog output
                                                                            // 30. The search string iCh11_Gain is distinct from
                                                                            // iCh1_Gain, so neither test is satisfied by the
                                                                            // other's tag.
                                                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( TAGLIST[ X ] == "iCh11_Gain" ) ) && Functions.TestForTrue( Functions.BoolToInt( (Functions.Find( "iCh11_Gain" , DATA ) > 0) ) ) ) )  ) ) 
                                                                                { 
                                                                                __context__.SourceCodeLine = 461;
                                                                                INPUT_GAIN_VOLUME [ 11]  .Value = (ushort) ( Functions.Atoi( Functions.Mid( DATA , (int)( STARTPOS ) , (int)( VALUELENGTH ) ) ) ) ; 
                                                                                __context__.SourceCodeLine = 462;
                                                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                                                                                    {
                                                                                    __context__.SourceCodeLine = 462;
                                                                                    Trace( "Tag({0}) Value({1})", TAGLIST[ X ] , Functions.Mid ( DATA ,  (int) ( STARTPOS ) ,  (int) ( VALUELENGTH ) ) ) ; 
                                                                                    }
                                                                                
                                                                                } 
                                                                            
                                                                            else 
                                                                                {
                                                                                __context__.SourceCodeLine = 463;
                                                                                // iCh12_Gain is TAGLIST[15], the 16th name tested,
                                                                                // and goes to INPUT_GAIN_VOLUME[12], analog output
                                                                                // 31. Example: <iCh12_Gain>6</iCh12_Gain> sets 6.
                                                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( TAGLIST[ X ] == "iCh12_Gain" ) ) && Functions.TestForTrue( Functions.BoolToInt( (Functions.Find( "iCh12_Gain" , DATA ) > 0) ) ) ) )  ) ) 
                                                                                    { 
                                                                                    __context__.SourceCodeLine = 464;
                                                                                    INPUT_GAIN_VOLUME [ 12]  .Value = (ushort) ( Functions.Atoi( Functions.Mid( DATA , (int)( STARTPOS ) , (int)( VALUELENGTH ) ) ) ) ; 
                                                                                    __context__.SourceCodeLine = 465;
                                                                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                                                                                        {
                                                                                        __context__.SourceCodeLine = 465;
                                                                                        Trace( "Tag({0}) Value({1})", TAGLIST[ X ] , Functions.Mid ( DATA ,  (int) ( STARTPOS ) ,  (int) ( VALUELENGTH ) ) ) ; 
                                                                                        }
                                                                                    
                                                                                    } 
                                                                                
                                                                                else 
                                                                                    {
                                                                                    __context__.SourceCodeLine = 466;
                                                                                    // iCh13_Gain is TAGLIST[16], the 17th name tested,
                                                                                    // and goes to INPUT_GAIN_VOLUME[13], analog output
                                                                                    // 32.
                                                                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( TAGLIST[ X ] == "iCh13_Gain" ) ) && Functions.TestForTrue( Functions.BoolToInt( (Functions.Find( "iCh13_Gain" , DATA ) > 0) ) ) ) )  ) ) 
                                                                                        { 
                                                                                        __context__.SourceCodeLine = 467;
                                                                                        INPUT_GAIN_VOLUME [ 13]  .Value = (ushort) ( Functions.Atoi( Functions.Mid( DATA , (int)( STARTPOS ) , (int)( VALUELENGTH ) ) ) ) ; 
                                                                                        __context__.SourceCodeLine = 468;
                                                                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                                                                                            {
                                                                                            __context__.SourceCodeLine = 468;
                                                                                            Trace( "Tag({0}) Value({1})", TAGLIST[ X ] , Functions.Mid ( DATA ,  (int) ( STARTPOS ) ,  (int) ( VALUELENGTH ) ) ) ; 
                                                                                            }
                                                                                        
                                                                                        } 
                                                                                    
                                                                                    else 
                                                                                        {
                                                                                        __context__.SourceCodeLine = 469;
                                                                                        // iCh14_Gain is TAGLIST[17], the 18th name tested,
                                                                                        // and goes to INPUT_GAIN_VOLUME[14], analog output
                                                                                        // 33. A reply without this tag leaves the previous
                                                                                        // value in place.
                                                                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( TAGLIST[ X ] == "iCh14_Gain" ) ) && Functions.TestForTrue( Functions.BoolToInt( (Functions.Find( "iCh14_Gain" , DATA ) > 0) ) ) ) )  ) ) 
                                                                                            { 
                                                                                            __context__.SourceCodeLine = 470;
                                                                                            INPUT_GAIN_VOLUME [ 14]  .Value = (ushort) ( Functions.Atoi( Functions.Mid( DATA , (int)( STARTPOS ) , (int)( VALUELENGTH ) ) ) ) ; 
                                                                                            __context__.SourceCodeLine = 471;
                                                                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                                                                                                {
                                                                                                __context__.SourceCodeLine = 471;
                                                                                                Trace( "Tag({0}) Value({1})", TAGLIST[ X ] , Functions.Mid ( DATA ,  (int) ( STARTPOS ) ,  (int) ( VALUELENGTH ) ) ) ; 
                                                                                                }
                                                                                            
                                                                                            } 
                                                                                        
                                                                                        else 
                                                                                            {
                                                                                            __context__.SourceCodeLine = 472;
                                                                                            // iCh15_Gain is TAGLIST[18], the 19th name tested,
                                                                                            // and goes to INPUT_GAIN_VOLUME[15], analog output
                                                                                            // 34.
                                                                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( TAGLIST[ X ] == "iCh15_Gain" ) ) && Functions.TestForTrue( Functions.BoolToInt( (Functions.Find( "iCh15_Gain" , DATA ) > 0) ) ) ) )  ) ) 
                                                                                                { 
                                                                                                __context__.SourceCodeLine = 473;
                                                                                                INPUT_GAIN_VOLUME [ 15]  .Value = (ushort) ( Functions.Atoi( Functions.Mid( DATA , (int)( STARTPOS ) , (int)( VALUELENGTH ) ) ) ) ; 
                                                                                                __context__.SourceCodeLine = 474;
                                                                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                                                                                                    {
                                                                                                    __context__.SourceCodeLine = 474;
                                                                                                    Trace( "Tag({0}) Value({1})", TAGLIST[ X ] , Functions.Mid ( DATA ,  (int) ( STARTPOS ) ,  (int) ( VALUELENGTH ) ) ) ; 
                                                                                                    }
                                                                                                
                                                                                                } 
                                                                                            
                                                                                            else 
                                                                                                {
                                                                                                __context__.SourceCodeLine = 475;
                                                                                                // iCh16_Gain is TAGLIST[19], the 20th name tested
                                                                                                // and the last gain. It goes to
                                                                                                // INPUT_GAIN_VOLUME[16], analog output 35, the end
                                                                                                // of the 20-to-35 gain block.
                                                                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( TAGLIST[ X ] == "iCh16_Gain" ) ) && Functions.TestForTrue( Functions.BoolToInt( (Functions.Find( "iCh16_Gain" , DATA ) > 0) ) ) ) )  ) ) 
                                                                                                    { 
                                                                                                    __context__.SourceCodeLine = 476;
                                                                                                    INPUT_GAIN_VOLUME [ 16]  .Value = (ushort) ( Functions.Atoi( Functions.Mid( DATA , (int)( STARTPOS ) , (int)( VALUELENGTH ) ) ) ) ; 
                                                                                                    __context__.SourceCodeLine = 477;
                                                                                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                                                                                                        {
                                                                                                        __context__.SourceCodeLine = 477;
                                                                                                        Trace( "Tag({0}) Value({1})", TAGLIST[ X ] , Functions.Mid ( DATA ,  (int) ( STARTPOS ) ,  (int) ( VALUELENGTH ) ) ) ; 
                                                                                                        }
                                                                                                    
                                                                                                    } 
                                                                                                
                                                                                                else 
                                                                                                    {
                                                                                                    __context__.SourceCodeLine = 478;
                                                                                                    // oCh1_Mute is TAGLIST[36], but it is the 21st name
                                                                                                    // tested, because the chain checks mutes before
                                                                                                    // volumes while TAGLIST lists volumes first. The
                                                                                                    // value goes to OUTPUT_MUTE[1], digital output 0: a
                                                                                                    // reported 1 sets it high and 0 sets it low.
                                                                                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( TAGLIST[ X ] == "oCh1_Mute" ) ) && Functions.TestForTrue( Functions.BoolToInt( (Functions.Find( "oCh1_Mute" , DATA ) > 0) ) ) ) )  ) ) 
                                                                                                        { 
                                                                                                        __context__.SourceCodeLine = 479;
                                                                                                        // Atoi of the slice drives the digital output, so
                                                                                                        // the mute feedback follows the amplifier's report
                                                                                                        // and not the press that asked for it.
                                                                                                        OUTPUT_MUTE [ 1]  .Value = (ushort) ( Functions.Atoi( Functions.Mid( DATA , (int)( STARTPOS ) , (int)( VALUELENGTH ) ) ) ) ; 
                                                                                                        __context__.SourceCodeLine = 480;
                                                                                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                                                                                                            {
                                                                                                            __context__.SourceCodeLine = 480;
                                                                                                            Trace( "Tag({0}) Value({1})", TAGLIST[ X ] , Functions.Mid ( DATA ,  (int) ( STARTPOS ) ,  (int) ( VALUELENGTH ) ) ) ; 
                                                                                                            }
                                                                                                        
                                                                                                        } 
                                                                                                    
                                                                                                    else 
                                                                                                        {
                                                                                                        __context__.SourceCodeLine = 481;
                                                                                                        // oCh2_Mute is TAGLIST[37], the 22nd name tested,
                                                                                                        // and goes to OUTPUT_MUTE[2], digital output 1.
                                                                                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( TAGLIST[ X ] == "oCh2_Mute" ) ) && Functions.TestForTrue( Functions.BoolToInt( (Functions.Find( "oCh2_Mute" , DATA ) > 0) ) ) ) )  ) ) 
                                                                                                            { 
                                                                                                            __context__.SourceCodeLine = 482;
                                                                                                            OUTPUT_MUTE [ 2]  .Value = (ushort) ( Functions.Atoi( Functions.Mid( DATA , (int)( STARTPOS ) , (int)( VALUELENGTH ) ) ) ) ; 
                                                                                                            __context__.SourceCodeLine = 483;
                                                                                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                                                                                                                {
                                                                                                                __context__.SourceCodeLine = 483;
                                                                                                                Trace( "Tag({0}) Value({1})", TAGLIST[ X ] , Functions.Mid ( DATA ,  (int) ( STARTPOS ) ,  (int) ( VALUELENGTH ) ) ) ; 
                                                                                                                }
                                                                                                            
                                                                                                            } 
                                                                                                        
                                                                                                        else 
                                                                                                            {
                                                                                                            __context__.SourceCodeLine = 484;
                                                                                                            // oCh3_Mute is TAGLIST[38], the 23rd name tested,
                                                                                                            // and goes to OUTPUT_MUTE[3], digital output 2.
                                                                                                            // Example: <oCh3_Mute>1</oCh3_Mute> drives it high.
                                                                                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( TAGLIST[ X ] == "oCh3_Mute" ) ) && Functions.TestForTrue( Functions.BoolToInt( (Functions.Find( "oCh3_Mute" , DATA ) > 0) ) ) ) )  ) ) 
                                                                                                                { 
                                                                                                                __context__.SourceCodeLine = 485;
                                                                                                                OUTPUT_MUTE [ 3]  .Value = (ushort) ( Functions.Atoi( Functions.Mid( DATA , (int)( STARTPOS ) , (int)( VALUELENGTH ) ) ) ) ; 
                                                                                                                __context__.SourceCodeLine = 486;
                                                                                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                                                                                                                    {
                                                                                                                    __context__.SourceCodeLine = 486;
                                                                                                                    Trace( "Tag({0}) Value({1})", TAGLIST[ X ] , Functions.Mid ( DATA ,  (int) ( STARTPOS ) ,  (int) ( VALUELENGTH ) ) ) ; 
                                                                                                                    }
                                                                                                                
                                                                                                                } 
                                                                                                            
                                                                                                            else 
                                                                                                                {
                                                                                                                __context__.SourceCodeLine = 487;
                                                                                                                // oCh4_Mute is TAGLIST[39], the 24th name tested,
                                                                                                                // and goes to OUTPUT_MUTE[4], digital output 3.
                                                                                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( TAGLIST[ X ] == "oCh4_Mute" ) ) && Functions.TestForTrue( Functions.BoolToInt( (Functions.Find( "oCh4_Mute" , DATA ) > 0) ) ) ) )  ) ) 
                                                                                                                    { 
                                                                                                                    __context__.SourceCodeLine = 488;
                                                                                                                    OUTPUT_MUTE [ 4]  .Value = (ushort) ( Functions.Atoi( Functions.Mid( DATA , (int)( STARTPOS ) , (int)( VALUELENGTH ) ) ) ) ; 
                                                                                                                    __context__.SourceCodeLine = 489;
                                                                                                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                                                                                                                        {
                                                                                                                        __context__.SourceCodeLine = 489;
                                                                                                                        Trace( "Tag({0}) Value({1})", TAGLIST[ X ] , Functions.Mid ( DATA ,  (int) ( STARTPOS ) ,  (int) ( VALUELENGTH ) ) ) ; 
                                                                                                                        }
                                                                                                                    
                                                                                                                    } 
                                                                                                                
                                                                                                                else 
                                                                                                                    {
                                                                                                                    __context__.SourceCodeLine = 490;
                                                                                                                    // oCh5_Mute is TAGLIST[40], the 25th name tested,
                                                                                                                    // and goes to OUTPUT_MUTE[5], digital output 4.
                                                                                                                    // Example: value 0 drives it low.
                                                                                                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( TAGLIST[ X ] == "oCh5_Mute" ) ) && Functions.TestForTrue( Functions.BoolToInt( (Functions.Find( "oCh5_Mute" , DATA ) > 0) ) ) ) )  ) ) 
                                                                                                                        { 
                                                                                                                        __context__.SourceCodeLine = 491;
                                                                                                                        OUTPUT_MUTE [ 5]  .Value = (ushort) ( Functions.Atoi( Functions.Mid( DATA , (int)( STARTPOS ) , (int)( VALUELENGTH ) ) ) ) ; 
                                                                                                                        __context__.SourceCodeLine = 492;
                                                                                                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                                                                                                                            {
                                                                                                                            __context__.SourceCodeLine = 492;
                                                                                                                            Trace( "Tag({0}) Value({1})", TAGLIST[ X ] , Functions.Mid ( DATA ,  (int) ( STARTPOS ) ,  (int) ( VALUELENGTH ) ) ) ; 
                                                                                                                            }
                                                                                                                        
                                                                                                                        } 
                                                                                                                    
                                                                                                                    else 
                                                                                                                        {
                                                                                                                        __context__.SourceCodeLine = 493;
                                                                                                                        // oCh6_Mute is TAGLIST[41], the 26th name tested,
                                                                                                                        // and goes to OUTPUT_MUTE[6], digital output 5.
                                                                                                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( TAGLIST[ X ] == "oCh6_Mute" ) ) && Functions.TestForTrue( Functions.BoolToInt( (Functions.Find( "oCh6_Mute" , DATA ) > 0) ) ) ) )  ) ) 
                                                                                                                            { 
                                                                                                                            __context__.SourceCodeLine = 494;
                                                                                                                            OUTPUT_MUTE [ 6]  .Value = (ushort) ( Functions.Atoi( Functions.Mid( DATA , (int)( STARTPOS ) , (int)( VALUELENGTH ) ) ) ) ; 
                                                                                                                            __context__.SourceCodeLine = 495;
                                                                                                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                                                                                                                                {
                                                                                                                                __context__.SourceCodeLine = 495;
                                                                                                                                Trace( "Tag({0}) Value({1})", TAGLIST[ X ] , Functions.Mid ( DATA ,  (int) ( STARTPOS ) ,  (int) ( VALUELENGTH ) ) ) ; 
                                                                                                                                }
                                                                                                                            
                                                                                                                            } 
                                                                                                                        
                                                                                                                        else 
                                                                                                                            {
                                                                                                                            __context__.SourceCodeLine = 496;
                                                                                                                            // oCh7_Mute is TAGLIST[42], the 27th name tested,
                                                                                                                            // and goes to OUTPUT_MUTE[7], digital output 6. This
                                                                                                                            // is the feedback for a press of OUTPUT_MUTE_ON[7]
                                                                                                                            // or OUTPUT_MUTE_OFF[7] once the follow-up poll
                                                                                                                            // returns.
                                                                                                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( TAGLIST[ X ] == "oCh7_Mute" ) ) && Functions.TestForTrue( Functions.BoolToInt( (Functions.Find( "oCh7_Mute" , DATA ) > 0) ) ) ) )  ) ) 
                                                                                                                                { 
                                                                                                                                __context__.SourceCodeLine = 497;
                                                                                                                                OUTPUT_MUTE [ 7]  .Value = (ushort) ( Functions.Atoi( Functions.Mid( DATA , (int)( STARTPOS ) , (int)( VALUELENGTH ) ) ) ) ; 
                                                                                                                                __context__.SourceCodeLine = 498;
                                                                                                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                                                                                                                                    {
                                                                                                                                    __context__.SourceCodeLine = 498;
                                                                                                                                    Trace( "Tag({0}) Value({1})", TAGLIST[ X ] , Functions.Mid ( DATA ,  (int) ( STARTPOS ) ,  (int) ( VALUELENGTH ) ) ) ; 
                                                                                                                                    }
                                                                                                                                
                                                                                                                                } 
                                                                                                                            
                                                                                                                            else 
                                                                                                                                {
                                                                                                                                __context__.SourceCodeLine = 499;
                                                                                                                                // oCh8_Mute is TAGLIST[43], the 28th name tested,
                                                                                                                                // and goes to OUTPUT_MUTE[8], digital output 7.
                                                                                                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( TAGLIST[ X ] == "oCh8_Mute" ) ) && Functions.TestForTrue( Functions.BoolToInt( (Functions.Find( "oCh8_Mute" , DATA ) > 0) ) ) ) )  ) ) 
                                                                                                                                    { 
                                                                                                                                    __context__.SourceCodeLine = 500;
                                                                                                                                    OUTPUT_MUTE [ 8]  .Value = (ushort) ( Functions.Atoi( Functions.Mid( DATA , (int)( STARTPOS ) , (int)( VALUELENGTH ) ) ) ) ; 
                                                                                                                                    __context__.SourceCodeLine = 501;
                                                                                                                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                                                                                                                                        {
                                                                                                                                        __context__.SourceCodeLine = 501;
                                                                                                                                        Trace( "Tag({0}) Value({1})", TAGLIST[ X ] , Functions.Mid ( DATA ,  (int) ( STARTPOS ) ,  (int) ( VALUELENGTH ) ) ) ; 
                                                                                                                                        }
                                                                                                                                    
                                                                                                                                    } 
                                                                                                                                
                                                                                                                                else 
                                                                                                                                    {
                                                                                                                                    __context__.SourceCodeLine = 502;
                                                                                                                                    // oCh9_Mute is TAGLIST[44], the 29th name tested,
                                                                                                                                    // and goes to OUTPUT_MUTE[9], digital output 8.
                                                                                                                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( TAGLIST[ X ] == "oCh9_Mute" ) ) && Functions.TestForTrue( Functions.BoolToInt( (Functions.Find( "oCh9_Mute" , DATA ) > 0) ) ) ) )  ) ) 
                                                                                                                                        { 
                                                                                                                                        __context__.SourceCodeLine = 503;
                                                                                                                                        OUTPUT_MUTE [ 9]  .Value = (ushort) ( Functions.Atoi( Functions.Mid( DATA , (int)( STARTPOS ) , (int)( VALUELENGTH ) ) ) ) ; 
                                                                                                                                        __context__.SourceCodeLine = 504;
                                                                                                                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                                                                                                                                            {
                                                                                                                                            __context__.SourceCodeLine = 504;
                                                                                                                                            Trace( "Tag({0}) Value({1})", TAGLIST[ X ] , Functions.Mid ( DATA ,  (int) ( STARTPOS ) ,  (int) ( VALUELENGTH ) ) ) ; 
                                                                                                                                            }
                                                                                                                                        
                                                                                                                                        } 
                                                                                                                                    
                                                                                                                                    else 
                                                                                                                                        {
                                                                                                                                        __context__.SourceCodeLine = 505;
                                                                                                                                        // oCh10_Mute is TAGLIST[45], the 30th name tested,
                                                                                                                                        // and goes to OUTPUT_MUTE[10], digital output 9. Its
                                                                                                                                        // opening tag is 12 characters long.
                                                                                                                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( TAGLIST[ X ] == "oCh10_Mute" ) ) && Functions.TestForTrue( Functions.BoolToInt( (Functions.Find( "oCh10_Mute" , DATA ) > 0) ) ) ) )  ) ) 
                                                                                                                                            { 
                                                                                                                                            __context__.SourceCodeLine = 506;
                                                                                                                                            OUTPUT_MUTE [ 10]  .Value = (ushort) ( Functions.Atoi( Functions.Mid( DATA , (int)( STARTPOS ) , (int)( VALUELENGTH ) ) ) ) ; 
                                                                                                                                            __context__.SourceCodeLine = 507;
                                                                                                                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                                                                                                                                                {
                                                                                                                                                __context__.SourceCodeLine = 507;
                                                                                                                                                Trace( "Tag({0}) Value({1})", TAGLIST[ X ] , Functions.Mid ( DATA ,  (int) ( STARTPOS ) ,  (int) ( VALUELENGTH ) ) ) ; 
                                                                                                                                                }
                                                                                                                                            
                                                                                                                                            } 
                                                                                                                                        
                                                                                                                                        else 
                                                                                                                                            {
                                                                                                                                            __context__.SourceCodeLine = 508;
                                                                                                                                            // oCh11_Mute is TAGLIST[46], the 31st name tested,
                                                                                                                                            // and goes to OUTPUT_MUTE[11], digital output 10.
                                                                                                                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( TAGLIST[ X ] == "oCh11_Mute" ) ) && Functions.TestForTrue( Functions.BoolToInt( (Functions.Find( "oCh11_Mute" , DATA ) > 0) ) ) ) )  ) ) 
                                                                                                                                                { 
                                                                                                                                                __context__.SourceCodeLine = 509;
                                                                                                                                                OUTPUT_MUTE [ 11]  .Value = (ushort) ( Functions.Atoi( Functions.Mid( DATA , (int)( STARTPOS ) , (int)( VALUELENGTH ) ) ) ) ; 
                                                                                                                                                __context__.SourceCodeLine = 510;
                                                                                                                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                                                                                                                                                    {
                                                                                                                                                    __context__.SourceCodeLine = 510;
                                                                                                                                                    Trace( "Tag({0}) Value({1})", TAGLIST[ X ] , Functions.Mid ( DATA ,  (int) ( STARTPOS ) ,  (int) ( VALUELENGTH ) ) ) ; 
                                                                                                                                                    }
                                                                                                                                                
                                                                                                                                                } 
                                                                                                                                            
                                                                                                                                            else 
                                                                                                                                                {
                                                                                                                                                __context__.SourceCodeLine = 511;
                                                                                                                                                // oCh12_Mute is TAGLIST[47], the 32nd name tested,
                                                                                                                                                // and goes to OUTPUT_MUTE[12], digital output 11.
                                                                                                                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( TAGLIST[ X ] == "oCh12_Mute" ) ) && Functions.TestForTrue( Functions.BoolToInt( (Functions.Find( "oCh12_Mute" , DATA ) > 0) ) ) ) )  ) ) 
                                                                                                                                                    { 
                                                                                                                                                    __context__.SourceCodeLine = 512;
                                                                                                                                                    OUTPUT_MUTE [ 12]  .Value = (ushort) ( Functions.Atoi( Functions.Mid( DATA , (int)( STARTPOS ) , (int)( VALUELENGTH ) ) ) ) ; 
                                                                                                                                                    __context__.SourceCodeLine = 513;
                                                                                                                                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                                                                                                                                                        {
                                                                                                                                                        __context__.SourceCodeLine = 513;
                                                                                                                                                        Trace( "Tag({0}) Value({1})", TAGLIST[ X ] , Functions.Mid ( DATA ,  (int) ( STARTPOS ) ,  (int) ( VALUELENGTH ) ) ) ; 
                                                                                                                                                        }
                                                                                                                                                    
                                                                                                                                                    } 
                                                                                                                                                
                                                                                                                                                else 
                                                                                                                                                    {
                                                                                                                                                    __context__.SourceCodeLine = 514;
                                                                                                                                                    // oCh13_Mute is TAGLIST[48], the 33rd name tested,
                                                                                                                                                    // and goes to OUTPUT_MUTE[13], digital output 12.
                                                                                                                                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( TAGLIST[ X ] == "oCh13_Mute" ) ) && Functions.TestForTrue( Functions.BoolToInt( (Functions.Find( "oCh13_Mute" , DATA ) > 0) ) ) ) )  ) ) 
                                                                                                                                                        { 
                                                                                                                                                        __context__.SourceCodeLine = 515;
                                                                                                                                                        OUTPUT_MUTE [ 13]  .Value = (ushort) ( Functions.Atoi( Functions.Mid( DATA , (int)( STARTPOS ) , (int)( VALUELENGTH ) ) ) ) ; 
                                                                                                                                                        __context__.SourceCodeLine = 516;
                                                                                                                                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                                                                                                                                                            {
                                                                                                                                                            __context__.SourceCodeLine = 516;
                                                                                                                                                            Trace( "Tag({0}) Value({1})", TAGLIST[ X ] , Functions.Mid ( DATA ,  (int) ( STARTPOS ) ,  (int) ( VALUELENGTH ) ) ) ; 
                                                                                                                                                            }
                                                                                                                                                        
                                                                                                                                                        } 
                                                                                                                                                    
                                                                                                                                                    else 
                                                                                                                                                        {
                                                                                                                                                        __context__.SourceCodeLine = 517;
                                                                                                                                                        // oCh14_Mute is TAGLIST[49], the 34th name tested,
                                                                                                                                                        // and goes to OUTPUT_MUTE[14], digital output 13.
                                                                                                                                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( TAGLIST[ X ] == "oCh14_Mute" ) ) && Functions.TestForTrue( Functions.BoolToInt( (Functions.Find( "oCh14_Mute" , DATA ) > 0) ) ) ) )  ) ) 
                                                                                                                                                            { 
                                                                                                                                                            __context__.SourceCodeLine = 518;
                                                                                                                                                            OUTPUT_MUTE [ 14]  .Value = (ushort) ( Functions.Atoi( Functions.Mid( DATA , (int)( STARTPOS ) , (int)( VALUELENGTH ) ) ) ) ; 
                                                                                                                                                            __context__.SourceCodeLine = 519;
                                                                                                                                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                                                                                                                                                                {
                                                                                                                                                                __context__.SourceCodeLine = 519;
                                                                                                                                                                Trace( "Tag({0}) Value({1})", TAGLIST[ X ] , Functions.Mid ( DATA ,  (int) ( STARTPOS ) ,  (int) ( VALUELENGTH ) ) ) ; 
                                                                                                                                                                }
                                                                                                                                                            
                                                                                                                                                            } 
                                                                                                                                                        
                                                                                                                                                        else 
                                                                                                                                                            {
                                                                                                                                                            __context__.SourceCodeLine = 520;
                                                                                                                                                            // oCh15_Mute is TAGLIST[50], the 35th name tested,
                                                                                                                                                            // and goes to OUTPUT_MUTE[15], digital output 14.
                                                                                                                                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( TAGLIST[ X ] == "oCh15_Mute" ) ) && Functions.TestForTrue( Functions.BoolToInt( (Functions.Find( "oCh15_Mute" , DATA ) > 0) ) ) ) )  ) ) 
                                                                                                                                                                { 
                                                                                                                                                                __context__.SourceCodeLine = 521;
                                                                                                                                                                OUTPUT_MUTE [ 15]  .Value = (ushort) ( Functions.Atoi( Functions.Mid( DATA , (int)( STARTPOS ) , (int)( VALUELENGTH ) ) ) ) ; 
                                                                                                                                                                __context__.SourceCodeLine = 522;
                                                                                                                                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                                                                                                                                                                    {
                                                                                                                                                                    __context__.SourceCodeLine = 522;
                                                                                                                                                                    Trace( "Tag({0}) Value({1})", TAGLIST[ X ] , Functions.Mid ( DATA ,  (int) ( STARTPOS ) ,  (int) ( VALUELENGTH ) ) ) ; 
                                                                                                                                                                    }
                                                                                                                                                                
                                                                                                                                                                } 
                                                                                                                                                            
                                                                                                                                                            else 
                                                                                                                                                                {
                                                                                                                                                                __context__.SourceCodeLine = 523;
                                                                                                                                                                // oCh16_Mute is TAGLIST[51], the 36th name tested
                                                                                                                                                                // and the last mute. It goes to OUTPUT_MUTE[16],
                                                                                                                                                                // digital output 15.
                                                                                                                                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( TAGLIST[ X ] == "oCh16_Mute" ) ) && Functions.TestForTrue( Functions.BoolToInt( (Functions.Find( "oCh16_Mute" , DATA ) > 0) ) ) ) )  ) ) 
                                                                                                                                                                    { 
                                                                                                                                                                    __context__.SourceCodeLine = 524;
                                                                                                                                                                    OUTPUT_MUTE [ 16]  .Value = (ushort) ( Functions.Atoi( Functions.Mid( DATA , (int)( STARTPOS ) , (int)( VALUELENGTH ) ) ) ) ; 
                                                                                                                                                                    __context__.SourceCodeLine = 525;
                                                                                                                                                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                                                                                                                                                                        {
                                                                                                                                                                        __context__.SourceCodeLine = 525;
                                                                                                                                                                        Trace( "Tag({0}) Value({1})", TAGLIST[ X ] , Functions.Mid ( DATA ,  (int) ( STARTPOS ) ,  (int) ( VALUELENGTH ) ) ) ; 
                                                                                                                                                                        }
                                                                                                                                                                    
                                                                                                                                                                    } 
                                                                                                                                                                
                                                                                                                                                                else 
                                                                                                                                                                    {
                                                                                                                                                                    __context__.SourceCodeLine = 526;
                                                                                                                                                                    // oCh1_Volume is TAGLIST[20] but the 37th name
                                                                                                                                                                    // tested, since the chain puts volumes after mutes.
                                                                                                                                                                    // Its number goes to OUTPUT_VOLUME[1], analog output
                                                                                                                                                                    // 36. Example: <oCh1_Volume>40</oCh1_Volume> sets
                                                                                                                                                                    // 40.
                                                                                                                                                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( TAGLIST[ X ] == "oCh1_Volume" ) ) && Functions.TestForTrue( Functions.BoolToInt( (Functions.Find( "oCh1_Volume" , DATA ) > 0) ) ) ) )  ) ) 
                                                                                                                                                                        { 
                                                                                                                                                                        __context__.SourceCodeLine = 527;
                                                                                                                                                                        // Converted with Atoi the same way as the gains, so
                                                                                                                                                                        // only the numeric text between the tags matters.
                                                                                                                                                                        OUTPUT_VOLUME [ 1]  .Value = (ushort) ( Functions.Atoi( Functions.Mid( DATA , (int)( STARTPOS ) , (int)( VALUELENGTH ) ) ) ) ; 
                                                                                                                                                                        __context__.SourceCodeLine = 528;
                                                                                                                                                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                                                                                                                                                                            {
                                                                                                                                                                            __context__.SourceCodeLine = 528;
                                                                                                                                                                            Trace( "Tag({0}) Value({1})", TAGLIST[ X ] , Functions.Mid ( DATA ,  (int) ( STARTPOS ) ,  (int) ( VALUELENGTH ) ) ) ; 
                                                                                                                                                                            }
                                                                                                                                                                        
                                                                                                                                                                        } 
                                                                                                                                                                    
                                                                                                                                                                    else 
                                                                                                                                                                        {
                                                                                                                                                                        __context__.SourceCodeLine = 529;
                                                                                                                                                                        // oCh2_Volume is TAGLIST[21], the 38th name tested,
                                                                                                                                                                        // and goes to OUTPUT_VOLUME[2], analog output 37.
                                                                                                                                                                        // This is the feedback for
                                                                                                                                                                        // OUTPUT_VOLUME_SET_LEVEL[2] after its status poll.
                                                                                                                                                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( TAGLIST[ X ] == "oCh2_Volume" ) ) && Functions.TestForTrue( Functions.BoolToInt( (Functions.Find( "oCh2_Volume" , DATA ) > 0) ) ) ) )  ) ) 
                                                                                                                                                                            { 
                                                                                                                                                                            __context__.SourceCodeLine = 530;
                                                                                                                                                                            OUTPUT_VOLUME [ 2]  .Value = (ushort) ( Functions.Atoi( Functions.Mid( DATA , (int)( STARTPOS ) , (int)( VALUELENGTH ) ) ) ) ; 
                                                                                                                                                                            __context__.SourceCodeLine = 531;
                                                                                                                                                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                                                                                                                                                                                {
                                                                                                                                                                                __context__.SourceCodeLine = 531;
                                                                                                                                                                                Trace( "Tag({0}) Value({1})", TAGLIST[ X ] , Functions.Mid ( DATA ,  (int) ( STARTPOS ) ,  (int) ( VALUELENGTH ) ) ) ; 
                                                                                                                                                                                }
                                                                                                                                                                            
                                                                                                                                                                            } 
                                                                                                                                                                        
                                                                                                                                                                        else 
                                                                                                                                                                            {
                                                                                                                                                                            __context__.SourceCodeLine = 532;
                                                                                                                                                                            // oCh3_Volume is TAGLIST[22], the 39th name tested,
                                                                                                                                                                            // and goes to OUTPUT_VOLUME[3], analog output 38.
                                                                                                                                                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( TAGLIST[ X ] == "oCh3_Volume" ) ) && Functions.TestForTrue( Functions.BoolToInt( (Functions.Find( "oCh3_Volume" , DATA ) > 0) ) ) ) )  ) ) 
                                                                                                                                                                                { 
                                                                                                                                                                                __context__.SourceCodeLine = 533;
                                                                                                                                                                                OUTPUT_VOLUME [ 3]  .Value = (ushort) ( Functions.Atoi( Functions.Mid( DATA , (int)( STARTPOS ) , (int)( VALUELENGTH ) ) ) ) ; 
                                                                                                                                                                                __context__.SourceCodeLine = 534;
                                                                                                                                                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                                                                                                                                                                                    {
                                                                                                                                                                                    __context__.SourceCodeLine = 534;
                                                                                                                                                                                    Trace( "Tag({0}) Value({1})", TAGLIST[ X ] , Functions.Mid ( DATA ,  (int) ( STARTPOS ) ,  (int) ( VALUELENGTH ) ) ) ; 
                                                                                                                                                                                    }
                                                                                                                                                                                
                                                                                                                                                                                } 
                                                                                                                                                                            
                                                                                                                                                                            else 
                                                                                                                                                                                {
                                                                                                                                                                                __context__.SourceCodeLine = 535;
                                                                                                                                                                                // oCh4_Volume is TAGLIST[23], the 40th name tested,
                                                                                                                                                                                // and goes to OUTPUT_VOLUME[4], analog output 39.
                                                                                                                                                                                // Example: value 75 gives VALUELENGTH 2 and output
                                                                                                                                                                                // 75.
                                                                                                                                                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( TAGLIST[ X ] == "oCh4_Volume" ) ) && Functions.TestForTrue( Functions.BoolToInt( (Functions.Find( "oCh4_Volume" , DATA ) > 0) ) ) ) )  ) ) 
                                                                                                                                                                                    { 
                                                                                                                                                                                    __context__.SourceCodeLine = 536;
                                                                                                                                                                                    OUTPUT_VOLUME [ 4]  .Value = (ushort) ( Functions.Atoi( Functions.Mid( DATA , (int)( STARTPOS ) , (int)( VALUELENGTH ) ) ) ) ; 
                                                                                                                                                                                    __context__.SourceCodeLine = 537;
                                                                                                                                                                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                                                                                                                                                                                        {
                                                                                                                                                                                        __context__.SourceCodeLine = 537;
                                                                                                                                                                                        Trace( "Tag({0}) Value({1})", TAGLIST[ X ] , Functions.Mid ( DATA ,  (int) ( STARTPOS ) ,  (int) ( VALUELENGTH ) ) ) ; 
                                                                                                                                                                                        }
                                                                                                                                                                                    
                                                                                                                                                                                    } 
                                                                                                                                                                                
                                                                                                                                                                                else 
                                                                                                                                                                                    {
                                                                                                                                                                                    __context__.SourceCodeLine = 538;
                                                                                                                                                                                    // oCh5_Volume is TAGLIST[24], the 41st name tested,
                                                                                                                                                                                    // and goes to OUTPUT_VOLUME[5], analog output 40.
                                                                                                                                                                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( TAGLIST[ X ] == "oCh5_Volume" ) ) && Functions.TestForTrue( Functions.BoolToInt( (Functions.Find( "oCh5_Volume" , DATA ) > 0) ) ) ) )  ) ) 
                                                                                                                                                                                        { 
                                                                                                                                                                                        __context__.SourceCodeLine = 539;
                                                                                                                                                                                        OUTPUT_VOLUME [ 5]  .Value = (ushort) ( Functions.Atoi( Functions.Mid( DATA , (int)( STARTPOS ) , (int)( VALUELENGTH ) ) ) ) ; 
                                                                                                                                                                                        __context__.SourceCodeLine = 540;
                                                                                                                                                                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                                                                                                                                                                                            {
                                                                                                                                                                                            __context__.SourceCodeLine = 540;
                                                                                                                                                                                            Trace( "Tag({0}) Value({1})", TAGLIST[ X ] , Functions.Mid ( DATA ,  (int) ( STARTPOS ) ,  (int) ( VALUELENGTH ) ) ) ; 
                                                                                                                                                                                            }
                                                                                                                                                                                        
                                                                                                                                                                                        } 
                                                                                                                                                                                    
                                                                                                                                                                                    else 
                                                                                                                                                                                        {
                                                                                                                                                                                        __context__.SourceCodeLine = 541;
                                                                                                                                                                                        // oCh6_Volume is TAGLIST[25], the 42nd name tested,
                                                                                                                                                                                        // and goes to OUTPUT_VOLUME[6], analog output 41.
                                                                                                                                                                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( TAGLIST[ X ] == "oCh6_Volume" ) ) && Functions.TestForTrue( Functions.BoolToInt( (Functions.Find( "oCh6_Volume" , DATA ) > 0) ) ) ) )  ) ) 
                                                                                                                                                                                            { 
                                                                                                                                                                                            __context__.SourceCodeLine = 542;
                                                                                                                                                                                            OUTPUT_VOLUME [ 6]  .Value = (ushort) ( Functions.Atoi( Functions.Mid( DATA , (int)( STARTPOS ) , (int)( VALUELENGTH ) ) ) ) ; 
                                                                                                                                                                                            __context__.SourceCodeLine = 543;
                                                                                                                                                                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                                                                                                                                                                                                {
                                                                                                                                                                                                __context__.SourceCodeLine = 543;
                                                                                                                                                                                                Trace( "Tag({0}) Value({1})", TAGLIST[ X ] , Functions.Mid ( DATA ,  (int) ( STARTPOS ) ,  (int) ( VALUELENGTH ) ) ) ; 
                                                                                                                                                                                                }
                                                                                                                                                                                            
                                                                                                                                                                                            } 
                                                                                                                                                                                        
                                                                                                                                                                                        else 
                                                                                                                                                                                            {
                                                                                                                                                                                            __context__.SourceCodeLine = 544;
                                                                                                                                                                                            // oCh7_Volume is TAGLIST[26], the 43rd name tested,
                                                                                                                                                                                            // and goes to OUTPUT_VOLUME[7], analog output 42.
                                                                                                                                                                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( TAGLIST[ X ] == "oCh7_Volume" ) ) && Functions.TestForTrue( Functions.BoolToInt( (Functions.Find( "oCh7_Volume" , DATA ) > 0) ) ) ) )  ) ) 
                                                                                                                                                                                                { 
                                                                                                                                                                                                __context__.SourceCodeLine = 545;
                                                                                                                                                                                                OUTPUT_VOLUME [ 7]  .Value = (ushort) ( Functions.Atoi( Functions.Mid( DATA , (int)( STARTPOS ) , (int)( VALUELENGTH ) ) ) ) ; 
                                                                                                                                                                                                __context__.SourceCodeLine = 546;
                                                                                                                                                                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                                                                                                                                                                                                    {
                                                                                                                                                                                                    __context__.SourceCodeLine = 546;
                                                                                                                                                                                                    Trace( "Tag({0}) Value({1})", TAGLIST[ X ] , Functions.Mid ( DATA ,  (int) ( STARTPOS ) ,  (int) ( VALUELENGTH ) ) ) ; 
                                                                                                                                                                                                    }
                                                                                                                                                                                                
                                                                                                                                                                                                } 
                                                                                                                                                                                            
                                                                                                                                                                                            else 
                                                                                                                                                                                                {
                                                                                                                                                                                                __context__.SourceCodeLine = 547;
                                                                                                                                                                                                // oCh8_Volume is TAGLIST[27], the 44th name tested,
                                                                                                                                                                                                // and goes to OUTPUT_VOLUME[8], analog output 43.
                                                                                                                                                                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( TAGLIST[ X ] == "oCh8_Volume" ) ) && Functions.TestForTrue( Functions.BoolToInt( (Functions.Find( "oCh8_Volume" , DATA ) > 0) ) ) ) )  ) ) 
                                                                                                                                                                                                    { 
                                                                                                                                                                                                    __context__.SourceCodeLine = 548;
                                                                                                                                                                                                    OUTPUT_VOLUME [ 8]  .Value = (ushort) ( Functions.Atoi( Functions.Mid( DATA , (int)( STARTPOS ) , (int)( VALUELENGTH ) ) ) ) ; 
                                                                                                                                                                                                    __context__.SourceCodeLine = 549;
                                                                                                                                                                                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                                                                                                                                                                                                        {
                                                                                                                                                                                                        __context__.SourceCodeLine = 549;
                                                                                                                                                                                                        Trace( "Tag({0}) Value({1})", TAGLIST[ X ] , Functions.Mid ( DATA ,  (int) ( STARTPOS ) ,  (int) ( VALUELENGTH ) ) ) ; 
                                                                                                                                                                                                        }
                                                                                                                                                                                                    
                                                                                                                                                                                                    } 
                                                                                                                                                                                                
                                                                                                                                                                                                else 
                                                                                                                                                                                                    {
                                                                                                                                                                                                    __context__.SourceCodeLine = 550;
                                                                                                                                                                                                    // oCh9_Volume is TAGLIST[28], the 45th name tested,
                                                                                                                                                                                                    // and goes to OUTPUT_VOLUME[9], analog output 44.
                                                                                                                                                                                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( TAGLIST[ X ] == "oCh9_Volume" ) ) && Functions.TestForTrue( Functions.BoolToInt( (Functions.Find( "oCh9_Volume" , DATA ) > 0) ) ) ) )  ) ) 
                                                                                                                                                                                                        { 
                                                                                                                                                                                                        __context__.SourceCodeLine = 551;
                                                                                                                                                                                                        OUTPUT_VOLUME [ 9]  .Value = (ushort) ( Functions.Atoi( Functions.Mid( DATA , (int)( STARTPOS ) , (int)( VALUELENGTH ) ) ) ) ; 
                                                                                                                                                                                                        __context__.SourceCodeLine = 552;
                                                                                                                                                                                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                                                                                                                                                                                                            {
                                                                                                                                                                                                            __context__.SourceCodeLine = 552;
                                                                                                                                                                                                            Trace( "Tag({0}) Value({1})", TAGLIST[ X ] , Functions.Mid ( DATA ,  (int) ( STARTPOS ) ,  (int) ( VALUELENGTH ) ) ) ; 
                                                                                                                                                                                                            }
                                                                                                                                                                                                        
                                                                                                                                                                                                        } 
                                                                                                                                                                                                    
                                                                                                                                                                                                    else 
                                                                                                                                                                                                        {
                                                                                                                                                                                                        __context__.SourceCodeLine = 553;
                                                                                                                                                                                                        // oCh10_Volume is TAGLIST[29], the 46th name tested,
                                                                                                                                                                                                        // and goes to OUTPUT_VOLUME[10], analog output 45.
                                                                                                                                                                                                        // Its opening tag is 14 characters, so STARTPOS is
                                                                                                                                                                                                        // the opening position plus 14.
                                                                                                                                                                                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( TAGLIST[ X ] == "oCh10_Volume" ) ) && Functions.TestForTrue( Functions.BoolToInt( (Functions.Find( "oCh10_Volume" , DATA ) > 0) ) ) ) )  ) ) 
                                                                                                                                                                                                            { 
                                                                                                                                                                                                            __context__.SourceCodeLine = 554;
                                                                                                                                                                                                            OUTPUT_VOLUME [ 10]  .Value = (ushort) ( Functions.Atoi( Functions.Mid( DATA , (int)( STARTPOS ) , (int)( VALUELENGTH ) ) ) ) ; 
                                                                                                                                                                                                            __context__.SourceCodeLine = 555;
                                                                                                                                                                                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                                                                                                                                                                                                                {
                                                                                                                                                                                                                __context__.SourceCodeLine = 555;
                                                                                                                                                                                                                Trace( "Tag({0}) Value({1})", TAGLIST[ X ] , Functions.Mid ( DATA ,  (int) ( STARTPOS ) ,  (int) ( VALUELENGTH ) ) ) ; 
                                                                                                                                                                                                                }
                                                                                                                                                                                                            
                                                                                                                                                                                                            } 
                                                                                                                                                                                                        
                                                                                                                                                                                                        else 
                                                                                                                                                                                                            {
                                                                                                                                                                                                            __context__.SourceCodeLine = 556;
                                                                                                                                                                                                            // oCh11_Volume is TAGLIST[30], the 47th name tested,
                                                                                                                                                                                                            // and goes to OUTPUT_VOLUME[11], analog output 46.
                                                                                                                                                                                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( TAGLIST[ X ] == "oCh11_Volume" ) ) && Functions.TestForTrue( Functions.BoolToInt( (Functions.Find( "oCh11_Volume" , DATA ) > 0) ) ) ) )  ) ) 
                                                                                                                                                                                                                { 
                                                                                                                                                                                                                __context__.SourceCodeLine = 557;
                                                                                                                                                                                                                OUTPUT_VOLUME [ 11]  .Value = (ushort) ( Functions.Atoi( Functions.Mid( DATA , (int)( STARTPOS ) , (int)( VALUELENGTH ) ) ) ) ; 
                                                                                                                                                                                                                __context__.SourceCodeLine = 558;
                                                                                                                                                                                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                                                                                                                                                                                                                    {
                                                                                                                                                                                                                    __context__.SourceCodeLine = 558;
                                                                                                                                                                                                                    Trace( "Tag({0}) Value({1})", TAGLIST[ X ] , Functions.Mid ( DATA ,  (int) ( STARTPOS ) ,  (int) ( VALUELENGTH ) ) ) ; 
                                                                                                                                                                                                                    }
                                                                                                                                                                                                                
                                                                                                                                                                                                                } 
                                                                                                                                                                                                            
                                                                                                                                                                                                            else 
                                                                                                                                                                                                                {
                                                                                                                                                                                                                __context__.SourceCodeLine = 559;
                                                                                                                                                                                                                // oCh12_Volume is TAGLIST[31], the 48th name tested,
                                                                                                                                                                                                                // and goes to OUTPUT_VOLUME[12], analog output 47.
                                                                                                                                                                                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( TAGLIST[ X ] == "oCh12_Volume" ) ) && Functions.TestForTrue( Functions.BoolToInt( (Functions.Find( "oCh12_Volume" , DATA ) > 0) ) ) ) )  ) ) 
                                                                                                                                                                                                                    { 
                                                                                                                                                                                                                    __context__.SourceCodeLine = 560;
                                                                                                                                                                                                                    OUTPUT_VOLUME [ 12]  .Value = (ushort) ( Functions.Atoi( Functions.Mid( DATA , (int)( STARTPOS ) , (int)( VALUELENGTH ) ) ) ) ; 
                                                                                                                                                                                                                    __context__.SourceCodeLine = 561;
                                                                                                                                                                                                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                                                                                                                                                                                                                        {
                                                                                                                                                                                                                        __context__.SourceCodeLine = 561;
                                                                                                                                                                                                                        Trace( "Tag({0}) Value({1})", TAGLIST[ X ] , Functions.Mid ( DATA ,  (int) ( STARTPOS ) ,  (int) ( VALUELENGTH ) ) ) ; 
                                                                                                                                                                                                                        }
                                                                                                                                                                                                                    
                                                                                                                                                                                                                    } 
                                                                                                                                                                                                                
                                                                                                                                                                                                                else 
                                                                                                                                                                                                                    {
                                                                                                                                                                                                                    __context__.SourceCodeLine = 562;
                                                                                                                                                                                                                    // oCh13_Volume is TAGLIST[32], the 49th name tested,
                                                                                                                                                                                                                    // and goes to OUTPUT_VOLUME[13], analog output 48.
                                                                                                                                                                                                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( TAGLIST[ X ] == "oCh13_Volume" ) ) && Functions.TestForTrue( Functions.BoolToInt( (Functions.Find( "oCh13_Volume" , DATA ) > 0) ) ) ) )  ) ) 
                                                                                                                                                                                                                        { 
                                                                                                                                                                                                                        __context__.SourceCodeLine = 563;
                                                                                                                                                                                                                        OUTPUT_VOLUME [ 13]  .Value = (ushort) ( Functions.Atoi( Functions.Mid( DATA , (int)( STARTPOS ) , (int)( VALUELENGTH ) ) ) ) ; 
                                                                                                                                                                                                                        __context__.SourceCodeLine = 564;
                                                                                                                                                                                                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                                                                                                                                                                                                                            {
                                                                                                                                                                                                                            __context__.SourceCodeLine = 564;
                                                                                                                                                                                                                            Trace( "Tag({0}) Value({1})", TAGLIST[ X ] , Functions.Mid ( DATA ,  (int) ( STARTPOS ) ,  (int) ( VALUELENGTH ) ) ) ; 
                                                                                                                                                                                                                            }
                                                                                                                                                                                                                        
                                                                                                                                                                                                                        } 
                                                                                                                                                                                                                    
                                                                                                                                                                                                                    else 
                                                                                                                                                                                                                        {
                                                                                                                                                                                                                        __context__.SourceCodeLine = 565;
                                                                                                                                                                                                                        // oCh14_Volume is TAGLIST[33], the 50th name tested,
                                                                                                                                                                                                                        // and goes to OUTPUT_VOLUME[14], analog output 49.
                                                                                                                                                                                                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( TAGLIST[ X ] == "oCh14_Volume" ) ) && Functions.TestForTrue( Functions.BoolToInt( (Functions.Find( "oCh14_Volume" , DATA ) > 0) ) ) ) )  ) ) 
                                                                                                                                                                                                                            { 
                                                                                                                                                                                                                            __context__.SourceCodeLine = 566;
                                                                                                                                                                                                                            OUTPUT_VOLUME [ 14]  .Value = (ushort) ( Functions.Atoi( Functions.Mid( DATA , (int)( STARTPOS ) , (int)( VALUELENGTH ) ) ) ) ; 
                                                                                                                                                                                                                            __context__.SourceCodeLine = 567;
                                                                                                                                                                                                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                                                                                                                                                                                                                                {
                                                                                                                                                                                                                                __context__.SourceCodeLine = 567;
                                                                                                                                                                                                                                Trace( "Tag({0}) Value({1})", TAGLIST[ X ] , Functions.Mid ( DATA ,  (int) ( STARTPOS ) ,  (int) ( VALUELENGTH ) ) ) ; 
                                                                                                                                                                                                                                }
                                                                                                                                                                                                                            
                                                                                                                                                                                                                            } 
                                                                                                                                                                                                                        
                                                                                                                                                                                                                        else 
                                                                                                                                                                                                                            {
                                                                                                                                                                                                                            __context__.SourceCodeLine = 568;
                                                                                                                                                                                                                            // oCh15_Volume is TAGLIST[34], the 51st name tested,
                                                                                                                                                                                                                            // and goes to OUTPUT_VOLUME[15], analog output 50.
                                                                                                                                                                                                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( TAGLIST[ X ] == "oCh15_Volume" ) ) && Functions.TestForTrue( Functions.BoolToInt( (Functions.Find( "oCh15_Volume" , DATA ) > 0) ) ) ) )  ) ) 
                                                                                                                                                                                                                                { 
                                                                                                                                                                                                                                __context__.SourceCodeLine = 569;
                                                                                                                                                                                                                                OUTPUT_VOLUME [ 15]  .Value = (ushort) ( Functions.Atoi( Functions.Mid( DATA , (int)( STARTPOS ) , (int)( VALUELENGTH ) ) ) ) ; 
                                                                                                                                                                                                                                __context__.SourceCodeLine = 570;
                                                                                                                                                                                                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                                                                                                                                                                                                                                    {
                                                                                                                                                                                                                                    __context__.SourceCodeLine = 570;
                                                                                                                                                                                                                                    Trace( "Tag({0}) Value({1})", TAGLIST[ X ] , Functions.Mid ( DATA ,  (int) ( STARTPOS ) ,  (int) ( VALUELENGTH ) ) ) ; 
                                                                                                                                                                                                                                    }
                                                                                                                                                                                                                                
                                                                                                                                                                                                                                } 
                                                                                                                                                                                                                            
                                                                                                                                                                                                                            else 
                                                                                                                                                                                                                                {
                                                                                                                                                                                                                                __context__.SourceCodeLine = 571;
                                                                                                                                                                                                                                // oCh16_Volume is TAGLIST[35], the 52nd and last
                                                                                                                                                                                                                                // name tested, and goes to OUTPUT_VOLUME[16], analog
                                                                                                                                                                                                                                // output 51. When X points at an empty row, the
                                                                                                                                                                                                                                // emptiness check above skips this whole chain.
                                                                                                                                                                                                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( TAGLIST[ X ] == "oCh16_Volume" ) ) && Functions.TestForTrue( Functions.BoolToInt( (Functions.Find( "oCh16_Volume" , DATA ) > 0) ) ) ) )  ) ) 
                                                                                                                                                                                                                                    { 
                                                                                                                                                                                                                                    __context__.SourceCodeLine = 572;
                                                                                                                                                                                                                                    OUTPUT_VOLUME [ 16]  .Value = (ushort) ( Functions.Atoi( Functions.Mid( DATA , (int)( STARTPOS ) , (int)( VALUELENGTH ) ) ) ) ; 
                                                                                                                                                                                                                                    __context__.SourceCodeLine = 573;
                                                                                                                                                                                                                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                                                                                                                                                                                                                                        {
                                                                                                                                                                                                                                        __context__.SourceCodeLine = 573;
                                                                                                                                                                                                                                        Trace( "Tag({0}) Value({1})", TAGLIST[ X ] , Functions.Mid ( DATA ,  (int) ( STARTPOS ) ,  (int) ( VALUELENGTH ) ) ) ; 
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
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                
            } 
            
        /// <summary>
        /// Start-up read of the amplifier: wait, fetch init.xml, wait, fetch status.xml. Each GET
        /// holds the request lock until its reply closes the socket or the wait times out, so the
        /// two never overlap. The delays only space them apart.
        /// </summary>
        private void INIT (  SplusExecutionContext __context__ ) 
            { 
            __context__.SourceCodeLine = 582;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                {
                __context__.SourceCodeLine = 582;
                Trace( "(Init) Started!") ; 
                }
            
            __context__.SourceCodeLine = 584;
            // About 1 s (100 hundredths) before the first connection after FunctionMain calls
            // this.
            Functions.Delay (  (int) ( 100 ) ) ; 
            __context__.SourceCodeLine = 586;
            TX_GET_INIT (  __context__  ) ; 
            __context__.SourceCodeLine = 588;
            // Another second between the init reply and the status request.
            Functions.Delay (  (int) ( 100 ) ) ; 
            __context__.SourceCodeLine = 590;
            TX_GET_INFO (  __context__  ) ; 
            
            }
            
        /// <summary>
        /// Shared by all sixteen SET_INPUT_D elements. It records which one was pressed as the
        /// chosen input, then tries to route. Example: pressing element 4 while output 2 is already
        /// chosen sends iCh4_oCh2_Set=1.
        /// </summary>
        object SET_INPUT_D_OnPush_0 ( Object __EventInfo__ )
        {
            try
            {
                SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 627;
                ushort I = 0;
                
                
                __context__.SourceCodeLine = 627;
                // The index is 1-based, matching the i+1 filling of the array in
                // LogosSplusInitialize, so it is 1 to 16 and never 0.
                I = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 628;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                    {
                    __context__.SourceCodeLine = 628;
                    Trace( "(PUSH SET_INPUT) Input({0:d})", (short)I) ; 
                    }
                
                __context__.SourceCodeLine = 630;
                // Overwrites any input chosen earlier but not yet routed, so the last press before
                // an output press wins.
                CURRENT_INPUT = (ushort) ( I ) ; 
                __context__.SourceCodeLine = 632;
                // With no output chosen yet, AUDIOSWITCHING returns at once and only the latch
                // remains.
                AUDIOSWITCHING (  __context__, (ushort)( CURRENT_INPUT ), (ushort)( CURRENT_OUTPUT )) ; 
                
            }
            catch(Exception e)
            {
                // An exception thrown in the body is passed to ObjectCatchHandler instead of
                // leaving the handler.
                ObjectCatchHandler(e);
            }
            finally
            {
                // Runs on every exit from the try block, whether it ended normally or through the
                // catch.
                ObjectFinallyHandler( __EventInfo__ );
                }
            return this;
            
        }
        /// <summary>
        /// Mirror of the input handler for SET_OUTPUT_D. Element k becomes CURRENT_OUTPUT, and the
        /// route goes out if an input was pressed before.
        /// </summary>
        object SET_OUTPUT_D_OnPush_1 ( Object __EventInfo__ )
        {
            try
            {
                SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 639;
                ushort I = 0;
                
                
                __context__.SourceCodeLine = 639;
                // Element index 1 to 16, which also becomes the CURRENT_SELECTED_INPUT slot
                // written when the route is sent.
                I = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 640;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                    {
                    __context__.SourceCodeLine = 640;
                    Trace( "(PUSH SET_OUTPUT) Output({0:d})", (short)I) ; 
                    }
                
                __context__.SourceCodeLine = 642;
                CURRENT_OUTPUT = (ushort) ( I ) ; 
                __context__.SourceCodeLine = 644;
                // Lets input and output be pressed in either order: whichever press comes second
                // finds both values nonzero.
                AUDIOSWITCHING (  __context__, (ushort)( CURRENT_INPUT ), (ushort)( CURRENT_OUTPUT )) ; 
                
            }
            catch(Exception e)
            {
                ObjectCatchHandler(e);
            }
            finally
            {
                ObjectFinallyHandler( __EventInfo__ );
                }
            return this;
            
        }
        /// <summary>
        /// Posts a mute-on for output k, waits about 1 s, then polls status so OUTPUT_MUTE[k]
        /// reflects the amplifier. Example: element 7 sends oCh7_Mute=1, 11 characters, so
        /// Content-Length: 11.
        /// </summary>
        object OUTPUT_MUTE_ON_OnPush_2 ( Object __EventInfo__ )
        {
            try
            {
                SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 655;
                ushort I = 0;
                CrestronString HTTPREQ;
                CrestronString POST_DATA;
                CrestronString TARGET;
                HTTPREQ  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 6, this );
                POST_DATA  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 32, this );
                TARGET  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 64, this );
                
                
                __context__.SourceCodeLine = 655;
                I = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 656;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                    {
                    __context__.SourceCodeLine = 656;
                    Trace( "(PUSH OUTPUT_MUTE_ON) Index({0:d})", (short)I) ; 
                    }
                
                __context__.SourceCodeLine = 658;
                MakeString ( HTTPREQ , "POST") ; 
                __context__.SourceCodeLine = 659;
                // Thirty-two characters hold oCh16_Mute=1 (12 characters) easily.
                MakeString ( POST_DATA , "oCh{0:d}_Mute=1", (short)I) ; 
                __context__.SourceCodeLine = 660;
                MakeString ( TARGET , "/cgi/com.cgi") ; 
                __context__.SourceCodeLine = 662;
                // Blocks until this request's reply has closed the socket or the wait timed out,
                // then the delay below starts.
                SENDHTTPREQUEST (  __context__ , HTTPREQ, TARGET, POST_DATA) ; 
                __context__.SourceCodeLine = 665;
                // About 1 s before the status poll.
                Functions.Delay (  (int) ( 100 ) ) ; 
                __context__.SourceCodeLine = 666;
                TX_GET_INFO (  __context__  ) ; 
                
            }
            catch(Exception e)
            {
                ObjectCatchHandler(e);
            }
            finally
            {
                ObjectFinallyHandler( __EventInfo__ );
                }
            return this;
            
        }
        /// <summary>
        /// Mute-off counterpart. Example: element 12 sends oCh12_Mute=0, 12 characters, then a
        /// status poll about 1 s later.
        /// </summary>
        object OUTPUT_MUTE_OFF_OnPush_3 ( Object __EventInfo__ )
        {
            try
            {
                SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 676;
                ushort I = 0;
                CrestronString HTTPREQ;
                CrestronString POST_DATA;
                CrestronString TARGET;
                HTTPREQ  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 6, this );
                POST_DATA  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 32, this );
                TARGET  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 64, this );
                
                
                __context__.SourceCodeLine = 676;
                I = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 677;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                    {
                    __context__.SourceCodeLine = 677;
                    Trace( "(PUSH OUTPUT_MUTE_OFF) Index({0:d})", (short)I) ; 
                    }
                
                __context__.SourceCodeLine = 679;
                MakeString ( HTTPREQ , "POST") ; 
                __context__.SourceCodeLine = 680;
                // Differs from the mute-on body only in the final digit.
                MakeString ( POST_DATA , "oCh{0:d}_Mute=0", (short)I) ; 
                __context__.SourceCodeLine = 681;
                MakeString ( TARGET , "/cgi/com.cgi") ; 
                __context__.SourceCodeLine = 683;
                SENDHTTPREQUEST (  __context__ , HTTPREQ, TARGET, POST_DATA) ; 
                __context__.SourceCodeLine = 685;
                Functions.Delay (  (int) ( 100 ) ) ; 
                __context__.SourceCodeLine = 686;
                TX_GET_INFO (  __context__  ) ; 
                
            }
            catch(Exception e)
            {
                ObjectCatchHandler(e);
            }
            finally
            {
                ObjectFinallyHandler( __EventInfo__ );
                }
            return this;
            
        }
        /// <summary>
        /// Runs on each level change of any OUTPUT_VOLUME_SET_LEVEL element. It sends the element's
        /// current value as that output's volume, then polls status about 1 s later.
        /// </summary>
        object OUTPUT_VOLUME_SET_LEVEL_OnChange_4 ( Object __EventInfo__ )
        {
            try
            {
                SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 708;
                ushort I = 0;
                ushort LVL = 0;
                CrestronString HTTPREQ;
                CrestronString POST_DATA;
                CrestronString TARGET;
                HTTPREQ  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 6, this );
                POST_DATA  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 32, this );
                TARGET  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 64, this );
                
                
                __context__.SourceCodeLine = 708;
                I = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 709;
                // Reads the element that changed, so two elements changing close together each
                // send their own level.
                LVL = (ushort) ( OUTPUT_VOLUME_SET_LEVEL[ I ] .UshortValue ) ; 
                __context__.SourceCodeLine = 711;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                    {
                    __context__.SourceCodeLine = 711;
                    Trace( "(CHANGE OUTPUT_VOLUME_SET_LEVEL) Output({0:d}) Level({1:d})", (short)I, (short)LVL) ; 
                    }
                
                __context__.SourceCodeLine = 713;
                MakeString ( HTTPREQ , "POST") ; 
                __context__.SourceCodeLine = 714;
                // Example: element 2 at level 40 gives oCh2_Volume=40.
                MakeString ( POST_DATA , "oCh{0:d}_Volume={1:d}", (short)I, (short)LVL) ; 
                __context__.SourceCodeLine = 715;
                MakeString ( TARGET , "/cgi/com.cgi") ; 
                __context__.SourceCodeLine = 717;
                // Each change queues its own request behind the lock, so a fast ramp produces as
                // many POSTs and polls as there are changes.
                SENDHTTPREQUEST (  __context__ , HTTPREQ, TARGET, POST_DATA) ; 
                __context__.SourceCodeLine = 719;
                Functions.Delay (  (int) ( 100 ) ) ; 
                __context__.SourceCodeLine = 720;
                TX_GET_INFO (  __context__  ) ; 
                
            }
            catch(Exception e)
            {
                ObjectCatchHandler(e);
            }
            finally
            {
                ObjectFinallyHandler( __EventInfo__ );
                }
            return this;
            
        }
        /// <summary>
        /// Runs on each change of any INPUT_GAIN_SET_LEVEL element and posts that level negated as
        /// input k's gain.
        /// </summary>
        object INPUT_GAIN_SET_LEVEL_OnChange_5 ( Object __EventInfo__ )
        {
            try
            {
                SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 731;
                ushort I = 0;
                ushort LVL = 0;
                CrestronString HTTPREQ;
                CrestronString POST_DATA;
                CrestronString TARGET;
                HTTPREQ  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 6, this );
                POST_DATA  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 32, this );
                TARGET  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 64, this );
                
                
                __context__.SourceCodeLine = 731;
                I = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 732;
                // The signal carries a non-negative number; the minus sign is added in the body
                // text below.
                LVL = (ushort) ( INPUT_GAIN_SET_LEVEL[ I ] .UshortValue ) ; 
                __context__.SourceCodeLine = 734;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                    {
                    __context__.SourceCodeLine = 734;
                    Trace( "(CHANGE INPUT_GAIN_SET_LEVEL) Input({0:d}) Level({1:d})", (short)I, (short)LVL) ; 
                    }
                
                __context__.SourceCodeLine = 736;
                MakeString ( HTTPREQ , "POST") ; 
                __context__.SourceCodeLine = 737;
                // Example: element 3 at level 20 gives iCh3_Gain=-20, and level 0 gives
                // iCh3_Gain=-0.
                MakeString ( POST_DATA , "iCh{0:d}_Gain=-{1:d}", (short)I, (short)LVL) ; 
                __context__.SourceCodeLine = 738;
                MakeString ( TARGET , "/cgi/com.cgi") ; 
                __context__.SourceCodeLine = 740;
                SENDHTTPREQUEST (  __context__ , HTTPREQ, TARGET, POST_DATA) ; 
                __context__.SourceCodeLine = 743;
                Functions.Delay (  (int) ( 100 ) ) ; 
                __context__.SourceCodeLine = 744;
                // The gain feedback in INPUT_GAIN_VOLUME comes from this poll's reply, not from
                // LVL.
                TX_GET_INFO (  __context__  ) ; 
                
            }
            catch(Exception e)
            {
                ObjectCatchHandler(e);
            }
            finally
            {
                ObjectFinallyHandler( __EventInfo__ );
                }
            return this;
            
        }
        /// <summary>
        /// Analog route selection. Its value becomes CURRENT_INPUT as is and can complete a route
        /// begun by either kind of output selection.
        /// </summary>
        object SET_INPUT_A_OnChange_6 ( Object __EventInfo__ )
        {
            try
            {
                SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                 __context__.SourceCodeLine = 751;
                ushort I = 0;
                
                
                __context__.SourceCodeLine = 751;
                // Taken as the input number directly. 0 clears the choice, and AUDIOSWITCHING then
                // sends nothing.
                I = (ushort) ( SET_INPUT_A  .UshortValue ) ; 
                __context__.SourceCodeLine = 753;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                    {
                    __context__.SourceCodeLine = 753;
                    Trace( "(CHANGE SET_INPUT_A) Input({0:d})", (short)I) ; 
                    }
                
                __context__.SourceCodeLine = 755;
                CURRENT_INPUT = (ushort) ( I ) ; 
                __context__.SourceCodeLine = 757;
                AUDIOSWITCHING (  __context__, (ushort)( CURRENT_INPUT ), (ushort)( CURRENT_OUTPUT )) ; 
                
            }
            catch(Exception e)
            {
                ObjectCatchHandler(e);
            }
            finally
            {
                ObjectFinallyHandler( __EventInfo__ );
                }
            return this;
            
        }
        /// <summary>
        /// Analog output selection. Its value becomes CURRENT_OUTPUT and can complete a route with
        /// an input chosen by button or by analog.
        /// </summary>
        object SET_OUTPUT_A_OnChange_7 ( Object __EventInfo__ )
        {
            try
            {
                SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                 __context__.SourceCodeLine = 765;
                ushort I = 0;
                
                
                __context__.SourceCodeLine = 765;
                I = (ushort) ( SET_OUTPUT_A  .UshortValue ) ; 
                __context__.SourceCodeLine = 767;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                    {
                    __context__.SourceCodeLine = 767;
                    Trace( "(CHANGE SET_OUTPUT_A) Output({0:d})", (short)I) ; 
                    }
                
                __context__.SourceCodeLine = 769;
                // 0 clears the output choice, so AUDIOSWITCHING then sends nothing.
                CURRENT_OUTPUT = (ushort) ( I ) ; 
                __context__.SourceCodeLine = 771;
                AUDIOSWITCHING (  __context__, (ushort)( CURRENT_INPUT ), (ushort)( CURRENT_OUTPUT )) ; 
                
            }
            catch(Exception e)
            {
                ObjectCatchHandler(e);
            }
            finally
            {
                ObjectFinallyHandler( __EventInfo__ );
                }
            return this;
            
        }
        /// <summary>
        /// Only traces. The request itself is sent by SENDHTTPREQUEST once it sees status 2, not
        /// from this event.
        /// </summary>
        object CLIENT_OnSocketConnect_8 ( Object __Info__ )
        {
            SocketEventInfo __SocketInfo__ = (SocketEventInfo)__Info__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SocketInfo__);
                 __context__.SourceCodeLine = 785;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                    {
                    __context__.SourceCodeLine = 785;
                    // Logs how many characters are in the receive buffer when the connection
                    // opens.
                    Trace( "(SocketConnect) Buffer Size({0:d})", (short)Functions.Length( CLIENT.SocketRxBuf )) ; 
                    }
                
                
            }
            catch(Exception e)
            {
                ObjectCatchHandler(e);
            }
            finally
            {
                ObjectFinallyHandler( __Info__ );
                }
            return this;
            
        }
        
    /// <summary>
    /// Only traces. Every close during a request is started by the receive handler's
    /// SocketDisconnectClient call.
    /// </summary>
    object CLIENT_OnSocketDisconnect_9 ( Object __Info__ )
    
        {
        
        
        SocketEventInfo __SocketInfo__ = (SocketEventInfo)__Info__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SocketInfo__);
            __context__.SourceCodeLine = 791;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                {
                __context__.SourceCodeLine = 791;
                Trace( "(SocketDisconnect)") ; 
                }
            
            }
            
            catch(Exception e)
            {
                ObjectCatchHandler(e);
            }
            
            finally
            {
                ObjectFinallyHandler( __Info__ );
                }
                
            return this;
        }
    /// <summary>
    /// Waits until the whole response has arrived, its headers and as many body characters as its
    /// Content-Length gives, however many receive events it takes. Then it parses it, empties the
    /// buffer and closes the socket, so the next request starts clean.
    /// </summary>
    object CLIENT_OnSocketReceive_10 ( Object __Info__ )
    
{
    
    
    SocketEventInfo __SocketInfo__ = (SocketEventInfo)__Info__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SocketInfo__);
        CrestronString RXDATA;
        ushort HEADEREND = 0;
        ushort LENGTHHEADER = 0;
        ushort BODYLENGTH = 0;
        // Same 16384 capacity as CLIENT's buffer, so the whole buffer fits in this copy.
        RXDATA  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 16384, this );
        
        
        __context__.SourceCodeLine = 797;
        // The headers end with a blank line; a missing Content-Length counts as no body.
        HEADEREND = (ushort) ( Functions.Find( "\u000D\u000A\u000D\u000A" , CLIENT . SocketRxBuf ) ) ; 
        // Searched over the whole buffer. Headers come before the body, so when the header exists,
        // the first hit is the header itself.
        LENGTHHEADER = (ushort) ( Functions.Find( "Content-Length:" , CLIENT . SocketRxBuf ) ) ; 
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LENGTHHEADER > 0 ) )  ) ) 
            {
            // Content-Length: is 15 characters, so the value starts at LENGTHHEADER+15. Example:
            // the header at position 40 reading Content-Length: 1520 gives Mid from 55 of eight
            // characters, the space, 1520 and the line end, and Atoi keeps 1520.
            BODYLENGTH = (ushort) ( Functions.Atoi( Functions.Mid( CLIENT . SocketRxBuf , (int)( (LENGTHHEADER + 15) ) , (int)( 8 ) ) ) ) ; 
            }
        
        // Completeness example: a blank line found at 200 fills positions 200 to 203, and the body
        // starts at 204. With Content-Length 300, the reply is complete once the buffer holds
        // 200+3+300 = 503 characters.
        __context__.SourceCodeLine = 798;
        // Not all in yet: the piece stays in the buffer and the socket stays open for the rest.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt( (HEADEREND == 0) ) ) || Functions.TestForTrue( Functions.BoolToInt( (Functions.Length( CLIENT . SocketRxBuf ) < ((HEADEREND + 3) + BODYLENGTH)) ) ) ) )  ) ) 
            {
            // Returning here still runs the finally block. The next receive event re-checks the
            // grown buffer from the start.
            return this;
            }
        
        __context__.SourceCodeLine = 799;
        // Copies headers and body alike. The parser only searches for tags, so header text does
        // not disturb it.
        RXDATA .UpdateValue ( CLIENT . SocketRxBuf  ) ; 
        __context__.SourceCodeLine = 801;
        // Parses on the socket event's thread while SENDHTTPREQUEST still holds the lock in its
        // second wait, so outputs are updated before that caller moves on.
        PROCESSINCOMINGMESSAGE (  __context__ , RXDATA, (ushort)( Functions.Length( RXDATA ) )) ; 
        __context__.SourceCodeLine = 803;
        // Emptied so the next reply's Find calls cannot match this reply's blank line or
        // Content-Length header.
        Functions.ClearBuffer ( CLIENT . SocketRxBuf ) ; 
        __context__.SourceCodeLine = 804;
        // The disconnect leads to a new status event that moves G_SOCKETSTATUS off 2. That ends
        // the sender's second wait and releases the lock.
        G_CONNECTIONSTATUS = (short) ( Functions.SocketDisconnectClient( CLIENT ) ) ; 
        
        
        }
        
        catch(Exception e)
        {
            ObjectCatchHandler(e);
        }
        
        finally
        {
            ObjectFinallyHandler( __Info__ );
            }
            
        return this;
        
    }
/// <summary>
/// Copies each reported socket status into G_SOCKETSTATUS, the value both waits in SENDHTTPREQUEST
/// poll.
/// </summary>
object CLIENT_OnSocketStatus_11 ( Object __Info__ )

    
    {
    
    
    SocketEventInfo __SocketInfo__ = (SocketEventInfo)__Info__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SocketInfo__);
        __context__.SourceCodeLine = 810;
        // Written with every status event, so the value the waits read is always the latest
        // report.
        G_SOCKETSTATUS = (short) ( __SocketInfo__.SocketStatus ) ; 
        __context__.SourceCodeLine = 811;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
            {
            __context__.SourceCodeLine = 811;
            Trace( "(SocketStatus) SocketGetStatus({0:d})", (short)G_SOCKETSTATUS) ; 
            }
        
        
        }
        
        catch(Exception e)
        {
            ObjectCatchHandler(e);
        }
        
        finally
        {
            ObjectFinallyHandler( __Info__ );
            }
            
        return this;
        
    }
    /// <summary>
    /// Start-up entry point. It clears the route selection, waits for initialization, and runs INIT
    /// only if CONNECT is high at that moment.
    /// </summary>
    public override object FunctionMain (  object __obj__ ) 
        { 
        try
        {
            SplusExecutionContext __context__ = SplusFunctionMainStartCode();
            
            __context__.SourceCodeLine = 822;
            // Both selections start at 0, so the first route press after start-up only latches.
            CURRENT_INPUT = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 823;
            CURRENT_OUTPUT = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 825;
            // Called before CONNECT and DEBUG are read below.
            WaitForInitializationComplete ( ) ; 
            __context__.SourceCodeLine = 827;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ) )  ) ) 
                {
                __context__.SourceCodeLine = 827;
                Trace( "Starting Up HTTP Module...\r\n IP Address({0})", IP_ADDRESS ) ; 
                }
            
            __context__.SourceCodeLine = 835;
            // With CONNECT low here, no start-up poll runs. Presses and level changes still send
            // requests, because none of them checks CONNECT.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( CONNECT  .Value == 1 ) )  ) ) 
                {
                __context__.SourceCodeLine = 836;
                // Runs inside FunctionMain, so start-up blocks here for the two delays and both
                // GETs.
                INIT (  __context__  ) ; 
                }
            
            
        }
        catch(Exception e)
        {
            ObjectCatchHandler(e);
        }
        finally
        {
            ObjectFinallyHandler();
            }
        return __obj__;
        }
        
    /// <summary>
    /// Creates every signal, registers each at its index constant, and attaches the handlers. Array
    /// signals are stored from index 1, so element i+1 gets index constant plus i.
    /// </summary>
    public override void LogosSplusInitialize()
    {
        SocketInfo __socketinfo__ = new SocketInfo( 1, this );
        InitialParametersClass.ResolveHostName = __socketinfo__.ResolveHostName;
        _SplusNVRAM = new SplusNVRAM( this );
        // Receive buffer of 16384 characters, matching RXDATA in the receive handler.
        CLIENT  = new SplusTcpClient ( 16384, this );
        
        
        CONNECT = new DigitalInput( CONNECT__DigitalInput__, this );
        m_DigitalInputList.Add( CONNECT__DigitalInput__, CONNECT );
        
        DEBUG = new DigitalInput( DEBUG__DigitalInput__, this );
        m_DigitalInputList.Add( DEBUG__DigitalInput__, DEBUG );
        
        // Elements 1 to 16 take digital input indices 2 to 17, right after CONNECT (0) and DEBUG
        // (1).
        SET_INPUT_D = new InOutArray<DigitalInput>( 16, this );
        for( uint i = 0; i < 16; i++ )
        {
            SET_INPUT_D[i+1] = new DigitalInput( SET_INPUT_D__DigitalInput__ + i, SET_INPUT_D__DigitalInput__, this );
            m_DigitalInputList.Add( SET_INPUT_D__DigitalInput__ + i, SET_INPUT_D[i+1] );
        }
        
        // Elements 1 to 16 take digital inputs 18 to 33.
        SET_OUTPUT_D = new InOutArray<DigitalInput>( 16, this );
        for( uint i = 0; i < 16; i++ )
        {
            SET_OUTPUT_D[i+1] = new DigitalInput( SET_OUTPUT_D__DigitalInput__ + i, SET_OUTPUT_D__DigitalInput__, this );
            m_DigitalInputList.Add( SET_OUTPUT_D__DigitalInput__ + i, SET_OUTPUT_D[i+1] );
        }
        
        // Elements 1 to 16 take digital inputs 34 to 49.
        OUTPUT_MUTE_ON = new InOutArray<DigitalInput>( 16, this );
        for( uint i = 0; i < 16; i++ )
        {
            OUTPUT_MUTE_ON[i+1] = new DigitalInput( OUTPUT_MUTE_ON__DigitalInput__ + i, OUTPUT_MUTE_ON__DigitalInput__, this );
            m_DigitalInputList.Add( OUTPUT_MUTE_ON__DigitalInput__ + i, OUTPUT_MUTE_ON[i+1] );
        }
        
        // Elements 1 to 16 take digital inputs 50 to 65, the last digital input block.
        OUTPUT_MUTE_OFF = new InOutArray<DigitalInput>( 16, this );
        for( uint i = 0; i < 16; i++ )
        {
            OUTPUT_MUTE_OFF[i+1] = new DigitalInput( OUTPUT_MUTE_OFF__DigitalInput__ + i, OUTPUT_MUTE_OFF__DigitalInput__, this );
            m_DigitalInputList.Add( OUTPUT_MUTE_OFF__DigitalInput__ + i, OUTPUT_MUTE_OFF[i+1] );
        }
        
        // Element k takes digital output k-1, so outputs 0 to 15.
        OUTPUT_MUTE = new InOutArray<DigitalOutput>( 16, this );
        for( uint i = 0; i < 16; i++ )
        {
            OUTPUT_MUTE[i+1] = new DigitalOutput( OUTPUT_MUTE__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( OUTPUT_MUTE__DigitalOutput__ + i, OUTPUT_MUTE[i+1] );
        }
        
        // Analog input 0; SET_OUTPUT_A takes 1 and the level arrays follow from 2.
        SET_INPUT_A = new AnalogInput( SET_INPUT_A__AnalogSerialInput__, this );
        m_AnalogInputList.Add( SET_INPUT_A__AnalogSerialInput__, SET_INPUT_A );
        
        SET_OUTPUT_A = new AnalogInput( SET_OUTPUT_A__AnalogSerialInput__, this );
        m_AnalogInputList.Add( SET_OUTPUT_A__AnalogSerialInput__, SET_OUTPUT_A );
        
        // Elements 1 to 16 take analog inputs 2 to 17.
        INPUT_GAIN_SET_LEVEL = new InOutArray<AnalogInput>( 16, this );
        for( uint i = 0; i < 16; i++ )
        {
            INPUT_GAIN_SET_LEVEL[i+1] = new AnalogInput( INPUT_GAIN_SET_LEVEL__AnalogSerialInput__ + i, INPUT_GAIN_SET_LEVEL__AnalogSerialInput__, this );
            m_AnalogInputList.Add( INPUT_GAIN_SET_LEVEL__AnalogSerialInput__ + i, INPUT_GAIN_SET_LEVEL[i+1] );
        }
        
        // Elements 1 to 16 take analog inputs 18 to 33.
        OUTPUT_VOLUME_SET_LEVEL = new InOutArray<AnalogInput>( 16, this );
        for( uint i = 0; i < 16; i++ )
        {
            OUTPUT_VOLUME_SET_LEVEL[i+1] = new AnalogInput( OUTPUT_VOLUME_SET_LEVEL__AnalogSerialInput__ + i, OUTPUT_VOLUME_SET_LEVEL__AnalogSerialInput__, this );
            m_AnalogInputList.Add( OUTPUT_VOLUME_SET_LEVEL__AnalogSerialInput__ + i, OUTPUT_VOLUME_SET_LEVEL[i+1] );
        }
        
        // Elements 1 to 16 take outputs 4 to 19, after the four string outputs at 0 to 3, because
        // string and analog outputs share one numbering.
        CURRENT_SELECTED_INPUT = new InOutArray<AnalogOutput>( 16, this );
        for( uint i = 0; i < 16; i++ )
        {
            CURRENT_SELECTED_INPUT[i+1] = new AnalogOutput( CURRENT_SELECTED_INPUT__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( CURRENT_SELECTED_INPUT__AnalogSerialOutput__ + i, CURRENT_SELECTED_INPUT[i+1] );
        }
        
        // Elements 1 to 16 take outputs 20 to 35.
        INPUT_GAIN_VOLUME = new InOutArray<AnalogOutput>( 16, this );
        for( uint i = 0; i < 16; i++ )
        {
            INPUT_GAIN_VOLUME[i+1] = new AnalogOutput( INPUT_GAIN_VOLUME__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( INPUT_GAIN_VOLUME__AnalogSerialOutput__ + i, INPUT_GAIN_VOLUME[i+1] );
        }
        
        // Elements 1 to 16 take outputs 36 to 51.
        OUTPUT_VOLUME = new InOutArray<AnalogOutput>( 16, this );
        for( uint i = 0; i < 16; i++ )
        {
            OUTPUT_VOLUME[i+1] = new AnalogOutput( OUTPUT_VOLUME__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( OUTPUT_VOLUME__AnalogSerialOutput__ + i, OUTPUT_VOLUME[i+1] );
        }
        
        // The four string outputs take 0 to 3 of the shared output numbering, which is why
        // CURRENT_SELECTED_INPUT starts at 4.
        AMP_NAME = new StringOutput( AMP_NAME__AnalogSerialOutput__, this );
        m_StringOutputList.Add( AMP_NAME__AnalogSerialOutput__, AMP_NAME );
        
        AMP_MODEL = new StringOutput( AMP_MODEL__AnalogSerialOutput__, this );
        m_StringOutputList.Add( AMP_MODEL__AnalogSerialOutput__, AMP_MODEL );
        
        AMP_MAC = new StringOutput( AMP_MAC__AnalogSerialOutput__, this );
        m_StringOutputList.Add( AMP_MAC__AnalogSerialOutput__, AMP_MAC );
        
        AMP_FIRMWARE = new StringOutput( AMP_FIRMWARE__AnalogSerialOutput__, this );
        m_StringOutputList.Add( AMP_FIRMWARE__AnalogSerialOutput__, AMP_FIRMWARE );
        
        IP_ADDRESS = new StringParameter( IP_ADDRESS__Parameter__, this );
        m_ParameterList.Add( IP_ADDRESS__Parameter__, IP_ADDRESS );
        
        
        // Each array element gets its own wrapper around the same handler. The handler tells the
        // elements apart with GetLastModifiedArrayIndex.
        for( uint i = 0; i < 16; i++ )
            SET_INPUT_D[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( SET_INPUT_D_OnPush_0, false ) );
            
        for( uint i = 0; i < 16; i++ )
            SET_OUTPUT_D[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( SET_OUTPUT_D_OnPush_1, false ) );
            
        for( uint i = 0; i < 16; i++ )
            OUTPUT_MUTE_ON[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( OUTPUT_MUTE_ON_OnPush_2, false ) );
            
        for( uint i = 0; i < 16; i++ )
            OUTPUT_MUTE_OFF[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( OUTPUT_MUTE_OFF_OnPush_3, false ) );
            
        // Change handlers fire on every new value, so each step of a level ramp becomes a request.
        for( uint i = 0; i < 16; i++ )
            OUTPUT_VOLUME_SET_LEVEL[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( OUTPUT_VOLUME_SET_LEVEL_OnChange_4, false ) );
            
        for( uint i = 0; i < 16; i++ )
            INPUT_GAIN_SET_LEVEL[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( INPUT_GAIN_SET_LEVEL_OnChange_5, false ) );
            
        // The two analog selectors have single handlers, with no index lookup.
        SET_INPUT_A.OnAnalogChange.Add( new InputChangeHandlerWrapper( SET_INPUT_A_OnChange_6, false ) );
        SET_OUTPUT_A.OnAnalogChange.Add( new InputChangeHandlerWrapper( SET_OUTPUT_A_OnChange_7, false ) );
        CLIENT.OnSocketConnect.Add( new SocketHandlerWrapper( CLIENT_OnSocketConnect_8, false ) );
        CLIENT.OnSocketDisconnect.Add( new SocketHandlerWrapper( CLIENT_OnSocketDisconnect_9, false ) );
        // The receive and status handlers are the ones SENDHTTPREQUEST's waits depend on. Connect
        // and disconnect only trace.
        CLIENT.OnSocketReceive.Add( new SocketHandlerWrapper( CLIENT_OnSocketReceive_10, false ) );
        CLIENT.OnSocketStatus.Add( new SocketHandlerWrapper( CLIENT_OnSocketStatus_11, false ) );
        
        
        // SplusNVRAM declares no fields, so this registers an empty structure.
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
    }
    
    public override void LogosSimplSharpInitialize()
    {
    }
    
        /// <summary>
        /// Passes the instance name, reference ID and encoding to SplusObject unchanged. All signal
        /// setup happens in LogosSplusInitialize.
        /// </summary>
        public UserModuleClass_MILARO ( string InstanceName, string ReferenceID, CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
        
        
        /// <summary>
        /// Index constants for LogosSplusInitialize. Within each kind, blocks must not overlap:
        /// each 16-wide array starts 16 after the previous one, for example SET_OUTPUT_D at 18 =
        /// 2+16.
        /// </summary>
        const uint CONNECT__DigitalInput__ = 0;
        const uint DEBUG__DigitalInput__ = 1;
        const uint SET_INPUT_D__DigitalInput__ = 2;
        const uint SET_OUTPUT_D__DigitalInput__ = 18;
        /// <summary>
        /// 34 = 18+16; OUTPUT_MUTE_OFF follows at 50 = 34+16.
        /// </summary>
        const uint OUTPUT_MUTE_ON__DigitalInput__ = 34;
        const uint OUTPUT_MUTE_OFF__DigitalInput__ = 50;
        const uint SET_INPUT_A__AnalogSerialInput__ = 0;
        const uint SET_OUTPUT_A__AnalogSerialInput__ = 1;
        const uint INPUT_GAIN_SET_LEVEL__AnalogSerialInput__ = 2;
        /// <summary>
        /// 18 = 2+16, after the sixteen gain inputs.
        /// </summary>
        const uint OUTPUT_VOLUME_SET_LEVEL__AnalogSerialInput__ = 18;
        const uint AMP_NAME__AnalogSerialOutput__ = 0;
        const uint AMP_MODEL__AnalogSerialOutput__ = 1;
        const uint AMP_MAC__AnalogSerialOutput__ = 2;
        const uint AMP_FIRMWARE__AnalogSerialOutput__ = 3;
        const uint OUTPUT_MUTE__DigitalOutput__ = 0;
        /// <summary>
        /// 4 follows the four string outputs at 0 to 3 in the shared output numbering.
        /// </summary>
        const uint CURRENT_SELECTED_INPUT__AnalogSerialOutput__ = 4;
        /// <summary>
        /// 20 = 4+16; OUTPUT_VOLUME follows at 36 = 20+16.
        /// </summary>
        const uint INPUT_GAIN_VOLUME__AnalogSerialOutput__ = 20;
        const uint OUTPUT_VOLUME__AnalogSerialOutput__ = 36;
        const uint IP_ADDRESS__Parameter__ = 10;
        
        SplusNVRAM _SplusNVRAM;
        
        /// <summary>
        /// Returns 1 for null and 0 for anything else.
        /// </summary>
        public int IsNull( object obj ){ return (obj == null) ? 1 : 0; }
        
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
            
            public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
        };
        
        /// <summary>
        /// Wraps CEvent so Reset, Set and Wait return 1 for true and 0 for false instead of bool.
        /// </summary>
        public class __CEvent__ : CEvent
    {
        public __CEvent__() {}
        public void Close() { base.Close(); }
        public int Reset() { return base.Reset() ? 1 : 0; }
        public int Set() { return base.Set() ? 1 : 0; }
        /// <summary>
        /// Passes the timeout through unchanged and turns the bool result into 1 or 0.
        /// </summary>
        public int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
    }
    /// <summary>
    /// Wraps CMutex the same way: WaitForMutex returns 1 or 0, and the other two calls go straight
    /// to the base class.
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
