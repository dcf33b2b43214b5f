/*
 * Builds the open-items grid's backing table and fills one row per open item.
 * CreateColumnsForBindingsource defines the columns. CreateDataRowForBindingSource takes a row of
 * that table together with the item, its debtor, the tax lists and the client. It writes document
 * data, amounts, tax and payment terms, and an icon telling whether the document file exists in
 * the client's export path. A null return from the row method means the row must not be used.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using TORDEREL.Factoring.FS.ObleZo.Types;
using TORDEREL.Factoring.Interfaces;

namespace TORDEREL.Factoring.FS.ObleZo.Presentation
{
    class DataGridViewOpos
    {
        /// <summary>
        /// Diese Methode erstellt alle Column für die BindingSource
        /// </summary>
        public DataTable CreateColumnsForBindingsource()
        {
            // As with the debtor table, a failure while adding columns disposes the table and
            // rethrows.
            DataTable dtOpos = new DataTable();
            try
            {
                #region Columns
                dtOpos.Columns.Add(new DataColumn("ColumnAfNr", typeof(string)));
                dtOpos.Columns.Add(new DataColumn("ColumnKundenNr", typeof(string)));
                dtOpos.Columns.Add(new DataColumn("ColumnBelegart", typeof(string)));
                dtOpos.Columns.Add(new DataColumn("ColumnBelegNr", typeof(string)));
                // ColumBelegDatum keeps this spelling, and the row method writes to exactly this
                // name.
                dtOpos.Columns.Add(new DataColumn("ColumBelegDatum", typeof(DateTime)));
                dtOpos.Columns.Add(new DataColumn("ColumnBelegInfo", typeof(Bitmap)));
                dtOpos.Columns.Add(new DataColumn("ColumnBelegImage", typeof(string)));
                dtOpos.Columns.Add(new DataColumn("ColumnWaehrung", typeof(string)));
                dtOpos.Columns.Add(new DataColumn("ColumnBetragBasisWaehrung", typeof(decimal)));
                dtOpos.Columns.Add(new DataColumn("ColumnBetragFremdwaehrung", typeof(decimal)));
                dtOpos.Columns.Add(new DataColumn("ColumnSteuersatz", typeof(string)));
                dtOpos.Columns.Add(new DataColumn("ColumnNettotage", typeof(string)));
                dtOpos.Columns.Add(new DataColumn("ColumnSkonto1", typeof(string)));
                dtOpos.Columns.Add(new DataColumn("ColumnSkontoTage1", typeof(string)));
                dtOpos.Columns.Add(new DataColumn("ColumnSkonto2", typeof(string)));
                dtOpos.Columns.Add(new DataColumn("ColumnSkontoTage2", typeof(string)));
                dtOpos.Columns.Add(new DataColumn("ColumnMitgliedsNr", typeof(string)));
                dtOpos.Columns.Add(new DataColumn("ColumnUst", typeof(string)));
                // ColumnSH holds a single char, filled from SollHaben by a char cast.
                dtOpos.Columns.Add(new DataColumn("ColumnSH", typeof(char)));
                dtOpos.Columns.Add(new DataColumn("ColumnOriginalBelegNr", typeof(string)));
                dtOpos.Columns.Add(new DataColumn("ColumnOpKey", typeof(string)));
                dtOpos.Columns.Add(new DataColumn("ColumnOpStatus", typeof(string)));
                #endregion
            }
            catch (Exception)
            {
                dtOpos.Dispose();
                throw;
            }

            return dtOpos;
        }

        /// <summary>
        /// Both icons are read once per instance and shared by every row this instance fills.
        /// </summary>
        private Image imageVerwerfen = Presentation.Properties.Resources.Spezial_Verwerfen_IRW_16x16;
        private Image imageVorhanden = Presentation.Properties.Resources.Spezial_Uebernehmen_IRW_16x16;

        /// <summary>
        /// Diese Methoden erstgt einzelne DataRows für den BindingSource
        /// </summary>
        public DataRow CreateDataRowForBindingSource(DataRow dr, IDebitor deb, IOPOS opos, List<Tax> taxes, List<Tax> buTaxes, List<int> sondergegenkonten, IMandantInhouse mandant)
        {
            // This column is written before the debtor check, so it is already set even when the
            // method later returns null.
            dr["ColumnKundenNr"] = opos.KontoNummer.ToString();
            string afNummer;
            // With no debtor, the member number, VAT id and AF number stay unset, and the row is
            // still filled and returned.
            if (deb != null)
            {
                dr["ColumnMitgliedsNr"] = FeldinhaltFacade.GetMitgliednummer(deb);
                dr["ColumnUst"] = FeldinhaltFacade.GetUmsatzsteuerEid(deb);
                afNummer = FeldinhaltFacade.GetAfNummer(deb, mandant);
                // A debtor without an AF number rejects the whole item: the method returns null,
                // and the caller must skip the row, which already holds the values written above.
                if (String.IsNullOrEmpty(afNummer))
                    return null;
                dr["ColumnAfNr"] = afNummer;
            }

            dr["ColumnBelegart"] = opos.OPOSType;
            dr["ColumnBelegNr"] = FeldinhaltFacade.GetValue(opos.RechnungsNummer, Feldinhalt.Belegnummer);
            dr["ColumBelegDatum"] = opos.Rechnungsdatum;
            // mandant is dereferenced here for every item, even when deb is null, so it must not
            // be null.
            dr["ColumnBelegInfo"] = FeldinhaltFacade.BelegFileExists(opos, mandant.ExportPfad) ? imageVorhanden : imageVerwerfen;
            dr["ColumnBelegImage"] = FeldinhaltFacade.GetBelegdateiName(opos);
            dr["ColumnWaehrung"] = opos.Waehrung;
            dr["ColumnBetragBasisWaehrung"] = opos.Basisbetrag;
            dr["ColumnBetragFremdwaehrung"] = opos.Fremdwaehrungsbetrag;
            // The tax text is derived from the item together with both tax lists.
            dr["ColumnSteuersatz"] = FeldinhaltFacade.GetSteuerart(opos,taxes,buTaxes);
            dr["ColumnNettotage"] = FeldinhaltFacade.GetNettotage(opos);
            dr["ColumnSkonto1"] = FeldinhaltFacade.GetSkontosatz1(opos);
            dr["ColumnSkontoTage1"] = FeldinhaltFacade.GetSkontotage1(opos);
            dr["ColumnSkonto2"] = FeldinhaltFacade.GetSkontosatz2(opos);
            dr["ColumnSkontoTage2"] = FeldinhaltFacade.GetSkontotage2(opos);
            dr["ColumnSH"] = (char)opos.SollHaben;
            dr["ColumnOpKey"] = opos.FactoringId;
            dr["ColumnOpStatus"] = opos.Status;

            return dr;
        }
    }
}
