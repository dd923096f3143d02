using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZeitrelaisKonfigurator.Tests
{
    /// <summary>
    /// Drives the program's forms as a user would, without a modal dialog ever waiting: each
    /// dialog that opens while an action runs is filled in (if fill is given) and answered by
    /// pressing a button, in the order given; a dialog left without an answer is closed.
    /// </summary>
    static class Ui
    {
        public static List<string> Answer(Action action, Action<Form> fill, params string[] buttons)
        {
            List<string> shown = new List<string>();
            Queue<string> answers = new Queue<string>(buttons);
            HashSet<Form> answered = new HashSet<Form>();
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += (s, e) =>
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !answered.Contains(f)).ToList())
                {
                    answered.Add(dialog);
                    FieldInfo message = dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    shown.Add(message != null ? (string)message.GetValue(dialog) : dialog.Text);
                    if (fill != null)
                    {
                        fill(dialog);
                    }
                    string answer = answers.Count > 0 ? answers.Dequeue() : null;
                    Button button = All(dialog).OfType<Button>().FirstOrDefault(b => b.Text == answer);
                    if (button != null)
                    {
                        // pressed after this tick, so that the dialogs the press opens get answered too
                        dialog.BeginInvoke((MethodInvoker)(() =>
                        {
                            try
                            {
                                button.PerformClick();
                            }
                            finally
                            {
                                if (!dialog.IsDisposed && dialog.Visible && dialog.DialogResult == DialogResult.None)
                                {
                                    // still open, e.g. after Download or after the press threw: the next
                                    // answer is for it again
                                    answered.Remove(dialog);
                                }
                            }
                        }));
                    }
                    else
                    {
                        dialog.Close();
                    }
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
            return shown;
        }

        /// <summary>
        /// Types the file name into a file dialog.
        /// </summary>
        public static Action<Form> FileName(string path)
        {
            return dialog =>
            {
                ComboBox fileNameBox = dialog.Controls.OfType<ComboBox>().FirstOrDefault(c => c.Text == "" && c.GetType() == typeof(ComboBox));
                if (fileNameBox != null)
                {
                    fileNameBox.Text = path;
                }
            };
        }

        public static IEnumerable<Control> All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        /// <summary>
        /// The main window as the program starts it, shown.
        /// </summary>
        public static MainForm StartMainForm()
        {
            MainForm mainForm = new MainForm();
            mainForm.Show();
            Application.DoEvents();
            return mainForm;
        }

        public static void Click(MainForm mainForm, string menuItem)
        {
            Get<ToolStripMenuItem>(mainForm, menuItem).PerformClick();
        }
    }
}
