/*
 * Binds a CryptoLicensing license to this machine's hardware. GetLocalMachineCode reads the
 * processor id and the baseboard serial through WMI and packs them into one length-prefixed
 * buffer. IsMachineCodeValid splits both the license's stored code and the current code back into
 * those two parts and accepts a match on either part. SplitBuffer reads exactly the layout
 * CombineBuffersWithLength writes. When the WMI data gives no usable code, or a buffer can't be
 * split, both overrides defer to the base class.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LogicNP.CryptoLicensing;
using System.Security.Cryptography;
using System.Management;

namespace CydeZo
{
    public class CustomCryptoLicense : CryptoLicense
    {
        #region 方法重写
        public override byte[] GetLocalMachineCode()
        {
            byte[] cash = null;
            try
            {
                // GetCPUId and GetMBSerial never return null, since each gives an empty array on
                // failure, so the combine step always has two arrays to work with.
                cash = CombineBuffersWithLength(GetCPUId(), GetMBSerial());
            }
            catch
            {
            }

            // When both readings are empty, the combined buffer is only the two zero length bytes,
            // [0, 0], of length 2. The test then fails and the base machine code is used instead.
            return (cash != null && cash.Length > 2) ? cash : base.GetLocalMachineCode();
        }

        public override bool IsMachineCodeValid()
        {
            try
            {
                // base.MachineCode is the code held by the license, while currentCode is
                // recomputed on every call, which queries WMI again.
                byte[] retCode = base.MachineCode;
                byte[] currentCode = GetLocalMachineCode();

                byte[] code1, code2, localCode, retCode2;
                if (SplitBuffer(retCode, out code1, out code2)
                    && SplitBuffer(currentCode, out localCode, out retCode2))
                {
                    // Either hardware part matching is enough, so a license survives a change of
                    // processor or of baseboard, but not of both.
                    if (AreBuffersEqual(code1, localCode) || AreBuffersEqual(code2, retCode2))
                        return true;

                    // Once both buffers have split, a mismatch is final and the base check is not
                    // consulted.
                    return false;
                }
            }
            catch
            {
            }
            // Reached when either buffer fails to split or something throws, such as for a code
            // that is not in the length-prefixed layout.
            return base.IsMachineCodeValid();
        }
        #endregion

        #region 获取机器码
        /// <summary>
        /// 获取CPU的序列号
        /// </summary>
        /// <returns>CPU序列号</returns>
        internal static byte[] GetCPUId()
        {
            try
            {
                ManagementClass cimobject = new ManagementClass("Win32_Processor");
                ManagementObjectCollection moc = cimobject.GetInstances();
                // The first processor instance with a non-empty ProcessorId wins. A null property
                // value makes ToString throw, which ends in the catch and the empty array.
                foreach (ManagementObject mo in moc)
                {
                    string id = mo.Properties["ProcessorId"].Value.ToString();
                    if (id != null && id.Length > 0)
                    {
                        byte[] numArray = Encoding.UTF8.GetBytes(id);
                        return numArray;
                    }
                }
            }
            catch
            {
            }
            return new byte[0];
        }

        /// <summary>
        /// 获取主板序列号
        /// </summary>
        internal static byte[] GetMBSerial()
        {
            try
            {
                ManagementClass cimobject = new ManagementClass("Win32_BaseBoard");
                ManagementObjectCollection moc = cimobject.GetInstances();
                foreach (ManagementObject mo in moc)
                {
                    string id = mo.Properties["SerialNumber"].Value.ToString();
                    if (id != null && id.Length > 0)
                    {
                        byte[] numArray = Encoding.UTF8.GetBytes(id);
                        return numArray;
                    }
                }
            }
            catch
            { }
            return new byte[0];
        }

        /// <summary>
        /// 合并数据块
        /// </summary>
        private static byte[] CombineBuffersWithLength(byte[] buff1, byte[] buff2)
        {
            byte[] final = new byte[buff1.Length + buff2.Length + 2];
            // Layout is [len1][buff1][len2][buff2]. For a CPU id "AB" and a serial "XYZ" the
            // result is [2,'A','B',3,'X','Y','Z'], which is 7 bytes.
            final[0] = (byte)buff1.Length;
            buff1.CopyTo(final, 1);
            final[buff1.Length + 1] = (byte)buff2.Length;
            buff2.CopyTo(final, buff1.Length + 2);
            return final;
        }

        /// <summary>
        /// 比较两个字节数组是否相等
        /// </summary>
        private static bool AreBuffersEqual(byte[] buff1, byte[] buff2)
        {
            try
            {
                // A null argument throws here and the catch turns it into false, so two null
                // buffers compare unequal.
                if (buff1.Length != buff2.Length)
                    return false;

                for (int i = 0; i < buff1.Length; i++)
                {
                    if (buff1[i] != buff2[i])
                        return false;
                }

                return true;
            }
            catch
            { }
            return false;
        }

        /// <summary>
        /// 拆分数据块，由CombineBuffersWithLength提供
        /// </summary>
        private static bool SplitBuffer(byte[] buff, out byte[] buff1, out byte[] buff2)
        {
            buff2 = buff1 = null;
            try
            {
                // Reading [2,'A','B',3,'X','Y','Z']: l1 is 2 and buff1 gets 'A','B'. l2 is buff[3]
                // = 3, and buff2 takes the three bytes from index 4. Any bytes after that are
                // ignored.
                byte l1 = buff[0];
                buff1 = new byte[l1];
                Buffer.BlockCopy(buff, 1, buff1, 0, l1);

                byte l2 = buff[l1 + 1];
                buff2 = new byte[l2];
                Buffer.BlockCopy(buff, l1 + 2, buff2, 0, l2);

                return true;
            }
            catch
            {
                // A null or too-short buffer throws on an index or in BlockCopy. Both outputs are
                // reset here so callers never see a half-filled part.
                buff2 = buff1 = null;
            }
            return false;
        }

        #endregion
    }
}
