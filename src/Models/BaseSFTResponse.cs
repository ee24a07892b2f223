using System;
using System.Linq;

namespace SyteRo.Models
{
    /// <summary>
    /// A base response class for the IronBox API response messages from the SFT Extended API
    /// </summary>
    public class BaseSFTResponse
    {
        /// <summary>
        /// Defaults to false, so a response stays failed until SetSuccess is called.
        /// </summary>
        public bool success { get; set; } = false;
        public string message { get;set; }

        /// <summary>
        /// Sets the error message (based off a given exception) and sets the success flag to false
        /// </summary>
        /// <param name="ex"></param>
        public void LoadException(Exception ex)
        {
            // Keeps only the exception message; the stack trace is dropped.
            this.message = ex.Message;
            this.success = false;
        }

        /// <summary>
        /// Marks success without clearing any earlier message.
        /// </summary>
        public void SetSuccess()
        {
            this.success = true;
        }
    }
}
