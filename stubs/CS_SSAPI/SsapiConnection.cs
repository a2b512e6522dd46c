// Stand-in for the SmartSystems API library CS_SSAPI: its connection to the license server.
// The real library carries each message to the suite's license server; this stand-in hands it
// to LicenseServer, the stand-in for that server, in this process.
namespace CS_SSAPI
{
    /// <summary>
    /// Represents a connection to the SmartSystems license server.
    /// </summary>
    public class SsapiConnection
    {
        /// <summary>
        /// Sends a message to the license server and waits for its reply.
        /// </summary>
        /// <param name="message">The message for the license server.</param>
        /// <returns>The reply of the license server.</returns>
        public string Request(string message)
        {
            return LicenseServer.Answer(message);
        }

        /// <summary>
        /// Closes the connection. The stand-in server runs in this process, so nothing stays open.
        /// </summary>
        public void Close()
        {
        }
    }
}
