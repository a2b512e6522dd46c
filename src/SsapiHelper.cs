namespace LicenseManagementConsoleGUI
{
    using CS_SSAPI;

    /// <summary>
    /// Carries the messages of the license management windows to the SmartSystems license
    /// server through the SmartSystems API, and hands back its replies.
    /// </summary>
    public class SsapiHelper
    {
        /// <summary>
        /// Represents the method that receives the license server's reply to a sent message.
        /// </summary>
        /// <param name="reply">The reply of the license server.</param>
        /// <param name="state">The state handed to sendMessage.</param>
        public delegate void HandlerReply(string reply, object state);

        /// <summary>
        /// Represents the connection to the license server.
        /// </summary>
        private SsapiConnection connection = new SsapiConnection();

        /// <summary>
        /// Sends a message to the license server and waits for its reply.
        /// </summary>
        /// <param name="message">The message for the license server.</param>
        /// <returns>The reply of the license server.</returns>
        public string requestInfo(string message)
        {
            return this.connection.Request(message);
        }

        /// <summary>
        /// Sends a message to the license server.
        /// </summary>
        /// <param name="message">The message for the license server.</param>
        /// <param name="replyHandler">Receives the reply; null when no reply is awaited.</param>
        /// <param name="state">Handed on to the reply handler.</param>
        public void sendMessage(string message, HandlerReply replyHandler, object state)
        {
            string reply = this.connection.Request(message);
            if (replyHandler != null)
            {
                replyHandler(reply, state);
            }
        }

        /// <summary>
        /// Closes the connection to the license server.
        /// </summary>
        public void closeConnection()
        {
            this.connection.Close();
        }
    }
}
