// Shared start for the tests: a fresh host (the example's scene builders), saves in a folder of
// its own, a seeded Random, and what the host printed.
using System;
using System.IO;
using System.Linq;
using Example;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public abstract class GameTest : IDisposable
    {
        protected readonly StringWriter Output = new StringWriter();
        protected readonly Host Host;
        private readonly string saveFolder;

        protected GameTest(bool dev = false)
        {
            saveFolder = Directory.CreateTempSubdirectory("sors-test").FullName;
            Application.persistentDataPath = saveFolder;
            UnityEngine.Random.InitState(1);
            CoreValues.ValueManager.MenuOpen = false;
            Host = new Host(dev, Output);
        }

        protected void Run(params string[] lines)
        {
            foreach (string line in lines) Host.Run(line);
        }

        protected static T Find<T>(string name) where T : class
        {
            GameObject g = GameObject.Find(name);
            Assert.True(g, "no active object named " + name);
            return g.GetComponent<T>();
        }

        protected static PlayerStats Stats { get { return Find<PlayerStats>("Player Stats"); } }

        protected static string TextOf(string name)
        {
            GameObject g = GameObject.Find(name);
            Assert.True(g, "no active object named " + name);
            TextMesh mesh = g.GetComponent<TextMesh>();
            return mesh != null ? mesh.text : g.GetComponent<UnityEngine.UI.Text>().text;
        }

        /// <summary>Starts at the main menu, then opens a scene with "Player Stats" at this level.</summary>
        protected PlayerStats StartAt(string scene, int level)
        {
            Host.Start();
            Stats.level = level;
            Stats.activeEmails = Stats.BuildInitialActiveEmailList();
            Host.Load(scene);
            return Stats;
        }

        /// <summary>The IMGUI buttons drawn in the last frame.</summary>
        protected static string[] Buttons
        {
            get { return GUI.Drawn.Where(d => d.StartsWith("button ")).Select(d => d.Substring(7)).ToArray(); }
        }

        /// <summary>Opens the room at a level, calls the first patient and waits for the bed.</summary>
        protected PlayerStats FirstPatient(int level, System.Action<PlayerStats> before = null)
        {
            Host.Start();
            Stats.level = level;
            if (before != null) before(Stats);
            Host.Load("treatmentRoomNew");
            Run("wait 2", "press Return", "wait 5");
            return Stats;
        }

        protected static CurrentPatient Current { get { return Find<CurrentPatient>("CurrentPatient"); } }

        public void Dispose()
        {
            Directory.Delete(saveFolder, true);
        }
    }
}
