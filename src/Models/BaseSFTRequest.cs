namespace SyteRo.Models
{
    /// <summary>
    /// A base class for IronBox API request messages (to the SFT Extended API)
    /// </summary>
    public class BaseSFTRequest
    {
        //these are configured at SDK level but can also be overridden
        public string email { get; set; }
        /// <summary>
        /// Left null in favor of the SDK-level value unless set.
        /// </summary>
        public string password { get; set; }
        public string serverContext { get; set; } //optional, defaults to normal server context
        /// <summary>
        /// Default endpoint; replace per request to target another server.
        /// </summary>
        public string baseAPIUrl { get; set; } = "https://api.example/latest/";
    }
}
