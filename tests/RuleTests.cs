/*
 * Checks the rules the inspection and redline forms keep, how a tap picks an asset and its layer,
 * and how the config's layer name, URL and interval are read. Each test uses the same fixture as
 * JobTests: Start builds the host, Expect queues answers that usually assert on the open form
 * before closing it, and Seen records every modal form in turn. Where a form refuses input, its
 * message box comes between two sightings of the same form, because Answer records whichever modal
 * form is newest once the box closes.
 */
using System.Linq;
using System.Windows.Forms;
using ARM360.SyncManager;
using Xunit;
using Zendano.ARM360.SWAATExtension.Example;

namespace Zendano.ARM360.SWAATExtension.Tests
{
    public class RuleTests : ExtensionTest
    {
        [Fact]
        public void RatingsFollowTheWorstDefectAndTheNoDefectsBoxes()
        {
            Start();
            Expect(f =>
            {
                // Both groups follow one rule: the lowest slot holding a defect sets the rating.
                // Slot 1 gives Failed, slot 2 Poor and slot 3 Fair. The no-defects box gives
                // Excellent, and nothing chosen gives Not Set.
                foreach (var group in new[] { new[] { "Structural", "Cracked" }, new[] { "Functional", "Debris" } })
                {
                    ComboBox[] defects = Enumerable.Range(1, 3).Select(i => Find<ComboBox>(f, group[0] + "Defect" + i + "ComboBox")).ToArray();
                    Label rating = Find<Label>(f, group[0] + "RatingLabel");
                    CheckBox none = Find<CheckBox>(f, "No" + group[0] + "DefectsCheckBox");

                    defects[2].Text = group[1];
                    Assert.Equal("Fair", rating.Text);
                    defects[1].Text = group[1];
                    Assert.Equal("Poor", rating.Text);
                    // Slot 1 is now filled, so Failed wins over the defects in slots 2 and 3.
                    defects[0].Text = group[1];
                    Assert.Equal("Failed", rating.Text);
                    // With slot 1 back to None, slot 2 is the worst filled slot, so the rating
                    // falls to Poor.
                    defects[0].Text = "None";
                    Assert.Equal("Poor", rating.Text);
                    none.Checked = true;
                    Assert.Equal("Excellent", rating.Text);
                    Assert.All(defects, d => Assert.False(d.Enabled || d.Text.Length > 0));
                    // Unchecking does not bring back the cleared defects: the boxes are enabled
                    // but empty, so the rating is Not Set.
                    none.Checked = false;
                    Assert.Equal("Not Set", rating.Text);
                    Assert.All(defects, d => Assert.True(d.Enabled));
                }
                Click("CancelButton")(f);
            });
            Press("SWAATButton");
            Tap(650, 350);

            // The one entry is the form title; cancelling shows no message.
            Assert.Single(Seen);
        }

        [Fact]
        public void InspectionFormRefusesWhatIsMissingInTurn()
        {
            Start();
            // Each refusal takes two answers: one for the form and one OK for its message box. The
            // form stays open, so the next answer fills it further.
            Expect(Click("OkButton"), Click("OK"),
                f => { Find<ComboBox>(f, "InspectionContraintComboBox").Text = "Traffic"; Click("OkButton")(f); }, Click("OK"),
                f => { Find<CheckBox>(f, "NoStructuralDefectsCheckBox").Checked = true; Click("OkButton")(f); }, Click("OK"),
                f => { Find<CheckBox>(f, "NoFunctionalDefectsCheckBox").Checked = true; Click("OkButton")(f); }, Click("OK"),
                f => { Find<ComboBox>(f, "InspectionTypeComboBox").SelectedIndex = -1; Find<ComboBox>(f, "InspectionActionComboBox").Text = "Clean"; Click("OkButton")(f); }, Click("OK"),
                Click("CancelButton"));
            Press("SWAATButton");
            Tap(650, 350);

            // Odd entries are the messages. Even entries are the same form seen again after each
            // box.
            Assert.Equal(new[] { "Please select an inspection contraint to continue.", "Please enter the structural inspection details to continue.",
                "Please enter the functional inspection details to continue.", "Please select an inspection action to continue.",
                "Please select an inspection type to continue." }, Seen.Where((s, i) => i % 2 == 1));
            // Only the sample's own row remains, because the last answer cancels.
            Assert.Single(Rows("SWAAT"));
        }

        [Fact]
        public void RedlineFormRefusesAnEmptyElementType()
        {
            Start();
            Expect(Click("OkButton"), Click("OK"), Click("CancelButton"));
            Press("RedlineButton");
            Tap(300, 500);

            // The form title appears before and after the refusal message, and Cancel then leaves
            // only the sample's redline.
            Assert.Equal(new[] { "Redline Point", "Please select an element type to continue.", "Redline Point" }, Seen);
            Assert.Single(Rows("RedlinePoint"));
        }

        [Fact]
        public void NothingIsAddedWhenCancelledOrNoAssetIsNear()
        {
            Start();
            Expect(Click("CancelButton"));
            Press("SWAATButton");
            Tap(650, 350);
            // No asset lies near (50,500), so this tap opens no form.
            Tap(50, 500);

            Assert.Equal(new[] { "Structures: MH-102" }, Seen);
            Assert.Single(Rows("SWAAT"));
        }

        [Fact]
        public void TheNearestAssetIsInspectedAtItsOwnPoint()
        {
            Start();
            Expect(Inspect("Clean"));
            Press("SWAATButton");
            // The tap is about 21.2 units from MH-103's point at (190,120), and that asset is
            // chosen.
            Tap(175, 135);

            Assert.Equal(new[] { "Structures: MH-103" }, Seen);
            Assert.True(IsAt(Rows("SWAAT").Last(), 190, 120));
        }

        [Fact]
        public void PickerChoosesTheLayerOrCancelsTheInspection()
        {
            Start();
            Expect(f =>
            {
                ListBox layers = Find<ListBox>(f, "LayerListBox");
                // Assets of two layers lie near (400,230), so a picker opens before the inspection
                // form.
                Assert.Equal(new[] { "Structures", "SwalesAndDitches" }, layers.Items.Cast<string>());
                layers.SelectedIndex = 1;
                Click("OkButton")(f);
            }, Inspect("Clean"), Click("CancelButton"));
            Press("SWAATButton");
            Tap(400, 230);
            // Cancelling the picker on the second tap opens no inspection form and adds no row.
            Tap(400, 230);

            Assert.Equal(new[] { "Select Asset Layer", "SwalesAndDitches: SW-200", "Select Asset Layer" }, Seen);
            Assert.Equal(2, Rows("SWAAT").Length);
            // Only the first tap added a row, and it lies at (400,230).
            Assert.True(IsAt(Rows("SWAAT").Last(), 400, 230));
        }

        [Fact]
        public void RedlinePointIsInspectedAsTheSubtypeOfItsElementType()
        {
            Start();
            Expect(f =>
            {
                // RL-1's element type is Swale/Ditch, so the form offers that subtype's defects,
                // such as Erosion.
                Assert.Contains("Erosion", Find<ComboBox>(f, "StructuralDefect1ComboBox").Items.Cast<string>());
                Inspect("Clean")(f);
            });
            Press("SWAATButton");
            Tap(600, 130);

            Assert.Equal(new[] { "RedlinePoint: RL-1" }, Seen);
            // The redline is inspected with element type 2, which is the code of Swale/Ditch, and
            // its own ID.
            Assert.Equal(new object[] { 2, "RL-1" }, new[] { "ElementType", "INSPECTIONID" }.Select(n => Rows("SWAAT").Last()[n]));
        }

        [Fact]
        public void DeleteAnsweredNoKeepsTheFeature()
        {
            Start();
            // No is the only answer, and the row stays.
            Expect(Click("No"));
            Press("Delete_Button");
            Tap(150, 150);

            Assert.Equal(new[] { "Delete SWAAT feature?" }, Seen);
            Assert.Single(Rows("SWAAT"));
        }

        [Fact]
        public void ConfiguredLayerNamesAreUsedElseTheDefaults()
        {
            // The configured SWAATMapLayerName is used as the layer to look up. No such layer
            // exists, so the press reports it missing.
            Configure("Name=\"SWAATMapLayerName\" Value=\"SWAAT\"", "Name=\"SWAATMapLayerName\" Value=\"Inspections\"");
            Start();
            Press("SWAATButton");
            // Configure reads the already rewritten text. Renaming the key leaves the setting
            // absent, so the default SWAAT applies after the next Start.
            Configure("Name=\"SWAATMapLayerName\"", "Name=\"Unused\"");
            Expect(Click("CancelButton"));
            Start();
            Press("SWAATButton");
            Tap(650, 350);

            // The missing-layer box came from the first host. The inspection form came from the
            // second host, which used the default layer.
            Assert.Equal(new[] { "[MISSING LAYER] Unable to locate the map layer named 'Inspections'.", "Structures: MH-102" }, Seen);
        }

        [Fact]
        public void SyncFallsBackToTheHostURLAndNeedsANumericInterval()
        {
            Configure("<URL>http://localhost/arm360/swaat</URL>", "<URL></URL>");
            Start();
            // An empty URL falls back to the host's own URL.
            Assert.Equal(HostWindow.HostURL, MobileSynchronizer.Registrations.Values.Single(r => r.Map == Host.Map).URL);

            // A non-numeric interval leaves the new map without any registration.
            Configure("<SyncInterval>15</SyncInterval>", "<SyncInterval>never</SyncInterval>");
            Start();
            Assert.DoesNotContain(MobileSynchronizer.Registrations.Values, r => r.Map == Host.Map);
        }
    }
}
