/*
 * Shows an image in a scrolling white panel and lets the user zoom it with the mouse wheel. The
 * image is stretched to fill the picture box, so zooming means resizing the box. The wheel handler
 * adds or subtracts Increment pixels on each side and passes the new size to SetWidthAndHeight,
 * which also scrolls the box into view. CurrentWidth and CurrentHeight remember the chosen size,
 * so a newly assigned image keeps the present zoom instead of its own size. Mouse and resize
 * handlers are attached in the Load handler, so they work only once the control has loaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CydeZo.Toolbox.UserControls
{
    [ToolboxItem(false)]
    public class PictureBoxUserControl : UserControl
    {
        #region Fields

        private Panel pnlMain;
        private PictureBox picPicture;
        /// <summary>
        /// Pixels added to or removed from both width and height on each wheel event; the
        /// constructor sets it to 10.
        /// </summary>
        private int increment;
        /// <summary>
        /// Zero in either dimension means no size is remembered yet; the Image setter then takes
        /// the image's own size.
        /// </summary>
        private int currentWidth;
        private int currentHeight;
        private IContainer components = null;

        #endregion

        #region Constructors

        public PictureBoxUserControl()
        {
            InitializeComponent();
            Increment = 10;
            CurrentWidth = 0;
            CurrentHeight = 0;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The same step applies to width and height, so zooming does not keep the aspect ratio: a
        /// 200x100 box becomes 210x110.
        /// </summary>
        [System.ComponentModel.DefaultValue(10)]
        public int Increment
        {
            get { return this.increment; }
            set { this.increment = value; }
        }

        [DefaultValue(null)]
        public Image Image
        {
            get { return picPicture.Image; }

            set
            {
                picPicture.Image = value;

                // Clearing the image collapses the box to 0x0 but leaves CurrentWidth and
                // CurrentHeight unchanged, so the next image returns at the last zoom size.
                if (value == null)
                {
                    SetWidthAndHeight(0, 0);
                }
                else
                {
                    // The first image, or any image after a zero size, takes its own dimensions,
                    // so a 640x480 image makes the box 640x480. Later images reuse the remembered
                    // size.
                    if (CurrentWidth == 0 || CurrentHeight == 0)
                    {
                        CurrentWidth = picPicture.Image.Width;
                        CurrentHeight = picPicture.Image.Height;
                    }

                    SetWidthAndHeight(CurrentWidth, CurrentHeight);
                }
            }
        }

        #endregion

        #region Event Handlers

        protected virtual void SetWidthAndHeight(int width, int height)
        {
            // Suspending layout lets the size changes and the scroll apply together, and each
            // dimension is assigned only when it differs from the current one.
            pnlMain.SuspendLayout();

            if (picPicture.Width != width)
            {
                picPicture.Width = width;
            }

            if (picPicture.Height != height)
            {
                picPicture.Height = height;
            }

            pnlMain.ScrollControlIntoView(picPicture);
            pnlMain.ResumeLayout();
        }

        /// <summary>
        /// Attached to the control's Load event in InitializeComponent. The panel and the picture
        /// box share every handler, so pointer activity over either one has the same effect.
        /// </summary>
        private void PictureBox_Load(object sender, EventArgs e)
        {
            pnlMain.MouseHover += new EventHandler(SimpleMovingMouse);
            picPicture.MouseHover += new EventHandler(SimpleMovingMouse);

            pnlMain.MouseEnter += new EventHandler(SimpleMovingMouse);
            picPicture.MouseEnter += new EventHandler(SimpleMovingMouse);

            pnlMain.MouseMove += new MouseEventHandler(MovingMouse);
            picPicture.MouseMove += new MouseEventHandler(MovingMouse);

            pnlMain.MouseWheel += new MouseEventHandler(WheelingMouse);
            picPicture.MouseWheel += new MouseEventHandler(WheelingMouse);

            picPicture.WaitOnLoad = true;
            // StretchImage makes the image always fill the box, which is what turns resizing the
            // box into zooming.
            picPicture.SizeMode = PictureBoxSizeMode.StretchImage;
            pnlMain.Scroll += new ScrollEventHandler(pnlMain_Scroll);
            picPicture.Resize += new EventHandler(picPicture_Resize);
        }

        protected virtual void picPicture_Resize(object sender, EventArgs e)
        {
            // After a resize, a box that is not at the panel origin is detached, set to 0,0 and
            // re-added within one suspended layout. The box can be off the origin because the
            // designer places it at 3,3 and because scrolling the panel moves it.
            if (picPicture.Top != 0 || picPicture.Left != 0)
            {
                pnlMain.SuspendLayout();
                pnlMain.Controls.Remove(picPicture);
                picPicture.Top = 0;
                picPicture.Left = 0;
                pnlMain.ScrollControlIntoView(null);
                pnlMain.Controls.Add(picPicture);
                pnlMain.ResumeLayout();
            }
        }

        protected virtual void pnlMain_Scroll(object sender, ScrollEventArgs e)
        {
            // Do Nothing
        }

        protected virtual void SimpleMovingMouse(object sender, EventArgs e)
        {
            picPicture.Select();
        }

        protected virtual void MovingMouse(object sender, MouseEventArgs e)
        {
            picPicture.Select();
        }

        protected virtual int CurrentWidth
        {
            get { return this.currentWidth; }
            set { this.currentWidth = value; }
        }

        protected virtual int CurrentHeight
        {
            get { return this.currentHeight; }
            set { this.currentHeight = value; }
        }

        protected virtual void WheelingMouse(object sender, MouseEventArgs e)
        {
            picPicture.Select();

            // With Increment 10, wheeling up on a 100x80 box gives 110x90 and wheeling down gives
            // 90x70. Shrinking happens only while both sides exceed 10, so a 15x10 box stays as it
            // is. A zero Delta changes nothing.
            if (e.Delta > 0)
            {
                CurrentWidth = picPicture.Width + Increment;
                CurrentHeight = picPicture.Height + Increment;

                SetWidthAndHeight(CurrentWidth, CurrentHeight);
            }
            else if (e.Delta < 0 && picPicture.Width > Increment && picPicture.Height > Increment)
            {
                // Shrinking stops before the size would reach zero.
                CurrentWidth = picPicture.Width - Increment;
                CurrentHeight = picPicture.Height - Increment;

                SetWidthAndHeight(CurrentWidth, CurrentHeight);
            }
        }

        #endregion

        #region Component Designer

        /// <summary>
        /// The designer's component container is disposed only on explicit disposal, while the base
        /// call always runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a docked, autoscrolling white panel that holds a 49x50 picture box, then attaches
        /// the Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlMain = new Panel();
            this.picPicture = new PictureBox();
            this.pnlMain.SuspendLayout();
            ((ISupportInitialize)this.picPicture).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.AutoScroll = true;
            this.pnlMain.BackColor = Color.White;
            this.pnlMain.Controls.Add(this.picPicture);
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.Location = new Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new Size(455, 258);
            this.pnlMain.TabIndex = 0;
            // 
            // picPicture
            // 
            this.picPicture.Location = new Point(3, 3);
            this.picPicture.Name = "picPicture";
            this.picPicture.Size = new Size(49, 50);
            this.picPicture.TabIndex = 0;
            this.picPicture.TabStop = false;
            // 
            // PictureBoxUserControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pnlMain);
            this.Name = "PictureBoxUserControl";
            this.Size = new Size(455, 258);
            this.Load += new EventHandler(this.PictureBox_Load);
            this.pnlMain.ResumeLayout(false);
            ((ISupportInitialize)this.picPicture).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
