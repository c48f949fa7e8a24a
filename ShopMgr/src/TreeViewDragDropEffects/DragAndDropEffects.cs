/*
 * Draws a custom drag image for a control while it is dragged across its parent form. The
 * constructor attaches handlers to the control and the form: the form's DragOver moves the image
 * with the cursor, the control's DragLeave hides it and stops the scroll timer, and GiveFeedback
 * swaps the system drag cursors for the plain arrow during a move. Construct_DragImage builds a
 * bitmap of the control's image and text, starts the native image-list drag, runs DoDragDrop,
 * which blocks until the drop ends, and then ends the native drag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using ShopMgr;

namespace TreeViewDragDropEffects
{
    /// <summary>
    /// This class adds some different drag'n'drop effects to regular
    /// windows controls such as panels, picture boxes, listview, etcetera
    /// </summary>
    public class DragAndDropEffects
    {
        #region Constants


        private const float TV_AUTOSCROLL_MARGIN = 0.1f;
        /// <summary>
        /// Timer interval in milliseconds, so the scroll timer ticks five times a second.
        /// </summary>
        private const int TV_TIMER_SCROLL_RATE = 200;


        #endregion

        #region Variables

        #region private
        private DevExpress.XtraTreeList.Nodes.TreeListNode dragNode, tempDropNode;
        private readonly Timer timerScroll=new Timer();
        /// <summary>
        /// Holds the single drag bitmap at index 0, which ImageList_BeginDrag uses.
        /// </summary>
        private readonly ImageList imageListDrag;
        private readonly Control mControl;
        private readonly Image mControlImage;
        private readonly Form mainForm=null;

        #endregion

        #endregion

        #region Constructor

        /// <summary>
        /// Creates a new instance of DragAndDropEffects
        /// </summary>
        /// <param name="frm">The parent form that contains the control</param>
        /// <param name="pControl">The control that you want to apply the effect</param>
        /// <param name="pControlImage">The image drawn in front of the control's text</param>
        public DragAndDropEffects(Form frm, Control pControl, Image pControlImage)
        {
            try
            {
                mainForm = frm;
                imageListDrag = new ImageList();
                mControl = pControl;
                mControlImage = pControlImage;

                mControl.MouseDown += new MouseEventHandler(mControl_MouseDown);
                mainForm.DragOver += new DragEventHandler(mainForm_DragOver);
                pControl.DragLeave += new EventHandler(tv_DragLeave);
                pControl.GiveFeedback += new GiveFeedbackEventHandler(tv_GiveFeedback);

                timerScroll.Interval = TV_TIMER_SCROLL_RATE;
                timerScroll.Tick += new EventHandler(timerScroll_Tick);
            }
                catch (Exception ex)
                {
                    Log.LogException(ex);
                }
        }

        #endregion

        #region private events

        private void mControl_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void mainForm_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                //Convert Location from Screen Coordinate System
                //to Client Coordinate system & set current drag position..
                System.Drawing.Point BufferPos = mainForm.PointToClient(new System.Drawing.Point(e.X, e.Y));
                // The event gives screen coordinates; after conversion to form client space, the
                // control's Left and Top are subtracted, so with the cursor at (150, 80) in the
                // form and the control at (100, 50) the image moves to (50, 30).
                UnsafeDragDropMethods.ImageList_DragMove(BufferPos.X - mControl.Left, BufferPos.Y - mControl.Top);
                // Always reports Move, whatever the drag data is.
                e.Effect = DragDropEffects.Move;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }


        private void tv_DragLeave(object sender, EventArgs e)
        {
            try
            {
                // Hides the drag image and stops the timer when the cursor leaves the control.
                UnsafeDragDropMethods.ImageList_DragLeave(mControl.Handle);
                timerScroll.Enabled = false;
            }
            catch (Exception ex)
            {
                ShopMgr.Log.LogException(ex);
            }
        }

        private void tv_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            try
            {
                // During a move the system drag cursors are turned off and the control shows the
                // default arrow, so only the drag image marks the drag; other effects keep the
                // system cursors.
                if (e.Effect == DragDropEffects.Move)
                {
                    e.UseDefaultCursors = false;
                    mControl.Cursor = Cursors.Default;
                }
                else
                    e.UseDefaultCursors = true;
            }
            catch (Exception ex)
            {
                ShopMgr.Log.LogException(ex);
            }
        }

        private void timerScroll_Tick(object sender, EventArgs e)
        {
        }
        #endregion

        #region private functions


        private void Construct_DragImage()
        {
            //Setup DragImageList.. size is of the control with a little extra
            //to make sure it covers the control..
            try
            {
                // Clearing first ensures the new bitmap lands at index 0, the index passed to
                // ImageList_BeginDrag.
                imageListDrag.Images.Clear();
                // Width is the control width plus twice the image width, capped at 256: a
                // 200-pixel control with a 16-pixel image gives 232, while a 300-pixel control
                // gives 256.
                int wid = mControl.Bounds.Size.Width + mControlImage.Width*2;
                if (wid > 256)
                    wid = 256;


                // The list stores images at ImageSize, so it is set to the same width and height
                // as the bitmap before the bitmap is added.
                imageListDrag.ImageSize =
                    new Size(wid, mControl.Bounds.Height);

                wid = mControl.Bounds.Width + mControlImage.Width * 2;
                if (wid > 256)
                    wid = 256;

                Bitmap bmp = new Bitmap(wid, mControl.Bounds.Height);
                Graphics gfx = Graphics.FromImage(bmp);

                gfx.DrawImage(mControlImage, 0, 0);
                // The text starts right after the image and one pixel down, in the control's font
                // and colour.
                gfx.DrawString(mControl.Text, mControl.Font, new SolidBrush(mControl.ForeColor), mControlImage.Width, 1);

                imageListDrag.Images.Add(bmp);

                //Get mouse position relative to the control position
                Point mouseNodePos = mControl.PointToClient(Control.MousePosition);
                // The hotspot offset comes from the cursor's position in the control's client
                // area, shifted right by the image width and back by the control's Left and Top.
                int x = mouseNodePos.X + mControlImage.Width - mControl.Bounds.Left;
                int y = mouseNodePos.Y - mControl.Bounds.Top;

                //Set up drag image stuff..
                if (UnsafeDragDropMethods.ImageList_BeginDrag(imageListDrag.Handle, 0, x, y))
                {
                    // DoDragDrop returns only when the drag finishes, so EndDrag runs once the
                    // drop or cancel is complete.
                    mControl.DoDragDrop(bmp, DragDropEffects.Move);
                    UnsafeDragDropMethods.ImageList_EndDrag();

                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);

            }
        }

        #endregion

    }
}
