/*
 * Names eighteen solvents as enum members, lowercase, with underscores joining multi-word names.
 */
namespace SolventVentCalculator
{
    public enum SolventEnum
    {
        /// <summary>
        /// Values count up from zero in this order, so reordering renumbers members.
        /// </summary>
        acetone,
        acetonitrile,
        dichloromethane,
        pentane,
        hexane,
        heptane,
        ethanol,
        methanol,
        carbon_disulfide,
        diethyl_ether,
        ethyl_acetate,
        chloroform,
        isooctane,
        cyclohexane,
        isopropanol,
        water,
        dioxane,
        toluene
    }
}
