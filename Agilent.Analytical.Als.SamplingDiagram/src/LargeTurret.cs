namespace Agilent.Analytical.Als.SamplingDiagram
{
    /// <summary>
    /// Turret drawing for the 50-vial turret: turret_50vial derives from it for the vial calls and
    /// places one beneath its vials as the picture.
    /// </summary>
    public class LargeTurret : BaseTurret
    {
    }
}
