/*
 * Serves a freshly built XMLTV document over plain HTTP/1.0 to loopback clients, one connection at
 * a time on a background thread. The constructor binds the port before starting the thread.
 * StopServer stops the listener, which makes the blocked accept throw and ends the loop, so
 * Running then turns false.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Belmerio.plugin
{
    /// <summary>
    /// XMLTV server: listens on 127.0.0.1:port on its own thread and answers every request with
    /// the XMLTV document of the coming programmes (text/xml).
    /// </summary>
    public class MyWebServer
    {
        private TcpListener myListener;
        private Thread th;

        public MyWebServer(int port)
        {
            myListener = new TcpListener(IPAddress.Loopback, port);
            myListener.Start();
            th = new Thread(new ThreadStart(StartListen));
            // Background, so this thread does not keep the process alive when the app exits.
            th.IsBackground = true;
            th.Name = "XMLTV server";
            th.Start();
        }

        public bool Running
        {
            get { return th.IsAlive; }
        }

        public void StopServer()
        {
            myListener.Stop();
        }

        private void StartListen()
        {
            while (true)
            {
                Socket mySocket;
                try
                {
                    mySocket = myListener.AcceptSocket();
                }
                catch
                {
                    return; //StopServer
                }

                try
                {
                    Byte[] bReceive = new Byte[1024];
                    // One read of up to 1024 bytes; the request is never inspected, so every path
                    // gets the same reply.
                    mySocket.Receive(bReceive, bReceive.Length, 0);

                    Byte[] bData = Encoding.UTF8.GetBytes(new XMLTV().GetXmlDocument().OuterXml);
                    // Content-Length counts the UTF-8 bytes of bData, not the characters of the
                    // XML text.
                    Byte[] bHeader = Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nContent-Type: text/xml; charset=utf-8\r\nContent-Length: " + bData.Length + "\r\nConnection: close\r\n\r\n");
                    mySocket.Send(bHeader);
                    mySocket.Send(bData);
                }
                catch (Exception ex)
                {
                    cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText("Error XMLTV server"));
                }
                // Runs after both a sent reply and a logged failure, so each accepted socket is
                // closed.
                mySocket.Close();
            }
        }
    }
}
