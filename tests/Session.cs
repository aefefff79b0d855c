using System;
using System.IO;
using Play;
using UnityEngine;
using Xunit;

// The stand-in engine is static, like Unity's: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// A fresh run of the game for each test: the start's scenes and commands, the console captured.
    /// A script exception logged during the test fails it.
    /// </summary>
    public abstract class Session : IDisposable
    {
        readonly TextWriter m_Console = Console.Out;
        readonly StringWriter m_Log = new StringWriter();
        int m_Mark;

        protected Session()
        {
            Console.SetOut(m_Log);
            Host.Reset();
            Scenes.Register();
        }

        public void Dispose()
        {
            Console.SetOut(m_Console);
            Assert.DoesNotContain("Exception:", m_Log.ToString());
        }

        /// <summary>Loads the menu, as the player does at start.</summary>
        protected void Boot()
        {
            Host.LoadScene(0);
            Run("frames 1");
        }

        /// <summary>Quits and starts the game again: only the saved PlayerPrefs file is kept.</summary>
        protected void Restart()
        {
            string saved = File.ReadAllText("PlayerPrefs.txt");
            Host.Reset();
            File.WriteAllText("PlayerPrefs.txt", saved);
            Boot();
        }

        /// <summary>From the menu, through day mode and level selection, into a level.</summary>
        protected void PlayLevel(int level)
        {
            Boot();
            Run("click ModeSelection DayMode", "frames 2", "click LevelSelection OnLevelSelect " + level, "frames 12");
        }

        /// <summary>Runs commands; returns what they printed.</summary>
        protected string Run(params string[] lines)
        {
            int from = m_Log.GetStringBuilder().Length;
            foreach (string line in lines)
            {
                Commands.Run(line);
            }
            return m_Log.GetStringBuilder().ToString(from, m_Log.GetStringBuilder().Length - from);
        }

        /// <summary>What was logged since the last call.</summary>
        protected string Logged()
        {
            string text = m_Log.GetStringBuilder().ToString(m_Mark, m_Log.GetStringBuilder().Length - m_Mark);
            m_Mark = m_Log.GetStringBuilder().Length;
            return text;
        }

        protected static T Find<T>(string name)
        {
            return Host.Find(name).GetComponent<T>();
        }

        protected static bool Active(string name)
        {
            return GameObject.Find(name) != null;
        }
    }
}
