/*
 * Tests the HTTP module against an HttpAmplifier on the loopback address, loading the module as
 * the example does and checking both the amplifier's state and the module's outputs. One amplifier
 * is shared by every test through a static field, so each test first resets the channels it
 * checks. The collection setting in Helpers makes tests run one at a time, so they don't overlap
 * on that state. One test serves raw pages from its own listener to check how tags are taken from
 * the page text.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Amplifier;
using Crestron.Logos.SplusObjects;
using Example;
using Xunit;
using static UserModules.Tests.Helpers;

namespace UserModules.Tests
{
    /// <summary>The HTTP module, loaded as the example loads it, against the stand-in amplifier on 127.0.0.1:80.</summary>
    public class MilaroTests
    {
        /// <summary>
        /// The static initializer starts the server once for the whole class instead of once per
        /// test instance, because all the tests need the same address and port.
        /// </summary>
        static readonly HttpAmplifier Amp = StartAmplifier();

        static HttpAmplifier StartAmplifier()
        {
            var amp = new HttpAmplifier( IPAddress.Loopback );
            amp.Start();
            return amp;
        }

        /// <summary>
        /// The module is pointed at the address Amp listens on, and its output callback is ignored.
        /// </summary>
        static SplusObject Load( bool debug = false ) => Host.Milaro( "127.0.0.1", debug, ( kind, join, value ) => { } );

        [Fact]
        public void StartUpReadsTheAmplifiersIdentityAndLevels()
        {
            Amp.Name = "Hall";
            Amp.Gain[5] = -9;
            Amp.Volume[11] = 64;
            Amp.Mute[2] = 1;
            var module = Load();
            // Only the name is polled. Model, Mac and Firmware are read once right after, so the
            // test relies on all four being set by the same start-up read.
            Assert.True( Soon( () => module.m_StringOutputList[0].ToString() == "Hall" ) );
            Assert.Equal( Amp.Model, module.m_StringOutputList[1].ToString() );
            Assert.Equal( Amp.Mac, module.m_StringOutputList[2].ToString() );
            Assert.Equal( Amp.Firmware, module.m_StringOutputList[3].ToString() );
            // A gain of -9 is reported as 9. INPUT_GAIN_VOLUME[n] is analog n+19, so channel 5 is
            // 24.
            Assert.True( Soon( () => Analog( module, 24 ) == 9 ) ); // INPUT_GAIN_VOLUME[5]
            // OUTPUT_VOLUME[n] is analog n+35 and OUTPUT_MUTE[n] is digital n-1, so 11 gives 46
            // and 2 gives 1.
            Assert.True( Soon( () => Analog( module, 46 ) == 64 ) ); // OUTPUT_VOLUME[11]
            Assert.True( Soon( () => Digital( module, 1 ) == 1 ) ); // OUTPUT_MUTE[2]
        }

        [Fact]
        public void ButtonsRouteAnInputToAnOutputInEitherOrder()
        {
            Amp.Route[5] = Amp.Route[6] = 0;
            var module = Load();
            // SET_INPUT_D[n] is digital n+1 and SET_OUTPUT_D[n] is n+17. CURRENT_SELECTED_INPUT[n]
            // is analog n+3.
            Press( module, 4 ); // SET_INPUT_D[3]
            Press( module, 22 ); // SET_OUTPUT_D[5]
            Assert.True( Soon( () => Amp.Route[5] == 3 && Analog( module, 8 ) == 3 ) ); // CURRENT_SELECTED_INPUT[5]
            Press( module, 23 ); // SET_OUTPUT_D[6]
            Press( module, 3 ); // SET_INPUT_D[2]
            Assert.True( Soon( () => Amp.Route[6] == 2 && Analog( module, 9 ) == 2 ) );
            // An input pressed while a route is still being sent starts the next pick.
            Press( module, 4 ); // SET_INPUT_D[3]
            Press( module, 22 ); // SET_OUTPUT_D[5]
            Press( module, 3 ); // SET_INPUT_D[2]
            // For 2.5 seconds, output 5 must keep input 3; if the third press were taken as input
            // 2 for output 5, the route would flip to 2.
            Assert.False( Within( 2500, () => Amp.Route[5] != 3 || Analog( module, 8 ) != 3 ) );
            Press( module, 23 ); // SET_OUTPUT_D[6]
            Assert.True( Soon( () => Amp.Route[6] == 2 ) );
        }

        [Fact]
        public void AnalogSelectsRouteAndZeroClearsAPick()
        {
            Amp.Route[5] = Amp.Route[6] = 0;
            var module = Load();
            SetAnalog( module, 0, 3 ); // SET_INPUT_A
            SetAnalog( module, 1, 5 ); // SET_OUTPUT_A
            Assert.True( Soon( () => Amp.Route[5] == 3 && Analog( module, 8 ) == 3 ) );
            SetAnalog( module, 0, 2 );
            // Setting zero after input 2 clears the pick, so choosing output 6 alone sends nothing
            // until input 4 completes the pair.
            SetAnalog( module, 0, 0 );
            SetAnalog( module, 1, 6 );
            Assert.False( Within( 1000, () => Amp.Route[6] != 0 ) );
            SetAnalog( module, 0, 4 );
            Assert.True( Soon( () => Amp.Route[6] == 4 && Analog( module, 9 ) == 4 ) );
        }

        [Fact]
        public void MuteFeedbackFollowsTheAmplifier()
        {
            Amp.Mute[3] = 0;
            var module = Load();
            // OUTPUT_MUTE_ON[n] is digital n+33 and OUTPUT_MUTE_OFF[n] is n+49, so channel 3 gives
            // 36 and 52.
            Press( module, 36 ); // OUTPUT_MUTE_ON[3]
            Assert.True( Soon( () => Amp.Mute[3] == 1 && Digital( module, 2 ) == 1 ) ); // OUTPUT_MUTE[3]
            Press( module, 52 ); // OUTPUT_MUTE_OFF[3]
            Assert.True( Soon( () => Amp.Mute[3] == 0 && Digital( module, 2 ) == 0 ) );
        }

        [Fact]
        public void VolumeLevelIsSetAndReadBack()
        {
            Amp.Volume[4] = 0;
            var module = Load();
            // OUTPUT_VOLUME_SET_LEVEL[n] is analog n+17, so output 4 is 21. The loop sets joins 18
            // to 20 to 21, 22 and 23.
            SetAnalog( module, 21, 37 ); // OUTPUT_VOLUME_SET_LEVEL[4]
            Assert.True( Soon( () => Amp.Volume[4] == 37 && Analog( module, 39 ) == 37 ) ); // OUTPUT_VOLUME[4]
            // Levels that change together, as a group of faders does, each get their own request.
            for ( uint output = 1; output <= 3; output++ )
                SetAnalog( module, 17 + output, (ushort)( 20 + output ) );
            Assert.True( Soon( () => Amp.Volume[1] == 21 && Amp.Volume[2] == 22 && Amp.Volume[3] == 23 ) );
        }

        [Fact]
        public void GainLevelIsSentNegativeAndReadBackAsTheLevel()
        {
            Amp.Gain[7] = 0;
            var module = Load();
            // INPUT_GAIN_SET_LEVEL[n] is analog n+1, so channel 7 is join 8. The amplifier gets
            // -12, and the module reports 12.
            SetAnalog( module, 8, 12 ); // INPUT_GAIN_SET_LEVEL[7]
            Assert.True( Soon( () => Amp.Gain[7] == -12 && Analog( module, 26 ) == 12 ) ); // INPUT_GAIN_VOLUME[7]
        }

        [Fact]
        public async Task TagParserTakesOnlyTheElementsOnThePage()
        {
            // Two small pages for the two start-up reads, from another loopback address: the init
            // page in one piece, the status page in two that split a tag.
            var server = new TcpListener( IPAddress.Parse( "127.0.0.2" ), 80 );
            server.Start();
            const string status = "<oCh2_Volume>9</oCh2_Volume><oCh3_Mute>1</oCh3_Mute>";
            var served = Task.Run( () =>
            {
                // The first page has no Content-Length, so its end is marked by the connection
                // closing. The second page gives a length and is split after eight characters,
                // inside the oCh2_Volume tag.
                foreach ( var pieces in new[] {
                    new[] { "HTTP/1.1 200 OK\r\n\r\n<iCh10_Gain>-33</iCh10_Gain>" },
                    new[] { $"HTTP/1.1 200 OK\r\nContent-Length: {status.Length}\r\n\r\n{status[..8]}", status[8..] } } )
                    using ( var client = server.AcceptTcpClient() )
                    {
                        var stream = client.GetStream();
                        // The request is read and dropped so that the reply follows it. The page
                        // sent back does not depend on the request.
                        _ = stream.Read( new byte[4096], 0, 4096 );
                        foreach ( string piece in pieces )
                        {
                            stream.Write( Encoding.ASCII.GetBytes( piece ) );
                            // The pause makes it likely each piece arrives in its own read, so the
                            // parser has to join a split tag.
                            Thread.Sleep( 300 );
                        }
                    }
            } );
            var changes = new ConcurrentQueue<string>();
            // The callback is passed at load, so changes made during start-up are recorded too;
            // that is why the expected list is exhaustive.
            Host.Milaro( "127.0.0.2", false, ( kind, join, value ) => changes.Enqueue( $"{kind} {join}: {value}" ) );
            // WaitAsync throws if both pages are not served within five seconds, which fails the
            // test.
            await served.WaitAsync( TimeSpan.FromSeconds( 5 ) );
            server.Stop();
            // INPUT_GAIN_VOLUME[10], OUTPUT_VOLUME[2] and OUTPUT_MUTE[3], and nothing else: not iCh1_Gain from iCh10_Gain.
            Assert.Equal( new[] { "analog 29: 33", "analog 37: 9", "digital 2: 1" }, changes.OrderBy( change => change ) );
        }

        [Fact]
        public void DebugTracesEachStepOnTheConsole()
        {
            using var console = new ConsoleCapture();
            var module = Load( debug: true );
            Assert.True( console.Shows( "(Init) Started!" ) );
            Press( module, 2 ); // SET_INPUT_D[1]
            Assert.True( console.Shows( "(PUSH SET_INPUT) Input(1)" ) );
            Press( module, 50 ); // OUTPUT_MUTE_OFF[1]
            Assert.True( console.Shows( "(PUSH OUTPUT_MUTE_OFF) Index(1)" ) );
            // The trace is expected even though zero is set, so this checks that a zero output
            // value is traced as Output(0).
            SetAnalog( module, 1, 0 ); // SET_OUTPUT_A
            Assert.True( console.Shows( "(CHANGE SET_OUTPUT_A) Output(0)" ) );
        }
    }
}
