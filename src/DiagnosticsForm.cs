/*
 * Diagnostics dialog: tests the connection to the configured IMAP host and port by connecting and
 * reading the server's greeting, and shows either the greeting or the error.
 */
using System;
using System.IO;
using System.Net.Security;
using System.Net.Sockets;
using System.Windows.Forms;

public sealed class DiagnosticsForm : Form
{
    Button testButton;
    Label resultLabel;

    public DiagnosticsForm()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Host and port are read afresh from the configuration file, so a value just saved in Settings
    /// is what gets tested. Any failure lands in the catch and is shown with its message: a port
    /// text that int.Parse rejects, no server listening, a failed TLS handshake, or a greeting that
    /// does not arrive in time.
    /// </summary>
    void TestButton_Click(object sender, EventArgs e)
    {
        string host = SettingsForm.Setting("ImapHost");
        string port = SettingsForm.Setting("ImapPort");
        try
        {
            using (TcpClient tcp = new TcpClient(host, int.Parse(port)))
            {
                // The greeting read waits at most 10000 ms, or ten seconds, before the read fails
                // and the catch reports it.
                tcp.ReceiveTimeout = 10000;
                Stream stream = tcp.GetStream();
                // The raw setting text is compared, so only exactly "993" switches to TLS. Any
                // other port, such as 10143 in the tests, reads the greeting in plain text.
                if (port == "993")
                {
                    // Port 993 speaks TLS from the start, as the sign-in's Auto option expects.
                    SslStream ssl = new SslStream(stream);
                    ssl.AuthenticateAsClient(host);
                    stream = ssl;
                }
                resultLabel.Text = "Connected to " + host + ":" + port + ". " + new StreamReader(stream).ReadLine();
            }
        }
        catch (Exception ex)
        {
            resultLabel.Text = "Connection to " + host + ":" + port + " failed: " + ex.Message;
        }
    }

    void InitializeComponent()
    {
        this.testButton = new System.Windows.Forms.Button();
        this.resultLabel = new System.Windows.Forms.Label();
        this.SuspendLayout();
        // 
        // testButton
        // 
        this.testButton.Location = new System.Drawing.Point(12, 12);
        this.testButton.Name = "testButton";
        this.testButton.Size = new System.Drawing.Size(120, 23);
        this.testButton.Text = "Test Connection";
        this.testButton.Click += new System.EventHandler(this.TestButton_Click);
        // 
        // resultLabel
        // 
        this.resultLabel.Location = new System.Drawing.Point(12, 45);
        this.resultLabel.Name = "resultLabel";
        this.resultLabel.Size = new System.Drawing.Size(360, 80);
        // 
        // DiagnosticsForm
        // 
        this.ClientSize = new System.Drawing.Size(384, 137);
        this.Controls.Add(this.testButton);
        this.Controls.Add(this.resultLabel);
        this.Name = "DiagnosticsForm";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Diagnostics";
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
