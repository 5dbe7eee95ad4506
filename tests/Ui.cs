using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using App.Barcodes;
using MessagingToolkit.Barcode;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Helpers for driving the forms as a user would.</summary>
    static class Ui
    {
        static Ui()
        {
            // The steps of Program.Main before its message loop.
            AppBootstrap.Initialize();
            StartupConfig.Load();
            App.Barcodes.Environment.VersionGUID = "cbf48402-3d2b-4c63-9342-1555caeaafd1";
            if (!TempNameSource.IsValid() || !App.Barcodes.Environment.IsValid())
            {
                App.Barcodes.Environment.Register();
            }
        }

        public static void Start() { }

        private static MainForm form;

        /// <summary>
        /// The one main window, as Program runs it: its pages are kept for the whole process, so
        /// every test shares it.
        /// </summary>
        public static MainForm Form
        {
            get
            {
                if (form == null)
                {
                    form = new MainForm();
                    form.Show();
                }
                return form;
            }
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
        }

        /// <summary>
        /// Runs the action; every modal window it opens is closed from inside its modal loop (its
        /// message text recorded), or handed to the given answer first.
        /// </summary>
        public static List<string> Modals(Action action, Func<Form, bool> answer = null)
        {
            var seen = new List<string>();
            var timer = new Timer { Interval = 150 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    if (answer != null && answer(form)) continue;
                    seen.Add(MessageOf(form));
                    form.Close();
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }

        static string MessageOf(Form form)
        {
            var texts = form.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                .Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(form)).Where(t => !string.IsNullOrEmpty(t));
            return string.Join("|", new[] { form.Text }.Concat(texts));
        }

        public static Result Decode(System.Drawing.Image image)
        {
            return new BarcodeDecoder().Decode(new System.Drawing.Bitmap(image), new Dictionary<DecodeOptions, object> { { DecodeOptions.TryHarder, true } });
        }
    }
}
