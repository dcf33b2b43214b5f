/*
 * Which items of the main window's toolbar a child shows: one bit per item, and the sets the
 * windows raise. A set holds no item whose IMdiChild member throws on the window that raises it
 * (for a wizard, on its first page, where WzdFormMain sends the toolbar commands), and never
 * ButtonDebitor or ButtonOpos, whose windows WindowManager does not register.
 */
using System;

namespace TORDEREL.Factoring.Interfaces
{
	[Flags]
	public enum DisplayOptionButtons
	{
		None = 0,

		// ---- one bit per toolbar item (MainForm.GetInstance_ChangeVisibility)
		DeMarkAll = 1 << 0,
		DeMark = 1 << 1,
		MarkAll = 1 << 2,
		Mark = 1 << 3,
		Refresh = 1 << 4,
		Combobox = 1 << 5,
		ButtonOpos = 1 << 6,
		ButtonSuchen = 1 << 7,
		ButtonDebitor = 1 << 8,
		ButtonImportDispofile = 1 << 9,
		ButtonUeberblick = 1 << 10,
		ButtonOposkompletterexport = 1 << 11,
		ButtonOposexport = 1 << 12,
		ButtonDebitorexport = 1 << 13,
		ButtonDispofiles = 1 << 14,
		ButtonOfferbetrag = 1 << 15,
		ButtonSumme = 1 << 16,
		ButtonBeleginformationen = 1 << 17,

		// ---- sets raised by the windows
		/// <summary>FormUeberblick: only the main window's own commands.</summary>
		OptionForm = ButtonUeberblick | ButtonImportDispofile | ButtonDispofiles | ButtonOposexport | ButtonOposkompletterexport | ButtonDebitorexport,
		/// <summary>FormMandantenOptionen, whose IMdiChild members all throw: only the main window's own commands.</summary>
		Inhouse = OptionForm,
		/// <summary>FormDispoInfo: the main window's own commands and refresh.</summary>
		CurrentDispoButton = OptionForm | Refresh,
		/// <summary>WzdFormAllOposExport: filter, refresh and search.</summary>
		Debitoren = Combobox | Refresh | ButtonSuchen,
		/// <summary>WzdFormAllOposExport: document information and the sum.</summary>
		Markierungen = ButtonBeleginformationen | ButtonOfferbetrag | ButtonSumme,
		/// <summary>WzdFormDebitorExport: refresh.</summary>
		Reload = Refresh,
		/// <summary>WzdFormDebitorExport: filter and search.</summary>
		Filter = Combobox | ButtonSuchen,
		/// <summary>WzdFormDebitorExport: marking and unmarking.</summary>
		Erase = Mark | DeMark | MarkAll | DeMarkAll,
		/// <summary>WzdFormSummary: back to the overview only.</summary>
		Weiter = ButtonUeberblick
	}
}
