/*
 * Fills the watermark font pickers and handles the watermark colour choice for this settings form.
 * SetFontList loads installed font family names and a fixed list of named Chinese type sizes into
 * two combo boxes and picks defaults. The colour button opens a colour dialog and stores the
 * chosen colour. Dispose releases the designer component container.
 */
#pragma warning disable
using System;
using System.Drawing;
using System.Windows.Forms;
using CopyVideo.Common;

namespace CopyVideo
{
    public partial class ScreenSetting : CustomUILib.SkinMain
    {
        #region 实现方法

        /// <summary>
        /// 设置系统字体
        /// </summary>
        private void SetFontList()
        {
            // Only the family name string is stored, so later code must look up the font by name.
            foreach (FontFamily family in FontHelper.GetSystemFonts())
            {
                this.FontComboBox.Items.Add(family.Name);
            }
            // With no fonts installed, the font box text is left unchanged instead of indexing an
            // empty list.
            if (this.FontComboBox.Items.Count > 0)
            {
                this.FontComboBox.Text = this.FontComboBox.Items[0].ToString();
            }
            // Sizes are stored as named sizes, not point values, so whatever reads this box must
            // map the name to a size.
            FontSizeComboBox.Items.Add("初号");
            FontSizeComboBox.Items.Add("小初");
            FontSizeComboBox.Items.Add("一号");
            FontSizeComboBox.Items.Add("小一");
            FontSizeComboBox.Items.Add("二号");
            FontSizeComboBox.Items.Add("小二");
            FontSizeComboBox.Items.Add("三号");
            FontSizeComboBox.Items.Add("小三");
            FontSizeComboBox.Items.Add("四号");
            FontSizeComboBox.Items.Add("小四");
            FontSizeComboBox.Items.Add("五号");
            FontSizeComboBox.Items.Add("小五");
            FontSizeComboBox.Items.Add("六号");
            FontSizeComboBox.Items.Add("小六");
            FontSizeComboBox.Items.Add("七号");
            FontSizeComboBox.Items.Add("八号");
            // The default must match one of the names added above exactly.
            this.FontSizeComboBox.Text = "六号";
        }

        /// <summary>
        /// 设置字体颜色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WaterMarkFontColorButton_Click(object sender, EventArgs e)
        {
            ColorDialog dialog = new ColorDialog();
            // AllowFullOpen lets the user define custom colours.
            dialog.AllowFullOpen = true;
            dialog.ShowHelp = false;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Only an OK result changes the colour; cancelling keeps the previous one.
                this.WaterMarkFontColor.ColorForSelect = dialog.Color;
            }
        }
        #endregion

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components may be null when the designer added no components, hence the check.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
