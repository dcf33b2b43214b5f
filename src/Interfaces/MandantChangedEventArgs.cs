/*
 * Event data and handler types for changes of a client (IMandantInhouse): its long name, its last
 * call time and its open-item start date.
 */
using System;

namespace TORDEREL.Factoring.Interfaces
{
	/// <summary>
	/// Ereignisdaten einer Mandantenänderung; der geänderte Wert steht im Mandanten selbst.
	/// </summary>
	public class MandantChangedEventArgs : EventArgs
	{
	}

	/// <summary>
	/// Raised when IMandantInhouse.NameLang changes.
	/// </summary>
	public delegate void NameLangChangedHandler(object sender, MandantChangedEventArgs e);

	/// <summary>
	/// Raised when IMandantInhouse.LetzterAufruf changes.
	/// </summary>
	public delegate void LastCallChangedHandler(object sender, MandantChangedEventArgs e);

	/// <summary>
	/// Raised when IMandantInhouse.OPOSUebernahmeDatum changes.
	/// </summary>
	public delegate void OPUebernahmeChangedHandler();
}
