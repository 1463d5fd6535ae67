/*
 * Pairs an integer index with a display string: a plain value type whose two properties read and
 * write the fields that the two-argument constructor sets.
 */
using System;


namespace FT_Prog
{
    public struct CBUS232H
    {
        /* Indexes in CBUS lookup arrays*/
        private int index;
        private string text;

        public int Index
        {
            get { return index; }
            set { index = value; }
        }

        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        public CBUS232H(int i, string t)
        {
            this.index = i;
            this.text = t;
        }
    }
}
