/*
 * Extends the generic GIS import dialog with WMS controls: an image-format picker and a folder
 * chooser for saved maps, stacked below the CRS selector, plus two insert buttons. Choosing a
 * server loads its capabilities into model and fills the layers, formats, CRS list and range, and
 * checking a layer recomputes the range. Insert validates every control, gathers the choices into
 * WMS_SelectedParams and runs a new WMS_Importer, while the area button reuses one importer kept
 * by the dialog.
 */
using Library;
using System;


namespace WMS.Dialogs
{
    using GIS;
    using GIS.Controls;
    using GIS.Dialog;
    using GIS.Model;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using WMS.Dialogs.Controls;
    using WMS.Model;

    public class WMS_Import_dlg : Gis_Import_dlg
    {
        private ImageFormat imageFormat;
        private Library.Controls.FileLocalizator mapLocalizator;
        private IContainer components;
        private Button Insert_btn;
        /// <summary>
        /// Created once with the dialog and reused by every area insert; SetParams replaces its
        /// parameters and output file each time.
        /// </summary>
        protected WMS_Importer inAreaImporter = new WMS_Importer();
        private Button InsertArea_btn;

        /// <summary>
        /// Starts empty and is replaced when a server's capabilities load; layer, style, CRS and
        /// range selection all read it.
        /// </summary>
        private WMSCapabilities model = new WMSCapabilities();

        public WMS_Import_dlg(ITextProvider texts, GisServers servers, string maps, Projections projections, DotSpatial.Projections.ProjectionInfo activeProjection)
            : base(texts, projections, activeProjection)
        {
            // The controls must exist before the servers and map folder are set, because the
            // MapsLocalization setter writes into the localizator that Initialize creates.
            this.InitializeComponent();
            this.Initialize();

            gisServers.SetServers(servers);
            this.MapsLocalization = maps;
        }

        public override void Initialize()
        {
            // Grows the form by 100 pixels for the two controls added below, which are 48 and 50
            // pixels tall.
            Height += 100;

            base.Initialize();

            // Order matters: the localizator is placed at the bottom of the image-format control,
            // which is placed at the bottom of crc.
            InitFormat();
            InitMapsLocalizator();
            InitIcon();
            InitLayerSelectedEvent();
        }

        private void InitFormat()
        {
            imageFormat = new ImageFormat(_txts);
            imageFormat.Top = crc.Bottom;
            imageFormat.Width = calCtrlWidt_Without_UnoifficialDataField();

            Controls.Add(imageFormat);
        }

        private void InitMapsLocalizator()
        {
            mapLocalizator = new Library.Controls.FileLocalizator(_txts);

            mapLocalizator.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            mapLocalizator.Top = imageFormat.Bottom;
            mapLocalizator.Left = DefaultMargin.Left;
            mapLocalizator.Width = calCtrlWidt_Without_UnoifficialDataField();
            mapLocalizator.Height = 50;
            mapLocalizator.GroupText = _txts.get("IDS_WMS_MapsLocalization_Group");
            mapLocalizator.CUE = _txts.get("IDS_WMS_MapsLocalization_CUE");

            Controls.Add(mapLocalizator);
        }

        private void InitIcon()
        {
            // Converts the wms_32 bitmap resource into the form icon through its native icon
            // handle.
            this.Icon = System.Drawing.Icon.FromHandle(Properties.Resources.wms_32.GetHicon());
        }

        private void InitLayerSelectedEvent()
        {
            datas.NodeChecked += new EventHandler<DataEventArgs>(OnLayerSelected);
        }

        private void OnLayerSelected(object sender, DataEventArgs e)
        {
            // Recomputes the range from the model for the layers just checked, in the current CRS.
            this.range.Range = WMS_RangeReader.Range(model, e.LayerNames, CRC);
        }

        public string MapsLocalization
        {
            get
            {
                return mapLocalizator.SelectedPath;
            }
            set
            {
                mapLocalizator.SelectedPath = value;
            }
        }

        protected override void InitLabels()
        {
            base.InitLabels();

            Insert_btn.Text = _txts.get("IDS_Button_Insert");
            InsertArea_btn.Text = _txts.get("IDS_WMS_InsertArea_btn_label");
        }

        private IServersRepository ConfigServersRepo
        {
            get
            {
                return gisServers.GetServers();
            }
        }

        /// <summary>
        /// Loads the chosen server's configuration. An ErrorConfigProvider only prints its message
        /// and keeps the previous model. Any other config that is not WMSCapabilities makes model
        /// null, and the resulting NullReferenceException on the next line is caught and only
        /// written to the console.
        /// </summary>
        protected override void OnServerSelected(object sender, GIS.Controls.ServerEventArgs e)
        {
            try
            {
                IGisDataConfig config = ConfigServersRepo.GetConfig(e.Adress);

                if (config is GIS.Model.ErrorConfigProvider) // something has happend while configuring given server
                {
                    Print((config as GIS.Model.ErrorConfigProvider).ErrorStatus.Message);
                    return;
                }
                model = config as WMSCapabilities;
                // The server is attached after loading because WMS_SelectedParams reads Server
                // through Capabilities.
                model.Server = new WMSServer(e.Adress);
                Display(e.Adress, model);
            }
            catch (SystemException ex)
            {
                System.Console.Write(ex.ToString());
            }
        }

        private void Display(string Adress, WMSCapabilities capabilities)
        {
            datas.Display(Adress, capabilities.Layers.Titles);
            imageFormat.Display(capabilities);

            // The CRS list is filled before the range is computed, since the range call reads CRC.
            this.crc.Display(capabilities.CRS.Projections, capabilities.CRS.DefaultProjection);
            this.range.Range = WMS_RangeReader.Range(capabilities, CRC);

        }

        protected virtual void Insert_Click(object sender, EventArgs e)
        {
            Insert();
        }

        protected virtual WMS_Importer NewImporter() { return new WMS_Importer(SelectedParams(), this.MapsLocalization); }

        /// <summary>
        /// Returns false without downloading when any control is invalid. Otherwise a fresh
        /// importer built from the current selections downloads the map, and any status other than
        /// OK is printed and returns false.
        /// </summary>
        protected virtual bool Insert()
        {
            if (validateForInsertMap() == false)
                return false;

            WMS_Importer wmsImporter = NewImporter();
            wmsImporter.Evaluate();
            if (wmsImporter.Result != WMS_Importer.Status.OK)
            {
                this.Print(wmsImporter.Result);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Every check runs even after a failure, so all controls are validated in one click.
        /// </summary>
        protected virtual bool validateForInsertMap()
        {
            bool isValid = true;

            if (gisServers.IsValidServer() == false)
                isValid = false;

            if (datas.IsValidData() == false)
                isValid = false;

            if (range.IsRangeValid() == false)
                isValid = false;

            if (crc.IsValidCRS() == false)
                isValid = false;

            if (imageFormat.IsValidFormat() == false)
                isValid = false;

            if (mapLocalizator.IsValidLocalization() == false)
                isValid = false;

            return isValid;
        }

        private WMSLayers layers()
        {
            return model.Layers.Select(datas.Data());
        }

        /// <summary>
        /// Calls layers() again, so the styles come from the same checked selection as Layers.
        /// </summary>
        private WMSStyles styles() { return layers().GetStyles(); }

        private WMSCoordinates crs()
        {
            // The CRS pairs the server version with the current CRC.
            return new WMSEPSG_fixed(model.Version, this.CRC);
        }

        private WMSImage image() { return imageFormat.Image; }

        private BBox selbbox() { return this.range.Bbox; }

        /// <summary>
        /// A SystemException while gathering any value is printed and yields an empty parameter
        /// object whose Validate returns false.
        /// </summary>
        protected WMS_SelectedParams SelectedParams()
        {
            try
            {
                return new WMS_SelectedParams()
                {
                    Layers = layers(),
                    Styles = styles(),
                    Image = image(),
                    CRS = crs(),
                    Range = selbbox(),
                    Capabilities = this.model

                };
            }
            catch (SystemException e)
            {
                WMSPrinter.Print(e);
                return new WMS_SelectedParams();
            }
        }

        private void InsertArea_btn_Click(object sender, EventArgs e)
        {
            InsertInRange();
        }

        /// <summary>
        /// Does nothing when validation fails; otherwise loads the current selections into the
        /// shared importer and downloads, and unlike Insert it does not report Result.
        /// </summary>
        private void InsertInRange()
        {
            if (inAreaImporter == null || validateForInsertMap() == false) return;
            inAreaImporter.SetParams(SelectedParams(), this.MapsLocalization);
            inAreaImporter.Evaluate();
        }

        #region Service
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Designer

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.Insert_btn = new System.Windows.Forms.Button();
            this.InsertArea_btn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // Insert_btn
            //
            this.Insert_btn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Insert_btn.Location = new System.Drawing.Point(12, 621);
            this.Insert_btn.Name = "Insert_btn";
            this.Insert_btn.Size = new System.Drawing.Size(113, 23);
            this.Insert_btn.TabIndex = 9;
            this.Insert_btn.Text = "IDS_WMS_Insert_btn";
            this.Insert_btn.UseVisualStyleBackColor = true;
            this.Insert_btn.Click += new System.EventHandler(this.Insert_Click);
            //
            // InsertArea_btn
            //
            this.InsertArea_btn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.InsertArea_btn.Location = new System.Drawing.Point(131, 621);
            this.InsertArea_btn.Name = "InsertArea_btn";
            this.InsertArea_btn.Size = new System.Drawing.Size(113, 23);
            this.InsertArea_btn.TabIndex = 11;
            this.InsertArea_btn.Text = "IDS_WMS_InsertArea_btn";
            this.InsertArea_btn.UseVisualStyleBackColor = true;
            this.InsertArea_btn.Click += new System.EventHandler(this.InsertArea_btn_Click);
            //
            // WMS_Import_dlg
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(654, 651);
            this.Controls.Add(this.InsertArea_btn);
            this.Controls.Add(this.Insert_btn);
            this.Name = "WMS_Import_dlg";
            this.Text = "WMS_Import_dlg";
            this.ResumeLayout(false);
        }
        #endregion
        #endregion

    }
}
