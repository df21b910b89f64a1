/*
 * Drives the serial module through its joins against a SerialAmplifier and checks both sides: what
 * the amplifier holds after a command, and what the module shows on its outputs once the reply is
 * read. Each test loads its own module with Load, sets inputs through the Helpers methods and
 * polls with Soon or Within, because feedback arrives some time after the input changes. Join
 * numbers rise by one per channel from a fixed base for each signal, so the channel in each
 * trailing comment can be checked against its number.
 */
using System.Diagnostics;
using System.Threading;
using Amplifier;
using Crestron.Logos.SplusObjects;
using Example;
using Xunit;
using static UserModules.Tests.Helpers;

namespace UserModules.Tests
{
    /// <summary>The serial module, loaded as the example loads it, tied to the serial amplifier stand-in.</summary>
    public class MelbenorTests
    {
        /// <summary>
        /// xUnit builds a new instance of the class for every test, so each test gets its own
        /// amplifier state and can set levels before loading without affecting other tests.
        /// </summary>
        readonly SerialAmplifier amp = new SerialAmplifier();

        /// <summary>
        /// The no-op callback ignores output changes; tests read the output lists directly, and the
        /// debug test subscribes to OutputChange itself.
        /// </summary>
        SplusObject Load( bool debug = false ) => Host.Melbenor( amp, debug, ( kind, join, value ) => { } );

        [Fact]
        public void StartUpAsksForPowerIntoPowerStatus()
        {
            var module = Load();
            // POWER_STATUS can only reach 1 if the module asks for power at start-up and reads the
            // reply, because no input is touched here.
            Assert.True( Soon( () => Digital( module, 0 ) == 1 ) ); // POWER_STATUS
        }

        [Fact]
        public void PowerOffAndOnSetPowerStatusFromTheEcho()
        {
            var module = Load();
            Assert.True( Soon( () => Digital( module, 0 ) == 1 ) );
            Press( module, 3 ); // POWER_OFF
            Assert.True( Soon( () => !amp.Power && Digital( module, 0 ) == 0 ) );
            Press( module, 2 ); // POWER_ON
            Assert.True( Soon( () => amp.Power && Digital( module, 0 ) == 1 ) );
        }

        [Fact]
        public void RoutingReadsBackTheOutputsVolumeAndMute()
        {
            // These values are set before the module loads, so the 33 and the mute that come back
            // can only have been read from the amplifier after routing.
            amp.Volume[5] = 33;
            amp.Mute[5] = true;
            amp.Volume[7] = 44;
            var module = Load();
            // Digital joins for SET_INPUT_D[n] are n+3, so input 3 is join 6, and SET_OUTPUT_D[n]
            // is n+19, so output 5 is join 24.
            Press( module, 6 ); // SET_INPUT_D[3]
            Press( module, 24 ); // SET_OUTPUT_D[5]
            Assert.True( Soon( () => amp.Route[5] == 3 && Analog( module, 5 ) == 3 ) ); // CURRENT_SELECTED_INPUT[5]
            // OUTPUT_VOLUME[n] is analog n+32, so output 5 is 37, and OUTPUT_MUTE[n] is digital n.
            Assert.True( Soon( () => Analog( module, 37 ) == 33 && Digital( module, 5 ) == 1 ) ); // OUTPUT_VOLUME[5], OUTPUT_MUTE[5]
            SetAnalog( module, 1, 2 ); // SET_INPUT_A
            SetAnalog( module, 2, 7 ); // SET_OUTPUT_A
            Assert.True( Soon( () => amp.Route[7] == 2 && Analog( module, 7 ) == 2 && Analog( module, 39 ) == 44 ) );
            // Replies that land in the buffer together, the last one cut short, are all read.
            amp.Volume[8] = 55;
            amp.Mute[8] = true;
            string mute = amp.Answer( "Status=Mute:Speaker:8" );
            // The volume reply and the first ten characters of the mute reply arrive in one
            // receive, and the rest of the mute reply arrives in the next. Both are read only if
            // the module keeps the cut-off text until the remainder arrives.
            module.m_StringInputList[0].Receive( amp.Answer( "Status=Volume:Speaker:8" ) + mute[..10] );
            module.m_StringInputList[0].Receive( mute[10..] );
            Assert.True( Soon( () => Analog( module, 40 ) == 55 && Digital( module, 8 ) == 1 ) ); // OUTPUT_VOLUME[8], OUTPUT_MUTE[8]
        }

        [Fact]
        public void InputGainStepsOncePerPress()
        {
            amp.Gain[2] = 50;
            var module = Load();
            Press( module, 37 ); // INPUT_GAIN_UP[2]
            // INPUT_GAIN_UP[n] is digital n+35 and INPUT_GAIN_VOLUME[n] is analog n+16, so channel
            // 2 gives 37 and 18.
            Assert.True( Soon( () => amp.Gain[2] == 51 && Analog( module, 18 ) == 51 ) ); // INPUT_GAIN_VOLUME[2]
            // INPUT_GAIN_DOWN[n] is digital n+51. Two presses from 51 go to 50 and then 49, one
            // step each.
            Press( module, 53 ); // INPUT_GAIN_DOWN[2]
            Assert.True( Soon( () => Analog( module, 18 ) == 50 ) );
            Press( module, 53 );
            Assert.True( Soon( () => amp.Gain[2] == 49 && Analog( module, 18 ) == 49 ) );
        }

        [Fact]
        public void HeldVolumeRampsEveryHalfSecondAndStopsOnRelease()
        {
            amp.Volume[4] = 50;
            var module = Load();
            var clock = Stopwatch.StartNew();
            module.m_DigitalInputList[71].Value = 1; // OUTPUT_VOLUME_UP[4] held
            // Going from 50 to 53 takes three steps. At half-second spacing, 53 should appear
            // about a second in, which the 900 to 1500 ms range checks.
            Assert.True( Soon( () => Analog( module, 36 ) == 53 ) ); // OUTPUT_VOLUME[4]: three steps
            Assert.InRange( clock.ElapsedMilliseconds, 900, 1500 );
            module.m_DigitalInputList[71].Value = 0;
            int released = amp.Volume[4];
            // Within returns false only if the volume never changed during the whole second, so
            // the ramp must stop at release.
            Assert.False( Within( 1000, () => amp.Volume[4] != released ) );
            module.m_DigitalInputList[87].Value = 1; // OUTPUT_VOLUME_DOWN[4] held
            Assert.True( Soon( () => Analog( module, 36 ) < released ) );
            module.m_DigitalInputList[87].Value = 0;
            released = amp.Volume[4];
            Assert.False( Within( 1000, () => amp.Volume[4] != released ) );
            // Released and another pressed within the half second: the first ramp does not go on.
            module.m_DigitalInputList[71].Value = 1;
            Assert.True( Soon( () => amp.Volume[4] == released + 1 ) );
            module.m_DigitalInputList[71].Value = 0;
            // Output 6 is joined here instead of output 4, so a ramp left over from the earlier
            // press would show up as a further change on output 4.
            module.m_DigitalInputList[89].Value = 1; // OUTPUT_VOLUME_DOWN[6] held
            Assert.False( Within( 1200, () => amp.Volume[4] != released + 1 ) );
            module.m_DigitalInputList[89].Value = 0;
        }

        [Fact]
        public void VolumeLevelIsSetAndReadBack()
        {
            var module = Load();
            // OUTPUT_VOLUME_SET_LEVEL[n] is analog n+2, so output 9 is join 11.
            SetAnalog( module, 11, 27 ); // OUTPUT_VOLUME_SET_LEVEL[9]
            Assert.True( Soon( () => amp.Volume[9] == 27 && Analog( module, 41 ) == 27 ) ); // OUTPUT_VOLUME[9]
        }

        [Fact]
        public void MuteFeedbackFollowsTheReply()
        {
            var module = Load();
            // OUTPUT_MUTE_ON[n] is digital n+99 and OUTPUT_MUTE_OFF[n] is n+115, so channel 3
            // gives 102 and 118.
            Press( module, 102 ); // OUTPUT_MUTE_ON[3]
            Assert.True( Soon( () => amp.Mute[3] && Digital( module, 3 ) == 1 ) ); // OUTPUT_MUTE[3]
            Press( module, 118 ); // OUTPUT_MUTE_OFF[3]
            Assert.True( Soon( () => !amp.Mute[3] && Digital( module, 3 ) == 0 ) );
        }

        [Fact]
        public void RepliesForChannelsTenToSixteenAreReadAtEveryPosition()
        {
            // Two-digit channels are used so each reply kind is checked with a two-digit number in
            // it.
            amp.Volume[15] = 88;
            amp.Mute[15] = true;
            var module = Load();
            SetAnalog( module, 14, 77 ); // OUTPUT_VOLUME_SET_LEVEL[12]: Output_Volume=
            Assert.True( Soon( () => Analog( module, 44 ) == 77 ) );
            Press( module, 48 ); // INPUT_GAIN_UP[13]: Input_Gain=
            // Gain starts at 0 on channel 13, so a single up step reads back as 1 on analog 29,
            // which is 13+16.
            Assert.True( Soon( () => Analog( module, 29 ) == 1 ) );
            Press( module, 113 ); // OUTPUT_MUTE_ON[14]: Output_Mute=
            Assert.True( Soon( () => Digital( module, 14 ) == 1 ) );
            SetAnalog( module, 1, 10 ); // route input 10 to output 15: Status=Volume, Status=Mute
            SetAnalog( module, 2, 15 );
            Assert.True( Soon( () => Analog( module, 15 ) == 10 && Analog( module, 47 ) == 88 && Digital( module, 15 ) == 1 ) );
            // No command was sent for this reply, so the feedback comes only from parsing what was
            // received.
            module.m_StringInputList[0].Receive( amp.Answer( "Switch_Audio=Input:Line:11,Output:Speaker:16" ) );
            Assert.True( Soon( () => Analog( module, 16 ) == 11 ) ); // CURRENT_SELECTED_INPUT[16] from the reply alone
        }

        [Fact]
        public void DebugTracesAndAnUnknownReplyIsOnlyTraced()
        {
            using var console = new ConsoleCapture();
            var module = Load( debug: true );
            Assert.True( Soon( () => Digital( module, 0 ) == 1 ) );
            Assert.True( console.Shows( "(Init) Started!" ) );
            int changes = 0;
            // The handler can run on another thread than the test, so the count is kept with
            // Interlocked.
            module.OutputChange += ( kind, join, value ) => Interlocked.Increment( ref changes );
            module.m_StringInputList[0].Receive( "> Status=Fan:ON\r\n" );
            Assert.True( console.Shows( "Unhandled Message(> Status=Fan:ON" ) );
            // The count starts only after start-up, so any change here would come from the unknown
            // reply.
            Assert.Equal( 0, changes );
            Press( module, 2 ); // POWER_ON
            Assert.True( console.Shows( "(PUSH POWER_ON)" ) );
        }
    }
}
