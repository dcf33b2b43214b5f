/*
 * Builds the protocols that the protocols page shows after a wizard: the open-item export
 * protocol, the new answers of the factor, the debtor protocol and the requested limits. Every
 * protocol renders its text the same way: ToString gives a title line, a column line, one line per
 * entry and a closing count line (WzdFormProtocols shows it, the exports write it to a file).
 */
using System;
using System.Collections.Generic;

using TORDEREL.Factoring.FS.ObleZo.Types;
using TORDEREL.Factoring.Interfaces;

namespace TORDEREL.Factoring.FS.ObleZo.Business
{
	/// <summary>
	/// Erstellt die Protokolle.
	/// </summary>
	public class ProtocolService
	{
		private static readonly ProtocolService instance = new ProtocolService();

		private ProtocolService()
		{
		}

		public static ProtocolService GetService()
		{
			return instance;
		}

		/// <summary>
		/// Protokoll des OPOS-Exports über die exportierten Posten.
		/// </summary>
		public OposExportProtocol GetOpExportProtocol(IEnumerable<IOPOS> exportierteOpos, IMandantInhouse mandant)
		{
			return new OposExportProtocol(exportierteOpos, mandant);
		}

		/// <summary>
		/// Protokoll der neuen Rückmeldungen des Factors.
		/// </summary>
		public NeueRueckmeldungenProtocol GetNeueRueckmeldungenProtocol(IDictionary<int, IRueckInfo> rueckmeldungen, IMandantInhouse mandant)
		{
			return new NeueRueckmeldungenProtocol(rueckmeldungen, mandant);
		}

		/// <summary>
		/// Debitorenprotokoll über die übergebenen Debitoren.
		/// </summary>
		public DebitorProtocol GetDebitorProtocol(SortedList<int, IDebitor> debitoren, IMandantInhouse mandant)
		{
			return new DebitorProtocol(debitoren.Values, mandant);
		}

		/// <summary>
		/// Protokoll der beantragten Limite der exportierten Debitoren.
		/// </summary>
		public RequestedLimits GetRequestedLimits(IEnumerable<IDebitor> debitoren, IMandantInhouse mandant)
		{
			return new RequestedLimits(debitoren, mandant);
		}
	}
}
