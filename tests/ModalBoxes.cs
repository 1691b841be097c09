using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Syrofen.Idaho.AutoCAD.Tests
{
    /// <summary>
    /// Answers the modal boxes and dialogs that an action opens, and tells what each showed: its
    /// caption, its message, and the texts of its buttons and lists.
    /// </summary>
    public static class ModalBoxes
    {
        /// <summary>
        /// Closes each box with the answer; a file dialog gets the file name typed in and is
        /// accepted when one is given.
        /// </summary>
        public static List<string> Answer(DialogResult answer, Action action, string fileName = null)
        {
            List<string> shown = new List<string>();
            HashSet<Form> answered = new HashSet<Form>();
            using (Timer timer = new Timer { Interval = 20 })
            {
                timer.Tick += (sender, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().LastOrDefault(form => form.Modal && form.Visible);
                    if (box == null || !answered.Add(box))
                        return;
                    FieldInfo message = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    List<Control> controls = AllControls(box).Where(control => control.GetType() == typeof(Button) || control.GetType() == typeof(ComboBox)).ToList();
                    shown.Add(box.Text + (message == null ? "" : ": " + message.GetValue(box)) + " [" + string.Join(", ", controls.Select(control => control.Text)) + "]");
                    ComboBox fileNameBox = controls.OfType<ComboBox>().FirstOrDefault(combo => combo.DropDownStyle == ComboBoxStyle.DropDown);
                    if (fileName != null && fileNameBox != null)
                    {
                        fileNameBox.Text = fileName;
                        controls.OfType<Button>().First(button => button.Text == "Open" || button.Text == "Save").PerformClick();
                    }
                    else
                        box.DialogResult = answer;
                };
                timer.Start();
                action();
            }
            return shown;
        }

        private static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                yield return control;
                foreach (Control child in AllControls(control))
                    yield return child;
            }
        }
    }
}
