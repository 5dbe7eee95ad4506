/*
 * Defines twelve exception types, each deriving from FailureException and differing only in the
 * message it passes to the base constructor, read from StringResources by a fixed number.
 */
namespace App.Barcodes
{
    /// <summary>
    /// Throwing a new instance selects the message by type; the text is read each time an instance
    /// is constructed, not when the class loads.
    /// </summary>
    public class TextResource01 : FailureException
    {
        /// <summary>
        /// Parameterless, so a caller cannot add detail to the message; every other type in this
        /// file follows the same shape with its own resource number.
        /// </summary>
        public TextResource01()
            : base(StringResources.ReadString(7140)) { }
    }

    public class TextResource02 : FailureException
    {
        public TextResource02()
            : base(StringResources.ReadString(7550)) { }
    }

    public class TextResource03 : FailureException
    {
        public TextResource03()
            : base(StringResources.ReadString(7617)) { }
    }

    public class TextResource04 : FailureException
    {
        public TextResource04()
            : base(StringResources.ReadString(7779)) { }
    }

    public class TextResource05 : FailureException
    {
        public TextResource05()
            : base(StringResources.ReadString(7844)) { }
    }

    public class TextResource06 : FailureException
    {
        public TextResource06()
            : base(StringResources.ReadString(7951)) { }
    }

    public class TextResource07 : FailureException
    {
        public TextResource07()
            : base(StringResources.ReadString(8020)) { }
    }

    public class TextResource08 : FailureException
    {
        public TextResource08()
            : base(StringResources.ReadString(8133)) { }
    }

    public class TextResource09 : FailureException
    {
        public TextResource09()
            : base(StringResources.ReadString(8319)) { }
    }

    public class TextResource10 : FailureException
    {
        public TextResource10()
            : base(StringResources.ReadString(8404)) { }
    }

    public class TextResource11 : FailureException
    {
        public TextResource11()
            : base(StringResources.ReadString(9119)) { }
    }

    /// <summary>
    /// Like the others, its message is whatever StringResources returns for its number, here 9391.
    /// </summary>
    public class TextResource12 : FailureException
    {
        public TextResource12()
            : base(StringResources.ReadString(9391)) { }
    }
}
