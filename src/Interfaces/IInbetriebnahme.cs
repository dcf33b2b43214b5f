/*
 * The first-run (setup) dialog for a client's factoring options, as SettingsService and
 * SelectMandantFactorService see it. FormMandantenOptionen implements it.
 */
using System.Windows.Forms;

namespace TORDEREL.Factoring.Interfaces
{
	/// <summary>
	/// Inbetriebnahme-Dialog eines Mandanten.
	/// </summary>
	public interface IInbetriebnahme
	{
		DialogResult ShowDialog(ref IMandantInhouse mandant);

		void UpdateDB();

		void UpdateLocalMandant();
	}
}
