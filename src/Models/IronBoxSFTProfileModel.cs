/*
 * Holds a named profile: email, server, and a password kept as bytes.
 */
using System;

namespace SyteRo.Models
{
    public class IronBoxSFTProfileModel
    {
        public string profileName { get; set; }
        public string email { get; set; }
        public byte[] dpapiEncryptedPassword { get; set; }
        public String server { get; set; }
    }
}
