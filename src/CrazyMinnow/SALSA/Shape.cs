/*
 * An empty serializable class in the CrazyMinnow.SALSA namespace, with no members.
 */
namespace CrazyMinnow.SALSA
{
    [System.Serializable]
    public class Shape
    {
    }
}
