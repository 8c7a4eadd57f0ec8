// Stand-in for the SMTP server that the site's mails go to (the config row smtp_server, e.g.
// 127.0.0.1:2525, used by GALVATRA.Web.GALVATRASendMail through System.Net.Mail.SmtpClient): a local
// SMTP sink on 127.0.0.1:2525 that delivers nothing. It speaks what Mono's SmtpClient sends: EHLO,
// AUTH LOGIN (any user and password is accepted), MAIL FROM, RCPT TO, DATA and QUIT, and writes each
// message it receives, as sent (headers and body, dot-unstuffed), to a new .eml file in the mail folder.
//   mono SmtpSink.exe [mail folder]      (default: .data/mail beside the bin folder of this program)
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SmtpSink
{
    public static class Program
    {
        private static readonly Encoding Latin1 = Encoding.GetEncoding("iso-8859-1");
        private static string folder;
        private static int count;

        public static void Main(string[] args)
        {
            folder = Path.GetFullPath(args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../.data/mail"));
            Directory.CreateDirectory(folder);
            TcpListener listener = new TcpListener(IPAddress.Loopback, 2525);
            listener.Start();
            Console.WriteLine("SMTP sink listening on 127.0.0.1:2525, writing to " + folder);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        private static void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                StreamReader reader = new StreamReader(stream, Latin1);
                StreamWriter writer = new StreamWriter(stream, Latin1) { NewLine = "\r\n", AutoFlush = true };
                try
                {
                    Session(reader, writer);
                }
                catch (IOException)
                {
                }
            }
        }

        private static void Session(StreamReader reader, StreamWriter writer)
        {
            writer.WriteLine("220 127.0.0.1 SMTP sink ready");
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                string verb = line.Split(' ')[0].ToUpperInvariant();
                switch (verb)
                {
                    case "EHLO":
                        writer.WriteLine("250-127.0.0.1 hello " + line.Substring(verb.Length).Trim());
                        writer.WriteLine("250 AUTH LOGIN");
                        break;
                    case "AUTH":
                        writer.WriteLine("334 VXNlcm5hbWU6");
                        reader.ReadLine();
                        writer.WriteLine("334 UGFzc3dvcmQ6");
                        reader.ReadLine();
                        writer.WriteLine("235 2.7.0 authentication successful");
                        break;
                    case "MAIL":
                        writer.WriteLine("250 2.1.0 OK");
                        break;
                    case "RCPT":
                        writer.WriteLine("250 2.1.5 OK");
                        break;
                    case "DATA":
                        writer.WriteLine("354 end data with <CR><LF>.<CR><LF>");
                        StringBuilder data = new StringBuilder();
                        while ((line = reader.ReadLine()) != null && line != ".")
                        {
                            data.Append(line.StartsWith(".") ? line.Substring(1) : line).Append("\r\n");
                        }
                        if (line == null)
                        {
                            return;
                        }
                        writer.WriteLine("250 2.0.0 OK queued as " + Save(data.ToString()));
                        break;
                    case "QUIT":
                        writer.WriteLine("221 2.0.0 bye");
                        return;
                    default:
                        writer.WriteLine("502 5.5.2 command not recognized");
                        break;
                }
            }
        }

        // Writes the message under a new name (time and a counter), renaming it into place whole.
        private static string Save(string message)
        {
            string name = DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + "-" + Interlocked.Increment(ref count) + ".eml";
            string path = Path.Combine(folder, name);
            File.WriteAllText(path + ".tmp", message, Latin1);
            File.Move(path + ".tmp", path);
            return name;
        }
    }
}
