using System;
using System.Collections.Generic;

namespace Games.TowerLib
{
    // A pole of the Towers of Hanoi. It shows itself on the console when built and on every move.
    public class Tower
    {
        private string name;
        // Bottom ring first; the last one is the top.
        private List<int> rings = new List<int>();

        public Tower(int nRings, string name)
        {
            this.name = name;
            for (int ring = nRings; ring >= 1; ring--)
                rings.Add(ring);
            Console.WriteLine(Line());
        }

        public Tower(string name) : this(0, name)
        {
        }

        public void MoveDisc(Tower target)
        {
            if (rings.Count == 0)
                throw new InvalidOperationException(name + " has no ring to move");
            int ring = rings[rings.Count - 1];
            if (target.rings.Count > 0 && target.rings[target.rings.Count - 1] < ring)
                throw new InvalidOperationException("Ring " + ring + " cannot go onto a smaller ring");
            rings.RemoveAt(rings.Count - 1);
            target.rings.Add(ring);
            Console.WriteLine("{0} => {1}   {2}   {3}", name, target.name, Line(), target.Line());
        }

        // "A: 4 3 2 1", bottom ring first; an empty pole is "A:".
        private string Line()
        {
            string line = name + ":";
            foreach (int ring in rings)
                line += " " + ring;
            return line;
        }
    }
}
