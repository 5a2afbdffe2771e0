/*
 * Serializable data holder pairing a name and two flags with a list of Shape items.
 */
namespace CrazyMinnow.SALSA
{
    [System.Serializable]
    public class Group
    {
        public bool preview = false;
        public bool hide = false;
        
        public string name = "";
        public System.Collections.Generic.List<Shape> shapes = new System.Collections.Generic.List<Shape>();
    }
}
