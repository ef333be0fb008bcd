/*
 * Login window for backing up a Gmail mailbox over IMAP. On construction it loads the Aspose
 * license and reads the demo status and feature codes from the licensing interface to set the
 * window title. Start Backup shows a loading image, builds an IMAP client from the account and
 * password boxes, and lists folders as the sign-in check. On failure it shows an error and hides
 * the image. On success it passes the client, folders and demo flag to MainForm and shows that
 * form modally. The toolbar buttons open the settings or diagnostics dialogs, or open web pages in
 * the browser.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Aspose.Email.Clients.Imap;
using Aspose.Email.Clients;

public sealed class MainForm2 : Form
{
    bool isPremier;
    bool isPro;
    bool isDemo;
    /// <summary>
    /// The static licenseKeyData is initialized before any instance exists, so it is already set
    /// when this instance field initializer runs.
    /// </summary>
    TreeksLicensingLibrary2.EasyIntegration.TLLInterface licensing = new TreeksLicensingLibrary2.EasyIntegration.TLLInterface(licenseKeyData, "LE20-1345-2927-1475-1832-s2vHv", true);
    ImageList imageList;
    LinkLabel helpLinkLabel;
    PictureBox loadingPictureBox;
    Label detailsLabel;
    Button startBackupButton;
    TextBox passwordTextBox;
    TextBox accountTextBox;
    Label passwordLabel;
    Label accountLabel;
    PictureBox bannerPictureBox;
    TabPage helpTabPage;
    ToolStrip helpToolStrip;
    ToolStripButton helpEmailButton;
    ToolStripSeparator helpSeparator;
    ToolStripButton helpGuideButton;
    TabPage settingTabPage;
    ToolStrip settingToolStrip;
    ToolStripButton settingEmailButton;
    ToolStripSeparator settingSeparator1;
    ToolStripButton settingGuideButton;
    ToolStripSeparator settingSeparator2;
    TabPage homeTabPage;
    ToolStrip homeToolStrip;
    ToolStripButton buyButton;
    ToolStripSeparator homeSeparator;
    ToolStripButton homeEmailButton;
    TabControl mainTabControl;

    private System.ComponentModel.IContainer components;
    public MainForm2()
    {
        InitializeComponent();
        Aspose.Email.License license = new Aspose.Email.License();
        // This runs before any Aspose client call, including ListFolders in
        // StartBackupButton_Click.
        license.SetLicense("Aspose.Total.Product.Family.lic");
        isDemo = licensing.MyLicense.IsDemo;
        isPremier = licensing.MyLicense.AllowedFeatures.Contains("1");
        isPro = licensing.MyLicense.AllowedFeatures.Contains("2");

        if (isDemo)
        {
            this.Text = "A2Z SoltaRo - Demo";
        }
        else
        {
            // Premier is checked first, so codes "1" and "2" together still give "Premier". With
            // neither code the title says "Lite". This replaces the title set in
            // InitializeComponent.
            this.Text = "A2Z SoltaRo - " + (isPremier ? "Premier" : isPro ? "Pro" : "Lite");
        }
    }
    // License public key data (placeholder).
    static byte[] licenseKeyData = new byte[] { 0x00 };

    private async void StartBackupButton_Click(object sender, EventArgs e)
    {
        // The handler already runs on the UI thread, so Invoke calls ShowLoading synchronously.
        this.Invoke(new MethodInvoker(ShowLoading));
        ImapClient client = new ImapClient();
        client.Host = SettingsForm.Setting("ImapHost");
        client.Username = accountTextBox.Text;
        client.Password = passwordTextBox.Text;
        client.Port = int.Parse(SettingsForm.Setting("ImapPort"));
        client.SecurityOptions = SecurityOptions.Auto;

        ImapFolderInfoCollection folders;
        try
        {
            // Listing folders is the sign-in check; it runs off the UI thread so the window keeps
            // painting. Any exception here, including network errors, is reported as a wrong account
            // or password.
            folders = await System.Threading.Tasks.Task.Run(() => client.ListFolders(true));
        }
        catch (Exception)
        {
            client.Dispose();
            MessageBox.Show("Incorrect Account or Password");
            this.Invoke(new MethodInvoker(HideLoadingAfterFailure));
            return;
        }

        // MainForm receives the connected client together with the folder list and the demo flag;
        // both are disposed once the backup window closes.
        MainForm mainForm = new MainForm(client, folders, isDemo);
        this.Invoke(new MethodInvoker(HideLoadingAfterLogin));



        // The call blocks until the backup window closes, and this form stays open underneath it.
        mainForm.ShowDialog();
        mainForm.Dispose();
        client.Dispose();
    }
    void HomeEmailButton_Click(object sender, EventArgs e)
    {
        SettingsForm dialog = new SettingsForm();
        dialog.ShowDialog();
    }
    void HelpEmailButton_Click(object sender, EventArgs e)
    {
        DiagnosticsForm dialog = new DiagnosticsForm();
        dialog.ShowDialog();
    }
    void HelpGuideButton_Click(object sender, EventArgs e)
    {
        System.Diagnostics.Process.Start("https://www.gmail.com");
    }
    void SettingEmailButton_Click(object sender, EventArgs e)
    {
        System.Diagnostics.Process.Start("https://console.cloud.google.com/apis/credentials");
    }
    void SettingGuideButton_Click(object sender, EventArgs e)
    {
        System.Diagnostics.Process.Start("https://www.gmail.com");
    }
    void BuyButton_Click(object sender, EventArgs e)
    {
        System.Diagnostics.Process.Start("https://alnorel.com/?s=gmail");
    }
    void MainForm2_Load(object sender, EventArgs e)
    {

    }
    /// <summary>
    /// components holds the imageList, which was created with that container. The child controls
    /// are disposed by base.Dispose.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm2));
        this.imageList = new System.Windows.Forms.ImageList(this.components);
        this.helpLinkLabel = new System.Windows.Forms.LinkLabel();
        this.loadingPictureBox = new System.Windows.Forms.PictureBox();
        this.detailsLabel = new System.Windows.Forms.Label();
        this.startBackupButton = new System.Windows.Forms.Button();
        this.passwordTextBox = new System.Windows.Forms.TextBox();
        this.accountTextBox = new System.Windows.Forms.TextBox();
        this.passwordLabel = new System.Windows.Forms.Label();
        this.accountLabel = new System.Windows.Forms.Label();
        this.bannerPictureBox = new System.Windows.Forms.PictureBox();
        this.helpTabPage = new System.Windows.Forms.TabPage();
        this.helpToolStrip = new System.Windows.Forms.ToolStrip();
        this.helpEmailButton = new System.Windows.Forms.ToolStripButton();
        this.helpSeparator = new System.Windows.Forms.ToolStripSeparator();
        this.helpGuideButton = new System.Windows.Forms.ToolStripButton();
        this.settingTabPage = new System.Windows.Forms.TabPage();
        this.settingToolStrip = new System.Windows.Forms.ToolStrip();
        this.settingEmailButton = new System.Windows.Forms.ToolStripButton();
        this.settingSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.settingGuideButton = new System.Windows.Forms.ToolStripButton();
        this.settingSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        this.homeTabPage = new System.Windows.Forms.TabPage();
        this.homeToolStrip = new System.Windows.Forms.ToolStrip();
        this.homeEmailButton = new System.Windows.Forms.ToolStripButton();
        this.homeSeparator = new System.Windows.Forms.ToolStripSeparator();
        this.buyButton = new System.Windows.Forms.ToolStripButton();
        this.mainTabControl = new System.Windows.Forms.TabControl();
        ((System.ComponentModel.ISupportInitialize)(this.loadingPictureBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.bannerPictureBox)).BeginInit();
        this.helpTabPage.SuspendLayout();
        this.helpToolStrip.SuspendLayout();
        this.settingTabPage.SuspendLayout();
        this.settingToolStrip.SuspendLayout();
        this.homeTabPage.SuspendLayout();
        this.homeToolStrip.SuspendLayout();
        this.mainTabControl.SuspendLayout();
        this.SuspendLayout();
        // 
        // imageList
        // 
        this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
        this.imageList.ImageSize = new System.Drawing.Size(16, 16);
        this.imageList.TransparentColor = System.Drawing.Color.Transparent;
        // 
        // helpLinkLabel
        // 
        this.helpLinkLabel.AutoSize = true;
        this.helpLinkLabel.Location = new System.Drawing.Point(143, 364);
        this.helpLinkLabel.Name = "nx";
        this.helpLinkLabel.Size = new System.Drawing.Size(192, 13);
        this.helpLinkLabel.TabIndex = 132;
        this.helpLinkLabel.TabStop = true;
        this.helpLinkLabel.Text = "Need Help? Watch step by step video";
        // 
        // loadingPictureBox
        // 
        this.loadingPictureBox.BackColor = System.Drawing.Color.White;
        this.loadingPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("ny.Image")));
        this.loadingPictureBox.Location = new System.Drawing.Point(261, 395);
        this.loadingPictureBox.Name = "ny";
        this.loadingPictureBox.Size = new System.Drawing.Size(45, 43);
        this.loadingPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
        this.loadingPictureBox.TabIndex = 131;
        this.loadingPictureBox.TabStop = false;
        this.loadingPictureBox.Visible = false;
        // 
        // detailsLabel
        // 
        this.detailsLabel.AutoSize = true;
        this.detailsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.detailsLabel.Location = new System.Drawing.Point(26, 219);
        this.detailsLabel.Name = "nz";
        this.detailsLabel.Size = new System.Drawing.Size(179, 20);
        this.detailsLabel.TabIndex = 130;
        this.detailsLabel.Text = "Email Backup Details: ";
        // 
        // startBackupButton
        // 
        this.startBackupButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(95)))), ((int)(((byte)(172)))));
        this.startBackupButton.ForeColor = System.Drawing.Color.White;
        this.startBackupButton.Location = new System.Drawing.Point(312, 395);
        this.startBackupButton.Name = "oa";
        this.startBackupButton.Size = new System.Drawing.Size(116, 46);
        this.startBackupButton.TabIndex = 129;
        this.startBackupButton.Text = "Start Backup!";
        this.startBackupButton.UseVisualStyleBackColor = false;
        this.startBackupButton.Click += new System.EventHandler(this.StartBackupButton_Click);
        // 
        // passwordTextBox
        // 
        this.passwordTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.passwordTextBox.Location = new System.Drawing.Point(143, 314);
        this.passwordTextBox.Name = "ob";
        this.passwordTextBox.PasswordChar = '*';
        this.passwordTextBox.Size = new System.Drawing.Size(285, 24);
        this.passwordTextBox.TabIndex = 128;
        // 
        // accountTextBox
        // 
        this.accountTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.accountTextBox.Location = new System.Drawing.Point(143, 259);
        this.accountTextBox.Name = "oc";
        this.accountTextBox.Size = new System.Drawing.Size(285, 24);
        this.accountTextBox.TabIndex = 127;
        // 
        // passwordLabel
        // 
        this.passwordLabel.AutoSize = true;
        this.passwordLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.passwordLabel.Location = new System.Drawing.Point(26, 316);
        this.passwordLabel.Name = "od";
        this.passwordLabel.Size = new System.Drawing.Size(111, 20);
        this.passwordLabel.TabIndex = 126;
        this.passwordLabel.Text = "Account Pass: ";
        // 
        // accountLabel
        // 
        this.accountLabel.AutoSize = true;
        this.accountLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.accountLabel.Location = new System.Drawing.Point(27, 261);
        this.accountLabel.Name = "oe";
        this.accountLabel.Size = new System.Drawing.Size(69, 20);
        this.accountLabel.TabIndex = 125;
        this.accountLabel.Text = "Account: ";
        // 
        // bannerPictureBox
        // 
        this.bannerPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("of.Image")));
        this.bannerPictureBox.Location = new System.Drawing.Point(31, 106);
        this.bannerPictureBox.Name = "of";
        this.bannerPictureBox.Size = new System.Drawing.Size(405, 98);
        this.bannerPictureBox.TabIndex = 133;
        this.bannerPictureBox.TabStop = false;
        // 
        // helpTabPage
        // 
        this.helpTabPage.Controls.Add(this.helpToolStrip);
        this.helpTabPage.Location = new System.Drawing.Point(4, 22);
        this.helpTabPage.Name = "og";
        this.helpTabPage.Padding = new System.Windows.Forms.Padding(3);
        this.helpTabPage.Size = new System.Drawing.Size(461, 74);
        this.helpTabPage.TabIndex = 2;
        this.helpTabPage.Text = "Help";
        this.helpTabPage.UseVisualStyleBackColor = true;
        // 
        // helpToolStrip
        // 
        this.helpToolStrip.ImageScalingSize = new System.Drawing.Size(28, 28);
        this.helpToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.helpEmailButton,
        this.helpSeparator,
        this.helpGuideButton});
        this.helpToolStrip.Location = new System.Drawing.Point(3, 3);
        this.helpToolStrip.Name = "toolStrip4";
        this.helpToolStrip.Size = new System.Drawing.Size(455, 72);
        this.helpToolStrip.TabIndex = 4;
        this.helpToolStrip.Text = "toolStrip4";
        // 
        // helpEmailButton
        // 
        this.helpEmailButton.Image = ((System.Drawing.Image)(resources.GetObject("oi.Image")));
        this.helpEmailButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.helpEmailButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.helpEmailButton.Name = "oi";
        this.helpEmailButton.Size = new System.Drawing.Size(54, 69);
        this.helpEmailButton.Text = "Email";
        this.helpEmailButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.helpEmailButton.Click += new System.EventHandler(this.HelpEmailButton_Click);
        // 
        // helpSeparator
        // 
        this.helpSeparator.Name = "oj";
        this.helpSeparator.Size = new System.Drawing.Size(6, 72);
        // 
        // helpGuideButton
        // 
        this.helpGuideButton.Image = ((System.Drawing.Image)(resources.GetObject("ok.Image")));
        this.helpGuideButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.helpGuideButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.helpGuideButton.Name = "ok";
        this.helpGuideButton.Size = new System.Drawing.Size(59, 69);
        this.helpGuideButton.Text = "Guide";
        this.helpGuideButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.helpGuideButton.ToolTipText = "User Guide";
        this.helpGuideButton.Click += new System.EventHandler(this.HelpGuideButton_Click);
        // 
        // settingTabPage
        // 
        this.settingTabPage.Controls.Add(this.settingToolStrip);
        this.settingTabPage.Location = new System.Drawing.Point(4, 22);
        this.settingTabPage.Name = "ol";
        this.settingTabPage.Padding = new System.Windows.Forms.Padding(3);
        this.settingTabPage.Size = new System.Drawing.Size(461, 74);
        this.settingTabPage.TabIndex = 1;
        this.settingTabPage.Text = "User Guide";
        this.settingTabPage.UseVisualStyleBackColor = true;
        // 
        // settingToolStrip
        // 
        this.settingToolStrip.ImageScalingSize = new System.Drawing.Size(28, 28);
        this.settingToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.settingEmailButton,
        this.settingSeparator1,
        this.settingGuideButton,
        this.settingSeparator2});
        this.settingToolStrip.Location = new System.Drawing.Point(3, 3);
        this.settingToolStrip.Name = "toolStrip3";
        this.settingToolStrip.Size = new System.Drawing.Size(455, 72);
        this.settingToolStrip.TabIndex = 3;
        this.settingToolStrip.Text = "toolStrip3";
        // 
        // settingEmailButton
        // 
        this.settingEmailButton.Image = ((System.Drawing.Image)(resources.GetObject("oo.Image")));
        this.settingEmailButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.settingEmailButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.settingEmailButton.Name = "oo";
        this.settingEmailButton.Size = new System.Drawing.Size(54, 69);
        this.settingEmailButton.Text = "Email";
        this.settingEmailButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.settingEmailButton.ToolTipText = "User Guide";
        this.settingEmailButton.Click += new System.EventHandler(this.SettingEmailButton_Click);
        // 
        // settingSeparator1
        // 
        this.settingSeparator1.Name = "op";
        this.settingSeparator1.Size = new System.Drawing.Size(6, 72);
        // 
        // settingGuideButton
        // 
        this.settingGuideButton.Image = ((System.Drawing.Image)(resources.GetObject("oq.Image")));
        this.settingGuideButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.settingGuideButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.settingGuideButton.Name = "oq";
        this.settingGuideButton.Size = new System.Drawing.Size(59, 69);
        this.settingGuideButton.Text = "Guide";
        this.settingGuideButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.settingGuideButton.ToolTipText = "User Guide";
        this.settingGuideButton.Click += new System.EventHandler(this.SettingGuideButton_Click);
        // 
        // settingSeparator2
        // 
        this.settingSeparator2.Name = "os";
        this.settingSeparator2.Size = new System.Drawing.Size(6, 72);
        // 
        // homeTabPage
        // 
        this.homeTabPage.Controls.Add(this.homeToolStrip);
        this.homeTabPage.Location = new System.Drawing.Point(4, 22);
        this.homeTabPage.Name = "ot";
        this.homeTabPage.Padding = new System.Windows.Forms.Padding(3);
        this.homeTabPage.Size = new System.Drawing.Size(461, 74);
        this.homeTabPage.TabIndex = 0;
        this.homeTabPage.Text = "Home";
        this.homeTabPage.UseVisualStyleBackColor = true;
        // 
        // homeToolStrip
        // 
        this.homeToolStrip.ImageScalingSize = new System.Drawing.Size(28, 28);
        this.homeToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.homeEmailButton,
        this.homeSeparator,
        this.buyButton});
        this.homeToolStrip.Location = new System.Drawing.Point(3, 3);
        this.homeToolStrip.Name = "ou";
        this.homeToolStrip.Size = new System.Drawing.Size(455, 72);
        this.homeToolStrip.TabIndex = 2;
        this.homeToolStrip.Text = "toolStrip3";
        // 
        // homeEmailButton
        // 
        this.homeEmailButton.Image = ((System.Drawing.Image)(resources.GetObject("ox.Image")));
        this.homeEmailButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.homeEmailButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.homeEmailButton.Name = "ox";
        this.homeEmailButton.Size = new System.Drawing.Size(54, 69);
        this.homeEmailButton.Text = "Email";
        this.homeEmailButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.homeEmailButton.ToolTipText = "User Guide";
        this.homeEmailButton.Click += new System.EventHandler(this.HomeEmailButton_Click);
        // 
        // homeSeparator
        // 
        this.homeSeparator.Name = "ow";
        this.homeSeparator.Size = new System.Drawing.Size(6, 72);
        // 
        // buyButton
        // 
        this.buyButton.Image = ((System.Drawing.Image)(resources.GetObject("ov.Image")));
        this.buyButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.buyButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.buyButton.Name = "ov";
        this.buyButton.Size = new System.Drawing.Size(54, 69);
        this.buyButton.Text = "Buy";
        this.buyButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.buyButton.ToolTipText = "User Guide";
        this.buyButton.Click += new System.EventHandler(this.BuyButton_Click);
        // 
        // mainTabControl
        // 
        this.mainTabControl.Controls.Add(this.homeTabPage);
        this.mainTabControl.Controls.Add(this.settingTabPage);
        this.mainTabControl.Controls.Add(this.helpTabPage);
        this.mainTabControl.Dock = System.Windows.Forms.DockStyle.Top;
        this.mainTabControl.Location = new System.Drawing.Point(0, 0);
        this.mainTabControl.Name = "oy";
        this.mainTabControl.SelectedIndex = 0;
        this.mainTabControl.Size = new System.Drawing.Size(469, 100);
        this.mainTabControl.TabIndex = 134;
        // 
        // MainForm2
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.White;
        this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
        this.ClientSize = new System.Drawing.Size(469, 447);
        this.Controls.Add(this.mainTabControl);
        this.Controls.Add(this.bannerPictureBox);
        this.Controls.Add(this.helpLinkLabel);
        this.Controls.Add(this.loadingPictureBox);
        this.Controls.Add(this.detailsLabel);
        this.Controls.Add(this.startBackupButton);
        this.Controls.Add(this.passwordTextBox);
        this.Controls.Add(this.accountTextBox);
        this.Controls.Add(this.passwordLabel);
        this.Controls.Add(this.accountLabel);
        this.DoubleBuffered = true;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MaximumSize = new System.Drawing.Size(895, 518);
        this.Name = "bd";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Treeks Gmail Backup 3.0";
        this.Load += new System.EventHandler(this.MainForm2_Load);
        ((System.ComponentModel.ISupportInitialize)(this.loadingPictureBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.bannerPictureBox)).EndInit();
        this.helpTabPage.ResumeLayout(false);
        this.helpTabPage.PerformLayout();
        this.helpToolStrip.ResumeLayout(false);
        this.helpToolStrip.PerformLayout();
        this.settingTabPage.ResumeLayout(false);
        this.settingTabPage.PerformLayout();
        this.settingToolStrip.ResumeLayout(false);
        this.settingToolStrip.PerformLayout();
        this.homeTabPage.ResumeLayout(false);
        this.homeTabPage.PerformLayout();
        this.homeToolStrip.ResumeLayout(false);
        this.homeToolStrip.PerformLayout();
        this.mainTabControl.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();

    }
    void ShowLoading()
    {
        loadingPictureBox.Visible = true;
        startBackupButton.Enabled = false;
    }
    void HideLoadingAfterFailure()
    {
        loadingPictureBox.Visible = false;
        startBackupButton.Enabled = true;
    }
    /// <summary>
    /// This does the same thing as HideLoadingAfterFailure; both hide the loading image and enable
    /// the Start Backup button again.
    /// </summary>
    void HideLoadingAfterLogin()
    {
        loadingPictureBox.Visible = false;
        startBackupButton.Enabled = true;
    }
}
