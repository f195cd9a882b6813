/*
 * Loads a license file, verifies it as an RS256-signed JWT against an embedded RSA public key, and
 * accepts it only if every machine entry matches the current computer. Context entries are
 * compared with environment variables, and all others with the first non-null value of a WMI query
 * on root\CIMV2. The same WMI reader builds the license request: hardware and OS readings plus the
 * user domain and name, returned as JSON or as Base64 of that JSON.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using Jose;
using System.Runtime.InteropServices;

[ComVisible(false)]
public class LicenseManager
{  
    /// <summary>
    /// Returns null when the file is missing, when the license lists no machines, or at the first
    /// entry that does not match.
    /// </summary>
    public static License LoadLicense(string file)
    {
        if(File.Exists(file) == false)
            return null;

        License license = ReadLicense(file);

        // Check num machines

        if(license.machine == null || license.machine.Count == 0)
            return null;

        // Check all machines

        foreach(var machine in license.machine)
        {
            // For "Win32_BIOS.SerialNumber", key is "Win32_BIOS" and field is "SerialNumber";
            // anything after a second dot is ignored.
            var key = machine.Key.Split('.')[0];
            var field = machine.Key.Split('.')[1];
            var value = machine.Value.ToString();

            // Machine WMI and environment variable checks

            if(key == "Context")
            { 
                // A missing variable gives null, which never equals the stored string, so the
                // license is rejected.
                if (Environment.GetEnvironmentVariable(field) != value)
                    return null;                
            }
            else
            {                
                // The comparison is exact and case-sensitive against the trimmed reading, the same
                // form that WMI_get produced when the request was built.
                var WMI_value = WMI_get(key,field);                
                
                if (value != WMI_value)
                    return null;
            }
        }

        return license;
    }

    /// <summary>
    /// Selects one property over every instance of the class and returns the first non-null value,
    /// trimmed, so with several disks only the first one that reports a value counts. Returns null
    /// when no instance has a value, and the trimmed exception message when the query fails.
    /// </summary>
    static string WMI_get(string table, string field)
    {            
        ManagementObjectSearcher searcher = 
            new ManagementObjectSearcher($"root\\CIMV2",$"SELECT {field} FROM {table}");                                    
   
        try
        {
            foreach (ManagementObject queryObj in searcher.Get().Cast<ManagementObject>())
                if(queryObj[field] != null)
                    return queryObj[field].ToString().Trim();
        }        
        catch(Exception e)
        {
            return e.Message.Trim();            
        }
        
        return null;
    }

    static License ReadLicense(string filename)
    {        
        var content = File.ReadAllText(filename);
        // Only the public key is built here, so this code can check a license but not sign one.
        var rsa = RSA.Create(new RSAParameters()
        {
            Exponent = Convert.FromBase64String("AQAB"),
            Modulus = Convert.FromBase64String("tJ2DVKqps3OdYLbZFhd6Tqty7lC68jFotsHikMDc3R7P5k0Sf4RkbYst2XNkdJdPirJF2ZqISt2njcdJO1CubnBO0R5xJD0PnYCbcpNKGPOMuDmrZOZEhcL/qj8aZnD5OWs73zhMVkiOBYeYbfWAoruN3HXio1JYHpdmGaHgZ0dBnkNeQK8B6/HU5wDhkbJkShRvWfE33i6g39d2Q031Ge5MoXOFa+UFn6VUSkdGW+IBHoXvTCy//hHYKcBu34f4VGC37ascdfK2L49Gn3LXvpDehrodSc25VZEe0zJiRb1vn4wulNERCSxoo3EL1pd0a70vyukTcPCNhxmgbpMPpw=="),
        });

        // The verified payload is a JSON object whose "license" property holds the license; as a
        // Dictionary<string,object> value it arrives as a JsonElement, and its ToString gives the
        // raw JSON text for the second deserialization.
        var d = JsonSerializer.Deserialize<Dictionary<string,object>>(
                JWT.Verify(content, rsa, JwsAlgorithm.RS256),new JsonSerializerOptions());        
        
        var license = JsonSerializer.Deserialize<License>(d["license"].ToString(),new JsonSerializerOptions());       

        return license;
    }  

    public static string GetLicenseRequestJSON()
    {
        return JsonSerializer.Serialize(
            GetLicenseRequestDictionary(),
            new JsonSerializerOptions());
    }

    /// <summary>
    /// ASCII encoding holds because the default serializer escapes non-ASCII characters, so the
    /// JSON text is already ASCII.
    /// </summary>
    public static string GetLicenseRequest()
    { 
        return Convert.ToBase64String(Encoding.ASCII.GetBytes(
            GetLicenseRequestJSON()));
    }

    /// <summary>
    /// These readings go into a license request, in the Table.Field form that LoadLicense splits
    /// and checks.
    /// </summary>
    static readonly string [] keysAll = new string[]{
        "Win32_BIOS.SerialNumber",
        "Win32_BaseBoard.SerialNumber",
        "Win32_Processor.ProcessorId",
        "Win32_Processor.Name",
        "Win32_DiskDrive.SerialNumber",
        "Win32_DiskDrive.Caption",
        "Win32_DiskDrive.Model",
        "Win32_OperatingSystem.SerialNumber",
        "Win32_OperatingSystem.Caption",
        "Win32_OperatingSystem.OSArchitecture",
        "Win32_OperatingSystem.OSLanguage",
        "Win32_OperatingSystem.RegisteredUser",
        "Win32_OperatingSystem.Version",
        "Win32_ComputerSystemProduct.IdentifyingNumber",
        "Win32_ComputerSystemProduct.Name",
        "Win32_ComputerSystemProduct.UUID",
        "Win32_ComputerSystemProduct.Vendor",
        "Win32_ComputerSystem.Model",
        "Win32_ComputerSystem.SystemFamily",
        "Win32_ComputerSystem.SystemType",
        "Win32_ComputerSystem.Manufacturer"
    };

    private static Dictionary<string, string> GetLicenseRequestDictionary()
    {        
        // Null or empty readings are dropped, so a license built from the request never has to
        // match them. The two Context entries are appended last and are kept even when empty.
        return keysAll.ToDictionary(key => key, key => WMI_get(key.Split('.').First(),key.Split('.').Last()))
            .Where(p => (p.Value != null && p.Value != ""))
            .Append(new KeyValuePair<string,string>("Context.UserDomain", Environment.UserDomainName))       
            .Append(new KeyValuePair<string,string>("Context.UserName", Environment.UserName))
            .ToDictionary(p => p.Key,p => p.Value);
    }
}
