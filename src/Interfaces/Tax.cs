/*
 * One entry of the special tax lists that FormGegenkonten edits: a counter-account (or a BU key)
 * with its tax key and tax value, and in the BU list also a tax ID (Zusatz). Two entries are equal
 * when all four values are equal, so List<Tax>.Contains drops duplicate grid rows on save. The
 * parameterless constructor and the setters are there for the XML file of the
 * Sondergegenkonto services.
 */
namespace TORDEREL.Factoring.Interfaces
{
	public class Tax
	{
		public Tax()
		{
		}

		public Tax(int account, string steuerschluessel, float value, string zusatz)
		{
			Account = account;
			Steuerschluessel = steuerschluessel;
			Value = value;
			Zusatz = zusatz;
		}

		/// <summary>
		/// Counter-account number, or the BU key in the BU list.
		/// </summary>
		public int Account { get; set; }

		public string Steuerschluessel { get; set; }

		public float Value { get; set; }

		/// <summary>
		/// Tax ID (USt-Id) in the BU list, empty in the list of deviating tax keys.
		/// </summary>
		public string Zusatz { get; set; }

		public override bool Equals(object obj)
		{
			var other = obj as Tax;
			return other != null
				   && Account == other.Account
				   && Steuerschluessel == other.Steuerschluessel
				   && Value.Equals(other.Value)
				   && Zusatz == other.Zusatz;
		}

		public override int GetHashCode()
		{
			unchecked
			{
				int hash = Account;
				hash = hash * 31 + (Steuerschluessel?.GetHashCode() ?? 0);
				hash = hash * 31 + Value.GetHashCode();
				hash = hash * 31 + (Zusatz?.GetHashCode() ?? 0);
				return hash;
			}
		}
	}
}
