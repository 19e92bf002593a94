/*
 * Shows the stored photos of one defect and lets the user add new ones. The constructor starts two
 * workers: one loads the images and hands each to the UI thread, the other moves the progress bar
 * one step a second until the loader sets it to 100 and cancels it. Added photos go straight to
 * storage, and their IDs collect in NeueFotoIDs.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;

using NordeTro.BLL.Zugriff;

namespace NordeTro.Forms
{
	public partial class F_Fotos : Form
	{
		string m_MangelID = null;
		/// <summary>
		/// The picture box being built; the loader sets it and RefreshPanel adds it, so the two
		/// must run in turn.
		/// </summary>
		PictureBox m_pb;
		int m_percent = 0;
		/// <summary>The photos added in this dialog, so a defect not yet saved can take them when it is saved.</summary>
		public readonly System.Collections.Generic.List<string> NeueFotoIDs = new System.Collections.Generic.List<string>();
		private delegate void RefreshPanelDelegate();
		private delegate void RefreshProgressBarDelegate();

		public F_Fotos(string MangelID)
		{
			this.m_MangelID = MangelID;
			InitializeComponent();

			if (!backgroundWorker1.IsBusy) backgroundWorker1.RunWorkerAsync();		
			if (!backgroundWorker2.IsBusy) backgroundWorker2.RunWorkerAsync();
		}

		private void LoadFotos(string MangelID)
		{
			System.Data.DataTable Fotos = NordeTro.BLL.Zugriff.Maengel.GetFotosByMangelID(MangelID);

			if(Fotos != null)
			{
				foreach (System.Data.DataRow R in Fotos.Rows)
				{
					m_pb = new PictureBox();

					// Rows whose Bild is null or not a byte array are skipped.
					byte[] bild = R["Bild"] as byte[];

					if (bild != null)
					{
						using (MemoryStream ms = new MemoryStream(bild))
						{
							System.Drawing.Bitmap currentImage;
							// Copies the bitmap so the memory stream can be closed; GDI+ needs the
							// source stream open for as long as a bitmap read from it lives.
							using (Bitmap src = new Bitmap(ms)) currentImage = new Bitmap(src);
							m_pb.SizeMode = PictureBoxSizeMode.Zoom;
							m_pb.Image = currentImage;
							m_pb.DoubleClick += new EventHandler(m_pb_DoubleClick);

							// Invoke waits until the UI thread has added the box, so the next row
							// cannot replace m_pb first.
							this.RefreshPanel();
						}
					}
				}
			}
		
			m_percent = 100;
			RefreshProgressBar();
			backgroundWorker2.CancelAsync();
		}

		private void m_pb_DoubleClick(object sender, EventArgs e)
		{
			PictureBox m_pb = sender as PictureBox;

			//Bild zwischenspeichern 
			string gp = System.IO.Path.ChangeExtension(System.IO.Path.GetTempFileName(), "jpg");
			// Writes the picture to a temp .jpg and opens it with the program the shell assigns to
			// that extension.
			Bitmap logo = new Bitmap(m_pb.Image);
			logo.Save(@gp, System.Drawing.Imaging.ImageFormat.Jpeg);
			System.Diagnostics.Process.Start(gp);								
		}


		private void RefreshPanel()
		{

			if (!this.Disposing)
			{
				// Called from worker threads; Invoke reruns this method on the UI thread and
				// blocks until it is done.
				if (InvokeRequired)
				{
					this.Invoke(new RefreshPanelDelegate(this.RefreshPanel));
					return;
				}

				flpnlFotos.Controls.Add(m_pb);
			}
		}

		private void B_Chancel_Click(object sender, EventArgs e)
		{
			backgroundWorker1.CancelAsync();
			backgroundWorker2.CancelAsync();
			this.Close();
		}

		private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			this.LoadFotos(m_MangelID);		
		}

		private void backgroundWorker2_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			// The bar keeps its designer range 0 to 100. This worker starts in the constructor,
			// before the form has a handle, so it only counts in m_percent and RefreshProgressBar
			// sets the bar.
			m_percent = 0;

			while (!backgroundWorker2.CancellationPending)
			{
				int i = m_percent;
				// Wraps back to 0 after 100, so 100 gives 0 and 57 gives 58.
				if ((i + 1) > 100)
				{
					i = 0;
				}
				else
				{
					i = i + 1;
				}

				m_percent = i;
				RefreshProgressBar();

				System.Threading.Thread.Sleep(1000);
			}
		}

		private void RefreshProgressBar()
		{
			if (!this.Disposing)
			{
				if (InvokeRequired)
				{
					this.Invoke(new RefreshProgressBarDelegate(this.RefreshProgressBar));
					return;
				}

				pBar.Value = m_percent;
			}
		}

		private void btnNeuFoto_Click(object sender, EventArgs e)
		{
			OpenFileDialog file = new OpenFileDialog();
			file.Filter = "";
			ImageCodecInfo[] ImageCodecArray = ImageCodecInfo.GetImageEncoders();

			String seperator = string.Empty;
			foreach (ImageCodecInfo i in ImageCodecArray)
          {
				// Drops the first 8 characters of the codec name and turns "Codec" into "Dateien";
				// each encoder adds "Name (extensions)|extensions", joined by "|" from the second
				// entry on.
				String CodecName = i.CodecName.Substring(8).Replace("Codec", "Dateien").Trim();
				file.Filter = String.Format("{0}{1}{2} ({3})|{3}", file.Filter, seperator, CodecName, i.FilenameExtension);
				seperator = "|";
			}

			file.DefaultExt = ".png";

			if (file.ShowDialog() == DialogResult.OK)
			{
				string fullPath = file.FileName;
				string fileName = Path.GetFileName(fullPath);

				try
				{
					byte[] fotoDaten = GetDocument(fullPath);
					// Stores the file at once under this defect; the returned ID is kept so the
					// caller can use it.
					NeueFotoIDs.Add(NordeTro.BLL.Zugriff.Maengel.AddMangelFoto(m_MangelID, fotoDaten, fileName));						
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}
		}

		private static byte[] GetDocument(string filePath)
		{
			FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read);
			BinaryReader br = new BinaryReader(fs);

			// Reads the whole file in one call, sized by the stream length.
			byte[] data = br.ReadBytes((int)fs.Length);
			br.Close();
			fs.Close();

			return data;
		}


    }
}
