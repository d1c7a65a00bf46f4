using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DaltaBex
{
    /// <summary>
    /// A rating of 0 to 5 stars. A click on a star sets the rating to that star, a click on the
    /// highest lit star takes one star off (so the first star clicked twice gives 0); the user's
    /// change sets IsChanged and raises RatingChanged.
    /// </summary>
    public partial class myRating : UserControl
    {
        public event EventHandler RatingChanged;

        private int rating;

        public myRating()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The rating as text, "0" to "5". A text that is no number (the designer's "label1")
        /// shows no star.
        /// </summary>
        public string myValue
        {
            get { return rating.ToString(); }
            set
            {
                int.TryParse(value, out rating);
                Invalidate();
            }
        }

        public bool IsChanged { get; set; }

        private int StarWidth
        {
            get { return Math.Max(1, Width / 5); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            int size = Math.Min(StarWidth, Height) - 2;
            for (int i = 0; i < 5; i++)
            {
                PointF[] star = Star(i * StarWidth + (StarWidth - size) / 2f, (Height - size) / 2f, size);
                if (i < rating)
                {
                    e.Graphics.FillPolygon(Brushes.Gold, star);
                }
                e.Graphics.DrawPolygon(Pens.DimGray, star);
            }
        }

        private static PointF[] Star(float left, float top, float size)
        {
            PointF[] points = new PointF[10];
            float r = size / 2f;
            for (int i = 0; i < 10; i++)
            {
                double angle = Math.PI / 5 * i - Math.PI / 2;
                float radius = i % 2 == 0 ? r : r * 0.45f;
                points[i] = new PointF(left + r + (float)(radius * Math.Cos(angle)), top + r + (float)(radius * Math.Sin(angle)));
            }
            return points;
        }

        private void myRating_MouseClick(object sender, MouseEventArgs e)
        {
            int star = Math.Min(5, e.X / StarWidth + 1);
            rating = star == rating ? star - 1 : star;
            IsChanged = true;
            Invalidate();
            RatingChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
