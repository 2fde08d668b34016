/*
 * Builds a three-rotor machine from rotors I, II and III with reflector B, then checks known
 * ciphertexts, a plugboard decryption, the double step undone by Reverse, and Reset.
 */
using System.Linq;
using EnigmaLib;
using HistoricalEnigma;
using Xunit;

namespace Security.Tests
{
    public class EnigmaMachineTests
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so these rotors start fresh; Window
        /// reads them directly because the machine holds these same objects.
        /// </summary>
        private readonly Rotor left = HistoryFactory.RotorI();
        private readonly Rotor middle = HistoryFactory.RotorII();
        private readonly Rotor right = HistoryFactory.RotorIII();

        /// <summary>
        /// Start positions count from 0 (0 = A), and one ring letter is applied to all three
        /// rotors.
        /// </summary>
        private EnigmaMachine Machine(int leftStart, int middleStart, int rightStart, char ring)
        {
            left.SetStartPosition(leftStart);
            middle.SetStartPosition(middleStart);
            right.SetStartPosition(rightStart);
            left.SetRing(ring);
            middle.SetRing(ring);
            right.SetRing(ring);
            EnigmaMachine enigma = new EnigmaMachine(3);
            enigma.SetReflector(HistoryFactory.ReflectorB());
            enigma.SetRotor(1, right);
            enigma.SetRotor(2, middle);
            enigma.SetRotor(3, left);
            return enigma;
        }

        private string Window()
        {
            return "" + left.GetVisibleLetter() + middle.GetVisibleLetter() + right.GetVisibleLetter();
        }

        private static string Encrypt(EnigmaMachine enigma, string message)
        {
            return string.Concat(message.Select(enigma.Encrypt));
        }

        [Theory]
        [InlineData('A', "BDZGO")]
        [InlineData('B', "EWTYX")]
        public void TextbookVectors(char ring, string expected)
        {
            Assert.Equal(expected, Encrypt(Machine(0, 0, 0, ring), "AAAAA"));
        }

        [Fact]
        public void PlugSwapDecryptsTheConsoleLiteral()
        {
            EnigmaMachine enigma = Machine(7, 3, 21, 'A');
            enigma.Plugboard.SetPlugs('A', 'E');

            Assert.Equal(new[] { "AE" }, enigma.Plugboard.GetPlugs());
            Assert.Equal("HELLOJESSICA", Encrypt(enigma, "SPVYJZKCNUOT"));
        }

        [Fact]
        public void DoubleStepAndReverseRetraceTheWindow()
        {
            // Start ADU: the first key steps only the right rotor, to V, its notch; the second key
            // carries the middle rotor to E, giving AEW; the third key finds II at E, so the
            // middle and left rotors both step, giving BFX.
            EnigmaMachine enigma = Machine(0, 3, 20, 'A');

            Encrypt(enigma, "AAA");
            Assert.Equal("BFX", Window());
            enigma.Reverse();
            Assert.Equal("AEW", Window());
            // Each Reverse pops one saved stepping, so these two more take the window back to
            // before the first key.
            enigma.Reverse();
            enigma.Reverse();
            Assert.Equal("ADU", Window());
        }

        [Fact]
        public void ResetRepeatsTheSameKeystream()
        {
            EnigmaMachine enigma = Machine(0, 0, 25, 'A');
            string first = Encrypt(enigma, "HELLOHARRIET");
            enigma.Reset();

            Assert.Equal("AAZ", Window());
            Assert.Equal(first, Encrypt(enigma, "HELLOHARRIET"));
        }
    }
}
