using System;
using System.Management;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;

namespace racecontrol
{
    internal class MachineFingerprint
    {
        /// <summary>
        /// The five identifiers are joined with '|'. An unreadable one becomes empty but keeps its
        /// slot, so replacing a part, or a value becoming readable, changes the hash.
        /// </summary>
        public static string GetFingerprint()
        {
            string motherBoard =
                GetWmiValue("Win32_BaseBoard", "SerialNumber");

            string bios =
                GetWmiValue("Win32_BIOS", "SerialNumber");

            string processorId =
                GetWmiValue("Win32_Processor", "ProcessorId");

            string diskSerial =
                GetWmiValue("Win32_DiskDrive", "SerialNumber");

            string machineGuid =
                GetMachineGuid();

            string rawData =
                $"{motherBoard}|{bios}|{processorId}|{diskSerial}|{machineGuid}";

            return ComputeSha256(rawData);
        }

        /// <summary>
        /// Returns the trimmed value from the first instance that has one; with several disks,
        /// enumeration order picks the serial. Any failure gives "".
        /// </summary>
        private static string GetWmiValue(
            string className,
            string propertyName)
        {
            try
            {
                using (var managementClass = new ManagementClass(className))
                {
                    foreach (ManagementObject mo in managementClass.GetInstances())
                    {
                        object value = mo[propertyName];

                        if (value != null)
                            return value.ToString().Trim();
                    }
                }
            }
            catch
            {
            }

            return string.Empty;
        }

        private static string GetMachineGuid()
        {
            try
            {
                var key = Registry.LocalMachine.OpenSubKey(
                    @"SOFTWARE\Microsoft\Cryptography");

                if (key != null)
                {
                    object value = key.GetValue("MachineGuid");

                    if (value != null)
                        return value.ToString();
                }
            }
            catch
            {
            }

            return string.Empty;
        }

        /// <summary>
        /// Output is always 64 uppercase hex characters: 32 hash bytes, two characters each.
        /// </summary>
        private static string ComputeSha256(string input)
        {
            using (SHA256 sha = SHA256.Create())
            {
                byte[] inputBytes = Encoding.UTF8.GetBytes(input);
                byte[] hash = sha.ComputeHash(inputBytes);

                StringBuilder builder = new StringBuilder();

                for (int i = 0; i < hash.Length; i++)
                {
                    builder.Append(hash[i].ToString("X2"));
                }

                return builder.ToString();
            }
        }
    }
}
