// Replacement for the outside IronBox SFT Extended API client and its service: each call reads the
// JSON store (see Store.cs) for the account matched on email, password and context, and each change
// is written back to it. No server is called.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IronBox.Core.Transport;
using IronBoxSFT.Core.PostRequests;
using IronBoxSFT.DomainClasses;

namespace IronBoxSFTExtendedAPIClient
{
    public class IronBoxSFTExtendedAPIRESTClient
    {
        private readonly SFTAuthPostRequest credentials;

        public string lastErrorMessage { get; private set; }

        public IronBoxSFTExtendedAPIRESTClient(string email, string password, string context)
        {
            credentials = new SFTAuthPostRequest { Email = email, Password = password, Context = context };
        }

        private SFTContainer FindContainer(StubStore store, long containerID, Func<SFTContainer, bool> hasSettings)
        {
            var account = credentials.FindAccount(store);
            var container = account?.containers.FirstOrDefault(c => c.id == containerID);
            lastErrorMessage = account == null ? "Invalid credentials"
                : container == null ? "Container " + containerID + " not found"
                : hasSettings != null && !hasSettings(container) ? "Container " + containerID + " has no such settings"
                : null;
            return lastErrorMessage == null ? container : null;
        }

        private Task<T> Read<T>(long containerID, Func<SFTContainer, T> read, Func<SFTContainer, bool> hasSettings = null) where T : class
        {
            return StubStore.Answer(() =>
            {
                var container = FindContainer(StubStore.Load(), containerID, hasSettings);
                return container == null ? null : read(container);
            });
        }

        private Task<SFTResponse> Change(long containerID, Action<SFTContainer> change, Func<SFTContainer, bool> hasSettings = null)
        {
            return StubStore.Answer(() =>
            {
                var store = StubStore.Load();
                var container = FindContainer(store, containerID, hasSettings);
                if (container == null)
                {
                    return null;
                }
                change(container);
                store.Save();
                return new SFTResponse { success = true };
            });
        }

        private static bool HasEasyAccess(SFTContainer container)
        {
            return container.easyAccess != null;
        }

        public Task<ContainerMetaDataResponse> GetContainerMetaData(long containerID)
        {
            return Read<ContainerMetaDataResponse>(containerID, c => c);
        }

        public Task<BlobInfoListResponse> GetContainerBlobInfoListByStateAsync(long containerID, int state)
        {
            return Read(containerID, c => new BlobInfoListResponse { BlobInfoArray = c.blobs.Where(b => b.state == state).ToArray() });
        }

        public Task<ContainerACLResponse> ContainerACLAsync(long containerID)
        {
            return Read(containerID, c => new ContainerACLResponse { acls = c.acls });
        }

        public Task<SFTResponse> RenameContainerAsync(long containerID, string newName)
        {
            return Change(containerID, c => c.name = newName);
        }

        public Task<SFTResponse> ContainerEnableAsync(long containerID, bool enabled)
        {
            return Change(containerID, c => c.enabled = enabled);
        }

        public Task<EasyAccessMetaDataResponse> GetContainerEasyAccessMetaDataAsync(long containerID)
        {
            return Read(containerID, c => c.easyAccess, HasEasyAccess);
        }

        public Task<SFTResponse> SetEasyAccessForwardingAsync(long containerID, string forwardingUrl)
        {
            return Change(containerID, c => c.easyAccess.forwardingUrl = forwardingUrl, HasEasyAccess);
        }
    }

    public class SFTResponse
    {
        public bool success { get; set; }
    }

    public class ContainerMetaDataResponse
    {
        public string name { get; set; }
        public string description { get; set; }
        public bool enabled { get; set; }
        public string uploadNotificationList { get; set; }
        public string downloadNotificationList { get; set; }
    }

    public class BlobInfo
    {
        public long BlobID { get; set; }
        public string BlobName { get; set; }
        public int state { get; set; }
        public byte[] content { get; set; }

        public long SizeBytes
        {
            get { return content == null ? 0 : content.Length; }
        }
    }

    public class BlobInfoListResponse
    {
        public BlobInfo[] BlobInfoArray { get; set; }
    }

    public class ContainerACL
    {
        public string email { get; set; }
        public bool canRead { get; set; }
        public bool canWrite { get; set; }
        public bool isOwner { get; set; }
    }

    public class ContainerACLResponse
    {
        public List<ContainerACL> acls { get; set; }
    }

    public class EasyAccessMetaDataResponse
    {
        public bool easyAccessEnabled { get; set; }
        public bool canRead { get; set; }
        public bool canWrite { get; set; }
        public string anonymousAccessPassword { get; set; }
        public string forwardingUrl { get; set; }
    }
}
