/*
 * Holds a code and a server string, both set once by the constructor and stored as given.
 */
namespace BravaTia.Api
{
    public class ConnectionInfo
    {
        public string Code;
        public string Server;
        public ConnectionInfo(string code, string server)
        {
            Code = code;
            Server = server;
        }
    }
}
