/*
 * Decides at start which client the program works with: the client's factoring settings from the
 * database, or a new client. A new client whose start argument names the factor is set up with
 * default import and export folders (Import and Export in the client's factoring folder); one
 * without a factor goes through the first-run dialog. The splash screen is closed before any
 * dialog shows.
 */
using System;
using System.IO;
using System.Windows.Forms;
using TORDEREL.Factoring.Core;
using TORDEREL.Factoring.IH.Database;
using TORDEREL.Factoring.Interfaces;

namespace TORDEREL.Factoring.FS.ObleZo.Business
{
	/// <summary>
	/// Auswahl des Mandanten und seiner Factoring-Variante beim Start.
	/// </summary>
	public class SelectMandantFactorService
	{
		private readonly IFactoringDbService db;
		private readonly IMandantInhouse mandant;
		private readonly IInbetriebnahme inbetriebnahme;
		private readonly Delegate hideSplash;

		private SelectMandantFactorService(IFactoringDbService db, IMandantInhouse mandant, IInbetriebnahme inbetriebnahme, Delegate hideSplash)
		{
			this.db = db;
			this.mandant = mandant;
			this.inbetriebnahme = inbetriebnahme;
			this.hideSplash = hideSplash;
		}

		public static SelectMandantFactorService CreateService(IFactoringDbService db, ref IMandantInhouse mandant, IInbetriebnahme inbetriebnahme, Delegate hideSplash)
		{
			return new SelectMandantFactorService(db, mandant, inbetriebnahme, hideSplash);
		}

		/// <summary>
		/// The client to work with, its factoring settings loaded; null when the first-run dialog
		/// was not accepted.
		/// </summary>
		public IMandantInhouse TryFindMandant()
		{
			if (db.Procedures.LoadMandant(mandant))
			{
				return mandant;
			}

			IMandantInhouse neu = mandant;
			if (neu.FactorID == Factors.ObleZoFullservice || neu.FactorID == Factors.ObleZoInhouse)
			{
				neu.ImportPfad = Path.Combine(Konfig.Instanz.Datapath, @"Import\");
				neu.ExportPfad = Path.Combine(Konfig.Instanz.Datapath, @"Export\");
				Directory.CreateDirectory(neu.ImportPfad);
				Directory.CreateDirectory(neu.ExportPfad);
			}
			else
			{
				hideSplash?.DynamicInvoke();
				if (inbetriebnahme.ShowDialog(ref neu) != DialogResult.OK)
				{
					return null;
				}
			}
			db.Procedures.InsertMandant(neu);
			return neu;
		}
	}
}
