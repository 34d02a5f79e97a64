using System;
using devDept.Eyeshot;

namespace Galretor.Maps.UI.OpenGL
{
	/// <summary>
	/// The camera used in eyeshot is not posible to serialize using XmlSerializer, because its class is not a pure
	/// object class, it's an UIElementObject. This class is used to preserve the camera state, in a Serializable class
	/// format.
	/// </summary>
    [Serializable]
    public class SerializedCamera
    {
		public double TargetX{ get; set; }
		public double TargetY{ get; set; }
		public double TargetZ{ get; set; }
		public double Distance{ get; set; }
		public double RotationX{ get; set; }
		public double RotationY { get; set; }
		public double RotationZ { get; set; }
		public double RotationW { get; set; }
		public string CameraProjType { get; set; }
		public double FocalLength { get; set; }
		public double ZoomFactor { get; set; }
		
		/// <summary>
		/// XmlSerializer needs this parameterless constructor to create the object before it fills
		/// the properties.
		/// </summary>
		public SerializedCamera () {}
		
		public SerializedCamera (Camera camera)
		{
			TargetX = camera.Target.X;
			TargetY = camera.Target.Y;
			TargetZ = camera.Target.Z;
			Distance = camera.Distance;
			FocalLength = camera.FocalLength;
			ZoomFactor = camera.ZoomFactor;
			// The projection mode is stored by enum name so it stays readable text; GetCamera
			// parses it back.
			CameraProjType = camera.ProjectionMode.ToString ();
			// The rotation quaternion is kept as its four separate components, which serialize as
			// plain doubles.
			RotationX = camera.Rotation.X;
			RotationY = camera.Rotation.Y;
			RotationZ = camera.Rotation.Z;
			RotationW = camera.Rotation.W;
		}
		
		public Camera GetCamera ()
		{
			// Each call builds a new Camera. Enum.Parse throws if CameraProjType is null or not a
			// member name.
			return new Camera (new devDept.Geometry.Point3D (TargetX, TargetY, TargetZ), Distance,
			                   new devDept.Geometry.Quaternion (RotationX, RotationY, RotationZ, RotationW),
			                   (cameraProjectionType)Enum.Parse (typeof(cameraProjectionType),
			                                                     CameraProjType),
			                    FocalLength, ZoomFactor
			                   );
		}
    }
}
