// Stand-in for PowerPoint (Microsoft.Office.Interop.PowerPoint and Microsoft.Office.Core), a host
// program that can't run here. A presentation is read from its .pptx package: the slides, their
// text and the slide size. Each slide is drawn as a numbered page with its text; the show moves
// between slides and raises the application's SlideShowNextSlide.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Microsoft.Office.Core
{
    /// <summary>
    /// Only msoTrue and msoFalse exist here, while the Office MsoTriState also has msoCTrue,
    /// msoTriStateMixed and msoTriStateToggle.
    /// </summary>
    public enum MsoTriState
    {
        msoTrue = -1,
        msoFalse = 0
    }
}

namespace Microsoft.Office.Interop.PowerPoint
{
    public delegate void EApplication_SlideShowNextSlideEventHandler(SlideShowWindow Wn);

    public class Application
    {
        public event EApplication_SlideShowNextSlideEventHandler SlideShowNextSlide;

        internal void RaiseSlideShowNextSlide(SlideShowWindow window)
        {
            if (SlideShowNextSlide != null)
            {
                SlideShowNextSlide(window);
            }
        }
    }

    public class Presentation
    {
        private static readonly XNamespace A = "http://schemas.openxmlformats.org/drawingml/2006/main";
        private static readonly XNamespace P = "http://schemas.openxmlformats.org/presentationml/2006/main";

        /// <summary>
        /// Reads the deck; a file that is not a .pptx package throws.
        /// </summary>
        public Presentation(string fileName, Application application)
        {
            Application = application;
            Slides = new Slides();
            SlideSize = new SizeF(4, 3);
            using (ZipArchive package = ZipFile.OpenRead(fileName))
            {
                ZipArchiveEntry presentation = package.GetEntry("ppt/presentation.xml");
                if (presentation == null)
                {
                    throw new InvalidDataException(fileName + " is not a presentation.");
                }
                XElement size = XDocument.Load(presentation.Open()).Descendants(P + "sldSz").FirstOrDefault();
                if (size != null)
                {
                    SlideSize = new SizeF((float)size.Attribute("cx"), (float)size.Attribute("cy"));
                }
                Regex slideName = new Regex(@"^ppt/slides/slide(\d+)\.xml$");
                foreach (ZipArchiveEntry entry in package.Entries.Where(e => slideName.IsMatch(e.FullName))
                    .OrderBy(e => int.Parse(slideName.Match(e.FullName).Groups[1].Value)))
                {
                    List<string> lines = XDocument.Load(entry.Open()).Descendants(A + "p")
                        .Select(p => string.Concat(p.Descendants(A + "t").Select(t => t.Value)))
                        .Where(line => line.Length > 0).ToList();
                    Slides.Add(new Slide(this, Slides.Count + 1, lines));
                }
            }
            SlideShowSettings = new SlideShowSettings(this);
        }

        public Application Application { get; private set; }
        public Slides Slides { get; private set; }
        public SlideShowSettings SlideShowSettings { get; private set; }
        public SlideShowWindow SlideShowWindow { get; internal set; }
        internal SizeF SlideSize { get; private set; }
        internal bool Closed { get; private set; }

        /// <summary>
        /// Raised when the page shown changes.
        /// </summary>
        internal event EventHandler Changed;

        public void Close()
        {
            Closed = true;
            SlideShowWindow = null;
            OnChanged();
        }

        internal void OnChanged()
        {
            if (Changed != null)
            {
                Changed(this, EventArgs.Empty);
            }
        }
    }

    public class Slides
    {
        private readonly List<Slide> _slides = new List<Slide>();

        public int Count
        {
            get { return _slides.Count; }
        }

        /// <summary>
        /// Slides are numbered from 1.
        /// </summary>
        public Slide this[int index]
        {
            get { return _slides[index - 1]; }
        }

        internal void Add(Slide slide)
        {
            _slides.Add(slide);
        }
    }

    public class Slide
    {
        private readonly Presentation _presentation;
        private readonly List<string> _lines;

        internal Slide(Presentation presentation, int slideIndex, List<string> lines)
        {
            _presentation = presentation;
            SlideIndex = slideIndex;
            _lines = lines;
        }

        internal int SlideIndex { get; private set; }

        /// <summary>
        /// Writes the slide as a picture of the given size.
        /// </summary>
        public void Export(string fileName, string filterName, int scaleWidth, int scaleHeight)
        {
            // filterName is ignored and the picture is always saved as PNG, whereas PowerPoint's
            // Slide.Export picks the graphics format from filterName, such as "JPG" or "PNG".
            using (Bitmap picture = new Bitmap(scaleWidth, scaleHeight))
            using (Graphics g = Graphics.FromImage(picture))
            {
                Draw(g, new Rectangle(0, 0, scaleWidth, scaleHeight));
                picture.Save(fileName, ImageFormat.Png);
            }
        }

        /// <summary>
        /// Draws the page, with the presentation's proportions, centred in the area.
        /// </summary>
        internal void Draw(Graphics g, Rectangle area)
        {
            float scale = Math.Min(area.Width / _presentation.SlideSize.Width, area.Height / _presentation.SlideSize.Height);
            SizeF size = new SizeF(_presentation.SlideSize.Width * scale, _presentation.SlideSize.Height * scale);
            RectangleF page = new RectangleF(area.X + (area.Width - size.Width) / 2, area.Y + (area.Height - size.Height) / 2, size.Width, size.Height);
            g.FillRectangle(Brushes.White, page);
            g.DrawRectangle(Pens.Gray, page.X, page.Y, page.Width - 1, page.Height - 1);
            float unit = Math.Max(page.Height / 16, 1);
            using (Font number = new Font(FontFamily.GenericSansSerif, unit * 2, GraphicsUnit.Pixel))
            using (Font title = new Font(FontFamily.GenericSansSerif, unit, FontStyle.Bold, GraphicsUnit.Pixel))
            using (Font text = new Font(FontFamily.GenericSansSerif, unit * 0.7f, GraphicsUnit.Pixel))
            {
                g.DrawString(SlideIndex.ToString(), number, Brushes.LightGray, page.Right - unit * 3, page.Bottom - unit * 3);
                float y = page.Y + unit;
                for (int i = 0; i < _lines.Count; i++)
                {
                    Font font = i == 0 ? title : text;
                    RectangleF line = new RectangleF(page.X + unit, y, page.Width - unit * 2, page.Bottom - y);
                    g.DrawString(_lines[i], font, Brushes.Black, line);
                    y += g.MeasureString(_lines[i], font, (int)line.Width).Height + unit / 3;
                }
            }
        }
    }

    public class SlideShowSettings
    {
        private readonly Presentation _presentation;

        internal SlideShowSettings(Presentation presentation)
        {
            _presentation = presentation;
        }

        /// <summary>
        /// Starts the show at the first slide, which raises SlideShowNextSlide as every slide does.
        /// </summary>
        public SlideShowWindow Run()
        {
            _presentation.SlideShowWindow = new SlideShowWindow(_presentation);
            _presentation.SlideShowWindow.View.GotoSlide(1, Microsoft.Office.Core.MsoTriState.msoTrue);
            return _presentation.SlideShowWindow;
        }
    }

    public class SlideShowWindow
    {
        internal SlideShowWindow(Presentation presentation)
        {
            Presentation = presentation;
            View = new SlideShowView(this);
        }

        public Presentation Presentation { get; private set; }
        public SlideShowView View { get; private set; }
    }

    public class SlideShowView
    {
        private readonly SlideShowWindow _window;

        internal SlideShowView(SlideShowWindow window)
        {
            _window = window;
            CurrentShowPosition = 1;
        }

        public int CurrentShowPosition { get; private set; }

        internal Slide Slide
        {
            get { return _window.Presentation.Slides[CurrentShowPosition]; }
        }

        public void GotoSlide(int index, Microsoft.Office.Core.MsoTriState resetSlide)
        {
            // resetSlide is ignored here, while in PowerPoint msoTrue restarts the slide's
            // animations when the show goes to it.
            if (index < 1 || index > _window.Presentation.Slides.Count)
            {
                throw new ArgumentOutOfRangeException("index");
            }
            CurrentShowPosition = index;
            _window.Presentation.OnChanged();
            _window.Presentation.Application.RaiseSlideShowNextSlide(_window);
        }

        public void Next()
        {
            if (CurrentShowPosition < _window.Presentation.Slides.Count)
            {
                GotoSlide(CurrentShowPosition + 1, Microsoft.Office.Core.MsoTriState.msoFalse);
            }
        }

        public void Previous()
        {
            if (CurrentShowPosition > 1)
            {
                GotoSlide(CurrentShowPosition - 1, Microsoft.Office.Core.MsoTriState.msoFalse);
            }
        }
    }
}
