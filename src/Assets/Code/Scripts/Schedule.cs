/*
 * Holds a static table from whole hour to its timeline label. The static constructor fills it
 * once, before the class is first used. Keys run from 0 to 24 inclusive, so both ends of the day
 * have a label.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Assets.Code.Scripts
{
    // Esta classe associa cada hora ao texto da timeline, como "00H"
    public class Schedule
    
    {
        /// <summary>
        /// Reading a key outside 0–24 through the indexer throws KeyNotFoundException, while
        /// TryGetValue returns false.
        /// </summary>
        public static Dictionary<int, String> calendario = new Dictionary<int, String>();

       
        /// <summary>
        /// Runs once, before calendario is first accessed; Add would throw if a key were added
        /// twice.
        /// </summary>
        static Schedule()
        {

              calendario.Add(0, "00H");
              calendario.Add(1, "01H");
              calendario.Add(2, "02H");
              calendario.Add(3, "03H");
              calendario.Add(4, "04H");
              calendario.Add(5, "05H");
              calendario.Add(6, "06H");
              calendario.Add(7, "07H");
              calendario.Add(8, "08H");
              calendario.Add(9, "09H");
              calendario.Add(10, "10H");
              calendario.Add(11, "11H");
              calendario.Add(12, "12H");
              calendario.Add(13, "13H");
              calendario.Add(14, "14H");
              calendario.Add(15, "15H");
              calendario.Add(16, "16H");
              calendario.Add(17, "17H");
              calendario.Add(18, "18H");
              calendario.Add(19, "19H");
              calendario.Add(20, "20H");
              calendario.Add(21, "21H");
              calendario.Add(22, "22H");
              calendario.Add(23, "23H");
              // 24 is included along with 0, giving 25 entries.
              calendario.Add(24, "24H");
        

        
    }

    }
}
