/*
 * Handles the image menu actions, splits an archive of the image cache into size-capped package
 * volumes and restores it, and imports a picture into that cache. The import can first convert a
 * RAW file to TIFF with dcraw_emu.exe, then removes the picture's old cache files, cuts tiles and
 * a thumbnail, and writes a .elab text record before loading the picture. getPosInTiff builds
 * views from cached tile bitmaps held in dicBmp. dicBmp is shared with a prefetch thread that
 * loads tiles near the view and evicts distant ones. Both sides lock dicBmp. The path of the
 * current image is kept in toolStripTiffName.Text, and the open Tiff handle is closed before
 * archive or conversion work.
 */
#region
	using System;
	using System.Collections.Generic;
	using System.Threading;
	using System.Drawing;
	using System.Data;
	using System.Windows.Forms;
	using System.Diagnostics;
	using System.IO;
	using System.IO.Packaging;
	#endregion

#region
	using System.Drawing.Imaging;
	using System.Drawing.Drawing2D;
	using BitMiracle.LibTiff.Classic;
#endregion

namespace VeryLargeImageManager 
{
	public partial class PosterImage : System.Windows.Forms.Form
	{
		private void tsmi0_Click(object sender, EventArgs e)
		{
			this.disableApp();
			// The previews on the file selection form are disposed first so that their bitmaps no
			// longer hold image files before closeAll runs.
			if(fSelectFile.picFile0.Image != null) { fSelectFile.picFile0.Image.Dispose(); fSelectFile.picFile0.Image = null; }
			if(fSelectFile.picFile1.Image != null) { fSelectFile.picFile1.Image.Dispose(); fSelectFile.picFile1.Image = null; }
			if(fSelectFile.picFile2.Image != null) { fSelectFile.picFile2.Image.Dispose(); fSelectFile.picFile2.Image = null; }
			if(fSelectFile.picFile3.Image != null) { fSelectFile.picFile3.Image.Dispose(); fSelectFile.picFile3.Image = null; }
			if(fSelectFile.picFile4.Image != null) { fSelectFile.picFile4.Image.Dispose(); fSelectFile.picFile4.Image = null; }
			this.closeAll();
			// The quality comes from the menu item name. For example, "MediumToolStripMenuItem"
			// becomes "Medium" and gives 66. Any name other than Best, Medium or Low leaves perc
			// at 0.
			string qualityName = ((ToolStripMenuItem)sender).Name.Replace("ToolStripMenuItem","");
			int perc = 0;
			if(qualityName.Equals("Best")){
				perc = 100;
			}
			if(qualityName.Equals("Medium")){
				perc = 66;
			}
			if(qualityName.Equals("Low")){
				perc = 33;
			}


			
			this.reduceImage(fSelectFile.lblFile0.Text, perc);

			// An empty name is passed when the menu is rebuilt after the reduction.
			this.makeMenu("");
			this.enableApp();
		}
		/// <summary>
		/// Asks the user about a donation. On Yes it shows the Donate dialog modally, but only if
		/// none is already open. It then disposes the dialog and clears the field, so the next
		/// click builds a new one.
		/// </summary>
		private void tsmi1_Click(object sender, EventArgs e)
		{
				string msg = "You need to make a donation to activate this feature.\n" +
					"Would you like to make a donation?";
				DialogResult res = MessageBox.Show(msg, General.APP_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Information);
				if(res == DialogResult.Yes){
					if(this.donate == null || this.donate.IsDisposed){
						this.donate = new Donate(0);
						this.donate.ShowDialog(this);
						this.donate.Dispose(); this.donate = null;
					}	
				}
		}
		/// <summary>
		/// Same donation prompt and modal Donate dialog as tsmi1_Click.
		/// </summary>
		private void tsmi2_Click(object sender, EventArgs e)
		{
				string msg = "You need to make a donation to activate this feature.\n" +
					"Would you like to make a donation?";
				DialogResult res = MessageBox.Show(msg, General.APP_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Information);
				if(res == DialogResult.Yes){
					if(this.donate == null || this.donate.IsDisposed){
						this.donate = new Donate(0);
						this.donate.ShowDialog(this);
						this.donate.Dispose(); this.donate = null;
					}	
				}
		}
		/// <summary>
		/// Same donation prompt and modal Donate dialog as tsmi1_Click.
		/// </summary>
		private void tsmi3_Click(object sender, EventArgs e)
		{
				string msg = "You need to make a donation to activate this feature.\n" +
					"Would you like to make a donation?";
				DialogResult res = MessageBox.Show(msg, General.APP_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Information);
				if(res == DialogResult.Yes){
					if(this.donate == null || this.donate.IsDisposed){
						this.donate = new Donate(0);
						this.donate.ShowDialog(this);
						this.donate.Dispose(); this.donate = null;
					}	
				}
		}
		/// <summary>
		/// Same donation prompt and modal Donate dialog as tsmi1_Click.
		/// </summary>
		private void tsmi4_Click(object sender, EventArgs e)
		{
				string msg = "You need to make a donation to activate this feature.\n" +
					"Would you like to make a donation?";
				DialogResult res = MessageBox.Show(msg, General.APP_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Information);
				if(res == DialogResult.Yes){
					if(this.donate == null || this.donate.IsDisposed){
						this.donate = new Donate(0);
						this.donate.ShowDialog(this);
						this.donate.Dispose(); this.donate = null;
					}	
				}
		}

		/// <summary>
		/// The clicked menu item's text is the image name passed to loadFile. Zoom is reset to
		/// level 1 and 100 percent before the load, so the image opens unzoomed.
		/// </summary>
		void MenuFileSelect(object sender, System.EventArgs e)
		{
			closeAll();
			this.disableApp();
			this.zoomLevel = 1;
			this.zoomPerc = 100;
			this.tiffCatalogueToolStripMenuItem.Enabled = true;
			this.loadFile(((ToolStripMenuItem)sender).Text);
			this.enableApp();
		}
		
		/// <summary>
		/// Adds one file to a package under its bare file name. An existing part with that name is
		/// deleted first, so adding the same file again replaces it rather than failing.
		/// OpenOrCreate lets the first call create the volume.
		/// </summary>
		private void AddFileToZip(string zipFilename, string fileToAdd)
		{
			using (Package zip = System.IO.Packaging.Package.Open(zipFilename, FileMode.OpenOrCreate))
			{
				string destFilename = Path.GetFileName(fileToAdd);
				Uri uri = PackUriHelper.CreatePartUri(new Uri(destFilename, UriKind.Relative));
				if (zip.PartExists(uri))
				{
					zip.DeletePart(uri);
				}
				PackagePart part = zip.CreatePart(uri, "", CompressionOption.Normal);
				using (FileStream fileStream = new FileStream(fileToAdd, FileMode.Open, FileAccess.Read))
				{
					using (Stream dest = part.GetStream())
					{
						CopyStream(fileStream, dest);
					}
				}
			}
		}
		
		private void ExtractFilesFromZip(string zipFilename, List<string> lstImages  )
		{
			// All volumes of a split package are found by the package's file name plus anything
			// after it, e.g. cat.vlimb, cat.vlimb.000001. GetFiles gives no ordering guarantee, but
			// each volume holds whole files, so order only changes progress.
			FileInfo[] lstFiles = (new DirectoryInfo(Path.GetDirectoryName(zipFilename))).GetFiles(Path.GetFileName(zipFilename) + "*");
			// The progress step per volume. With no matching volumes the loop does not run, so
			// this division result is never shown.
			double perc = 100.0 / lstFiles.Length;
			
			for( int i = 0; i<lstFiles.Length; i++){
				
				using (Package zip = System.IO.Packaging.Package.Open(lstFiles[i].FullName, FileMode.Open)){
					PackagePartCollection parts = zip.GetParts();
					
					foreach (PackagePart part in parts){
						// A part URI such as "/img.elab" becomes "\img.elab", which is appended
						// directly to the images folder path.
						string finalFile = part.Uri.ToString().Replace("/","\\");
						string imagesDir = Path.GetFullPath(General.getRootPath() + "images\\");
						string targetFile = Path.GetFullPath(General.getRootPath() + "images"+ finalFile);
						// Parts whose resolved path would land outside the images folder are
						// skipped and not written.
						if (!targetFile.StartsWith(imagesDir, StringComparison.OrdinalIgnoreCase)){
							continue;
						}
						// Each .elab part names one imported image, added to lstImages by its base
						// name.
						if (Path.GetExtension(finalFile).Equals(".elab", StringComparison.InvariantCultureIgnoreCase)){
							lstImages.Add(Path.GetFileNameWithoutExtension(finalFile));  
						}
						using (FileStream fileStream = new FileStream(targetFile, FileMode.Create, FileAccess.ReadWrite)){
							using (Stream source = part.GetStream()){
								// The buffer is capped at BUFFER_SIZE and is smaller for a short
								// part. For an empty part, Read returns 0 at once and an empty
								// file is created.
								long len = source.Length < BUFFER_SIZE ? source.Length : BUFFER_SIZE;
								byte[] bytes = new byte[len];
								int read = 0;
								while ((read = source.Read(bytes, 0, bytes.Length)) != 0){
									fileStream.Write(bytes, 0, read);
									Application.DoEvents();
								}
							}
						}
					}
				}

				// Progress is shown after each volume as perc times the volume index, so it shows
				// 0% after the first volume and never reaches 100%.
				toolStripStatus.Text = "Importing VLIMB file... " + (int)(perc * i) + "%";
				Application.DoEvents();
			}

		}

		/// <summary>
		/// Copies by chunks of at most BUFFER_SIZE bytes, pumping UI events after each chunk. A
		/// zero-length input gives a zero-length buffer, and the first Read ends the loop.
		/// </summary>
		private void CopyStream(FileStream inputStream, System.IO.Stream outputStream)
		{
			long len = inputStream.Length < BUFFER_SIZE ? inputStream.Length : BUFFER_SIZE;
			byte[] bytes = new byte[len];
			int read = 0;
			while ((read = inputStream.Read(bytes, 0, bytes.Length)) != 0)
			{
				outputStream.Write(bytes, 0, read);
				Application.DoEvents();
			}
		}
		
		/// <summary>
		/// Writes files from the images folder into a package named compressedFileName plus
		/// numbered overflow volumes. A null filesToBackup means every file in that folder, which
		/// is a full backup; otherwise the given files are exported. The status and completion
		/// texts differ between the two cases. The method returns true whenever it completes.
		/// </summary>
		private bool backupCatalogue(string compressedFileName, FileInfo[] filesToBackup){
			
			string finalCompressedFileName = compressedFileName;
			bool backupAll = filesToBackup == null;
			
			// The open TIFF is closed before the archive work starts.
			if(tif != null) tif.Close();
			
			if(backupAll) {
				toolStripStatus.Text = "Backuping catalogue... ";
			}else{
				toolStripStatus.Text = "Exporting image... ";
			}
			Application.DoEvents();
			
			// Every existing volume of the archive (its file name, then anything after it) is
			// deleted first, so volumes left from an earlier, larger backup are not mixed into this
			// one.
			FileInfo[] lstFiles = (new DirectoryInfo(Path.GetDirectoryName(compressedFileName))).GetFiles(Path.GetFileName(compressedFileName) + "*");
			double perc = 0;
			foreach( var currFile in lstFiles){
				currFile.Delete();
			}
			
			if(filesToBackup == null){
				filesToBackup = (new DirectoryInfo(General.getRootPath() + "images\\")).GetFiles();
			}
			
			// With an empty folder this division gives infinity, but the loop below does not run.
			perc = 100.0 / filesToBackup.Length;
			int volume = 0;
			
			for( int i = 0; i <filesToBackup.Length; i++){
				AddFileToZip( compressedFileName, filesToBackup[i].FullName);
				{
					// The size is checked only after a file is added, so a volume can pass
					// 9,000,000 bytes by up to one file. For example, if cat.vlimb reaches 9.2 MB,
					// the next file starts cat.vlimb.000001, and the volume after that is
					// cat.vlimb.000002.
					if((new FileInfo(compressedFileName)).Length > 9000000)
					{
					  volume ++;
					  compressedFileName = finalCompressedFileName + "." + volume.ToString("000000");
					}
				}
				
				if(backupAll) {
					toolStripStatus.Text = "Backuping catalogue... " + (int)(perc * i) + "%";
				}else{
					toolStripStatus.Text = "Exporting image... " + (int)(perc * i) + "%";
				}
				Application.DoEvents();
			}
			
			toolStripStatus.Text = "";
			if(backupAll){
				MessageBox.Show("Catalogue backup completed!", General.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}else{
				MessageBox.Show("Image exported!", General.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			return true;
		}
		
		/// <summary>
		/// Closes the open TIFF, then extracts every volume of the archive into the images folder.
		/// It reports the imported .elab base names through lstImages. Extraction exceptions
		/// propagate; otherwise it returns true.
		/// </summary>
		private bool restoreCatalogue(string compressedFileName, List<string> lstImages)
		{
			if(tif != null) tif.Close();
			
			toolStripStatus.Text = "Importing VLIMB file... ";
			Application.DoEvents();
			
			this.ExtractFilesFromZip( compressedFileName, lstImages  );

			
			
			toolStripStatus.Text = "";
			MessageBox.Show(Path.GetFileName(compressedFileName) + " imported!", General.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
			return true;
		}

		
		
		/// <summary>
		/// Asks for dcraw_emu flags, runs dcraw_emu.exe on the RAW file, and waits on the UI thread
		/// while pumping events. It then renames its output from name.ext.tiff to name.tiff,
		/// replacing any earlier name.tiff, and returns the new path. Any line on the tool's error
		/// stream aborts with an exception carrying the last such line.
		/// </summary>
		private string convertToTIFF(string filename)
		{
			if(tif != null) tif.Close();
			
			FrmRAWFlags fFlags = new FrmRAWFlags();
			
			DialogResult dres = fFlags.ShowDialog(this);
			// Cancelling the flags dialog aborts the import through an exception, which the caller
			// in treatFile rethrows.
			if( dres != DialogResult.OK) throw new Exception("1");
			
			// These flags are reset because the process event handlers set them; stale values from
			// a previous run would end the wait early or report an old error.
			rawerror = false;
			rawprocexited = false;
			
			
			String newFile = Path.ChangeExtension(filename, ".tiff");
			
			toolStripStatus.Text = "Converting RAW file to TIFF file... ";
			Application.DoEvents();
			
			Process myProc = new Process();
			
			myProc.StartInfo.FileName = General.getRootPath() + "dcraw_emu.exe";
			// fFlags.Params is placed directly before the quoted file name, so it must end with
			// its own separator.
			myProc.StartInfo.Arguments = fFlags.Params + "\"" + filename + "\"";
			myProc.StartInfo.UseShellExecute = false;
			myProc.StartInfo.CreateNoWindow = true;
			myProc.StartInfo.RedirectStandardOutput = true;
			myProc.StartInfo.RedirectStandardError = true;
			myProc.EnableRaisingEvents = true;
			myProc.OutputDataReceived += new DataReceivedEventHandler( myProc_OutputDataReceived );
			myProc.ErrorDataReceived += new DataReceivedEventHandler(ProcessObj_ErrorDataReceived);
			myProc.Exited += new EventHandler(ProcessObj_Exited);
			myProc.Start();
			myProc.BeginOutputReadLine();
			myProc.BeginErrorReadLine();
			
			// Exited sets rawprocexited from another thread. This loop keeps the UI responsive
			// until then, and WaitForExit ensures the redirected streams have been drained.
			while(!rawprocexited)
			{
				Application.DoEvents();
			}
			myProc.WaitForExit();
			myProc.Close();
			
			if(rawerror)
			{
				throw new Exception("Importing cancelled due to the following error:" + rawerrormessage);
			}
			if(File.Exists(newFile))
			{
				bool deleted = false;
				// Retries until the old TIFF can be deleted, pumping events between attempts.
				// There is no attempt limit.
				while(!deleted)
				{
					try{
						File.Delete( newFile);
						deleted = true;
					}catch(Exception){
						Application.DoEvents();
					}
				}
			}
			// dcraw_emu's output is expected as the input name plus ".tiff", e.g. photo.cr2.tiff,
			// which is moved to photo.tiff.
			File.Move(filename + ".tiff", newFile);
			
			return newFile;
		}
		
		private void ProcessObj_Exited(object sender, System.EventArgs e)
		{
			rawprocexited = true;
		}
		
		/// <summary>
		/// A null Data marks the end of the stream and is ignored. Every non-null line sets
		/// rawerror, and each later line overwrites rawerrormessage.
		/// </summary>
		private void ProcessObj_ErrorDataReceived(object sender, System.Diagnostics.DataReceivedEventArgs e)
		{
			if(e.Data != null)
			{
				rawerrormessage = e.Data;
				Application.DoEvents();
				rawerror = true;
			}
		}

		private void myProc_OutputDataReceived(object sender, System.Diagnostics.DataReceivedEventArgs e)
		{
			Application.DoEvents();
		}
		
		/// <summary>
		/// Imports the image named in toolStripTiffName.Text into the images folder. For RAW input
		/// the name is first replaced by the converted TIFF. The steps run in this order: old cache
		/// files are removed, tiles and the thumbnail are cut, the TIFF header is read into the
		/// form's fields, and the .elab record is written. Only then are loadFile and makeMenu
		/// called.
		/// </summary>
		private void treatFile(int type, int reduction){

			if(type == RAW)
			{
				try
				{
					this.toolStripTiffName.Text = this.convertToTIFF(this.toolStripTiffName.Text);
				}catch(Exception convertToTiffException)
				{
					throw new Exception(convertToTiffException.Message);
				}
			}

			DirectoryInfo di = new DirectoryInfo(General.getRootPath() + "images\\");
			// Removes every cached tile, thumbnail and .elab of an earlier import of the same image
			// (its base name, a dot, then the rest) before cutting new tiles; GC.Collect frees
			// Bitmaps that still hold those files open. A file still held after 100 tries, by
			// another program, ends the import with its error.
			FileInfo[] lstFiles = di.GetFiles(Path.GetFileNameWithoutExtension(this.toolStripTiffName.Text) + ".*");
			
			foreach( var currFile in lstFiles){
				bool deleted = false;
				int tries = 0;
				while(!deleted)
				{
					try{
						currFile.Delete();
						deleted = true;
					}catch(Exception){
						if(++tries == 100) throw;
						GC.Collect();
						Application.DoEvents();
					}
				}
			}
			
			

			 // Each tile is SECTION_DIM pixels square and the preview is PREVIEW_DIM square;
			 // reduction is passed through unchanged.
			 Bitmap Thumb = cutTiffAndThumb( toolStripTiffName.Text, General.SECTION_DIM, General.SECTION_DIM, General.PREVIEW_DIM, General.PREVIEW_DIM,  reduction);
			
			
				
			
			// ChangeExtension replaces only the last extension, so img.tiff gives img.thumb.bmp,
			// and img.elab follows the same way.
			Thumb.Save(Path.GetFullPath(Path.ChangeExtension( General.getRootPath() + "images\\" + Path.GetFileName(toolStripTiffName.Text), ".thumb.bmp")));
			StreamWriter sw = File.CreateText( Path.ChangeExtension( General.getRootPath() + "images\\" + Path.GetFileName(toolStripTiffName.Text), ".elab"));
			Thumb.Dispose();

			
			this.tif = Tiff.Open(toolStripTiffName.Text, "r");
			
			FieldValue[] value = tif.GetField(TiffTag.IMAGEWIDTH);
			widthTiff = value[0].ToInt(); zoomImgWidth = widthTiff;
			value = tif.GetField(TiffTag.IMAGELENGTH);
			heightTiff = value[0].ToInt(); zoomImgHeight = heightTiff;
			
			int bit8 = 0;
			// With importAs8Bit the bit depth is taken as 8 whatever the file says. For example, a
			// 3-sample 16-bit TIFF gives 48 bits and 6 bytes per pixel normally, or 24 bits and 3
			// bytes when forced.
			if(!this.importAs8Bit)
			{
				value = tif.GetField(TiffTag.BITSPERSAMPLE);
				bit8 = value[0].ToInt();
			}else{
				bit8 = 8;
			}
			
			value = tif.GetField(TiffTag.SAMPLESPERPIXEL);
			bitXPixel = value[0].ToInt() * bit8; 
			byteXPixel = bitXPixel / 8;
			value = tif.GetField(TiffTag.IMAGEDESCRIPTION); 
			string tiffDescription;
			// Optional text tags are decoded as UTF-8; a missing tag becomes an empty string.
			if(value != null) tiffDescription = System.Text.Encoding.UTF8.GetString(value[0].ToByteArray()); else tiffDescription = "";
			value = tif.GetField(TiffTag.ARTIST); 
			if(value != null) tiffArtist = System.Text.Encoding.UTF8.GetString(value[0].ToByteArray()); else tiffArtist = "";
			value = tif.GetField(TiffTag.COPYRIGHT); if(value != null) tiffCopyright = System.Text.Encoding.UTF8.GetString(value[0].ToByteArray()); else tiffCopyright = "";
			value = tif.GetField(TiffTag.DATETIME); if(value != null) tiffDatetime = System.Text.Encoding.UTF8.GetString(value[0].ToByteArray()); else tiffDatetime = "";
			value = tif.GetField(TiffTag.DOCUMENTNAME); if(value != null) tiffDocumentname = System.Text.Encoding.UTF8.GetString(value[0].ToByteArray()); else tiffDocumentname = "";
			value = tif.GetField(TiffTag.HOSTCOMPUTER); if(value != null) tiffHostcomputer = System.Text.Encoding.UTF8.GetString(value[0].ToByteArray()); else tiffHostcomputer = "";
			value = tif.GetField(TiffTag.INKNAMES); if(value != null) tiffInknames = System.Text.Encoding.UTF8.GetString(value[0].ToByteArray()); else tiffInknames = "";
			value = tif.GetField(TiffTag.MAKE); if(value != null) tiffMake = System.Text.Encoding.UTF8.GetString(value[0].ToByteArray()); else tiffMake = "";
			value = tif.GetField(TiffTag.MODEL); if(value != null) tiffModel = System.Text.Encoding.UTF8.GetString(value[0].ToByteArray()); else tiffModel = "";
			value = tif.GetField(TiffTag.PAGENAME); if(value != null) tiffPagename = System.Text.Encoding.UTF8.GetString(value[0].ToByteArray()); else tiffPagename = "";
			value = tif.GetField(TiffTag.SOFTWARE); if(value != null) tiffSoftware = System.Text.Encoding.UTF8.GetString(value[0].ToByteArray()); else tiffSoftware = "";
			
			// The .elab record holds one value per line in a fixed order: size, pixel depth, file
			// name and length, eleven metadata strings, then the reduction. A reduction of 0 is
			// written as an empty line.
			sw.WriteLine(widthTiff);
			sw.WriteLine(heightTiff);
			sw.WriteLine(this.bitXPixel);
			sw.WriteLine(this.byteXPixel);
			
			sw.WriteLine(Path.GetFileName(this.toolStripTiffName.Text));
			
			FileInfo fi = new FileInfo(this.toolStripTiffName.Text);
			sw.WriteLine(fi.Length);
			
			
			sw.WriteLine(tiffDescription);
			sw.WriteLine(this.tiffArtist);
			sw.WriteLine(this.tiffCopyright);
			sw.WriteLine(this.tiffDatetime);
			sw.WriteLine(this.tiffDocumentname);
			sw.WriteLine(this.tiffHostcomputer);
			sw.WriteLine(this.tiffInknames);
			sw.WriteLine(this.tiffMake);
			sw.WriteLine(this.tiffModel);
			sw.WriteLine(this.tiffPagename);
			sw.WriteLine(this.tiffSoftware);
			sw.WriteLine(reduction == 0 ? "" : reduction.ToString() );
			sw.Flush();
			sw.Close();


			this.loadFile(Path.GetFileNameWithoutExtension(this.toolStripTiffName.Text));
			this.makeMenu(Path.GetFileNameWithoutExtension(this.toolStripTiffName.Text));
					
			
		}
		
		/// <summary>
		/// Builds a w by h bitmap of the image area starting at (x, y) by copying pieces of cached
		/// tiles row by row. The tiles come from getImageFromDictionary at the given zoom. Unless
		/// noThread is set, each tile fetch may start prefetching.
		/// </summary>
		public Bitmap getPosInTiff(int x, int y, int w, int h, int zoom, bool noThread)
		{
			int sy = y / General.SECTION_DIM;

			Bitmap rInt = null;
			
			// The 48-, 32- and 24-bit images are all rendered into 32-bit bitmaps, and 16-bit
			// images into RGB555.
			if(this.bitXPixel == 48){
				rInt = new Bitmap(w, h, PixelFormat.Format32bppRgb );
			}else if(this.bitXPixel == 32){
				rInt = new Bitmap(w, h, PixelFormat.Format32bppRgb );
			}else if(this.bitXPixel == 24){
				// 32-bit as well: Mono's PictureBox shows a 24-bit bitmap as transparent.
				rInt = new Bitmap(w, h, PixelFormat.Format32bppRgb );
			}else if(this.bitXPixel == 16){
				rInt = new Bitmap(w, h, PixelFormat.Format16bppRgb555 );
			}
			Graphics gInt = Graphics.FromImage(rInt);
			gInt.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
			
			int objy = 0;
			int ssy = 0;
			int ry = y;
			while(objy < h)
			{
				//Process the current row
				int rx = x;
				int objx = 0;
				int sx = x / General.SECTION_DIM; // tile column of the left edge

				while(objx < w)
				{
					try{
						// The prefetch thread evicts and disposes tiles under this lock, so it waits
						// until the tile is drawn.
						lock(this.dicBmp){
							Bitmap rImg = this.getImageFromDictionary(General.getRootPath() + "images\\" + Path.GetFileName(this.toolStripTiffName.Text), zoom, sx, sy, noThread);

							// xr and yr are zero or negative and give the offset of (rx, ry)
							// inside the current tile. For example, with 256-pixel tiles and x =
							// 300, sx is 1 and xr is -44. The source rectangle then starts 44
							// pixels into the tile and is 44 pixels narrower, and rx advances to
							// 512, where the next tile's xr is 0.
							int xr = (sx * General.SECTION_DIM) - rx;
							int yr = (sy * General.SECTION_DIM) - ry;

							gInt.DrawImage(rImg, objx, objy, new System.Drawing.Rectangle(-xr, -yr, rImg.Width + xr, rImg.Height + yr), GraphicsUnit.Pixel);

							// Process the current tile
							rx = rx + rImg.Width + xr;
							objx = objx + rImg.Width + xr;

							// The row height advanced after the row is taken from the last tile
							// drawn in it.
							ssy = rImg.Height + yr;

							sx++;
						}
					}catch(Exception){
						objx = w;
						break;
					}

				}

				objy = objy + ssy;
				ry = ry + ssy;
				sy++;
			}
				
			
			
			gInt.Dispose();
			return rInt;
		}
		
		/// <summary>
		/// Returns the tile bitmap at column x and row y, first from dicBmp and otherwise from its
		/// cache file. It returns null when neither has it. The cache is keyed by tile position
		/// alone. Unless noThread is set, it starts one prefetch thread around this tile when none
		/// is running.
		/// </summary>
		private Bitmap getImageFromDictionary(string filename, int zoom, int x, int y, bool noThread){
			Bitmap w = null;
			Point p = new Point(x,y);
			bool cached = false;
			lock(this.dicBmp){
				if(dicBmp.ContainsKey(p)) {
					w = dicBmp[p];
					cached = true;
				}
			}
			
			if(!cached){
				// Check in DIR
				String fileX = Path.ChangeExtension(General.getRootPath() + "images\\" + Path.GetFileName(filename), (String.Format(".{0}.{1}.{2}.bmp", zoom, x.ToString("00000"), y.ToString("00000"))));
				if(File.Exists(fileX)){
					// Image.FromFile keeps the file open until the bitmap is disposed, which is
					// why treatFile forces collection when deleting.
					w = (Bitmap)System.Drawing.Image.FromFile(Path.GetFullPath(fileX));
					lock(dicBmp) {
						if(!dicBmp.ContainsKey(p)) {
							dicBmp.Add(p, w);
						}else{
							// The other thread loaded the same tile first: its bitmap is kept.
							w.Dispose();
							w = dicBmp[p];
						}
					}
				}
			}
			
			// The prefetch thread calls back here with noThread true, so it never starts another
			// thread.
			if(!noThread) {
				if(threadUpdate == null || !threadUpdate.IsAlive) {
					threadUpdate = new Thread(            unused => updateDic(zoom, x, y ));
					threadUpdate.Start();
				}
			}
			
			return w;
		}
		
		// Runs on the prefetch thread, so it calls no Application.DoEvents: under Mono that pumps
		// the windows' X events from this thread, beside the UI thread, and throws there.
		public void updateDic(int zoom, int x, int y) {
			// Eviction and prefetch windows are measured in screen-fulls of tiles. The count
			// rounds up, so a 1000-pixel width with 256-pixel tiles needs 4 columns.
			int numXMin, numYMin; // Number of Images needed to fill the screen
			{
				numXMin = (this.picImg.ClientSize.Width / General.SECTION_DIM) + (this.picImg.ClientSize.Width % General.SECTION_DIM > 0 ? 1 : 0);
				numYMin = (this.picImg.ClientSize.Height / General.SECTION_DIM) + (this.picImg.ClientSize.Height % General.SECTION_DIM > 0 ? 1 : 0);
			}
			
			int iniX, finX, iniY, finY;
			{
				// Tiles more than two screen-fulls away from (x, y) are evicted. With 4 columns, a
				// tile at x = 20 keeps columns 12 through 28.
				iniX = x - (numXMin * 2);
				finX = x + (numXMin * 2);
				iniY = y - (numYMin * 2);
				finY = y + (numYMin * 2);
			}
			
			
			
			List<Point> lstBorrar = new List<Point>();
			
			Point[] points = null;
			// The keys are copied under the lock so that the UI thread can keep adding tiles while
			// this scan runs.
			lock(this.dicBmp)
			{
				points = new Point[dicBmp.Count];
				dicBmp.Keys.CopyTo(points,0);
			}
			
			foreach( var p in points)
			{
				if( p.X < iniX || p.X > finX || p.Y < iniY || p.Y > finY)
				{
					lstBorrar.Add(p);
				}
			}
			
			foreach( var p in lstBorrar)
			{
				lock(this.dicBmp)
				{
					dicBmp[p].Dispose();
					dicBmp.Remove(p);
				}
			}
			
			{
				// Prefetching reaches two and a half screen-fulls, wider than the eviction window.
				// With 4 columns that is x - 10 to x + 10, truncated to int.
				iniX = (int)(x - (numXMin * 2.5));
				finX = (int)(x + (numXMin * 2.5));
				iniY = (int)(y - (numYMin * 2.5));
				finY = (int)(y + (numYMin * 2.5));
			}
			
			// Columns iniX through finX are loaded inclusive, rows iniY through finY - 1. Only
			// indices of 1 or more are loaded.
			for(int i = iniX; i <= finX; i ++)
			{
				for(int j = iniY; j < finY; j++)
				{
					if( i > 0 && j > 0) 
					{
						this.getImageFromDictionary(this.toolStripTiffName.Text, zoom,i,j,true);
					}
				}
			}
		}
		
		private void PosterImage_Load(object sender, EventArgs e)
		{
		}





		/// <summary>
		/// Writes a copy of a 16-bit-per-sample TIFF with 8-bit samples as name.8bit.tif and
		/// returns its path. If a scanline cannot be read, it shows a message and returns null.
		/// </summary>
		private string to8Bit(string filename){
			string exitName = Path.ChangeExtension(filename, ".8bit.tif");
			Tiff input = Tiff.Open(filename,"r");
			
			FieldValue[] value = input.GetField(TiffTag.IMAGEWIDTH); int width = value[0].ToInt();
			value = input.GetField(TiffTag.IMAGELENGTH); int height = value[0].ToInt();
			value = input.GetField(TiffTag.BITSPERSAMPLE); int bits = value[0].ToInt();
			value = input.GetField(TiffTag.SAMPLESPERPIXEL); int samples = value[0].ToInt(); int imgBits = samples * bits; int imgBytes = imgBits / 8;
			value = input.GetField(TiffTag.COMPRESSION); int compression = value[0].ToInt();
			value = input.GetField(TiffTag.PHOTOMETRIC); int photo = value[0].ToInt();
			
			byte[] buffer = new byte[input.ScanlineSize()];
			// The output line is half as long because each 2-byte sample becomes one byte.
			byte[] buffer2 = new byte[input.ScanlineSize()/2];
			
			
			
			double ratio = 100.0/65535.0;
			
			int numPrv = 0;
			int numActual = 0;
			
			using (Tiff output = Tiff.Open(exitName, "w"))
			{
				output.SetField(TiffTag.IMAGEWIDTH, width);
				output.SetField(TiffTag.IMAGELENGTH, height);
				output.SetField(TiffTag.SAMPLESPERPIXEL, samples);
				
				output.SetField(TiffTag.BITSPERSAMPLE, 8);
				output.SetField(TiffTag.ROWSPERSTRIP, output.DefaultStripSize(0));
				
				output.SetField(TiffTag.PHOTOMETRIC, photo);
				output.SetField(TiffTag.PLANARCONFIG, PlanarConfig.CONTIG);
				
				double perc = 100.0 / height;
				
				for (int y = 0; y < height; y++)
				{
					if (!input.ReadScanline(buffer, y))
					{
						MessageBox.Show("Could not read image");
						input.Close(); return null;
					}
					
					Array.Clear(buffer2,0,buffer2.Length);

					for( int i = 0; i < buffer.Length; i += 2){
						// Samples are read low byte first and scaled by 255/65535, truncating the
						// result. For example, 65535 gives 255, 32768 gives 127 and 255 gives 0.
						buffer2[i/2] = (byte)(2.55 * (ratio * ((buffer[i+1] << 8)  + (buffer[i]))));
					}
					output.WriteScanline(buffer2, y);
					
					numActual = (int)(y * perc);
					// The status text changes only when the whole percentage changes, but UI
					// events are pumped on every row.
					if(numActual != numPrv)
					{
						this.toolStripStatus.Text = "Converting to 8bit " + numActual + "%";
						numPrv =  numActual;
					}
					Application.DoEvents();
				}
			}
			
			input.Close();
			return exitName;
		}
	}
	}
