/*
 * Draws pressure reducing valves as one Eyeshot point cloud whose vertices sit at the valve
 * locations. The constructor keeps the valve list and the shared symbol sizes. Draw walks that
 * list and renders each valve's symbol in its own color with immediate-mode OpenGL.
 */
using System.Linq;
using System.Collections.Generic;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using OpenGL;
using Galretor.Controls.Utilities;
using ValroDor.HydraulicStructures.Domain;

namespace Galretor.Maps.Base.Geometries
{
    /// <summary>
    /// Stores the pressure reducing valves, each represented by a filled triangle,
    /// an outlined triangle and an outlined square drawn at the valve location.
    /// </summary>
    public class PRVEntity : PointCloud
    {
        #region Private Members
        private IList<PRV> containedValves;


        private PRValveGeometry prvGeometry;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructs a new instance of <see cref="PRVEntity"/> Class.
        /// </summary>
        public PRVEntity(IList<PRV> valve, PRValveGeometry geometry)
            : base(new List<Point3D> { new Point3D(0, 0, 0), })
        {
            this.containedValves = valve;
            this.prvGeometry = geometry;
            // Replaces the single placeholder origin given to the base with one vertex per valve,
            // using the valve's X and Y and setting Z to 0.
            this.Vertices = containedValves.Select(p => new Point3D(p.Geometry.X, p.Geometry.Y, 0)).ToArray();
        }
        #endregion


        public override void Draw(float screenToWorld, float[] pattern, Dictionary<char, devDept.Eyeshot.CharData> charDefs)
        {
            for (int i = 0; i < this.containedValves.Count; ++i)
            {
                #region Draw the component color and translate the entity coordinates
                gl.Color3ub(containedValves[i].Color.R, containedValves[i].Color.G, containedValves[i].Color.B);

                // Saves the transform so this valve's translate and scale are undone by the pop
                // and don't pile onto the next valve.
                gl.PushMatrix();
                
                gl.Translated(containedValves[i].Geometry.X, containedValves[i].Geometry.Y, 0);
                // Scaling by screenToWorld turns the geometry sizes from screen units into world
                // units, so the symbol keeps its on-screen size when zooming.
                gl.Scaled(screenToWorld, screenToWorld, 1);
                #endregion

                #region Draw the valve shape
                
                #region Triangle 1
                // A filled triangle with its tip at the valve point, opening toward negative X.
                // For example, width 4 and height 2 give the corners (0,0), (-4,-2) and (-4,2).
                gl.Begin(gl.TRIANGLES);

                (new Point3D(0, 0, 0)).DrawGL();
                
                (new Point3D(-prvGeometry.TriangleWidth, -prvGeometry.TriangleHeigth, 0)).DrawGL();
                (new Point3D(-prvGeometry.TriangleWidth, prvGeometry.TriangleHeigth, 0)).DrawGL();

                gl.End();
                #endregion

                #region Triangle 2
                // An outline of the mirrored triangle, opening toward positive X, so the two
                // triangles meet tip to tip.
                gl.Begin(gl.LINE_LOOP);
                (new Point3D(0, 0, 0)).DrawGL();
               
                (new Point3D(prvGeometry.TriangleWidth, prvGeometry.TriangleHeigth, 0)).DrawGL();

                (new Point3D(prvGeometry.TriangleWidth, -prvGeometry.TriangleHeigth, 0)).DrawGL();

                gl.End();
                #endregion

                #region Square
                // A rectangle outline with one corner at the valve point, extending into positive
                // X and Y.
                gl.Begin(gl.LINE_LOOP);
                (new Point3D(0, 0, 0)).DrawGL();
                (new Point3D(0, prvGeometry.SquareHeigth, 0)).DrawGL();
                (new Point3D(prvGeometry.SquareWidth, prvGeometry.SquareHeigth, 0)).DrawGL();
                (new Point3D(prvGeometry.SquareWidth, 0, 0)).DrawGL();
                gl.End();
                #endregion
                #endregion

                #region Pop the matrix
                
                gl.PopMatrix();
                #endregion
            }
        }

    }
}
