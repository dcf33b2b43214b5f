/*
 * Further search criteria a search dialog offers beside its fixed ones; a list without the
 * matching column disables them (MarkToolStripButtonDisabled).
 */
namespace TORDEREL.Factoring.Presentation.Common
{
	public enum SearchType
	{
		/// <summary>SelectOpos: the third criterion.</summary>
		Suspect,
		/// <summary>SelectDebitors: the third criterion.</summary>
		VkMoerne
	}
}
