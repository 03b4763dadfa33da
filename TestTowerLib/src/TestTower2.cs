/*
 * Reads a ring count from 1 to 9, stacks the rings on tower A and times a recursive solution that
 * moves them to C. Each recursion level parks n-1 rings on the spare pole, moves one ring, then
 * restacks the n-1 rings on top of it.
 */
using System;
using System.Linq;
using Games.TowerLib;
using StpWatchLib;

namespace TestTowerLib
{
    class TestTower2
    {
        static void Main(string[] args)
        {
            Console.WriteLine("Enter number of rings to move from A to C");
            Console.WriteLine("The legal value of rings must be in range from 1 to 9");

            // Input that isn't a number leaves 0, which is out of range, so the loop asks again;
            // it throws at the end of the input.
            int.TryParse(Console.ReadLine(), out int nRings);

            while(nRings > 9|| nRings<1)
            {
                
                Console.Write("{0} Illegal legal value of rings. Enter new value: ", nRings);
                int.TryParse(Console.ReadLine() ?? throw new System.IO.EndOfStreamException(), out nRings);
            }

            // Indices 0, 1 and 2 are A, B and C, so the call with poles 0 and 2 moves the rings
            // from A to C.
            Tower[] towers = { new Tower(nRings,"A"), new Tower("B"), new Tower("C") };

            Console.WriteLine("Press enter to start solution and start watch");
            Console.ReadLine();

            // The watch starts only after Enter, so the wait for the key is not timed.
            StpWatch.Start();
            HanoiTowersSolution(towers, nRings, 0, 2);

            Console.WriteLine("The solution takes {0} seconds", StpWatch.Stop());


        }

        private static void HanoiTowersSolution(Tower[] towers, int nRings,int fromPole,int toPole)
        {
            
            // Zero rings ends the recursion; n rings take 2^n - 1 moves, so 9 rings take 511.
            if (nRings > 0)
            {
                // The pole indices sum to 3, so going from pole 0 to pole 2 leaves pole 1 as the
                // spare.
                int auxillaryPole = 3 - fromPole - toPole;

                HanoiTowersSolution(towers, nRings - 1, fromPole, auxillaryPole);

                towers[fromPole].MoveDisc(towers[toPole]);

                HanoiTowersSolution(towers, nRings - 1, auxillaryPole, toPole);

            }
        }


    }
}
