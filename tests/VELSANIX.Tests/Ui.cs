using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace VELSANIX.Tests
{
    /// <summary>
    /// Drives the program's windows from a test: runs code while a handler answers each window
    /// that opens (modal ones included), and pumps messages until a condition holds.
    /// </summary>
    public static class Ui
    {
        /// <summary>Texts of every message box shown while Run was answering.</summary>
        public static readonly List<string> Messages = new List<string>();

        /// <summary>
        /// Runs action; each form that opens meanwhile (other than those open before) is passed to
        /// answer once it is visible. Message boxes are answered by pressing the button whose text
        /// is in buttons order ("Yes", then "OK", ...), and their text is added to Messages.
        /// </summary>
        public static void Run(Action action, Func<Form, bool> answer = null, params string[] buttons)
        {
            HashSet<Form> seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (seen.Contains(f) || !f.Visible)
                        continue;
                    if (IsMessageBox(f))
                    {
                        seen.Add(f);
                        Messages.Add(string.Join(" ", AllControls(f).OfType<Label>().Select(l => l.Text)));
                        Button b = AllControls(f).OfType<Button>().FirstOrDefault(x => buttons.Contains(x.Text)) ?? AllControls(f).OfType<Button>().Last();
                        b.PerformClick();
                    }
                    else if (answer != null && answer(f))
                        seen.Add(f);
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
        }

        /// <summary>Shows the form modally; answer handles it (and any window it opens) once it is up.</summary>
        public static DialogResult ShowDialog(Form form, Func<Form, bool> answer, params string[] buttons)
        {
            DialogResult result = DialogResult.None;
            Run(() => result = form.ShowDialog(), answer, buttons);
            return result;
        }

        /// <summary>Shows the form modally; true if it closed by itself within timeoutMs (else it is closed, false).</summary>
        public static bool ClosesBy(Form form, int timeoutMs)
        {
            bool timedOut = false;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = timeoutMs };
            timer.Tick += (s, e) => { timer.Stop(); timedOut = true; form.Close(); };
            form.Shown += (s, e) => timer.Start();
            form.ShowDialog();
            timer.Dispose();
            return !timedOut;
        }

        /// <summary>For an answer handler: runs action on form's thread after the handler returns.</summary>
        public static bool Later(Form form, Action action)
        {
            form.BeginInvoke(action);
            return true;
        }

        /// <summary>Types text into box key by key as a user does ('\r' is the Enter key).</summary>
        public static void Type(TextBox box, string text)
        {
            System.Reflection.MethodInfo wndProc = typeof(TextBox).GetMethod("WndProc", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            box.Focus();
            foreach (char c in text)
                wndProc.Invoke(box, new object[] { Message.Create(box.Handle, 0x0102, (IntPtr)c, IntPtr.Zero) });   // WM_CHAR
        }

        public static bool IsMessageBox(Form f)
        {
            return f.GetType() == typeof(Form) && f.FormBorderStyle == FormBorderStyle.FixedDialog;
        }

        /// <summary>Answers an open or save file dialog with path; false when f is not one.</summary>
        public static bool AnswerFileDialog(Form f, string path)
        {
            Button ok = AllControls(f).OfType<Button>().FirstOrDefault(b => b.Text == "Open" || b.Text == "Save" || b.Text == "&Open" || b.Text == "&Save");
            if (ok == null)
                return false;
            foreach (ComboBox c in AllControls(f).OfType<ComboBox>().Where(c => c.DropDownStyle != ComboBoxStyle.DropDownList))
                c.Text = path;
            ok.PerformClick();
            return true;
        }

        public static IEnumerable<Control> AllControls(Control c)
        {
            foreach (Control child in c.Controls)
            {
                yield return child;
                foreach (Control x in AllControls(child))
                    yield return x;
            }
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)AllControls(parent).First(c => c.Name == name);
        }

        /// <summary>Answers a file dialog (Mono's Save/Open window): types path as the file name and presses its button.</summary>
        public static bool FileDialog(Form f, string path)
        {
            ComboBox name = AllControls(f).OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
            if (name == null)
                return false;
            name.Text = path;
            AllControls(f).OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
            return true;
        }

        /// <summary>Pumps window messages until condition holds; false after timeoutMs.</summary>
        public static bool WaitFor(Func<bool> condition, int timeoutMs = 20000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!condition())
            {
                if (DateTime.Now > end)
                    return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }
    }
}
