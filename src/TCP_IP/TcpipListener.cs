using _800RnB_Application._800RnB;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace _800RnB_Application.TCP_IP
{
    public class TcpipListener
    {
        public static bool serverStatus = false;
        /// <summary>
        /// The accept and receive callbacks run on different pool threads, so every change to this
        /// list is made under a lock on the list itself.
        /// </summary>
        static List<Socket> _clientSockets = new List<Socket>();
        static Socket serverSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
        // The callbacks run on pool threads; they write the error log one at a time, since two
        // writers at once make the second one throw.
        static readonly object logLock = new object();

        /// <summary>
        /// This function start the server to listen the clients
        /// </summary>
        /// <param name="port"> To give the respective port number of server to start the server</param>
        /// <returns>Return the server is connected or not</returns>
        public static string StartServer(int port)
        {
            try
            {
                serverSocket.Bind(new IPEndPoint(IPAddress.Any, port));
                serverSocket.Listen(10);     // Up to 10 pending connections
                // The flag is set only once Bind and Listen have both succeeded.
                serverStatus = true;
                serverSocket.BeginAccept(new AsyncCallback(AcceptCallback), null);
                return "done";
            }
            catch (Exception e)
            {
                // Port-in-use is told apart by the message text, so the caller gets "Change port
                // number" and nothing is written to the log. Any other failure is logged and
                // reported as "Error".
                if (e.Message.Contains("Only one usage of each socket address"))
                {
                    return "Change port number";
                }
                using (StreamWriter writer = new StreamWriter(Definitions.file_path, append: true))
                {
                    writer.WriteLine("DATE AND TIME\t\t: " + DateTime.Now.ToString() + "\n" + "ERROR DESCRIPTION\t: " + e.Message + "\n" + "TRACE(SERVICE PRESONNEL):" + e.StackTrace + "\n" + "______________");
                }
                return "Error";
            }
        }

        /// <summary>
        /// This function accept the client request 
        /// </summary>
        /// <param name="asyncResult">Client Socket</param>
        private static void AcceptCallback(IAsyncResult asyncResult)
        {
            Socket socket = serverSocket.EndAccept(asyncResult);
            lock (_clientSockets)
                _clientSockets.Add(socket);
            // Each client receives into its own buffer, so clients sending at once do not mix
            // their commands.
            byte[] buffer = new byte[1024];

            try
            {
                // The next accept is started first, so a client whose receive fails does not
                // stop the server from taking new clients.
                serverSocket.BeginAccept(new AsyncCallback(AcceptCallback), null);
                // The socket travels as AsyncState and the lambda captures this client's buffer,
                // so each later receive on this client reuses the same buffer.
                socket.BeginReceive(buffer, 0, buffer.Length, SocketFlags.None, result => ReceiveCallback(result, buffer), socket);
            }
            catch (Exception e)
            {
                CloseClient(socket);

                if (!(e.Message.Contains("existing connection was forcibly closed")))
                {
                    lock (logLock)
                    using (StreamWriter writer = new StreamWriter(Definitions.file_path, append: true))
                    {
                        writer.WriteLine("DATE AND TIME\t\t: " + DateTime.Now.ToString() + "\n" + "ERROR DESCRIPTION\t: " + e.Message + "\n" + "TRACE(SERVICE PRESONNEL):" + e.StackTrace + "\n" + "______________");
                    }
                }
            }
        }

        /// <summary>
        /// This function receive the command from the client and send an acknowledgment to the client
        /// </summary>
        /// <param name="asyncResult">Client Socket</param>
        /// <param name="buffer">The client's own receive buffer</param>
        private static void ReceiveCallback(IAsyncResult asyncResult, byte[] buffer)
        {
            Socket socket = (Socket)asyncResult.AsyncState;

            try
            {
                int received = socket.EndReceive(asyncResult);
                if (received == 0)
                {
                    // The client closed the connection
                    CloseClient(socket);
                    return;
                }
                // Only the bytes of this receive are copied. Bytes left in the buffer by an
                // earlier, longer command are never decoded.
                byte[] dataBuf = new byte[received];
                Array.Copy(buffer, dataBuf, received);
                // ASCII decoding turns any byte above 127 into '?'.
                string textReceived = Encoding.ASCII.GetString(dataBuf);
                if (String.IsNullOrEmpty(textReceived))
                {
                    socket.BeginReceive(buffer, 0, buffer.Length, SocketFlags.None, result => ReceiveCallback(result, buffer), socket);
                    return;
                }

                // The last character of the packet is taken as its terminator and sent back after
                // the reply, e.g. "*IDN?\n" gets reply + "\n".
                string terminator = textReceived.Substring(textReceived.Length - 1);


                // Passing the recieved data to scpihandling for processing and get the response
                string reply = ScpiCommandHandling.HandleCommand(textReceived);
                // Prompt return depends upon the command code received in the packet
                byte[] data = Encoding.ASCII.GetBytes(reply + terminator);

                socket.BeginSend(data, 0, data.Length, SocketFlags.None, new AsyncCallback(SendCallback), socket);
                // The next receive may overwrite the buffer only after the reply has been built
                // from the copied text.
                socket.BeginReceive(buffer, 0, buffer.Length, SocketFlags.None, result => ReceiveCallback(result, buffer), socket);
            }
            catch (Exception e)
            {
                CloseClient(socket);

                // A reset by the client counts as an ordinary disconnect and is not logged. All
                // other errors are.
                if (!(e.Message.Contains("existing connection was forcibly closed")))
                {
                    lock (logLock)
                    using (StreamWriter writer = new StreamWriter(Definitions.file_path, append: true))
                    {
                        writer.WriteLine("DATE AND TIME\t\t: " + DateTime.Now.ToString() + "\n" + "ERROR DESCRIPTION\t: " + e.Message + "\n" + "TRACE(SERVICE PRESONNEL):" + e.StackTrace + "\n" + "______________");
                    }
                }
            }
        }

        /// <summary>
        /// Drops the client from the list and closes its socket; closing does not throw on a
        /// connection that is already reset.
        /// </summary>
        private static void CloseClient(Socket socket)
        {
            lock (_clientSockets)
                _clientSockets.Remove(socket);
            socket.Close();
        }

        /// <summary>
        /// This is CallBack Function to call the aynchronous operation When send data operation completr
        /// </summary>
        /// <param name="asyncResult"></param>
        private static void SendCallback(IAsyncResult asyncResult)
        {
            // The outer catch keeps a failure in closing or logging from escaping on a pool
            // thread, where an unhandled exception would end the process.
            try
            {
                Socket socket = (Socket)asyncResult.AsyncState;

                try
                {
                    socket.EndSend(asyncResult);
                }
                catch (Exception e)
                {
                    CloseClient(socket);

                    if (!(e.Message.Contains("existing connection was forcibly closed")))
                    {
                        lock (logLock)
                        using (StreamWriter writer = new StreamWriter(Definitions.file_path, append: true))
                        {
                            writer.WriteLine("DATE AND TIME\t\t: " + DateTime.Now.ToString() + "\n" + "ERROR DESCRIPTION\t: " + e.Message + "\n" + "TRACE(SERVICE PRESONNEL):" + e.StackTrace + "\n" + "______________");
                        }
                    }
                }
            }
            catch { }
        }
    }
}
