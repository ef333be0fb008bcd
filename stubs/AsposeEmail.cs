/*
 * Stand-in for the paid mail library, which can't be had here: only the members that the program
 * calls, handing the IMAP work to MailKit. It never accepts a licence and works unlicensed.
 */
using System.Collections.Generic;
using MailKit;
using MailKit.Net.Imap;
using MailKit.Security;

namespace Aspose.Email
{
    public sealed class License
    {
        public void SetLicense(string path)
        {
            // No licence is accepted: the library goes on working unlicensed.
        }
    }
}

namespace Aspose.Email.Clients
{
    public enum SecurityOptions
    {
        Auto = SecureSocketOptions.Auto
    }
}

namespace Aspose.Email.Clients.Imap
{
    public sealed class ImapFolderInfo
    {
        public ImapFolderInfo(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    public sealed class ImapFolderInfoCollection : List<ImapFolderInfo>
    {
    }

    public sealed class ImapClient : System.IDisposable
    {
        readonly MailKit.Net.Imap.ImapClient client = new MailKit.Net.Imap.ImapClient();
        IMailFolder selectedFolder;

        public string Host { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public int Port { get; set; }
        public SecurityOptions SecurityOptions { get; set; }

        /// <summary>
        /// Connects and signs in on first use; a wrong account or password, or no server, throws.
        /// With subfolders true every folder is listed, else only the top level.
        /// </summary>
        public ImapFolderInfoCollection ListFolders(bool subfolders)
        {
            Connect();
            FolderNamespace personal = client.PersonalNamespaces[0];
            ImapFolderInfoCollection folders = new ImapFolderInfoCollection();
            foreach (IMailFolder folder in subfolders ? client.GetFolders(personal) : client.GetFolder(personal).GetSubfolders())
            {
                if (folder.Exists)
                {
                    folders.Add(new ImapFolderInfo(folder.FullName));
                }
            }
            return folders;
        }

        /// <summary>
        /// Opens the folder for reading and returns how many messages it holds.
        /// </summary>
        public int SelectFolder(string folderName)
        {
            Connect();
            selectedFolder = client.GetFolder(folderName);
            selectedFolder.Open(FolderAccess.ReadOnly);
            return selectedFolder.Count;
        }

        /// <summary>
        /// Writes the message at the index in the selected folder to the file as an .eml.
        /// </summary>
        public void SaveMessage(int index, string path)
        {
            selectedFolder.GetMessage(index).WriteTo(path);
        }

        public void Dispose()
        {
            client.Dispose();
        }

        void Connect()
        {
            if (!client.IsConnected)
            {
                client.Connect(Host, Port, (SecureSocketOptions)SecurityOptions);
            }
            if (!client.IsAuthenticated)
            {
                client.Authenticate(Username, Password);
            }
        }
    }
}
