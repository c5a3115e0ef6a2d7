/*
 * Offers three pressure units, kilopascal, psi and bar, as enum members.
 */
namespace SolventVentCalculator
{
    public enum Units
	{
		KPA,
		PSI,
		BAR
	}
}
