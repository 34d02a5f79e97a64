/*
 * Checks two parts of the OpenGL map front end. First, a Camera wrapped in SerializedCamera must
 * survive an XmlSerializer round trip field for field. Second, GMapImages must turn each loaded
 * map tile in view into a Picture placed by the longitude and latitude of its corners.
 */
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using Galretor.Maps.UI.OpenGL;
using Galretor.Maps.UI.OpenGL.GMapLayer;
using GMap.NET;
using GMap.NET.Internals;
using GMap.NET.WindowsForms;
using Xunit;

namespace ValroDor.Tests.MapsUIOpenGL
{
    public class MapsUIOpenGLTests
    {
        [Fact]
        public void SerializedCameraSurvivesXmlAndGivesTheSameCamera()
        {
            // The quaternion (0, 0, 0.6, 0.8) has unit length. The arguments after the projection
            // type are read back as focal length 50 and zoom factor 2.
            Camera camera = new Camera(new Point3D(1, 2, 3), 40, new Quaternion(0, 0, 0.6, 0.8), cameraProjectionType.Perspective, 50, 2);
            XmlSerializer xml = new XmlSerializer(typeof(SerializedCamera));
            StringWriter text = new StringWriter();
            xml.Serialize(text, new SerializedCamera(camera));

            Camera back = ((SerializedCamera)xml.Deserialize(new StringReader(text.ToString()))).GetCamera();

            Assert.Equal(cameraProjectionType.Perspective, back.ProjectionMode);
            Assert.Equal(new[] { 1.0, 2, 3, 40, 0, 0, 0.6, 0.8, 50, 2 },
                new[] { back.Target.X, back.Target.Y, back.Target.Z, back.Distance, back.Rotation.X, back.Rotation.Y, back.Rotation.Z, back.Rotation.W, back.FocalLength, back.ZoomFactor });
        }

        [Fact]
        public void PicturesCoverTheLoadedTilesInViewAtTheirLonLatCorners()
        {
            // A 300 px view on (0, 0) at zoom 2 (1024 px of world) shows tiles 1..2 in x and y.
            GMapImages images = new GMapImages();
            images.Start(300, 300, MapType.OpenStreetMap);
            images.StartCore();
            images.Zoom = 2;
            // Tile (0, 0) lies outside tiles 1..2, so only tile (1, 1) should give a picture. Each
            // tile gets a 1 by 1 bitmap overlay so that it holds an image.
            foreach (var at in new[] { new GMap.NET.Point(0, 0), new GMap.NET.Point(1, 1) })
            {
                Tile tile = new Tile(2, at);
                tile.Overlays.Add(new WindowsFormsImage { Img = new System.Drawing.Bitmap(1, 1) });
                images.Core.Matrix.SetTile(tile);
            }

            Picture picture = images.GetPictures().Single();

            // Tile (1,1) at zoom 2 spans longitudes -90..0 and latitudes 0..66.5133.
            Assert.Equal(-90, picture.BasePoint.X, 6);
            Assert.Equal(0, picture.BasePoint.Y, 6);
            Assert.Equal(90, picture.Width, 6);
            Assert.Equal(66.5133, picture.Height, 4);
        }
    }
}
