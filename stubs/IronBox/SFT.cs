// Replacement for the outside IronBox SFT client SDK and its service: the client answers from the
// JSON store (see Store.cs) for the account whose credentials match, and calls no server.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using IronBox.Core.Transport;
using IronBoxSFT.Core.Exceptions;
using IronBoxSFT.Core.PostRequests;
using IronBoxSFT.DomainClasses;
using IronBoxSFTExtendedAPIClient;

namespace IronBoxSFT
{
    public enum EnityIdType
    {
        SFT20
    }

    public class IronBoxSFTClient
    {
        private readonly SFTAuthPostRequest credentials;

        /// <summary>
        /// The base URL and the entity ID type are ignored here and only the email and password are
        /// kept, whereas the real client sends its requests to that server.
        /// </summary>
        public IronBoxSFTClient(string baseUrl, string email, string password, EnityIdType entityIdType)
        {
            credentials = new SFTAuthPostRequest { Email = email, Password = password };
        }

        public string ServerContext
        {
            get { return credentials.Context; }
            set { credentials.Context = value; }
        }

        public Task<List<ContainerInfo>> GetContainersInContextAsync()
        {
            return StubStore.Answer(() => credentials.FindAccount(StubStore.Load())?.containers.Select(c => new ContainerInfo { ContainerName = c.name, ContainerID = c.id }).ToList());
        }

        public void DownloadFileFromContainer(long containerID, long blobID, string filePath)
        {
            var container = credentials.FindAccount(StubStore.Load())?.containers.FirstOrDefault(c => c.id == containerID);
            var blob = container?.blobs.FirstOrDefault(b => b.BlobID == blobID) ?? throw new IronBoxSFTException(string.Format("Blob {0} of container {1} not found", blobID, containerID));
            File.WriteAllBytes(filePath, blob.content ?? new byte[0]);
        }
    }
}

namespace IronBoxSFT.DomainClasses
{
    public class ContainerInfo
    {
        public string ContainerName { get; set; }
        public long ContainerID { get; set; }
    }

    public class SFTAccount
    {
        public string email { get; set; }
        public string password { get; set; }
        public string context { get; set; }
        public List<SFTContainer> containers { get; set; } = new List<SFTContainer>();
    }

    public class SFTContainer : ContainerMetaDataResponse
    {
        public long id { get; set; }
        public List<BlobInfo> blobs { get; set; } = new List<BlobInfo>();
        public List<ContainerACL> acls { get; set; } = new List<ContainerACL>();
        public EasyAccessMetaDataResponse easyAccess { get; set; }
    }
}

namespace IronBoxSFT.Core.PostRequests
{
    /// <summary>
    /// The credentials every SFT call posts; a null Context matches an account in any context.
    /// </summary>
    public class SFTAuthPostRequest
    {
        public string Email { get; set; }
        public string Password { get; set; }
        public string Context { get; set; }

        public SFTAccount FindAccount(StubStore store)
        {
            return store.sftAccounts.FirstOrDefault(a => a.email == Email && a.password == Password && (Context == null || a.context == Context));
        }
    }
}

namespace IronBoxSFT.Core.Exceptions
{
    public class IronBoxSFTException : Exception
    {
        public IronBoxSFTException(string message) : base(message)
        {
        }
    }
}
