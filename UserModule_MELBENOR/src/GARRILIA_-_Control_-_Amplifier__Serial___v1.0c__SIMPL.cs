/*
 * Turns control-system signals into ASCII commands for a serial audio device, and turns its CR
 * LF–terminated replies into feedback signals. The push and level handlers build commands and hand
 * them to SENDSERIALCOMMAND, the one path to TX_SERIAL_COMMAND. Replies gather in RX_SERIAL_DATA,
 * are split at "\r\n" and routed by keyword in PROCESSINCOMINGMESSAGE. There, parsers read numbers
 * at fixed positions and set the power, mute, volume, gain and selected-input outputs. A switch
 * pairs the shared CURRENT_INPUT and CURRENT_OUTPUT fields, and the volume ramps share one flag
 * and two counters. FunctionMain fills in the command tail, the type words and the ramp limit in
 * strings that LogosSplusInitialize creates.
 */
using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;

namespace UserModule_MELBENOR
{
    /// <summary>
    /// Holds one module's signals and state. Every handler below runs on this instance, so all of
    /// its buttons and outputs share the pending switch pair and the ramp fields.
    /// </summary>
    public class UserModuleClass_MELBENOR : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        
        /// <summary>
        /// Receive buffer for device replies, with room for 1024 characters. Incoming serial text
        /// is appended here, and the change handler takes it out one CR LF–terminated reply at a
        /// time, leaving any unfinished reply in place.
        /// </summary>
        Crestron.Logos.SplusObjects.BufferInput RX_SERIAL_DATA;
        /// <summary>
        /// Read only once, in FunctionMain after start-up, to decide whether to ask the device for
        /// its power state. No handler is attached to it.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalInput CONNECT;
        /// <summary>
        /// When high, the handlers and parsers write Trace lines. Each trace reads it at the moment
        /// the trace would run, so switching it takes effect on the next event.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalInput DEBUG;
        Crestron.Logos.SplusObjects.DigitalInput POWER_ON;
        Crestron.Logos.SplusObjects.DigitalInput POWER_OFF;
        /// <summary>
        /// Each of these arrays holds 16 elements numbered 1 to 16, and all elements of an array
        /// share one handler. That handler gets the element number from GetLastModifiedArrayIndex
        /// and sends that number to the device as the input or output number.
        /// </summary>
        InOutArray<Crestron.Logos.SplusObjects.DigitalInput> SET_INPUT_D;
        InOutArray<Crestron.Logos.SplusObjects.DigitalInput> SET_OUTPUT_D;
        InOutArray<Crestron.Logos.SplusObjects.DigitalInput> INPUT_GAIN_UP;
        InOutArray<Crestron.Logos.SplusObjects.DigitalInput> INPUT_GAIN_DOWN;
        InOutArray<Crestron.Logos.SplusObjects.DigitalInput> OUTPUT_VOLUME_UP;
        InOutArray<Crestron.Logos.SplusObjects.DigitalInput> OUTPUT_VOLUME_DOWN;
        InOutArray<Crestron.Logos.SplusObjects.DigitalInput> OUTPUT_MUTE_ON;
        InOutArray<Crestron.Logos.SplusObjects.DigitalInput> OUTPUT_MUTE_OFF;
        /// <summary>
        /// Analog forms of the input and output selection: the value itself is the number. A value
        /// of 0 leaves that half of the pair empty, so no switch is sent until a non-zero number is
        /// chosen.
        /// </summary>
        Crestron.Logos.SplusObjects.AnalogInput SET_INPUT_A;
        Crestron.Logos.SplusObjects.AnalogInput SET_OUTPUT_A;
        /// <summary>
        /// One level per output. A change sends that level as an absolute volume for the output
        /// with the same element number.
        /// </summary>
        InOutArray<Crestron.Logos.SplusObjects.AnalogInput> OUTPUT_VOLUME_SET_LEVEL;
        /// <summary>
        /// Set only by parsed power replies, never by the power buttons, so it follows what the
        /// device reports.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalOutput POWER_STATUS;
        /// <summary>
        /// Mute feedback per output, indexed by the output number parsed from mute replies.
        /// </summary>
        InOutArray<Crestron.Logos.SplusObjects.DigitalOutput> OUTPUT_MUTE;
        /// <summary>
        /// Written only by SENDSERIALCOMMAND.
        /// </summary>
        Crestron.Logos.SplusObjects.StringOutput TX_SERIAL_COMMAND;
        /// <summary>
        /// Input routed to each output. It is set when a switch command is sent and set again when
        /// a Switch_Audio reply is parsed.
        /// </summary>
        InOutArray<Crestron.Logos.SplusObjects.AnalogOutput> CURRENT_SELECTED_INPUT;
        /// <summary>
        /// Filled only from parsed replies, at the element named by the number read out of each
        /// reply.
        /// </summary>
        InOutArray<Crestron.Logos.SplusObjects.AnalogOutput> INPUT_GAIN_VOLUME;
        InOutArray<Crestron.Logos.SplusObjects.AnalogOutput> OUTPUT_VOLUME;
        /// <summary>
        /// Counts ramp steps sent since the last release of any volume button. The up and down
        /// ramps of every output share it, and only the release handlers reset it to 0.
        /// </summary>
        ushort VOLUME_RAMP_FAILSAFE = 0;
        /// <summary>
        /// Set to 100 in FunctionMain. A ramp loop runs while the step count is at most this value.
        /// Starting from 0, a ramp sends at most 101 steps, about 50 seconds at one step per half
        /// second.
        /// </summary>
        ushort VOLUME_RAMP_FAILSAFE_MAX = 0;
        // Counts the releases of the volume buttons. A ramp runs only until the first one after
        // its press.
        ushort VOLUME_RAMP_RELEASES = 0;
        /// <summary>
        /// The pending input and output of a switch. A handler sets one of them, then
        /// AUDIOSWITCHING acts only when both are non-zero. After a switch both return to 0, so the
        /// next switch needs a fresh input and a fresh output.
        /// </summary>
        ushort CURRENT_INPUT = 0;
        ushort CURRENT_OUTPUT = 0;
        /// <summary>
        /// Appended to every command; FunctionMain sets it to "\r\n".
        /// </summary>
        CrestronString SERIAL_COMMAND_TAIL;
        /// <summary>
        /// Words placed in every output-side and input-side command and status request;
        /// FunctionMain sets them to "Speaker" and "Line".
        /// </summary>
        CrestronString OUTPUT_TYPE;
        CrestronString INPUT_TYPE;
        /// <summary>
        /// Ramp flag held as the text "true" or "false". A push writes "true" and a release writes
        /// "false", and the ramp loops compare it with "true".
        /// </summary>
        CrestronString IN_VOLUME_RAMP;
        
        /// <summary>
        /// Sends CMD followed by SERIAL_COMMAND_TAIL. The output is emptied first, so identical
        /// commands sent one after another, such as ramp steps, are each set after an empty value
        /// rather than over the same text.
        /// </summary>
        private void SENDSERIALCOMMAND (  SplusExecutionContext __context__, CrestronString CMD ) 
            { 
            
            __context__.SourceCodeLine = 261;
            TX_SERIAL_COMMAND  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 263;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ))  ) ) 
                { 
                __context__.SourceCodeLine = 263;
                Trace( "(SendSerialCommand) Sending Command: {0}\r\n", CMD ) ; 
                } 
            
            __context__.SourceCodeLine = 266;
            // For example, CMD "System_Power=On" goes out as "System_Power=On\r\n".
            TX_SERIAL_COMMAND  .UpdateValue ( CMD + SERIAL_COMMAND_TAIL  ) ; 
            
            }
            
        /// <summary>
        /// Asks the device for the volume of one output: type "Speaker" and output 2 give
        /// "Status=Volume:Speaker:2". A reply containing "Status=Volume" is parsed by
        /// RX_STATUS_VOLUME. Only AUDIOSWITCHING calls this.
        /// </summary>
        private void TX_VOLUMESTATUS (  SplusExecutionContext __context__, CrestronString OUTPUTTYPE , ushort OUTPUT ) 
            { 
            CrestronString CMD;
            CMD  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 128, this );
            
            
            __context__.SourceCodeLine = 273;
            MakeString ( CMD , "Status=Volume:{0}:{1:d}", OUTPUTTYPE , (short)OUTPUT) ; 
            __context__.SourceCodeLine = 275;
            SENDSERIALCOMMAND (  __context__ , CMD) ; 
            
            }
            
        /// <summary>
        /// Asks for the power state. Replies containing "Status=Power:ON" or "Status=Power:OFF" set
        /// POWER_STATUS. Only INIT calls this.
        /// </summary>
        private void TX_POWERSTATUS (  SplusExecutionContext __context__ ) 
            { 
            CrestronString CMD;
            CMD  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 128, this );
            
            
            __context__.SourceCodeLine = 282;
            MakeString ( CMD , "Status=Power") ; 
            __context__.SourceCodeLine = 284;
            SENDSERIALCOMMAND (  __context__ , CMD) ; 
            
            }
            
        /// <summary>
        /// Asks for the mute state of one output, in the same form as the volume request. Replies
        /// containing "Status=Mute" go to RX_STATUS_MUTE. Only AUDIOSWITCHING calls this, after a
        /// switch.
        /// </summary>
        private void TX_MUTESTATUS (  SplusExecutionContext __context__, CrestronString OUTPUTTYPE , ushort OUTPUT ) 
            { 
            CrestronString CMD;
            CMD  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 128, this );
            
            
            __context__.SourceCodeLine = 291;
            MakeString ( CMD , "Status=Mute:{0}:{1:d}", OUTPUTTYPE , (short)OUTPUT) ; 
            __context__.SourceCodeLine = 293;
            SENDSERIALCOMMAND (  __context__ , CMD) ; 
            
            }
            
        private void TX_INPUTGAINSTATUS (  SplusExecutionContext __context__, CrestronString INPUTTYPE , ushort INPUT ) 
            { 
            CrestronString CMD;
            CMD  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 128, this );
            
            
            __context__.SourceCodeLine = 300;
            MakeString ( CMD , "Status=Input_Gain:{0}:{1:d}", INPUTTYPE , (short)INPUT) ; 
            __context__.SourceCodeLine = 302;
            SENDSERIALCOMMAND (  __context__ , CMD) ; 
            
            }
            
        /// <summary>
        /// Publishes the switch just sent as feedback, then clears the pending pair.
        /// </summary>
        private void RESETAUDIOSWITCHING (  SplusExecutionContext __context__ ) 
            { 
            
            __context__.SourceCodeLine = 307;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ))  ) ) 
                { 
                __context__.SourceCodeLine = 307;
                Trace( "(ResetAudioSwitching) Resetting Input and Output back to 0") ; 
                } 
            
            __context__.SourceCodeLine = 309;
            // This write must come before the fields are cleared, because it indexes by
            // CURRENT_OUTPUT and stores CURRENT_INPUT. For input 3 to output 2 it sets
            // CURRENT_SELECTED_INPUT[2] to 3, and then both fields become 0.
            CURRENT_SELECTED_INPUT [ CURRENT_OUTPUT] . Value = (ushort) ( CURRENT_INPUT ) ; 
            __context__.SourceCodeLine = 311;
            CURRENT_INPUT = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 312;
            CURRENT_OUTPUT = (ushort) ( 0 ) ; 
            
            }
            
        /// <summary>
        /// Sends a switch only when both numbers are non-zero, which happens on the second of the
        /// two selections. Choosing input 3 calls this with output 0, and it only traces. Choosing
        /// output 2 afterwards sends "Switch_Audio=Input:Line:3,Output:Speaker:2". It then clears
        /// the pair and asks for the new output's volume and mute, half a second apart.
        /// </summary>
        private void AUDIOSWITCHING (  SplusExecutionContext __context__, ushort INPUT , ushort OUTPUT ) 
            { 
            CrestronString CMD;
            CMD  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 128, this );
            
            
            __context__.SourceCodeLine = 319;
            // A 0 means that half of the pair has not been chosen since the last switch, or was
            // set to 0 on an analog selector. Nothing is sent, and the half that is set stays
            // stored for the next call.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt(INPUT == 0)) || Functions.TestForTrue( Functions.BoolToInt(OUTPUT == 0)) ))  ) ) 
                { 
                __context__.SourceCodeLine = 321;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 321;
                    Trace( "(AudioSwitching) Input({0:d}) Output({1:d}) Invalid selection!", (short)INPUT, (short)OUTPUT) ; 
                    } 
                
                __context__.SourceCodeLine = 322;
                return ; 
                } 
            
            
            else 
                {
                __context__.SourceCodeLine = 326;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 326;
                    Trace( "(AudioSwitching) Input({0:d}) Output({1:d}) Valid selection, making switch", (short)INPUT, (short)OUTPUT) ; 
                    } 
                
                __context__.SourceCodeLine = 328;
                MakeString ( CMD , "Switch_Audio=Input:{0}:{1:d},Output:{2}:{3:d}", INPUT_TYPE , (short)INPUT, OUTPUT_TYPE , (short)OUTPUT) ; 
                __context__.SourceCodeLine = 330;
                SENDSERIALCOMMAND (  __context__ , CMD) ; 
                __context__.SourceCodeLine = 332;
                // The pair is cleared before the delays, so selections that arrive while this
                // handler waits start a new pair instead of joining this one.
                RESETAUDIOSWITCHING (  __context__  ) ; 
                __context__.SourceCodeLine = 334;
                // Delay counts in hundredths of a second, so each wait is half a second. The waits
                // space out the switch, the volume request and the mute request.
                Functions.Delay (  (int) ( 50 ) ) ; 
                __context__.SourceCodeLine = 335;
                // OUTPUT is the parameter, which still holds the switched output even though
                // CURRENT_OUTPUT is already 0.
                TX_VOLUMESTATUS (  __context__ , OUTPUT_TYPE, (ushort)( OUTPUT )) ; 
                __context__.SourceCodeLine = 336;
                Functions.Delay (  (int) ( 50 ) ) ; 
                __context__.SourceCodeLine = 337;
                TX_MUTESTATUS (  __context__ , OUTPUT_TYPE, (ushort)( OUTPUT )) ; 
                } 
            
            
            }
            
        /// <summary>
        /// Parses an "Output_Volume=" reply by fixed positions and writes the level to
        /// OUTPUT_VOLUME at the parsed output number. That number must be 1 to 16 to match an
        /// element.
        /// </summary>
        private void RX_OUTPUT_VOLUME (  SplusExecutionContext __context__, CrestronString DATA , ushort LENGTH ) 
            { 
            ushort VOLUME = 0;
            
            ushort OUTPUT = 0;
            
            
            __context__.SourceCodeLine = 347;
            // The last five characters include the trailing "\r\n", leaving three for the level.
            // An ending of ",42\r\n" gives 42, and "100\r\n" gives 100.
            VOLUME = (ushort) ( Functions.Atoi( Functions.Right( DATA , (int)( 5 ) ) ) ) ; 
            __context__.SourceCodeLine = 348;
            // Mid starts at character 32, and Atoi reads the output number from the text there.
            OUTPUT = (ushort) ( Functions.Atoi( Functions.Mid( DATA , (int)( 32 ) , (int)( 35 ) ) ) ) ; 
            __context__.SourceCodeLine = 350;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ))  ) ) 
                { 
                __context__.SourceCodeLine = 350;
                Trace( "(RX_OUTPUT_VOLUME) Output({0:d}) Level({1:d})", (short)OUTPUT, (short)VOLUME) ; 
                } 
            
            __context__.SourceCodeLine = 352;
            OUTPUT_VOLUME [ (int)( OUTPUT )] . Value = (ushort) ( VOLUME ) ; 
            
            }
            
        /// <summary>
        /// Parses an "Input_Gain=" reply the same way as the volume reply. The level comes from the
        /// last five characters and the input number from character 24 onwards, and the result goes
        /// to INPUT_GAIN_VOLUME at that input number.
        /// </summary>
        private void RX_INPUT_GAIN (  SplusExecutionContext __context__, CrestronString DATA , ushort LENGTH ) 
            { 
            ushort VOLUME = 0;
            
            ushort INPUT = 0;
            
            
            __context__.SourceCodeLine = 360;
            VOLUME = (ushort) ( Functions.Atoi( Functions.Right( DATA , (int)( 5 ) ) ) ) ; 
            __context__.SourceCodeLine = 361;
            INPUT = (ushort) ( Functions.Atoi( Functions.Mid( DATA , (int)( 24 ) , (int)( 27 ) ) ) ) ; 
            __context__.SourceCodeLine = 363;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ))  ) ) 
                { 
                __context__.SourceCodeLine = 363;
                Trace( "(RX_INPUT_GAIN) Input({0:d}) Level({1:d})", (short)INPUT, (short)VOLUME) ; 
                } 
            
            __context__.SourceCodeLine = 365;
            INPUT_GAIN_VOLUME [ (int)( INPUT )] . Value = (ushort) ( VOLUME ) ; 
            
            }
            
        /// <summary>
        /// Parses an "Output_Mute=" reply; the output number is read from character 29 onwards.
        /// </summary>
        private void RX_OUTPUT_MUTE (  SplusExecutionContext __context__, CrestronString DATA , ushort LENGTH ) 
            { 
            ushort OUTPUT = 0;
            
            
            __context__.SourceCodeLine = 372;
            OUTPUT = (ushort) ( Functions.Atoi( Functions.Mid( DATA , (int)( 29 ) , (int)( 32 ) ) ) ) ; 
            __context__.SourceCodeLine = 374;
            // The test looks for upper-case "OFF" anywhere in the reply. Any reply of this kind
            // without it, whatever else it says, sets the mute feedback high.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Find( "OFF" , DATA ) > 0 ))  ) ) 
                { 
                __context__.SourceCodeLine = 375;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 375;
                    Trace( "(RX_OUTPUT_MUTE) Output({0:d}) Mute(OFF)", (short)OUTPUT) ; 
                    } 
                
                __context__.SourceCodeLine = 376;
                OUTPUT_MUTE [ (int)( OUTPUT )] . Value = (ushort) ( 0 ) ; 
                } 
            
            
            else 
                {
                __context__.SourceCodeLine = 378;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 378;
                    Trace( "(RX_OUTPUT_MUTE) Output({0:d}) Mute(ON)", (short)OUTPUT) ; 
                    } 
                
                __context__.SourceCodeLine = 379;
                OUTPUT_MUTE [ (int)( OUTPUT )] . Value = (ushort) ( 1 ) ; 
                } 
            
            
            }
            
        /// <summary>
        /// Here the last five characters carry the output number, not a level, and the input is
        /// read from character 25 onwards. The pair confirms the routing in CURRENT_SELECTED_INPUT,
        /// overwriting the value set when the command was sent.
        /// </summary>
        private void RX_AUDIO_SWITCHING (  SplusExecutionContext __context__, CrestronString DATA , ushort LENGTH ) 
            { 
            ushort INPUT = 0;
            
            ushort OUTPUT = 0;
            
            
            __context__.SourceCodeLine = 388;
            OUTPUT = (ushort) ( Functions.Atoi( Functions.Right( DATA , (int)( 5 ) ) ) ) ; 
            __context__.SourceCodeLine = 389;
            INPUT = (ushort) ( Functions.Atoi( Functions.Mid( DATA , (int)( 25 ) , (int)( 28 ) ) ) ) ; 
            __context__.SourceCodeLine = 391;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ))  ) ) 
                { 
                __context__.SourceCodeLine = 391;
                Trace( "(RX_AUDIO_SWITCHING) Input({0:d}) Output({1:d})", (short)INPUT, (short)OUTPUT) ; 
                } 
            
            __context__.SourceCodeLine = 393;
            CURRENT_SELECTED_INPUT [ (int)( OUTPUT )] . Value = (ushort) ( INPUT ) ; 
            
            }
            
        /// <summary>
        /// Same layout as the "Output_Volume=" parser, but the output number is read from character
        /// 31, one earlier. Both parsers write OUTPUT_VOLUME for the output they find.
        /// </summary>
        private void RX_STATUS_VOLUME (  SplusExecutionContext __context__, CrestronString DATA , ushort LENGTH ) 
            { 
            ushort VOLUME = 0;
            
            ushort OUTPUT = 0;
            
            
            __context__.SourceCodeLine = 401;
            VOLUME = (ushort) ( Functions.Atoi( Functions.Right( DATA , (int)( 5 ) ) ) ) ; 
            __context__.SourceCodeLine = 402;
            OUTPUT = (ushort) ( Functions.Atoi( Functions.Mid( DATA , (int)( 31 ) , (int)( 34 ) ) ) ) ; 
            __context__.SourceCodeLine = 404;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ))  ) ) 
                { 
                __context__.SourceCodeLine = 404;
                Trace( "(RX_STATUS_VOLUME) Output({0:d}) Level({1:d})", (short)OUTPUT, (short)VOLUME) ; 
                } 
            
            __context__.SourceCodeLine = 406;
            OUTPUT_VOLUME [ (int)( OUTPUT )] . Value = (ushort) ( VOLUME ) ; 
            
            }
            
        /// <summary>
        /// Same positions and the same "OFF" rule as RX_OUTPUT_MUTE, reached through the
        /// "Status=Mute" keyword.
        /// </summary>
        private void RX_STATUS_MUTE (  SplusExecutionContext __context__, CrestronString DATA , ushort LENGTH ) 
            { 
            ushort OUTPUT = 0;
            
            
            __context__.SourceCodeLine = 413;
            OUTPUT = (ushort) ( Functions.Atoi( Functions.Mid( DATA , (int)( 29 ) , (int)( 32 ) ) ) ) ; 
            __context__.SourceCodeLine = 415;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Find( "OFF" , DATA ) > 0 ))  ) ) 
                { 
                __context__.SourceCodeLine = 416;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 416;
                    Trace( "(RX_STATUS_MUTE) Output({0:d}) Mute(OFF)", (short)OUTPUT) ; 
                    } 
                
                __context__.SourceCodeLine = 417;
                OUTPUT_MUTE [ (int)( OUTPUT )] . Value = (ushort) ( 0 ) ; 
                } 
            
            
            else 
                {
                __context__.SourceCodeLine = 419;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 419;
                    Trace( "(RX_STATUS_MUTE) Output({0:d}) Mute(ON)", (short)OUTPUT) ; 
                    } 
                
                __context__.SourceCodeLine = 420;
                OUTPUT_MUTE [ (int)( OUTPUT )] . Value = (ushort) ( 1 ) ; 
                } 
            
            
            }
            
        /// <summary>
        /// Reached from both "Status=Power:ON" and "System_Power=ON" replies.
        /// </summary>
        private void RX_POWERED_ON (  SplusExecutionContext __context__ ) 
            { 
            
            __context__.SourceCodeLine = 427;
            POWER_STATUS  .Value = (ushort) ( 1 ) ; 
            
            }
            
        /// <summary>
        /// Reached from both "Status=Power:OFF" and "System_Power=OFF" replies.
        /// </summary>
        private void RX_POWERED_OFF (  SplusExecutionContext __context__ ) 
            { 
            
            __context__.SourceCodeLine = 432;
            POWER_STATUS  .Value = (ushort) ( 0 ) ; 
            
            }
            
        /// <summary>
        /// Routes one reply to the first parser whose keyword it contains, testing in a fixed
        /// order, so a reply holding two keywords goes to the earlier one. Find is case-sensitive,
        /// so "System_Power=ON" matches while "System_Power=On" does not. A reply that matches
        /// nothing only produces a trace, and only when DEBUG is high.
        /// </summary>
        private void PROCESSINCOMINGMESSAGE (  SplusExecutionContext __context__, CrestronString IN ) 
            { 
            ushort LENGTH = 0;
            
            
            __context__.SourceCodeLine = 438;
            LENGTH = (ushort) ( Functions.Length( IN ) ) ; 
            __context__.SourceCodeLine = 439;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ))  ) ) 
                { 
                __context__.SourceCodeLine = 439;
                Trace( "(ProcessIncomingMessage) Data({0}) Length({1:d})\r\n", IN, (short)LENGTH) ; 
                } 
            
            __context__.SourceCodeLine = 441;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Find( "Output_Volume=" , IN ) > 0 ))  ) ) 
                { 
                __context__.SourceCodeLine = 442;
                RX_OUTPUT_VOLUME (  __context__ , IN, (ushort)( LENGTH )) ; 
                } 
            
            
            else 
                {
                __context__.SourceCodeLine = 443;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Find( "Input_Gain=" , IN ) > 0 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 444;
                    RX_INPUT_GAIN (  __context__ , IN, (ushort)( LENGTH )) ; 
                    } 
                
                
                else 
                    {
                    __context__.SourceCodeLine = 445;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Find( "Output_Mute=" , IN ) > 0 ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 446;
                        RX_OUTPUT_MUTE (  __context__ , IN, (ushort)( LENGTH )) ; 
                        } 
                    
                    
                    else 
                        {
                        __context__.SourceCodeLine = 447;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Find( "Switch_Audio=" , IN ) > 0 ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 448;
                            RX_AUDIO_SWITCHING (  __context__ , IN, (ushort)( LENGTH )) ; 
                            } 
                        
                        
                        else 
                            {
                            __context__.SourceCodeLine = 449;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Find( "Status=Volume" , IN ) > 0 ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 450;
                                RX_STATUS_VOLUME (  __context__ , IN, (ushort)( LENGTH )) ; 
                                } 
                            
                            
                            else 
                                {
                                __context__.SourceCodeLine = 451;
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Find( "Status=Mute" , IN ) > 0 ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 452;
                                    RX_STATUS_MUTE (  __context__ , IN, (ushort)( LENGTH )) ; 
                                    } 
                                
                                
                                else 
                                    {
                                    __context__.SourceCodeLine = 453;
                                    // "Status=Power:OFF" does not contain "Status=Power:ON",
                                    // because "OF" follows the colon. The two power tests
                                    // therefore never both match one reply.
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Find( "Status=Power:ON" , IN ) > 0 ))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 454;
                                        RX_POWERED_ON (  __context__  ) ; 
                                        } 
                                    
                                    
                                    else 
                                        {
                                        __context__.SourceCodeLine = 455;
                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Find( "Status=Power:OFF" , IN ) > 0 ))  ) ) 
                                            { 
                                            __context__.SourceCodeLine = 456;
                                            RX_POWERED_OFF (  __context__  ) ; 
                                            } 
                                        
                                        
                                        else 
                                            {
                                            __context__.SourceCodeLine = 457;
                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Find( "System_Power=ON" , IN ) > 0 ))  ) ) 
                                                { 
                                                __context__.SourceCodeLine = 458;
                                                RX_POWERED_ON (  __context__  ) ; 
                                                } 
                                            
                                            
                                            else 
                                                {
                                                __context__.SourceCodeLine = 459;
                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Find( "System_Power=OFF" , IN ) > 0 ))  ) ) 
                                                    { 
                                                    __context__.SourceCodeLine = 460;
                                                    RX_POWERED_OFF (  __context__  ) ; 
                                                    } 
                                                
                                                
                                                else 
                                                    {
                                                    __context__.SourceCodeLine = 462;
                                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ))  ) ) 
                                                        { 
                                                        __context__.SourceCodeLine = 462;
                                                        Trace( "(ProcessIncomingMessage) Unhandled Message({0}) Length({1:d})", IN, (short)LENGTH) ; 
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
        /// Start-up step that sends one power status request, so POWER_STATUS reflects the device
        /// before any button is used. Only FunctionMain calls it, and only when CONNECT is high.
        /// </summary>
        private void INIT (  SplusExecutionContext __context__ ) 
            { 
            
            __context__.SourceCodeLine = 468;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ))  ) ) 
                { 
                __context__.SourceCodeLine = 468;
                Trace( "(Init) Started!") ; 
                } 
            
            __context__.SourceCodeLine = 470;
            TX_POWERSTATUS (  __context__  ) ; 
            
            }
            
        /// <summary>
        /// Stores the pressed element number as the pending input and tries the switch; with no
        /// output chosen yet, the call only traces. Pressing input 5 and then output 1 switches 5
        /// to 1. Pressing input 5 twice before choosing an output still sends one switch.
        /// </summary>
        private object SET_INPUT_D_OnPush_0 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __eInfo__ = (SignalEventArgs) __EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__eInfo__);
                ushort SELECTEDINPUT = 0;
                
                
                
                __context__.SourceCodeLine = 507;
                SELECTEDINPUT = (ushort) ( Functions.GetLastModifiedArrayIndex( __eInfo__ ) ) ; 
                __context__.SourceCodeLine = 508;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 508;
                    Trace( "(PUSH SET_INPUT) Input({0:d})", (short)SELECTEDINPUT) ; 
                    } 
                
                __context__.SourceCodeLine = 510;
                CURRENT_INPUT = (ushort) ( SELECTEDINPUT ) ; 
                __context__.SourceCodeLine = 512;
                AUDIOSWITCHING (  __context__ , (ushort)( CURRENT_INPUT ), (ushort)( CURRENT_OUTPUT )) ; 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__eInfo__); }
            return this;
            
        }
        
    /// <summary>
    /// Counterpart of the input handler for the output half of the pair. Whichever half is chosen
    /// second triggers the switch.
    /// </summary>
    private object SET_OUTPUT_D_OnPush_1 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __eInfo__ = (SignalEventArgs) __EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__eInfo__);
            ushort SELECTEDOUTPUT = 0;
            
            
            
            __context__.SourceCodeLine = 519;
            SELECTEDOUTPUT = (ushort) ( Functions.GetLastModifiedArrayIndex( __eInfo__ ) ) ; 
            __context__.SourceCodeLine = 520;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ))  ) ) 
                { 
                __context__.SourceCodeLine = 520;
                Trace( "(PUSH SET_OUTPUT) Output({0:d})", (short)SELECTEDOUTPUT) ; 
                } 
            
            __context__.SourceCodeLine = 522;
            CURRENT_OUTPUT = (ushort) ( SELECTEDOUTPUT ) ; 
            __context__.SourceCodeLine = 524;
            AUDIOSWITCHING (  __context__ , (ushort)( CURRENT_INPUT ), (ushort)( CURRENT_OUTPUT )) ; 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__eInfo__); }
        return this;
        
    }
    
/// <summary>
/// Sends one gain step per press, with no ramp: input 2 sends "Input_Gain=Input:Line:2,+". A reply
/// carrying "Input_Gain=" updates INPUT_GAIN_VOLUME.
/// </summary>
private object INPUT_GAIN_UP_OnPush_2 ( Object __EventInfo__ )

    { 
    SignalEventArgs __eInfo__ = (SignalEventArgs) __EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__eInfo__);
        ushort INPUT = 0;
        CrestronString CMD;
        CMD  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 128, this );
        
        
        __context__.SourceCodeLine = 532;
        INPUT = (ushort) ( Functions.GetLastModifiedArrayIndex( __eInfo__ ) ) ; 
        __context__.SourceCodeLine = 533;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ))  ) ) 
            { 
            __context__.SourceCodeLine = 533;
            Trace( "(PUSH INPUT_GAIN_UP) Input({0:d})", (short)INPUT) ; 
            } 
        
        __context__.SourceCodeLine = 536;
        MakeString ( CMD , "Input_Gain=Input:{0}:{1:d},+", INPUT_TYPE , (short)INPUT) ; 
        __context__.SourceCodeLine = 538;
        SENDSERIALCOMMAND (  __context__ , CMD) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__eInfo__); }
    return this;
    
}
    
/// <summary>
/// Same as the gain-up handler, with "-" as the step.
/// </summary>
private object INPUT_GAIN_DOWN_OnPush_3 ( Object __EventInfo__ )

    { 
    SignalEventArgs __eInfo__ = (SignalEventArgs) __EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__eInfo__);
        ushort INPUT = 0;
        CrestronString CMD;
        CMD  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 128, this );
        
        
        __context__.SourceCodeLine = 546;
        INPUT = (ushort) ( Functions.GetLastModifiedArrayIndex( __eInfo__ ) ) ; 
        __context__.SourceCodeLine = 547;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ))  ) ) 
            { 
            __context__.SourceCodeLine = 547;
            Trace( "(PUSH INPUT_GAIN_DOWN) Input({0:d})", (short)INPUT) ; 
            } 
        
        __context__.SourceCodeLine = 549;
        MakeString ( CMD , "Input_Gain=Input:{0}:{1:d},-", INPUT_TYPE , (short)INPUT) ; 
        __context__.SourceCodeLine = 551;
        SENDSERIALCOMMAND (  __context__ , CMD) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__eInfo__); }
    return this;
    
}
    
/// <summary>
/// Keeps sending the "+" step every half second while the button is held. The loop ends when the
/// release handler sets IN_VOLUME_RAMP to "false", or when the shared counter goes past
/// VOLUME_RAMP_FAILSAFE_MAX. A release ends it even if a new press sets the flag again before
/// the loop wakes.
/// </summary>
private object OUTPUT_VOLUME_UP_OnPush_4 ( Object __EventInfo__ )

    { 
    SignalEventArgs __eInfo__ = (SignalEventArgs) __EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__eInfo__);
        ushort OUTPUT = 0;
        ushort RELEASES = 0;
        CrestronString CMD;
        CMD  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 128, this );
        
        
        __context__.SourceCodeLine = 561;
        OUTPUT = (ushort) ( Functions.GetLastModifiedArrayIndex( __eInfo__ ) ) ; 
        __context__.SourceCodeLine = 562;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ))  ) ) 
            { 
            __context__.SourceCodeLine = 562;
            Trace( "(PUSH OUTPUT_VOLUME_UP) Output({0:d})", (short)OUTPUT) ; 
            } 
        
        __context__.SourceCodeLine = 565;
        // The command is built once and resent unchanged on every pass of the loop, for example
        // "Output_Volume=Output:Speaker:3,+" for output 3.
        MakeString ( CMD , "Output_Volume=Output:{0}:{1:d},+", OUTPUT_TYPE , (short)OUTPUT) ; 
        __context__.SourceCodeLine = 567;
        IN_VOLUME_RAMP  .UpdateValue ( "true"  ) ; 
        // Snapshot of the release counter. Any later release of any volume button on any output
        // makes the counter differ from this snapshot, and the loop ends at its next test.
        RELEASES = (ushort) ( VOLUME_RAMP_RELEASES ) ; 
        __context__.SourceCodeLine = 569;
        // Worked case: with the button held for 1.2 seconds, steps go out at 0, 0.5 and 1.0
        // seconds. The release at 1.2 seconds bumps the counter, and the test at 1.5 seconds stops
        // the loop, so three steps are sent.
        while ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt(IN_VOLUME_RAMP  == "true") ) && Functions.TestForTrue( Functions.BoolToInt(VOLUME_RAMP_FAILSAFE <= VOLUME_RAMP_FAILSAFE_MAX) ) && Functions.TestForTrue( Functions.BoolToInt(RELEASES == VOLUME_RAMP_RELEASES) ) ))  ) ) 
            { 
            __context__.SourceCodeLine = 571;
            // The step count is shared and is not reset on a push. Two ramps held at once add to
            // the same count, and the count returns to 0 only on a release.
            VOLUME_RAMP_FAILSAFE = (ushort) ( (VOLUME_RAMP_FAILSAFE + 1) ) ; 
            __context__.SourceCodeLine = 572;
            SENDSERIALCOMMAND (  __context__ , CMD) ; 
            __context__.SourceCodeLine = 573;
            Functions.Delay (  (int) ( 50 ) ) ; 
            __context__.SourceCodeLine = 569;
            } 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__eInfo__); }
    return this;
    
}
    
/// <summary>
/// Ends every running ramp, up or down, on any output. It resets the step count, bumps the release
/// counter that the loops compare with their snapshot, and writes "false" to the flag.
/// </summary>
private object OUTPUT_VOLUME_UP_OnRelease_5 ( Object __EventInfo__ )

    { 
    SignalEventArgs __eInfo__ = (SignalEventArgs) __EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__eInfo__);
        ushort OUTPUT = 0;
        
        
        __context__.SourceCodeLine = 581;
        OUTPUT = (ushort) ( Functions.GetLastModifiedArrayIndex( __eInfo__ ) ) ; 
        __context__.SourceCodeLine = 583;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ))  ) ) 
            { 
            __context__.SourceCodeLine = 583;
            Trace( "(RELEASE OUTPUT_VOLUME_UP) Output({0:d})", (short)OUTPUT) ; 
            } 
        
        __context__.SourceCodeLine = 585;
        VOLUME_RAMP_FAILSAFE = (ushort) ( 0 ) ; 
        // The counter is a ushort, so it wraps from 65535 to 0, which still differs from any
        // loop's snapshot of 65535.
        VOLUME_RAMP_RELEASES = (ushort) ( (VOLUME_RAMP_RELEASES + 1) ) ; 
        __context__.SourceCodeLine = 586;
        IN_VOLUME_RAMP  .UpdateValue ( "false"  ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__eInfo__); }
    return this;
    
}
    
/// <summary>
/// Same ramp as the up handler with "-" as the step, sharing the same flag, counters and limit.
/// </summary>
private object OUTPUT_VOLUME_DOWN_OnPush_6 ( Object __EventInfo__ )

    { 
    SignalEventArgs __eInfo__ = (SignalEventArgs) __EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__eInfo__);
        ushort OUTPUT = 0;
        ushort RELEASES = 0;
        CrestronString CMD;
        CMD  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 128, this );
        
        
        __context__.SourceCodeLine = 596;
        OUTPUT = (ushort) ( Functions.GetLastModifiedArrayIndex( __eInfo__ ) ) ; 
        __context__.SourceCodeLine = 597;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ))  ) ) 
            { 
            __context__.SourceCodeLine = 597;
            Trace( "(PUSH OUTPUT_VOLUME_DOWN) Output({0:d})", (short)OUTPUT) ; 
            } 
        
        __context__.SourceCodeLine = 599;
        // Output 3 sends "Output_Volume=Output:Speaker:3,-" on each pass.
        MakeString ( CMD , "Output_Volume=Output:{0}:{1:d},-", OUTPUT_TYPE , (short)OUTPUT) ; 
        __context__.SourceCodeLine = 601;
        IN_VOLUME_RAMP  .UpdateValue ( "true"  ) ; 
        RELEASES = (ushort) ( VOLUME_RAMP_RELEASES ) ; 
        __context__.SourceCodeLine = 603;
        while ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt(IN_VOLUME_RAMP  == "true") ) && Functions.TestForTrue( Functions.BoolToInt(VOLUME_RAMP_FAILSAFE <= VOLUME_RAMP_FAILSAFE_MAX) ) && Functions.TestForTrue( Functions.BoolToInt(RELEASES == VOLUME_RAMP_RELEASES) ) ))  ) ) 
            { 
            __context__.SourceCodeLine = 605;
            VOLUME_RAMP_FAILSAFE = (ushort) ( (VOLUME_RAMP_FAILSAFE + 1) ) ; 
            __context__.SourceCodeLine = 606;
            SENDSERIALCOMMAND (  __context__ , CMD) ; 
            __context__.SourceCodeLine = 607;
            Functions.Delay (  (int) ( 50 ) ) ; 
            __context__.SourceCodeLine = 603;
            } 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__eInfo__); }
    return this;
    
}
    
/// <summary>
/// Identical to the up-release handler, so a release of either button ends ramps in both
/// directions.
/// </summary>
private object OUTPUT_VOLUME_DOWN_OnRelease_7 ( Object __EventInfo__ )

    { 
    SignalEventArgs __eInfo__ = (SignalEventArgs) __EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__eInfo__);
        ushort OUTPUT = 0;
        
        
        __context__.SourceCodeLine = 616;
        OUTPUT = (ushort) ( Functions.GetLastModifiedArrayIndex( __eInfo__ ) ) ; 
        __context__.SourceCodeLine = 618;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ))  ) ) 
            { 
            __context__.SourceCodeLine = 618;
            Trace( "(RELEASE OUTPUT_VOLUME_DOWN) Output({0:d})", (short)OUTPUT) ; 
            } 
        
        __context__.SourceCodeLine = 620;
        VOLUME_RAMP_FAILSAFE = (ushort) ( 0 ) ; 
        VOLUME_RAMP_RELEASES = (ushort) ( (VOLUME_RAMP_RELEASES + 1) ) ; 
        __context__.SourceCodeLine = 621;
        IN_VOLUME_RAMP  .UpdateValue ( "false"  ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__eInfo__); }
    return this;
    
}
    
/// <summary>
/// Sends "Output_Mute=Output:Speaker:N,On" for the pressed element N. OUTPUT_MUTE changes only when
/// a mute reply is parsed.
/// </summary>
private object OUTPUT_MUTE_ON_OnPush_8 ( Object __EventInfo__ )

    { 
    SignalEventArgs __eInfo__ = (SignalEventArgs) __EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__eInfo__);
        ushort OUTPUT = 0;
        CrestronString CMD;
        CMD  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 128, this );
        
        
        __context__.SourceCodeLine = 630;
        OUTPUT = (ushort) ( Functions.GetLastModifiedArrayIndex( __eInfo__ ) ) ; 
        __context__.SourceCodeLine = 631;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ))  ) ) 
            { 
            __context__.SourceCodeLine = 631;
            Trace( "(PUSH OUTPUT_MUTE_ON) Index({0:d})", (short)OUTPUT) ; 
            } 
        
        __context__.SourceCodeLine = 633;
        MakeString ( CMD , "Output_Mute=Output:{0}:{1:d},On", OUTPUT_TYPE , (short)OUTPUT) ; 
        __context__.SourceCodeLine = 635;
        SENDSERIALCOMMAND (  __context__ , CMD) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__eInfo__); }
    return this;
    
}
    
/// <summary>
/// Sends "Output_Mute=Output:Speaker:N,Off". The feedback drops only when a reply with upper-case
/// "OFF" comes back.
/// </summary>
private object OUTPUT_MUTE_OFF_OnPush_9 ( Object __EventInfo__ )

    { 
    SignalEventArgs __eInfo__ = (SignalEventArgs) __EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__eInfo__);
        ushort OUTPUT = 0;
        CrestronString CMD;
        CMD  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 128, this );
        
        
        __context__.SourceCodeLine = 643;
        OUTPUT = (ushort) ( Functions.GetLastModifiedArrayIndex( __eInfo__ ) ) ; 
        __context__.SourceCodeLine = 644;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ))  ) ) 
            { 
            __context__.SourceCodeLine = 644;
            Trace( "(PUSH OUTPUT_MUTE_OFF) Index({0:d})", (short)OUTPUT) ; 
            } 
        
        __context__.SourceCodeLine = 647;
        MakeString ( CMD , "Output_Mute=Output:{0}:{1:d},Off", OUTPUT_TYPE , (short)OUTPUT) ; 
        __context__.SourceCodeLine = 649;
        SENDSERIALCOMMAND (  __context__ , CMD) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__eInfo__); }
    return this;
    
}
    
/// <summary>
/// Sends "System_Power=On". POWER_STATUS changes only when a reply with "System_Power=ON" or
/// "Status=Power:ON" arrives.
/// </summary>
private object POWER_ON_OnPush_10 ( Object __EventInfo__ )

    { 
    SignalEventArgs __eInfo__ = (SignalEventArgs) __EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__eInfo__);
        CrestronString CMD;
        CMD  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 128, this );
        
        
        __context__.SourceCodeLine = 656;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ))  ) ) 
            { 
            __context__.SourceCodeLine = 656;
            Trace( "(PUSH POWER_ON)") ; 
            } 
        
        __context__.SourceCodeLine = 658;
        MakeString ( CMD , "System_Power=On") ; 
        __context__.SourceCodeLine = 660;
        SENDSERIALCOMMAND (  __context__ , CMD) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__eInfo__); }
    return this;
    
}
    
/// <summary>
/// Sends "System_Power=Off". POWER_STATUS drops only when a reply with "System_Power=OFF" or
/// "Status=Power:OFF" arrives.
/// </summary>
private object POWER_OFF_OnPush_11 ( Object __EventInfo__ )

    { 
    SignalEventArgs __eInfo__ = (SignalEventArgs) __EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__eInfo__);
        CrestronString CMD;
        CMD  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 128, this );
        
        
        __context__.SourceCodeLine = 667;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ))  ) ) 
            { 
            __context__.SourceCodeLine = 667;
            Trace( "(PUSH POWER_OFF)") ; 
            } 
        
        __context__.SourceCodeLine = 670;
        MakeString ( CMD , "System_Power=Off") ; 
        __context__.SourceCodeLine = 672;
        SENDSERIALCOMMAND (  __context__ , CMD) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__eInfo__); }
    return this;
    
}
    
/// <summary>
/// Reads the new level from the changed element and sends it as an absolute volume for that output.
/// Each change sends one command, so a level that moves through many values sends one command per
/// value.
/// </summary>
private object OUTPUT_VOLUME_SET_LEVEL_OnChange_12 ( Object __EventInfo__ )

    { 
    SignalEventArgs __eInfo__ = (SignalEventArgs) __EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__eInfo__);
        ushort OUTPUT = 0;
        
        ushort VOLUME = 0;
        
        CrestronString CMD;
        CMD  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 128, this );
        
        
        __context__.SourceCodeLine = 704;
        OUTPUT = (ushort) ( Functions.GetLastModifiedArrayIndex( __eInfo__ ) ) ; 
        __context__.SourceCodeLine = 705;
        VOLUME = (ushort) ( OUTPUT_VOLUME_SET_LEVEL[ OUTPUT ] .UshortValue ) ; 
        __context__.SourceCodeLine = 707;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ))  ) ) 
            { 
            __context__.SourceCodeLine = 707;
            Trace( "(CHANGE OUTPUT_VOLUME_SET_LEVEL) Output({0:d}) Level({1:d})", (short)OUTPUT, (short)VOLUME) ; 
            } 
        
        __context__.SourceCodeLine = 709;
        // Output 4 set to 30 sends "Output_Volume=Output:Speaker:4,30".
        MakeString ( CMD , "Output_Volume=Output:{0}:{1:d},{2:d}", OUTPUT_TYPE , (short)OUTPUT, (short)VOLUME) ; 
        __context__.SourceCodeLine = 711;
        SENDSERIALCOMMAND (  __context__ , CMD) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__eInfo__); }
    return this;
    
}
    
/// <summary>
/// Analog counterpart of the input buttons: the value is the input number. A value of 0 clears the
/// pending input, and the switch call then only traces.
/// </summary>
private object SET_INPUT_A_OnChange_13 ( Object __EventInfo__ )

    { 
    SignalEventArgs __eInfo__ = (SignalEventArgs) __EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__eInfo__);
        ushort SELECTEDINPUT = 0;
        
        
        __context__.SourceCodeLine = 718;
        SELECTEDINPUT = (ushort) ( SET_INPUT_A  .UshortValue ) ; 
        __context__.SourceCodeLine = 720;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ))  ) ) 
            { 
            __context__.SourceCodeLine = 720;
            Trace( "(CHANGE SET_INPUT_A) Input({0:d})", (short)SELECTEDINPUT) ; 
            } 
        
        __context__.SourceCodeLine = 722;
        CURRENT_INPUT = (ushort) ( SELECTEDINPUT ) ; 
        __context__.SourceCodeLine = 724;
        AUDIOSWITCHING (  __context__ , (ushort)( CURRENT_INPUT ), (ushort)( CURRENT_OUTPUT )) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__eInfo__); }
    return this;
    
}
    
/// <summary>
/// Analog counterpart of the output buttons. A value of 0 clears the pending output, and the switch
/// call then only traces.
/// </summary>
private object SET_OUTPUT_A_OnChange_14 ( Object __EventInfo__ )

    { 
    SignalEventArgs __eInfo__ = (SignalEventArgs) __EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__eInfo__);
        ushort SELECTEDOUTPUT = 0;
        
        
        __context__.SourceCodeLine = 732;
        SELECTEDOUTPUT = (ushort) ( SET_OUTPUT_A  .UshortValue ) ; 
        __context__.SourceCodeLine = 734;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ))  ) ) 
            { 
            __context__.SourceCodeLine = 734;
            Trace( "(CHANGE SET_OUTPUT_A) Output({0:d})", (short)SELECTEDOUTPUT) ; 
            } 
        
        __context__.SourceCodeLine = 736;
        CURRENT_OUTPUT = (ushort) ( SELECTEDOUTPUT ) ; 
        __context__.SourceCodeLine = 738;
        AUDIOSWITCHING (  __context__ , (ushort)( CURRENT_INPUT ), (ushort)( CURRENT_OUTPUT )) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__eInfo__); }
    return this;
    
}
    
/// <summary>
/// Collects each CR LF–terminated reply and hands it to the parser. The "\r\n" stays at the end of
/// DATA, and the fixed-position parsers count on that.
/// </summary>
private object RX_SERIAL_DATA_OnChange_15 ( Object __EventInfo__ )

    { 
    SignalEventArgs __eInfo__ = (SignalEventArgs) __EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__eInfo__);
        CrestronString DATA;
        DATA  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 1024, this );
        
        
        // Further replies that came in with this one are parsed too, in order. The start of a
        // reply not yet complete stays in the buffer until its "\r\n" arrives.
        do 
            { 
            __context__.SourceCodeLine = 748;
            // Gather waits until "\r\n" is in the buffer, then removes and returns everything up
            // to and including it. The parsers therefore always see the delimiter at the end.
            DATA  .UpdateValue ( Functions.Gather ( "\r\n" , RX_SERIAL_DATA )  ) ; 
            __context__.SourceCodeLine = 750;
            PROCESSINCOMINGMESSAGE (  __context__ , DATA) ; 
            __context__.SourceCodeLine = 752;
            } 
        while ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Find( "\r\n" , RX_SERIAL_DATA ) > 0 ))  ) ) ; 
        __context__.SourceCodeLine = 753;
        Functions.ClearBuffer ( DATA ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__eInfo__); }
    return this;
    
}
    
/// <summary>
/// Runs once at start. It fills in the command tail, the type words, the ramp limit and a cleared
/// selection pair, waits for initialization, and then asks for power status if CONNECT is high. The
/// tail must be set before any command goes out, because SENDSERIALCOMMAND appends it to every
/// command.
/// </summary>
public override object FunctionMain (  object __obj__ ) 
    { 
        try
        {
        SplusExecutionContext __context__ = SplusFunctionMainStartCode();
        
        
        
        __context__.SourceCodeLine = 800;
        SERIAL_COMMAND_TAIL  .UpdateValue ( "\r\n"  ) ; 
        __context__.SourceCodeLine = 801;
        OUTPUT_TYPE  .UpdateValue ( "Speaker"  ) ; 
        __context__.SourceCodeLine = 802;
        INPUT_TYPE  .UpdateValue ( "Line"  ) ; 
        __context__.SourceCodeLine = 803;
        VOLUME_RAMP_FAILSAFE_MAX = (ushort) ( 100 ) ; 
        __context__.SourceCodeLine = 804;
        CURRENT_INPUT = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 805;
        CURRENT_OUTPUT = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 807;
        // CONNECT is read after this wait, so the value it holds once initialization completes is
        // the one used.
        WaitForInitializationComplete ( ) ; 
        __context__.SourceCodeLine = 809;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DEBUG  .Value == 1 ))  ) ) 
            { 
            __context__.SourceCodeLine = 809;
            Trace( "Starting Up Serial Module...") ; 
            } 
        
        __context__.SourceCodeLine = 817;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( CONNECT  .Value == 1 ))  ) ) 
            { 
            __context__.SourceCodeLine = 818;
            INIT (  __context__  ) ; 
            } 
        
        
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
        return __obj__;
        }
        
        /// <summary>
        /// Creates every string and signal and attaches the handlers; FunctionMain writes into
        /// strings made here. Array elements are created at positions 1 to 16 (i+1). These match
        /// the 1-based numbers that GetLastModifiedArrayIndex returns and that the parsers use as
        /// indexes.
        /// </summary>
        public override void LogosSplusInitialize()
        {
            SocketInfo __socketinfo__ = new SocketInfo( 1, this );
            InitialParametersClass.ResolveHostName = __socketinfo__.ResolveHostName;
            _SplusNVRAM = new SplusNVRAM( this );
            // Capacities: the tail holds 6 characters, each type word 12 and the ramp flag 16.
            // "\r\n", "Speaker", "Line" and "false" all fit.
            SERIAL_COMMAND_TAIL  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 6, this );
            OUTPUT_TYPE  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 12, this );
            INPUT_TYPE  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 12, this );
            IN_VOLUME_RAMP  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 16, this );
            CONNECT = new Crestron.Logos.SplusObjects.DigitalInput( CONNECT__DigitalInput__, this );
            m_DigitalInputList.Add( CONNECT__DigitalInput__, CONNECT );
            
            DEBUG = new Crestron.Logos.SplusObjects.DigitalInput( DEBUG__DigitalInput__, this );
            m_DigitalInputList.Add( DEBUG__DigitalInput__, DEBUG );
            
            POWER_ON = new Crestron.Logos.SplusObjects.DigitalInput( POWER_ON__DigitalInput__, this );
            m_DigitalInputList.Add( POWER_ON__DigitalInput__, POWER_ON );
            
            POWER_OFF = new Crestron.Logos.SplusObjects.DigitalInput( POWER_OFF__DigitalInput__, this );
            m_DigitalInputList.Add( POWER_OFF__DigitalInput__, POWER_OFF );
            
            // Element i+1 gets join number base + i. For SET_INPUT_D the base is 4, so element 1
            // is join 4 and element 16 is join 19, and the next array starts at 20.
            SET_INPUT_D = new InOutArray<DigitalInput>( 16, this );
            for( uint i = 0; i < 16; i++ )
            {
                SET_INPUT_D[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( SET_INPUT_D__DigitalInput__ + i, SET_INPUT_D__DigitalInput__, this );
                m_DigitalInputList.Add( SET_INPUT_D__DigitalInput__ + i, SET_INPUT_D[i+1] );
            }
            
            SET_OUTPUT_D = new InOutArray<DigitalInput>( 16, this );
            for( uint i = 0; i < 16; i++ )
            {
                SET_OUTPUT_D[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( SET_OUTPUT_D__DigitalInput__ + i, SET_OUTPUT_D__DigitalInput__, this );
                m_DigitalInputList.Add( SET_OUTPUT_D__DigitalInput__ + i, SET_OUTPUT_D[i+1] );
            }
            
            INPUT_GAIN_UP = new InOutArray<DigitalInput>( 16, this );
            for( uint i = 0; i < 16; i++ )
            {
                INPUT_GAIN_UP[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( INPUT_GAIN_UP__DigitalInput__ + i, INPUT_GAIN_UP__DigitalInput__, this );
                m_DigitalInputList.Add( INPUT_GAIN_UP__DigitalInput__ + i, INPUT_GAIN_UP[i+1] );
            }
            
            INPUT_GAIN_DOWN = new InOutArray<DigitalInput>( 16, this );
            for( uint i = 0; i < 16; i++ )
            {
                INPUT_GAIN_DOWN[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( INPUT_GAIN_DOWN__DigitalInput__ + i, INPUT_GAIN_DOWN__DigitalInput__, this );
                m_DigitalInputList.Add( INPUT_GAIN_DOWN__DigitalInput__ + i, INPUT_GAIN_DOWN[i+1] );
            }
            
            OUTPUT_VOLUME_UP = new InOutArray<DigitalInput>( 16, this );
            for( uint i = 0; i < 16; i++ )
            {
                OUTPUT_VOLUME_UP[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( OUTPUT_VOLUME_UP__DigitalInput__ + i, OUTPUT_VOLUME_UP__DigitalInput__, this );
                m_DigitalInputList.Add( OUTPUT_VOLUME_UP__DigitalInput__ + i, OUTPUT_VOLUME_UP[i+1] );
            }
            
            OUTPUT_VOLUME_DOWN = new InOutArray<DigitalInput>( 16, this );
            for( uint i = 0; i < 16; i++ )
            {
                OUTPUT_VOLUME_DOWN[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( OUTPUT_VOLUME_DOWN__DigitalInput__ + i, OUTPUT_VOLUME_DOWN__DigitalInput__, this );
                m_DigitalInputList.Add( OUTPUT_VOLUME_DOWN__DigitalInput__ + i, OUTPUT_VOLUME_DOWN[i+1] );
            }
            
            OUTPUT_MUTE_ON = new InOutArray<DigitalInput>( 16, this );
            for( uint i = 0; i < 16; i++ )
            {
                OUTPUT_MUTE_ON[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( OUTPUT_MUTE_ON__DigitalInput__ + i, OUTPUT_MUTE_ON__DigitalInput__, this );
                m_DigitalInputList.Add( OUTPUT_MUTE_ON__DigitalInput__ + i, OUTPUT_MUTE_ON[i+1] );
            }
            
            OUTPUT_MUTE_OFF = new InOutArray<DigitalInput>( 16, this );
            for( uint i = 0; i < 16; i++ )
            {
                OUTPUT_MUTE_OFF[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( OUTPUT_MUTE_OFF__DigitalInput__ + i, OUTPUT_MUTE_OFF__DigitalInput__, this );
                m_DigitalInputList.Add( OUTPUT_MUTE_OFF__DigitalInput__ + i, OUTPUT_MUTE_OFF[i+1] );
            }
            
            POWER_STATUS = new Crestron.Logos.SplusObjects.DigitalOutput( POWER_STATUS__DigitalOutput__, this );
            m_DigitalOutputList.Add( POWER_STATUS__DigitalOutput__, POWER_STATUS );
            
            OUTPUT_MUTE = new InOutArray<DigitalOutput>( 16, this );
            for( uint i = 0; i < 16; i++ )
            {
                OUTPUT_MUTE[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( OUTPUT_MUTE__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( OUTPUT_MUTE__DigitalOutput__ + i, OUTPUT_MUTE[i+1] );
            }
            
            SET_INPUT_A = new Crestron.Logos.SplusObjects.AnalogInput( SET_INPUT_A__AnalogSerialInput__, this );
            m_AnalogInputList.Add( SET_INPUT_A__AnalogSerialInput__, SET_INPUT_A );
            
            SET_OUTPUT_A = new Crestron.Logos.SplusObjects.AnalogInput( SET_OUTPUT_A__AnalogSerialInput__, this );
            m_AnalogInputList.Add( SET_OUTPUT_A__AnalogSerialInput__, SET_OUTPUT_A );
            
            OUTPUT_VOLUME_SET_LEVEL = new InOutArray<AnalogInput>( 16, this );
            for( uint i = 0; i < 16; i++ )
            {
                OUTPUT_VOLUME_SET_LEVEL[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( OUTPUT_VOLUME_SET_LEVEL__AnalogSerialInput__ + i, OUTPUT_VOLUME_SET_LEVEL__AnalogSerialInput__, this );
                m_AnalogInputList.Add( OUTPUT_VOLUME_SET_LEVEL__AnalogSerialInput__ + i, OUTPUT_VOLUME_SET_LEVEL[i+1] );
            }
            
            CURRENT_SELECTED_INPUT = new InOutArray<AnalogOutput>( 16, this );
            for( uint i = 0; i < 16; i++ )
            {
                CURRENT_SELECTED_INPUT[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( CURRENT_SELECTED_INPUT__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( CURRENT_SELECTED_INPUT__AnalogSerialOutput__ + i, CURRENT_SELECTED_INPUT[i+1] );
            }
            
            INPUT_GAIN_VOLUME = new InOutArray<AnalogOutput>( 16, this );
            for( uint i = 0; i < 16; i++ )
            {
                INPUT_GAIN_VOLUME[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( INPUT_GAIN_VOLUME__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( INPUT_GAIN_VOLUME__AnalogSerialOutput__ + i, INPUT_GAIN_VOLUME[i+1] );
            }
            
            OUTPUT_VOLUME = new InOutArray<AnalogOutput>( 16, this );
            for( uint i = 0; i < 16; i++ )
            {
                OUTPUT_VOLUME[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( OUTPUT_VOLUME__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( OUTPUT_VOLUME__AnalogSerialOutput__ + i, OUTPUT_VOLUME[i+1] );
            }
            
            TX_SERIAL_COMMAND = new Crestron.Logos.SplusObjects.StringOutput( TX_SERIAL_COMMAND__AnalogSerialOutput__, this );
            m_StringOutputList.Add( TX_SERIAL_COMMAND__AnalogSerialOutput__, TX_SERIAL_COMMAND );
            
            // The receive buffer holds up to 1024 characters, the same capacity as the DATA string
            // each reply is gathered into.
            RX_SERIAL_DATA = new Crestron.Logos.SplusObjects.BufferInput( RX_SERIAL_DATA__AnalogSerialInput__, 1024, this );
            m_StringInputList.Add( RX_SERIAL_DATA__AnalogSerialInput__, RX_SERIAL_DATA );
            
            
            // Each element gets its own wrapper around the same method, and the method tells
            // elements apart with GetLastModifiedArrayIndex.
            for( uint i = 0; i < 16; i++ )
                SET_INPUT_D[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( SET_INPUT_D_OnPush_0, false ) );
            
            for( uint i = 0; i < 16; i++ )
                SET_OUTPUT_D[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( SET_OUTPUT_D_OnPush_1, false ) );
            
            for( uint i = 0; i < 16; i++ )
                INPUT_GAIN_UP[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( INPUT_GAIN_UP_OnPush_2, false ) );
            
            for( uint i = 0; i < 16; i++ )
                INPUT_GAIN_DOWN[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( INPUT_GAIN_DOWN_OnPush_3, false ) );
            
            for( uint i = 0; i < 16; i++ )
                OUTPUT_VOLUME_UP[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( OUTPUT_VOLUME_UP_OnPush_4, false ) );
            
            // Only the volume up and down arrays get release handlers, and those handlers are what
            // end the ramps.
            for( uint i = 0; i < 16; i++ )
                OUTPUT_VOLUME_UP[i+1].OnDigitalRelease.Add( new InputChangeHandlerWrapper( OUTPUT_VOLUME_UP_OnRelease_5, false ) );
            
            for( uint i = 0; i < 16; i++ )
                OUTPUT_VOLUME_DOWN[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( OUTPUT_VOLUME_DOWN_OnPush_6, false ) );
            
            for( uint i = 0; i < 16; i++ )
                OUTPUT_VOLUME_DOWN[i+1].OnDigitalRelease.Add( new InputChangeHandlerWrapper( OUTPUT_VOLUME_DOWN_OnRelease_7, false ) );
            
            for( uint i = 0; i < 16; i++ )
                OUTPUT_MUTE_ON[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( OUTPUT_MUTE_ON_OnPush_8, false ) );
            
            for( uint i = 0; i < 16; i++ )
                OUTPUT_MUTE_OFF[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( OUTPUT_MUTE_OFF_OnPush_9, false ) );
            
            POWER_ON.OnDigitalPush.Add( new InputChangeHandlerWrapper( POWER_ON_OnPush_10, false ) );
            
            POWER_OFF.OnDigitalPush.Add( new InputChangeHandlerWrapper( POWER_OFF_OnPush_11, false ) );
            
            for( uint i = 0; i < 16; i++ )
                OUTPUT_VOLUME_SET_LEVEL[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( OUTPUT_VOLUME_SET_LEVEL_OnChange_12, false ) );
            
            SET_INPUT_A.OnAnalogChange.Add( new InputChangeHandlerWrapper( SET_INPUT_A_OnChange_13, false ) );
            
            SET_OUTPUT_A.OnAnalogChange.Add( new InputChangeHandlerWrapper( SET_OUTPUT_A_OnChange_14, false ) );
            
            // Any change to the receive buffer starts the reply loop.
            RX_SERIAL_DATA.OnSerialChange.Add( new InputChangeHandlerWrapper( RX_SERIAL_DATA_OnChange_15, false ) );
            
            
            // The NVRAM structure below declares no members of its own.
            _SplusNVRAM.PopulateCustomAttributeList( true );
            
            NVRAM = _SplusNVRAM;
        
        }
        
        public override void LogosSimplSharpInitialize()
            {
            
            }
        
        public UserModuleClass_MELBENOR ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base ( InstanceName, ReferenceID, nEncodingType ) {}
        
        
        /// <summary>
        /// Join numbers by signal type. Digital inputs run from 0 to 131: four single inputs, then
        /// eight arrays of 16 starting at 4. Analog and serial inputs are the buffer at 0, the
        /// selectors at 1 and 2, and the levels at 3 to 18. Digital outputs are power at 0 and
        /// mutes at 1 to 16. Analog and serial outputs are the command at 0, selected input at 1 to
        /// 16, gain at 17 to 32 and volume at 33 to 48.
        /// </summary>
        const uint RX_SERIAL_DATA__AnalogSerialInput__ = 0;
        const uint CONNECT__DigitalInput__ = 0;
        const uint DEBUG__DigitalInput__ = 1;
        const uint POWER_ON__DigitalInput__ = 2;
        const uint POWER_OFF__DigitalInput__ = 3;
        const uint SET_INPUT_D__DigitalInput__ = 4;
        const uint SET_OUTPUT_D__DigitalInput__ = 20;
        const uint INPUT_GAIN_UP__DigitalInput__ = 36;
        const uint INPUT_GAIN_DOWN__DigitalInput__ = 52;
        const uint OUTPUT_VOLUME_UP__DigitalInput__ = 68;
        const uint OUTPUT_VOLUME_DOWN__DigitalInput__ = 84;
        const uint OUTPUT_MUTE_ON__DigitalInput__ = 100;
        const uint OUTPUT_MUTE_OFF__DigitalInput__ = 116;
        const uint SET_INPUT_A__AnalogSerialInput__ = 1;
        const uint SET_OUTPUT_A__AnalogSerialInput__ = 2;
        const uint OUTPUT_VOLUME_SET_LEVEL__AnalogSerialInput__ = 3;
        const uint POWER_STATUS__DigitalOutput__ = 0;
        const uint OUTPUT_MUTE__DigitalOutput__ = 1;
        const uint TX_SERIAL_COMMAND__AnalogSerialOutput__ = 0;
        const uint CURRENT_SELECTED_INPUT__AnalogSerialOutput__ = 1;
        const uint INPUT_GAIN_VOLUME__AnalogSerialOutput__ = 17;
        const uint OUTPUT_VOLUME__AnalogSerialOutput__ = 33;
        
        /// <summary>
        /// Declares no fields, so this module stores no values of its own in it.
        /// </summary>
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
        
            public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
            
        }
        
        SplusNVRAM _SplusNVRAM = null;
        
        /// <summary>
        /// Returns 1 for null and 0 otherwise, an int in place of a bool.
        /// </summary>
        public int IsNull(object obj)
        { return (obj == null) ? 1 : 0; }
        
        
        /// <summary>
        /// Wraps CEvent so that Reset, Set and Wait return 1 or 0 in place of a bool. Wait passes
        /// its timeout, in milliseconds, straight through.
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
        /// Wraps CMutex so that WaitForMutex returns 1 or 0 in place of a bool; Close and
        /// ReleaseMutex pass straight through.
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
