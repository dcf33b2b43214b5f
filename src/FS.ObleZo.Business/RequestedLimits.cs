/*
 * The protocol of the limit requests sent with a debtor export (including short-term ones): the
 * client and the exported debtors with their requested limits, shown on the protocols page.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using TORDEREL.Factoring.FS.ObleZo.Types;
using TORDEREL.Factoring.Interfaces;

namespace TORDEREL.Factoring.FS.ObleZo.Business
{
	/// <summary>
	/// Protokoll der beantragten Limite.
	/// </summary>
	public class RequestedLimits
	{
		public RequestedLimits(IEnumerable<IDebitor> debitoren, IMandantInhouse mandant)
		{
			Debitoren = debitoren.ToList();
			Mandant = mandant;
			Erstellt = DateTime.Now;
		}

		public string Titel
		{
			get { return "Limitanträge"; }
		}

		public IList<IDebitor> Debitoren { get; private set; }

		public IMandantInhouse Mandant { get; private set; }

		public DateTime Erstellt { get; private set; }
	}
}
