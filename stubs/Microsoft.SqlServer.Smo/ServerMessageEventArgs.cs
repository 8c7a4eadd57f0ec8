// Stand-in for SQL Server Management Objects (SMO): the message a server sends when an operation
// such as a restore has completed (Restore.Complete).
using System;

namespace Microsoft.SqlServer.Management.Common
{
    public delegate void ServerMessageEventHandler(object sender, ServerMessageEventArgs e);

    public class ServerMessageEventArgs : EventArgs
    {
        public ServerMessageEventArgs(string message)
        {
            Message = message;
        }

        public string Message { get; private set; }
    }
}
