/*
 * Settings dialog: edits the IMAP server host and port that sign-in reads through Setting from the
 * appSettings of the program's configuration file. Save writes them to that file, so they also
 * survive a restart; a port that is not a number is reported and nothing is saved.
 */
using System;
using System.Configuration;
using System.Windows.Forms;

public sealed class SettingsForm : Form
{
    Label hostLabel;
    TextBox hostTextBox;
    Label portLabel;
    TextBox portTextBox;
    Label statusLabel;
    Button saveButton;
    Button cancelButton;

    public SettingsForm()
    {
        InitializeComponent();
        // The boxes start from the file's current values. Cancel closes without writing, so the
        // file is left as it was.
        hostTextBox.Text = Setting("ImapHost");
        portTextBox.Text = Setting("ImapPort");
    }

    /// <summary>
    /// Reads a value from the configuration file afresh, so a saved value is used at once (Mono's
    /// ConfigurationManager.RefreshSection does not reload appSettings).
    /// </summary>
    public static string Setting(string key)
    {
        // The key must exist in appSettings, because the indexer gives null for a missing key and
        // reading Value from null throws.
        return OpenConfiguration().AppSettings.Settings[key].Value;
    }

    static Configuration OpenConfiguration()
    {
        ExeConfigurationFileMap map = new ExeConfigurationFileMap();
        // Reads and writes both map to the configuration file of the running program, so Setting
        // sees exactly what Save wrote.
        map.ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
        return ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
    }

    void SaveButton_Click(object sender, EventArgs e)
    {
        int port;
        // Only the parse is checked. "abc" stops here with nothing written, while any integer text
        // is saved normalised, e.g. " 993" becomes "993".
        if (!int.TryParse(portTextBox.Text, out port))
        {
            statusLabel.Text = "The port must be a number.";
            return;
        }
        Configuration config = OpenConfiguration();
        // Both keys must already exist in the file, because the indexer returns null for a missing
        // key.
        config.AppSettings.Settings["ImapHost"].Value = hostTextBox.Text.Trim();
        config.AppSettings.Settings["ImapPort"].Value = port.ToString();
        config.Save();
        // The dialog closes with OK only after a successful save; the failed-parse path leaves it
        // open with the message shown.
        this.DialogResult = DialogResult.OK;
    }

    void InitializeComponent()
    {
        this.hostLabel = new System.Windows.Forms.Label();
        this.hostTextBox = new System.Windows.Forms.TextBox();
        this.portLabel = new System.Windows.Forms.Label();
        this.portTextBox = new System.Windows.Forms.TextBox();
        this.statusLabel = new System.Windows.Forms.Label();
        this.saveButton = new System.Windows.Forms.Button();
        this.cancelButton = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // hostLabel
        // 
        this.hostLabel.AutoSize = true;
        this.hostLabel.Location = new System.Drawing.Point(12, 15);
        this.hostLabel.Name = "hostLabel";
        this.hostLabel.Text = "IMAP host:";
        // 
        // hostTextBox
        // 
        this.hostTextBox.Location = new System.Drawing.Point(90, 12);
        this.hostTextBox.Name = "hostTextBox";
        this.hostTextBox.Size = new System.Drawing.Size(200, 20);
        // 
        // portLabel
        // 
        this.portLabel.AutoSize = true;
        this.portLabel.Location = new System.Drawing.Point(12, 41);
        this.portLabel.Name = "portLabel";
        this.portLabel.Text = "IMAP port:";
        // 
        // portTextBox
        // 
        this.portTextBox.Location = new System.Drawing.Point(90, 38);
        this.portTextBox.Name = "portTextBox";
        this.portTextBox.Size = new System.Drawing.Size(80, 20);
        // 
        // statusLabel
        // 
        this.statusLabel.Location = new System.Drawing.Point(12, 64);
        this.statusLabel.Name = "statusLabel";
        this.statusLabel.Size = new System.Drawing.Size(278, 20);
        // 
        // saveButton
        // 
        this.saveButton.Location = new System.Drawing.Point(134, 90);
        this.saveButton.Name = "saveButton";
        this.saveButton.Size = new System.Drawing.Size(75, 23);
        this.saveButton.Text = "Save";
        this.saveButton.Click += new System.EventHandler(this.SaveButton_Click);
        // 
        // cancelButton
        // 
        this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.cancelButton.Location = new System.Drawing.Point(215, 90);
        this.cancelButton.Name = "cancelButton";
        this.cancelButton.Size = new System.Drawing.Size(75, 23);
        this.cancelButton.Text = "Cancel";
        // 
        // SettingsForm
        // 
        this.AcceptButton = this.saveButton;
        this.CancelButton = this.cancelButton;
        this.ClientSize = new System.Drawing.Size(302, 125);
        this.Controls.Add(this.hostLabel);
        this.Controls.Add(this.hostTextBox);
        this.Controls.Add(this.portLabel);
        this.Controls.Add(this.portTextBox);
        this.Controls.Add(this.statusLabel);
        this.Controls.Add(this.saveButton);
        this.Controls.Add(this.cancelButton);
        this.Name = "SettingsForm";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Settings";
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
