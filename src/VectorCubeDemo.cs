[System.Serializable]
public class VectorCubeDemo : UnityEngine.MonoBehaviour
{
    public UnityEngine.TextAsset vectorCube;

    public VectorCubeDemo()
    {
    }

    public virtual void Start()
    {
        // vectorCube must be assigned before Start runs.
        System.Collections.Generic.List<UnityEngine.Vector3> list = Vectrosity.VectorLine.BytesToVector3List(this.vectorCube.bytes);
        Vectrosity.VectorLine vectorLine = new Vectrosity.VectorLine(this.gameObject.name, list, 2f);
        // Line follows this object and draws only while it is visible.
        Vectrosity.VectorManager.ObjectSetup(this.gameObject, vectorLine, Vectrosity.Visibility.Dynamic, Vectrosity.Brightness.None);
    }

    public virtual void Main()
    {
    }
}
