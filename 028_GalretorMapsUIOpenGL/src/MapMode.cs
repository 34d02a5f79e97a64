namespace Galretor.Maps.UI.OpenGL
{
	//Type of mode used when using the mouse over a map
    public enum MapMode
    {
        /// <summary>
        /// Values are explicit, so reordering the members keeps their numbers.
        /// </summary>
        Pan=0,
        ZoomBox=1,
        SelectBox=2,
        AddPushPin=3,
        /// <summary>Point discharge: a click on the map reports its point (OpenGLMap.ShowPopupPointRun).</summary>
        PolyDrawingMode=4
	}
}
