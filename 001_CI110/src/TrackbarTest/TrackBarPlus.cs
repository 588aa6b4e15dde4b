/*
 * A WinForms user control that shows a title, a clickable value label, minus and plus buttons and
 * a filled bar with a slider, all drawn into an off-screen bitmap that OnPaint copies to the
 * screen. The value changes by dragging, by holding a button (a timer repeats and speeds up the
 * step), or by the plus and minus keys; these paths write the backing field directly and call
 * PaintSmart. PaintSmart starts a short one-shot timer that calls DrawEverything. DrawEverything
 * rebuilds the picture only when the value differs from the last drawn one or the bitmap was
 * discarded. A button-state change discards the bitmap to force a rebuild. ValueChanged is raised
 * mainly by the value label's text changing, so it follows the displayed text rather than every
 * internal change.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TrackbarTest
{
    [ToolboxBitmap(typeof(TrackBar))]
    public class TrackBarPlus : UserControl
    {
        /// <summary>
        /// Filled fraction of the bar, 0 to 1; DrawEverything sets it as (value - min) / (max -
        /// min), e.g. min 0, max 10, value 2.5 gives 0.25.
        /// </summary>
        private double currentPercentage = 0.5;

        [DefaultValue("Untitled")]
        [Category("TrackBar")]
        private string mTitle;
        public string Title
        {
            get { return mTitle; }
            set
            {
                mTitle = value;
                lblDescription.Text = mTitle;
                Invalidate();
            }
        }

        /// <summary>
        /// Chooses how Value is rounded, how the label formats it and the base step of the minus
        /// and plus buttons, e.g. Decimal3 shows N3 text and steps by 0.001.
        /// </summary>
        public enum ValueMasks
        {
            Integer, Decimal, Decimal3, Decimal4, LongitudeLatitude, Date
        }

        [DefaultValue(ValueMasks.Integer)]
        [Category("TrackBar")]
        private ValueMasks mValueMask;
        public ValueMasks ValueMask
        {
            get { return mValueMask; }
            // The value label gets a hand cursor for every mask except Date, which keeps the
            // default cursor.
            set
            {
                mValueMask = value;
                if (mValueMask == ValueMasks.Date)
                {
                    lblValue.Cursor = Cursors.Default;
                }
                else
                {
                    lblValue.Cursor = Cursors.Hand;
                }
            }
        }

        [Description("Event fires when the Value label is clicked")]
        [Category("Action")]
        public event EventHandler ValueClicked;

        [Category("Action")]
        [Description("Event fires when the Value property changes")]
        public event EventHandler ValueChanged;

        [Category("TrackBar")]
        [DefaultValue(1)]
        private double mMinimum;
        public double Minimum
        {
            get { return mMinimum; }
            set
            {
                mMinimum = value;
                Invalidate();
            }
        }

        [Category("TrackBar")]
        [DefaultValue(10)]
        private double mMaximum;
        public double Maximum
        {
            get { return mMaximum; }
            set
            {
                mMaximum = value;
                Invalidate();
            }
        }

        [Category("TrackBar")]
        [DefaultValue(5)]
        private double mValue;
        public double Value
        {
            // Integer, Decimal3 and Decimal4 round the stored value, e.g. 4.6 reads as 5 under
            // Integer; Decimal, LongitudeLatitude and Date return it unrounded. Button steps can
            // grow to non-whole sizes, so the stored value need not match the display.
            get
            {
                if (mValueMask == ValueMasks.Integer)
                {
                    return Math.Round(mValue, 0);
                }             
                else if (mValueMask == ValueMasks.Decimal3)
                {
                    return Math.Round(mValue, 3);
                }                
                else if (mValueMask == ValueMasks.Decimal4)
                {
                    return Math.Round(mValue, 4);
                }                
                else
                {
                    return mValue;
                }
            }
            set
            {
                // Values outside Minimum..Maximum are dropped silently; both limits start at 0, so
                // Minimum and Maximum must be set before Value.
                if (value <= mMaximum && value >= mMinimum)
                {
                    mValue = value;

                    // A new value text raises ValueChanged through lblValue_TextChanged already.
                    string lText = lblValue.Text;
                    DrawEverything();
                    Invalidate();
                    
                    // E.g. under Integer a change from 4.2 to 4.4 still shows "4", so the label
                    // raises nothing and the event comes from here instead, giving one event per
                    // accepted set.
                    if (ValueChanged != null && lblValue.Text == lText)
                    {
                        ValueChanged(this, new EventArgs());
                    }
                }
            }
        }

        /// <summary>
        /// Off-screen picture of the whole control; null means the next DrawEverything must rebuild
        /// it, so handlers null it after swapping an image or stepping the value.
        /// </summary>
        private Image buffer;
        /// <summary>
        /// Layout positions written by DrawEverything and read by the mouse handlers for
        /// hit-testing; they stay 0 until the first draw.
        /// </summary>
        private int offsetY;
        private int minusX;
        private int plusX;
        private int gapSize;
        private int barLength;
        private int usedLength;
        private int unusedLength;
        private int leftEndX;
        private int barY;
        private int barX;

        public TrackBarPlus()
        {
            InitializeComponent();           
        }

        /// <summary>
        /// The base method is not called, so a change of the parent's back color is not passed on
        /// to this control.
        /// </summary>
        protected override void OnParentBackColorChanged(EventArgs e)
        {
        }

        /// <summary>
        /// Call this to repaint in the next Paint event, even though the value properties and display have not changed
        /// </summary>
        public void ResetLastValue()
        {
            lastValue = -1;
        }

        /// <summary>
        /// Current images of the minus button, plus button and slider; the handlers swap in the Up
        /// or Down variant and dispose the image they replace.
        /// </summary>
        private Image minusImage = CI_110.Properties.Resources.MinusUp_Vista;
        private Image plusImage = CI_110.Properties.Resources.PlusUp_Vista;
        private Image sliderImage = CI_110.Properties.Resources.BlankUp_Vista;

        /// <summary>
        /// Slider rectangle from the last draw; -1 until DrawEverything has run.
        /// </summary>
        private int sliderX = -1;
        private int sliderY = -1;
        private int sliderWidth = -1;
        private int sliderHeight = -1;

        /// <summary>
        /// Holds a clone of the buffer between paints; each paint draws it to the screen, disposes
        /// it and clones the buffer again.
        /// </summary>
        private Bitmap tempBitmap;
        private Graphics drawingGraphics;
        protected override void OnPaint(PaintEventArgs e)
        {
            // If DrawEverything returns early (value out of range, or Minimum equal to Maximum)
            // the buffer stays null and nothing is painted.
            if (buffer == null)
            {
                DrawEverything();
            }

            if (buffer != null)
            {
                if (tempBitmap == null)
                    tempBitmap = new Bitmap(buffer.Width, buffer.Height, buffer.PixelFormat);

                drawingGraphics = Graphics.FromImage(tempBitmap);
                drawingGraphics.DrawImageUnscaled(buffer, 0, 0);

                drawingGraphics.Dispose();
                e.Graphics.DrawImageUnscaled(tempBitmap, 0, 0);
                tempBitmap.Dispose();
                tempBitmap = (Bitmap)buffer.Clone();
            }                       
        }

        /// <summary>
        /// The background erase is skipped; OnPaint covers the control with the buffer, which
        /// DrawEverything clears to white.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        /// <summary>
        /// Value at the last full draw; DrawEverything skips work while the value still equals it.
        /// </summary>
        private double lastValue = -1;
        public void DrawEverything()
        {
            // These guards keep the percentage below from dividing by zero and keep an
            // out-of-range value from being drawn.
            if (mValue > mMaximum || mValue < mMinimum) { return; }
            if (mMinimum == mMaximum) { return; }            

            if (lastValue != mValue || buffer == null)
            {
                lastValue = mValue;
                
                currentPercentage = (mValue - mMinimum) / (mMaximum - mMinimum);
                if (currentPercentage < 0)
                    currentPercentage = 1;

                lblDescription.Text = mTitle;

                // N formats add the current culture's group separators, e.g. 1234.5 with N2 shows
                // 1,234.50 under an English culture.
                if (mValueMask == ValueMasks.Integer)
                {
                    lblValue.Text = Math.Round(mValue, 0).ToString("0");
                }
                else if (mValueMask == ValueMasks.LongitudeLatitude)
                {
                    lblValue.Text = Math.Round(mValue, 6).ToString("N6");
                }
                else if (mValueMask == ValueMasks.Decimal)
                {
                    lblValue.Text = mValue.ToString("N2");
                }
                else if (mValueMask == ValueMasks.Decimal3)
                {
                    lblValue.Text = mValue.ToString("N3");
                }
                else if (mValueMask == ValueMasks.Decimal4)
                {
                    lblValue.Text = mValue.ToString("N4");
                }
                else if (mValueMask == ValueMasks.Date)
                {
                    //mValue = Value days after 1/1/2000
                    DateTime startMonday = new DateTime(2000, 1, 1);
                    // The (int) cast drops any fraction, so 3.9 counts as 3 days; the short date
                    // pattern follows the current culture.
                    lblValue.Text = startMonday.AddDays((int)mValue).ToShortDateString();
                }

                if (buffer == null)
                {
                    // The bitmap takes the control's size, which the Resize handler pins to 462 by
                    // 120.
                    buffer = new Bitmap(Width, Height);                                        
                }
                Graphics g = Graphics.FromImage(buffer);
                g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                g.Clear(Color.White);

                // The bar row sits 50 px below the title label; minus aligns with the title's left
                // edge and plus with the value label's right edge.
                offsetY = lblDescription.Top + 50;
                minusX = lblDescription.Left;

                g.DrawImage(minusImage, minusX,offsetY);

                plusX = lblValue.Left + lblValue.Width - plusImage.Width;
                g.DrawImage(plusImage, plusX, offsetY);

                // The two images' widths here are assumed, not read from the resources: with both
                // 40 px wide and the designer layout, minusX 3 and plusX 459 - 40 = 419, so
                // gapSize = 419 - (6 + 40) = 373, barLength = 298, leftEndX = 43 + 75 / 2 = 80,
                // and at 25 % usedLength = 74.
                gapSize = plusX - ((minusX * 2) + minusImage.Width);
                barLength = (int)Math.Round(gapSize * 0.80);
                usedLength = (int)(barLength * currentPercentage);
                unusedLength = barLength - usedLength;
                leftEndX = minusX + minusImage.Width + (gapSize - barLength) / 2;
                // barX keeps the bar's left start for mouse mapping, while leftEndX moves on as a
                // drawing cursor.
                barX = leftEndX;

                barY = offsetY + (minusImage.Height / 2) - (CI_110.Properties.Resources.LeftEnd.Height / 2);
                
                // The bar is a 2 px left cap, the stretched used part, the stretched unused part
                // and a 2 px right cap; after the used part, leftEndX marks the fill boundary.
                g.DrawImage(CI_110.Properties.Resources.LeftEnd, leftEndX, barY, 2, CI_110.Properties.Resources.LeftEnd.Height);
                leftEndX += 2;
                g.DrawImage(CI_110.Properties.Resources.Used, leftEndX, barY, usedLength, CI_110.Properties.Resources.Used.Height);
                leftEndX += usedLength;
                g.DrawImage(CI_110.Properties.Resources.Unused, leftEndX, barY, unusedLength, CI_110.Properties.Resources.Used.Height);
                g.DrawImage(CI_110.Properties.Resources.RightEnd, leftEndX + unusedLength, barY, 2, CI_110.Properties.Resources.RightEnd.Height);

                // The slider is centred horizontally on the fill boundary and vertically on the
                // used strip.
                sliderX = leftEndX - sliderImage.Width / 2;
                sliderY = barY - sliderImage.Height / 2 + CI_110.Properties.Resources.Used.Height / 2;
                sliderWidth = sliderImage.Width;
                sliderHeight = sliderImage.Height;
                g.DrawImage(sliderImage, sliderX, sliderY);
                g.Dispose();

                Invalidate();
            }
        }

        /// <summary>
        /// True from a left press between the two buttons until mouseFix resets it; while true,
        /// mouse moves drag the value.
        /// </summary>
        private bool sliderDown = false;
        /// <summary>
        /// Maps the pointer X to a value, e.g. min 0, max 10, barX 80, barLength 298 and X 229 give
        /// 149 / 298 = 0.5, so the value is 5. A pointer over the minus button gives a negative
        /// fraction that the clamp below turns into Minimum.
        /// </summary>
        private void TrackBarPlus_MouseMove(object sender, MouseEventArgs e)
        {
            if (sliderDown)
            {
                if (e.X < barX && e.X > minusX + minusImage.Width)
                {
                    mValue = mMinimum;
                }
                else if (e.X > barX + barLength)                
                {
                    mValue = mMaximum;
                }
                else
                {
                    currentPercentage = (double)(e.X - barX) / (double)barLength;
                    mValue = ((mMaximum - mMinimum) * currentPercentage) + mMinimum;
                    if (mValue < mMinimum)
                    {
                        mValue = mMinimum;

                    }
                    else if (mValue > mMaximum)
                    {
                        mValue = mMaximum;
                    }
                }
                // The label, and with it ValueChanged, updates only when the deferred draw runs
                // and the formatted text differs.
                PaintSmart();                
            }
        }

        /// <summary>
        /// Drawing is deferred through the 50 ms timer, which disables itself on its tick; enabling
        /// it again while it is running does not restart it, so several changes in that time lead
        /// to one draw.
        /// </summary>
        private void PaintSmart()
        {
            if (lastValue != mValue || buffer == null)
            {
                paintingEnabled.Enabled = true;

            }
        }

        private void TrackBarPlus_MouseDown(object sender, MouseEventArgs e)
        {
            // A right press cancels a pending mouseFix reset.
            if (e.Button == MouseButtons.Right)
            {
                mouseFix.Enabled = false;
                return;
            }
            else if (e.Button == MouseButtons.Left)
            {
                // A press left of the minus button's end or right of plusX counts as a button
                // press; any other left press grabs the slider even away from its image, and the
                // value changes only on the next move.
                if (e.X < minusX + CI_110.Properties.Resources.MinusUp.Width || e.X > plusX)
                {
                    // A button press ends a drag first so the slider shows released again.
                    if (sliderDown)
                    {
                        sliderDown = false;
                        sliderImage.Dispose();
                        sliderImage = CI_110.Properties.Resources.BlankUp_Vista;
                        if (buffer != null)
                            buffer.Dispose();
                        buffer = null;
                        PaintSmart();
                    }
                    if (e.X > minusX && e.X < minusX + minusImage.Width)
                    {
                        // While the repeat timer runs, further presses are ignored so the step
                        // size and interval keep accelerating.
                        if (!reduceValue.Enabled)
                        {
                            // Steps once straight away, then repeats after 300 ms; resetting the
                            // step to -1 first makes this step pick it again from the mask.
                            reduceInterval = -1;
                            reduceValue_Tick(null, null);
                            // Each tick cuts the interval by 10 % (300, 270, 243, 218, ...) until
                            // it reaches 1 ms; after that the step grows by 2 % per tick up to 5.
                            reduceValue.Interval = 300;
                            reduceValue.Enabled = true;
                            minusImage.Dispose();
                            minusImage = CI_110.Properties.Resources.MinusDown_Vista;
                            if (buffer != null)
                                buffer.Dispose();
                            buffer = null;
                            PaintSmart();
                        }
                    }
                    else if (e.X > plusX && e.X < plusX + plusImage.Width)
                    {
                        if (!increaseValue.Enabled)
                        {
                            increaseInterval = -1;
                            increaseValue_Tick(null, null);
                            increaseValue.Interval = 300;
                            increaseValue.Enabled = true;
                            plusImage.Dispose();
                            plusImage = CI_110.Properties.Resources.PlusDown_Vista;
                            if (buffer != null)
                                buffer.Dispose();
                            buffer = null;
                            PaintSmart();
                        }
                    }
                }
                else
                {
                    if (!sliderDown)
                    {
                        sliderDown = true;
                        sliderImage.Dispose();
                        sliderImage = CI_110.Properties.Resources.BlankDown_Vista;
                        if (buffer != null)
                            buffer.Dispose();
                        buffer = null;
                        PaintSmart();
                    }
                }
            }
        }

        private void TrackBarPlus_MouseUp(object sender, MouseEventArgs e)
        {
            // e is null when called from Leave; null counts like a left release and schedules the
            // reset.
            if (e != null && e.Button == MouseButtons.Right)
            {
                mouseFix.Enabled = false;
            }
            else
            {
                // mouseFix keeps the Timer's default interval, so the reset runs one tick after
                // release and stops any repeat started by the press.
                mouseFix.Enabled = true;
            }
        }

        private void paintingEnabled_Tick(object sender, EventArgs e)
        {
            // Disabling first makes the timer one-shot; PaintSmart enables it again.
            paintingEnabled.Enabled = false;
            DrawEverything();
        }

        private void TrackBarPlus_Leave(object sender, EventArgs e)
        {
            // Losing focus schedules the same reset as a release, so a held repeat or drag cannot
            // outlive it.
            TrackBarPlus_MouseUp(null, null);
        }

        /// <summary>
        /// Current step size; -1 makes the next tick pick the base step from the mask, and it keeps
        /// growing across ticks until reset to -1.
        /// </summary>
        private double reduceInterval = -1;
        private void reduceValue_Tick(object sender, EventArgs e)
        {            
            if (reduceInterval == -1)
            {
                if (mValueMask == ValueMasks.LongitudeLatitude)
                {
                    reduceInterval = 0.000001;
                }
                else if (mValueMask == ValueMasks.Decimal)
                {
                    reduceInterval = 0.01;
                }
                else if (mValueMask == ValueMasks.Decimal3)
                {
                    reduceInterval = 0.001;
                }
                else if (mValueMask == ValueMasks.Decimal4)
                {
                    reduceInterval = 0.0001;
                }
                else
                {
                    reduceInterval = 1;
                }
            }

            mValue -= reduceInterval;
            // Reaching a limit calls mouseFix_Tick, which stops both repeat timers and restores
            // the released images.
            if (mValue < mMinimum)
            {
                mValue = mMinimum;
                mouseFix_Tick(null, null);
            }
            else if (mValue > mMaximum)
            {
                mValue = mMaximum;
                mouseFix_Tick(null, null);
            }
            
            // DrawEverything recomputes the fraction from Minimum and Maximum before drawing, so
            // this value is replaced before the bar uses it.
            currentPercentage = mValue / mMaximum;
            if (buffer != null)
                buffer.Dispose();
            // Dropping the buffer forces a rebuild even when the clamped value equals the last
            // drawn one, so the new button images still appear.
            buffer = null;
            PaintSmart();

            if (reduceValue.Interval > 1)
            {
                reduceValue.Interval = (int)(reduceValue.Interval * 0.90);
            }
            else
            {
                reduceInterval *= 1.02;
                if (reduceInterval > 5)
                    reduceInterval = 5;
            }
        }

        private double increaseInterval = -1;
        /// <summary>
        /// Same as reduceValue_Tick with the step added: base step chosen from the mask, clamp at
        /// the limits, then the interval shrinks and the step grows up to 5.
        /// </summary>
        private void increaseValue_Tick(object sender, EventArgs e)
        {
            if (increaseInterval == -1)
            {
                if (mValueMask == ValueMasks.LongitudeLatitude)
                {
                    increaseInterval = 0.000001;
                }
                else if (mValueMask == ValueMasks.Decimal)
                {
                    increaseInterval = 0.01;
                }
                else if (mValueMask == ValueMasks.Decimal3)
                {
                    increaseInterval = 0.001;
                }
                else if (mValueMask == ValueMasks.Decimal4)
                {
                    increaseInterval = 0.0001;
                }
                else
                {
                    increaseInterval = 1;
                }
            }

            mValue += increaseInterval;
            if (mValue < mMinimum)
            {
                mValue = mMinimum;
                mouseFix_Tick(null, null);
            }
            else if (mValue > mMaximum)
            {
                mValue = mMaximum;
                mouseFix_Tick(null, null);
            }

            currentPercentage = mValue / mMaximum;
            if (buffer != null)
                buffer.Dispose();
            buffer = null;
            PaintSmart();

            if (increaseValue.Interval > 1)
            {
                increaseValue.Interval = (int)(increaseValue.Interval * 0.90);
            }
            else
            {
                increaseInterval *= 1.02;
                if (increaseInterval > 5)
                    increaseInterval = 5;
            }
        }

        private void TrackBarPlus_Resize(object sender, EventArgs e)
        {
            // Pins the control to 462 by 120 whatever size a caller or layout asks for; the
            // designer positions the drawn layout relies on depend on it.
            Size = new System.Drawing.Size(462, 120);
        }

        /// <summary>
        /// Shared reset used by the mouseFix timer and by the limit clamps: stops all repeats, ends
        /// the drag, restores the Up images and forces a rebuild.
        /// </summary>
        private void mouseFix_Tick(object sender, EventArgs e)
        {
            mouseFix.Enabled = false;
            increaseValue.Enabled = false;
            reduceValue.Enabled = false;
            sliderDown = false;
            sliderImage.Dispose();
            sliderImage = CI_110.Properties.Resources.BlankUp_Vista;
            plusImage.Dispose();
            plusImage = CI_110.Properties.Resources.PlusUp_Vista;
            minusImage.Dispose();
            minusImage = CI_110.Properties.Resources.MinusUp_Vista;
            if (buffer != null)
                buffer.Dispose();
            buffer = null;
            PaintSmart();
        }

        private void lblValue_Click(object sender, EventArgs e)
        {
            // Raised for every mask; the Date mask changes only the cursor.
            if (ValueClicked != null)
            {
                ValueClicked(this, new EventArgs());
            }
        }

        private void lblValue_TextChanged(object sender, EventArgs e)
        {
            // Fires whenever the displayed text changes, so drags and buttons raise it only when
            // the formatted value differs, plus once from the first draw.
            if (ValueChanged != null)
            {
                ValueChanged(this, new EventArgs());
            }
        }

        private void TrackBarPlus_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        private void TrackBarPlus_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData equality matches only with no modifier held; each press resets the step to
            // its base size, so keys do not accelerate.
            if (e.KeyData == Keys.Oemplus)
            {
                increaseInterval = -1;
                increaseValue_Tick(null, null);
            }
            else if (e.KeyData == Keys.OemMinus)
            {
                reduceInterval = -1;
                reduceValue_Tick(null, null);
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// The timers are created with this container, so disposing it stops and releases them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label lblValue;
        private System.Windows.Forms.Timer paintingEnabled;
        private System.Windows.Forms.Timer reduceValue;
        private System.Windows.Forms.Timer increaseValue;
        private System.Windows.Forms.Timer mouseFix;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblValue = new System.Windows.Forms.Label();
            this.paintingEnabled = new System.Windows.Forms.Timer(this.components);
            this.reduceValue = new System.Windows.Forms.Timer(this.components);
            this.increaseValue = new System.Windows.Forms.Timer(this.components);
            this.mouseFix = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lblDescription
            // 
            this.lblDescription.Font = new System.Drawing.Font("Tahoma", 15F);
            this.lblDescription.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.lblDescription.Location = new System.Drawing.Point(3, 6);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(456, 33);
            this.lblDescription.TabIndex = 14;
            this.lblDescription.Text = "Some Value";
            // 
            // lblValue
            // 
            this.lblValue.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblValue.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.lblValue.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValue.ForeColor = System.Drawing.Color.Blue;
            this.lblValue.Location = new System.Drawing.Point(278, 6);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(181, 33);
            this.lblValue.TabIndex = 13;
            this.lblValue.Text = "20";
            this.lblValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblValue.TextChanged += new System.EventHandler(this.lblValue_TextChanged);
            this.lblValue.Click += new System.EventHandler(this.lblValue_Click);
            // 
            // paintingEnabled
            // 
            this.paintingEnabled.Enabled = true;
            this.paintingEnabled.Interval = 50;
            this.paintingEnabled.Tick += new System.EventHandler(this.paintingEnabled_Tick);
            // 
            // reduceValue
            // 
            this.reduceValue.Interval = 300;
            this.reduceValue.Tick += new System.EventHandler(this.reduceValue_Tick);
            // 
            // increaseValue
            // 
            this.increaseValue.Interval = 300;
            this.increaseValue.Tick += new System.EventHandler(this.increaseValue_Tick);
            // 
            // mouseFix
            // 
            this.mouseFix.Tick += new System.EventHandler(this.mouseFix_Tick);
            // 
            // TrackBarPlus
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblValue);
            this.Controls.Add(this.lblDescription);
            this.Name = "TrackBarPlus";
            this.Size = new System.Drawing.Size(462, 120);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TrackBarPlus_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TrackBarPlus_KeyPress);
            this.Leave += new System.EventHandler(this.TrackBarPlus_Leave);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TrackBarPlus_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TrackBarPlus_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TrackBarPlus_MouseUp);
            this.Resize += new System.EventHandler(this.TrackBarPlus_Resize);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
