// Makes the update archives the way the program reads them (WinZip AES-256, the password
// placeholders the code holds). From the checkout, after dotnet build:
//   csharp -r:src/bin/Debug/net48/DotNetZip.dll stubs/update-server/make-archives.cs
using Ionic.Zip;

foreach (string[] a in new[] {
    new[] { "TRIKAFW.zip", "firmware/1.1.SFW", "ZIP_PASSWORD_PLACEHOLDER" },
    new[] { "ModDB.zip", "moddb/data.xml", "MODULE_DB_PASSWORD" } })
{
    System.IO.File.Delete("stubs/update-server/" + a[0]);
    using (ZipFile zip = new ZipFile())
    {
        zip.Password = a[2];
        zip.Encryption = EncryptionAlgorithm.WinZipAes256;
        zip.AddFile("stubs/update-server/" + a[1], "");
        zip.Save("stubs/update-server/" + a[0]);
    }
}
