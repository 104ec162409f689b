using System;
using System.Net.Sockets;

namespace PosInterface.SocketManager
{
    /// <summary>
    /// Reads terminal replies on one socket and passes each chunk to SendInfo.SetResult until it
    /// reports the exchange is complete.
    /// </summary>
    internal class SocketListener
    {
        private const int BufferLength = 10000;
        public event MsgRecieveDel MessageRecieved;
        public event DisconnectDel DisConnected;
        private byte[] dataBuffer;
        private byte[] RecieveBuffer;
        private int RecievedLen;
        private AsyncCallback WorkerCallBack;
        private Socket WorkerSocket;


        public void StartRecieving(Socket socket)
        {
            WorkerSocket = socket;
            WaitForReceiveData(socket);
        }

        public void StopListening()
        {
            if (WorkerSocket != null)
            {
                WorkerSocket.Close();
                WorkerSocket = null;
            }
        }

        private void WaitForReceiveData(Socket socket)
        {
            try
            {
                if (socket == null)
                {
                    return;
                }

                // One 10000-byte buffer is reused for every read, so each reply overwrites the
                // previous one.
                dataBuffer = new byte[BufferLength];
                // Each blocking read waits up to 60 seconds; a timeout raises a SocketException
                // out of this method.
                socket.ReceiveTimeout = 60000;
                int Recieved = socket.Receive(dataBuffer, 0, dataBuffer.Length, SocketFlags.None);
                if (Recieved > 0)
                {
                    RecieveBuffer = dataBuffer;
                    RecievedLen = Recieved;
                    // Keeps reading while SetResult returns true, meaning more data is expected;
                    // false ends the exchange.
                    while (SendInfo.SetResult(RecieveBuffer, RecievedLen) && socket != null)
                    {
                        RecieveBuffer = null;
                        // A zero-length read leaves RecieveBuffer null, so SetResult gets null
                        // with the previous length on the next pass.
                        Recieved = socket.Receive(dataBuffer, 0, dataBuffer.Length, SocketFlags.None);
                        if (Recieved > 0)
                        {
                            RecieveBuffer = dataBuffer;
                            RecievedLen = Recieved;
                        }
                    }
                }
            }
            catch (Exception Ex)
            {   
                throw Ex;
            }
        }

        private void OnDataReceived(IAsyncResult Async)
        {
            try
            {
                Socket Soc = (Socket)Async.AsyncState;
                // A closed or disconnected socket is ignored rather than reported.
                if (Soc == null || !Soc.Connected) return;
                int Recieved = Soc.EndReceive(Async);
                // Zero bytes from EndReceive means the peer closed the connection.
                if (Recieved == 0)
                {
                    OnDisConnection(Soc);
                }
                else
                {
                    if (dataBuffer != null)
                    {
                        RecieveBuffer = dataBuffer;
                        RecievedLen = Recieved;
                        // Reads the next reply synchronously before the current one is handed to
                        // listeners.
                        WaitForReceiveData(WorkerSocket);

                        ReturnMessage(RecieveBuffer, RecievedLen);
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        private void ReturnMessage(byte[] str, int strLen)
        {
            if (MessageRecieved != null)
            {
                MessageRecieved(str, strLen);
            }
        }

        private void OnDisConnection(Socket socket)
        {
            if (DisConnected != null) DisConnected(socket);
        }


    }
}
