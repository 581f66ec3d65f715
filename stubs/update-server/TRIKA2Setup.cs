// Stand-in for the program's installer: shows that it was started, installs nothing.
//   mcs -target:winexe -r:System.Windows.Forms -out:stubs/update-server/TRIKA2Setup.exe stubs/update-server/TRIKA2Setup.cs
class TRIKA2Setup
{
    static void Main()
    {
        System.Windows.Forms.MessageBox.Show("TRI-KA 2 Version 1.1 wird installiert (Platzhalter-Installationsprogramm).", "TRI-KA 2 Setup");
    }
}
