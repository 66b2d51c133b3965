using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace VELVATEC.Tests
{
    /// <summary>
    /// Drives forms as a user would. Run does a step on the UI thread while a timer answers every
    /// modal dialog the step opens: a message box is answered with the given button and its text
    /// kept; any other dialog goes to fill, which fills it in and closes it.
    /// </summary>
    static class Ui
    {
        static readonly Type MessageBoxForm = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic);
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        public static List<string> Run(Action step, DialogResult answer = DialogResult.Yes, Action<Form> fill = null)
        {
            List<string> texts = new List<string>();
            ArrayList seen = new ArrayList(Application.OpenForms);
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form f in new ArrayList(Application.OpenForms))
                {
                    if (!f.Modal || !f.Visible || seen.Contains(f))
                        continue;
                    seen.Add(f);
                    if (f.GetType() == MessageBoxForm)
                    {
                        texts.Add((string)MessageBoxForm.GetField("msgbox_text", Any).GetValue(f));
                        f.DialogResult = answer;
                    }
                    else if (fill != null)
                        fill(f);
                    else
                        f.DialogResult = DialogResult.Cancel;
                }
            };
            timer.Start();
            try { step(); }
            finally { timer.Dispose(); }
            return texts;
        }

        /// <summary>Shows the form, so its Load handler runs.</summary>
        public static T Open<T>(T form) where T : Form
        {
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static T Get<T>(object o, string field)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, Any);
                if (f != null)
                    return (T)f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, field);
        }

        public static object Call(object o, string method, params object[] args)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(method, Any | BindingFlags.DeclaredOnly);
                if (m != null)
                    return m.Invoke(o, args);
            }
            throw new MissingMethodException(o.GetType().Name, method);
        }

        public static void Set(object form, string control, string text)
        {
            Get<Control>(form, control).Text = text;
        }

        public static void Click(object form, string button)
        {
            Get<ToolStripButton>(form, button).PerformClick();
        }

        /// <summary>Types path into Mono's save file dialog and presses Save.</summary>
        public static void SaveAs(Form dialog, string path)
        {
            List<Control> controls = new List<Control>();
            foreach (Control c in dialog.Controls)
                controls.Add(c);
            controls.FindLast(c => c.GetType() == typeof(ComboBox)).Text = path; // the file name box follows the file type box
            ((Button)controls.Find(c => c is Button && c.Text == "Save")).PerformClick();
        }

        /// <summary>Picks row in a search dialog, as a double-click on it does.</summary>
        public static void Pick(Form dialog, int row)
        {
            Call(dialog, "dataGridView_CellDoubleClick", null, new DataGridViewCellEventArgs(0, row));
        }
    }
}
