/*
 * Base of the protocols: a title line with the client's name, a column line, one line per entry
 * and a closing count line, which the protocol adds. ToString gives the text; the protocols page
 * shows it and the exports write it beside their files.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

using TORDEREL.Factoring.Interfaces;

namespace TORDEREL.Factoring.FS.ObleZo.Business
{
	/// <summary>
	/// Protokoll als Textzeilen.
	/// </summary>
	public abstract class Protocol
	{
		protected static readonly CultureInfo deutsch = CultureInfo.GetCultureInfo("de-DE");

		protected readonly List<string> Zeilen = new List<string>();

		protected Protocol(string titel, IMandantInhouse mandant, string spalten)
		{
			Zeilen.Add(string.Format("{0} - {1}", titel, mandant == null ? string.Empty : mandant.NameLang));
			Zeilen.Add(spalten);
		}

		public override string ToString()
		{
			return string.Join(Environment.NewLine, Zeilen);
		}
	}
}
