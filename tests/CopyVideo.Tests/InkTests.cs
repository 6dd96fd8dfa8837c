/*
 * Checks the whiteboard's undo history and its two erasers by giving its InkPicture mouse events
 * directly. Draw turns each pair of points into ten evenly spaced moves. The test counts the ink's
 * strokes after each action: strokes drawn, a stroke taken by the stroke eraser, a clearing, and a
 * stroke cut in two by the point eraser, with undos between them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Ink;
using Xunit;

namespace CopyVideo.Tests
{
    public class InkTests : UiTest
    {
        /// <summary>
        /// Drags the mouse through the points with the left button down.
        /// </summary>
        internal static void Draw(InkPicture picture, params Point[] points)
        {
            // points must hold at least one point, since an empty array throws here. A single
            // point gives a press and a release with no moves.
            Ui.Call(picture, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, points[0].X, points[0].Y, 0));
            for (int i = 1; i < points.Length; i++)
            {
                for (int step = 1; step <= 10; step++)
                {
                    // The difference is multiplied before the division, so integer division rounds
                    // only once. From (10, 20) to (200, 20), step 3 gives x = 10 + 190 * 3 / 10 =
                    // 67, and step 10 lands exactly on the end point.
                    int x = points[i - 1].X + (points[i].X - points[i - 1].X) * step / 10;
                    int y = points[i - 1].Y + (points[i].Y - points[i - 1].Y) * step / 10;
                    Ui.Call(picture, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, x, y, 0));
                }
            }
            Point last = points[points.Length - 1];
            Ui.Call(picture, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, last.X, last.Y, 0));
        }

        [Fact]
        public void UndoStepsBackOverStrokesErasedStrokesAndClearingAndThePointEraserCuts()
        {
            Whiteboard board = null;
            Ui.Run(() => { board = new Whiteboard(); board.Show(); }, Script);

            IEnumerable<object> Script()
            {
                yield return (Func<bool>)(() => board.Visible);
                InkPicture picture = board.mInkPicture;
                Func<int> strokes = () => picture.Ink.Strokes.Count;
                // Horizontal strokes at y 20 and y 80 from x 10 to x 200, and the undo below takes
                // away the one at y 80.
                Draw(picture, new Point(10, 20), new Point(200, 20));
                Draw(picture, new Point(10, 80), new Point(200, 80));
                Assert.Equal(2, strokes());
                board.Undo();
                Assert.Equal(1, strokes());
                Draw(picture, new Point(10, 140), new Point(200, 140));
                // The stroke eraser takes away the whole stroke it touches.
                picture.EditingMode = InkOverlayEditingMode.Delete;
                picture.EraserMode = InkOverlayEraserMode.StrokeErase;
                board.CleanerMode = true;
                // This vertical drag at x 100 from y 130 to y 150 crosses only the stroke at y
                // 140, so 2 - 1 = 1 stroke remains.
                Draw(picture, new Point(100, 130), new Point(100, 150));
                Assert.Equal(1, strokes());
                board.Undo();
                Assert.Equal(2, strokes());
                board.Clear(true, false);
                // The clearing removes both strokes and is undone in one step further down.
                Assert.Equal(0, strokes());
                // A stroke drawn after clearing is undone back to the cleared board, and the next
                // undo brings back the board from before the clearing.
                picture.EditingMode = InkOverlayEditingMode.Ink;
                board.CleanerMode = false;
                Draw(picture, new Point(10, 200), new Point(200, 200));
                board.Undo();
                Assert.Equal(0, strokes());
                board.Undo();
                Assert.Equal(2, strokes());
                // The point eraser cuts a stroke in two.
                picture.EditingMode = InkOverlayEditingMode.Delete;
                picture.EraserMode = InkOverlayEraserMode.PointErase;
                picture.EraserWidth = 200;
                board.CleanerMode = false;
                Draw(picture, new Point(100, 130), new Point(100, 150));
                // The same drag now splits the stroke at y 140 and leaves the one at y 20, so 2 +
                // 1 = 3 strokes.
                Assert.Equal(3, strokes());
            }
        }
    }
}
