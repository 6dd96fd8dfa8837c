// Replacement for Microsoft.Ink (Tablet PC ink): ink strokes collected and drawn with the mouse on Mono's Windows Forms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;

namespace Microsoft.Ink
{
    public enum PenTip
    {
        Ball = 0,
        Rectangle = 1
    }

    public enum InkOverlayEditingMode
    {
        Ink = 0,
        Delete = 1,
        Select = 2
    }

    public enum InkOverlayEraserMode
    {
        StrokeErase = 0,
        PointErase = 1
    }

    public enum PersistenceFormat
    {
        InkSerializedFormat = 0
    }

    public enum CompressionMode
    {
        Default = 0,
        Maximum = 1,
        NoCompression = 2
    }

    public delegate void InkOverlayStrokesDeletedEventHandler(object sender, EventArgs e);

    // Pen settings; Width and Height are in HIMETRIC units (0.01 mm).
    public class DrawingAttributes
    {
        public Color Color { get; set; } = Color.Black;
        public float Width { get; set; } = 53f;
        public float Height { get; set; } = 53f;
        public PenTip PenTip { get; set; } = PenTip.Ball;

        internal DrawingAttributes Copy()
        {
            return (DrawingAttributes)MemberwiseClone();
        }
    }

    // One stroke: its points in control pixels and its own copy of the pen settings.
    public class Stroke
    {
        internal readonly PointF[] Points;
        internal readonly DrawingAttributes Attributes;

        internal Stroke(PointF[] points, DrawingAttributes attributes)
        {
            Points = points;
            Attributes = attributes;
        }
    }

    // A fixed snapshot of strokes, so the owning Ink may change while it is enumerated.
    public class Strokes : IEnumerable
    {
        private readonly List<Stroke> _items;

        internal Strokes(List<Stroke> items)
        {
            _items = items;
        }

        public int Count
        {
            get { return _items.Count; }
        }

        public IEnumerator<Stroke> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class Ink
    {
        internal readonly List<Stroke> List = new List<Stroke>();

        public Strokes Strokes
        {
            get { return new Strokes(new List<Stroke>(List)); }
        }

        public void DeleteStroke(Stroke s)
        {
            List.Remove(s);
        }

        // Format: stroke count, then per stroke ARGB, width, height, tip, point count and x/y pairs.
        // The format and compression arguments are accepted but the data is always stored plainly.
        public byte[] Save(PersistenceFormat format, CompressionMode mode)
        {
            // The bytes are this stub's own layout, not Ink Serialized Format as Microsoft.Ink
            // writes, so Microsoft.Ink cannot read data saved here, and Load here cannot read data
            // saved by Microsoft.Ink.
            using (MemoryStream ms = new MemoryStream())
            using (BinaryWriter w = new BinaryWriter(ms))
            {
                w.Write(List.Count);
                foreach (Stroke s in List)
                {
                    w.Write(s.Attributes.Color.ToArgb());
                    w.Write(s.Attributes.Width);
                    w.Write(s.Attributes.Height);
                    w.Write((int)s.Attributes.PenTip);
                    w.Write(s.Points.Length);
                    foreach (PointF p in s.Points)
                    {
                        w.Write(p.X);
                        w.Write(p.Y);
                    }
                }
                w.Flush();
                return ms.ToArray();
            }
        }

        public void Load(byte[] data)
        {
            List<Stroke> loaded = new List<Stroke>();
            using (BinaryReader r = new BinaryReader(new MemoryStream(data)))
            {
                int count = r.ReadInt32();
                for (int i = 0; i < count; i++)
                {
                    DrawingAttributes a = new DrawingAttributes();
                    a.Color = Color.FromArgb(r.ReadInt32());
                    a.Width = r.ReadSingle();
                    a.Height = r.ReadSingle();
                    a.PenTip = (PenTip)r.ReadInt32();
                    PointF[] points = new PointF[r.ReadInt32()];
                    for (int j = 0; j < points.Length; j++)
                    {
                        points[j] = new PointF(r.ReadSingle(), r.ReadSingle());
                    }
                    loaded.Add(new Stroke(points, a));
                }
            }
            List.Clear();
            List.AddRange(loaded);
        }
    }

    // A PictureBox that collects ink with the left mouse button, erases it in Delete mode and
    // paints it over the background image.
    public class InkPicture : PictureBox
    {
        private const float MinHitPixels = 4f;

        private Ink _ink = new Ink();
        private readonly DrawingAttributes _attributes = new DrawingAttributes();
        private InkOverlayEditingMode _editingMode = InkOverlayEditingMode.Ink;
        private InkOverlayEraserMode _eraserMode = InkOverlayEraserMode.StrokeErase;
        private int _eraserWidth = 212;
        private bool _inkEnabled = true;
        private float _dpi = 96f;

        private List<PointF> _collecting;          // points of the stroke being drawn
        private DrawingAttributes _collectingAttributes;
        private bool _erasing;
        private PointF _lastEraserPoint;

        public event InkOverlayStrokesDeletedEventHandler StrokesDeleted;

        public InkPicture()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            DoubleBuffered = true;
        }

        public DrawingAttributes DefaultDrawingAttributes
        {
            get { return _attributes; }
        }

        public InkOverlayEditingMode EditingMode
        {
            get { return _editingMode; }
            set
            {
                EndCollecting(true);
                _erasing = false;
                _editingMode = value;
            }
        }

        public InkOverlayEraserMode EraserMode
        {
            get { return _eraserMode; }
            set { _eraserMode = value; }
        }

        // Width of the eraser tip in HIMETRIC units.
        public int EraserWidth
        {
            get { return _eraserWidth; }
            set { _eraserWidth = value; }
        }

        public bool InkEnabled
        {
            get { return _inkEnabled; }
            set
            {
                if (!value)
                {
                    EndCollecting(false);
                    _erasing = false;
                }
                _inkEnabled = value;
            }
        }

        public Ink Ink
        {
            get { return _ink; }
            set
            {
                if (_inkEnabled)
                {
                    throw new InvalidOperationException("Ink cannot be replaced while InkEnabled is true.");
                }
                _ink = value;
                Invalidate();
            }
        }

        private float ToPixels(float himetric)
        {
            return himetric * _dpi / 2540f;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            using (Graphics g = CreateGraphics())
            {
                _dpi = g.DpiX > 0 ? g.DpiX : 96f;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (_inkEnabled && e.Button == MouseButtons.Left)
            {
                PointF p = new PointF(e.X, e.Y);
                // Select mode has no branch here, so a press in that mode neither collects nor
                // erases ink. Microsoft.Ink's InkPicture would instead let the user lasso-select
                // strokes and move or resize them.
                if (_editingMode == InkOverlayEditingMode.Ink)
                {
                    _collecting = new List<PointF>();
                    _collecting.Add(p);
                    _collectingAttributes = _attributes.Copy();
                    InvalidateAround(p, p, ToPixels(_collectingAttributes.Width));
                }
                else if (_editingMode == InkOverlayEditingMode.Delete)
                {
                    _erasing = true;
                    _lastEraserPoint = p;
                    EraseAlong(p, p);
                }
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            PointF p = new PointF(e.X, e.Y);
            if (_collecting != null)
            {
                PointF last = _collecting[_collecting.Count - 1];
                if (last != p)
                {
                    _collecting.Add(p);
                    InvalidateAround(last, p, ToPixels(_collectingAttributes.Width));
                }
            }
            else if (_erasing)
            {
                EraseAlong(_lastEraserPoint, p);
                _lastEraserPoint = p;
            }
            base.OnMouseMove(e);
        }

        // The stroke is stored before the event is raised, so MouseUp handlers see it in Ink.
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                EndCollecting(true);
                _erasing = false;
            }
            base.OnMouseUp(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            EndCollecting(true);
            _erasing = false;
            base.OnMouseLeave(e);
        }

        private void EndCollecting(bool keep)
        {
            if (_collecting == null)
            {
                return;
            }
            if (keep)
            {
                _ink.List.Add(new Stroke(_collecting.ToArray(), _collectingAttributes));
            }
            _collecting = null;
            Invalidate();
        }

        private void InvalidateAround(PointF a, PointF b, float width)
        {
            int pad = (int)Math.Ceiling(width) + 2;
            int x = (int)Math.Floor(Math.Min(a.X, b.X)) - pad;
            int y = (int)Math.Floor(Math.Min(a.Y, b.Y)) - pad;
            int w = (int)Math.Ceiling(Math.Abs(a.X - b.X)) + 2 * pad + 1;
            int h = (int)Math.Ceiling(Math.Abs(a.Y - b.Y)) + 2 * pad + 1;
            Invalidate(new Rectangle(x, y, w, h));
        }

        // Applies the eraser at points along the pointer's path from a to b.
        private void EraseAlong(PointF a, PointF b)
        {
            float radius = ToPixels(_eraserWidth) / 2f;
            float step = Math.Max(1f, radius / 2f);
            float dx = b.X - a.X;
            float dy = b.Y - a.Y;
            int steps = (int)Math.Ceiling(Math.Sqrt(dx * dx + dy * dy) / step);
            bool changed = false;
            for (int i = 0; i <= steps; i++)
            {
                float t = steps == 0 ? 1f : (float)i / steps;
                PointF c = new PointF(a.X + dx * t, a.Y + dy * t);
                changed |= _eraserMode == InkOverlayEraserMode.StrokeErase
                    ? EraseStrokesAt(c, Math.Max(MinHitPixels, radius))
                    : ErasePointsAt(c, radius);
            }
            if (changed)
            {
                Invalidate();
                InkOverlayStrokesDeletedEventHandler handler = StrokesDeleted;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
        }

        // Removes every stroke whose ink comes within radius of c.
        private bool EraseStrokesAt(PointF c, float radius)
        {
            int removed = _ink.List.RemoveAll(s =>
            {
                float reach = radius + ToPixels(s.Attributes.Width) / 2f;
                PointF[] pts = s.Points;
                if (pts.Length == 1)
                {
                    return Distance(c, pts[0], pts[0]) <= reach;
                }
                for (int i = 0; i + 1 < pts.Length; i++)
                {
                    if (Distance(c, pts[i], pts[i + 1]) <= reach)
                    {
                        return true;
                    }
                }
                return false;
            });
            return removed > 0;
        }

        // Cuts out the parts of strokes within radius of c; a stroke cut in the middle becomes two.
        private bool ErasePointsAt(PointF c, float radius)
        {
            bool changed = false;
            for (int index = _ink.List.Count - 1; index >= 0; index--)
            {
                Stroke s = _ink.List[index];
                float r = radius + ToPixels(s.Attributes.Width) / 2f;
                List<List<PointF>> pieces;
                if (!CutStroke(s.Points, c, r, out pieces))
                {
                    continue;
                }
                changed = true;
                _ink.List.RemoveAt(index);
                for (int i = pieces.Count - 1; i >= 0; i--)
                {
                    _ink.List.Insert(index, new Stroke(pieces[i].ToArray(), s.Attributes.Copy()));
                }
            }
            return changed;
        }

        // Splits a polyline into the pieces lying outside the circle (c, r). Returns false when
        // the circle does not touch it.
        private static bool CutStroke(PointF[] pts, PointF c, float r, out List<List<PointF>> pieces)
        {
            pieces = new List<List<PointF>>();
            if (pts.Length == 1)
            {
                return Distance(c, pts[0], pts[0]) <= r;
            }
            bool cut = false;
            List<PointF> current = null;
            if (Distance(c, pts[0], pts[0]) > r)
            {
                current = new List<PointF> { pts[0] };
            }
            for (int i = 0; i + 1 < pts.Length; i++)
            {
                PointF a = pts[i];
                PointF b = pts[i + 1];
                float t0, t1;
                if (!CircleInterval(a, b, c, r, out t0, out t1) || t1 < 0f || t0 > 1f)
                {
                    if (current == null)
                    {
                        current = new List<PointF> { a };
                    }
                    current.Add(b);
                    continue;
                }
                cut = true;
                if (t0 > 0f && current != null)
                {
                    current.Add(Lerp(a, b, t0));
                }
                if (current != null && current.Count > 1)
                {
                    pieces.Add(current);
                }
                current = null;
                if (t1 < 1f)
                {
                    current = new List<PointF> { Lerp(a, b, t1), b };
                }
            }
            if (current != null && current.Count > 1)
            {
                pieces.Add(current);
            }
            return cut;
        }

        // Parameters t0 <= t1 where the line through a and b enters and leaves the circle.
        private static bool CircleInterval(PointF a, PointF b, PointF c, float r, out float t0, out float t1)
        {
            t0 = t1 = 0f;
            double dx = b.X - a.X, dy = b.Y - a.Y;
            double fx = a.X - c.X, fy = a.Y - c.Y;
            double qa = dx * dx + dy * dy;
            double qb = 2 * (fx * dx + fy * dy);
            double qc = fx * fx + fy * fy - r * r;
            if (qa == 0)
            {
                // A zero-length segment is either wholly inside the circle or wholly outside.
                t1 = 1f;
                return qc < 0;
            }
            double disc = qb * qb - 4 * qa * qc;
            if (disc <= 0)
            {
                return false;
            }
            double root = Math.Sqrt(disc);
            t0 = (float)((-qb - root) / (2 * qa));
            t1 = (float)((-qb + root) / (2 * qa));
            return true;
        }

        private static PointF Lerp(PointF a, PointF b, float t)
        {
            return new PointF(a.X + (b.X - a.X) * t, a.Y + (b.Y - a.Y) * t);
        }

        // Distance from p to the segment a-b.
        private static float Distance(PointF p, PointF a, PointF b)
        {
            float dx = b.X - a.X;
            float dy = b.Y - a.Y;
            float len = dx * dx + dy * dy;
            float t = len == 0f ? 0f : ((p.X - a.X) * dx + (p.Y - a.Y) * dy) / len;
            t = Math.Max(0f, Math.Min(1f, t));
            float ex = p.X - (a.X + dx * t);
            float ey = p.Y - (a.Y + dy * t);
            return (float)Math.Sqrt(ex * ex + ey * ey);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            _dpi = e.Graphics.DpiX > 0 ? e.Graphics.DpiX : _dpi;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            foreach (Stroke s in _ink.List)
            {
                DrawStroke(e.Graphics, s.Points, s.Attributes);
            }
            if (_collecting != null)
            {
                DrawStroke(e.Graphics, _collecting.ToArray(), _collectingAttributes);
            }
        }

        private void DrawStroke(Graphics g, PointF[] pts, DrawingAttributes a)
        {
            float width = Math.Max(1f, ToPixels(a.Width));
            bool square = a.PenTip == PenTip.Rectangle;
            if (pts.Length == 1)
            {
                using (Brush brush = new SolidBrush(a.Color))
                {
                    RectangleF dot = new RectangleF(pts[0].X - width / 2f, pts[0].Y - width / 2f, width, width);
                    if (square)
                    {
                        g.FillRectangle(brush, dot);
                    }
                    else
                    {
                        g.FillEllipse(brush, dot);
                    }
                }
                return;
            }
            using (Pen pen = new Pen(a.Color, width))
            {
                pen.StartCap = pen.EndCap = square ? LineCap.Square : LineCap.Round;
                pen.LineJoin = square ? LineJoin.Miter : LineJoin.Round;
                pen.MiterLimit = 1.5f;
                g.DrawLines(pen, pts);
            }
        }
    }
}
