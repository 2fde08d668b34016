/*
 * Console entry point that plugs user-name and password callbacks into a SASL client factory set
 * up for the imap service. It registers the PLAIN mechanism type with the factory, then asks the
 * factory for a client chosen from a preference list of mechanism names.
 */
using System.Collections.Generic;

using Sasl;
using Sasl.Plain;

namespace testConsole
{
    class ClientProgram
    {
        static void Main(string[] args)
        {
            // Both handlers receive a sender object, ignore it, and return fixed strings.
            SaslClientCallbackHandlers scch = new SaslClientCallbackHandlers();
            scch.UserNameHandler = GetAuthId;
            scch.PasswordHandler = GetPassword;
            // Of these names, only the PLAIN type is registered by this code before CreateClient
            // is called.
            List<string> machs = new List<string>();
            machs.Add("PLAIN");
            machs.Add("ANONYMOUS");
            machs.Add("DIGEST");
            SaslFactory scf = new SaslFactory("imap", "www.foo.com");
            scf.AddMechanism(typeof(PlainClientMechanism));

            SaslClientMechanism client = scf.CreateClient(machs, scch);
            if (client.HasInitialResponse)
            {
                byte[] response = client.InitialResponse;
            }

            byte[] serverchallenge = null;

            while (true)
            {

            } 
        }

        private static string GetAuthId(object sender)
        {
            return "admin";
        }

        private static string GetPassword(object sender)
        {
            return "PASSWORD_PLACEHOLDER";
        }
    }
}
