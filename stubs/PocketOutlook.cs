// Stand-in for Microsoft.WindowsMobile.PocketOutlook, the phone's mail program (a host program that is
// not rebuilt). The accounts come from the environment variable CARRO_MAIL_ACCOUNTS (names separated
// by ';'); a composed message is written as a text file into the folder "outbox" beside the executable.
namespace Microsoft.WindowsMobile.PocketOutlook
{
    using System;
    using System.Collections.Generic;
    using System.IO;

    public class EmailAccount
    {
        public string Name { get; internal set; }
    }

    public class OutlookSession
    {
        public IEnumerable<EmailAccount> EmailAccounts
        {
            get
            {
                string setting = Environment.GetEnvironmentVariable("CARRO_MAIL_ACCOUNTS") ?? string.Empty;
                foreach (string name in setting.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                    yield return new EmailAccount { Name = name.Trim() };
            }
        }
    }

    public static class MessagingApplication
    {
        public static string OutboxDirectory
        {
            get { return Path.Combine(Path.GetDirectoryName(new Uri(typeof(MessagingApplication).Assembly.CodeBase).LocalPath), "outbox"); }
        }

        public static void DisplayComposeForm(string account, string to, string subject, string body, string[] attachments)
        {
            Directory.CreateDirectory(OutboxDirectory);
            string file = Path.Combine(OutboxDirectory, DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".txt");
            File.WriteAllLines(file, new[]
            {
                "Account: " + account,
                "To: " + to,
                "Subject: " + subject,
                "Attachments: " + string.Join(";", attachments),
                string.Empty,
                body
            });
        }
    }
}
