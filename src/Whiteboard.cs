/*
 * Provides a borderless black drawing form: a red, rectangular-tipped pen draws on an InkPicture
 * that fills it, with multi-step undo. The undo history is a list of uncompressed ink snapshots,
 * and each snapshot holds every stroke on the board at that moment. With the pen, a snapshot is
 * taken when a press ends, on release or when the pointer leaves the picture. In eraser mode, a
 * snapshot is taken when strokes are deleted. The cursor picked up at mouse-down is re-applied
 * during moves until release.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Microsoft.Ink;
using System.Windows.Forms;



namespace CopyVideo
{
    public class Whiteboard : Form
    {
        private System.ComponentModel.IContainer components;
        public Microsoft.Ink.InkPicture mInkPicture;
        /// <summary>
        /// Holds the cursor that was current at mouse-down and is cleared on mouse-up; while it is
        /// set, mouse moves keep forcing it back onto the picture.
        /// </summary>
        private Cursor _LockCursor = null;
        /// <summary>
        /// Holds the undo history, oldest first. The last entry is the current board, so undoing
        /// means loading the entry before it.
        /// </summary>
        private List<byte[]> _undoDataList = new List<byte[]>();
        /// <summary>
        /// Decides which event records an undo step: stroke deletion when true, the end of a pen
        /// press when false.
        /// </summary>
        public bool CleanerMode = false; //是否为橡皮擦工具

        /// <summary>
        /// Is set by a press and cleared by whichever of mouse-up or mouse-leave comes first, so
        /// one press records at most one snapshot.
        /// </summary>
        private bool _MouseDownFlag = false;

        //当前光标位图
        public Bitmap CurrentCursorImage = null;

        ContextMenuStrip contextMenuStrip1;

        System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;

        System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;

        //当前背景位图
        public Bitmap CurrentBackGround = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();

            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem,
            this.openToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(109, 48);

            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(108, 22);
            this.exitToolStripMenuItem.Text = "Exit";

            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(108, 22);
            this.openToolStripMenuItem.Text = "Open";
            // 
            // Whiteboard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;

            this.ClientSize = new System.Drawing.Size(283, 237);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Whiteboard";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "阳光录课宝";
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        //构造函数
        public Whiteboard()
        {
            InitializeComponent();

            //
            //mInkPicture
            //
            mInkPicture = new InkPicture();
            this.Controls.Add(mInkPicture);
            this.mInkPicture.Dock = DockStyle.Fill;
            this.mInkPicture.Width = this.ClientSize.Width;
            this.mInkPicture.Height = this.ClientSize.Height;
            this.mInkPicture.DefaultDrawingAttributes.Color = Color.Red;
            this.mInkPicture.DefaultDrawingAttributes.Width = 50.0f; //画笔宽度
            this.mInkPicture.DefaultDrawingAttributes.Height = 50.0f; //画笔高度
            this.mInkPicture.DefaultDrawingAttributes.PenTip = PenTip.Rectangle;

            //
            //mInkPicture.MouseDown
            //
            this.mInkPicture.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mInkPicture_MouseDown);
            //
            //mInkPicture.MouseUp
            //
            this.mInkPicture.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mInkPicture_MouseUp);
            //
            //mInkPicture.MouseLeave
            //
            this.mInkPicture.MouseLeave += new EventHandler(mInkPicture_MouseLeave);
            //
            //mInkPicture.MouseMove
            //
            this.mInkPicture.MouseMove += mInkPicture_MouseMove;

            //mInkPicture.StrokesDeleted
            this.mInkPicture.StrokesDeleted += new Microsoft.Ink.InkOverlayStrokesDeletedEventHandler(this.mInkPicture_StrokesDeleted);

        }

        //
        //mInkPicture.MouseMove
        //
        void mInkPicture_MouseMove(object sender, MouseEventArgs e)
        {
            // Compares cursor handles so the picture's cursor is only reassigned when something
            // has replaced the locked one during the drag.
            if (this._LockCursor !=null && this._LockCursor.Handle != System.Windows.Forms.Cursor.Current.Handle)
            {
                this.mInkPicture.Cursor = this._LockCursor;
            }
        }

        //
        //mInkPicture.StrokesDeleted
        //
        private void mInkPicture_StrokesDeleted(object sender, System.EventArgs e)
        {
            // With the pen, the release handlers record the snapshot instead, so only erasing
            // takes a snapshot here.
            if (CleanerMode)
            {
                this.SaveUndoList();
            }
        }

        //
        //mInkPicture.MouseDown
        //
        private void mInkPicture_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this._LockCursor = Cursor.Current;
            this._MouseDownFlag = true;
        }

        //
        //mInkPicture.MouseLeave
        //
        private void mInkPicture_MouseLeave(object sender, System.EventArgs e)
        {
            // Leaving the picture with the button down ends the press early and takes the snapshot
            // now. Because the flag is then cleared, the later release adds no second copy.
            if (this._MouseDownFlag)
            {
                if (!CleanerMode)
                {
                    this.SaveUndoList();
                }

                this._MouseDownFlag = false;
            }
        }

        //
        //mInkPicture.MouseUp
        //
        private void mInkPicture_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            //释放鼠标锁定
            this._LockCursor = null;
            // Uses the same flag check as mouse-leave, so a press already ended by leaving the
            // picture records nothing again here.
            if (this._MouseDownFlag)
            {
                if (!CleanerMode)
                {
                    this.SaveUndoList();
                }

                this._MouseDownFlag = false;
            }
        }

        //
        //撤销
        //
        public void Undo()
        {
            // With snapshots [A, AB], the board is restored to A and the list becomes [A]. A
            // further undo finds one entry, so it empties both the list and the board. The first
            // stroke is never snapshotted in an empty state, so undoing it means clearing.
            if (_undoDataList.Count > 1)
            {
                int UndoIndex = this._undoDataList.Count - 2;
                // Ink collection is off while the Ink object is replaced and reloaded, and turned
                // back on afterwards.
                this.mInkPicture.InkEnabled = false;
                this.Clear();
                this.mInkPicture.Ink = new Microsoft.Ink.Ink();
                this.mInkPicture.Ink.Load(_undoDataList[UndoIndex]);
                this.mInkPicture.InkEnabled=true;
                this.mInkPicture.Refresh();

                // Drops the snapshot that matched the board before the undo, so the restored entry
                // becomes the last one.
                this._undoDataList.RemoveAt(this._undoDataList.Count - 1);
            }
            else
            {
                this._undoDataList.Clear();
                this.Clear();
            }
        }

        //
        //SetBackGroundImage
        //
        public void SetBackGroundImage(Bitmap backImage)
        {
            this.mInkPicture.BackgroundImage = backImage;
        }

        //
        //SetCurrentCursorImage
        //
        public void SetCurrentCursorImage(Bitmap CursorImage)
        {
            // Builds the cursor from the bitmap's icon handle. It takes effect at once and is also
            // what mouse-down captures as the locked cursor.
            this.mInkPicture.Cursor = new Cursor(CursorImage.GetHicon());
        }

        //
        //Clear
        //
        public void Clear(bool IfSaveUndoList=false,bool IfClearUndoList=false)
        {
            // A snapshot of the emptied board is taken only when there were strokes, so clearing
            // an empty board adds no undo step.
            IfSaveUndoList = IfSaveUndoList && this.mInkPicture.Ink.Strokes.Count>0;
            // Emptying the history happens before the strokes are removed, so with both flags set
            // the history ends up holding only the empty board.
            if (IfClearUndoList)
            {
                this._undoDataList.Clear();
            }
            foreach(Microsoft.Ink.Stroke st in this.mInkPicture.Ink.Strokes)
            {
                this.mInkPicture.Ink.DeleteStroke(st);
            }
            if (IfSaveUndoList)
            {
                this.SaveUndoList();
            }
            this.mInkPicture.Refresh();
        }

        //
        //保存撤销数据
        //
        private void SaveUndoList()
        {
            if (this._undoDataList != null)
            {

                byte[] data = this.mInkPicture.Ink.Save(PersistenceFormat.InkSerializedFormat, CompressionMode.NoCompression);
                // Snapshots are appended without limit, so each recorded step adds one full copy
                // of the board.
                this._undoDataList.Add(data);
            }
        }

        //销毁
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                // The ink picture is disposed only on explicit disposal, along with the designer
                // components.
                this.mInkPicture.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
