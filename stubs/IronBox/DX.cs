// Replacement for the outside IronBox DX client SDK and its service: each call works on the JSON
// store (see Store.cs) for the user whose access token matches, and answers null when none does.
// No server is called.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using IronBox.Auth0.Clients;
using IronBox.Core.Client.DX.Management;
using IronBox.Core.Transport;

namespace IronBox.Core.Client.DX
{
    public abstract class IronBoxDXClientBase
    {
        private readonly string accessToken;

        /// <summary>
        /// The base URL is ignored here and only the token is kept, whereas the real client sends
        /// its requests to that address.
        /// </summary>
        protected IronBoxDXClientBase(string baseUrl, string accessToken)
        {
            this.accessToken = accessToken;
        }

        protected SignInUser FindUser(StubStore store)
        {
            return accessToken == null ? null : store.dxUsers.FirstOrDefault(u => u.accessToken == accessToken);
        }

        protected Task<T> Read<T>(Func<StubStore, SignInUser, T> read) where T : class
        {
            return StubStore.Answer(() =>
            {
                var store = StubStore.Load();
                var user = FindUser(store);
                return user == null ? null : read(store, user);
            });
        }

        protected Task<RESTContainerResponse> ChangeContainer(string containerPublicID, Action<DXContainer> change)
        {
            return StubStore.Answer(() =>
            {
                var store = StubStore.Load();
                var user = FindUser(store);
                var container = user == null ? null : store.dxContainers.FirstOrDefault(c => c.containerPublicID == containerPublicID && user.organizations.Contains(c.organizationPublicID));
                if (container == null)
                {
                    return null;
                }
                change(container);
                store.Save();
                return new RESTContainerResponse { containerPublicID = containerPublicID };
            });
        }
    }

    public class IronBoxDXClient : IronBoxDXClientBase
    {
        public IronBoxDXClient(string baseUrl, string accessToken) : base(baseUrl, accessToken)
        {
        }

        public Task<UserProfileResponse> ReadUserProfileAsync()
        {
            return Read((store, user) => new UserProfileResponse
            {
                OrganizationMemberships = store.dxOrganizations.Where(o => user.organizations.Contains(o.publicID)).Select(o => new OrganizationMembership
                {
                    OrganizationDisplayName = o.display_name,
                    OrganizationPublicID = o.publicID,
                    OrganizationHostName = o.network_hostname,
                }).ToList()
            });
        }

        public Task<StorageEndpointListResponse> ListStorageEndpointsAsync()
        {
            return Read((store, user) => new StorageEndpointListResponse { endpoints = store.dxStorageEndpoints.Where(e => user.organizations.Contains(e.parentOrgPublicID)).ToList() });
        }

        public Task<RESTContainerResponse> CreateSSECloudContainerAsync(RESTCreateSSEContainerRequest request)
        {
            return StubStore.Answer(() =>
            {
                var store = StubStore.Load();
                var user = FindUser(store);
                if (user == null)
                {
                    return null;
                }
                var endpoint = store.dxStorageEndpoints.FirstOrDefault(e => e.publicID == request.CloudStorageEndpointPublicID && user.organizations.Contains(e.parentOrgPublicID));
                if (endpoint == null || !endpoint.isReady)
                {
                    throw new InvalidOperationException("Storage endpoint " + request.CloudStorageEndpointPublicID + " is unknown or not ready");
                }
                var container = new DXContainer
                {
                    containerPublicID = Guid.NewGuid().ToString("N"),
                    organizationPublicID = endpoint.parentOrgPublicID,
                    storageEndpointPublicID = endpoint.publicID,
                    name = request.Name,
                    description = request.Description,
                    enabled = request.Enabled,
                };
                store.dxContainers.Add(container);
                store.Save();
                return new RESTContainerResponse { containerPublicID = container.containerPublicID };
            });
        }

        public Task<RESTContainerResponse> SetContainerNotificationDataAsync(RESTSetContainerNotificationListsRequest request)
        {
            return ChangeContainer(request.ContainerPublicID, c =>
            {
                c.uploadNotificationList = request.UploadNotificationList;
                c.downloadNotificationList = request.DownloadNotificationList;
            });
        }

        public Task<RESTContainerResponse> AddSSEContainerUserACL(RESTSSEContainerACLAddUserRequest request)
        {
            return ChangeContainer(request.containerPublicID, c => c.acls.Add(request));
        }

        public async Task<UploadSSEBlobResponse> UploadSSECloudBlobAsync(UploadSSEBlobRequest request)
        {
            var content = new MemoryStream();
            request.sourceDataStream.CopyTo(content);
            var blob = new DXBlob { BlobPublicID = Guid.NewGuid().ToString("N"), blobName = request.blobName, content = content.ToArray() };
            var changed = await ChangeContainer(request.containerPublicID, c => c.blobs.Add(blob));
            return changed == null ? null : new UploadSSEBlobResponse { BlobPublicID = blob.BlobPublicID };
        }
    }

    public class OrganizationMembership
    {
        public string OrganizationDisplayName { get; set; }
        public string OrganizationPublicID { get; set; }
        public string OrganizationHostName { get; set; }
    }

    public class UserProfileResponse
    {
        public List<OrganizationMembership> OrganizationMemberships { get; set; }
    }

    public class StorageEndpoint
    {
        public string publicID { get; set; }
        public string name { get; set; }
        public string parentOrgPublicID { get; set; }
        public bool isReady { get; set; }
    }

    public class StorageEndpointListResponse
    {
        public List<StorageEndpoint> endpoints { get; set; }
    }

    public class RESTCreateSSEContainerRequest
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public bool AnonymousAccessEnabled { get; set; }
        public string AnonymousAccessPassword { get; set; }
        public string CloudStorageEndpointPublicID { get; set; }
        public string HumanReadableID { get; set; }
        public bool Enabled { get; set; }
    }

    public class RESTContainerResponse
    {
        public string containerPublicID { get; set; }
    }

    public class RESTSetContainerNotificationListsRequest
    {
        public string ContainerPublicID { get; set; }
        public List<string> UploadNotificationList { get; set; }
        public List<string> DownloadNotificationList { get; set; }
    }

    public class RESTSSEContainerACLAddUserRequest
    {
        public string containerPublicID { get; set; }
        public string userEmail { get; set; }
        public bool canRead { get; set; }
        public bool canWrite { get; set; }
        public bool isAdmin { get; set; }
        public bool enabled { get; set; }
    }

    public class UploadSSEBlobRequest
    {
        public string containerPublicID { get; set; }
        public string blobName { get; set; }
        public string blobDescription { get; set; }
        public Stream sourceDataStream { get; set; }
    }

    public class UploadSSEBlobResponse
    {
        public string BlobPublicID { get; set; }
    }

    public class DXBlob
    {
        public string BlobPublicID { get; set; }
        public string blobName { get; set; }
        public byte[] content { get; set; }
    }

    public class DXContainer
    {
        public string containerPublicID { get; set; }
        public string organizationPublicID { get; set; }
        public string storageEndpointPublicID { get; set; }
        public string name { get; set; }
        public string description { get; set; }
        public bool enabled { get; set; }
        public List<string> uploadNotificationList { get; set; } = new List<string>();
        public List<string> downloadNotificationList { get; set; } = new List<string>();
        public bool dataTTLEnabled { get; set; }
        public long dataTTLHours { get; set; }
        public List<DXBlob> blobs { get; set; } = new List<DXBlob>();
        public List<RESTSSEContainerACLAddUserRequest> acls { get; set; } = new List<RESTSSEContainerACLAddUserRequest>();
        public Dictionary<ContainerMetaDataTarget, string> metaData { get; set; } = new Dictionary<ContainerMetaDataTarget, string>();
        public RESTSetContainerLinkBasedSettingsRequest linkBasedSettings { get; set; }
    }
}
