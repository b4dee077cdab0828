// Stands in for the few Microsoft.Office.Interop.Outlook members the application uses to send
// one mail (Application, NameSpace, MAPIFolder, MailItem, Recipients and two enums). Outlook
// itself cannot run here, so MailItem.Send() appends the message to outbox.txt in the current
// working folder instead. No other types are defined so nothing clashes with System names.
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlDefaultFolders
    {
        olFolderInbox = 6,
    }

    public enum OlItemType
    {
        olMailItem = 0,
    }

    public class Application
    {
        public NameSpace GetNamespace(string Type)
        {
            return new NameSpace();
        }

        public object CreateItem(OlItemType ItemType)
        {
            return new MailItem();
        }
    }

    public class NameSpace
    {
        public MAPIFolder GetDefaultFolder(OlDefaultFolders FolderType)
        {
            return new MAPIFolder();
        }
    }

    public class MAPIFolder
    {
    }

    public class Recipients
    {
        internal readonly List<string> Names = new List<string>();

        public void Add(string Name)
        {
            Names.Add(Name);
        }
    }

    public class MailItem
    {
        private readonly Recipients recipients = new Recipients();

        public Recipients Recipients { get { return recipients; } }
        public string Subject { get; set; }
        public string HTMLBody { get; set; }

        // Appends one record: a "To:" line (recipients joined by "; "), the subject, the body
        // and a blank line.
        public void Send()
        {
            var record = new StringBuilder();
            record.Append("To: ").Append(string.Join("; ", recipients.Names)).Append('\n');
            record.Append("Subject: ").Append(Subject).Append('\n');
            record.Append(HTMLBody).Append('\n');
            record.Append('\n');
            File.AppendAllText("outbox.txt", record.ToString(), new UTF8Encoding(false));
        }
    }
}
