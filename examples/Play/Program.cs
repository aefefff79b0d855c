using System;
using UnityEngine;

namespace Play
{
    /// <summary>Registers the three scenes, loads the menu and runs the commands read from standard input.</summary>
    public static class Program
    {
        public static void Main()
        {
            Scenes.Register();
            Host.LoadScene(0);
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (Console.IsInputRedirected)
                {
                    Console.WriteLine("> " + line);
                }
                if (!Commands.Run(line))
                {
                    break;
                }
            }
        }
    }
}
