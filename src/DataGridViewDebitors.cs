/*
 * Builds the debtor grid's backing table and fills one row per debtor.
 * CreateColumnsForBindingsource defines the named, typed columns. A caller then hands a row of
 * that table and an IDebitor to CreateDataRowForBindingSource, which writes status icons, limit
 * amounts and address fields into those same column names. The two methods share no state, only
 * the column names, so a column renamed in one place must be renamed in the other or the row
 * indexer throws.
 */
using System;
using System.Data;
using System.Drawing;

using TORDEREL.Factoring.FS.ObleZo.Types;
using TORDEREL.Factoring.Interfaces;

namespace TORDEREL.Factoring.FS.ObleZo.Presentation
{
    /// <summary>
    /// Die Datatable (CreateColumnsForBindingsource) wird für die Debitoren-Ansicht benutzt.
    /// </summary>
    public class DataGridViewDebitors
    {
        /// <summary>
        /// Die Positionen der Columns in der Datatable von CreateColumnsForBindingsource.
        /// </summary>
        public enum Columns
        {
            ColumnExport = 0,
            ColumnInfo = 1,
            ColumnExported = 2,
            ColumnWithFactoringNr = 3,
            ColumAFNr = 4,
            ColumnKundenNr = 5,
            ColumnName = 6,
            ColumnLimitKennzeichen = 7,
            ColumnLimitantrag = 8,
            ColumnLimitantwort = 9,
            ColumnIntLimit = 10,
            ColumnStrasse = 11,
            ColumnOrt = 12,
            ColumnPlz = 13,
            ColumnTelefon = 14,
            ColumnFax = 15,
            ColumnLaenderKz = 16,
            ColumnPostfach = 17,
            ColumnBasisWaehrung = 18,
            ColumnEMail = 19,
            ColumnInvalidItems = 20,
            ColumnInvalidMessageTxt = 21
        }

        /// <summary>
        /// Diese Methode erstellt alle Column für die BindingSource
        /// </summary>
        public DataTable CreateColumnsForBindingsource()
        {
            // If adding a column throws, the catch below disposes this table before rethrowing, so
            // callers never receive a half-built table.
            DataTable dtDebitors = new DataTable();
            try
            {
                #region Columns
                // hier neue Columns anlegen
                dtDebitors.Columns.Add(new DataColumn("ColumnExport", typeof(Boolean)));
                // Bitmap columns hold the 16x16 accept or discard icons that
                // CreateDataRowForBindingSource picks per row.
                dtDebitors.Columns.Add(new DataColumn("ColumnInfo", typeof(Bitmap)));
                dtDebitors.Columns.Add(new DataColumn("ColumnExported", typeof(Bitmap)));
                dtDebitors.Columns.Add(new DataColumn("ColumnWithFactoringNr", typeof(Bitmap)));
                dtDebitors.Columns.Add(new DataColumn("ColumAFNr", typeof(string)));
                dtDebitors.Columns.Add(new DataColumn("ColumnKundenNr", typeof(string)));
                dtDebitors.Columns.Add(new DataColumn("ColumnName", typeof(string)));
                dtDebitors.Columns.Add(new DataColumn("ColumnLimitKennzeichen", typeof(string)));
                // The three limit columns are typed decimal, while the row method assigns them
                // N2-formatted strings, so each value goes through the column's conversion back to
                // decimal.
                dtDebitors.Columns.Add(new DataColumn("ColumnLimitantrag", typeof(decimal)));
                dtDebitors.Columns.Add(new DataColumn("ColumnLimitantwort", typeof(decimal)));
                dtDebitors.Columns.Add(new DataColumn("ColumnIntLimit", typeof(decimal)));
                dtDebitors.Columns.Add(new DataColumn("ColumnStrasse", typeof(string)));
                dtDebitors.Columns.Add(new DataColumn("ColumnOrt", typeof(string)));
                dtDebitors.Columns.Add(new DataColumn("ColumnPlz", typeof(string)));
                dtDebitors.Columns.Add(new DataColumn("ColumnTelefon", typeof(string)));
                dtDebitors.Columns.Add(new DataColumn("ColumnFax", typeof(string)));
                dtDebitors.Columns.Add(new DataColumn("ColumnLaenderKz", typeof(string)));
                dtDebitors.Columns.Add(new DataColumn("ColumnPostfach", typeof(string)));
                dtDebitors.Columns.Add(new DataColumn("ColumnBasisWaehrung", typeof(string)));
                dtDebitors.Columns.Add(new DataColumn("ColumnEMail", typeof(string)));
                dtDebitors.Columns.Add(new DataColumn("ColumnInvalidItems", typeof(Boolean)));
                dtDebitors.Columns.Add(new DataColumn("ColumnInvalidMessageTxt", typeof(string)));
                #endregion
            }
            catch (Exception)
            {
                dtDebitors.Dispose();
                throw;
            }

            return dtDebitors;
        }

        /// <summary>
        /// Diese Methoden erstgt einzelne DataRows für den BindingSource
        /// </summary>
        public DataRow CreateDataRowForBindingSource(DataRow dr, IDebitor deb)
        {
            // Both icons are read from the resources on every call, one meaning yes and one
            // meaning no, and are reused for the two status columns below.
            Image imageUebernehmen = Presentation.Properties.Resources.Spezial_Uebernehmen_IRW_16x16;
            Image imageVerwerfen = Presentation.Properties.Resources.Spezial_Verwerfen_IRW_16x16;

            // The accept icon appears only when the limit status is LimitAnfrageGestellt; every
            // other status shows the discard icon.
            if (deb.Limit.StatusLimitStatusID == LimitStatus.LimitAnfrageGestellt)
            {
                dr["ColumnExported"] = imageUebernehmen;
            }
            else
            {
                dr["ColumnExported"] = imageVerwerfen;
            }

            // A null or empty Masterdebitornummer2 counts as having no factoring number and gets
            // the discard icon.
            if (!String.IsNullOrEmpty(deb.Masterdebitornummer2))
            {
                dr["ColumnWithFactoringNr"] = imageUebernehmen;
            }
            else
            {
                dr["ColumnWithFactoringNr"] = imageVerwerfen;
            }

            // Every new row starts with its export box unchecked, whatever the debtor's status.
            dr["ColumnExport"] = false;
            // The AF number is built with the client from SettingsService, not with one passed in
            // by the caller.
            dr["ColumAFNr"] = FeldinhaltFacade.GetAfNummer(deb, SettingsService.GetInstance.Mandant);

            dr["ColumnKundenNr"] = deb.KontonummerRewe;
            dr["ColumnName"] = FeldinhaltFacade.GetName(deb.Name, deb.Name2, Feldinhalt.Name);
            // The explicit int cast drops any fractional part of LimitKennzeichen before the
            // lookup, so 1500.75 is looked up as 1500.
            dr["ColumnLimitKennzeichen"] = Limiterlaeuterung.GetKennzeichen((int)deb.Limit.LimitKennzeichen);
            dr["ColumnLimitantrag"] = deb.Limit.LimitAnfrageBetrag.ToString("N2");
            dr["ColumnLimitantwort"] = deb.Limit.LimitAntwortBetrag.ToString("N2");
            dr["ColumnIntLimit"] = deb.KrwLimit.ToString("N2");
            dr["ColumnStrasse"] = FeldinhaltFacade.GetValue(deb.Strasse, Feldinhalt.Strasse);
            dr["ColumnOrt"] = FeldinhaltFacade.GetValue(deb.Ort, Feldinhalt.Ort);
            dr["ColumnPlz"] = FeldinhaltFacade.GetValue(deb.Plz, Feldinhalt.Postleitzahl);
            dr["ColumnTelefon"] = FeldinhaltFacade.GetValue(deb.Telefonnummer, Feldinhalt.Telefon);
            dr["ColumnFax"] = FeldinhaltFacade.GetValue(deb.Faxnummer, Feldinhalt.Telefax);
            dr["ColumnLaenderKz"] = FeldinhaltFacade.GetValue(deb.Land, Feldinhalt.Länderkennzeichen);
            dr["ColumnPostfach"] = FeldinhaltFacade.GetValue(deb.Postfach, Feldinhalt.Postfach);
            // Currency is written in its string form directly, without the
            // FeldinhaltFacade.GetValue step that the address fields go through.
            dr["ColumnBasisWaehrung"] = deb.Limit.Waehrung;
            dr["ColumnEMail"] = FeldinhaltFacade.GetValue(deb.EMail, Feldinhalt.EMailAdresse);

            return dr;
        }
    }
}
