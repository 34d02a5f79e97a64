namespace MOHID.Utils
{
    /// <summary>
    /// Records where a tagged block sits in a text file, by start and end line, with the index of
    /// its enclosing block.
    /// </summary>
    public class EnterDataBlock
    {
        //Line position in file with the block start
        private int myStartLine;
        //Line position in file with the block end
        private int myEndLine;
        //string with text that identify the start of block
        private string myStartTag;
        //string with text that identify the end of block
        private string myEndTag;
        //Index of the parent Data Block
        private int myParentIndex;

        public int StartLine
        {
            get { return myStartLine; }
            set { myStartLine = value; }
        }
        public int EndLine
        {
            get { return myEndLine; }
            set { myEndLine = value; }
        }
        public string StartTag
        {
            get { return myStartTag; }
            set { myStartTag = value; }
        }
        public string EndTag
        {
            get { return myEndTag; }
            set { myEndTag = value; }
        }
        public int ParentIndex
        {
            get { return myParentIndex; }
            set { myParentIndex = value; }
        }


        /// <summary>
        /// -99 marks lines that are not yet set. The tags stay null here, while the other
        /// constructors set them to empty strings.
        /// </summary>
        public EnterDataBlock()
        {
            this.StartLine = -99;
            this.EndLine = -99;
            this.ParentIndex = 0;
        }
        public EnterDataBlock(int StartLine, int EndLine)
        {
            this.StartLine = StartLine;
            this.EndLine = EndLine;
            this.StartTag = "";
            this.EndTag = "";
            this.ParentIndex = 0;
        }
        public EnterDataBlock(int StartLine, int EndLine, string StartTag, string EndTag)
        {
            this.StartLine = StartLine;
            this.EndLine = EndLine;
            this.StartTag = StartTag;
            this.EndTag = EndTag;
            this.ParentIndex = 0;
        }
        /// <summary>
        /// Only this constructor sets a parent; the others leave ParentIndex at 0.
        /// </summary>
        public EnterDataBlock(int StartLine, int EndLine, string StartTag, string EndTag, int ParentIndex)
        {
            this.StartLine = StartLine;
            this.EndLine = EndLine;
            this.StartTag = StartTag;
            this.EndTag = EndTag;
            this.ParentIndex = ParentIndex;
        }


    }

}
