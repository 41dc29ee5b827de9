/*
 * Reads and writes the current user's Internet Explorer settings for the trusted-sites zone (zone
 * 2), and drives them from the form's checkboxes. Form1_Load fills the URL box from app settings,
 * may run SetAll_Click, then calls Refresh_Click to copy registry values into the checkboxes. Each
 * checkbox handler writes its mapped value straight back, so any change to Checked, by the user or
 * by Refresh_Click, updates the registry. The Zones2Policy and RegistryCurrentUser overloads are
 * the shared read and write path. Other buttons set compatibility view, clear the cache and run
 * installers from the working directory.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace EOMP_SET
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

    private void Form1_Load(object sender, EventArgs e)
        {
            urlhost.Text = ConfigurationManager.AppSettings["url"];
            // A missing auto_set key gives Convert.ToInt32(null) = 0, so nothing is applied; a
            // non-numeric value throws FormatException.
            if (1 == Convert.ToInt32(ConfigurationManager.AppSettings["auto_set"])) SetAll_Click(sender, e);
            Refresh_Click(sender, e);
        }

        private void Refresh_Click(object sender, EventArgs e)
        {
            // A missing value reads as 0 through Convert.ToInt32(null), so a policy box shows
            // checked. Flags must be exactly 71: 67 or any other value leaves the box unchecked.
            // Setting Checked raises the CheckedChanged handler, which writes the box's mapped
            // value back to the registry.
            FlagsZones2https.Checked=71==Convert.ToInt32(Zones2Policy("Flags"));
            Zones2Policy2201.Checked=0==Convert.ToInt32(Zones2Policy("2201"));
            Zones2Policy1405.Checked=0==Convert.ToInt32(Zones2Policy("1405"));
            Zones2Policy1201.Checked=0==Convert.ToInt32(Zones2Policy("1201"));
            Zones2Policy1004.Checked=0==Convert.ToInt32(Zones2Policy("1004"));
            Zones2Policy1001.Checked=0==Convert.ToInt32(Zones2Policy("1001"));
            Zones2Policy1200.Checked=0==Convert.ToInt32(Zones2Policy("1200"));
            // If the key is absent, key is null and Convert.ToBoolean(null) gives false, so the
            // box is cleared.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Internet Explorer\Download", true))
                RunInvalidSignatures.Checked=Convert.ToBoolean(key?.GetValue("RunInvalidSignatures"));
        }

        private void CompatibilityView_Click(object sender, EventArgs e)
        {
            string url = urlhost.Text;
            string host = url;
            int x = url.IndexOf("://");
            if (x > 0) host = url.Substring(x + 3);
            try {
                SetCompatibility setc = new SetCompatibility();
                setc.AddNewSiteToCompatibilityViewList(host);
                MessageBox.Show("完成IE兼容性视图设置");
			}
			catch (Exception ex) {
				MessageBox.Show("兼容性视图设置失败！\r\n"+ex.Message);				
			}
			

        }

        private void SetAll_Click(object sender, EventArgs e)
        {
            string url = urlhost.Text;
            int k = url.IndexOf("://");
            // The trusted-site entry is added only when a scheme appears after at least one
            // character, but the zone policies below are written either way.
            if (k > 0) {
				try
				{
					SetInternet.AddTrustSite(url);
				}
				catch (Exception ex)
				{
					MessageBox.Show("受信任的站点设置失败！\r\n" + ex.Message);
				}
            } else {
				MessageBox.Show("受信任的站点设置失败！");
			}
            // 67 writes the unchecked Flags state, and the other values match the handlers'
            // mappings: 3 leaves 2201 unchecked and 0 checks the rest.
            Zones2Policy("Flags", 67, RegistryValueKind.DWord);
            Zones2Policy("2201", 3, RegistryValueKind.DWord);
            Zones2Policy("1405", 0, RegistryValueKind.DWord);
            Zones2Policy("1201", 0, RegistryValueKind.DWord);
            Zones2Policy("1004", 0, RegistryValueKind.DWord);
            Zones2Policy("1001", 0, RegistryValueKind.DWord);
            Zones2Policy("1200", 0, RegistryValueKind.DWord);
            //高级设置
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Internet Explorer\Download"))
                key.SetValue("RunInvalidSignatures", 1, RegistryValueKind.DWord);
            // Syncs the checkboxes with the values just written; their handlers then write the
            // same values again.
            Refresh_Click(sender,e);
            MessageBox.Show("完成IE受信任站点-ActiveX控件设置。");
        }

        //删除缓存功能：
        [DllImport("shell32.dll", EntryPoint="ShellExecute")]
        private static extern IntPtr ShellExecute(IntPtr hwnd,string lpOperation,string lpFile,string lpParameters,string lpDirectory,int nShowCmd);


        /// <summary>
        /// OpenSubKey does not create the key, so it must already exist under the current user
        /// before a value can be set.
        /// </summary>
        static void RegistryCurrentUser(string key, string name, object value, RegistryValueKind valueKind=RegistryValueKind.DWord) {
            using (RegistryKey k = Registry.CurrentUser.OpenSubKey(key, true))
                k.SetValue(name, value, valueKind);
        }
        /// <summary>
        /// Returns null when the value is missing, which callers turn into 0 or false.
        /// </summary>
        static object RegistryCurrentUser(string key, string name) {
            using (RegistryKey k = Registry.CurrentUser.OpenSubKey(key, true))
                return k.GetValue(name);
        }

        static object Zones2Policy(string name)
        {
            return RegistryCurrentUser(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Internet Settings\Zones\2", name);
        }

        static void Zones2Policy(string name, object value, RegistryValueKind valueKind = RegistryValueKind.DWord)
        {
            RegistryCurrentUser(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Internet Settings\Zones\2", name, value, valueKind);
        }
        

        private void FlagsZones2https_CheckedChanged(object sender, EventArgs e)
        {
            // 71 and 67 differ only in the bit worth 4, the one that follows the box.
            Zones2Policy("Flags", FlagsZones2https.Checked ? 71 : 67, RegistryValueKind.DWord);
        }

        private void Zones2Policy2201_CheckedChanged(object sender, EventArgs e)
        {
            Zones2Policy("2201", Zones2Policy2201.Checked ? 0 : 3, RegistryValueKind.DWord);
        }

        private void Zones2Policy1405_CheckedChanged(object sender, EventArgs e)
        {
            // Checked writes 0; unchecked writes 1 here and in the 1001 and 1200 handlers, but 3
            // in the 2201, 1201 and 1004 handlers.
            Zones2Policy("1405", this.Zones2Policy1405.Checked ? 0 : 1, RegistryValueKind.DWord);
        }

        private void Zones2Policy1201_CheckedChanged(object sender, EventArgs e)
        {
            Zones2Policy("1201", Zones2Policy1201.Checked ? 0 : 3, RegistryValueKind.DWord);
        }

        private void Zones2Policy1004_CheckedChanged(object sender, EventArgs e)
        {
            Zones2Policy("1004", Zones2Policy1004.Checked ? 0 : 3, RegistryValueKind.DWord);
        }

        private void Zones2Policy1001_CheckedChanged(object sender, EventArgs e)
        {
            Zones2Policy("1001", this.Zones2Policy1001.Checked ? 0 : 1, RegistryValueKind.DWord);
        }

        private void Zones2Policy1200_CheckedChanged(object sender, EventArgs e)
        {
            Zones2Policy("1200", this.Zones2Policy1200.Checked ? 0 : 1, RegistryValueKind.DWord);
        }

        private void RunInvalidSignatures_CheckedChanged(object sender, EventArgs e)
        {
            //高级设置
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Internet Explorer\Download"))
                key.SetValue("RunInvalidSignatures", this.RunInvalidSignatures.Checked, RegistryValueKind.DWord);
        }

    private void IETempClear_Click(object sender, EventArgs e)
    {
        // Fire-and-forget: the returned handle is not checked and the call does not wait for
        // rundll32 to finish.
        ShellExecute(IntPtr.Zero, "open", "rundll32.exe", " InetCpl.cpl,ClearMyTracksByProcess 8", "", 5);
    }

    private void SetupActiveX_Click(object sender, EventArgs e)
    {
        // The three installers run one after another from the working directory, each waited on
        // before the next starts.
        Process p = Process.Start("install_lodop32.exe", " -wait1");
        p.WaitForExit();
        Process p64 = Process.Start("install_lodop64.exe", " -wait1");
        p64.WaitForExit();
        Process pWebOffice = Process.Start("iWebOffice2015.msi");
        pWebOffice.WaitForExit();
    }

    }
}
