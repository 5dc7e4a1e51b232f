/*
 * Shows a dialog that displays and edits the drawing parameters held in a GeoParamStart, next to
 * the two control points of a SettingProjection in raw and converted form. The caller sets gsp and
 * sp, and optionally FileName, before showing the form. Load runs MonsterGeo.InitGeoStartValues on
 * gsp and sp, then fills the boxes. FormClosed writes the four edited numbers back into the same
 * gsp object, so the caller sees the changes through its own reference.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace MapInfoConverter
{
    public class FormChangeProjection : Form
    {
        /// <summary>
        /// Modified in place: it is read in Load and its four fields are written in FormClosed.
        /// </summary>
        public GeoParamStart gsp;
        public SettingProjection sp;
        public string FileName = "";

        public FormChangeProjection()
        {
            InitializeComponent();
        }

        private void FormChangeProjection_Load(object sender, EventArgs e)
        {
            simpleButton_OK.Focus();
            // If either object is missing, the form closes at once. FormClosed repeats the same
            // check, so nothing is written.
            if (gsp == null || sp == null)
            {
                Close();
                return;
            }
            // An empty FileName leaves the title unchanged.
            if (FileName.Length > 0) Text = Text + @" - " + FileName;
            textBox_TemplateProjection.Text = sp.ProjectionName;

            // 描画値読込
            MonsterGeo.InitGeoStartValues(gsp, sp);
            // The boxes show gsp as it stands after InitGeoStartValues has run. Values are
            // formatted in the current culture, which matches the double.TryParse calls in
            // FormClosed.
            txt_PixelOffsetX.Text = gsp.FalseEasting.ToString();
            txt_PixelOffsetY.Text = gsp.FalseNorthing.ToString();
            // txt_XBar holds CentralMeridian and txt_YBar holds ScaleFactor. FormClosed reads them
            // back into the same fields, so keep both methods matched.
            txt_XBar.Text = gsp.CentralMeridian.ToString();
            txt_YBar.Text = gsp.ScaleFactor.ToString();

            // 元データ
            if (sp.ControlPoints != null)
            {
                // ControlPoints X and Y are shown crossed: Y goes to the X boxes and X to the Y
                // boxes, and point 0 fills X1/Y2 while point 1 fills X2/Y1. Keep this mapping
                // matched with the converted boxes below.
                textBox_X1.Text = sp.ControlPoints[0].Y.ToString();
                // Indexes 0 and 1 are read directly, so ControlPoints needs at least two entries.
                textBox_Y2.Text = sp.ControlPoints[0].X.ToString();
                textBox_X2.Text = sp.ControlPoints[1].Y.ToString();
                textBox_Y1.Text = sp.ControlPoints[1].X.ToString();

                // 変換後データ
                if (!MonsterGeo.IsUnconvertedProjection(sp.GeoMethod))
                {
                    // A copy is converted, so sp keeps its pixel coordinates.
                    PointDouble[] points = { new PointDouble(sp.ControlPoints[0].X, sp.ControlPoints[0].Y), new PointDouble(sp.ControlPoints[1].X, sp.ControlPoints[1].Y) };
                    // Converts the array in place, and the results are printed with six decimals.
                    // When GeoMethod counts as unconverted, boxes X3 to Y4 stay empty.
                    MonsterGeo.ProjectedToGeographic(points, gsp, sp.GeoMethod);
                    textBox_X3.Text = points[0].Y.ToString(@"0.000000");
                    textBox_Y4.Text = points[0].X.ToString(@"0.000000");
                    textBox_X4.Text = points[1].Y.ToString(@"0.000000");
                    textBox_Y3.Text = points[1].X.ToString(@"0.000000");
                }
            }
        }

        /// <summary>
        /// Runs on every close path, not only OK. All four boxes are parsed before any assignment,
        /// so one bad value keeps gsp unchanged. For example, valid offsets with "abc" in txt_YBar
        /// write nothing.
        /// </summary>
        private void FormChangeProjection_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (gsp == null || sp == null) return;
            // 描画値書込
            double a, b, x, y;
            if (!double.TryParse(txt_PixelOffsetX.Text, out a)) return;
            if (!double.TryParse(txt_PixelOffsetY.Text, out b)) return;
            if (!double.TryParse(txt_YBar.Text, out y)) return;
            if (!double.TryParse(txt_XBar.Text, out x)) return;
            gsp.FalseEasting = a;
            gsp.FalseNorthing = b;
            gsp.CentralMeridian = x;
            gsp.ScaleFactor = y;

        }

        /// <summary>
        /// Only closes the form; saving happens in FormClosed. As the AcceptButton, it also
        /// responds to Enter.
        /// </summary>
        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            Close();
        }


        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true。破棄しない場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormChangeProjection));
            this.splitContainerControl_Base = new DevExpress.XtraEditors.SplitContainerControl();
            this.groupBox_TemplateProjection = new System.Windows.Forms.GroupBox();
            this.textBox_Y2 = new DevExpress.XtraEditors.TextEdit();
            this.textBox_X2 = new DevExpress.XtraEditors.TextEdit();
            this.textBox_Y1 = new DevExpress.XtraEditors.TextEdit();
            this.textBox_X1 = new DevExpress.XtraEditors.TextEdit();
            this.textBox_TemplateProjection = new DevExpress.XtraEditors.TextEdit();
            this.splitContainerControl_SplContainer = new DevExpress.XtraEditors.SplitContainerControl();
            this.groupBox_Projection = new System.Windows.Forms.GroupBox();
            this.txt_YBar = new DevExpress.XtraEditors.TextEdit();
            this.txt_XBar = new DevExpress.XtraEditors.TextEdit();
            this.txt_PixelOffsetY = new DevExpress.XtraEditors.TextEdit();
            this.txt_PixelOffsetX = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_YBar = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_XBar = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_PixelOffsetY = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_PixelOffsetX = new DevExpress.XtraEditors.LabelControl();
            this.groupBox_ProjectionChange = new System.Windows.Forms.GroupBox();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.textBox_Y4 = new DevExpress.XtraEditors.TextEdit();
            this.textBox_X4 = new DevExpress.XtraEditors.TextEdit();
            this.textBox_Y3 = new DevExpress.XtraEditors.TextEdit();
            this.textBox_X3 = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Base)).BeginInit();
            this.splitContainerControl_Base.SuspendLayout();
            this.groupBox_TemplateProjection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_Y2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_X2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_Y1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_X1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_TemplateProjection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_SplContainer)).BeginInit();
            this.splitContainerControl_SplContainer.SuspendLayout();
            this.groupBox_Projection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_YBar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_XBar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_PixelOffsetY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_PixelOffsetX.Properties)).BeginInit();
            this.groupBox_ProjectionChange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_Y4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_X4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_Y3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_X3.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl_Base
            // 
            this.splitContainerControl_Base.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl_Base.Horizontal = false;
            this.splitContainerControl_Base.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl_Base.Name = "splitContainerControl_Base";
            this.splitContainerControl_Base.Panel1.Controls.Add(this.groupBox_TemplateProjection);
            this.splitContainerControl_Base.Panel1.Text = "Panel1";
            this.splitContainerControl_Base.Panel2.Controls.Add(this.splitContainerControl_SplContainer);
            this.splitContainerControl_Base.Panel2.Text = "Panel2";
            this.splitContainerControl_Base.Size = new System.Drawing.Size(580, 395);
            this.splitContainerControl_Base.SplitterPosition = 123;
            this.splitContainerControl_Base.TabIndex = 0;
            this.splitContainerControl_Base.TabStop = true;
            this.splitContainerControl_Base.Text = "splitContainerControl_Base";
            // 
            // groupBox_TemplateProjection
            // 
            this.groupBox_TemplateProjection.Controls.Add(this.textBox_Y2);
            this.groupBox_TemplateProjection.Controls.Add(this.textBox_X2);
            this.groupBox_TemplateProjection.Controls.Add(this.textBox_Y1);
            this.groupBox_TemplateProjection.Controls.Add(this.textBox_X1);
            this.groupBox_TemplateProjection.Controls.Add(this.textBox_TemplateProjection);
            this.groupBox_TemplateProjection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_TemplateProjection.Location = new System.Drawing.Point(0, 0);
            this.groupBox_TemplateProjection.Name = "groupBox_TemplateProjection";
            this.groupBox_TemplateProjection.Size = new System.Drawing.Size(580, 123);
            this.groupBox_TemplateProjection.TabIndex = 0;
            this.groupBox_TemplateProjection.TabStop = false;
            // 
            // textBox_Y2
            // 
            this.textBox_Y2.Enabled = false;
            this.textBox_Y2.Location = new System.Drawing.Point(197, 89);
            this.textBox_Y2.Name = "textBox_Y2";
            this.textBox_Y2.Size = new System.Drawing.Size(186, 20);
            this.textBox_Y2.TabIndex = 3;
            // 
            // textBox_X2
            // 
            this.textBox_X2.Enabled = false;
            this.textBox_X2.Location = new System.Drawing.Point(381, 63);
            this.textBox_X2.Name = "textBox_X2";
            this.textBox_X2.Size = new System.Drawing.Size(186, 20);
            this.textBox_X2.TabIndex = 4;
            // 
            // textBox_Y1
            // 
            this.textBox_Y1.Enabled = false;
            this.textBox_Y1.Location = new System.Drawing.Point(197, 37);
            this.textBox_Y1.Name = "textBox_Y1";
            this.textBox_Y1.Size = new System.Drawing.Size(186, 20);
            this.textBox_Y1.TabIndex = 1;
            // 
            // textBox_X1
            // 
            this.textBox_X1.Enabled = false;
            this.textBox_X1.Location = new System.Drawing.Point(12, 63);
            this.textBox_X1.Name = "textBox_X1";
            this.textBox_X1.Size = new System.Drawing.Size(186, 20);
            this.textBox_X1.TabIndex = 2;
            // 
            // textBox_TemplateProjection
            // 
            this.textBox_TemplateProjection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_TemplateProjection.Location = new System.Drawing.Point(6, 12);
            this.textBox_TemplateProjection.Name = "textBox_TemplateProjection";
            this.textBox_TemplateProjection.Properties.ReadOnly = true;
            this.textBox_TemplateProjection.Size = new System.Drawing.Size(568, 20);
            this.textBox_TemplateProjection.TabIndex = 0;
            this.textBox_TemplateProjection.TabStop = false;
            // 
            // splitContainerControl_SplContainer
            // 
            this.splitContainerControl_SplContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl_SplContainer.Horizontal = false;
            this.splitContainerControl_SplContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl_SplContainer.Name = "splitContainerControl_SplContainer";
            this.splitContainerControl_SplContainer.Panel1.Controls.Add(this.groupBox_Projection);
            this.splitContainerControl_SplContainer.Panel1.Text = "Panel1";
            this.splitContainerControl_SplContainer.Panel2.Controls.Add(this.groupBox_ProjectionChange);
            this.splitContainerControl_SplContainer.Panel2.Text = "Panel2";
            this.splitContainerControl_SplContainer.Size = new System.Drawing.Size(580, 267);
            this.splitContainerControl_SplContainer.SplitterPosition = 134;
            this.splitContainerControl_SplContainer.TabIndex = 0;
            this.splitContainerControl_SplContainer.TabStop = true;
            this.splitContainerControl_SplContainer.Text = "splitContainerControl_SplContainer";
            // 
            // groupBox_Projection
            // 
            this.groupBox_Projection.Controls.Add(this.txt_YBar);
            this.groupBox_Projection.Controls.Add(this.txt_XBar);
            this.groupBox_Projection.Controls.Add(this.txt_PixelOffsetY);
            this.groupBox_Projection.Controls.Add(this.txt_PixelOffsetX);
            this.groupBox_Projection.Controls.Add(this.labelControl_YBar);
            this.groupBox_Projection.Controls.Add(this.labelControl_XBar);
            this.groupBox_Projection.Controls.Add(this.labelControl_PixelOffsetY);
            this.groupBox_Projection.Controls.Add(this.labelControl_PixelOffsetX);
            this.groupBox_Projection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_Projection.Location = new System.Drawing.Point(0, 0);
            this.groupBox_Projection.Name = "groupBox_Projection";
            this.groupBox_Projection.Size = new System.Drawing.Size(580, 134);
            this.groupBox_Projection.TabIndex = 0;
            this.groupBox_Projection.TabStop = false;
            // 
            // txt_YBar
            // 
            this.txt_YBar.Location = new System.Drawing.Point(156, 97);
            this.txt_YBar.Name = "txt_YBar";
            this.txt_YBar.Size = new System.Drawing.Size(146, 20);
            this.txt_YBar.TabIndex = 3;
            // 
            // txt_XBar
            // 
            this.txt_XBar.Location = new System.Drawing.Point(156, 71);
            this.txt_XBar.Name = "txt_XBar";
            this.txt_XBar.Size = new System.Drawing.Size(146, 20);
            this.txt_XBar.TabIndex = 2;
            // 
            // txt_PixelOffsetY
            // 
            this.txt_PixelOffsetY.Location = new System.Drawing.Point(156, 45);
            this.txt_PixelOffsetY.Name = "txt_PixelOffsetY";
            this.txt_PixelOffsetY.Size = new System.Drawing.Size(146, 20);
            this.txt_PixelOffsetY.TabIndex = 1;
            // 
            // txt_PixelOffsetX
            // 
            this.txt_PixelOffsetX.Location = new System.Drawing.Point(156, 19);
            this.txt_PixelOffsetX.Name = "txt_PixelOffsetX";
            this.txt_PixelOffsetX.Size = new System.Drawing.Size(146, 20);
            this.txt_PixelOffsetX.TabIndex = 0;
            // 
            // labelControl_YBar
            // 
            this.labelControl_YBar.Location = new System.Drawing.Point(12, 100);
            this.labelControl_YBar.Name = "labelControl_YBar";
            this.labelControl_YBar.Size = new System.Drawing.Size(126, 13);
            this.labelControl_YBar.TabIndex = 7;
            this.labelControl_YBar.Text = "Pixel Resolution(Width)";
            // 
            // labelControl_XBar
            // 
            this.labelControl_XBar.Location = new System.Drawing.Point(12, 74);
            this.labelControl_XBar.Name = "labelControl_XBar";
            this.labelControl_XBar.Size = new System.Drawing.Size(63, 13);
            this.labelControl_XBar.TabIndex = 6;
            this.labelControl_XBar.Text = "Pixel Height";
            // 
            // labelControl_PixelOffsetY
            // 
            this.labelControl_PixelOffsetY.Location = new System.Drawing.Point(12, 48);
            this.labelControl_PixelOffsetY.Name = "labelControl_PixelOffsetY";
            this.labelControl_PixelOffsetY.Size = new System.Drawing.Size(73, 13);
            this.labelControl_PixelOffsetY.TabIndex = 5;
            this.labelControl_PixelOffsetY.Text = "Pixel Offset(Y)";
            // 
            // labelControl_PixelOffsetX
            // 
            this.labelControl_PixelOffsetX.Location = new System.Drawing.Point(12, 22);
            this.labelControl_PixelOffsetX.Name = "labelControl_PixelOffsetX";
            this.labelControl_PixelOffsetX.Size = new System.Drawing.Size(67, 13);
            this.labelControl_PixelOffsetX.TabIndex = 4;
            this.labelControl_PixelOffsetX.Text = "Pixel Offset(X)";
            // 
            // groupBox_ProjectionChange
            // 
            this.groupBox_ProjectionChange.Controls.Add(this.simpleButton_OK);
            this.groupBox_ProjectionChange.Controls.Add(this.textBox_Y4);
            this.groupBox_ProjectionChange.Controls.Add(this.textBox_X4);
            this.groupBox_ProjectionChange.Controls.Add(this.textBox_Y3);
            this.groupBox_ProjectionChange.Controls.Add(this.textBox_X3);
            this.groupBox_ProjectionChange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_ProjectionChange.Location = new System.Drawing.Point(0, 0);
            this.groupBox_ProjectionChange.Name = "groupBox_ProjectionChange";
            this.groupBox_ProjectionChange.Size = new System.Drawing.Size(580, 128);
            this.groupBox_ProjectionChange.TabIndex = 0;
            this.groupBox_ProjectionChange.TabStop = false;
            // 
            // simpleButton_OK
            // 
            this.simpleButton_OK.Location = new System.Drawing.Point(12, 93);
            this.simpleButton_OK.Name = "simpleButton_OK";
            this.simpleButton_OK.Size = new System.Drawing.Size(75, 23);
            this.simpleButton_OK.TabIndex = 0;
            this.simpleButton_OK.Text = "OK";
            this.simpleButton_OK.Click += new System.EventHandler(this.simpleButton_OK_Click);
            // 
            // textBox_Y4
            // 
            this.textBox_Y4.Enabled = false;
            this.textBox_Y4.Location = new System.Drawing.Point(197, 71);
            this.textBox_Y4.Name = "textBox_Y4";
            this.textBox_Y4.Size = new System.Drawing.Size(186, 20);
            this.textBox_Y4.TabIndex = 3;
            // 
            // textBox_X4
            // 
            this.textBox_X4.Enabled = false;
            this.textBox_X4.Location = new System.Drawing.Point(381, 45);
            this.textBox_X4.Name = "textBox_X4";
            this.textBox_X4.Size = new System.Drawing.Size(186, 20);
            this.textBox_X4.TabIndex = 4;
            // 
            // textBox_Y3
            // 
            this.textBox_Y3.Enabled = false;
            this.textBox_Y3.Location = new System.Drawing.Point(197, 19);
            this.textBox_Y3.Name = "textBox_Y3";
            this.textBox_Y3.Size = new System.Drawing.Size(186, 20);
            this.textBox_Y3.TabIndex = 1;
            // 
            // textBox_X3
            // 
            this.textBox_X3.Enabled = false;
            this.textBox_X3.Location = new System.Drawing.Point(12, 45);
            this.textBox_X3.Name = "textBox_X3";
            this.textBox_X3.Size = new System.Drawing.Size(186, 20);
            this.textBox_X3.TabIndex = 2;
            // 
            // FormChangeProjection
            // 
            this.AcceptButton = this.simpleButton_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(580, 395);
            this.Controls.Add(this.splitContainerControl_Base);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormChangeProjection";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Change Projection";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormChangeProjection_FormClosed);
            this.Load += new System.EventHandler(this.FormChangeProjection_Load);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Base)).EndInit();
            this.splitContainerControl_Base.ResumeLayout(false);
            this.groupBox_TemplateProjection.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textBox_Y2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_X2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_Y1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_X1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_TemplateProjection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_SplContainer)).EndInit();
            this.splitContainerControl_SplContainer.ResumeLayout(false);
            this.groupBox_Projection.ResumeLayout(false);
            this.groupBox_Projection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_YBar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_XBar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_PixelOffsetY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_PixelOffsetX.Properties)).EndInit();
            this.groupBox_ProjectionChange.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textBox_Y4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_X4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_Y3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_X3.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private SplitContainerControl splitContainerControl_Base;
        private GroupBox groupBox_ProjectionChange;
        private GroupBox groupBox_TemplateProjection;
        private TextEdit textBox_TemplateProjection;
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private IContainer components;
        private SplitContainerControl splitContainerControl_SplContainer;
        private GroupBox groupBox_Projection;
        /// <summary>
        /// Display-only raw control-point boxes, disabled and filled in Load.
        /// </summary>
        private TextEdit textBox_Y2;
        private TextEdit textBox_X2;
        private TextEdit textBox_Y1;
        private TextEdit textBox_X1;
        /// <summary>
        /// The only editable value boxes; their contents go back to gsp on close.
        /// </summary>
        private TextEdit txt_YBar;
        private TextEdit txt_XBar;
        private TextEdit txt_PixelOffsetY;
        private TextEdit txt_PixelOffsetX;
        private LabelControl labelControl_YBar;
        private LabelControl labelControl_XBar;
        private LabelControl labelControl_PixelOffsetY;
        private LabelControl labelControl_PixelOffsetX;
        private SimpleButton simpleButton_OK;
        /// <summary>
        /// Disabled boxes for the converted control points.
        /// </summary>
        private TextEdit textBox_Y4;
        private TextEdit textBox_X4;
        private TextEdit textBox_Y3;
        private TextEdit textBox_X3;
    }
}
