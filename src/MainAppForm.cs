/*
 * Drives a four-step move of IronBox SFT containers into IronBox DX: log into SFT and list its
 * containers, tick the containers to move, log into DX through Auth0 and pick an organization and
 * storage endpoint, then migrate each ticked container. All remote work goes through one
 * IronBoxMigrationManager, which holds the SFT credentials, the DX access token and the
 * organization and endpoint lists that the two combo boxes are bound to. The grid shows a filtered
 * view of a master list of containers, and only items in that view with their Selected flag set
 * are migrated. Each async call is wrapped in a loading dialog that is shown without blocking and
 * closed and awaited afterwards. The manager reports back through two delegates, one writing to
 * the output tab and one updating the loading dialog. SFT credentials are saved to user settings,
 * with the password encrypted by DPAPI.
 */
using System;
using System.Windows.Forms;
using SyteRo.Properties;
using System.Deployment.Application;
using SyteRo.Models;
using System.Security.Cryptography;
using System.Text;
using System.IO;
using Newtonsoft.Json;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using IronBox.Core.Helpers;
using Auth0.OidcClient;
using System.Threading.Tasks;
using IronBox.SFT.Client.Extensions;

namespace SyteRo
{
    public partial class MainAppForm : Form
    {

        #region loading form extension

        private SFTContainerItem selectedSFTSecurePackage { get; set; }
        /// <summary>
        /// Non-null means a DX login has completed; BtnIronBoxDXLogin_Click uses it to decide
        /// between logging in and logging out, and every failed login step sets it back to null.
        /// </summary>
        private IronBox.Auth0.Clients.Models.Auth0PKCEAccessTokenData auth0AccessTokenData { get; set; }
        /// <summary>
        /// Created on demand and set to null after each close, so every showLoadingForm call after
        /// a close gets a new dialog instance.
        /// </summary>
        private LoadingForm loadingForm { get; set; }

        /// <summary>
        /// Completes when the dialog ends; closeLoadingFormAsync awaits it so the dialog has fully
        /// closed before the caller goes on.
        /// </summary>
        private Task<DialogResult> loadFormTask { get; set; }

        /// <summary>
        /// Guards closeLoadingFormAsync so that a second close, such as the one in the migration
        /// handler's finally block, does nothing.
        /// </summary>
        private bool loadFormShowing { get; set; }

        /// <summary>
        /// Updates the title and message before showing, so the dialog opens with the right text.
        /// </summary>
        private void showLoadingForm(string text, string caption = "Loading") 
        {
            if (loadingForm == null)
            {
                loadingForm = new LoadingForm();
            }

            loadingForm.UpdateTitle(caption);
            loadingForm.UpdateStatusMessage(text);

            // The following call will not block!
            loadFormTask = loadingForm.ShowDialogAsync();
            // Set only after the dialog task exists, so closeLoadingFormAsync always has a task to
            // await.
            loadFormShowing = true;
        }

        /// <summary>
        /// Closes the dialog and waits for its task, so a message box or a new loading dialog that
        /// follows does not overlap it; it then clears the state so the next show starts fresh.
        /// </summary>
        private async Task closeLoadingFormAsync() 
        {
            if (loadFormShowing)
            {
                loadingForm.Close();
                // now wait for it here
                await loadFormTask;
                loadingForm = null;
                loadFormShowing = false;
            }
        }

        /// <summary>
        /// We need to delegate our MigrationManager so that it can update loading form's status message
        /// </summary>
        /// <param name="message"></param>
        private void updateLoadingFormMessage(string message) 
        {
            // The manager can report status while no loading dialog is open, so the message is
            // dropped in that case.
            if (loadingForm != null)
            {
                loadingForm.UpdateStatusMessage(message);
            }
        }

        #endregion

        /// <summary>
        /// Passed as the entropy to both ProtectedData.Protect and Unprotect; a password saved with
        /// one value can only be decrypted with the same value, otherwise LoadSFTSettings falls
        /// back to an empty password box.
        /// </summary>
        byte[] optionalEntropy = new byte[]{ 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12 };
        /// <summary>
        /// The single manager for the form's lifetime; its lists are bound to the combo boxes in
        /// m_init, so it must exist before that runs.
        /// </summary>
        IronBoxMigrationManager migrationManager { get; set; } = new IronBoxMigrationManager();

        /// <summary>
        /// What the grid shows, through a BindingSource; the search box clears and refills it from
        /// the master list, and both the selected count and the migration read from it, so ticked
        /// containers hidden by the search are neither counted nor migrated.
        /// </summary>
        BindingList<SFTContainerItem> sftContainersBindingList = new BindingList<SFTContainerItem>();
        /// <summary>
        /// Every container returned by the last successful SFT login; the search filter only reads
        /// it.
        /// </summary>
        List<SFTContainerItem> sftContainerMasterList = new List<SFTContainerItem>();



        /// <summary>
        /// The DX button's text switches between these two strings: the logout text after a full
        /// login, the login text after a logout.
        /// </summary>
        string loginToDXText = "Login to IronBox DX";
        string logoutFromDXText = "Logout";

        BindingList<DXOrgItem> dxOrgsBindingList = new BindingList<DXOrgItem>();

        /// <summary>
        /// InitializeComponent has to run first because m_init configures the controls it creates.
        /// </summary>
        public MainAppForm()
        {
            InitializeComponent();
            m_init();
        }

        // MARK: - Private Methods

        private void DebugLog(string s)
        {
        }

        /// <summary>
        /// Serializes the object to indented JSON and passes it on to the string overload.
        /// </summary>
        private void DebugLog(object o)
        {
            DebugLog(JsonConvert.SerializeObject(o, Formatting.Indented));
        }

        /// <summary>
        /// Finishes setting up the form after the designer code: window chrome, grid and combo
        /// bindings, saved credentials, manager callbacks, and the initial enabled state of
        /// controls that depend on check boxes.
        /// </summary>
        private void m_init()
        {
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "IronBox SFT Secure Package to IronBox DX Container Migration Tool";

            // When installed through ClickOnce, the version goes into the title, and if a newer
            // version has already been downloaded the app restarts so that version runs instead.
            if (ApplicationDeployment.IsNetworkDeployed)
            {
                this.Text += " (" + ApplicationDeployment.CurrentDeployment.CurrentVersion.ToString() + ")";

                if (ApplicationDeployment.CurrentDeployment.CurrentVersion != ApplicationDeployment.CurrentDeployment.UpdatedVersion)
                {
                    Application.ExitThread();
                    Application.Restart();
                }
            }

            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;
            this.MaximizeBox = false;

            // Binding through a BindingSource makes the Clear and Add calls on
            // sftContainersBindingList show up in the grid; the column indexes below rely on the
            // order of the columns generated from SFTContainerItem, with only column 0 editable
            // and column 1 filling the spare width.
            var source = new BindingSource(sftContainersBindingList, null);
            dataGridViewSFTContainers.DataSource = source;
            dataGridViewSFTContainers.RowHeadersVisible = false;
            dataGridViewSFTContainers.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewSFTContainers.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridViewSFTContainers.AllowUserToResizeRows = false;
            dataGridViewSFTContainers.AllowUserToResizeColumns = false;
            dataGridViewSFTContainers.AllowUserToAddRows = false;

            dataGridViewSFTContainers.Columns[0].ReadOnly = false;
            dataGridViewSFTContainers.Columns[1].ReadOnly = true;
            dataGridViewSFTContainers.Columns[2].ReadOnly = true;
            
            this.btnIronBoxDXLogin.Text = this.loginToDXText;
            
            // Both combos are bound straight to the manager's lists and set to DropDownList, so
            // SelectedItem is always an item from the list or null, never typed text.
            this.dxOrgComboBox.DisplayMember = nameof(DXOrgItem.Name);
            this.dxOrgComboBox.DataSource = migrationManager.CurrentIronBoxDXOrganizationsList;
            this.dxOrgComboBox.DropDownStyle = ComboBoxStyle.DropDownList;

            this.comboBoxStorageEndpoints.DisplayMember = nameof(DXStorageEndpointItem.Name);
            this.comboBoxStorageEndpoints.DataSource = migrationManager.CurrentIronBoxDXStorageEndpointList;
            this.comboBoxStorageEndpoints.DropDownStyle = ComboBoxStyle.DropDownList;

            // Mono's ComboBox drops its selection when a bound list of two or more items changes, so follow the list's position again
            migrationManager.CurrentIronBoxDXOrganizationsList.ListChanged += (s, e) => selectListPosition(this.dxOrgComboBox);
            migrationManager.CurrentIronBoxDXStorageEndpointList.ListChanged += (s, e) => selectListPosition(this.comboBoxStorageEndpoints);

            this.txtBoxOutput.ScrollBars = ScrollBars.Vertical;
            this.txtBoxOutput.ReadOnly = true;

            // Fills the SFT fields before the user can click login; it needs the text boxes to
            // exist, which InitializeComponent guarantees.
            LoadSFTSettings();

            // From here on, the manager's output messages go to the output tab and its status
            // messages go to whatever loading dialog is open.
            migrationManager.outputWindowUpdateDelegate += this.logToOutputWindow;
            migrationManager.statusDialogueUpdateDelegate += this.updateLoadingFormMessage;

            // Calling the handlers with null arguments brings dependent controls in line with the
            // designer defaults: the suffix box is enabled because rename starts checked, the TTL
            // box is disabled because custom expiration starts unchecked, and the label reads "0
            // container(s) selected".
            CheckBoxRenameSFTContainer_CheckedChanged(null, null);
            updateNumSFTContainersSelected();
            this.checkBoxUseCustomDataExpiration_CheckedChanged(null, null);
        }

        // MARK: - Event handlers

        private void CloseButton_Click(object sender, EventArgs e)
        {
            // FormClosing saves as well, so closing through this button saves the settings twice
            // with the same values.
            SaveSFTSettings();
            this.Close();
        }

        // MARK: - SFT Settings methods (save/load)

        private void SaveSFTSettings()
        {
            // Save settings
            if (chkboxRememberSFTSettings.Checked)
            {
                // Email and server are stored as plain text; only the password goes through DPAPI.
                Settings.Default.sft_email = txtSFTEmail.Text;
                Settings.Default.sft_serverContext = txtSFTServer.Text;

                // Its a secure string now. 
                Settings.Default.sft_passwordEncryptedBase64 = dpapi_ProtectString(txtSFTPassword.Text);
            }
            else
            {
                // Unchecking "remember" clears anything saved earlier instead of just leaving it
                // in place.
                Settings.Default.sft_email = string.Empty;
                Settings.Default.sft_passwordEncryptedBase64 = string.Empty;
                Settings.Default.sft_serverContext = string.Empty;
            }

            // Runs on both branches, so the stored settings always match the check box when the
            // form closes.
            Settings.Default.Save();
        }

        /// <summary>
        /// Empty saved values leave the text boxes as they are; the password is restored only if it
        /// decrypts.
        /// </summary>
        private void LoadSFTSettings()
        {
            // Load settings
            if (!string.IsNullOrEmpty(Settings.Default.sft_email))
            {
                txtSFTEmail.Text = Settings.Default.sft_email;
            }

            if (!string.IsNullOrEmpty(Settings.Default.sft_serverContext))
            {
                txtSFTServer.Text = Settings.Default.sft_serverContext;
            }

            // A missing password is thrown on purpose so that it ends up in the same catch as a
            // decryption failure (invalid Base64, or data protected for another Windows user or
            // with other entropy), and every such case leaves the password box empty.
            try
            {
                if (string.IsNullOrEmpty(Settings.Default.sft_passwordEncryptedBase64))
                {
                    throw new Exception("No saved password");
                }
                else
                {
                    txtSFTPassword.Text = dpapi_UnprotectString(Settings.Default.sft_passwordEncryptedBase64);
                }
            }
            catch (Exception)
            {
                txtSFTPassword.Text = string.Empty;
            }
        }

        #region  Data Protection API (DPAPI) methods for string

        /// <summary>
        /// Encodes the string as UTF-16, treating null as empty, encrypts it with CurrentUser scope
        /// so only the same Windows user can decrypt it, and Base64-encodes the result so it fits
        /// in a string setting.
        /// </summary>
        private string dpapi_ProtectString(string s)
        {
            byte[] encryptedSecurePassword = ProtectedData.Protect(Encoding.Unicode.GetBytes(s ?? string.Empty), optionalEntropy, DataProtectionScope.CurrentUser);
            return Convert.ToBase64String(encryptedSecurePassword);
        }

        /// <summary>
        /// Reverses dpapi_ProtectString; it throws on invalid Base64 or on failed decryption, and
        /// its only caller catches that.
        /// </summary>
        private string dpapi_UnprotectString(string base64Str)
        {
            var protectedBytes = Convert.FromBase64String(base64Str);
            return Encoding.Unicode.GetString(ProtectedData.Unprotect(protectedBytes, optionalEntropy, DataProtectionScope.CurrentUser));
        }

        #endregion

        // MARK: - Checks
        private bool SFTContainerSelected()
        {
            // Looks at highlighted grid rows, which is separate from the per-item Selected flag
            // that GetSelectedSFTContainers reads.
            return dataGridViewSFTContainers.SelectedRows.Count > 0;
        }

        private bool DXOrganizationSelected()
        {
            // Null when the list is empty or nothing is selected.
            DXOrgItem selectedOrg = (DXOrgItem)dxOrgComboBox?.SelectedItem;
            return selectedOrg != null;
        }

        private bool DXOrganizationStorageEndpointSelected()
        {
            DXStorageEndpointItem selectedStorage = (DXStorageEndpointItem)comboBoxStorageEndpoints?.SelectedItem;
            return selectedStorage != null;
        }

        /// <summary>
        /// Reads the bound list's current position from the form's BindingContext and sets the
        /// index only when it differs, which avoids firing SelectedIndexChanged again without need;
        /// for the organization combo that event starts remote loads. An empty list gives position
        /// -1, which clears the selection.
        /// </summary>
        private void selectListPosition(ComboBox comboBox)
        {
            int position = comboBox.BindingContext[comboBox.DataSource].Position;

            if (comboBox.SelectedIndex != position)
            {
                comboBox.SelectedIndex = position;
            }
        }

        private void enableMigrateButton()
        {
            // Step 4 stays disabled until a grid row, an organization and a storage endpoint are
            // all selected; grid selection changes, organization changes and DX login call this
            // again.
            groupBoxRunMigration.Enabled = SFTContainerSelected() && DXOrganizationSelected() && DXOrganizationStorageEndpointSelected();
        }

        /// <summary>
        /// With no argument it disables both groups, as after a failed SFT login.
        /// </summary>
        private void enableSelectSFTContainerAndSelectDXOrg(bool enable = false) 
        {
            groupBoxSelectSFTContainer.Enabled = enable;
            groupBoxSelectDXOrganization.Enabled = enable;
        }

        private List<SFTContainerItem> GetSelectedSFTContainers()
        {
            // Only items in the current filtered view are seen here.
            return sftContainersBindingList.Where(x=>x.Selected).ToList();
        }

        // MARK: - Logging

        private async void MigrateSelectedContainerButton_Click(object sender, EventArgs e)
        {
            // Migrates ticked containers one at a time: load the SFT container's metadata into the
            // manager, load the DX organization's metadata, build a manifest from that metadata
            // and the step 4 options, and run it. Any exception ends the whole batch and is only
            // logged.
            try
            {
                List<SFTContainerItem> selectedContainers = GetSelectedSFTContainers();

                // Returns before any loading dialog is shown, so the finally block's close has
                // nothing to do.
                if(selectedContainers.Count() == 0)
                {
                    showAlertError("No IronBox SFT (1.0) containers selected");
                    return;
                }

                logToOutputWindow("SFT containers selected:");
                logToOutputWindow(selectedContainers);

                // Starts true and is ANDed with each result, so one failure stops the final
                // success message.
                bool migrationStatus = true;

                foreach(var selectedSFTSecurePackage in selectedContainers)
                {
                    // 1. Load the container meta data so that we can determine which method we should use
                    {
                        // Fills migrationManager.CurrentIronBoxSFTContainerMetaData, which step 3
                        // reads, so this step must finish first for each container.
                        showLoadingForm("Reading information about the selected IronBox SFT 1.0 container");
                        var loadMetaDataResult = await migrationManager.IronBoxSFT_LoadContainerMetaDataAsync(selectedSFTSecurePackage.ContainerID);
                        await closeLoadingFormAsync();

                        if (loadMetaDataResult)
                        {
                            logToOutputWindow("Successfully loaded meta data for SFT container with public ID = " + selectedSFTSecurePackage.ContainerID.ToString());
                        } else
                        {
                            showAlertError("Unable to load container meta data for SFT container with public ID = " + selectedSFTSecurePackage.ContainerID.ToString());
                            // Leaves the whole method, not just this container; containers already
                            // migrated stay migrated, the remaining ones are skipped, and the
                            // finally block still runs.
                            return;
                        }
                    }

                    DXOrgItem selectedOrg;

                    // 2. Load the organization meta data because there's a setting for data expiration (use orgs TTL? or custom? and if custom, what is it?)
                    {
                        showLoadingForm("Reading information about the selected IronBox DX organization");
                        // Read again for each container, so every container uses the organization
                        // selected at that moment; a null selection throws here and ends up in the
                        // catch.
                        selectedOrg = ((DXOrgItem)dxOrgComboBox?.SelectedItem);
                        bool loadDXOrgMetaDataResult = await migrationManager.GetOrganizationMetaData(selectedOrg.PublicID);
                        await closeLoadingFormAsync();

                        if(loadDXOrgMetaDataResult)
                        {
                            logToOutputWindow("Successfully read meta data for IronBox DX organization selected with public ID = " + selectedOrg.PublicID);
                        } else
                        {
                            showAlertError("Unable to load IronBox DX meta data for organization with public ID = " + selectedOrg.PublicID);
                            return;
                        }
                    }

                    // 3. Perform the migration
                    {
                        // A missing endpoint throws, which ends the batch in the catch below with
                        // only a log line.
                        DXStorageEndpointItem selectedStorage = (DXStorageEndpointItem)comboBoxStorageEndpoints?.SelectedItem ?? throw new Exception("Unable to get selected storage endpoint object");
                        showLoadingForm("Starting migration", "Container migration status");
                        SFTContainerMetaData oldSFTContainerMetaData = migrationManager.CurrentIronBoxSFTContainerMetaData;
                        // The TTL text contains only digits because of its TextChanged filter; if
                        // it is empty, Convert.ToInt64 throws FormatException, and a value above
                        // Int64.MaxValue throws OverflowException, both ending the batch in the
                        // catch. Notification lists are split from CSV and only valid email
                        // addresses are kept. The new SFT name is the old name followed by the
                        // suffix, so "Reports" with "-migrated" becomes "Reports-migrated".
                        MigrationManifest manifest = new MigrationManifest()
                        {
                            containerDescription = oldSFTContainerMetaData.description,
                            containerName = oldSFTContainerMetaData.name,
                            copyACLs = checkBoxCopyACLs.Checked,
                            copyData = checkBoxCopyFiles.Checked,
                            useCustomDataTTL = checkBoxUseCustomDataExpiration.Checked,
                            customDataTTL = checkBoxUseCustomDataExpiration.Checked ? Convert.ToInt64(textBoxCustomDataTTL.Text) : 0,
                            downloadNotificationList = oldSFTContainerMetaData.downloadNotificationList.CreateStrListFromCSV(true).Where(x => x.IsValidEmail()).ToList(), // Filter valid emails
                            enableDXContainer = checkBoxEnableDXContainer.Checked,
                            newSFTContainerNameAfterMigration = oldSFTContainerMetaData.name + textBoxNewSFTContainerNameAfterMigrationSuffix.Text,
                            renameSFTContainerAfterMigration = checkBoxRenameSFTContainer.Checked,
                            selectedDXOrganizationPublicID = selectedOrg.PublicID,
                            selectedDXOrganizationStorageEndpointPublicID = selectedStorage.PublicID,
                            selectedSFTContainerID = selectedSFTSecurePackage.ContainerID,
                            uploadNotificationList = oldSFTContainerMetaData.uploadNotificationList.CreateStrListFromCSV(true).Where(x => x.IsValidEmail()).ToList(), // Filter valid emails
                            disableSFTContainerAfterMigration = checkBoxDisableIronBoxSFTContainer.Checked,
                            migrateAndForwardSFTEasyAccessToDX = checkBoxSetSFTEasyAccessForwarding.Checked,
                        };

                        bool currentMigrationResult = await migrationManager.ExecuteMigrationAsync(manifest);
                        migrationStatus = migrationStatus && currentMigrationResult;
                        await closeLoadingFormAsync();
                        // A failed migration stops the containers after it, and because
                        // migrationStatus is now false, no success message appears.
                        if (!currentMigrationResult)
                        {
                            showAlertError("Unable to complete migration SFT container with public ID = " + selectedSFTSecurePackage.ContainerID.ToString() + ", please see output window");
                            break;
                        }
                    }

                }

                if(migrationStatus)
                {
                    MessageBox.Show("Migration completed without error");
                }                
            }

            catch (Exception ex)
            {
                // Exceptions are written to the output tab only, with no message box.
                logToOutputWindow("Error: " + ex.Message);
            }
            finally
            {
                // Makes sure a dialog left open by an exception is closed; when nothing is showing
                // this does nothing.
                await closeLoadingFormAsync();
            }

        }

        /// <summary>
        /// Shows a modal error box and then, unless told not to, logs the same text; the parameter
        /// has the same name as the log method, so the call has to go through this.
        /// </summary>
        private void showAlertError(string message, bool logToOutputWindow = true)
        {            
            MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

            if (logToOutputWindow)
            {
                this.logToOutputWindow("Error: " + message);
            }
        }

        private void logToOutputWindow(string s = "")
        {
            txtBoxOutput.InvokeIfRequired(() =>
            {
                // Each call writes one line, prefixed with the current time in the short "g"
                // date/time format.
                txtBoxOutput.AppendText("[" + DateTime.Now.ToString("g") + "] " + s + Environment.NewLine);
            });
        }

        private void logToOutputWindow(object o)
        {
            // Objects are logged as indented JSON, as in the list of selected containers.
            logToOutputWindow(JsonConvert.SerializeObject(o, Formatting.Indented));
        }

        private void m_logMarkEnd()
        {
            // Writes a separator line through the normal logger, so it carries a time prefix like
            // any other line.
            logToOutputWindow("-------");
        }

        private void m_clearOutput()
        {
            txtBoxOutput.Text = string.Empty;
        }

        // MARK: - Form event handlers

        private async void BtnLoadSFTContainers_Click(object sender, EventArgs e)
        {
            // The email and server are logged, but the password never is.
            this.logToOutputWindow("Attempting to log into IronBox SFT with username = " + txtSFTEmail.Text + ", password = [redacted for security], sever = " + txtSFTServer.Text);

            this.showLoadingForm("Reading IronBox SFT containers");

            // Both lists are cleared first so a repeated login replaces the previous containers
            // instead of adding to them.
            sftContainersBindingList.Clear();
            sftContainerMasterList.Clear();
            // Credentials are handed to the manager before loading because LoadSFTContainersAsync
            // uses them.
            migrationManager.LoadSFTCreds(txtSFTEmail.Text, txtSFTPassword.Text, txtSFTServer.Text, "https://api.sft.example/latest/");

            // On success, the same containers fill both the visible list and the master list, and
            // steps 2 and 3 are enabled; on failure both stay disabled.
            if (await migrationManager.LoadSFTContainersAsync())
            {
                // Add the containers to our binding list and master list
                migrationManager.CurrentIronBoxSFTContainerList.ToList().ForEach(x => this.sftContainersBindingList.Add(x));
                migrationManager.CurrentIronBoxSFTContainerList.ToList().ForEach(x => this.sftContainerMasterList.Add(x));

                this.updateLoadingFormMessage("Successfully read IronBox SFT containers");

                this.logToOutputWindow("Log into IronBox SFT successful");
                this.logToOutputWindow(string.Format("Loaded {0} IronBox SFT secure packages", migrationManager.CurrentIronBoxSFTContainerList.Count()));
                this.enableSelectSFTContainerAndSelectDXOrg(true);

            } else
            {
                // Every false result is reported as a wrong password.
                this.logToOutputWindow("Log into IronBox SFT failed");
                this.enableSelectSFTContainerAndSelectDXOrg(false);
                MessageBox.Show("Your IronBox SFT password appears to be incorrect");
            }

            // Closes the dialog on both the success and failure paths.
            await closeLoadingFormAsync();
        }

        /// <summary>
        /// Rebuilds the visible list from the master list: the name matches case-insensitively
        /// through ToUpper, and the ID matches as a plain substring. "rep" matches "Reports", "12"
        /// matches ID 3120, and empty text brings back every container.
        /// </summary>
        private void TxtBoxSearchSFTContainers_TextChanged(object sender, EventArgs e)
        {
            sftContainersBindingList.Clear();
            sftContainerMasterList.Where(x => x.Name.ToUpper().Contains(txtBoxSearchSFTContainers.Text.ToUpper()) || x.ContainerID.ToString().Contains(txtBoxSearchSFTContainers.Text)).ToList().ForEach(x => sftContainersBindingList.Add(x));
        }

        private void MainAppForm_Load(object sender, EventArgs e)
        {
            return;
        }

        /// <summary>
        /// Runs on every way the form closes, so credentials are saved even without the Close
        /// button.
        /// </summary>
        private void MainAppForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveSFTSettings();
        }

        private void enableOrganizationComboBox()
        {
            // The combo is enabled only when the manager's list has items, for example disabled
            // again after logout clears it.
            dxOrgComboBox.Enabled = migrationManager.CurrentIronBoxDXOrganizationsList.Count() > 0;
        }

        private void enableOrganizationStorageEndpointComboBox()
        {
            comboBoxStorageEndpoints.Enabled = migrationManager.CurrentIronBoxDXStorageEndpointList.Count() > 0;
        }

        private void enableOrganizationStorageComboBox()
        {
            // Same check as enableOrganizationStorageEndpointComboBox; the shared tail of the DX
            // login handler calls this one.
            comboBoxStorageEndpoints.Enabled = migrationManager.CurrentIronBoxDXStorageEndpointList.Count() > 0;
        }

        /// <summary>
        /// Kept after login so that logout calls LogoutAsync on the same client instance.
        /// </summary>
        Auth0Client auth0Client
        {
            get; set;
        }

        /// <summary>
        /// Toggles DX login: with no token data it runs the Auth0 login, loads organizations and
        /// the first organization's storage endpoints, and switches the button to logout; with
        /// token data it logs out and clears every piece of DX state held by the form and the
        /// manager.
        /// </summary>
        private async void BtnIronBoxDXLogin_Click(object sender, EventArgs e)
        {
            try
            {
                if (auth0AccessTokenData == null)
                {
                    // Setup the token manager
                    var auth0DefaultClientOptions = new Auth0ClientOptions
                    {
                        Domain = "YOUR_AUTH0_DOMAIN",
                        ClientId = "YOUR_AUTH0_CLIENT_ID"
                    };

                    auth0Client = new Auth0Client(auth0DefaultClientOptions);

                    string audience = "https://dx-api.example";

                    Dictionary<string, string> extraParameters = new Dictionary<string, string>();

                    // The audience parameter is added only when non-empty and tells Auth0 which
                    // API the access token is for.
                    if (!string.IsNullOrEmpty(audience))
                    {
                        extraParameters.Add("audience", audience);
                    } 

                    var loginResult = await auth0Client.LoginAsync(extraParameters);

                    if (!loginResult.IsError)
                    {
                        this.auth0AccessTokenData = new IronBox.Auth0.Clients.Models.Auth0PKCEAccessTokenData()
                        {
                            access_token = loginResult.AccessToken,
                            id_token = loginResult.IdentityToken,
                        };

                        // Later DX calls made by the manager, such as loading organizations, use
                        // this token.
                        migrationManager.LoadAccessToken(loginResult.AccessToken);

                        this.logToOutputWindow("Successfully logged into IronBox DX");
                    }
                    else
                    {
                        // Failed
                        this.showAlertError("Unable to complete authentication with IronBox DX");
                        this.auth0AccessTokenData = null;
                        return;
                    }

                    // Now call into the DX API to get the organization(s) current token is allowed access
                    if (await migrationManager.IronBoxDX_LoadEntityOrganizations())
                    {
                        // By this point the bound organization list has been filled and the combo
                        // follows the list's position; if the list came back empty this is null,
                        // the next line throws, and the catch shows the generic error.
                        DXOrgItem dxOrgItem = (DXOrgItem)dxOrgComboBox.SelectedItem;

                        if (await migrationManager.IronBoxDX_LoadOrganizationStorageEndpointsAsync(dxOrgItem.PublicID))
                        {
                            this.enableOrganizationStorageEndpointComboBox();
                            // Runs the organization change handler directly so the endpoint combo
                            // and the TTL default are set for the organization that is selected
                            // first.
                            this.DxOrgComboBox_SelectedIndexChanged(null, null);
                            this.enableMigrateButton();
                            // The button switches to logout only when every login step has
                            // succeeded.
                            this.btnIronBoxDXLogin.Text = logoutFromDXText;
                        }
                        else
                        {
                            this.showAlertError("Unable to load storage endpoints from IronBox DX");
                            // Resetting the token data means the next click tries a full login
                            // again instead of a logout.
                            this.auth0AccessTokenData = null;
                            return;
                        }
                    }
                    else
                    {
                        this.showAlertError("Unable to load user profile from IronBox DX");
                        this.auth0AccessTokenData = null;
                        return;
                    }
                } else
                {
                    // Logout
                    await auth0Client.LogoutAsync();

                    // Wipe our access token data
                    this.auth0AccessTokenData = null;

                    // Clearing the manager's lists below fires their ListChanged handlers, which
                    // empties both combos.
                    btnIronBoxDXLogin.Text = this.loginToDXText;

                    // Wipe our access token
                    this.migrationManager.ClearAccessToken();

                    // Clear our org data
                    this.migrationManager.CurrentIronBoxDXOrganizationsList.Clear();

                    // Clear storage data
                    this.migrationManager.CurrentIronBoxDXStorageEndpointList.Clear();

                    // Log out 
                    logToOutputWindow("Logged out of IronBox DX");
                }
                
                // Enable / Disable our organization/organization storage endpoint combobox
                this.enableOrganizationComboBox();
                // Runs after both login and logout, enabling the combos only when their lists have
                // items.
                this.enableOrganizationStorageComboBox();

            } catch (Exception)
            {
                // Any exception during login or logout ends up here with one generic message.
                this.showAlertError("IronBox DX login did not complete");
            }
            
        }

        /// <summary>
        /// Loads the storage endpoints and metadata for the newly selected organization and puts
        /// its default TTL in hours into the TTL box. It also fires when the bound list changes,
        /// and it is called directly after login.
        /// </summary>
        private async void DxOrgComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            DXOrgItem selectedOrg = (DXOrgItem)dxOrgComboBox?.SelectedItem;

            if (selectedOrg != null)
            {
                // load the entity storage endpoints

                if (await migrationManager.IronBoxDX_LoadOrganizationStorageEndpointsAsync(selectedOrg.PublicID) == false)
                {
                    this.showAlertError("Unable to load storage endpoints");
                }

                // Load the organization meta data because we need to set the default for data expiration
                if(await migrationManager.GetOrganizationMetaData(selectedOrg.PublicID))
                {
                    // A default of 72 shows as "72"; setting the text runs the TTL box's digit
                    // filter.
                    textBoxCustomDataTTL.Text = migrationManager.CurrentIronBoxDXOrganizationMetaData.dataTTLHoursDefault.ToString();
                }
            }

            // Runs even with no organization selected, so the endpoint combo and step 4 are
            // disabled when nothing is available.
            this.enableOrganizationStorageEndpointComboBox();
            this.enableMigrateButton();
        }

        private void BtnClearOutput_Click(object sender, EventArgs e)
        {
            m_clearOutput();
        }

        private void DataGridViewSFTContainers_SelectionChanged(object sender, EventArgs e)
        {
            // Keeps both the selected count and step 4's enabled state in line with the grid.
            updateNumSFTContainersSelected();
            enableMigrateButton();
        }

        private void BtnCopyOutput_Click(object sender, EventArgs e)
        {
            // Clipboard.SetText throws on an empty string, so an empty log is not copied.
            if (!string.IsNullOrEmpty(txtBoxOutput.Text))
            {
                Clipboard.SetText(txtBoxOutput.Text);
            }
        }

        private void CheckBoxRenameSFTContainer_CheckedChanged(object sender, EventArgs e)
        {
            // The suffix can be edited only while renaming is turned on.
            this.textBoxNewSFTContainerNameAfterMigrationSuffix.Enabled = this.checkBoxRenameSFTContainer.Checked;
        }

        /// <summary>
        /// Suggests a file name built from the current date and time, with every character that is
        /// not a letter or digit, such as '/', ':' or a space, turned into '_', and writes the
        /// whole output text to the chosen file.
        /// </summary>
        private void ButtonSaveLog_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();

            var now = DateTime.Now.ToString("g");
            StringBuilder sb = new StringBuilder();

            foreach (char c in now)
            {
                if (char.IsLetterOrDigit(c))
                {
                    sb.Append(c);
                }
                else
                {
                    sb.Append("_");
                }
            }
           
            string fileName = $"ironboxdx.migration.{sb.ToString()}.txt";

            sfd.FileName = fileName;
            
            // Writes only when the user confirms the dialog and a file name is set.
            if (sfd.ShowDialog() == DialogResult.OK)
            if ((string.IsNullOrEmpty(sfd.FileName) == false)) {

                // The stream from OpenFile is closed when the writer is disposed; WriteLine adds
                // one trailing newline after the log text.
                using (StreamWriter sw = new StreamWriter(sfd.OpenFile())) {
                    sw.WriteLine(txtBoxOutput.Text);
                }

                MessageBox.Show("Log file save", "Saved", MessageBoxButtons.OK);
            
            }
        }

        private void MigrateSelectedContainerButton_Click_1(object sender, EventArgs e)
        {
            // Forwards to the async handler, which returns at its first await while the migration
            // keeps going on the UI thread.
            MigrateSelectedContainerButton_Click(sender, e);
        }

        private void checkBoxDisableIronBoxSFTContainer_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void textBoxCustomDataTTL_TextChanged(object sender, EventArgs e)
        {
            // Strips every character that is not numeric; setting Text raises TextChanged again,
            // but that pass leaves the text unchanged, so the calls stop there. Typing "7a2"
            // leaves "72", and the caret is moved back to the end.
            textBoxCustomDataTTL.Text = new string(textBoxCustomDataTTL.Text.Where(x => char.IsNumber(x)).ToArray());
            textBoxCustomDataTTL.Focus();
            textBoxCustomDataTTL.SelectionStart = textBoxCustomDataTTL.Text.Length;
        }

        private void label8_Click(object sender, EventArgs e)
        {

        }

        private void dataGridViewSFTContainers_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // This and the other grid and form click handlers below only refresh the selected
            // count, so it stays current however a check box cell is changed.
            updateNumSFTContainersSelected();
        }

        private void dataGridViewSFTContainers_Click(object sender, EventArgs e)
        {
            updateNumSFTContainersSelected();
        }

        private void updateNumSFTContainersSelected() {

            // Counts ticked items in the visible list only; three ticked shows "3 container(s)
            // selected".
            int numSelected = sftContainersBindingList.Where(x => x.Selected).Count();

            labelNumSFTContainersSelected.InvokeIfRequired(() => { 
            
                labelNumSFTContainersSelected.Text = string.Format("{0} container(s) selected", numSelected);
            });

        }

        private void MainAppForm_MouseClick(object sender, MouseEventArgs e)
        {
            updateNumSFTContainersSelected();
        }

        private void checkBoxUseCustomDataExpiration_CheckedChanged(object sender, EventArgs e)
        {
            // The TTL box can be edited only while custom expiration is checked, matching when the
            // manifest reads it.
            this.textBoxCustomDataTTL.Enabled = this.checkBoxUseCustomDataExpiration.Checked;
        }

        private void textBoxCustomDataTTL_Leave(object sender, EventArgs e)
        {
            // An empty box is put back to the selected organization's default TTL, which comes
            // from the organization metadata loaded after the organization is chosen.
            if(string.IsNullOrWhiteSpace(textBoxCustomDataTTL.Text))
            {
                this.textBoxCustomDataTTL.Text = this.migrationManager.CurrentIronBoxDXOrganizationMetaData.dataTTLHoursDefault.ToString();
            }
        }

        private void btnClearOutput_Click_1(object sender, EventArgs e)
        {
            // Forwards the designer's click event to the clear handler.
            BtnClearOutput_Click(sender, e);
        }

        private void btnCopyOutput_Click_1(object sender, EventArgs e)
        {
            // Forwards to the copy handler, which uses neither argument.
            BtnCopyOutput_Click(sender,null);
        }

        private void dataGridViewSFTContainers_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            updateNumSFTContainersSelected();
        }

        private void dataGridViewSFTContainers_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            updateNumSFTContainersSelected();
        }

        private void dataGridViewSFTContainers_BindingContextChanged(object sender, EventArgs e)
        {
            updateNumSFTContainersSelected();
        }

        private void dataGridViewSFTContainers_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            updateNumSFTContainersSelected();
        }

        private void dataGridViewSFTContainers_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            updateNumSFTContainersSelected();
        }

        private void checkBoxSetSFTEasyAccessForwarding_CheckedChanged(object sender, EventArgs e)
        {

        }
    }
}
