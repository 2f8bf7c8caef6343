/*
 * Wraps a single server string, set once by the constructor.
 */
namespace BravaTia.Api
{
    public class ServerConfig
    {
        public string Server;
        public ServerConfig(string server)
        {
            Server = server;
        }
    }
}
