using System;
using System.Collections.Generic;
using System.Text;
using System.Management;
using System.IO;

namespace appupdatercore.utility
{
    /// <summary>
    /// Reads and parses the raw SMBIOS tables exposed through WMI.
    /// </summary>
    class SMBIOSManager
    {
        byte[] _raw;
        public List<SMBIOSStructure> Structures { get; private set; }

        SMBIOSManager(byte[] raw)
        {
            // Before and after strings there must be at least two \0.
            // At the end there is always a third, marking the end of the table
            // A basic structure consists of 4 bytes of header, u8;Type, byte;Length(Including Header), u16;Handle
            // And a string table.
            _raw = raw;
            Structures = new List<SMBIOSStructure>();
            int iPtr = 0;            
            do
            {
                int iNext;
                Structures.Add(SMBIOSStructure.Parse(_raw, iPtr, out iNext));

                // If we have been unmalformed and sane
                iPtr = iNext;
                if (iPtr == _raw.Length)
                    return;
            } while (iPtr < _raw.Length);

            // raw is being overrun as we expect the \0 \0 at the end of the head and string table.
            throw new System.Exception("SMBIOS was malformed");
        }

        public static SMBIOSManager LoadFromFile(string filename)
        {
            return new SMBIOSManager(File.ReadAllBytes(filename));
        }

        /// <summary>
        /// Loads the SMBIOS Structures as given by the Supervisory BIOS.
        /// </summary>
        /// <returns>A single instance of some SMBIOS Structures.</returns>
        public static SMBIOSManager Load()
        {
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("root\\WMI", "SELECT SMBiosData FROM MSSMBios_RawSMBiosTables"))
            {
                using (ManagementObjectCollection collection = searcher.Get())
                {
                    if (collection.Count > 0)
                    {
                        foreach (ManagementObject managedObject in collection)
                        {
                            return new SMBIOSManager((byte[])managedObject["SMBiosData"]);
                        }
                    }
                }                   
            }

            return null;
        }

        public SMBIOSStructure FindFirstStructure(int type)
        {
            int iStart;
            return FindNextStructure(type, 0, out iStart);
        }

        public SMBIOSStructure FindNextStructure(int type, int iStart, out int iNext)
        {
            for (iNext = iStart; iNext < Structures.Count; iNext++)
            {
                if (Structures[iNext].Type == type)
                    return Structures[iNext];
            }

            return null;
        }

        public SMBIOSStructure[] GetAllStructures()
        {
            return GetAllStructures(null);
        }

        public SMBIOSStructure[] GetAllStructures(int? type)
        {
            List<SMBIOSStructure> structures = new List<SMBIOSStructure>();
            for (int iNext = 0; iNext < Structures.Count; iNext++)
            {
                if (!type.HasValue || Structures[iNext].Type == type.Value)
                {
                    structures.Add(Structures[iNext]);
                }
            }

            return structures.ToArray();
        }

        public bool FindAnyStringInAnyStructureOfType(int? type, string[] finds, StringComparison comparison)
        {
            for (int iNext = 0; iNext < Structures.Count; iNext++)
            {
                if (!type.HasValue || Structures[iNext].Type == type.Value)
                {
                    for (int jNext = 0; jNext < Structures[iNext].Strings.Count; jNext++)
                    {
                        string strLet = Structures[iNext].Strings.Values[jNext];
                        foreach (string strFind in finds)
                        {
                            if (strLet.IndexOf(strFind, comparison) >= 0)
                                return true;
                        }
                    }
                }
            }
            return false;
        }

        public string GetString(int type, int offset)
        {
            SMBIOSStructure structure = FindFirstStructure(type);
            if (structure == null)
                return null;

            string result = structure.GetStringAtPointer(offset);
            if (result == null)
                return null;

            return result.Trim();
        }

        // Type 1 access functions
        public string T1_Manufacturer()
        {
            return GetString(1, 4);
        }

        public string T1_Product()
        {
            return GetString(1, 5);
        }

        public string T1_Version()
        {
            return GetString(1, 6);
        }

        public string T1_SerialNumber()
        {
            return GetString(1, 7);
        }
    }

    /// <summary>
    /// An SMBIOS structure, a header with a known type and a string table.
    /// </summary>
    public class SMBIOSStructure
    {
        public int Type { get; private set; }
        public int Length { get; private set; }
        public byte[] Content { get; private set; }
        public SortedList<int, string> Strings { get; private set; }


        SMBIOSStructure()
        {
            Strings = new SortedList<int, string>();
        }

        public string GetStringAtPointer(int offset)
        {
            if (offset < 4 || offset >= Content.Length)
                throw new IndexOutOfRangeException("Offset " + offset + " not found in structure");

            int index = this.Content[offset];
            if (index == 0)
                return null;

            if (!Strings.ContainsKey(index))
                throw new KeyNotFoundException("Key " + index + " not found in string table");

            return Strings[index];
        }

        public static SMBIOSStructure Parse(byte[] raw, int iStart, out int iNext)
        {
            iNext = iStart;
            int iCur = iStart;

            SMBIOSStructure structure = new SMBIOSStructure();
            structure.Type = raw[iCur++];
            structure.Length = raw[iCur++];

            if (structure.Length < 4 || structure.Length > raw.Length - iCur - 1)
            {
                // The header has an mostly 0 maximum bounds and cant be trusted, only really fail if we have no chance of working
                if (iCur >= raw.Length)
                    throw new System.Exception("Header was malformed");
            }

            structure.Content = new byte[structure.Length];
            Array.Copy(raw, iStart, structure.Content, 0, structure.Length);

            // Parse the strings after the end of the header
            // If the length is known then that size is reliable ( or at least equal to or smaller than the buffer )
            // If the length is 0 then until the end of the string table because we dont know we reached the end yet.
            int iIndex = 1;
            iCur = iStart + structure.Length;
            while (true)
            {
                if (iCur >= raw.Length)
                    throw new System.Exception("String table was malformed");

                // Check for end of structure
                if (iCur != iStart + structure.Length && raw[iCur] == 0)
                {
                    iNext = iCur + 1;
                    return structure;
                }
                
                iNext = iCur;
                while (iNext < raw.Length && raw[iNext] != 0)
                    iNext++;

                 if (iNext >= raw.Length)
                    throw new System.Exception("String table was malformed");

                structure.Strings.Add(iIndex, Encoding.ASCII.GetString(raw, iCur, iNext - iCur));
                iIndex++;
                iCur = iNext + 1;
            }
        }
    }
}
