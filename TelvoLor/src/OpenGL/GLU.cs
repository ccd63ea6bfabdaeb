/*
 * Converts points between object space and window coordinates through the native GLU routines in
 * glu32.dll. Each wrapper pins its matrix and viewport arrays, lets the native call write three
 * doubles into locals, then narrows them into a float Vector3 and returns the native status.
 */
using System.Runtime.InteropServices;
using OpenTK;

namespace OpenGL
{
    public static class Glu
    {
        const string libGlu32 = "glu32.dll";

        [DllImport(libGlu32)]
        internal static extern unsafe int gluProject(double objX, double objY, double objZ, double* model, double* proj, int* view, double* winX, double* winY, double* winZ);
        [DllImport(libGlu32)]
        internal static extern unsafe int gluUnProject(double winX, double winY, double winZ, double* model, double* proj, int* view, double* objX, double* objY, double* objZ);

        /// <summary>
        /// Per GLU, model and proj hold 16 column-major values, view holds x, y, width, height, and
        /// a nonzero return means success.
        /// </summary>
        public unsafe static int Project(Vector3 obj, double[] model, double[] proj, int[] view, out Vector3 win)
        {
            double x, y, z;
            // Stack locals need no pinning; only the managed arrays are fixed so the collector
            // cannot move them mid-call.
            double* xptr = &x;
            double* yptr = &y;
            double* zptr = &z;
            fixed (double* modelPtr = model)
            fixed (double* projPtr = proj)
            fixed (int* viewPtr = view)
            {
                int result = gluProject(obj.X, obj.Y, obj.Z, modelPtr, projPtr, viewPtr, xptr, yptr, zptr);
                win = new Vector3((float)*xptr, (float)*yptr, (float)*zptr);
                return result;
            }
        }

        public unsafe static int UnProject(Vector3 win, double[] model, double[] proj, int[] view, out Vector3 obj)
        {
            double x, y, z;
            double* xptr = &x;
            double* yptr = &y;
            double* zptr = &z;
            fixed (double* modelPtr = model)
            fixed (double* projPtr = proj)
            fixed (int* viewPtr = view)
            {
                // With the default depth range, window depth 0 maps onto the near plane and 1 onto
                // the far plane.
                int result = gluUnProject(win.X, win.Y, win.Z, modelPtr, projPtr, viewPtr, xptr, yptr, zptr);
                obj = new Vector3((float)*xptr, (float)*yptr, (float)*zptr);
                return result;
            }
        }
    }
}
