using System.Collections.Generic;

namespace EnigmaLib
{
    public class Plugboard
    {
        private readonly List<string> plugs = new List<string>();

        /// <summary>
        /// Plugs a cable between two letters, so each is swapped for the other on the way in and
        /// on the way out.
        /// </summary>
        public void SetPlugs(char first, char second)
        {
            plugs.Add(first.ToString() + second);
        }

        /// <summary>The pairs in the order they were set, each as its two letters.</summary>
        public IEnumerable<string> GetPlugs()
        {
            return plugs;
        }

        internal char Swap(char letter)
        {
            foreach (string plug in plugs)
            {
                if (plug[0] == letter)
                    return plug[1];
                if (plug[1] == letter)
                    return plug[0];
            }
            return letter;
        }
    }
}
