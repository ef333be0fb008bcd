/*
 * Tests of the jobs, run by NUnit under Mono and Xvfb against the local IMAP server that
 * stubs/imap-server.sh starts. Modal dialogs are closed from a timer that ticks in their loop.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Aspose.Email.Clients;
using Aspose.Email.Clients.Imap;
using NUnit.Framework;

/// <summary>
/// Windows Forms controls and their timers need a single-threaded apartment thread, so every test
/// runs on one.
/// </summary>
[TestFixture, Apartment(System.Threading.ApartmentState.STA)]
public class Tests
{
    /// <summary>
    /// A fresh folder name per test, made unique by the GUID, so files from one test never count in
    /// another.
    /// </summary>
    string destination;
    static bool loadingShownAfterClick;

    [SetUp]
    public void UseLocalServer()
    {
        // Every test first writes the local server's host and port to the real configuration file,
        // so a test that saves port "1" cannot carry over into the next one.
        SaveSettings("127.0.0.1", "10143");
        destination = Path.Combine(Path.GetTempPath(), "gmailbackup-test-" + Guid.NewGuid());
    }

    static T Field<T>(object form, string name)
    {
        // Reads a private instance field by reflection. The name must match the declared field
        // exactly, or GetField returns null and the call throws.
        return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    static void SaveSettings(string host, string port)
    {
        SettingsForm settings = new SettingsForm();
        // The form is shown because Button.PerformClick raises Click only when the button can be
        // selected, which requires it to be visible.
        settings.Show();
        Field<TextBox>(settings, "hostTextBox").Text = host;
        Field<TextBox>(settings, "portTextBox").Text = port;
        Field<Button>(settings, "saveButton").PerformClick();
        settings.Dispose();
    }

    /// <summary>
    /// Signs in on the login window and returns the modal dialog that opened, already closed.
    /// Notes whether the loading image shows once the click returns, while the sign-in still runs.
    /// </summary>
    static Form SignIn(string account, string password, out MainForm2 login)
    {
        Form opened = null;
        Timer timer = new Timer();
        timer.Interval = 100;
        // A Windows Forms timer ticks inside any message loop, including the nested loop of a
        // modal dialog that blocks the click. It therefore records and closes the first modal form
        // it finds, which lets the click return.
        timer.Tick += delegate
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form.Modal)
                {
                    timer.Stop();
                    opened = form;
                    form.Close();
                    return;
                }
            }
        };
        login = new MainForm2();
        login.Show();
        Field<TextBox>(login, "accountTextBox").Text = account;
        Field<TextBox>(login, "passwordTextBox").Text = password;
        timer.Start();
        Field<Button>(login, "startBackupButton").PerformClick();
        // This is read the moment PerformClick returns. It is true only if the click handler came
        // back while the sign-in was still running.
        loadingShownAfterClick = Field<PictureBox>(login, "loadingPictureBox").Visible;
        // Pumps messages for up to 3000 × 10 ms, about 30 seconds. If no modal dialog appears,
        // opened stays null.
        for (int i = 0; opened == null && i < 3000; i++)
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(10);
        }
        timer.Stop();
        return opened;
    }

    static MainForm BackupWindow(bool isDemo)
    {
        // Builds the client directly, without the login window, using the local server's test
        // account. ListFolders(true) then connects, signs in and lists every folder.
        ImapClient client = new ImapClient();
        client.Host = "127.0.0.1";
        client.Port = 10143;
        client.Username = "testuser";
        client.Password = "testpass";
        client.SecurityOptions = SecurityOptions.Auto;
        MainForm form = new MainForm(client, client.ListFolders(true), isDemo);
        form.Show();
        return form;
    }

    static string Backup(MainForm form, string destination)
    {
        CheckedListBox folders = Field<CheckedListBox>(form, "foldersCheckedListBox");
        for (int i = 0; i < folders.Items.Count; i++)
        {
            folders.SetItemChecked(i, true);
        }
        Field<TextBox>(form, "destinationTextBox").Text = destination;
        // The click handler runs synchronously on this thread, so the status label already holds
        // the result when it is read.
        Field<Button>(form, "backupButton").PerformClick();
        return Field<Label>(form, "statusLabel").Text;
    }

    [Test]
    public void LoginWindowShowsDemoTitleWhileLicenceIsRefused()
    {
        Assert.AreEqual("A2Z SoltaRo - Demo", new MainForm2().Text);
    }

    [Test]
    public void SignInListsServerFoldersInBackupWindow()
    {
        MainForm2 login;
        Form opened = SignIn("testuser", "testpass", out login);
        Assert.IsInstanceOf<MainForm>(opened);
        Assert.IsTrue(loadingShownAfterClick, "the sign-in blocked the window");
        CollectionAssert.AreEquivalent(new[] { "INBOX", "Work" }, Field<CheckedListBox>(opened, "foldersCheckedListBox").Items);
    }

    [Test]
    public void WrongPasswordShowsErrorAndHidesLoading()
    {
        MainForm2 login;
        Form opened = SignIn("testuser", "wrong", out login);
        // Mono's message box keeps its text in this field.
        Assert.AreEqual("Incorrect Account or Password", Field<string>(opened, "msgbox_text"));
        Assert.IsFalse(Field<PictureBox>(login, "loadingPictureBox").Visible);
        Assert.IsTrue(Field<Button>(login, "startBackupButton").Enabled);
    }

    [Test]
    public void BackupSavesEveryMessageOfCheckedFolders()
    {
        string status = Backup(BackupWindow(false), destination);
        // 6 = 4 messages in INBOX + 2 in Work, the only two folders the server lists.
        Assert.AreEqual("6 messages saved.", status);
        Assert.AreEqual(4, Directory.GetFiles(Path.Combine(destination, "INBOX")).Length);
        StringAssert.Contains("Subject: Work 2", File.ReadAllText(Path.Combine(destination, "Work", "2.eml")));
        StringAssert.Contains("Work message 2.", File.ReadAllText(Path.Combine(destination, "Work", "2.eml")));
    }

    [Test]
    public void DemoBackupStopsAtLimitAndAsksForLicence()
    {
        string status = Backup(BackupWindow(true), destination);
        Assert.AreEqual(3, Directory.GetFiles(Path.Combine(destination, "INBOX")).Length);
        // In demo mode the count is min(4,3) from INBOX + min(2,3) from Work = 5.
        StringAssert.StartsWith("5 messages saved. Demo", status);
        StringAssert.Contains("licence", status);
    }

    [Test]
    public void EmptyDestinationSavesNothing()
    {
        // A single space trims to empty, so nothing is selected or created.
        string status = Backup(BackupWindow(false), " ");
        Assert.AreEqual("Choose a destination folder first.", status);
        Assert.IsFalse(Directory.Exists(Path.Combine(" ", "INBOX")));
    }

    [Test]
    public void SignInUsesSavedServerSetting()
    {
        // Nothing is expected to listen on port 1, so the sign-in fails with the same message as a
        // wrong password. That shows the login reads the saved port.
        SaveSettings("127.0.0.1", "1");
        MainForm2 login;
        Form opened = SignIn("testuser", "testpass", out login);
        Assert.AreEqual("Incorrect Account or Password", Field<string>(opened, "msgbox_text"));
    }

    [Test]
    public void PortThatIsNotANumberIsNotSaved()
    {
        SettingsForm settings = new SettingsForm();
        settings.Show();
        Field<TextBox>(settings, "portTextBox").Text = "abc";
        Field<Button>(settings, "saveButton").PerformClick();
        Assert.AreEqual("The port must be a number.", Field<Label>(settings, "statusLabel").Text);
        // A new form rereads the file, and Controls["portTextBox"] finds the box by its Name. The
        // value saved in SetUp must still be there.
        Assert.AreEqual("10143", new SettingsForm().Controls["portTextBox"].Text);
    }

    /// <summary>
    /// In the failure case only the prefix is compared, because the exception message after it
    /// depends on the platform.
    /// </summary>
    [TestCase("10143", "Connected to 127.0.0.1:10143. * OK")]
    [TestCase("1", "Connection to 127.0.0.1:1 failed: ")]
    public void DiagnosticsReportsConnectionResult(string port, string expected)
    {
        SaveSettings("127.0.0.1", port);
        DiagnosticsForm diagnostics = new DiagnosticsForm();
        diagnostics.Show();
        Field<Button>(diagnostics, "testButton").PerformClick();
        StringAssert.StartsWith(expected, Field<Label>(diagnostics, "resultLabel").Text);
    }
}
