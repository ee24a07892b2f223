/*
 * Holds a named profile pairing an API key ID with secret bytes.
 */
namespace SyteRo.Models
{
    public class IronBoxDXProfileModel
    {
        public string profileName { get; set; }
        public string apiKeyID { get; set; }
        public byte[] dpapiEncryptedApiKeySecret { get; set; }
    }
}
