/*
 * Flags that choose which open items OposManagerService.GetOpenItems returns. Each set bit applies
 * one open-item filter; the bit numbers are those of the combined values the program passes
 * (SettingsService and the exclude/include service).
 */
using System;

namespace TORDEREL.Factoring.FS.ObleZo.Types
{
	[Flags]
	public enum OposFilterOpportunities : long
	{
		None = 0,

		/// <summary>Bit 1: items of debtors that are not excluded from factoring.</summary>
		NotFactoringRejected = 1L << 1,

		/// <summary>Bit 3: items the factor must be notified of (Fullservice).</summary>
		ToNotifyOPs = 1L << 3,

		/// <summary>Bit 5: items of one debtor.</summary>
		OPFromDebitor = 1L << 5,

		/// <summary>Bit 6: items of debtors excluded from factoring.</summary>
		FactoringRejected = 1L << 6,

		/// <summary>Bit 12: items that are or may be exported (new or exported, not hidden or settled).</summary>
		ExportedOPs = 1L << 12,

		/// <summary>Bit 13: the items of one invoice gathered into one item.</summary>
		Gerafft = 1L << 13,

		/// <summary>Bit 14: items not yet exported.</summary>
		NewOPs = 1L << 14,

		/// <summary>Bit 19: items of the factoring debtors.</summary>
		Combine = 1L << 19,

		/// <summary>Bit 20: items dated on or after the client's takeover date.</summary>
		InvoiceDate = 1L << 20,

		/// <summary>Bit 34: items of debtors with an AF number (already exported debtors).</summary>
		ExportedDebitors = 1L << 34,
	}
}
