// Stand-in for the commercial imaging SDK's viewer control (Aurigma.GraphicsMill.WinControls):
// it draws its bitmap at actual size, or shrunk to fit, centred, and holds overlay panels as
// child controls. The designer's other settings are kept and not used.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Aurigma.GraphicsMill.WinControls
{
    public enum ZoomMode { None, BestFitShrinkOnly }

    public enum ZoomQuality { ShrinkHighStretchLow }

    public enum ScrollBarsStyle { Auto }

    public enum WorkspaceBackgroundStyle { None }

    public class BitmapViewer : Control
    {
        private Bitmap bitmap;
        private ZoomMode zoomMode;

        public BitmapViewer()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public Bitmap Bitmap
        {
            get { return bitmap; }
            set { bitmap = value; Invalidate(); }
        }

        public ZoomMode ZoomMode
        {
            get { return zoomMode; }
            set { zoomMode = value; Invalidate(); }
        }

        public ColorManagementEngine ColorManagementEngine { get; set; }
        public Border3DStyle BorderStyle { get; set; }
        public ScrollBarsStyle ScrollBarsStyle { get; set; }
        public Point ScrollingPosition { get; set; }
        public int UndoRedoMaxStepCount { get; set; }
        public WorkspaceBackgroundStyle WorkspaceBackgroundStyle { get; set; }
        public Color WorkspaceBorderColor { get; set; }
        public bool WorkspaceBorderEnabled { get; set; }
        public int WorkspaceBorderWidth { get; set; }
        public ZoomQuality ZoomQuality { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
            // The viewer shows nothing for a bitmap disposed while it still holds it.
            if (bitmap == null || bitmap.Disposed)
            {
                return;
            }
            Image image = bitmap.Image;
            float scale = 1f;
            if (zoomMode == ZoomMode.BestFitShrinkOnly)
            {
                scale = Math.Min(1f, Math.Min((float)ClientSize.Width / image.Width, (float)ClientSize.Height / image.Height));
            }
            int width = (int)(image.Width * scale);
            int height = (int)(image.Height * scale);
            e.Graphics.DrawImage(image, (ClientSize.Width - width) / 2, (ClientSize.Height - height) / 2, width, height);
        }
    }
}
