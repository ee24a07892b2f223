// Replacement for the outside IronBox client SDKs' transport: instead of calling the SFT and DX
// services, the replacement clients read and write one JSON file, the store, named by the
// environment variable STUB_STORE. Every call reads it anew; every change is written back at once.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using IronBox.Auth0.Clients;
using IronBox.Core.Client.DX;
using IronBox.Core.Client.DX.Management;
using IronBoxSFT.DomainClasses;
using Newtonsoft.Json;

namespace IronBox.Core.Transport
{
    public class StubStore
    {
        public List<SFTAccount> sftAccounts { get; set; } = new List<SFTAccount>();
        public List<SignInUser> dxUsers { get; set; } = new List<SignInUser>();
        public List<DXOrganization> dxOrganizations { get; set; } = new List<DXOrganization>();
        public List<StorageEndpoint> dxStorageEndpoints { get; set; } = new List<StorageEndpoint>();
        public List<DXContainer> dxContainers { get; set; } = new List<DXContainer>();

        private static string StorePath
        {
            get { return Environment.GetEnvironmentVariable("STUB_STORE") ?? throw new InvalidOperationException("STUB_STORE does not name the store file"); }
        }

        /// <summary>
        /// Answers a call as a service does: later, once the caller has yielded, never at once.
        /// </summary>
        public static async Task<T> Answer<T>(Func<T> call)
        {
            await Task.Yield();
            return call();
        }

        public static StubStore Load()
        {
            return JsonConvert.DeserializeObject<StubStore>(File.ReadAllText(StorePath));
        }

        public void Save()
        {
            File.WriteAllText(StorePath, JsonConvert.SerializeObject(this, Formatting.Indented));
        }
    }
}
