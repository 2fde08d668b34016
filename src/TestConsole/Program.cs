/*
 * Builds a three-rotor machine from factory-made reflector and rotors, sets start positions, rings
 * and plug pairs, prints the setup, and then feeds characters through Encrypt while printing each
 * result. Each test method creates its own machine and parts, so the tests share no state. The
 * rotor objects are kept as locals so their visible letters can still be read after they go into
 * the machine. Setup runs in a fixed order: parts are created and positioned, then the reflector,
 * rotors and plugs are installed, and only then is anything encrypted.
 */
using System;
using System.Linq;
using HistoricalEnigma;
using EnigmaLib;

namespace TestConsole
{
    class Program
    {
        /// <summary>
        /// Only the second test runs; the ReadLine keeps the console open until Enter is pressed.
        /// </summary>
        static void Main(string[] args)
        {
            new Program().enigmaTest2();
            Console.ReadLine();
        }


        /// <summary>
        /// Encrypts the same letter five times and prints the visible letters after each call, so
        /// any rotor movement shows up, then calls Reverse five times and prints them again.
        /// </summary>
        private void enigmaTest1()
        {
            Reflector ref1 = HistoryFactory.ReflectorB();

            Rotor rotor1 = HistoryFactory.RotorI();
            rotor1.SetStartPosition(7);

            Rotor rotor2 = HistoryFactory.RotorII();
            rotor2.SetStartPosition(3);

            Rotor rotor3 = HistoryFactory.RotorIII();
            rotor3.SetStartPosition(21);

            EnigmaMachine enigma = new EnigmaMachine(3);
            enigma.SetReflector(ref1);
            // Rotors go into the slots in the reverse of their creation order, so rotor3 sits in
            // slot 1 and rotor1 in slot 3.
            enigma.SetRotor(1, rotor3);
            enigma.SetRotor(2, rotor2);
            enigma.SetRotor(3, rotor1);
            enigma.Plugboard.SetPlugs('A', 'E');

            Console.WriteLine(rotor1.Name + "    =" + rotor1.GetVisibleLetter());
            Console.WriteLine(rotor2.Name + "   =" + rotor2.GetVisibleLetter());
            Console.WriteLine(rotor3.Name + "  =" + rotor3.GetVisibleLetter());
            Console.WriteLine("plugs=" + string.Join("  ", enigma.Plugboard.GetPlugs()));
            Console.WriteLine();

            for (int i = 0; i < 5; i++)
            {
                // The input is lowercase and is passed to Encrypt unchanged.
                char c = enigma.Encrypt('a');
                Console.WriteLine("a: " + c + "     " + rotor1.GetVisibleLetter() + " " + rotor2.GetVisibleLetter() + " " + rotor3.GetVisibleLetter());
            }
            Console.WriteLine();

            for (int i = 0; i < 5; i++)
            {
                enigma.Reverse();
                Console.WriteLine("reverse: " + rotor1.GetVisibleLetter() + " " + rotor2.GetVisibleLetter() + " " + rotor3.GetVisibleLetter());
            }
        }

        /// <summary>
        /// Uses three different rotors with ring settings given as letters and eight plug pairs,
        /// unlike the single pair in the other tests.
        /// </summary>
        private void enigmaTest2()
        {
            Reflector ref1 = HistoryFactory.ReflectorB();

            Rotor rotor1 = HistoryFactory.RotorIII();
            rotor1.SetStartPosition(23);
            // The ring is set right after the start position, and before the rotor is installed in
            // the machine.
            rotor1.SetRing('N');

            Rotor rotor2 = HistoryFactory.RotorV();
            rotor2.SetStartPosition(14);
            rotor2.SetRing('A');

            Rotor rotor3 = HistoryFactory.RotorII();
            rotor3.SetStartPosition(12);
            rotor3.SetRing('S');

            EnigmaMachine enigma = new EnigmaMachine(3);

            enigma.SetReflector(ref1);
            enigma.SetRotor(1, rotor3);
            enigma.SetRotor(2, rotor2);
            enigma.SetRotor(3, rotor1);
            enigma.Plugboard.SetPlugs('Q', 'G');
            enigma.Plugboard.SetPlugs('A', 'I');
            enigma.Plugboard.SetPlugs('W', 'N');
            enigma.Plugboard.SetPlugs('S', 'B');
            enigma.Plugboard.SetPlugs('E', 'U');
            enigma.Plugboard.SetPlugs('X', 'L');
            enigma.Plugboard.SetPlugs('D', 'Z');
            enigma.Plugboard.SetPlugs('O', 'R');

            Console.WriteLine(rotor1.Name + " start:" + rotor1.GetVisibleLetter() + " ring:N");
            Console.WriteLine(rotor2.Name + "   start:" + rotor2.GetVisibleLetter() + " ring:A");
            Console.WriteLine(rotor3.Name + "  start:" + rotor3.GetVisibleLetter() + " ring:S");
            Console.WriteLine("plugs=" + string.Join("  ", enigma.Plugboard.GetPlugs()));
            Console.WriteLine();

            // The same machine object is used for both strings, with Reset called between them so
            // the second string is not processed from wherever the first one left the machine.
            encrypt(enigma, "GretaIsTheCoolestSpy");
            enigma.Reset();
            Console.WriteLine();
            encrypt(enigma, "XUNLSFENDINLNAGUWAIA");
        }

        /// <summary>
        /// Uses the same setup as the first test but encrypts whole strings through the shared
        /// helper.
        /// </summary>
        private void enigmaTest3()
        {
            Reflector ref1 = HistoryFactory.ReflectorB();

            Rotor rotor1 = HistoryFactory.RotorI();
            rotor1.SetStartPosition(7);

            Rotor rotor2 = HistoryFactory.RotorII();
            rotor2.SetStartPosition(3);

            Rotor rotor3 = HistoryFactory.RotorIII();
            rotor3.SetStartPosition(21);

            EnigmaMachine enigma = new EnigmaMachine(3);
            enigma.SetReflector(ref1);
            enigma.SetRotor(1, rotor3);
            enigma.SetRotor(2, rotor2);
            enigma.SetRotor(3, rotor1);
            enigma.Plugboard.SetPlugs('A', 'E');

            Console.WriteLine(rotor1.Name + "    =" + rotor1.GetVisibleLetter());
            Console.WriteLine(rotor2.Name + "   =" + rotor2.GetVisibleLetter());
            Console.WriteLine(rotor3.Name + "  =" + rotor3.GetVisibleLetter());
            Console.WriteLine("plugs=" + string.Join("  ", enigma.Plugboard.GetPlugs()));
            Console.WriteLine();

            encrypt(enigma, "HelloHarriet");
            enigma.Reset();
            Console.WriteLine();
            encrypt(enigma, "SPVYJZKCNUOT");
        }

        /// <summary>
        /// Calls Encrypt once per character, in order, on the same machine, so any state change
        /// from one call carries into the next; characters are not filtered or converted first.
        /// </summary>
        private void encrypt(EnigmaMachine enigma, string message)
        {
            foreach (char charIn in message)
            {
                char charOut = enigma.Encrypt(charIn);
                Console.WriteLine(charIn.ToString() + ": " + charOut.ToString());
            }
        }
    }
}
