/*
 * Drives the extension end to end through the example host. Each test builds a fresh host over the
 * opened sample cache with Start, queues the user's answers with Expect, and then presses toolbar
 * buttons or taps map coordinates. It then checks Seen, which holds the message texts and form
 * titles in the order they came, and the rows of the cache's SWAAT and RedlinePoint sources.
 * Answers are used in queue order, one per modal form, so a test's queue must match the exact
 * sequence of forms its actions open. A form left without an answer is closed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ARM360.SyncManager;
using Xunit;

namespace Zendano.ARM360.SWAATExtension.Tests
{
    public class JobTests : ExtensionTest
    {
        [Fact]
        public void LoadsIntoTheHostAndStartsItsSynchronization()
        {
            Start();

            var extension = Host.Extension;
            Assert.Same(extension, extension.Content);
            Assert.Equal(new object[] { "SWAAT", "SWAAT", "Zendano.ARM360.SWAATExtension.dll", "1.0.0.0", true, 3, 0 },
                new object[] { extension.ControlName, extension.DisplayText, extension.FileName, extension.Version, extension.Group, extension.Order, extension.MapLayers.Count });
            Assert.NotNull(extension.DisplayImage);
            // Single fails if the new host's map was registered with the synchronizer twice or not
            // at all, so one Start must add exactly one registration for its map.
            SyncRegistration sync = MobileSynchronizer.Registrations.Values.Single(r => r.Map == Host.Map);
            // Layers are compared joined in order, so the inspection layer must precede the
            // redline layer. An interval of 15 is the config's SyncInterval text, which RuleTests
            // rewrites to show that a non-numeric value drops the registration.
            Assert.Equal(new object[] { "http://localhost/arm360/swaat", 15, 1, "SWAAT,RedlinePoint" },
                new object[] { sync.URL, sync.Interval, sync.Runs, string.Join(",", sync.Layers) });

            // After Shutdown the tool button must still be pressable without throwing, but must no
            // longer put an action on the map.
            Host.Extension.Shutdown();
            Press("SWAATButton");
            Assert.Null(Host.Map.MapAction);
        }

        [Fact]
        public void WarnsOnceOfAConfigOfAnotherVersion()
        {
            Configure("<Version>1.0.0.0</Version>", "<Version>0.9.0.0</Version>");
            // The first answer takes the version warning and the second cancels the inspection
            // form.
            Expect(Click("OK"), Click("CancelButton"));
            Start();
            Press("SWAATButton");
            Tap(650, 350);

            // Two entries, with the warning first, show that the version check warned at Start
            // only and not again on Press or Tap.
            Assert.Equal(2, Seen.Count);
            Assert.StartsWith("WARNING: Your configuration file Zendano.ARM360.SWAATExtension.config does not match", Seen[0]);
            Assert.Equal("Structures: MH-102", Seen[1]);
        }

        [Fact]
        public void AddsAnInspectionOfTheAssetNearTheTap()
        {
            Start();
            Expect(Inspect("Clean"));
            Press("SWAATButton");
            // The tap lies about 14.1 units from MH-102's point at (650,350), since sqrt(10² +
            // 10²) is 14.14. That is close enough to select it.
            Tap(660, 340);

            Assert.Equal(new[] { "Structures: MH-102" }, Seen);
            var row = Rows("SWAAT").Last();
            // The inspection is stored at the asset's own point, not at the tapped coordinate.
            Assert.True(IsAt(row, 650, 350));
            // With both no-defect boxes checked, S1 to S3 and F1 to F3 are "0" and both ratings
            // are "1" (Excellent). Constraint None gives "0", action Clean gives "1", and the
            // form's default type NPDES is stored as "N". The date is compared by day only.
            Assert.Equal(new object[] { 1, "MH-102", "N", "0", "0", "0", "0", "1", "0", "0", "0", "1", "1", Environment.UserName, DateTime.Today },
                new object[] { row["ElementType"], row["INSPECTIONID"], row["INSPECTIONTYPE"], row["INSPECTIONCONSTRAINT"], row["S1"], row["S2"], row["S3"], row["SRATE"],
                    row["F1"], row["F2"], row["F3"], row["FRATE"], row["INSPECTIONACTION"], row["INSPECTOR"], ((DateTime)row["INSPECTIONDATE"]).Date });
        }

        [Fact]
        public void AddsARedlinePoint()
        {
            Start();
            Expect(f =>
            {
                Find<ComboBox>(f, "ElementTypeComboBox").Text = "Pipe";
                Find<TextBox>(f, "NotesTextBox").Text = "New inlet";
                Click("OkButton")(f);
            });
            Press("RedlineButton");
            // A redline, unlike an inspection, is placed at the tap itself, as IsAt below checks.
            Tap(300, 500);

            Assert.Equal(new[] { "Redline Point" }, Seen);
            var row = Rows("RedlinePoint").Last();
            Assert.True(IsAt(row, 300, 500));
            // Two rows, because the sample cache already holds one redline. Element type Pipe is
            // stored as 3.
            Assert.Equal(new object[] { 2, 3, "New inlet" }, new object[] { Rows("RedlinePoint").Length, row["ElementType"], row["NOTES"] });
        }

        [Fact]
        public void EditsAnInspectionAndARedlinePoint()
        {
            Start();
            Expect(f =>
            {
                // The form shows the stored values. S1 None with S3 Broken reads as Fair, because
                // the worst filled slot is the third (see RuleTests).
                Assert.Equal(new[] { "Routine", "None", "Broken", "Fair", "Cover rim broken" },
                    new[] { "InspectionTypeComboBox", "StructuralDefect1ComboBox", "StructuralDefect3ComboBox", "StructuralRatingLabel", "NotesTextBox" }.Select(n => Find<Control>(f, n).Text));
                Find<ComboBox>(f, "InspectionActionComboBox").Text = "Replace";
                Click("OkButton")(f);
            }, Click("OK"), f =>
            {
                Assert.Equal("Swale/Ditch", Find<ComboBox>(f, "ElementTypeComboBox").Text);
                Assert.Equal("Unmapped ditch inlet", Find<TextBox>(f, "NotesTextBox").Text);
                Find<TextBox>(f, "NotesTextBox").Text = "Inlet mapped";
                Click("OkButton")(f);
            }, Click("OK"));
            // One press serves both taps: the edit tool stays active and picks the SWAAT row
            // first, then the redline near (600,125).
            Press("Edit_Button");
            Tap(155, 145);
            Tap(600, 125);

            Assert.Equal(new[] { "Edit SWAAT", "SWAAT feature has been updated.", "Redline Point", "Redline Point has been updated." }, Seen);
            // Replace is stored as "3", the kept Routine type as "R" and the Fair rating as "2".
            Assert.Equal(new object[] { "3", "R", "2" }, new[] { "INSPECTIONACTION", "INSPECTIONTYPE", "SRATE" }.Select(n => Rows("SWAAT")[0][n]));
            Assert.Equal("Inlet mapped", Rows("RedlinePoint")[0]["NOTES"]);
        }

        [Fact]
        public void DeletesAnInspectionAndARedlinePoint()
        {
            Start();
            // Answers alternate: Yes confirms a deletion, then OK dismisses its notice, once for
            // each layer.
            Expect(Click("Yes"), Click("OK"), Click("Yes"), Click("OK"));
            Press("Delete_Button");
            Tap(150, 150);
            Press("Delete_Button");
            Tap(600, 120);

            Assert.Equal(new[] { "Delete SWAAT feature?", "SWAAT feature has been deleted.", "Delete Redline Point feature?", "Redline Point feature has been deleted." }, Seen);
            // The sample cache holds one row in each layer, so both tables end empty.
            Assert.Empty(Rows("SWAAT"));
            Assert.Empty(Rows("RedlinePoint"));
        }

        [Fact]
        public void InspectionFormRatesTheDefectsChosen()
        {
            Start();
            Expect(f =>
            {
                Assert.Equal("NPDES", Find<ComboBox>(f, "InspectionTypeComboBox").Text);
                Assert.Equal("Not Set", Find<Label>(f, "StructuralRatingLabel").Text);
                Find<ComboBox>(f, "StructuralDefect1ComboBox").Text = "Cracked";
                // A defect in the first slot alone gives Failed.
                Assert.Equal("Failed", Find<Label>(f, "StructuralRatingLabel").Text);
                Find<CheckBox>(f, "NoStructuralDefectsCheckBox").Checked = true;
                // Checking the box overrides the chosen defect: the rating becomes Excellent, and
                // the defect box is disabled and cleared.
                Assert.Equal("Excellent", Find<Label>(f, "StructuralRatingLabel").Text);
                Assert.False(Find<ComboBox>(f, "StructuralDefect1ComboBox").Enabled);
                Assert.Equal("", Find<ComboBox>(f, "StructuralDefect1ComboBox").Text);
                Click("CancelButton")(f);
            });
            Press("SWAATButton");
            Tap(650, 350);

            Assert.Equal(new[] { "Structures: MH-102" }, Seen);
        }

        [Fact]
        public void ResetsAndSetsTheToolbarButtons()
        {
            Start();
            var items = ((ToolStrip)Host.Extension.Content.Controls["SWAATToolStrip"]).Items.Cast<ToolStripButton>().ToList();
            items.ForEach(b => b.Checked = true);

            Host.Extension.ResetToolStatus();
            // The control name is matched ignoring case and surrounding spaces, and only
            // Edit_Button is disabled.
            Host.Extension.SetControlStatus(" EDIT_button ", false);

            Assert.All(items, b => Assert.False(b.Checked));
            Assert.Equal(new[] { "Edit_Button" }, items.Where(b => !b.Enabled).Select(b => b.Name));
        }

        [Fact]
        public void EditCommandStartsTheEditTool()
        {
            Start();
            Expect(Click("CancelButton"));
            // The command text reaches the same edit tool as Edit_Button, so the tap opens the
            // "Edit SWAAT" form, which is then cancelled.
            Host.Extension.ExecuteCommand("edit|options");
            Tap(150, 150);

            Assert.Equal(new[] { "Edit SWAAT" }, Seen);
        }

        [Fact]
        public void ToolsTellOfAMissingLayer()
        {
            // The layer is removed before Start, so the host is built over a cache that lacks it.
            Cache.FeatureSources.RemoveAll(f => f.Name == "RedlinePoint");
            Start();
            // With nothing queued, Answer closes the missing-layer message box but still records
            // its text in Seen.
            Press("RedlineButton");
            // Edit and Delete need the redline layer too, but they report its absence by throwing
            // from the click rather than by a message box.
            Assert.Equal("[MISSING LAYER] Unable to locate the map layer named 'RedlinePoint'.", Assert.Throws<Exception>(() => Press("Edit_Button")).Message);
            Assert.Equal("[MISSING LAYER] Unable to locate the map layer named 'RedlinePoint'.", Assert.Throws<Exception>(() => Press("Delete_Button")).Message);
            Cache.FeatureSources.RemoveAll(f => f.Name == "SWAAT");
            Press("SWAATButton");

            // Only the two boxes appear in Seen: the exceptions from Edit and Delete added
            // nothing.
            Assert.Equal(new[] { "[MISSING LAYER] Unable to locate the map layer named 'RedlinePoint'.", "[MISSING LAYER] Unable to locate the map layer named 'SWAAT'." }, Seen);
        }
    }
}
