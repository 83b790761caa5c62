using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ESRI.ArcGIS.Mobile.FeatureCaching;
using ESRI.ArcGIS.Mobile.Geometries;
using Xunit;
using Zendano.ARM360.SWAATExtension.Example;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Zendano.ARM360.SWAATExtension.Tests
{
    /// <summary>
    /// The example host over a fresh copy of the sample cache, with a user who answers each modal form
    /// that comes to the front in turn, as queued by Expect, and closes any other.
    /// </summary>
    public abstract class ExtensionTest : IDisposable
    {
        private static readonly string ConfigPath = Path.Combine(
            Path.GetDirectoryName(new Uri(typeof(ARM360SWAATControl).Assembly.CodeBase).LocalPath), "Zendano.ARM360.SWAATExtension.config");

        private readonly Queue<Action<Form>> _answers = new Queue<Action<Form>>();
        private Form _last;
        private string _config;

        /// <summary>The message of each message box and the title of each other form, as they came.</summary>
        protected readonly List<string> Seen = new List<string>();
        protected readonly MobileCache Cache;
        protected HostWindow Host;

        protected ExtensionTest()
        {
            Application.Idle += Answer;
            Cache = new MobileCache(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SampleCache.xml"));
            Cache.Open();
        }

        public void Dispose()
        {
            Application.Idle -= Answer;
            if (Host != null)
                Host.Dispose();
            if (_config != null)
                File.WriteAllText(ConfigPath, _config);
        }

        protected void Start()
        {
            if (Host != null)
                Host.Dispose();
            Host = new HostWindow(Cache);
        }

        /// <summary>Rewrites the extension's config file until the test ends.</summary>
        protected void Configure(string from, string to)
        {
            string text = File.ReadAllText(ConfigPath);
            Assert.Contains(from, text);
            _config = _config ?? text;
            File.WriteAllText(ConfigPath, text.Replace(from, to));
        }

        protected void Expect(params Action<Form>[] answers)
        {
            foreach (Action<Form> answer in answers)
                _answers.Enqueue(answer);
        }

        private void Answer(object sender, EventArgs e)
        {
            Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f != _last);
            if (form == null)
                return;
            _last = form;
            FieldInfo message = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            Seen.Add(message == null ? form.Text : (string)message.GetValue(form));
            if (_answers.Count > 0)
                _answers.Dequeue()(form);
            else
                form.Close();
        }

        protected void Press(string button)
        {
            ((ToolStrip)Host.Extension.Content.Controls["SWAATToolStrip"]).Items[button].PerformClick();
        }

        protected void Tap(double x, double y)
        {
            Host.Map.Tap(new Coordinate(x, y));
        }

        protected DataRow[] Rows(string layer)
        {
            return Cache.FeatureSources.Single(f => f.Name == layer).GetDataTable().Rows.Cast<DataRow>().ToArray();
        }

        protected static bool IsAt(DataRow row, double x, double y)
        {
            return ((FeatureDataRow)row).Geometry.Distance(new ESRI.ArcGIS.Mobile.Geometries.Point(new Coordinate(x, y))) == 0;
        }

        protected static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>Clicks the button of that name, or of that text on a message box.</summary>
        protected static Action<Form> Click(string button)
        {
            return f => ((IButtonControl)(f.Controls.Find(button, true).FirstOrDefault() ?? f.Controls.OfType<Button>().Single(b => b.Text == button))).PerformClick();
        }

        /// <summary>Fills in an inspection with no defects and the action, then presses OK.</summary>
        protected static Action<Form> Inspect(string action)
        {
            return f =>
            {
                Find<CheckBox>(f, "NoStructuralDefectsCheckBox").Checked = true;
                Find<CheckBox>(f, "NoFunctionalDefectsCheckBox").Checked = true;
                Find<ComboBox>(f, "InspectionContraintComboBox").Text = "None";
                Find<ComboBox>(f, "InspectionActionComboBox").Text = action;
                Click("OkButton")(f);
            };
        }
    }
}
