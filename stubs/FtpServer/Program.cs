// Stand-in for the support server's FTP service that FtpUtil (LifeMgrUtils) uploads the logs to. It takes
// what Mono's FtpWebRequest sends for an upload (USER, PASS, OPTS, PWD, TYPE, PASV, STOR, QUIT) on
// 127.0.0.1 and stores each uploaded file's bytes in the folder it is given.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace FtpServer
{
    public static class Program
    {
        /// <summary>
        /// Usage: FtpServer port folder. Serves until stopped.
        /// </summary>
        public static void Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("Usage: dotnet FtpServer.dll <port> <folder>");
                Environment.Exit(2);
            }
            string root = Path.GetFullPath(args[1]);
            Directory.CreateDirectory(root);
            TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            Console.WriteLine("FTP stand-in on 127.0.0.1:" + args[0] + ", storing in " + root);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                Task.Run(() => new Session(client, root).Run());
            }
        }
    }

    /// <summary>
    /// One control connection: reads commands and answers them until QUIT or the client closes.
    /// </summary>
    internal class Session
    {
        private readonly TcpClient mClient;
        private readonly string mRoot;
        private StreamWriter mWriter;
        private TcpListener mDataListener;

        public Session(TcpClient client, string root)
        {
            mClient = client;
            mRoot = root;
        }

        public void Run()
        {
            using (mClient)
            {
                NetworkStream stream = mClient.GetStream();
                StreamReader reader = new StreamReader(stream, Encoding.UTF8);
                mWriter = new StreamWriter(stream, new UTF8Encoding(false)) { NewLine = "\r\n", AutoFlush = true };
                Reply("220 FTP stand-in ready");
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    int space = line.IndexOf(' ');
                    string command = (space < 0 ? line : line.Substring(0, space)).ToUpperInvariant();
                    string arg = space < 0 ? string.Empty : line.Substring(space + 1);
                    Console.WriteLine("< " + (command == "PASS" ? "PASS ***" : line));
                    try
                    {
                        if (!Handle(command, arg))
                        {
                            break;
                        }
                    }
                    catch (Exception ex)
                    {
                        Reply("451 " + ex.Message.Replace("\r", " ").Replace("\n", " "));
                    }
                }
                mDataListener?.Stop();
            }
        }

        /// <summary>
        /// Answers one command; false ends the session.
        /// </summary>
        private bool Handle(string command, string arg)
        {
            switch (command)
            {
                case "USER":
                    Reply("331 Password required");
                    break;
                case "PASS":
                    Reply("230 Logged in");
                    break;
                case "OPTS":
                case "TYPE":
                    Reply("200 OK");
                    break;
                case "PWD":
                    Reply("257 \"/\"");
                    break;
                case "PASV":
                    mDataListener?.Stop();
                    mDataListener = new TcpListener(IPAddress.Loopback, 0);
                    mDataListener.Start();
                    int port = ((IPEndPoint)mDataListener.LocalEndpoint).Port;
                    Reply("227 Entering Passive Mode (127,0,0,1," + (port >> 8) + "," + (port & 255) + ")");
                    break;
                case "STOR":
                    Store(arg);
                    break;
                case "QUIT":
                    Reply("221 Bye");
                    return false;
                default:
                    Reply("502 Command not implemented");
                    break;
            }
            return true;
        }

        /// <summary>
        /// Receives the file on the data connection opened after PASV and writes it under the folder:
        /// the path the client names (sub/a.log for ftp://host/sub/a.log) is taken from "/", so ..
        /// can't leave the folder; its folders must exist.
        /// </summary>
        private void Store(string path)
        {
            if (mDataListener == null)
            {
                Reply("425 Use PASV first");
                return;
            }
            Reply("150 Opening data connection");
            string localPath = Path.Combine(mRoot, Path.GetFullPath(path, "/").TrimStart('/'));
            using (TcpClient data = mDataListener.AcceptTcpClient())
            using (FileStream file = new FileStream(localPath, FileMode.Create, FileAccess.Write))
            {
                data.GetStream().CopyTo(file);
            }
            mDataListener.Stop();
            mDataListener = null;
            Console.WriteLine("stored " + localPath);
            Reply("226 Transfer complete");
        }

        private void Reply(string text)
        {
            Console.WriteLine("> " + text);
            mWriter.WriteLine(text);
        }
    }
}
