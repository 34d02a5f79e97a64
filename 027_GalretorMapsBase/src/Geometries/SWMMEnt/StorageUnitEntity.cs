/*
 * Draws every storage unit in a list as one Eyeshot point-cloud entity whose vertices are the
 * units' X,Y positions. For each unit Draw sets the unit's colour, moves to its position, scales
 * by screenToWorld and draws a tank outline from TankGeometry plus three horizontal water lines.
 */
using System.Collections.Generic;
using System.Linq;
using devDept.Eyeshot.Entities;
using System.Drawing;
using ValroDor.HydraulicStructures.Domain;

namespace Galretor.Maps.Base.Geometries.SWMMEnt
{
    public class StorageUnitEntity:PointCloud
    {
        private IList<StorageUnit> containedStorageUnits;
        private TankGeometry tankGeometry;
        private GLHelper glHelper;

        /// <summary>
        /// The parameter named pumps holds the storage units; one geometry is shared by all of
        /// them, so every unit draws at the same size.
        /// </summary>
        public StorageUnitEntity(IList<StorageUnit> pumps, TankGeometry geometry)
            : base(new List<devDept.Geometry.Point3D> { new devDept.Geometry.Point3D(0, 0, 0) })
        {
            containedStorageUnits = pumps;
            tankGeometry = geometry;
            glHelper = new GLHelper();

            // Vertices are read from the list once here, while Draw walks the live list on every
            // call.
            Vertices = (from p in containedStorageUnits
                        select new devDept.Geometry.Point3D(p.Geometry.X, p.Geometry.Y, 0)).ToArray();
            // Even with the entity colour method, Draw still sets each unit's own colour with
            // Color3ub.
            ColorMethod = devDept.Eyeshot.Entities.colorMethodType.byEntity;
        }

        public override void Draw(float screenToWorld, float[] pattern, Dictionary<char, devDept.Eyeshot.CharData> charDefs)
        {
            for (int i = 0; i < containedStorageUnits.Count; i++)
            {

                OpenGL.gl.Color3ub(containedStorageUnits[i].Color.R, containedStorageUnits[i].Color.G, containedStorageUnits[i].Color.B);

                OpenGL.gl.PushMatrix();
                OpenGL.gl.Translated(containedStorageUnits[i].Geometry.X, containedStorageUnits[i].Geometry.Y, 0);
                OpenGL.gl.Scaled(screenToWorld, screenToWorld, 1);

                // The closed outline runs -Width..Width and -Heigth..Heigth, so both act as
                // half-sizes: TankGeometry(10) gives a 14 by 20 box.
                OpenGL.gl.Begin(OpenGL.gl.LINE_LOOP);
                new devDept.Geometry.Point3D(-tankGeometry.Width, -tankGeometry.Heigth, 0).DrawGL();
                new devDept.Geometry.Point3D(-tankGeometry.Width, tankGeometry.Heigth, 0).DrawGL();
                new devDept.Geometry.Point3D(tankGeometry.Width, tankGeometry.Heigth, 0).DrawGL();
                new devDept.Geometry.Point3D(tankGeometry.Width, -tankGeometry.Heigth, 0).DrawGL();
                OpenGL.gl.End();

                // Three level lines follow: full width at WaterHeigth, then shorter ones at
                // WaterHeigth1 and WaterHeigth2; for TankGeometry(10) they sit at y 5, about 4.35
                // and 3.85 with half-lengths 7, 3.5 and 1.75.
                OpenGL.gl.Begin(OpenGL.gl.LINES);
                new devDept.Geometry.Point3D(-tankGeometry.Width, tankGeometry.WaterHeigth, 0).DrawGL();
                new devDept.Geometry.Point3D(tankGeometry.Width, tankGeometry.WaterHeigth, 0).DrawGL();
                OpenGL.gl.End();

                OpenGL.gl.Begin(OpenGL.gl.LINES);
                new devDept.Geometry.Point3D(-tankGeometry.WaterWidth1, tankGeometry.WaterHeigth1, 0).DrawGL();
                new devDept.Geometry.Point3D(tankGeometry.WaterWidth1, tankGeometry.WaterHeigth1, 0).DrawGL();
                OpenGL.gl.End();

                OpenGL.gl.Begin(OpenGL.gl.LINES);
                new devDept.Geometry.Point3D(-tankGeometry.WaterWidth2, tankGeometry.WaterHeigth2, 0).DrawGL();
                new devDept.Geometry.Point3D(tankGeometry.WaterWidth2, tankGeometry.WaterHeigth2, 0).DrawGL();
                OpenGL.gl.End();

                OpenGL.gl.PopMatrix();
            }

        }
    }
}
