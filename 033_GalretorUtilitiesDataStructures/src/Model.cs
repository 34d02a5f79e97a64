/*
 * Holds a single name string for IModel; the setter accepts any value unchecked.
 */
namespace Galretor.Utilities.DataStructures
{
    public class Model : IModel
    {
        private string name;

        public string Name
        {
            get { return this.name;  }
            set { this.name = value; }
        }
    }
}
