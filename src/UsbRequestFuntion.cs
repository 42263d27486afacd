/*
 * Reads one property, as text, from every WMI object of a hardware class, through a WQL query
 * built from the enum name.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace UsbRequestFuntion
{
    /// <summary>
    /// WMI硬件类名
    /// </summary>
    public enum HardwareEnum
    {
        Win32_SerialPort
    }

    public class USB
    {
        /// <summary>
        /// 查询WMI硬件信息, 返回每个对象的propKey属性 (如串口名 "USB-SERIAL (COM3)")
        /// </summary>
        public static string[] MulGetHardwareInfo(HardwareEnum hardType, string propKey)
        {
            List<string> strs = new List<string>();
            try
            {
                // The enum member's name is used as the WMI class name, so any new member must
                // match a WMI class exactly.
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("select * from " + hardType))
                {
                    foreach (ManagementBaseObject hardInfo in searcher.Get())
                    {
                        object value = hardInfo[propKey];
                        if (value != null)
                        {
                            strs.Add(value.ToString());
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            // Objects whose property is null are skipped. If the query or a property lookup
            // throws, the strings collected so far are returned, possibly none.
            return strs.ToArray();
        }
    }
}
