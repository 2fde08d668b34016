using System.Collections.Generic;
using System.Linq;

namespace EnigmaLib
{
    /// <summary>
    /// Slot 1 holds the fast (rightmost) rotor and the highest slot the one beside the reflector.
    /// </summary>
    public class EnigmaMachine
    {
        private readonly Rotor[] rotors;
        private Reflector reflector;
        // The rotor positions before each stepping, so that Reverse can undo it.
        private readonly Stack<int[]> steps = new Stack<int[]>();

        public EnigmaMachine(int rotorCount)
        {
            rotors = new Rotor[rotorCount];
        }

        public Plugboard Plugboard { get; } = new Plugboard();

        public void SetReflector(Reflector reflector)
        {
            this.reflector = reflector;
        }

        public void SetRotor(int slot, Rotor rotor)
        {
            rotors[slot - 1] = rotor;
        }

        /// <summary>
        /// Steps the rotors, then sends the letter through the plugboard, the rotors, the
        /// reflector and back. Lower-case letters are taken as upper-case.
        /// </summary>
        public char Encrypt(char letter)
        {
            Step();
            int signal = Plugboard.Swap(char.ToUpper(letter)) - 'A';
            for (int i = 0; i < rotors.Length; i++)
                signal = rotors[i].Forward(signal);
            signal = reflector.Reflect(signal);
            for (int i = rotors.Length - 1; i >= 0; i--)
                signal = rotors[i].Backward(signal);
            return Plugboard.Swap((char)('A' + signal));
        }

        /// <summary>Puts every rotor back to its start position.</summary>
        public void Reset()
        {
            foreach (Rotor rotor in rotors)
                rotor.Reset();
            steps.Clear();
        }

        /// <summary>Undoes the last stepping.</summary>
        public void Reverse()
        {
            int[] positions = steps.Pop();
            for (int i = 0; i < rotors.Length; i++)
                rotors[i].Position = positions[i];
        }

        /// <summary>
        /// The fast rotor always steps. Each pawl that finds its right-hand rotor at the notch
        /// pushes that rotor and the next one, so a middle rotor at its own notch steps again
        /// together with its left neighbour (the double step).
        /// </summary>
        private void Step()
        {
            steps.Push(rotors.Select(rotor => rotor.Position).ToArray());
            bool[] moves = new bool[rotors.Length];
            moves[0] = true;
            for (int i = 1; i < rotors.Length; i++)
            {
                if (rotors[i - 1].AtNotch)
                {
                    moves[i - 1] = true;
                    moves[i] = true;
                }
            }
            for (int i = 0; i < rotors.Length; i++)
            {
                if (moves[i])
                    rotors[i].Step();
            }
        }
    }
}
