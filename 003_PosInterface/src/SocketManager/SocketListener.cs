/*
 * Reads a socket synchronously and hands each chunk to SendInfo.SetResult until SetResult returns
 * false. StartReceiving stores the socket and blocks inside WaitForReceiveData, and StopListening
 * closes it. Each read waits at most 60 seconds, and exceptions reach the caller. OnDataReceived
 * takes an async result whose state is the socket. It raises DisConnected on a zero-byte read, and
 * otherwise runs the same blocking loop and then raises MessageReceived.
 */
using System;
using System.Net.Sockets;

namespace PosInterface.SocketManager
{
    internal class SocketListener
    {
        private const int BufferLength = 10000;
        public event MsgReceiveDel MessageReceived;
        public event DisconnectDel DisConnected;
        /// <summary>
        /// Allocated anew on each WaitForReceiveData call, then reused by every read in its loop,
        /// so each read overwrites the last chunk.
        /// </summary>
        private byte[] dataBuffer;
        private byte[] ReceiveBuffer;
        /// <summary>
        /// Holds the length of the latest non-empty read and keeps it across empty reads.
        /// </summary>
        private int ReceivedLen;
        private AsyncCallback WorkerCallBack;
        private Socket WorkerSocket;


        /// <summary>
        /// The call does not return until the receive loop ends.
        /// </summary>
        public void StartReceiving(Socket socket)
        {
            WorkerSocket = socket;
            WaitForReceiveData(socket);
        }

        public void StopListening()
        {
            if (WorkerSocket != null)
            {
                WorkerSocket.Close();
                // Setting the field to null makes a second call do nothing.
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

                dataBuffer = new byte[BufferLength];
                // The timeout is in milliseconds, so a minute without data makes Receive throw a
                // SocketException.
                socket.ReceiveTimeout = 60000;
                int received = socket.Receive(dataBuffer, 0, dataBuffer.Length, SocketFlags.None);
                if (received > 0)
                {
                    ReceiveBuffer = dataBuffer;
                    ReceivedLen = received;
                    // For example, if SetResult returns true for a 300-byte chunk, the loop reads
                    // again, and it stops the first time SetResult returns false.
                    while (SendInfo.SetResult(ReceiveBuffer, ReceivedLen) && socket != null)
                    {
                        ReceiveBuffer = null;
                        // A zero-length read leaves ReceiveBuffer null, so SetResult gets null
                        // with the previous length on the next pass.
                        received = socket.Receive(dataBuffer, 0, dataBuffer.Length, SocketFlags.None);
                        if (received > 0)
                        {
                            ReceiveBuffer = dataBuffer;
                            ReceivedLen = received;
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
                // AsyncState must be the socket itself.
                Socket socket = (Socket)Async.AsyncState;
                if (socket == null || !socket.Connected) return;
                int received = socket.EndReceive(Async);
                // A zero-byte result means the peer closed the connection.
                if (received == 0)
                {
                    OnDisConnection(socket);
                }
                else
                {
                    if (dataBuffer != null)
                    {
                        ReceiveBuffer = dataBuffer;
                        ReceivedLen = received;
                        // The blocking loop runs first, so MessageReceived fires only after it
                        // ends, with ReceiveBuffer and ReceivedLen as the loop left them, possibly
                        // null.
                        WaitForReceiveData(WorkerSocket);

                        ReturnMessage(ReceiveBuffer, ReceivedLen);
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        private void ReturnMessage(byte[] message, int messageLen)
        {
            // The event is skipped when no handler is attached.
            if (MessageReceived != null)
            {
                MessageReceived(message, messageLen);
            }
        }

        private void OnDisConnection(Socket socket)
        {
            if (DisConnected != null) DisConnected(socket);
        }


    }
}
