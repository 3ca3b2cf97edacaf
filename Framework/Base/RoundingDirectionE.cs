/*
 * The way VFMath.Round moves a value lying between two steps.
 */
namespace TelbeRen.DormeDor.Base
{
    public enum RoundingDirectionE
    {
        Down,
        Up
    }
}
