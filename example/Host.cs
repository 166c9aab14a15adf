// The host's part of the player: turns input lines into frames of input, runs a second of game
// time after each, and prints what changed on screen (texts, IMGUI, graphs, false-colour grids),
// the log, scene loads and exceptions.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    /// <summary>
    /// Drives the game one input line at a time and writes a text trace of changes to the output
    /// writer.
    /// </summary>
    public class Host
    {
        /// <summary>
        /// Each step advances 1/60 s, so one second of run time is 60 steps.
        /// </summary>
        public const float FrameSeconds = 1f / 60f;
        private readonly TextWriter output;
        /// <summary>
        /// This holds the last text recorded per key. A key is a component, a GameObject or a
        /// Transform, which lets Report print only what changed.
        /// </summary>
        private readonly Dictionary<object, string> shown = new Dictionary<object, string>();
        private string shownGui = "";
        /// <summary>
        /// The last click target is remembered so that clicking a different object sends
        /// OnMouseExit to the old one first.
        /// </summary>
        private GameObject lastClicked;
        private string lastLog;

        /// <summary>The exceptions scripts have thrown, oldest first.</summary>
        public readonly List<Exception> Exceptions = new List<Exception>();

        public Host(bool dev, TextWriter output, int demoLevel = -1)
        {
            // With a null writer, output goes to TextWriter.Null, so all printing is dropped.
            this.output = output ?? TextWriter.Null;
            // The engine is reset before the scenes are registered and the handlers attached.
            Engine.Reset();
            Scenes.Register(dev, demoLevel);
            // Report runs before the scene header, so changes from the outgoing scene are printed
            // above it.
            Engine.SceneLoaded += name => { Report(); Print("== scene " + name); };
            Engine.ExceptionThrown += Thrown;
            // a line logged every frame is shown once
            Debug.Logged += message => { if (message != lastLog) Print("log: " + message); lastLog = message; };
        }

        public bool Quit { get { return Engine.QuitRequested; } }

        public void Start()
        {
            Load("Main Menu");
        }

        /// <summary>Loads a scene now, as the host's first scene or a test's.</summary>
        public void Load(string scene)
        {
            // One frame is run before reporting, so that the first update of the new scene's
            // scripts shows in the report.
            Engine.LoadScene(scene);
            Frames(FrameSeconds);
            Report();
        }

        /// <summary>
        /// The first word is the command, matched case-insensitively, and the rest is its argument.
        /// Each input command sets one frame of input, then time runs for seconds, which is 1 by
        /// default. For example, "wait 3" runs 3 seconds, but "wait 0.5" still runs 1 second
        /// because of Math.Max.
        /// </summary>
        public void Run(string line)
        {
            string[] parts = line.Trim().Split(new[] { ' ' }, 2);
            string command = parts[0].ToLowerInvariant();
            string rest = parts.Length > 1 ? parts[1] : "";
            float seconds = 1f;
            switch (command)
            {
                case "type":
                    // Typing sends the text with a trailing newline and a Return key press in the
                    // same frame.
                    Input.SetFrame(rest + "\n", new[] { KeyCode.Return }, false);
                    break;
                case "press":
                    // Key names are parsed ignoring case, and an unknown name makes Enum.Parse
                    // throw out of Run.
                    Input.SetFrame("", new[] { (KeyCode)Enum.Parse(typeof(KeyCode), rest, true) }, false);
                    break;
                case "click":
                    Click(rest);
                    break;
                case "button":
                    GUI.Click(rest);
                    break;
                case "slider":
                    string[] slider = rest.Split(' ');
                    // The slider line takes an index and a value. The value is parsed with the
                    // invariant culture, so a decimal point always works.
                    GUI.SetSlider(int.Parse(slider[0]), float.Parse(slider[1], CultureInfo.InvariantCulture));
                    break;
                case "mouse":
                    string[] mouse = rest.Split(' ');
                    Input.mousePosition = new Vector3(float.Parse(mouse[0], CultureInfo.InvariantCulture), float.Parse(mouse[1], CultureInfo.InvariantCulture), 0);
                    // The button is down only if a third word "down" follows x and y, as in "mouse
                    // 10 20 down".
                    Input.SetFrame("", new KeyCode[0], mouse.Length > 2 && mouse[2] == "down");
                    break;
                case "wait":
                    seconds = Math.Max(seconds, float.Parse(rest, CultureInfo.InvariantCulture));
                    break;
                case "quit":
                    // Quit returns before running any frames or a report.
                    Application.Quit();
                    return;
                case "":
                    return;
                default:
                    Print("unknown line: " + line);
                    return;
            }
            Frames(seconds);
            Report();
        }

        /// <summary>Runs frames for this much real time (the game's time may be scaled).</summary>
        public void Frames(float seconds)
        {
            // The 1e-4 margin stops accumulated float error from adding an extra frame. For
            // seconds = 1/60 the loop runs once, because t = 1/60 fails the test. For seconds = 1
            // it runs 60 times. The loop stops early once quit is requested.
            for (float t = 0; t < seconds - 1e-4f && !Quit; t += FrameSeconds)
            {
                Engine.Step(FrameSeconds);
            }
        }

        /// <summary>A mouse click on a named object: its mouse messages, then its click targets.</summary>
        private void Click(string name)
        {
            GameObject target = GameObject.Find(name);
            if (!target)
            {
                Print("nothing named " + name);
                return;
            }
            // Clicking the same object twice sends no OnMouseExit between the clicks.
            if (lastClicked && lastClicked != target) Engine.SendToObject(lastClicked, "OnMouseExit");
            lastClicked = target;
            Engine.SendToObject(target, "OnMouseOver");
            Engine.SendToObject(target, "OnMouseDown");
            Button button = target.GetComponent<Button>();
            try
            {
                // When a Button is present but not interactable or not enabled, nothing is
                // invoked, and no OnClick message is sent either.
                if (button) { if (button.interactable && button.enabled) button.onClick.Invoke(); }
                else Engine.SendToObject(target, "OnClick");
            }
            catch (Exception e)
            {
                // An exception from the click handlers is recorded and printed instead of ending
                // the run.
                Thrown(e);
            }
        }

        private void Thrown(Exception e)
        {
            Exceptions.Add(e);
            Print("exception: " + e);
        }

        /// <summary>Prints what changed since the last report.</summary>
        public void Report()
        {
            // Each kind of component is keyed by its own object, so a change in one component does
            // not hide a change in another on the same GameObject.
            foreach (GameObject g in Scene())
            {
                foreach (TextMesh mesh in g.GetComponents<TextMesh>()) Show(mesh, g.name + ": " + mesh.text);
                // Disabled Text components are not reported.
                foreach (Text text in g.GetComponents<Text>().Where(t => t.enabled)) Show(text, g.name + ": " + text.text);
                foreach (AudioSource source in g.GetComponents<AudioSource>())
                {
                    // Audio, axes, position and scale lines are passed onlyChanges = true, so
                    // their first value is recorded silently and only later changes print.
                    Show(source, "audio " + g.name + ": volume " + source.volume.ToString("0.00") + (source.mute ? ", muted" : ""), true);
                }
                foreach (WMG_Series series in g.GetComponents<WMG_Series>())
                {
                    Show(series, "graph " + g.name + ": " + string.Join(" ", series.pointValues.Select(p => p.ToString())));
                }
                foreach (VectorGrid vectorGrid in g.GetComponents<VectorGrid>())
                {
                    Show(vectorGrid, "vector grid " + g.name + ": " + vectorGrid.m_GridWidth + "x" + vectorGrid.m_GridHeight);
                }
                foreach (WMG_Axis_Graph axes in g.GetComponents<WMG_Axis_Graph>())
                {
                    Show(axes, "axes " + g.name + ": ticks and labels " + (axes.hideXTicks || axes.hideYLabels ? "hidden" : "shown"), true);
                }
                if (g.GetComponent<BedMovement>() || g.GetComponent<LaserMovement>())
                {
                    Show(g, "position " + g.name + ": " + g.transform.position, true);
                }
                if (g.GetComponent<GraphLineLerp>() || g.GetComponent<YGraphLineLerp>() || g.GetComponent<ScaleObjectUP>())
                {
                    Show(g.transform, "scale " + g.name + ": " + g.transform.localScale, true);
                }
                foreach (FalseColourImageGenerator grid in g.GetComponents<FalseColourImageGenerator>())
                {
                    // Only squares that are not null are listed, each by the name of its material.
                    Show(grid, "grid " + g.name + ": " + string.Join(" ", grid.allSquares.Where(s => s).Select(s => s.GetComponent<MeshRenderer>().material.name)));
                }
            }
            string gui = string.Join(" ", GUI.Drawn.Select(d => "[" + d + "]"));
            // Drawn IMGUI items are compared as one joined string. A change from some items to
            // none prints "(none)".
            if (gui != shownGui)
            {
                shownGui = gui;
                Print("gui: " + (gui.Length == 0 ? "(none)" : gui));
            }
        }

        private void Show(object key, string text, bool onlyChanges = false)
        {
            string old;
            // Text that has not changed is skipped.
            if (shown.TryGetValue(key, out old) && old == text) return;
            // old is null exactly when the key is new, because TryGetValue leaves it at default.
            bool first = old == null;
            shown[key] = text;
            // A first sighting is not printed if it is only-changes or its text is empty, meaning
            // it ends in ": ". For example, a TextMesh that starts as "a: " is silent, but a later
            // "a: hi" prints. Changes after the first always print, including back to empty.
            if (first && (onlyChanges || text.EndsWith(": "))) return;
            // Continuation lines are indented four spaces so that multi-line text stays grouped
            // under its object.
            Print(text.Replace("\n", "\n    "));
        }

        private static IEnumerable<GameObject> Scene()
        {
            return Engine.ActiveObjects();
        }

        private void Print(string text)
        {
            output.WriteLine(text);
        }
    }
}
