/*
 * Holds one mail account's settings: a display name, POP3 and SMTP host names with their ports,
 * and a login name and password. Values are only stored and returned, and nothing is checked, so
 * ports and strings may be any value, including null or zero.
 */
using System;

namespace Trapper
{
    /// <summary>
    /// Marked serializable so the whole object, private fields included, can be written out and
    /// read back by the .NET serializers.
    /// </summary>
    [Serializable]
    public class Account
    {
        /// <summary>
        /// The empty constructor leaves every string null and both ports at zero until the setters
        /// fill them.
        /// </summary>
        public Account()
        { }

        public Account(string accountName, string pop3Server, int pop3Port,
                       string smtpServer, int smtpPort,
                       string username, string password)
        {
            this.accountName = accountName;

            this.pop3Server = pop3Server;
            this.pop3Port = pop3Port;

            this.smtpServer = smtpServer;
            this.smtpPort = smtpPort;

            this.username = username;
            this.password = password;
        }

        private string accountName;
        public string AccountName
        {
            get { return accountName; }
            set { accountName = value; }
        }

        private string pop3Server;
        public string Pop3Server
        {
            get { return pop3Server; }
            set { pop3Server = value; }
        }

        private int pop3Port;
        public int Pop3Port
        {
            get { return pop3Port; }
            set { pop3Port = value; }
        }


        private string smtpServer;
        public string SmtpServer
        {
            get { return smtpServer; }
            set { smtpServer = value; }
        }

        private int smtpPort;
        public int SmtpPort
        {
            get { return smtpPort; }
            set { smtpPort = value; }
        }

        private string username;
        public string Username
        {
            get { return username; }
            set { username = value; }
        }

        private string password;
        public string Password
        {
            get { return password; }
            set { password = value; }
        }

    }
}
