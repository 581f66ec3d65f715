/*
 * Replaces textbox values of an RDLC report written as ::TypeName.PropertyName:: with the value of
 * that public static property from the resources assembly. The static constructor builds the
 * type-to-property lookup once, and Localize loads, rewrites and re-serialises the XML.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Resources;

namespace RdlcHelper
{  
	static class RdlcHelperClass
	{
		/// <summary>
		/// Reports UTF-8 so the saved XML declaration says UTF-8 instead of StringWriter's UTF-16.
		/// </summary>
		class StringWriterWithEncoding : StringWriter
		{
			private Encoding encoding;

			public override Encoding Encoding { get { return encoding; } }

			public StringWriterWithEncoding(Encoding Encoding)
			{
				this.encoding = Encoding;
			}
		}
		
		static SortedDictionary<string, SortedDictionary<string, PropertyInfo>> translations;

		/// <summary>
		/// For "::Strings.Title::", group 1 is "Strings" and group 2 is "Title".
		/// </summary>
		static readonly Regex localize = new Regex(@"^::(\w+)\.(.+)::$", RegexOptions.Compiled);

		static RdlcHelperClass()
		{
			var asm = Assembly.GetAssembly(typeof(Miritra.Zaltanex.TRI_KA_2.Resources.Strings));
			translations = new SortedDictionary<string, SortedDictionary<string, PropertyInfo>>();
			foreach (Type t in asm.GetTypes())
				translations.Add(t.Name, new SortedDictionary<string, PropertyInfo>(t.GetProperties(BindingFlags.Public | BindingFlags.Static).ToDictionary(property => property.Name)));
		}
		
		public static TextReader Localize(Stream ReportDefinition)
		{
			// Rewinds so the XML is parsed from the start; the stream must be seekable.
			ReportDefinition.Position = 0;

			XDocument document;
			using (XmlTextReader xmlreader = new XmlTextReader(ReportDefinition) { XmlResolver = null })
				document = XDocument.Load(xmlreader);

			var ns = document.Root.Name.Namespace;
			foreach (XElement element in document.Descendants(ns + "Textbox").Descendants(ns + "Value"))
				if (!string.IsNullOrEmpty(element.Value) && !element.Value.StartsWith("="))
				{
					var m = localize.Match(element.Value);
					if (m.Success && translations.ContainsKey(m.Groups[1].Value) && translations[m.Groups[1].Value].ContainsKey(m.Groups[2].Value))
						element.Value = (string)translations[m.Groups[1].Value][m.Groups[2].Value].GetValue(null, null);
				}

			using (StringWriter stringWriter = new StringWriterWithEncoding(Encoding.UTF8))
			{
				document.Save(stringWriter);
				return new StringReader(stringWriter.ToString());
			}
		}
		
	}
}
