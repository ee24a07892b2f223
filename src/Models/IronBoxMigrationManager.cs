using IronBox.Core.Transport;
using IronBoxSFT;
using IronBoxSFT.Core.PostRequests;
using IronBoxSFT.DomainClasses;
using IronBoxSFT.Core.Exceptions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;

using IronBoxSFTExtendedAPIClient;
using IronBox.Auth0.Clients;
using IronBox.Core.Client.DX;
using IronBox.Core.Client.DX.Management;

namespace SyteRo.Models
{
    /// <summary>
    /// Main class responsible for communicating with the included 
    /// IronBoxSFTExtendedAPIClient and IronBoxDXExtendedAPIClient
    /// for collecting data to drive migration and execute it.
    /// The user interface should not be communicated with via this
    /// class, instead delegates can be invoked by this class when
    /// the UI needs to be updated.
    /// </summary>
    public class IronBoxMigrationManager
    {
        //text to be written to output panel
        public delegate void OutputWindowUpdateDelegate(string s);
        /// <summary>
        /// Optional sink for log text; when null, messages are dropped but error logging still
        /// throws.
        /// </summary>
        public OutputWindowUpdateDelegate outputWindowUpdateDelegate = null;

        //for updating the status dialog
        //the status dialog displays migration progress and must
        //remain independent from the network classes
        public delegate void StatusDialogueUpdateDelegate(string s);
        /// <summary>
        /// Optional sink for status text; when null, status messages are silently discarded.
        /// </summary>
        public StatusDialogueUpdateDelegate statusDialogueUpdateDelegate = null;

        /// <summary>
        /// Bearer token passed to every DX client; null after ClearAccessToken, so DX calls must
        /// wait for LoadAccessToken.
        /// </summary>
        private string ironboxDXAccessToken { get; set; }

        private string ironboxBaseRESTURL = "https://dx-api.example/api/v2/";

        // IronBox SFT credentials
        private string sft_email;

        private string sft_password;

        private string sft_context;

        private string sft_baseRESTAPIUrl;

        /// <summary>
        /// Use this function to get the last migration error, if null then there was no error
        /// This same string may be placed in the manifest for batch migrations and the error
        /// message may be stored in a log
        /// </summary>
        public string LastMigrationError { get; set; }


        /// <summary>
        /// List of containers from IronBox SFT, each container when its selected and associated
        /// migration manifest is ready, can be migrated with a selected IronBox DX organization
        /// </summary>
        public BindingList<SFTContainerItem> CurrentIronBoxSFTContainerList { get; private set; } = new BindingList<SFTContainerItem>();
        public BindingList<DXOrgItem> CurrentIronBoxDXOrganizationsList { get; private set; } = new BindingList<DXOrgItem>();
        public BindingList<DXStorageEndpointItem> CurrentIronBoxDXStorageEndpointList { get; private set; } = new BindingList<DXStorageEndpointItem>();
        public SFTContainerMetaData CurrentIronBoxSFTContainerMetaData { get; private set; } = new SFTContainerMetaData();
        public DXOrganizationMetaData CurrentIronBoxDXOrganizationMetaData { get; private set; } = new DXOrganizationMetaData();
        

        /// <summary>
        /// Forwards text to the output window and, when isError is true, throws it as an exception
        /// after logging, so an error call ends the caller's flow unless caught.
        /// </summary>
        public void logToOutputWindow(string s, bool isError = false)
        {
            if (outputWindowUpdateDelegate != null)
            {
                outputWindowUpdateDelegate(s);
            }


            // Inside ExecuteMigrationAsync this throw is caught by its outer handler, turning an
            // error log into a false return.
            if (isError)
            {
                throw new Exception(s);
            }


        }

        /// <summary>
        /// Logs any object as indented JSON; never throws, since isError is fixed to false.
        /// </summary>
        public void logToOutputWindow(object o)
        {
            logToOutputWindow(JsonConvert.SerializeObject(o, Formatting.Indented), false);
        }

        private void DebugLog(string s)
        {

        }

        private void DebugLog(Object o)
        {
            DebugLog(JsonConvert.SerializeObject(o, Formatting.Indented));
        }


        //configures an SFT client for use
        private IronBoxSFTClient m_getSFTClient()
        {
            // Only this SFT client sets ServerContext; GetIronBoxSFTClient builds one without it.
            return new IronBoxSFTClient(sft_baseRESTAPIUrl, sft_email, sft_password, EnityIdType.SFT20 ) { ServerContext = sft_context };
        }

        //configures an SFT extended REST client for use
        private IronBoxSFTExtendedAPIRESTClient m_getSFTExtendedClient()
        {
            // Carries the same email, password and context as the plain SFT client, so
            // LoadSFTCreds must run first.
            return new IronBoxSFTExtendedAPIRESTClient(sft_email, sft_password, sft_context);
        }




        /// <summary>
        /// Reads all of the containers in the IronBox SFT account (at a given context) and loads them into 
        /// the user interface.
        /// </summary>
        public async Task<bool> LoadSFTContainersAsync()
        {
            // Any failure, including a null list, is reported only as false; the exception text is
            // not kept.
            try
            {
                List<ContainerInfo> containers = await m_getSFTClient().GetContainersInContextAsync();

                // A null list is read as a credential problem rather than an empty account.
                if (containers == null)
                {
                    throw new Exception("Unable to read containers, credentials may not be correct");
                }

                // Cleared only after a successful read, so a failed read leaves the previous list
                // shown.
                this.CurrentIronBoxSFTContainerList.Clear();

                foreach (var containerInfo in containers)
                {
                    CurrentIronBoxSFTContainerList.Add(new SFTContainerItem()
                    {
                        Name = containerInfo.ContainerName,
                        ContainerID = containerInfo.ContainerID,
                    });

                }

            }
            catch (Exception)
            {

                return false;
            }

            return true;
        }

        /// <summary>
        /// Load a IronBox access token of the user's account, this access token will have an associated list of IronBox organizations
        /// that can be read with the GetOrganizations function.
        /// </summary>
        /// <param name="auth0AccessToken"></param>
        public void LoadAccessToken(string auth0AccessToken)
        {
            // Replaces any earlier token; organizations already loaded are not cleared here.
            this.ironboxDXAccessToken = auth0AccessToken;
        }

        public void ClearAccessToken()
        {
            this.ironboxDXAccessToken = null;
            // The organization list belongs to the token, so it is cleared along with it.
            this.CurrentIronBoxDXOrganizationsList.Clear();
        }

        /// <summary>
        /// Must be called before any SFT load or migration; every SFT client reads these fields
        /// when built.
        /// </summary>
        public void LoadSFTCreds(string email, string password, string context, string baseRESTAPIUrl)
        {
            this.sft_baseRESTAPIUrl = baseRESTAPIUrl;
            this.sft_email = email;
            this.sft_password = password;
            this.sft_context = context;
        }


        /// <summary>
        /// Returns a configured IronBox DX REST client for the logged in user
        /// </summary>
        /// <returns></returns>
        private IronBoxDXClient GetIronBoxDXRESTClient()
        {
            // A new client is built per call, so a token change takes effect on the next request.
            return new IronBoxDXClient(this.ironboxBaseRESTURL, this.ironboxDXAccessToken);
        }



        private IronBoxDXManagementClient GetIronBoxRESTManagementClient()
        {
            return new IronBoxDXManagementClient(this.ironboxBaseRESTURL, this.ironboxDXAccessToken);
        }

        private IronBoxSFTClient GetIronBoxSFTClient()
        {
            // Unlike m_getSFTClient, no ServerContext is set on this client.
            return new IronBoxSFTClient(this.sft_baseRESTAPIUrl, this.sft_email, this.sft_password, EnityIdType.SFT20);
        }

        private IronBoxSFTExtendedAPIRESTClient GetIronBoxSFTExtendedClient()
        {
            return new IronBoxSFTExtendedAPIRESTClient(this.sft_email, this.sft_password, this.sft_context);
        }

        
        /// <summary>
        /// Reads the organization meta data and assigns it to the UI, this may be used on the management interface tab
        /// </summary>
        /// <param name="organizationPublicID"></param>
        public async Task<bool> GetOrganizationMetaData(string organizationPublicID)
        {
            var managementClient = this.GetIronBoxRESTManagementClient();


            var response = await managementClient.GetOrganizationMetaDataAsync(new RESTGetOrganizationMetaDataRequest()
            {
                organizationPublicID = organizationPublicID,
            });

            // Set to null before the result is checked, so on failure the property is null rather
            // than the previous organization.
            this.CurrentIronBoxDXOrganizationMetaData = null;

            if (response != null)
            {
                this.CurrentIronBoxDXOrganizationMetaData = new DXOrganizationMetaData()
                {
                    Name = response.display_name,
                    HostName = response.network_hostname,
                    allowCustomContainerDataTTL = response.dataprotection_customContainerDataTTLEnabled,
                    PublicID = organizationPublicID,
                    LogoUrl = response.display_logoUrl,
                    dataTTLHoursDefault = response.dataprotection_dataTTLHours,
                    dataTTLHoursMax = response.dataprotection_maxDataTTLHours,

                };
            } else
            {
                // Any later read of CurrentIronBoxDXOrganizationMetaData.HostName will throw until
                // a successful load.
                return false;
            }

            return true;
        }

        /// <summary>
        /// Loads any storage endpoints that are usable by the selected organization
        /// </summary>
        /// <param name="orgPublicID"></param>
        public async Task<bool> IronBoxDX_LoadOrganizationStorageEndpointsAsync(string orgPublicID)
        {
            var dxClient = this.GetIronBoxDXRESTClient();
            this.logToOutputWindow(String.Format("Loading storage endpoints for organization with public ID = {0}", orgPublicID), false);

            var response = await dxClient.ListStorageEndpointsAsync();

            // Cleared before the null check, so a failed read leaves the list empty.
            this.CurrentIronBoxDXStorageEndpointList.Clear();

            if (response != null)
            {
                //filter out the endpoints that don't belong to this organization

                foreach(var x in response.endpoints.Where(x => { 

                    // Keeps only endpoints owned by this organization that are ready; with none,
                    // the list stays empty but true is returned.
                    return (x.parentOrgPublicID == orgPublicID && x.isReady == true);
                }))
                {
                    this.CurrentIronBoxDXStorageEndpointList.Add(new DXStorageEndpointItem()
                    {
                        PublicID = x.publicID,
                        Name = x.name                        
                    });
                }

                this.logToOutputWindow(String.Format("Read DX storage endpoints = success"), false);
            }
            else
            {
                this.logToOutputWindow(String.Format("Read DX storage endpoints = failed"), false);
            }

            // True means the request answered, not that any endpoint matched.
            return (response != null);

        }


        /// <summary>
        /// Loads entity organizations into the UI
        /// </summary>
        public async Task<bool> IronBoxDX_LoadEntityOrganizations()
        {


            var dxClient = this.GetIronBoxDXRESTClient();
            this.logToOutputWindow(String.Format("Attempting to read IronBox DX user profile information"), false);

            var currentUserProfile = await dxClient.ReadUserProfileAsync();





            // Cleared before the null check, so a failed profile read empties the list.
            this.CurrentIronBoxDXOrganizationsList.Clear();

            if (currentUserProfile != null)
            {
                foreach (var organizationMembership in currentUserProfile.OrganizationMemberships)
                {
                    CurrentIronBoxDXOrganizationsList.Add(new DXOrgItem()
                    {
                        Name = organizationMembership.OrganizationDisplayName,
                        PublicID = organizationMembership.OrganizationPublicID,
                        HostName = organizationMembership.OrganizationHostName
                    });

                }

                this.logToOutputWindow(String.Format("Read DX user profile = success"), false);

            } else
            {
                this.logToOutputWindow(String.Format("Read DX user profile = failed"), false);
            }

            return currentUserProfile != null;

        }

        /// <summary>
        /// Reads container meta data for the given SFT container
        /// </summary>
        public async Task<bool> IronBoxSFT_LoadContainerMetaDataAsync(long sftContainerID)
        {

            var client = this.m_getSFTExtendedClient();

            var response = await client.GetContainerMetaData(sftContainerID);

            // On failure the previous metadata is left in place.
            if (response != null)
            {
                this.CurrentIronBoxSFTContainerMetaData = new SFTContainerMetaData()
                {
                    name = response.name,
                    description = response.description,
                    enabled = response.enabled,
                    downloadNotificationList = response.downloadNotificationList,
                    uploadNotificationList = response.uploadNotificationList,
                };
            
                return true;
            }


            // lastErrorMessage comes from the extended client and explains the null response.
            this.logToOutputWindow("Unable to load container meta data, error: " + client.lastErrorMessage, false);
            return false;
        }


        /// <summary>
        /// Logs a message to the status dialog, this is intended to notify the end-user of any changes to the
        /// migration process, not to be confused with the output log which attempts to capture metrics and detail
        /// for support purposes.
        /// </summary>
        /// <param name="message"></param>
        private void logToStatusDialog(string message)
        {
            // Status messages go to the user-facing dialog only; nothing is written to the output
            // log here.
            if (this.statusDialogueUpdateDelegate != null)
            {
                this.statusDialogueUpdateDelegate(message);
            }
        }

        /// <summary>
        /// Collects all data from IronBox SFT account and loads the required data into a DX account
        /// to migrate a container. Errors encountered during migration will be logged in the output window
        /// and false will be returned.
        /// </summary>
        /// <param name="manifest"></param>
        public async Task<bool> ExecuteMigrationAsync(MigrationManifest manifest)
        {
            try
            {
                // All four clients are built from the current token and credentials, so both
                // logins must be loaded before a migration starts.
                var dxClient = this.GetIronBoxDXRESTClient();
                var sftClient = this.GetIronBoxSFTClient();
                var sftExtendedClient = this.GetIronBoxSFTExtendedClient();
                var dxManagementClient = this.GetIronBoxRESTManagementClient();
                //the manifest file is the summary of a container migration, ultimately it indicates all
                //required options and configuration of the source and target of the migration
                logToOutputWindow("Attempting to create DX container with this manifest:", false);
                // The manifest is logged in full as JSON before any remote change is made.
                logToOutputWindow(manifest);

                logToStatusDialog("Creating IronBox DX container, with this request:");
                //create the new container in DX first, CreateSSECloudContainer will throw exceptions if file storage not configured correctly
                var createContainerRequest = new RESTCreateSSEContainerRequest()
                {
                    Name = manifest.containerName ?? "New container",
                    Description = manifest.containerDescription ?? String.Empty,
                    AnonymousAccessEnabled = false,
                    AnonymousAccessPassword = String.Empty,
                    CloudStorageEndpointPublicID = manifest.selectedDXOrganizationStorageEndpointPublicID ?? throw new Exception("Storage endpoint public ID missing, can't continue with creating DX container"),
                    HumanReadableID = String.Empty,
                    Enabled = manifest.enableDXContainer
                };

                logToOutputWindow(createContainerRequest); //log this data to the output window

              
                // Container creation must succeed before anything else; every later step targets
                // its containerPublicID.
                var createSSEContainerResponse = await dxClient.CreateSSECloudContainerAsync(createContainerRequest) ?? throw new Exception("Unable to create DX SSE container");

                //now that we have the new container ID, we will set the upload and download notification lists

                logToStatusDialog("Setting notification lists on new container");
                logToOutputWindow("Attempting to set upload and download notification lists", false);
                // A failed notification update is only logged; migration carries on.
                var setNotificationListResponse = await dxClient.SetContainerNotificationDataAsync(new RESTSetContainerNotificationListsRequest()
                {
                    ContainerPublicID = createSSEContainerResponse.containerPublicID,

                    UploadNotificationList = manifest.uploadNotificationList,

                    DownloadNotificationList = manifest.downloadNotificationList,
                });

                logToOutputWindow(String.Format("Set notification lists result: {0}", (setNotificationListResponse != null)), false);


                // customDataTTL is sent as given; no range check against the organization maximum
                // is made here.
                if (manifest.useCustomDataTTL)
                {
                    logToStatusDialog("Applying custom container data expiration");
                    logToOutputWindow(String.Format("Setting custom container data ttl"), false);

                    var customSetDataTTL = await dxManagementClient.SetContainerDataTTLAsync(new RESTSetContainerDataTTLRequest()
                    {
                        containerPublicID = createSSEContainerResponse.containerPublicID,
                        organizationPublicID = manifest.selectedDXOrganizationPublicID,
                        containerDataTTLEnabled = true,
                        containerDataTTLHours = manifest.customDataTTL
                    });

                    logToOutputWindow(String.Format("Set custom data ttl on container = {0}", (customSetDataTTL != null)), false);
                }

                if (manifest.copyData)
                {
                   
                    logToOutputWindow(String.Format("Starting to download IronBox SFT files and uploading them to IronBox DX"), false);
                    logToStatusDialog("Transferring files from IronBox SFT to IronBox DX");

                    // Only blobs in state 2 are listed, as the inline note says.
                    var blobInfoGetResponse = await sftExtendedClient.GetContainerBlobInfoListByStateAsync(manifest.selectedSFTContainerID, 2 /*2 is the filestate enum for "AVAILABLE" */);

                    foreach (var sourceSFTBlob in blobInfoGetResponse.BlobInfoArray)
                    {

                        // Zero-byte blobs are skipped, so empty files never reach the new
                        // container.
                        if (sourceSFTBlob.SizeBytes <= 0)

                        {
                            this.logToOutputWindow(String.Format("Skipping blob {0} with ID {1} because it is zero bytes", sourceSFTBlob.BlobName, sourceSFTBlob.BlobID), false);
                        }
                        else
                        {


                            //download this blob to a temp file, and then upload it to DX

                            //create a temp file to download to
                            var tempFilePath = Path.GetTempFileName();
                            try
                            {
                            logToStatusDialog("Downloading IronBox SFT file: " + sourceSFTBlob.BlobName);
                            this.logToOutputWindow(String.Format("Downloading IronBox SFT file [{0}] with ID [{1}]", sourceSFTBlob.BlobName, sourceSFTBlob.BlobID), false);
                            // Downloaded synchronously into a temp file created by
                            // Path.GetTempFileName.
                            sftClient.DownloadFileFromContainer(manifest.selectedSFTContainerID, sourceSFTBlob.BlobID, tempFilePath);

                            //read the file stream, and upload it to IronBox DX

                            logToStatusDialog("Uploading file to IronBox DX");
                            this.logToOutputWindow(String.Format("Uploading downloaded SFT file [{0}] with ID [{1}] to IronBox DX", sourceSFTBlob.BlobName, sourceSFTBlob.BlobID), false);
                            string newCreatedDXStorageBlobPublicID = null;

                            // Opened with FileShare.None and closed by the using block before the
                            // temp file is deleted.
                            using (var fileToUploadStream = File.Open(tempFilePath, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                            {

                                // A null upload response throws and ends the migration with files
                                // partly copied and the DX container left in place.
                                var containerUploadResponse = await dxClient.UploadSSECloudBlobAsync(new UploadSSEBlobRequest()
                                {
                                    blobName = sourceSFTBlob.BlobName,
                                    blobDescription = String.Empty,
                                    containerPublicID = createSSEContainerResponse.containerPublicID,
                                    sourceDataStream = fileToUploadStream,
                                }) ?? throw new Exception("Unable to upload file to DX container");



                                newCreatedDXStorageBlobPublicID = containerUploadResponse.BlobPublicID;
                            }
   
                            this.logToOutputWindow(String.Format("Completed upload of file [{0}] with ID [{1}] to IronBox DX as blob with public ID [{2}]", sourceSFTBlob.BlobName, sourceSFTBlob.BlobID, newCreatedDXStorageBlobPublicID), false);
                            }
                            finally
                            {
                                //delete the temp file, also when the download or upload fails
                                File.Delete(tempFilePath);
                            }

                        }

                    }
                    
                }

                if (manifest.copyACLs)
                {
                    this.logToOutputWindow(String.Format("Reading ACLs of original IronBox SFT container and applying them to IronBox DX"), false);
                    logToStatusDialog("Applying ACLs to IronBox DX container");

                    // Failing to read ACLs aborts the migration; earlier steps are not rolled
                    // back.
                    var aclInfo = await sftExtendedClient.ContainerACLAsync(manifest.selectedSFTContainerID) ?? throw new Exception("Unable to read SFT container ACLs");

                    // Always true here, because a null result already threw above.
                    logToOutputWindow(string.Format("Read IronBox SFT ACLs = {0}", (aclInfo != null)), false);
                    logToOutputWindow(aclInfo);

                    foreach (var aci in aclInfo.acls)
                    {
                        // Each ACL is re-added as enabled, with admin rights given only to the SFT
                        // owner.
                        var newDXContainerACL = new RESTSSEContainerACLAddUserRequest()
                        {
                            canRead = aci.canRead,
                            canWrite = aci.canWrite,
                            enabled = true,
                            containerPublicID = createSSEContainerResponse.containerPublicID,
                            isAdmin = aci.isOwner,
                            userEmail = aci.email,
                        };

                        logToOutputWindow("Attempting to apply this ACL to IronBox DX for user " + newDXContainerACL.userEmail, false);

                        // A failed ACL add is only logged; remaining entries are still applied.
                        var dxAddACLResponse = await dxClient.AddSSEContainerUserACL(newDXContainerACL);

                        this.logToOutputWindow("Result of ACL apply = " + (dxAddACLResponse != null));

                    }
                }


                //rename the container
                if (manifest.renameSFTContainerAfterMigration && !string.IsNullOrWhiteSpace(manifest.newSFTContainerNameAfterMigration))
                {
                    // Rename runs after copying, and only when a non-blank new name is given.
                    logToStatusDialog("Renaming previous IronBox 1.0 SFT container");
                    this.logToOutputWindow("Renaming previous IronBox 1.0 SFT container to " + manifest.newSFTContainerNameAfterMigration);
                    var renameSFTResponse = await sftExtendedClient.RenameContainerAsync(manifest.selectedSFTContainerID, manifest.newSFTContainerNameAfterMigration);

                    if (renameSFTResponse == null || renameSFTResponse.success == false)
                    {
                        this.logToOutputWindow("Unable to rename IronBox 1.0 SFT container", false);
                    } else
                    {
                        this.logToOutputWindow("Rename IronBox 1.0 SFT container, successful", false);
                    }



                }

                //disable the container
                if (manifest.disableSFTContainerAfterMigration)
                {

                    // Passing false disables the SFT container; failure is logged without stopping
                    // the migration.
                    var disableSFTResponse = await sftExtendedClient.ContainerEnableAsync(manifest.selectedSFTContainerID, false);

                    if (disableSFTResponse == null || disableSFTResponse.success == false)
                    {
                        this.logToOutputWindow("Unable to disable IronBox SFT 1.0 container", false);
                    }
                    else
                    {
                        this.logToOutputWindow("Disable IronBox 1.0 SFT container successful", false);
                    }


                }


                //set the container meta data so we know what SFT container was migrated, other processes that may depend this
                //extended tool can use this hint to get a list of 1.0 containers that were migrated

                var setContainerMetaDataResponse = await dxManagementClient.SetContainerMetaDataAsync(new RESTSetContainerMetaDataRequest()
                {
                    containerPublicID = createSSEContainerResponse.containerPublicID,
                    metaDataTarget = ContainerMetaDataTarget.IronBoxMigratedFromSFT,
                    metaDataValue = manifest.selectedSFTContainerID.ToString(),
                    organizationPublicID = manifest.selectedDXOrganizationPublicID
                });

                // Records the SFT container ID on the DX container so migrated containers can be
                // found later; failure is only logged.
                if (setContainerMetaDataResponse == null)
                {
                    this.logToOutputWindow("Unable to set migrated container ID", false);
                } else
                {
                    this.logToOutputWindow("Successfully set migrated container ID", false);
                }


                // Each failure in this block logs with isError true, which throws to the outer
                // handler and returns false even though the container was already migrated.
                if (manifest.migrateAndForwardSFTEasyAccessToDX == true)
                {
                    // A null response means no readable Easy Access settings and aborts through an
                    // error log.
                    var getSFTEasyAccessResponse = await sftExtendedClient.GetContainerEasyAccessMetaDataAsync(manifest.selectedSFTContainerID);

                    if (getSFTEasyAccessResponse != null)
                    {
                        // Copies the password, read/write rights and enabled flag into the DX
                        // link-based settings.
                        var dxMigrateEasyAccessSettingsResponse = await dxManagementClient.SetContainerLinkBasedSettingsAsync(new RESTSetContainerLinkBasedSettingsRequest()
                        {
                            PublicID = createSSEContainerResponse.containerPublicID,
                            AccessPassword = getSFTEasyAccessResponse.anonymousAccessPassword,
                            CanRead = getSFTEasyAccessResponse.canRead,
                            CanWrite = getSFTEasyAccessResponse.canWrite,
                            Enabled = getSFTEasyAccessResponse.easyAccessEnabled
                        });

                        if (dxMigrateEasyAccessSettingsResponse != null)
                        {
                            this.logToOutputWindow("Successfully migrated container SFT Easy Access settings to DX Link-Based", false);

                            //attempt to point easy access to forward to the container
                            var forwardDestURL = String.Format(@"https://{0}/a/sse/{1}", this.CurrentIronBoxDXOrganizationMetaData.HostName, createSSEContainerResponse.containerPublicID);
                            // Forwarding runs only after the DX link settings are saved, so the
                            // old link never points at an unconfigured container.
                            var setEasyAccessForwardingResponse = await sftExtendedClient.SetEasyAccessForwardingAsync(manifest.selectedSFTContainerID, forwardDestURL);

                            if (setEasyAccessForwardingResponse != null)
                            {
                                this.logToOutputWindow("Successfully set SFT container Easy Access to forward to:  " + forwardDestURL, false);
                            } else
                            {
                                this.logToOutputWindow("Unable to set SFT container Easy Access to forward to: " + forwardDestURL, true);
                            }
                            
                        } else
                        {
                            this.logToOutputWindow("Unable to migrate container SFT Easy Access settings to DX Link-Based", true);
                        }


                    }
                    else
                    {
                        this.logToOutputWindow("SFT container does not have Easy Access settings that could be read", true);
                    }
                    


                }

                // Reached only when no step threw; failures that were only logged still end here.
                this.logToOutputWindow("Migration completed without error");

                return true;
            } catch(Exception exc)
            {
                // Every thrown error, including error logs, ends up here; the created DX container
                // stays in place.
                this.logToOutputWindow("Migration error!", false);
                this.logToOutputWindow(exc.Message, false);

                return false;
            }

        }

    }
}
