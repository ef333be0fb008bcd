/*
 * Backup window, shown after sign-in. It lists the folders it was handed with check boxes, lets the
 * user choose a destination folder, and saves every message of each checked folder as an .eml file
 * under destination/<folder name>/ through the connected client. In demo mode it saves at most
 * DemoMessageLimit messages a folder and says that the full backup needs a licence.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Aspose.Email.Clients.Imap;

public sealed class MainForm : Form
{
    /// <summary>
    /// The cap applies to each folder separately: folders of 4 and 2 messages give min(4,3) +
    /// min(2,3) = 5 saved.
    /// </summary>
    const int DemoMessageLimit = 3;
    /// <summary>
    /// One client is shared by every backup run. Each folder is selected on it in turn, and
    /// SaveMessage indexes into whichever folder was selected last.
    /// </summary>
    ImapClient client;
    bool isDemo;
    CheckedListBox foldersCheckedListBox;
    Label destinationLabel;
    TextBox destinationTextBox;
    Button browseButton;
    Button backupButton;
    Label statusLabel;

    /// <summary>
    /// Only the folder names are kept. They are passed back unchanged to SelectFolder, so they must
    /// be the names the client listed.
    /// </summary>
    public MainForm(ImapClient client, ImapFolderInfoCollection folders, bool isDemo)
    {
        InitializeComponent();
        this.client = client;
        this.isDemo = isDemo;
        foreach (ImapFolderInfo folder in folders)
        {
            foldersCheckedListBox.Items.Add(folder.Name);
        }
    }

    void BrowseButton_Click(object sender, EventArgs e)
    {
        FolderBrowserDialog dialog = new FolderBrowserDialog();
        if (dialog.ShowDialog() == DialogResult.OK)
        {
            destinationTextBox.Text = dialog.SelectedPath;
        }
    }

    void BackupButton_Click(object sender, EventArgs e)
    {
        // A whitespace-only path trims to empty and stops here, before any folder is selected or
        // any directory is created.
        string destination = destinationTextBox.Text.Trim();
        if (destination.Length == 0)
        {
            statusLabel.Text = "Choose a destination folder first.";
            return;
        }
        int saved = 0;
        // Folders are processed in list order. The saved count accumulates across all of them, and
        // the status is written once at the end.
        foreach (string folderName in foldersCheckedListBox.CheckedItems)
        {
            int count = client.SelectFolder(folderName);
            if (isDemo)
            {
                count = Math.Min(count, DemoMessageLimit);
            }
            string folderPath = Path.Combine(destination, folderName);
            Directory.CreateDirectory(folderPath);
            for (int i = 0; i < count; i++)
            {
                // Files are numbered by position from 1: index 0 is written as 1.eml, index 3 as
                // 4.eml.
                client.SaveMessage(i, Path.Combine(folderPath, (i + 1) + ".eml"));
                saved++;
            }
        }
        statusLabel.Text = saved + " messages saved." + (isDemo ? " Demo: at most " + DemoMessageLimit + " messages a folder; the full backup needs a licence." : "");
    }

    void InitializeComponent()
    {
        this.foldersCheckedListBox = new System.Windows.Forms.CheckedListBox();
        this.destinationLabel = new System.Windows.Forms.Label();
        this.destinationTextBox = new System.Windows.Forms.TextBox();
        this.browseButton = new System.Windows.Forms.Button();
        this.backupButton = new System.Windows.Forms.Button();
        this.statusLabel = new System.Windows.Forms.Label();
        this.SuspendLayout();
        // 
        // foldersCheckedListBox
        // 
        this.foldersCheckedListBox.CheckOnClick = true;
        this.foldersCheckedListBox.Location = new System.Drawing.Point(12, 12);
        this.foldersCheckedListBox.Name = "foldersCheckedListBox";
        this.foldersCheckedListBox.Size = new System.Drawing.Size(420, 199);
        // 
        // destinationLabel
        // 
        this.destinationLabel.AutoSize = true;
        this.destinationLabel.Location = new System.Drawing.Point(12, 227);
        this.destinationLabel.Name = "destinationLabel";
        this.destinationLabel.Text = "Destination:";
        // 
        // destinationTextBox
        // 
        this.destinationTextBox.Location = new System.Drawing.Point(90, 224);
        this.destinationTextBox.Name = "destinationTextBox";
        this.destinationTextBox.Size = new System.Drawing.Size(261, 20);
        // 
        // browseButton
        // 
        this.browseButton.Location = new System.Drawing.Point(357, 222);
        this.browseButton.Name = "browseButton";
        this.browseButton.Size = new System.Drawing.Size(75, 23);
        this.browseButton.Text = "Browse...";
        this.browseButton.Click += new System.EventHandler(this.BrowseButton_Click);
        // 
        // backupButton
        // 
        this.backupButton.Location = new System.Drawing.Point(316, 256);
        this.backupButton.Name = "backupButton";
        this.backupButton.Size = new System.Drawing.Size(116, 46);
        this.backupButton.Text = "Backup";
        this.backupButton.Click += new System.EventHandler(this.BackupButton_Click);
        // 
        // statusLabel
        // 
        this.statusLabel.Location = new System.Drawing.Point(12, 256);
        this.statusLabel.Name = "statusLabel";
        this.statusLabel.Size = new System.Drawing.Size(298, 46);
        // 
        // MainForm
        // 
        this.ClientSize = new System.Drawing.Size(444, 314);
        this.Controls.Add(this.foldersCheckedListBox);
        this.Controls.Add(this.destinationLabel);
        this.Controls.Add(this.destinationTextBox);
        this.Controls.Add(this.browseButton);
        this.Controls.Add(this.backupButton);
        this.Controls.Add(this.statusLabel);
        this.Name = "MainForm";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Gmail Backup";
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
