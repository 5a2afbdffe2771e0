// Stand-in for the Vectrosity vector line package, which no registry serves: lines are read and
// set up for real, but no renderer is rebuilt, so VectorManager only records each set-up.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using UnityEngine;

namespace Vectrosity
{
    public enum Visibility
    {
        Dynamic,
    }

    public enum Brightness
    {
        None,
    }

    public class VectorLine
    {
        public string name;
        public List<Vector3> points;
        public float width;

        public VectorLine(string name, List<Vector3> points, float width)
        {
            this.name = name;
            this.points = points;
            this.width = width;
        }

        /// <summary>
        /// Three little-endian 32-bit floats a point.
        /// </summary>
        public static List<Vector3> BytesToVector3List(byte[] bytes)
        {
            List<Vector3> points = new List<Vector3>();
            for (int i = 0; i + 12 <= bytes.Length; i += 12)
            {
                points.Add(new Vector3(BinaryPrimitives.ReadSingleLittleEndian(bytes.AsSpan(i)),
                    BinaryPrimitives.ReadSingleLittleEndian(bytes.AsSpan(i + 4)),
                    BinaryPrimitives.ReadSingleLittleEndian(bytes.AsSpan(i + 8))));
            }
            return points;
        }
    }

    public class VectorManager
    {
        public static List<(GameObject obj, VectorLine line, Visibility visibility, Brightness brightness)> setups = new List<(GameObject, VectorLine, Visibility, Brightness)>();

        public static void ObjectSetup(GameObject obj, VectorLine line, Visibility visibility, Brightness brightness)
        {
            setups.Add((obj, line, visibility, brightness));
        }
    }
}
