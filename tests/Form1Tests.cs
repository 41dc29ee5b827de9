/*
 * Drives the settings form through real clicks and checkbox toggles, then reads the current user's
 * registry to confirm what each control wrote or showed. Every test starts from a registry reset
 * by the constructor and opens the form through Answer. Answer closes every message box a test
 * raises and keeps its text, so a test can check which messages appeared. Some tests call
 * SetInternet and SetCompatibility directly and check the exact registry values and bytes they
 * produce. AutoSet changes the process-wide configuration, so it must always be put back
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using EOMP_SET;
using Microsoft.Win32;
using Xunit;

// Run by tests/run: under Xvfb, with a HOME whose Mono registry is seeded from stubs/registry.
public class Form1Tests : IDisposable
{
    /// <summary>
    /// Registry paths under HKCU that the form reads and writes.
    /// </summary>
    const string Zones2 = @"Software\Microsoft\Windows\CurrentVersion\Internet Settings\Zones\2";
    const string Download = @"Software\Microsoft\Internet Explorer\Download";
    const string ZoneMap = @"Software\Microsoft\Windows\CurrentVersion\Internet Settings\ZoneMap";
    const string ListKey = @"Software\Microsoft\Internet Explorer\BrowserEmulation\ClearableListData";

    Form1 form;
    // The texts of the message boxes that the last Answer closed.
    readonly List<string> messages = new List<string>();

    /// <summary>
    /// xUnit builds a new instance for each test, so this reset runs before every test. Zones2 must
    /// already exist, because OpenSubKey returns null for a missing key.
    /// </summary>
    public Form1Tests()
    {
        // The trusted zone at its default level, as on a new PC.
        RegistryKey zone = Registry.CurrentUser.OpenSubKey(Zones2, true);
        foreach (var v in new[] { ("Flags", 71), ("1001", 1), ("1004", 3), ("1200", 0), ("1201", 3), ("1405", 0), ("2201", 3) })
            zone.SetValue(v.Item1, v.Item2, RegistryValueKind.DWord);
        // CreateSubKey makes sure the key exists, and the false argument keeps a missing value
        // from throwing.
        Registry.CurrentUser.CreateSubKey(Download).DeleteValue("RunInvalidSignatures", false);
        Registry.CurrentUser.DeleteSubKeyTree(ZoneMap, false);
        Registry.CurrentUser.DeleteSubKeyTree(ListKey, false);
    }

    public void Dispose()
    {
        // Null when a test never called Open.
        if (form != null) form.Dispose();
    }

    static object Value(string key, string name)
    {
        // Returns null for a missing key or a missing value. DWord values come back as boxed ints,
        // which is why tests compare them with int literals.
        RegistryKey k = Registry.CurrentUser.OpenSubKey(key);
        return k == null ? null : k.GetValue(name);
    }

    T Control<T>(string name) where T : Control
    {
        // Searches child controls at any depth. A wrong name throws on [0], and a wrong type
        // throws on the cast.
        return (T)form.Controls.Find(name, true)[0];
    }

    // Runs act, closing each message box it shows and keeping its text.
    void Answer(Action act)
    {
        // A modal message box runs its own message loop, so this Forms timer keeps ticking on the
        // UI thread while act is blocked inside the box. An act that shows no box leaves messages
        // empty.
        messages.Clear();
        Timer timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => !(f is Form1)).ToList())
            {
                // Reads the private msgbox_text field of the open box form.
                messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                box.Close();
            }
        };
        timer.Start();
        // The timer is disposed even if act throws, so it cannot close windows in a later test.
        try { act(); } finally { timer.Dispose(); }
    }

    // Mono's ConfigurationManager keeps the App.config it has read, and its RefreshSection reads none again:
    // the value is set in the configuration it keeps.
    static void AutoSet(string value)
    {
        // Forces the configuration to load before its private cached copy is reached.
        ConfigurationManager.AppSettings.Get("auto_set");
        object system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        Configuration config = (Configuration)system.GetType().GetField("cfg", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(system);
        config.AppSettings.Settings["auto_set"].Value = value;
    }

    void Open()
    {
        form = new Form1();
        // Show goes through Answer because loading the form can raise message boxes, for example
        // when auto_set is on.
        Answer(form.Show);
    }

    void Click(string button, string url = null)
    {
        // The URL goes into urlhost before the click, so the handler reads the new text.
        if (url != null) Control<TextBox>("urlhost").Text = url;
        Answer(Control<Button>(button).PerformClick);
    }

    [Fact]
    public void StartShowsSettingsAndRegistry()
    {
        Open();
        Assert.Equal("http://127.0.0.1", Control<TextBox>("urlhost").Text);
        Assert.Empty(messages);
        Assert.True(Control<CheckBox>("FlagsZones2https").Checked);
        Assert.True(Control<CheckBox>("Zones2Policy1200").Checked);
        Assert.False(Control<CheckBox>("Zones2Policy1004").Checked);
        Assert.False(Control<CheckBox>("RunInvalidSignatures").Checked);
    }

    [Fact]
    public void StartAndSetWithoutDownloadKey()
    {
        // Without the Download key, reading shows the box unchecked, and checking the box creates
        // the key again.
        Registry.CurrentUser.DeleteSubKeyTree(Download);
        Open();
        Assert.False(Control<CheckBox>("RunInvalidSignatures").Checked);
        Control<CheckBox>("RunInvalidSignatures").Checked = true;
        Assert.Equal(1, Value(Download, "RunInvalidSignatures"));
        Registry.CurrentUser.DeleteSubKeyTree(Download);
        Click("SetAll");
        Assert.Equal(1, Value(Download, "RunInvalidSignatures"));
    }

    [Fact]
    public void StartWithAutoSetRunsOneKeySet()
    {
        AutoSet("1");
        try
        {
            Open();
        }
        finally
        {
            // Restored in finally because the cached configuration outlives the test and would
            // make later Opens run the one-key set.
            AutoSet("0");
        }
        Assert.Equal(new[] { "完成IE受信任站点-ActiveX控件设置。" }, messages);
        Assert.Equal(2, Value(ZoneMap + @"\Ranges\Range1", "http"));
        Assert.Equal(67, Value(Zones2, "Flags"));
    }

    [Fact]
    public void RefreshReadsRegistry()
    {
        Open();
        Registry.CurrentUser.OpenSubKey(Zones2, true).SetValue("1201", 0, RegistryValueKind.DWord);
        Registry.CurrentUser.OpenSubKey(Download, true).SetValue("RunInvalidSignatures", 1, RegistryValueKind.DWord);
        Click("Refresh");
        Assert.True(Control<CheckBox>("Zones2Policy1201").Checked);
        Assert.True(Control<CheckBox>("RunInvalidSignatures").Checked);
    }

    [Fact]
    public void EachCheckBoxWritesItsValue()
    {
        Open();
        var boxes = new[] { ("FlagsZones2https", "Flags", 71, 67), ("Zones2Policy2201", "2201", 0, 3), ("Zones2Policy1405", "1405", 0, 1),
            ("Zones2Policy1201", "1201", 0, 3), ("Zones2Policy1004", "1004", 0, 3), ("Zones2Policy1001", "1001", 0, 1),
            ("Zones2Policy1200", "1200", 0, 1), ("RunInvalidSignatures", "RunInvalidSignatures", 1, 0) };
        foreach (var b in boxes)
        {
            string key = b.Item2 == "RunInvalidSignatures" ? Download : Zones2;
            CheckBox box = Control<CheckBox>(b.Item1);
            // Setting Checked in code fires the handler, which writes at once. A checked box maps
            // to Item3 and an unchecked one to Item4. For example, Zones2Policy1201 writes 0 when
            // checked and 3 when cleared. The second toggle puts the box back.
            box.Checked = !box.Checked;
            Assert.Equal(box.Checked ? b.Item3 : b.Item4, Value(key, b.Item2));
            box.Checked = !box.Checked;
            Assert.Equal(box.Checked ? b.Item3 : b.Item4, Value(key, b.Item2));
        }
    }

    [Fact]
    public void OneKeySetAddsTrustSiteAndZoneValues()
    {
        Open();
        Click("SetAll", "http://127.0.0.1:8080/eomp/");
        Assert.Equal(new[] { "完成IE受信任站点-ActiveX控件设置。" }, messages);
        Assert.Equal("127.0.0.1", Value(ZoneMap + @"\Ranges\Range1", ":Range"));
        Assert.Equal(2, Value(ZoneMap + @"\Ranges\Range1", "http"));
        var expected = new[] { ("Flags", 67), ("2201", 3), ("1405", 0), ("1201", 0), ("1004", 0), ("1001", 0), ("1200", 0) };
        foreach (var v in expected) Assert.Equal(v.Item2, Value(Zones2, v.Item1));
        Assert.Equal(1, Value(Download, "RunInvalidSignatures"));
        // After the one-key set the boxes show the new values: Flags 67 clears FlagsZones2https,
        // and 1004 at 0 checks Zones2Policy1004.
        Assert.False(Control<CheckBox>("FlagsZones2https").Checked);
        Assert.True(Control<CheckBox>("Zones2Policy1004").Checked);
    }

    [Fact]
    public void OneKeySetWithoutSchemeFailsTrustSiteButSetsZone()
    {
        Open();
        Click("SetAll", "127.0.0.1");
        // Without a scheme, the trust-site step reports failure and creates no ZoneMap key, but
        // the zone step still runs and reports completion.
        Assert.Equal(new[] { "受信任的站点设置失败！", "完成IE受信任站点-ActiveX控件设置。" }, messages);
        Assert.Null(Registry.CurrentUser.OpenSubKey(ZoneMap));
        Assert.Equal(0, Value(Zones2, "1201"));
    }

    [Fact]
    public void CompatibilityViewAddsHost()
    {
        Open();
        Click("CompatibilityView", "https://eomp.example.com");
        Assert.Equal(new[] { "完成IE兼容性视图设置" }, messages);
        byte[] list = (byte[])Value(ListKey, "UserFilter");
        // Decodes the list as UTF-16 from byte 42 onward. The stored host has no scheme.
        Assert.EndsWith("eomp.example.com", Encoding.Unicode.GetString(list, 42, list.Length - 42));
    }

    [Fact]
    public void ShellAndInstallerButtonsReachTheirPrograms()
    {
        // The installer stand-ins are started from the current folder, as the program is started from stubs/.
        Environment.CurrentDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs");
        Open();
        Click("IETempClear");
        Click("SetupActiveX");
    }

    [Fact]
    public void TrustSitesByDomainAndRange()
    {
        SetInternet.AddTrustSite("https://www.example.com/a");
        SetInternet.AddTrustSite("http://WWW.example.com:8080");
        SetInternet.AddTrustSite("http://example.org");
        SetInternet.AddTrustSite("http://10.1.2.3");
        SetInternet.AddTrustSite("https://10.1.2.3/x");
        SetInternet.AddTrustSite("http://10.1.2.4");
        RegistryKey domains = Registry.CurrentUser.OpenSubKey(ZoneMap + @"\Domains");
        Assert.Equal(new[] { "example.com", "example.org" }, domains.GetSubKeyNames().OrderBy(n => n));
        Assert.Equal(new[] { "www" }, domains.OpenSubKey("example.com").GetSubKeyNames());
        Assert.Equal(2, Value(ZoneMap + @"\Domains\example.com\www", "https"));
        Assert.Equal(2, Value(ZoneMap + @"\Domains\example.com\www", "http"));
        Assert.Equal(2, Value(ZoneMap + @"\Domains\example.org", "http"));
        Assert.Equal(new[] { "Range1", "Range2" }, Registry.CurrentUser.OpenSubKey(ZoneMap + @"\Ranges").GetSubKeyNames().OrderBy(n => n), StringComparer.OrdinalIgnoreCase);
        Assert.Equal(2, Value(ZoneMap + @"\Ranges\Range1", "https"));
        Assert.Equal("10.1.2.4", Value(ZoneMap + @"\Ranges\Range2", ":Range"));
    }

    [Fact]
    public void CompatibilityListKeepsEntriesAndSkipsListedHost()
    {
        // The two-entry list seen on a PC (baidu.com, 10.237.205.35).
        byte[] seen = Hex("411F00005308ADBA020000005C0000000100000002000000"
            + "0C00000034D173F7D675D801010000000900620061006900640075002E0063006F006D00"
            + "0C0000008F115EDCD775D801010000000D00310030002E003200330037002E003200300035002E0033003500");
        Registry.CurrentUser.CreateSubKey(ListKey).SetValue("UserFilter", seen, RegistryValueKind.Binary);
        new SetCompatibility().AddNewSiteToCompatibilityViewList("baidu.com");
        // A host already in the list leaves the bytes exactly as they were.
        Assert.Equal(seen, Value(ListKey, "UserFilter"));

        new SetCompatibility().AddNewSiteToCompatibilityViewList("a.cn");
        byte[] list = (byte[])Value(ListKey, "UserFilter");
        // After a new host is added: the first 24 bytes match a new expected header, and bytes 24
        // to 104 are the old entries unchanged. Then come 4 fixed bytes, an 8-byte UTC FILETIME at
        // 108 that must fall within the last minute, and the host entry from byte 116 to the end.
        Assert.Equal(Hex("411F00005308ADBA03000000760000000100000003000000"), list.Take(24));
        Assert.Equal(seen.Skip(24), list.Skip(24).Take(80));
        Assert.Equal(Hex("0C000000"), list.Skip(104).Take(4));
        Assert.InRange(DateTime.FromFileTimeUtc(BitConverter.ToInt64(list, 108)), DateTime.UtcNow.AddMinutes(-1), DateTime.UtcNow);
        Assert.Equal(Hex("01000000040061002E0063006E00"), list.Skip(116));
    }

    static byte[] Hex(string hex)
    {
        // Takes two hex digits per byte, so a trailing odd digit is ignored.
        return Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(2 * i, 2), 16)).ToArray();
    }
}
