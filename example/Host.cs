// The host's part, which the control processor plays for a loaded user module: it starts the
// module with its parameter and inputs set, and hands every output change on.
using System;
using Crestron.Logos.SplusObjects;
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
