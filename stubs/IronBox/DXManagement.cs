// Replacement for the outside IronBox DX management client and its service: it works on the JSON
// store (see Store.cs) for the user whose access token matches, and answers null when none does.
// No server is called.
using System.Threading.Tasks;
using IronBox.Core.Client.DX;

namespace IronBox.Core.Client.DX.Management
{
    public class IronBoxDXManagementClient : IronBoxDXClientBase
    {
        /// <summary>
        /// As in the base class, the base URL is ignored here; the real management client addresses
        /// its service at that URL.
        /// </summary>
        public IronBoxDXManagementClient(string baseUrl, string accessToken) : base(baseUrl, accessToken)
        {
        }

        public Task<DXOrganization> GetOrganizationMetaDataAsync(RESTGetOrganizationMetaDataRequest request)
        {
            return Read((store, user) => user.organizations.Contains(request.organizationPublicID) ? store.dxOrganizations.Find(o => o.publicID == request.organizationPublicID) : null);
        }

        public Task<RESTContainerResponse> SetContainerDataTTLAsync(RESTSetContainerDataTTLRequest request)
        {
            return ChangeContainer(request.containerPublicID, c =>
            {
                c.dataTTLEnabled = request.containerDataTTLEnabled;
                c.dataTTLHours = request.containerDataTTLHours;
            });
        }

        public Task<RESTContainerResponse> SetContainerMetaDataAsync(RESTSetContainerMetaDataRequest request)
        {
            return ChangeContainer(request.containerPublicID, c => c.metaData[request.metaDataTarget] = request.metaDataValue);
        }

        public Task<RESTContainerResponse> SetContainerLinkBasedSettingsAsync(RESTSetContainerLinkBasedSettingsRequest request)
        {
            return ChangeContainer(request.PublicID, c => c.linkBasedSettings = request);
        }
    }

    public enum ContainerMetaDataTarget
    {
        IronBoxMigratedFromSFT
    }

    public class DXOrganization
    {
        public string publicID { get; set; }
        public string display_name { get; set; }
        public string network_hostname { get; set; }
        public string display_logoUrl { get; set; }
        public long dataprotection_dataTTLHours { get; set; }
        public long dataprotection_maxDataTTLHours { get; set; }
        public bool dataprotection_customContainerDataTTLEnabled { get; set; }
    }

    public class RESTGetOrganizationMetaDataRequest
    {
        public string organizationPublicID { get; set; }
    }

    public class RESTSetContainerDataTTLRequest
    {
        public string containerPublicID { get; set; }
        public string organizationPublicID { get; set; }
        public bool containerDataTTLEnabled { get; set; }
        public long containerDataTTLHours { get; set; }
    }

    public class RESTSetContainerMetaDataRequest
    {
        public string containerPublicID { get; set; }
        public string organizationPublicID { get; set; }
        public ContainerMetaDataTarget metaDataTarget { get; set; }
        public string metaDataValue { get; set; }
    }

    public class RESTSetContainerLinkBasedSettingsRequest
    {
        public string PublicID { get; set; }
        public string AccessPassword { get; set; }
        public bool CanRead { get; set; }
        public bool CanWrite { get; set; }
        public bool Enabled { get; set; }
    }
}
