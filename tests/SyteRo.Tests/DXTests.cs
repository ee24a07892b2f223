/*
 * Drives the main form and the migration manager against the JSON store that TestStore.Create
 * resets before each test. Each test ends by reading that store back to see what a DX sign-in, a
 * change of organization or a migration left behind. The form tests sign in to SFT before DX. Most
 * of them tick a container row before signing in to DX. They wait for messages or text, because
 * those appear only after the asynchronous calls finish. The manager tests skip the form and call
 * IronBoxMigrationManager directly, collecting its output in a StringBuilder.
 */
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using IronBox.Core.Client.DX.Management;
using SyteRo.Models;
using Xunit;

namespace SyteRo.Tests
{
    public class DXTests
    {
        private static string[] Items(FormDriver app, string comboBox)
        {
            // Any item that is not a DXOrgItem is cast to DXStorageEndpointItem, so this one
            // helper reads the organization box and the storage endpoint box; an empty box gives
            // an empty array.
            return app.On(() => app.Get<ComboBox>(comboBox).Items.Cast<object>().Select(x => x is DXOrgItem ? ((DXOrgItem)x).Name : ((DXStorageEndpointItem)x).Name).ToArray());
        }

        [Fact]
        public void Login_fills_the_organizations_and_the_ready_endpoints_of_the_first()
        {
            TestStore.Create();
            using (var app = new FormDriver())
            {
                app.LoginSFT();
                app.LoginDX();
                Assert.Equal(new[] { "Acme", "Beta" }, Items(app, "dxOrgComboBox"));
                // Only the endpoints of the first organization that are ready are expected, so an
                // endpoint of Acme that is not ready must not appear.
                Assert.Equal(new[] { "Acme ready" }, Items(app, "comboBoxStorageEndpoints"));
                Assert.Equal("72", app.Get<TextBox>("textBoxCustomDataTTL").Text);
            }
        }

        [Fact]
        public void A_failed_sign_in_says_so()
        {
            // Without a DX user, no access token matches and every DX read answers null. The
            // sign-in must then report failure and leave the organization box empty.
            TestStore.Create(withDXUser: false);
            using (var app = new FormDriver())
            {
                app.LoginSFT();
                app.Click("btnIronBoxDXLogin");
                app.WaitFor(() => app.Messages.Contains("Unable to complete authentication with IronBox DX"));
                Assert.Empty(Items(app, "dxOrgComboBox"));
            }
        }

        [Fact]
        public void Another_organization_reloads_its_endpoints_and_TTL_and_logout_empties_both_boxes()
        {
            TestStore.Create();
            using (var app = new FormDriver())
            {
                app.LoginSFT();
                app.LoginDX();
                // Selecting the second organization starts an asynchronous reload, so the test
                // waits for its TTL of 24 to show before it checks the endpoint list.
                app.On(() => app.Get<ComboBox>("dxOrgComboBox").SelectedIndex = 1);
                app.WaitFor(() => app.Get<TextBox>("textBoxCustomDataTTL").Text == "24");
                Assert.Equal(new[] { "Beta ready" }, Items(app, "comboBoxStorageEndpoints"));

                // With DX signed in, the same button signs out; the button text returning to the
                // login caption shows the sign-out has finished.
                app.Click("btnIronBoxDXLogin");
                app.WaitFor(() => app.Get<Button>("btnIronBoxDXLogin").Text == "Login to IronBox DX");
                Assert.Empty(Items(app, "dxOrgComboBox"));
                Assert.Empty(Items(app, "comboBoxStorageEndpoints"));
            }
        }

        [Fact]
        public void Migrate_copies_the_ticked_container_to_DX_and_retires_the_SFT_one()
        {
            TestStore.Create();
            using (var app = new FormDriver())
            {
                app.LoginSFT();
                // Row 0 is ticked by default, which picks SFT container 1001 for the migration.
                app.SelectRow(0);
                app.LoginDX();
                app.Check("checkBoxDisableIronBoxSFTContainer", true);
                app.Check("checkBoxUseCustomDataExpiration", true);
                app.Set("textBoxCustomDataTTL", "48");
                app.Click("MigrateSelectedContainerButton");
                app.WaitFor(() => app.Messages.Contains("Migration completed without error"));
                // A blob named empty.txt must be skipped, and only q1.txt is expected to reach the
                // DX container.
                Assert.Contains("Skipping blob empty.txt", app.Output);
            }

            // The store is read only after the using block has disposed the form, and exactly one
            // DX container must exist.
            var dx = TestStore.DXContainers().Single();
            Assert.Equal(new object[] { "Quarterly Reports", "Finance", true, "org-a", "ep-a1" }, new object[] { dx.name, dx.description, dx.enabled, dx.organizationPublicID, dx.storageEndpointPublicID });
            // The SFT container keeps each notification list as one string, while the DX container
            // holds a list, so these check that each address arrives as its own entry.
            Assert.Equal(new[] { "alice@example.com", "bob@example.com" }, dx.uploadNotificationList);
            Assert.Equal(new[] { "carol@example.com" }, dx.downloadNotificationList);
            Assert.True(dx.dataTTLEnabled);
            Assert.Equal(48, dx.dataTTLHours);
            Assert.Equal("q1.txt=Q1 figures", string.Join(",", dx.blobs.Select(b => b.blobName + "=" + Encoding.UTF8.GetString(b.content))));
            Assert.Equal("alice@example.com:rw admin,bob@example.com:r", string.Join(",", dx.acls.Select(a => a.userEmail + ":" + (a.canRead ? "r" : "") + (a.canWrite ? "w" : "") + (a.isAdmin ? " admin" : ""))));
            // The new container records the SFT container ID 1001 under the IronBoxMigratedFromSFT
            // metadata key.
            Assert.Equal("1001", dx.metaData[ContainerMetaDataTarget.IronBoxMigratedFromSFT]);
            Assert.Equal(new object[] { true, true, false, "pw" }, new object[] { dx.linkBasedSettings.Enabled, dx.linkBasedSettings.CanRead, dx.linkBasedSettings.CanWrite, dx.linkBasedSettings.AccessPassword });

            var sft = TestStore.SFTContainer(1001);
            Assert.Equal("Quarterly Reports-migrated", sft.name);
            Assert.False(sft.enabled);
            // The retired SFT container's Easy Access forwarding URL must end with the public ID
            // generated for the new DX container.
            Assert.Equal("https://acme.example/a/sse/" + dx.containerPublicID, sft.easyAccess.forwardingUrl);
        }

        [Fact]
        public void Migrate_with_no_container_ticked_says_so()
        {
            TestStore.Create();
            using (var app = new FormDriver())
            {
                app.LoginSFT();
                // tick: false selects the row without ticking it, so the migration has no
                // container to work on.
                app.SelectRow(0, tick: false);
                app.LoginDX();
                app.Click("MigrateSelectedContainerButton");
                app.WaitFor(() => app.Messages.Contains("No IronBox SFT (1.0) containers selected"));
            }
            Assert.Empty(TestStore.DXContainers());
        }

        private static IronBoxMigrationManager Manager(StringBuilder log, string token = "token-alice")
        {
            // Every output line goes to the shared log, so tests can search it for messages after
            // the call.
            var manager = new IronBoxMigrationManager { outputWindowUpdateDelegate = s => log.AppendLine(s) };
            manager.LoadSFTCreds("alice@example.com", "secret", "ctx", "https://sft.example/");
            // token-alice matches the seeded DX user, while any other token, such as "bogus",
            // matches none and makes every DX call answer null.
            manager.LoadAccessToken(token);
            return manager;
        }

        private static MigrationManifest Manifest(long sftContainerID, string endpoint = "ep-a1")
        {
            // Only names and selections are set, so every boolean migrate option keeps its default
            // of false.
            return new MigrationManifest
            {
                containerName = "Migrated",
                containerDescription = "",
                selectedSFTContainerID = sftContainerID,
                selectedDXOrganizationPublicID = "org-a",
                selectedDXOrganizationStorageEndpointPublicID = endpoint,
                newSFTContainerNameAfterMigration = "Renamed",
            };
        }

        [Fact]
        public async Task Migration_with_every_option_off_creates_the_container_and_leaves_the_rest()
        {
            TestStore.Create();
            var log = new StringBuilder();
            Assert.True(await Manager(log).ExecuteMigrationAsync(Manifest(1001)));

            var dx = TestStore.DXContainers().Single();
            Assert.Empty(dx.blobs);
            Assert.Empty(dx.acls);
            Assert.False(dx.dataTTLEnabled);
            Assert.Null(dx.linkBasedSettings);
            Assert.Equal("1001", dx.metaData[ContainerMetaDataTarget.IronBoxMigratedFromSFT]);
            var sft = TestStore.SFTContainer(1001);
            // Although the manifest names "Renamed", the SFT container keeps its name, stays
            // enabled and gets no forwarding URL, because the rename, disable and forwarding
            // options are off.
            Assert.Equal(new object[] { "Quarterly Reports", true, null }, new object[] { sft.name, sft.enabled, sft.easyAccess.forwardingUrl });
        }

        [Fact]
        public async Task Migration_fails_on_a_not_ready_endpoint_and_on_missing_Easy_Access_settings()
        {
            TestStore.Create();
            var log = new StringBuilder();
            var manager = Manager(log);
            Assert.True(await manager.GetOrganizationMetaData("org-a"));

            // ep-a2 is an endpoint that is not ready, so container creation throws in the stub.
            // The manager must report a migration error and create nothing.
            Assert.False(await manager.ExecuteMigrationAsync(Manifest(1001, "ep-a2")));
            Assert.Contains("Migration error!", log.ToString());
            Assert.Empty(TestStore.DXContainers());

            var manifest = Manifest(1002);
            // Container 1002 has no Easy Access settings, so reading them answers null. Asking to
            // forward Easy Access must therefore fail.
            manifest.migrateAndForwardSFTEasyAccessToDX = true;
            Assert.False(await manager.ExecuteMigrationAsync(manifest));
            Assert.Contains("SFT container does not have Easy Access settings that could be read", log.ToString());
        }

        [Fact]
        public async Task An_unknown_token_reads_nothing_and_migrates_nothing()
        {
            TestStore.Create();
            var log = new StringBuilder();
            var manager = Manager(log, "bogus");
            Assert.False(await manager.IronBoxDX_LoadEntityOrganizations());
            Assert.False(await manager.IronBoxDX_LoadOrganizationStorageEndpointsAsync("org-a"));
            Assert.False(await manager.GetOrganizationMetaData("org-a"));
            // The SFT credentials are still valid, so the failure comes from the DX side, where
            // the container cannot be created.
            Assert.False(await manager.ExecuteMigrationAsync(Manifest(1001)));
            Assert.Contains("Unable to create DX SSE container", log.ToString());
            Assert.Empty(TestStore.DXContainers());
        }
    }
}
