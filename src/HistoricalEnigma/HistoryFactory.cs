using EnigmaLib;

namespace HistoricalEnigma
{
    /// <summary>
    /// The historical rotors and reflector, with their wirings and the window letters at which
    /// each rotor carries the next one.
    /// </summary>
    public static class HistoryFactory
    {
        public static Rotor RotorI()
        {
            return new Rotor("I", "EKMFLGDQVZNTOWYHXUSPAIBRCJ", 'Q');
        }

        public static Rotor RotorII()
        {
            return new Rotor("II", "AJDKSIRUXBLHWTMCQGZNPYFVOE", 'E');
        }

        public static Rotor RotorIII()
        {
            return new Rotor("III", "BDFHJLCPRTXVZNYEIWGAKMUSQO", 'V');
        }

        public static Rotor RotorV()
        {
            return new Rotor("V", "VZBRGITYUPSDNHLCXAMFJOKWQE", 'Z');
        }

        public static Reflector ReflectorB()
        {
            return new Reflector("YRUHQSLDPXNGOKMIEBFZCWVJAT");
        }
    }
}
