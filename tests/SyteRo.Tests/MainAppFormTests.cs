/*
 * Checks the main form's start-up values, the enabling and filtering of its option boxes, and the
 * output log. The assembly attribute below disables parallel test runs, because every test resets
 * the same store and some write the shared Settings.Default.
 */
using System.Windows.Forms;
using SyteRo.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SyteRo.Tests
{
    public class MainAppFormTests
    {
        [Fact]
        public void Starts_with_the_saved_SFT_email_and_server()
        {
            TestStore.Create();
            // The saved settings are written before the form is created, so the form must read
            // them when it starts.
            Settings.Default.sft_email = "saved@example.com";
            Settings.Default.sft_serverContext = "saved-ctx";
            using (var app = new FormDriver())
            {
                Assert.EndsWith("Migration Tool", app.On(() => app.Form.Text));
                Assert.Equal("saved@example.com", app.Get<TextBox>("txtSFTEmail").Text);
                Assert.Equal("saved-ctx", app.Get<TextBox>("txtSFTServer").Text);
            }
        }

        [Fact]
        public void Options_enable_their_boxes_and_the_hours_box_keeps_digits_only()
        {
            TestStore.Create();
            using (var app = new FormDriver())
            {
                app.LoginSFT();
                app.SelectRow(0);
                app.LoginDX();

                app.Check("checkBoxRenameSFTContainer", false);
                Assert.False(app.On(() => app.Get<TextBox>("textBoxNewSFTContainerNameAfterMigrationSuffix").Enabled));
                app.Check("checkBoxRenameSFTContainer", true);
                Assert.True(app.On(() => app.Get<TextBox>("textBoxNewSFTContainerNameAfterMigrationSuffix").Enabled));

                // The hours box stays disabled until custom data expiration is ticked.
                Assert.False(app.On(() => app.Get<TextBox>("textBoxCustomDataTTL").Enabled));
                app.Check("checkBoxUseCustomDataExpiration", true);
                Assert.True(app.On(() => app.Get<TextBox>("textBoxCustomDataTTL").Enabled));
                app.Set("textBoxCustomDataTTL", "1a2-4");
                // Every non-digit is dropped, so "1a2-4" keeps only 1, 2 and 4, giving "124".
                Assert.Equal("124", app.Get<TextBox>("textBoxCustomDataTTL").Text);
            }
        }

        [Fact]
        public void Output_log_keeps_lines_until_cleared()
        {
            TestStore.Create();
            using (var app = new FormDriver())
            {
                app.LoginSFT("wrong");
                // The log is on the second tab, which is selected before the output is read.
                app.On(() => app.Get<TabControl>("tabControl2").SelectedIndex = 1);
                Assert.Contains("Log into IronBox SFT failed", app.Output);

                app.Click("btnClearOutput");
                // Clearing must leave the output completely empty, not just drop the last line.
                Assert.Equal("", app.Output);
            }
        }
    }
}
