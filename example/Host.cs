// The host's part, which the control processor plays for a loaded user module: it starts the
// module with its parameter and inputs set, and hands every output change on.
using System;
using Amplifier;
using Crestron.Logos.SplusObjects;
using UserModule_MELBENOR;
using UserModule_MILARO;

namespace Example
{
    public static class Host
    {
        /// <summary>Starts the HTTP module on the amplifier at address.</summary>
        public static SplusObject Milaro( string address, bool debug, Action<string, uint, string> show )
        {
            var module = Load( new UserModuleClass_MILARO( "MILARO", "1", CrestronStringEncoding.eEncodingASCII ), show );
            module.m_ParameterList[10].UpdateValue( address ); // IP_ADDRESS
            return Run( module, debug );
        }

        /// <summary>
        /// Starts the serial module with TX_SERIAL_COMMAND tied to the amplifier and its replies to
        /// RX_SERIAL_DATA, as a COM port ties them.
        /// </summary>
        public static SplusObject Melbenor( SerialAmplifier amplifier, bool debug, Action<string, uint, string> show )
        {
            var module = Load( new UserModuleClass_MELBENOR( "MELBENOR", "1", CrestronStringEncoding.eEncodingASCII ), show );
            module.OutputChange += ( kind, join, value ) =>
            {
                if ( kind == "serial" && join == 0 && value != "" )
                    module.m_StringInputList[0].Receive( amplifier.Answer( value ) );
            };
            return Run( module, debug );
        }

        static SplusObject Load( SplusObject module, Action<string, uint, string> show )
        {
            module.LogosSplusInitialize();
            module.OutputChange += show;
            return module;
        }

        /// <summary>Holds CONNECT high and DEBUG as asked, then runs the module's start-up.</summary>
        static SplusObject Run( SplusObject module, bool debug )
        {
            module.m_DigitalInputList[0].Value = 1;
            module.m_DigitalInputList[1].Value = (ushort)( debug ? 1 : 0 );
            module.FunctionMain( null );
            return module;
        }
    }
}
