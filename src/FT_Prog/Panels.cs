using System;
using System.Windows.Forms;

namespace FT_Prog
{
    /// <summary>
    /// Tag of a tree entry: the panel that the main window shows for it (or null for none) and
    /// the help text shown beside it.
    /// </summary>
    public class Panels
    {
        private Panel panel;
        private string text;

        public Panels(Panel p, string t)
        {
            panel = p;
            text = t;
        }

        public Panel Panel
        {
            get { return panel; }
        }

        public string Text
        {
            get { return text; }
        }
    }
}
