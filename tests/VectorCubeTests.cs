/*
 * Loads the VectorCubeDemo scene and checks the line it registers with VectorManager: its object,
 * name, width, visibility, brightness, and points that match the bytes of the resource file.
 */
using System;
using System.IO;
using System.Linq;
using Vectrosity;
using Xunit;

public class VectorCubeTests
{
    [Fact]
    public void StartSetsUpTheFilesCubeOnItsObject()
    {
        Play.Scene("VectorCubeDemo", 1);
        var setup = VectorManager.setups.Last();
        Assert.Same(UnityEngine.GameObject.Find("VectorCube"), setup.obj);
        Assert.Equal("VectorCube", setup.line.name);
        Assert.Equal(2f, setup.line.width);
        Assert.Equal(Visibility.Dynamic, setup.visibility);
        Assert.Equal(Brightness.None, setup.brightness);

        byte[] bytes = File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "Resources", "VectorCube.bytes"));
        Assert.Equal(24, setup.line.points.Count);
        // 72 floats of 4 bytes each are the x, y and z of the 24 points, in order.
        Assert.Equal(Enumerable.Range(0, 72).Select(i => BitConverter.ToSingle(bytes, i * 4)), setup.line.points.SelectMany(p => new[] { p.x, p.y, p.z }));
    }
}
