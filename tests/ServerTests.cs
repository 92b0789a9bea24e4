/*
 * Writes a servers file before creating the form and deletes it afterwards even if an assertion
 * fails. One test checks how ReadFromFile turns each line into a connection entry. The other shows
 * the form and waits until the status label names a server that cannot be read.
 */
using System.Collections;
using System.IO;
using System.Windows.Forms;
using Xunit;
using static Disk_Monitor.Tests.FormDriver;

namespace Disk_Monitor.Tests
{
    public class ServerTests
    {
        [Fact]
        public void SavedServersAreLoadedWithTheirCredentials()
        {
            // A bare name has no credentials, while the other line gives name, domain, user and
            // password; the expected "se,cret" shows everything after the third comma is taken as
            // the password.
            File.WriteAllLines(ServersFile, new[] { "localhost", "fileserver,CORP,admin,se,cret" });
            try
            {
                using (DiskMonitor form = new DiskMonitor())
                {
                    Assert.True((bool)Call(form, "ReadFromFile"));
                    Hashtable connections = (Hashtable)Field(form, "connectionDetailsHash");
                    Assert.Equal(2, connections.Count);
                    connectionDetails fileserver = (connectionDetails)connections["fileserver"];
                    Assert.Equal(new[] { "CORP", "admin", "se,cret" }, new[] { fileserver.DOMAIN, fileserver.USERNAME, fileserver.PASSWORD });
                    // Servers loaded from the file start with FIRST_TIME set, and a server given
                    // without credentials gets an empty username, not null.
                    Assert.True(fileserver.FIRST_TIME);
                    Assert.Equal("", ((connectionDetails)connections["localhost"]).USERNAME);
                }
            }
            finally
            {
                File.Delete(ServersFile);
            }
        }

        [Fact]
        public void AServerThatCannotBeReadIsCountedAndReported()
        {
            File.WriteAllLines(ServersFile, new[] { "unreadable-server,CORP,admin,secret" });
            try
            {
                // The form is closed explicitly once the status text has appeared, not disposed by
                // a using block.
                DiskMonitor form = new DiskMonitor();
                form.Show();
                Label statusLabel = (Label)Field(form, "statusLabel");
                WaitFor(() => statusLabel.Text.Contains("unreadable-server"));
                // One failed read must leave exactly one failure counted for that server.
                Assert.Equal(1, ((connectionDetails)((Hashtable)Field(form, "connectionDetailsHash"))["unreadable-server"]).FAIL_COUNT);
                form.Close();
            }
            finally
            {
                File.Delete(ServersFile);
            }
        }
    }
}
