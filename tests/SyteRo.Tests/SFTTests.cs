/*
 * xUnit tests that drive the main form through FormDriver, plus one test that calls
 * IronBoxMigrationManager directly, all against the stub data built by TestStore.Create. Every
 * test calls Create first, so it gets a new store file and never sees what another test wrote. The
 * form tests log into SFT and then check the output text, the message boxes, the container grid,
 * the selection label and which group boxes are enabled. The settings test closes and reopens the
 * form to show that SFT credentials are saved, filled in again at the next start, and cleared when
 * the checkbox is unticked.
 */
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using SyteRo.Models;
using SyteRo.Properties;
using Xunit;

namespace SyteRo.Tests
{
    public class SFTTests
    {
        [Fact]
        public void Login_lists_the_containers_and_enables_steps_2_and_3()
        {
            TestStore.Create();
            using (var app = new FormDriver())
            {
                app.LoginSFT();
                Assert.Contains("Log into IronBox SFT successful", app.Output);
                // Three rows, because the stub account holds containers 1001, 1002 and 1003.
                Assert.Equal(3, app.On(() => app.Get<DataGridView>("dataGridViewSFTContainers").Rows.Count));
                Assert.True(app.On(() => app.Get<GroupBox>("groupBoxSelectSFTContainer").Enabled));
                Assert.True(app.On(() => app.Get<GroupBox>("groupBoxSelectDXOrganization").Enabled));
            }
        }

        [Fact]
        public void Login_with_a_wrong_password_fails_and_says_so()
        {
            TestStore.Create();
            using (var app = new FormDriver())
            {
                // The stub account's password is "secret", so this login must be rejected.
                app.LoginSFT("wrong");
                // Waits for the failure message to appear before checking the output and the group
                // box, so the assertions run after the login attempt has finished.
                app.WaitFor(() => app.Messages.Contains("Your IronBox SFT password appears to be incorrect"));
                Assert.Contains("Log into IronBox SFT failed", app.Output);
                Assert.False(app.On(() => app.Get<GroupBox>("groupBoxSelectSFTContainer").Enabled));
            }
        }

        [Fact]
        public void Saved_credentials_are_protected_and_filled_in_at_the_next_start_and_cleared_when_unchecked()
        {
            TestStore.Create();
            using (var app = new FormDriver())
            {
                app.Set("txtSFTEmail", "alice@example.com");
                app.Set("txtSFTPassword", "secret");
                app.Set("txtSFTServer", "ctx");
                app.Check("chkboxRememberSFTSettings", true);
                // Closing the form is what saves the settings here, and the using block disposes
                // the form before Reload reads them back.
                app.Click("CloseButton");
            }
            // Reload reads the stored settings again, so the assertions see what was persisted
            // rather than the values held in memory.
            Settings.Default.Reload();
            Assert.Equal("alice@example.com", Settings.Default.sft_email);
            // This only shows that the plain password does not appear in the stored field; it does
            // not check any particular protection scheme.
            Assert.DoesNotContain("secret", Settings.Default.sft_passwordEncryptedBase64);

            using (var app = new FormDriver())
            {
                // A second start must fill all three boxes from the saved settings, and the
                // password box must show the plain password again.
                Assert.Equal("alice@example.com", app.Get<TextBox>("txtSFTEmail").Text);
                Assert.Equal("secret", app.Get<TextBox>("txtSFTPassword").Text);
                Assert.Equal("ctx", app.Get<TextBox>("txtSFTServer").Text);
                app.Check("chkboxRememberSFTSettings", false);
                app.Click("CloseButton");
            }
            Settings.Default.Reload();
            // The three fields are concatenated and compared with "", so this passes only if each
            // one is empty or null.
            Assert.Equal("", Settings.Default.sft_email + Settings.Default.sft_passwordEncryptedBase64 + Settings.Default.sft_serverContext);
        }

        [Fact]
        public void Search_keeps_containers_whose_name_or_ID_contains_the_text()
        {
            TestStore.Create();
            using (var app = new FormDriver())
            {
                app.LoginSFT();
                // "rEPORT" matches "Quarterly Reports" only if the search ignores case; Cells[1]
                // holds the container name.
                app.Set("txtBoxSearchSFTContainers", "rEPORT");
                Assert.Equal(new[] { "Quarterly Reports" }, app.On(() => app.Get<DataGridView>("dataGridViewSFTContainers").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value).ToArray()));
                // No container name contains "1003", so this match can only come from searching
                // the ID.
                app.Set("txtBoxSearchSFTContainers", "1003");
                Assert.Equal(new[] { "Archive" }, app.On(() => app.Get<DataGridView>("dataGridViewSFTContainers").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value).ToArray()));
            }
        }

        [Fact]
        public void Ticking_containers_counts_them()
        {
            TestStore.Create();
            using (var app = new FormDriver())
            {
                app.LoginSFT();
                app.SelectRow(0);
                app.SelectRow(2);
                // The label counts the ticked rows, here rows 0 and 2.
                Assert.Equal("2 container(s) selected", app.Get<Label>("labelNumSFTContainersSelected").Text);
            }
        }

        [Fact]
        public async Task Wrong_credentials_and_an_unknown_container_are_reported_as_failures()
        {
            TestStore.Create();
            var log = "";
            // Each output line is appended to log through the delegate, so the error text can be
            // asserted at the end.
            var manager = new IronBoxMigrationManager { outputWindowUpdateDelegate = s => log += s + "\n" };

            // With the wrong password, loading the containers fails, and loading metadata fails
            // even for 1001, which does exist.
            manager.LoadSFTCreds("alice@example.com", "wrong", "ctx", "https://sft.example/");
            Assert.False(await manager.LoadSFTContainersAsync());
            Assert.False(await manager.IronBoxSFT_LoadContainerMetaDataAsync(1001));

            // The same manager takes the correct credentials, so loading the containers succeeds;
            // 9999 is not in the store, so loading its metadata fails and writes the message to
            // the log.
            manager.LoadSFTCreds("alice@example.com", "secret", "ctx", "https://sft.example/");
            Assert.True(await manager.LoadSFTContainersAsync());
            Assert.False(await manager.IronBoxSFT_LoadContainerMetaDataAsync(9999));
            Assert.Contains("Unable to load container meta data, error: ", log);
        }
    }
}
