namespace EnigmaLib
{
    /// <summary>
    /// Sends each letter back through the rotors along a fixed wiring that pairs the letters, so
    /// a keyed pass is its own inverse.
    /// </summary>
    public class Reflector
    {
        private readonly string wiring;

        public Reflector(string wiring)
        {
            this.wiring = wiring;
        }

        internal int Reflect(int letter)
        {
            return wiring[letter] - 'A';
        }
    }
}
