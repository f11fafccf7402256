/*
 * Implements a user control where the user picks an image format from a dropdown and types a pixel
 * width and height. Display fills the dropdown and both boxes from server capabilities.
 * IsValidFormat checks all three inputs and marks each bad one with an ErrorProvider message, and
 * Image reads them back as a WMSImage. Labels, tooltips and error texts come from the
 * ITextProvider passed to the second constructor.
 */
using Library;
using Library.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WMS.Dialogs.Controls
{
    public class ImageFormat : UserControl
    {
        /// <summary>
        /// Source of labels, tooltips and error messages. It stays null when the parameterless
        /// constructor is used, so initLabels and the Set…Error methods need the ITextProvider
        /// constructor.
        /// </summary>
        private ITextProvider _texts;
        private IContainer components;
        private ComboBox ImageFormats_list;
        private RichTextBox width_edit;
        private RichTextBox height_edit;
        private GroupBox format_group;
        private GroupBox size_group;
        private Label x;
        private ToolTip toolTip;

        public WMSImage Image
        {
            get
            {
                // Builds the image from the selected format text, then parses both boxes with
                // Convert.ToInt32. A box holding "640" gives 640, while empty text, non-integer
                // text such as "64.5", or a number beyond Int32 throws and makes the getter return
                // null. Only the parsing sits inside the try, so a failure in
                // WMSImageFactory.Create is not caught here.
                WMSImage image = WMSImageFactory.Create(ImageFormats_list.Text);
                try
                {
                    image.W = Convert.ToInt32(width_edit.Text);
                    image.H = Convert.ToInt32(height_edit.Text);
                    return image;
                }
                catch (SystemException)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// One provider serves all three inputs; each SetError call replaces that control's
        /// message, and passing null removes it.
        /// </summary>
        private ErrorProvider errorProvider = new ErrorProvider();

        public ImageFormat()
        {
            this.InitializeComponent();
            // Keeps the left margin and anchors to the bottom and both sides, so the control
            // stretches with the width of the host form.
            this.Left = this.DefaultMargin.Left;
            this.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

        }

        public ImageFormat(ITextProvider texts) : this()
        {
            _texts = texts;

            initLabels();
        }

        private void initLabels()
        {
            this.format_group.Text = _texts.get("IDS_image_format_group_label");
            this.size_group.Text = _texts.get("IDS_image_size_group_label");

            toolTip.SetToolTip(this.ImageFormats_list, _texts.get("IDS_image_formats_list_tooltip"));
            toolTip.SetToolTip(this.format_group, _texts.get("IDS_image_format_group_label"));
            toolTip.SetToolTip(this.width_edit, _texts.get("IDS_image_sizeX_edit_tooltip"));
            toolTip.SetToolTip(this.height_edit, _texts.get("IDS_image_sizeY_edit_tooltip"));
        }

        /// <summary>
        /// An empty list returns at once and leaves the earlier items and selection in place;
        /// otherwise the old items are replaced and the first format is selected.
        /// </summary>
        public void Display(List<string> formats)
        {
            if (formats.Count == 0)
                return;

            ImageFormats_list.Items.Clear();
            formats.ForEach(n => ImageFormats_list.Items.Add(n));

            if (ImageFormats_list.Items == null)
                return;

            ImageFormats_list.SelectedIndex = 0;
        }

        internal void SetHeight(WMSParam height)
        {
            height_edit.Text = height.Value();
        }

        internal void SetWidth(WMSParam width)
        {
            width_edit.Text = width.Value();
        }

        internal void Display(WMSCapabilities capabilities)
        {
            Display(capabilities.ImagesFormats.Names);
            SetHeight(capabilities.Height);
            SetWidth(capabilities.Width);
        }

        /// <summary>
        /// Runs all three checks without stopping at the first failure, so every invalid input gets
        /// its own error marker in one pass; markers are only set here, never cleared.
        /// </summary>
        internal bool IsValidFormat()
        {
            bool isValid = true;

            if (isFormatCorrect() == false)
            {
                SetFormatsError();
                isValid = false;
            }

            if (isWidthCorrect() == false)
            {
                SetWidthError();
                isValid = false;
            }

            if (isHeightCorrect() == false)
            {
                SetHeightError();
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Each access returns a new culture-independent NumberFormatInfo, so the numeric checks
        /// below read a period as the decimal separator whatever the user's culture.
        /// </summary>
        public System.Globalization.NumberFormatInfo format
        {
            get
            {
                return new System.Globalization.NumberFormatInfo();
            }
        }

        private bool isFormatCorrect()
        {
            if (ImageFormats_list.Items.Count == 0)
                return false;

            if (ImageFormats_list.SelectedIndex < 0)
                return false;

            return true;
        }

        /// <summary>
        /// Fails on an empty box, otherwise defers to stringExtender.IsNumeric with the
        /// culture-independent format above.
        /// </summary>
        private bool isWidthCorrect()
        {
            if (width_edit.Text.Length == 0)
                return false;

            if (Library.stringExtender.IsNumeric(width_edit.Text, format) == false)
                return false;

            return true;
        }

        private bool isHeightCorrect()
        {
            if (height_edit.Text.Length == 0)
                return false;

            if (Library.stringExtender.IsNumeric(height_edit.Text, format) == false)
                return false;

            return true;
        }

        private void SetFormatsError()
        {
            errorProvider.SetError(ImageFormats_list, _texts.get("IDS_WMS_image_formats_format_error"));
        }

        private void UnSetFormatsError()
        {
            errorProvider.SetError(ImageFormats_list, null);
        }
        private void SetWidthError()
        {
            errorProvider.SetError(width_edit, _texts.get("IDS_WMS_image_formats_width_error"));
        }

        private void UnSetWidthError()
        {
            errorProvider.SetError(width_edit, null);
        }

        private void SetHeightError()
        {
            errorProvider.SetError(height_edit, _texts.get("IDS_WMS_image_formats_height_error"));
        }

        private void UnSetHeightError()
        {
            errorProvider.SetError(height_edit, null);
        }

        /// <summary>
        /// Disposes the designer container, which owns the tooltip.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// Be aware!!! don't make certain changes and keep good looking GUI
        /// at least: 
        /// ImageFormats_list.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
        /// size_group.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
        /// size_group.Width = 197;
        /// size_group.Location = new Point(303, 1);
        /// this.Width = 503;
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ImageFormats_list = new System.Windows.Forms.ComboBox();
            this.width_edit = new System.Windows.Forms.RichTextBox();
            this.height_edit = new System.Windows.Forms.RichTextBox();
            this.format_group = new System.Windows.Forms.GroupBox();
            this.size_group = new System.Windows.Forms.GroupBox();
            this.x = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.format_group.SuspendLayout();
            this.size_group.SuspendLayout();
            this.SuspendLayout();
            // 
            // ImageFormats_list
            // 
            this.ImageFormats_list.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ImageFormats_list.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ImageFormats_list.FormattingEnabled = true;
            this.ImageFormats_list.Location = new System.Drawing.Point(6, 14);
            this.ImageFormats_list.Name = "ImageFormats_list";
            this.ImageFormats_list.Size = new System.Drawing.Size(159, 21);
            this.ImageFormats_list.TabIndex = 5;
            // 
            // width_edit
            // 
            this.width_edit.Location = new System.Drawing.Point(6, 16);
            this.width_edit.Name = "width_edit";
            this.width_edit.Size = new System.Drawing.Size(78, 19);
            this.width_edit.TabIndex = 6;
            this.width_edit.Text = "";
            // 
            // height_edit
            // 
            this.height_edit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.height_edit.Location = new System.Drawing.Point(104, 16);
            this.height_edit.Name = "height_edit";
            this.height_edit.Size = new System.Drawing.Size(86, 19);
            this.height_edit.TabIndex = 7;
            this.height_edit.Text = "";
            // 
            // format_group
            // 
            this.format_group.Controls.Add(this.ImageFormats_list);
            this.format_group.Location = new System.Drawing.Point(0, 0);
            this.format_group.Name = "format_group";
            this.format_group.Size = new System.Drawing.Size(171, 41);
            this.format_group.TabIndex = 8;
            this.format_group.TabStop = false;
            this.format_group.Text = "_format";
            // 
            // size_group
            // 
            this.size_group.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.size_group.Controls.Add(this.x);
            this.size_group.Controls.Add(this.width_edit);
            this.size_group.Controls.Add(this.height_edit);
            this.size_group.Location = new System.Drawing.Point(303, 1);
            this.size_group.Name = "size_group";
            this.size_group.Size = new System.Drawing.Size(197, 40);
            this.size_group.TabIndex = 9;
            this.size_group.TabStop = false;
            this.size_group.Text = "_size";
            // 
            // x
            // 
            this.x.AutoSize = true;
            this.x.Location = new System.Drawing.Point(87, 19);
            this.x.Name = "x";
            this.x.Size = new System.Drawing.Size(12, 13);
            this.x.TabIndex = 8;
            this.x.Text = "x";
            // 
            // toolTip
            // 
            this.toolTip.AutomaticDelay = 100;
            // 
            // ImageFormat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.size_group);
            this.Controls.Add(this.format_group);
            this.Name = "ImageFormat";
            this.Size = new System.Drawing.Size(503, 48);
            this.format_group.ResumeLayout(false);
            this.size_group.ResumeLayout(false);
            this.size_group.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
