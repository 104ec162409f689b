/*
 * Callback signatures for received bytes with their length, and for a socket's connect and
 * disconnect.
 */
using System.Net.Sockets;

namespace PosInterface.SocketManager
{
    internal delegate void MsgReceiveDel(byte[] Message, int MessageLen);
    internal delegate void DisconnectDel(Socket socket);
    internal delegate void ConnectDel(Socket socket);

}
