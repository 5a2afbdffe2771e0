using System.Collections.Generic;
using UnityEngine;
using Vectrosity;

[System.Serializable]
public class VectorCubeDemo : MonoBehaviour
{
    public TextAsset vectorCube;

    public virtual void Start()
    {
        // Points come from the assigned asset's bytes, so vectorCube must be set before Start
        // runs.
        List<Vector3> list = VectorLine.BytesToVector3List(this.vectorCube.bytes);
        // The line takes this object's name and a width of 2.
        VectorLine vectorLine = new VectorLine(this.gameObject.name, list, 2f);
        VectorManager.ObjectSetup(this.gameObject, vectorLine, Visibility.Dynamic, Brightness.None);
    }
}
