/*
 * Names three regression kinds with fixed integer values 0 to 2, so stored numbers keep their
 * meaning.
 */
namespace MeldeRa.Utilities.Regression
{
    public enum RegressionType
    {
        Linear = 0,
        Logarithmic = 1,
        Power = 2
    }
}
