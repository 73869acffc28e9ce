/*
 * Serializes an Account with BinaryFormatter into memory, reads it back and checks that all seven
 * constructor values come through unchanged.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Xunit;

namespace Trapper.Tests
{
    public class AccountTests
    {
        [Fact]
        public void AccountComesBackWithEveryValueThroughBinaryFormatter()
        {
            Account account = new Account("工作邮箱", "pop.example.com", 110, "smtp.example.com", 25, "zhang", "mima123");
            BinaryFormatter formatter = new BinaryFormatter();
            MemoryStream stream = new MemoryStream();
            formatter.Serialize(stream, account);
            // Rewinds to the start, because Deserialize reads from the current position, which
            // Serialize left at the end.
            stream.Position = 0;
            Account copy = (Account)formatter.Deserialize(stream);

            Assert.Equal(new object[] { "工作邮箱", "pop.example.com", 110, "smtp.example.com", 25, "zhang", "mima123" },
                new object[] { copy.AccountName, copy.Pop3Server, copy.Pop3Port, copy.SmtpServer, copy.SmtpPort, copy.Username, copy.Password });
        }
    }
}
