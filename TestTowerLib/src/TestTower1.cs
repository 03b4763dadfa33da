/*
 * Drives three towers by hand through fifteen moves, pausing for a key after the first seven
 * moves, after the eighth and before exiting. The order is the one the recursion in TestTower2
 * produces for four rings going from A to C.
 */
using System;
using Games.TowerLib;

namespace TestTowerLib
{
    class TestTower1 
    {
       static void Main(string[] args)
        {

            Tower pX = new Tower(4, "A");
            Tower pY = new Tower( "B");
            Tower pZ = new Tower("C");

            Console.ReadKey();

            // These seven moves shift the top three discs from A to B, with C as the spare.
            pX.MoveDisc(pY); //A => B
            pX.MoveDisc(pZ);
            pY.MoveDisc(pZ);
            pX.MoveDisc(pY);
            pZ.MoveDisc(pX);
            pZ.MoveDisc(pY);
            pX.MoveDisc(pY);
            Console.ReadKey();
            
            // This moves the bottom disc from A to C.
            pX.MoveDisc(pZ);
            Console.ReadKey();

            // These seven moves bring the three discs from B onto C, with A as the spare.
            pY.MoveDisc(pZ);
            pY.MoveDisc(pX);
            pZ.MoveDisc(pX);
            pY.MoveDisc(pZ);
            pX.MoveDisc(pY);
            pX.MoveDisc(pZ);
            pY.MoveDisc(pZ);


              


        }
    }
}
