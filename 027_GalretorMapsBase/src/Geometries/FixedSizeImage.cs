/*
 * A Picture entity that renders its image through the Eyeshot base class unchanged but casts no
 * shadow. Both constructors forward straight to the base, and the first one rebuilds the entity
 * from serialized data.
 */
using System.Collections.Generic;
using devDept.Eyeshot.Entities;
using System.Runtime.Serialization;
using OpenGL;
using devDept.Geometry;
using System.Drawing;
using System.Drawing.Imaging;
using devDept.Graphics;
using devDept.Eyeshot;

namespace Galretor.Maps.Base.Geometries
{
    public class FixedSizeImage : Picture
    {
        public FixedSizeImage(SerializationInfo info, StreamingContext context)
                : base(info, context)
        {            
        }

        public FixedSizeImage(Plane pln, Point3D basePoint, double width, double height, Image image)
                : base(pln, basePoint, width, height, image)
        {
            
        }

        public override void Draw(float screenToWorld, float[] pattern, Dictionary<char, CharData> charDefs)
        {
            base.Draw(screenToWorld, pattern, charDefs);
        }

        /// <summary>
        /// Left empty so the image contributes nothing to the shadow pass.
        /// </summary>
        public override void DrawForShadow()
        {                                    

        }   
    }
}
