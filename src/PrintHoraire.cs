using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.ComponentModel;
using System.IO;

namespace horaire
{
    /// <summary>
    /// Description résumée de PrintHoraire.
    /// </summary>
    public class PrintHoraire : System.Windows.Forms.Form
    {
        private System.Windows.Forms.PictureBox imgtoprint;
        private System.Windows.Forms.Button BTPRINT;
        private System.Windows.Forms.Button BTClose;

        private System.Drawing.Bitmap MyImage;

        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.Container components;

        public PrintHoraire()
        {
            //
            // Requis pour la prise en charge du Concepteur Windows Forms
            //
            InitializeComponent();
        }

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Code généré par le Concepteur Windows Form
        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.imgtoprint = new System.Windows.Forms.PictureBox();
            this.BTPRINT = new System.Windows.Forms.Button();
            this.BTClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // imgtoprint
            // 
            this.imgtoprint.Location = new System.Drawing.Point(40, 40);
            this.imgtoprint.Name = "imgtoprint";
            this.imgtoprint.Size = new System.Drawing.Size(900, 600);
            this.imgtoprint.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgtoprint.TabIndex = 0;
            this.imgtoprint.TabStop = false;
            // 
            // BTPRINT
            // 
            this.BTPRINT.Location = new System.Drawing.Point(112, 8);
            this.BTPRINT.Name = "BTPRINT";
            this.BTPRINT.Size = new System.Drawing.Size(376, 24);
            this.BTPRINT.TabIndex = 1;
            this.BTPRINT.Text = "Imprimer";
            this.BTPRINT.Click += new System.EventHandler(this.BTPRINT_Click);
            // 
            // BTClose
            // 
            this.BTClose.Location = new System.Drawing.Point(536, 8);
            this.BTClose.Name = "BTClose";
            this.BTClose.Size = new System.Drawing.Size(376, 24);
            this.BTClose.TabIndex = 1;
            this.BTClose.Text = "Fermer";
            this.BTClose.Click += new System.EventHandler(this.BTClose_Click);
            // 
            // PrintHoraire
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(992, 646);
            this.ControlBox = false;
            this.Controls.Add(this.BTPRINT);
            this.Controls.Add(this.imgtoprint);
            this.Controls.Add(this.BTClose);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1000, 680);
            this.MinimumSize = new System.Drawing.Size(1000, 680);
            this.Name = "PrintHoraire";
            this.Text = "Horaire";
            this.Load += new System.EventHandler(this.PrintHoraire_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.PrintHoraire_Closing);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// The bitmap holds the image file open while it lives, which is why Closing disposes it
        /// before deleting the file.
        /// </summary>
        private void PrintHoraire_Load(object sender, System.EventArgs e)
        {
            MyImage = new Bitmap("data\\print\\horaire.bmp");
            imgtoprint.Image = MyImage;
        }

        private void PrintHoraire_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The bitmap is released first because GDI+ keeps the file locked until then, and the
            // Delete below would fail on it.
            MyImage.Dispose();
            // The image file is removed on every close, so it must be written again before this
            // form is next opened.
            FileInfo file = new FileInfo("data\\print\\horaire.bmp");
            file.Delete();
        }

        private void BTPRINT_Click(object sender, System.EventArgs e)
        {
            //call the print dialog.
			PrintDocument printDocument = new PrintDocument();
			PrintDialog dialog = new PrintDialog();
			dialog.Document = printDocument;

			printDocument.PrintPage += new PrintPageEventHandler(this.myPrintDocument_PrintPage);

			//use DialogResult OK to start printing.
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				printDocument.Print();
			}
			dialog.Dispose();
			printDocument.Dispose();
        }

        /// <summary>
        /// Each page loads the file afresh instead of using MyImage, so the rotation below never
        /// turns the bitmap shown on screen.
        /// </summary>
        private void myPrintDocument_PrintPage(object sender, PrintPageEventArgs es)
        {
            Rectangle m = new Rectangle(0, 0, 0, 0);
            // The full page bounds are used, not the margins, so the image is stretched from edge
            // to edge.
            m = new Rectangle(0, 0, es.PageBounds.Width, es.PageBounds.Height);
            using (Image imgn = Image.FromFile("data\\print\\horaire.bmp"))
            {
                imgn.RotateFlip(RotateFlipType.Rotate90FlipNone);
                es.Graphics.DrawImage(imgn, m);
            }

            // The schedule always prints as a single page.
            es.HasMorePages = false;
        }

        private void BTClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
    }
}
