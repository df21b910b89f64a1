// Stand-in for the HTTP amplifier: dotnet run --project stubs/Amplifier -- [address]
// serves it on port 80 of the address, 127.0.0.1 by default, until stopped.
using System;
using System.Net;
using System.Threading;
using Amplifier;

var address = IPAddress.Parse( args.Length > 0 ? args[0] : "127.0.0.1" );
new HttpAmplifier( address ).Start();
Console.WriteLine( $"HTTP amplifier stand-in listening on {address}:80" );
Thread.Sleep( Timeout.Infinite );
