/*
 * The debtor protocol of a debtor export: the client and its debtors at the time of the export,
 * shown on the protocols page.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using TORDEREL.Factoring.FS.ObleZo.Types;
using TORDEREL.Factoring.Interfaces;

namespace TORDEREL.Factoring.FS.ObleZo.Business
{
	/// <summary>
	/// Debitorenprotokoll.
	/// </summary>
	public class DebitorProtocol
	{
		public DebitorProtocol(IEnumerable<IDebitor> debitoren, IMandantInhouse mandant)
		{
			Debitoren = debitoren.ToList();
			Mandant = mandant;
			Erstellt = DateTime.Now;
		}

		public string Titel
		{
			get { return "Debitorenprotokoll"; }
		}

		public IList<IDebitor> Debitoren { get; private set; }

		public IMandantInhouse Mandant { get; private set; }

		public DateTime Erstellt { get; private set; }
	}
}
