/*
 * Unity component with no behavior, holding one class-wide static reference.
 */
using UnityEngine;

namespace CrazyMinnow.SALSA
{
    public class RandomEyes2DGizmo : MonoBehaviour
    {
        /// <summary>
        /// Shared by every instance, and null until something assigns it.
        /// </summary>
        public static RandomEyes2DGizmo instance;
    }
}
