namespace Galretor.Maps.UI.OpenGL.ColorScales
{
    /// <summary>
    /// One kind of colouring the colour editor offers (continuous, discrete or constant); ID picks the editor.
    /// </summary>
    public class ColorTypes
    {
        public ColorTypes(int id, string name, string description)
        {
            ID = id;
            Name = name;
            Description = description;
        }

        public int ID { get; private set; }
        public string Name { get; private set; }
        public string Description { get; private set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
