/*
 * Holds one object that wizard parts hand to each other.
 */
namespace TORDEREL.Factoring.WizardController
{
	public interface ITemp
	{
		object ObjectTemp { get; set; }
	}
}
