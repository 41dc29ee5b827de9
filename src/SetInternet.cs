/*
 * Puts a URL's host in zone 2 by writing a DWORD named after the URL scheme. A DNS host is keyed
 * by its last two labels under Domains, with any leading labels as a child key. Other host types
 * go to a Ranges subkey that RangeKey finds or creates.
 */
using System;
using Microsoft.Win32;

namespace EOMP_SET
{
    /// <summary>
    /// IE受信任的站点(区域2)：HKCU ZoneMap 下的 Domains 与 Ranges。
    /// </summary>
    public static class SetInternet
    {
        const string ZoneMap = @"Software\Microsoft\Windows\CurrentVersion\Internet Settings\ZoneMap";

        public static void AddTrustSite(string url)
        {
            Uri uri = new Uri(url);
            RegistryKey key;
            if (uri.HostNameType == UriHostNameType.Dns)
            {
                //子域名是其所属域名下的子项：www.example.com 为 Domains\example.com\www
                string[] labels = uri.Host.Split('.');
                // sub counts the leading labels: for a.b.example.com it is 2, giving
                // Domains\example.com\a.b. A one-label host gives 0 and no child key.
                int sub = Math.Max(labels.Length - 2, 0);
                key = Registry.CurrentUser.CreateSubKey(ZoneMap + @"\Domains\" + string.Join(".", labels, sub, labels.Length - sub));
                if (sub > 0) key = key.CreateSubKey(string.Join(".", labels, 0, sub));
            }
            else
            {
                // DnsSafeHost strips the brackets from IPv6 literals.
                key = RangeKey(uri.DnsSafeHost);
            }
            // The value name is the scheme, so http and https on the same host are stored as
            // separate values.
            key.SetValue(uri.Scheme, 2, RegistryValueKind.DWord);
        }

        //IP地址：已有的 RangeN 沿用，否则新建下一个 RangeN
        static RegistryKey RangeKey(string ip)
        {
            RegistryKey ranges = Registry.CurrentUser.CreateSubKey(ZoneMap + @"\Ranges");
            foreach (string name in ranges.GetSubKeyNames())
            {
                RegistryKey k = ranges.OpenSubKey(name, true);
                // Reuses the first subkey whose :Range equals the address string exactly.
                if (ip == k.GetValue(":Range") as string) return k;
            }
            int n = 1;
            while (ranges.OpenSubKey("Range" + n) != null) n++;
            RegistryKey key = ranges.CreateSubKey("Range" + n);
            key.SetValue(":Range", ip);
            return key;
        }
    }
}
