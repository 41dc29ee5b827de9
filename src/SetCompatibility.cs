/*
 * Adds a host to the compatibility view list stored as the binary value UserFilter. Existing
 * entries are copied into one buffer and the new host is appended as one more entry. A header with
 * the entry count and total length is then written in front, and the whole blob replaces the
 * stored value.
 */
using System;
using System.IO;
using System.Text;
using Microsoft.Win32;

namespace EOMP_SET
{
    /// <summary>
    /// IE兼容性视图列表：ClearableListData 下的二进制值 UserFilter。
    /// </summary>
    public class SetCompatibility
    {
        const string ListKey = @"Software\Microsoft\Internet Explorer\BrowserEmulation\ClearableListData";

        public void AddNewSiteToCompatibilityViewList(string host)
        {
            RegistryKey key = Registry.CurrentUser.CreateSubKey(ListKey);
            // When the value is missing, a 24-byte empty array makes the loop run zero times, so
            // only the new entry is written.
            byte[] old = key.GetValue("UserFilter") as byte[] ?? new byte[24];
            MemoryStream entries = new MemoryStream();
            BinaryWriter w = new BinaryWriter(entries);
            int count = 0;
            //保留已有条目；已在列表中的站点不再添加
            for (int pos = 24; pos + 18 <= old.Length; count++)
            {
                // Each entry is 18 fixed bytes plus two bytes per character, and the character
                // count sits at offset 16. For example, a count of 11 gives 18 + 22 = 40 bytes.
                int size = 18 + 2 * BitConverter.ToUInt16(old, pos + 16);
                // A case-insensitive match returns before anything is written, so the stored value
                // stays unchanged.
                if (string.Equals(Encoding.Unicode.GetString(old, pos + 18, size - 18), host, StringComparison.OrdinalIgnoreCase)) return;
                w.Write(old, pos, size);
                pos += size;
            }
            //条目：0C000000、时间戳(FILETIME)、01000000、字符数、UTF-16LE 域名
            w.Write(12);
            // The four fixed fields take 4 + 8 + 4 + 2 = 18 bytes, which matches the size formula
            // used when reading.
            w.Write(DateTime.Now.ToFileTimeUtc());
            w.Write(1);
            w.Write((ushort)host.Length);
            w.Write(Encoding.Unicode.GetBytes(host));
            count++;
            //头部：固定8字节、条目数、长度(12+全部条目)、01000000、条目数
            MemoryStream list = new MemoryStream();
            BinaryWriter h = new BinaryWriter(list);
            h.Write(new byte[] { 0x41, 0x1F, 0x00, 0x00, 0x53, 0x08, 0xAD, 0xBA });
            h.Write(count);
            h.Write(12 + (int)entries.Length);
            h.Write(1);
            h.Write(count);
            h.Write(entries.ToArray());
            key.SetValue("UserFilter", list.ToArray(), RegistryValueKind.Binary);
        }
    }
}
