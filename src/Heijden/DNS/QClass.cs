/*
 * Query class codes: the record classes plus ANY, value 255.
 */
using System.Net.Sockets;
using System.Security.Cryptography;

namespace Heijden.DNS
{
    public enum QClass : ushort
    {
        IN = 1,
        CS = 2,
        CH = 3,
        HS = 4,
        ANY = 255
    };
}
