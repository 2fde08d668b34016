namespace EnigmaLib
{
    /// <summary>
    /// A wired wheel. Position 0 shows A in the window; the ring setting turns the wiring against
    /// the letters (A = no offset); while the window shows the notch letter, the next stepping
    /// carries the rotor to its left.
    /// </summary>
    public class Rotor
    {
        private readonly string wiring;
        private readonly char notch;
        private int ring;
        private int startPosition;

        public Rotor(string name, string wiring, char notch)
        {
            Name = name;
            this.wiring = wiring;
            this.notch = notch;
        }

        public string Name { get; private set; }

        internal int Position { get; set; }

        internal bool AtNotch
        {
            get { return GetVisibleLetter() == notch; }
        }

        public void SetStartPosition(int position)
        {
            startPosition = position;
            Position = position;
        }

        public void SetRing(char letter)
        {
            ring = letter - 'A';
        }

        public char GetVisibleLetter()
        {
            return (char)('A' + Position);
        }

        internal void Reset()
        {
            Position = startPosition;
        }

        internal void Step()
        {
            Position = (Position + 1) % 26;
        }

        internal int Forward(int letter)
        {
            int shift = Position - ring;
            return Mod(wiring[Mod(letter + shift)] - 'A' - shift);
        }

        internal int Backward(int letter)
        {
            int shift = Position - ring;
            return Mod(wiring.IndexOf((char)('A' + Mod(letter + shift))) - shift);
        }

        private static int Mod(int value)
        {
            return (value % 26 + 26) % 26;
        }
    }
}
