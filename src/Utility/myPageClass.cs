using System.Windows.Forms;

namespace Utility
{
    /// <summary>
    /// A TabPage that hands each paint to xc_CallByOnPaint, so the form draws on the page itself.
    /// </summary>
    public class myPageClass : TabPage
    {
        public delegate void dgOnPaint(PaintEventArgs e);
        public dgOnPaint xc_CallByOnPaint;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (xc_CallByOnPaint != null) xc_CallByOnPaint(e);
        }
    }

    public class clsGridPosCR
    {
        public int Col;
        public int Row;

        public clsGridPosCR(int col, int row)
        {
            Col = col;
            Row = row;
        }
    }

    public struct structFontMakerInfo
    {
        public int Row;
        public int Col;

        public structFontMakerInfo(int row, int col)
        {
            Row = row;
            Col = col;
        }
    }
}
