/*
 * Builds the stub data every SFT and DX test starts from, saves it to a new JSON file, and sets
 * STUB_STORE to that file's path. SFTContainer and DXContainers read the saved data back through
 * StubStore.Load, so tests can inspect what the code under test changed. Because each call to
 * Create uses a different file, tests stay independent of each other.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using IronBox.Auth0.Clients;
using IronBox.Core.Client.DX;
using IronBox.Core.Client.DX.Management;
using IronBox.Core.Transport;
using IronBoxSFT.DomainClasses;
using IronBoxSFTExtendedAPIClient;

namespace SyteRo.Tests
{
    /// <summary>
    /// Makes a store in a temp folder and points STUB_STORE at it: one SFT account (alice, secret, ctx)
    /// with containers 1001 (files, ACLs, Easy Access), 1002 (no Easy Access) and 1003, and one DX user
    /// in two organizations, each with a ready and a not-ready storage endpoint.
    /// </summary>
    static class TestStore
    {
        /// <summary>
        /// withDXUser only controls whether the signed-in DX user is added; the organizations and
        /// storage endpoints are added either way.
        /// </summary>
        public static StubStore Create(bool withDXUser = true)
        {
            var store = new StubStore();
            store.sftAccounts.Add(new SFTAccount
            {
                email = "alice@example.com",
                password = "secret",
                context = "ctx",
                containers =
                {
                    new SFTContainer
                    {
                        // Container 1001 carries all the detail the metadata paths use: an upload
                        // list with a malformed entry and an address with a leading space, blobs
                        // in state 2 and state 1 including an empty file, two ACL entries, and
                        // Easy Access.
                        id = 1001, name = "Quarterly Reports", description = "Finance", enabled = true,
                        uploadNotificationList = "alice@example.com,not-an-email, bob@example.com",
                        downloadNotificationList = "carol@example.com",
                        blobs =
                        {
                            new BlobInfo { BlobID = 1, BlobName = "q1.txt", state = 2, content = Encoding.UTF8.GetBytes("Q1 figures") },
                            new BlobInfo { BlobID = 2, BlobName = "empty.txt", state = 2, content = new byte[0] },
                            new BlobInfo { BlobID = 3, BlobName = "pending.txt", state = 1, content = Encoding.UTF8.GetBytes("pending") },
                        },
                        acls =
                        {
                            new ContainerACL { email = "alice@example.com", canRead = true, canWrite = true, isOwner = true },
                            new ContainerACL { email = "bob@example.com", canRead = true, canWrite = false, isOwner = false },
                        },
                        easyAccess = new EasyAccessMetaDataResponse { easyAccessEnabled = true, canRead = true, canWrite = false, anonymousAccessPassword = "pw" },
                    },
                    new SFTContainer { id = 1002, name = "Legal", description = "Contracts", enabled = true },
                    new SFTContainer { id = 1003, name = "Archive", description = "", enabled = true },
                }
            });
            if (withDXUser)
            {
                // The user's organizations are listed by publicID and match the org-a and org-b
                // records added below.
                store.dxUsers.Add(new SignInUser { email = "alice@example.com", accessToken = "token-alice", organizations = { "org-a", "org-b" } });
            }
            store.dxOrganizations.Add(new DXOrganization { publicID = "org-a", display_name = "Acme", network_hostname = "acme.example", dataprotection_dataTTLHours = 72 });
            store.dxOrganizations.Add(new DXOrganization { publicID = "org-b", display_name = "Beta", network_hostname = "beta.example", dataprotection_dataTTLHours = 24 });
            // Each organization gets one ready and one not-ready endpoint, tied to it by
            // parentOrgPublicID.
            store.dxStorageEndpoints.Add(new StorageEndpoint { publicID = "ep-a1", name = "Acme ready", parentOrgPublicID = "org-a", isReady = true });
            store.dxStorageEndpoints.Add(new StorageEndpoint { publicID = "ep-a2", name = "Acme pending", parentOrgPublicID = "org-a", isReady = false });
            store.dxStorageEndpoints.Add(new StorageEndpoint { publicID = "ep-b1", name = "Beta ready", parentOrgPublicID = "org-b", isReady = true });
            store.dxStorageEndpoints.Add(new StorageEndpoint { publicID = "ep-b2", name = "Beta pending", parentOrgPublicID = "org-b", isReady = false });

            // A new GUID in the file name gives every Create call its own file in the temp folder;
            // the variable is set in the process environment before Save runs.
            Environment.SetEnvironmentVariable("STUB_STORE", Path.Combine(Path.GetTempPath(), "syteroTestStore-" + Guid.NewGuid().ToString("N") + ".json"));
            store.Save();
            return store;
        }

        public static SFTContainer SFTContainer(long id)
        {
            // Loads the data again instead of using the object Create returned, so it sees changes
            // written since then; it searches only the first account, and Single throws if no
            // container has the id.
            return StubStore.Load().sftAccounts[0].containers.Single(c => c.id == id);
        }

        public static List<DXContainer> DXContainers()
        {
            // Returns the DX container list as it is stored at the time of the call.
            return StubStore.Load().dxContainers;
        }
    }
}
