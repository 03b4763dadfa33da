/*
 * Measures whole seconds of local time of day between a Start call and a later Stop call, which
 * share one static start time.
 */
using System;

namespace StpWatchLib
{
   public static class StpWatch
    {
       private static DateTime startTime;

       public static void Start()
        {
            startTime = DateTime.Now;
        }

       public static int Stop()
       {
           DateTime stopTime = DateTime.Now;
           int elapsed = (stopTime.Hour*3600 + stopTime.Minute*60 + stopTime.Second) - (startTime.Hour*3600 + startTime.Minute*60 + startTime.Second);
           // A stop after midnight gives a negative difference; 23:59:50 to 00:00:10 is 10 - 86390
           // = -86380, plus 86400 gives 20.
           if (elapsed < 0)
               elapsed += 24*3600;
           return elapsed;
       }
    }
}
