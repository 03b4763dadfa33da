/*
 * Constructs one Tower with a count and a name, and one with only a name, then exits.
 */
using Games.TowerLib;

namespace TestTowerLib
{
    class TestTower0
    {
        static void Main(string[] args)
        {
            
            Tower firstTower = new Tower(7,"stam");
            Tower secondTower = new Tower("stam");
        }
    }
}
