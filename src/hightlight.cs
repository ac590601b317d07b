/*
 * A RichTextBox that paints a chosen background color behind every occurrence of a search term,
 * after first resetting the whole text's background to white.
 */
namespace peldaza
{
    using System.Drawing;
    using System.Windows.Forms;

    public class hightlight : RichTextBox
    {
        public bool Highlight(string findWhat, Color highlightColor, bool ismatchCase, bool ismatchWholeWord)
        {
            this.ClearHighlight();
            int start = 0;
            RichTextBoxFinds options = RichTextBoxFinds.None;
            if (ismatchCase & ismatchWholeWord)
            {
                options = RichTextBoxFinds.WholeWord | RichTextBoxFinds.MatchCase;
            }
            else if (ismatchCase)
            {
                options = RichTextBoxFinds.MatchCase;
            }
            else if (ismatchWholeWord)
            {
                options = RichTextBoxFinds.WholeWord;
            }
            else
            {
                options = RichTextBoxFinds.None;
            }
            bool found = false;


            // Find selects each match, so the next line colors it. Restarting at index + 1 also
            // finds overlapping matches, such as "aa" in "aaa" at 0 and 1.
            for (int index = -1; (index = this.Find(findWhat, start, options)) > -1; start = index + 1)
            {
                found = true;
                base.SelectionBackColor = highlightColor;
            }
            // True if at least one match was colored.
            return found;
        }

        private void ClearHighlight()
        {
            // Leaves all text selected.
            this.SelectAll();
            base.SelectionBackColor = Color.White;
        }
    }
}
