/*
 * Marks a pressure as absolute, or as gauge relative to ambient.
 */
namespace SolventVentCalculator
{
    public enum PressureBase
	{
		Absolute,
		Gauge
	}
}
