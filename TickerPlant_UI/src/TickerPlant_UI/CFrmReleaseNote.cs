/*
 * Downloads a zipped release-note page through the m_eventGetReleaseNoteFileFromDownload event,
 * unpacks it into the startup path and shows the .htm in a docked browser. Load calls
 * DownloadReleaseNoteFile, which gathers the zip chunk by chunk, writes it and hands it to
 * UnzipDownloadedFile to extract and delete. A handler must be attached before the form loads,
 * since it is the only data source. Failures are only logged, and Escape closes the form.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using TickerPlant_Common;

namespace TickerPlant_UI
{
	public class CFrmReleaseNote : System.Windows.Forms.Form
	{
		public const string TERMINAL_FILE_NAME_RELEASE_NOTE = "FrmReleaseNote.cs";
		
		#region Control Declarations
		private System.Windows.Forms.WebBrowser m_objWebBrouser;
		private System.ComponentModel.IContainer components;
		#endregion
		
		#region Method Dispose
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmReleaseNote));
			this.m_objWebBrouser = new System.Windows.Forms.WebBrowser();
			this.SuspendLayout();
			// 
			// m_objWebBrouser
			// 
			this.m_objWebBrouser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_objWebBrouser.Location = new System.Drawing.Point(0, 0);
			this.m_objWebBrouser.MinimumSize = new System.Drawing.Size(20, 20);
			this.m_objWebBrouser.Name = "m_objWebBrouser";
			this.m_objWebBrouser.Size = new System.Drawing.Size(593, 466);
			this.m_objWebBrouser.TabIndex = 11;
			// 
			// CFrmReleaseNote
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(593, 466);
			this.Controls.Add(this.m_objWebBrouser);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Name = "CFrmReleaseNote";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Release Note";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmReleaseNote_KeyDown);
			this.Load += new System.EventHandler(this.CFrmReleaseNote_Load);
			this.ResumeLayout(false);

		}
		#endregion

		#region Method CFrmReleaseNote
		public CFrmReleaseNote()
		{
			InitializeComponent();
			this.Icon = CCommonFunctions.GetIcon();
		}																			
		#endregion

		#region Menthod CFrmReleaseNote_Load
		private void CFrmReleaseNote_Load(object sender, EventArgs e)
		{
			try
			{
				//get the RELEASE NOTES form the Server
				string l_strReleaseNoteFileName = "ReleaseNotes.htm";
				
				//downloading file
				this.DownloadReleaseNoteFile(l_strReleaseNoteFileName);

				// The page is opened whether or not this load's download worked, so a copy
				// extracted on an earlier load is still shown when the download fails.
				string l_strFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH+@"\"+l_strReleaseNoteFileName;
				if(File.Exists(l_strFileName))
				{
					this.m_objWebBrouser.WebBrowserShortcutsEnabled = false;
					this.m_objWebBrouser.IsWebBrowserContextMenuEnabled = false;
					this.m_objWebBrouser.Navigate(l_strFileName);
				}
			}
			catch(Exception ex)
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_RELEASE_NOTE,"CFrmReleaseNote_Load()",ex.Message,3);
			}
		}
		#endregion

		#region Method DownloadReleaseNoteFile
		private void DownloadReleaseNoteFile(string f_strfileName)
		{
			try
			{
				// The archive shares the page's base name: "ReleaseNotes.htm" becomes
				// "ReleaseNotes.zip"; Replace swaps every "htm" in the name.
				string l_strDownloadFile = f_strfileName.Replace("htm","zip");
				
				if(!System.IO.Directory.Exists(CCommonConstants.TERMINAL_APP_STARTUP_PATH))
				{
					System.IO.Directory.CreateDirectory(CCommonConstants.TERMINAL_APP_STARTUP_PATH);
				}

				string l_strFile = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + l_strDownloadFile;

				int l_nIndex = 0;
				short l_nDownLoadComplete = 0;
				int l_nFileSize = 0;
				byte[] l_btData = null;
				// Each pass asks for the bytes from offset l_nIndex; the request reads
				// "0=2|1=ReleaseNotes.zip|2=0" on the first pass and carries the running offset
				// after that. The loop ends once the handler sets the completion flag to any
				// nonzero value.
				while(l_nDownLoadComplete == 0)
				{
					string l_strP1 = "0=2|" +
						"1=" + l_strDownloadFile + "|" + 
						"2=" + l_nIndex;

					byte[] l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(l_strP1);
					byte[] l_btDownLoadData = null;

											
					m_eventGetReleaseNoteFileFromDownload(l_btFilterCriteria,out l_btDownLoadData,out l_nFileSize,out l_nDownLoadComplete);
					
					if(l_btData == null)
					{
						// The buffer is sized once, from the file size in the first reply; later
						// size values are ignored.
						l_btData = new byte[l_nFileSize];
					}
					if(l_btDownLoadData == null)
					{
						// A reply with no data ends the loop and drops everything gathered, so no
						// file is written.
						l_nDownLoadComplete = 1;
						l_btData = null;
					}

					//copy to the complete byte array
					if(l_btDownLoadData != null)
					{
						Buffer.BlockCopy(l_btDownLoadData,0,l_btData,l_nIndex,l_btDownLoadData.Length);
						// Example: a 10000-byte file sent as 4096, 4096 and 1808 bytes is copied
						// at offsets 0, 4096 and 8192.
						l_nIndex += l_btDownLoadData.Length;
					}
				}

				if(l_btData != null)
				{
					//check if the file is existing is so delete and then create a new one
					if(File.Exists(l_strFile)) 
					{
						File.Delete(l_strFile);	
					}
					using(FileStream l_fileStream = new FileStream(l_strFile,FileMode.Create,FileAccess.Write))
					using(BinaryWriter l_BWELTP = new BinaryWriter(l_fileStream,System.Text.Encoding.UTF8))
					{
						l_BWELTP.Write(l_btData);
						l_BWELTP.Close();
						l_fileStream.Close();
					}
				}

				if(File.Exists(l_strFile))
				{
					// A -1 result has already been logged by UnzipDownloadedFile; either way the
					// method ends here and the caller then looks for the .htm.
					if(-1 == this.UnzipDownloadedFile(l_strFile))
					{
						return;
					}
				}
			}
			catch(Exception ex)
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_RELEASE_NOTE,"DownloadReleaseNoteFile()",ex.Message,3);
			}
		}
		#endregion

		#region UnzipDownloadedFile
		/// <summary>
		/// Returns 0 once the archive is extracted into the startup path and deleted, -1 on an
		/// empty path or any failure; a failed extraction leaves the zip on disk, and the next
		/// download deletes it before writing.
		/// </summary>
		private short UnzipDownloadedFile(string l_strFile)
		{
			if(l_strFile == "")
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_RELEASE_NOTE," UnzipDownloadedFile()","l_strFile blank found",15);
				return -1;
			}

			try
			{
				try
				{
					CZipWrapper.UnZipTo(l_strFile,CCommonConstants.TERMINAL_APP_STARTUP_PATH);
				}
				catch(ApplicationException ex)
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_RELEASE_NOTE," UnzipDownloadedFile() failed","File : " + l_strFile +" Zip_Wrapper_Error  : "+ex.Message, 15);
					return -1;
				}
			
				//Delete the file once done
				File.Delete(l_strFile);
				return 0;
			}
			catch(Exception ex)
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_RELEASE_NOTE," UnzipDownloadedFile()", ex.Message, 15);
				return -1;
			}
		}
		#endregion

		#region Delegate m_eventGetReleaseNoteFileFromDownload
		public delegate void m_objGetReleaseNoteFileFromdownload(byte[] f_btFilterCriteria, out byte[] f_btDownloadData, out int f_nFileSize, out short f_nDownloadCompleted);
		/// <summary>
		/// Raised once per chunk: the handler gets the ASCII request and returns the chunk, the
		/// total file size and a completion flag.
		/// </summary>
		public event m_objGetReleaseNoteFileFromdownload m_eventGetReleaseNoteFileFromDownload;
		#endregion

		#region Method CFrmReleaseNote_KeyDown
		/// <summary>
		/// ESC is pressed
		/// </summary>
		private void CFrmReleaseNote_KeyDown(object sender, KeyEventArgs e)
		{
			if( e.KeyCode == Keys.Escape )
			{
				this.Close();
			}
		}		
		#endregion

	}
}
