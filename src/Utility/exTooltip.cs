/*
 * Owner-drawn tooltip that shows an image instead of text. SetTipImage stores the image and its
 * size in the control's Tag. On Popup the tip is sized from that Tag, and on Draw the image is
 * painted over the tip bounds with a texture brush. Each control given this tooltip needs
 * SetTipImage first, since both handlers cast its Tag.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Utility
{
    class exTooltip : ToolTip
    {
        public exTooltip()
        {
            base.OwnerDraw = true;
            Popup += new PopupEventHandler(this.OnPopup);
            Draw += new DrawToolTipEventHandler(this.OnDraw);
        }

        public void SetTipImage(Control ctrlObj, Image img)
        {
            imgTagInfo data = new imgTagInfo();
            data.imageData = img;
            data.imgSize = img.Size;
            ctrlObj.Tag = data;
        }
        private void OnPopup(object sender, PopupEventArgs e)
        {
            Control ctrlObj = e.AssociatedControl;
            e.ToolTipSize = ((imgTagInfo)ctrlObj.Tag).imgSize;
        }

        private void OnDraw(object sender, DrawToolTipEventArgs e)
        {
            Graphics g = e.Graphics;
            TextureBrush tb = new TextureBrush(((imgTagInfo)e.AssociatedControl.Tag).imageData);
            g.FillRectangle(tb, e.Bounds);
            tb.Dispose();
        }


        private struct imgTagInfo
        {
            public Size imgSize;
            public Image imageData;
        }
    }
}
