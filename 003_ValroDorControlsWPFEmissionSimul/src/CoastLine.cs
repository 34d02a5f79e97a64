/*
 * Holds one coast entry: a name, a file path and a checked flag, each kept in its own backing
 * field with plain get and set accessors.
 */
namespace ValroDor.Controls.WPF.EmissionSimulation
{
    public class CoastLine
    {
        private bool _isChecked;
        private string _coastName;
        private string _filePath;

        public bool IsChecked { get => _isChecked; set => _isChecked = value; }
        public string CoastName { get => _coastName; set => _coastName = value; }
        public string FilePath { get => _filePath; set => _filePath = value; }

    }
}
