/*
 * Keeps game scores in a text file under a Content folder, reads them back as a top-ten list
 * sorted highest first and padded with zeros, and stores a flag saying whether adventure mode is
 * unlocked. CollectScores appends each score, and RememberScores reads the file it builds.
 * UnlockAdv takes the array RememberScores returns, and AdvCheck reads back the flag UnlockAdv
 * wrote.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace TheKanaContrAPPtion_ComputerV1.Classes
{
    class Storage
    {
        //*THIS CLASS STORES AND READS/RE-ACTIVATES DIFFERENT SCORINGS IN THE DIFFERENT MODES OF THIS GAME*

        public void CollectScores(int newScore)
        {
            if (!Directory.Exists("Content/"))
            {
                Directory.CreateDirectory("Content/");
            }
            StreamWriter scorelist = new StreamWriter("Content/scorelist.txt", true);//automatisches abspeichern eines jeden highscooring bei jedem hardspiel erfordert ständig 
            //ordnens und evtl. Löschen überflüssiger Objekte beim Sortieren der Bestenliste, daher: Manuell...
            scorelist.WriteLine();
            scorelist.WriteLine(newScore);
            scorelist.Close();
        }
        public string[] RememberScores()
        {
            List<string> scoreList = new List<string>();
            List<string> toTen = new List<string>();
            toTen.Capacity = 10;
            StreamReader savedScores = new StreamReader("Content/scorelist.txt");
            // The condition's ReadLine consumes the blank line and the body's ReadLine takes the
            // score: for a file of "", "5", the loop adds "5" and then stops on null.
            while (savedScores.ReadLine() != null)
            {
                scoreList.Add(savedScores.ReadLine());
            }
            int[] ranking = new int[scoreList.Count];
            for (int i = 0; i < ranking.Length; i++)
            {
                ranking[i] = Convert.ToInt32(scoreList[i]);
            }
            Array.Sort(ranking);
            // Sorting and then reversing gives descending order, e.g. 300, 1200, 50 becomes 1200,
            // 300, 50.
            Array.Reverse(ranking);
            // Capacity is 10, so three stored scores yield 1200, 300, 50 followed by seven "0"
            // entries.
            for (int i = 0; i < toTen.Capacity; i++)
            {
                if (i < ranking.Length)
                {
                    toTen.Add(Convert.ToString(ranking[i]));
                }
                else
                {
                    toTen.Add("0");
                }
            }

            string[] scoreStack = toTen.ToArray();
            savedScores.Close();

            return scoreStack;
        }
        public void UnlockAdv(string[] scorings) //adventure mode will be activated, if the player seems to be good at this game (simple version)
        {
            
            int[] ranking = new int[scorings.Length];
            for (int i = 0; i < ranking.Length; i++)
            {
                ranking[i] = Convert.ToInt32(scorings[i]);
            }
            if (!Directory.Exists("Content/"))
            {
                Directory.CreateDirectory("Content/");
            }
            StreamWriter advmode = new StreamWriter("Content/advmode.txt", false);
            // Only the first entry is checked, which relies on the array being sorted highest
            // first, and it needs at least one element.
            if (ranking[0] >= 52000)
            {
                advmode.Write("true");
            }
            else
            {
                advmode.Write("false");
            }
            advmode.Close();

        }
        public bool AdvCheck()
        {
            bool advModeUnlocked = false;
            StreamReader advmode = new StreamReader("Content/advmode.txt");
            string checkString = advmode.ReadLine();
            // Any first line other than exactly "true" counts as locked.
            if (checkString == "true")
            {
                advModeUnlocked = true;
            }
            else
            {
                advModeUnlocked = false;
            }
            advmode.Close();
            return advModeUnlocked;
        }
    }
}
