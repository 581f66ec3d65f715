/*
 * Reads an RDLC report definition embedded in the executable as text, replaces each "::key::"
 * token with the matching string from a .resources stream, and loads the result into the given
 * LocalReport. The resources come from a satellite assembly in a subfolder named by the two-letter
 * code of the configured Language setting when that file exists, otherwise from the executable's
 * own neutral resource. BuildAssemblyFileName and BuildResourceName build the path and manifest
 * name used for that lookup. If no resource stream is found, the report is left untouched.
 */
using System;
using System.Collections;
using System.Reflection;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using System.Globalization;
using Microsoft.Reporting.WinForms;

namespace RdlcHelper
{
    public static class RDLCLocalizer
    {
        public static void LocalizeReport(LocalReport lr, string RepAssemblyPath, string RDLCResourcesName)
        {
            // RepAssemblyPath is used as a manifest resource name inside the executable, not as a
            // file path.
            Assembly assembly = Assembly.LoadFrom(Application.ExecutablePath);
            Stream manifestResourceStream = assembly.GetManifestResourceStream(RepAssemblyPath);
            StreamReader sr = new StreamReader(manifestResourceStream);
            string reportTemplate = sr.ReadToEnd();
            sr.Close();
            // For an executable in "C:\App" whose assembly name is App and the setting "de-DE",
            // this gives "C:\App\de\App.resources.dll".
            string fullName = BuildAssemblyFileName(Application.ExecutablePath, CultureInfo.CreateSpecificCulture(global::Miritra.Zaltanex.TRI_KA_2.Properties.Settings.Default.Language));
            Stream stream;
            if (File.Exists(fullName))
            {
                assembly = Assembly.LoadFrom(fullName);
                stream = assembly.GetManifestResourceStream(BuildResourceName(RDLCResourcesName, CultureInfo.CreateSpecificCulture(global::Miritra.Zaltanex.TRI_KA_2.Properties.Settings.Default.Language)));
            }
            else
            {
                assembly = Assembly.LoadFrom(Application.ExecutablePath);
                stream = assembly.GetManifestResourceStream(BuildResourceName(RDLCResourcesName, null));
            }
            // Covers a satellite assembly that exists but lacks the resource for this culture,
            // falling back to the neutral resource in the executable.
            if (stream == null)
            {
                assembly = Assembly.LoadFrom(Application.ExecutablePath);
                stream = assembly.GetManifestResourceStream(BuildResourceName(RDLCResourcesName, null));
            }
            if (stream != null)
            {
                IResourceReader resourceReader = new ResourceReader(stream);
                IDictionaryEnumerator enumerator = resourceReader.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    // Only string resources take part; Replace swaps every occurrence, so key
                    // "Title" with value "Rechnung" turns each "::Title::" into "Rechnung".
                    if (enumerator.Value.GetType() == typeof(string))
                        reportTemplate = reportTemplate.Replace("::" + enumerator.Key.ToString() + "::", enumerator.Value.ToString());
                }
                resourceReader.Close();
                StringReader reportStream = new StringReader(reportTemplate);
                // Clearing both sources leaves the substituted text from the reader as the
                // report's only definition.
                lr.ReportPath = string.Empty;
                lr.ReportEmbeddedResource = null;
                lr.LoadReportDefinition(reportStream);
                reportStream.Close();
                // Refresh makes the report render again with the newly loaded definition.
                lr.Refresh();
            }
        }

        /// <summary>
        /// Diese Methode baut den neuen Resourcennmaen als String zusammen
        /// </summary>
        static private string BuildResourceName(string baseName, CultureInfo cultureInfo)
        {
            // Example: baseName "Invoice.rdlc" with German gives
            // "Miritra.Zaltanex.TRI_KA_2.Reports.Invoice.de.resources"; with null,
            // "...Reports.Invoice.resources".
            var s = new System.Text.StringBuilder("Miritra.Zaltanex.TRI_KA_2.Reports.");
            s.Append(System.IO.Path.GetFileNameWithoutExtension(baseName));
            if (cultureInfo != null)
            {
                s.Append(".");
                // Only the language part is used, so "de-DE" and "de-AT" both yield "de".
                s.Append(cultureInfo.TwoLetterISOLanguageName);
            }
            s.Append(".resources");
            return s.ToString();
        }

        /// <summary>
        /// Diese Methode erstellt den Dateinnamen der Assembly
        /// </summary>
        static private string BuildAssemblyFileName(string baseName, CultureInfo cultureInfo)
        {
            // The caller always passes a culture, so the unchanged path is returned only for null.
            if (cultureInfo != null)
            {
                var s = new System.Text.StringBuilder();
                s.Append(System.IO.Path.GetDirectoryName(baseName));
                s.Append(System.IO.Path.DirectorySeparatorChar);
                s.Append(cultureInfo.TwoLetterISOLanguageName);
                s.Append(System.IO.Path.DirectorySeparatorChar);
                // The file name comes from the executable's assembly name, which need not match
                // its file name.
                s.Append(AssemblyName.GetAssemblyName(Application.ExecutablePath).Name + ".resources.dll");
                return s.ToString();
            }
            else return baseName;
        }
    }
}
