/*
 * A mesh marker for a monitoring point that carries station, parameter and source identifiers and
 * is drawn scaled about its midpoint ptMid. DrawEdges measures how many world units one screen
 * pixel spans at ptMid's depth and stores the result. Render reuses that stored value, so camera
 * and ptMid must be set and DrawEdges must have run before Render can scale by anything but zero.
 * Every draw wraps the base call in preDraw and postDraw, which push and pop one matrix. Selection
 * is a single flag, since the entity stands for one point.
 */
using System;
using System.Collections.Generic;
using devDept.Eyeshot.Entities;
using OpenGL;
using System.Drawing;
using WinForms = System.Windows.Forms;
using devDept.Geometry;
using devDept.Eyeshot;
using Galretor.Maps.Base.Geometries;

namespace Galretor.Maps.Base.Layers.MonitoringStations
{
    public class MonitoringPointEntity : Mesh, ISelectableEntity
    {
        private double myPreciseScreenToWorld;
        private bool useRecise;
        public Camera camera;
        public Point3D ptMid;

		public double Latitude { get; set; }
		public double Longitude { get; set; }

        public EntityDescription Description{get; private set;}
        public String DisplayName {get; set;}
        public Boolean IsSelected { get; private set; }
        public Color SelectColor { get; set; }

		public long MonitoringStationID { get; set; }
		public long ParameterID { get; set; }
		public long SourceID { get; set; }
		public string ParameterName { get; set; }

        public MonitoringPointEntity()
        {
            
        }

		public MonitoringPointEntity(MapMonitoringPoint desc)
        {
            this.Description = new EntityDescription()
            {
                Id = (int) desc.Id,
                Name = desc.Description,
                Description = desc.Description
            };
			MonitoringStationID = desc.StationID;
			ParameterID = desc.ParameterID;
			SourceID = desc.SourceID;
			ParameterName = desc.ParameterName;
			Latitude = desc.YPos;
			Longitude = desc.XPos;
        }

        /// <summary>
        /// Copies the mesh through the base and the metadata field by field; camera and ptMid are
        /// not copied and have to be set on the new entity before it is drawn.
        /// </summary>
        public MonitoringPointEntity(Mesh originalMesh, MonitoringPointEntity otherEntity)
            : base(originalMesh)
        {
            this.Latitude = otherEntity.Latitude;
            this.Longitude = otherEntity.Longitude;
            this.Description = otherEntity.Description;
            this.DisplayName = otherEntity.DisplayName;
            this.IsSelected = otherEntity.IsSelected;
            this.SelectColor = otherEntity.SelectColor;
			this.MonitoringStationID = otherEntity.MonitoringStationID;
			this.ParameterID = otherEntity.ParameterID;
			this.SourceID = otherEntity.SourceID;
			this.ParameterName = otherEntity.ParameterName;
            
        }

        public override void Render(float screenToWorld, float[] pattern, Dictionary<char, CharData> charDefs)
        {
			useRecise = screenToWorld < 0.00068;

            preDraw(false);
            base.Render(screenToWorld, pattern, charDefs);
            postDraw();
        }

        public override void DrawEdges()
        {
            preDraw(true);
            base.DrawEdges();
            postDraw();
        }

        public override void DrawForShadow()
        {                 // do not draw the shadow 
        }
        private double computePreciseScreenToWorld()
        {
            double sx, sy, sz;
            // Projecting ptMid yields its window depth sz, so the two unprojected points lie at
            // the marker's depth, one pixel apart horizontally; their distance is the world size
            // of one pixel there.
            camera.Project(ptMid.X, ptMid.Y, ptMid.Z, out sx, out sy, out sz);

            double x0, x1, y0, y1, z0, z1;
            camera.UnProject(0, 0, sz, out x0, out y0, out z0);
            camera.UnProject(1, 0, sz, out x1, out y1, out z1);

            Point3D p0 = new Point3D(x0, y0, z0);
            Point3D p1 = new Point3D(x1, y1, z1);

            return Point3D.Distance(p0, p1);
        }

        private void preDraw(bool computeScreenToWorld)
        {
			
            // Scaling changes the length of normals, and GL_NORMALIZE rescales them so lighting
            // stays correct.
            OpenGL.gl.Enable(gl.GL_NORMALIZE);
            OpenGL.gl.PushMatrix();

            if (computeScreenToWorld)
                myPreciseScreenToWorld = (float)computePreciseScreenToWorld();

            // Translating, scaling and translating back scales the mesh about ptMid rather than
            // the origin; if one pixel spans 0.002 world units, the factor is 10000 * 0.002 = 20.
            OpenGL.gl.Translated(ptMid.X, ptMid.Y, ptMid.Z);
            OpenGL.gl.Scaled(10000 * myPreciseScreenToWorld, 10000 * myPreciseScreenToWorld, 10000 * myPreciseScreenToWorld);
            OpenGL.gl.Translated(-ptMid.X, -ptMid.Y, -ptMid.Z);
        }

        /// <summary>
        /// Must follow every preDraw to balance its PushMatrix.
        /// </summary>
        private void postDraw()
        {
            OpenGL.gl.PopMatrix();
            OpenGL.gl.Disable(gl.GL_NORMALIZE);
        }

        public void ClearSelection()
        {
            this.IsSelected = false;
        }

        /// <summary>
        /// id is ignored because the entity holds a single point.
        /// </summary>
        public void SetSelection(int id)
        {
            this.IsSelected = true;
        }

        public IList<EntityDescription> GetSelection()
        {


            if (IsSelected)
            {
                return new List<EntityDescription>() { Description };
            }

            return new List<EntityDescription>();
        }

        public IList<EntityDescription> GetExistingData()
        {
            return new List<EntityDescription>() { Description };
        }

        public void SelectEntity(EntityDescription ent)
        {
        }
    }
}
