using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CabeceraUserControls
{
    /// <summary>
    /// Rolling line chart of two series. Each series keeps its last MaximumNumberOfValues samples;
    /// the newest sample is drawn at the right edge. Horizontal lines mark the error value and,
    /// when ShowWarning is set, the warning value.
    /// </summary>
    public partial class ucGraficoLineal : UserControl
    {
        #region Vars

        private Queue<float> values1 = new Queue<float>();
        private Queue<float> values2 = new Queue<float>();

        public Color BackgroudColor { get; set; } = Color.Black;
        public Color Legend1Color { get; set; } = Color.Cyan;
        public Color Legend2Color { get; set; } = Color.Magenta;
        public Color SeparatorColor { get; set; } = Color.DarkGreen;
        public Color ErrorColor { get; set; } = Color.Red;
        public Color WarningColor { get; set; } = Color.Orange;

        public bool ShowWarning { get; set; } = true;

        public int MaximumNumberOfValues { get; set; } = 20;
        public int MinimumValue { get; set; } = 0;
        public int MaximumValue { get; set; } = 120;
        public int WarningValue { get; set; } = 92;
        public int ErrorValue { get; set; } = 100;

        #endregion

        #region Constructors

        public ucGraficoLineal()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        public void EnqueueValue1(float value)
        {
            Enqueue(values1, value);
        }

        public void EnqueueValue2(float value)
        {
            Enqueue(values2, value);
        }

        /// <summary>
        /// The oldest samples are dropped once the queue holds MaximumNumberOfValues. Nothing is
        /// redrawn here; the caller refreshes the control.
        /// </summary>
        private void Enqueue(Queue<float> values, float value)
        {
            values.Enqueue(value);
            while (values.Count > MaximumNumberOfValues)
                values.Dequeue();
        }

        /// <summary>
        /// Maps a value to a y coordinate; values outside the range are drawn at the border.
        /// </summary>
        private float GetY(float value)
        {
            float range = MaximumValue - MinimumValue;
            if (range <= 0) return Height - 1;
            if (value < MinimumValue) value = MinimumValue;
            if (value > MaximumValue) value = MaximumValue;
            return (Height - 1) - (value - MinimumValue) * (Height - 1) / range;
        }

        private void DrawSeries(Graphics graphics, Queue<float> values, Color color)
        {
            if (values.Count < 2 || MaximumNumberOfValues < 2) return;

            float step = (float)(Width - 1) / (MaximumNumberOfValues - 1);
            // The last sample sits at the right edge; older ones move left.
            float x = (Width - 1) - step * (values.Count - 1);
            PointF[] points = new PointF[values.Count];
            int i = 0;
            foreach (float value in values)
            {
                points[i++] = new PointF(x, GetY(value));
                x += step;
            }
            using (Pen pen = new Pen(color))
                graphics.DrawLines(pen, points);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics graphics = e.Graphics;
            graphics.Clear(BackgroudColor);

            // Grid: four horizontal separators.
            using (Pen separatorPen = new Pen(SeparatorColor))
            {
                for (int i = 1; i < 5; i++)
                {
                    int y = (Height - 1) * i / 5;
                    graphics.DrawLine(separatorPen, 0, y, Width - 1, y);
                }
            }

            using (Pen errorPen = new Pen(ErrorColor))
            {
                float y = GetY(ErrorValue);
                graphics.DrawLine(errorPen, 0, y, Width - 1, y);
            }

            if (ShowWarning)
            {
                using (Pen warningPen = new Pen(WarningColor))
                {
                    float y = GetY(WarningValue);
                    graphics.DrawLine(warningPen, 0, y, Width - 1, y);
                }
            }

            DrawSeries(graphics, values1, Legend1Color);
            DrawSeries(graphics, values2, Legend2Color);
        }

        #endregion
    }
}
