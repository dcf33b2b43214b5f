/*
 * Supplies the wizard's background, loader and loader-background images. They are loaded from this
 * class's embedded resources into picture boxes on a form used only as a container. The
 * constructor is private, so GetInstance is the only way in. It builds the form on the first call
 * and then keeps returning it. Each property returns the Image object held by its picture box, not
 * a copy, so every caller shares it.
 */
using System.Drawing;
using System.Windows.Forms;


namespace TORDEREL.Factoring.FS.ObleZo.Presentation
{
	/// <summary>
	/// Class defines the images for the wizard website.
	/// </summary>
	public class Images : System.Windows.Forms.Form
	{
		#region Attributes

		private System.Windows.Forms.PictureBox pictureBoxBackground;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private static Images images;

		private System.Windows.Forms.PictureBox pictureBoxLoader;
		private System.Windows.Forms.PictureBox pictureBoxLoaderBackground;
		#endregion

		#region Properties

		/// <summary>
		/// gets the static background website image file.
		/// </summary>
		public Image Background
		{
			get
			{
				// Every caller gets this same Image object for as long as the shared instance
				// lives.
				return this.pictureBoxBackground.Image;
			}
		}

		/// <summary>
		/// gets the animated loader website image file.
		/// </summary>
		public Image Loader
		{
			get
			{
				return this.pictureBoxLoader.Image;
			}
		}

		/// <summary>
		/// gets the animated loader background website image file.
		/// </summary>
		public Image LoaderBackground
		{
			get
			{
				return this.pictureBoxLoaderBackground.Image;
			}
		}

		#endregion

		#region Constructor

		/// <summary>
		/// Gets the shared instance of Images
		/// </summary>
		public static Images GetInstance()
		{
			// The static field is never cleared, so every later call returns the first instance.
			if (images == null)
			{
				images = new Images();
			}
			return images;
		}

		private Images()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}


		#endregion

		#region Protected Method

		/// <summary>
		/// Required method for Designer support
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Images));
			this.pictureBoxBackground = new System.Windows.Forms.PictureBox();
			this.pictureBoxLoader = new System.Windows.Forms.PictureBox();
			this.pictureBoxLoaderBackground = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// pictureBoxBackground
			// 
			this.pictureBoxBackground.BackColor = System.Drawing.SystemColors.ControlText;
			this.pictureBoxBackground.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxBackground.Image")));
			this.pictureBoxBackground.Location = new System.Drawing.Point(56, 8);
			this.pictureBoxBackground.Name = "pictureBoxBackground";
			this.pictureBoxBackground.Size = new System.Drawing.Size(40, 40);
			this.pictureBoxBackground.TabIndex = 1;
			this.pictureBoxBackground.TabStop = false;
			// 
			// pictureBoxLoader
			// 
			this.pictureBoxLoader.BackColor = System.Drawing.SystemColors.ControlText;
			this.pictureBoxLoader.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxLoader.Image")));
			this.pictureBoxLoader.Location = new System.Drawing.Point(104, 8);
			this.pictureBoxLoader.Name = "pictureBoxLoader";
			this.pictureBoxLoader.Size = new System.Drawing.Size(40, 40);
			this.pictureBoxLoader.TabIndex = 3;
			this.pictureBoxLoader.TabStop = false;
			// 
			// pictureBoxLoaderBackground
			// 
			this.pictureBoxLoaderBackground.BackColor = System.Drawing.SystemColors.ControlText;
			this.pictureBoxLoaderBackground.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxLoaderBackground.Image")));
			this.pictureBoxLoaderBackground.Location = new System.Drawing.Point(8, 8);
			this.pictureBoxLoaderBackground.Name = "pictureBoxLoaderBackground";
			this.pictureBoxLoaderBackground.Size = new System.Drawing.Size(40, 40);
			this.pictureBoxLoaderBackground.TabIndex = 4;
			this.pictureBoxLoaderBackground.TabStop = false;
			// 
			// Images
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(152, 54);
			this.Controls.Add(this.pictureBoxLoaderBackground);
			this.Controls.Add(this.pictureBoxLoader);
			this.Controls.Add(this.pictureBoxBackground);
			this.Name = "Images";
			this.Text = "Images";
			this.ResumeLayout(false);

		}


		/// <summary>
		/// Clean up any resources being used.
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
			// The base call also disposes the form's child controls, including the three picture
			// boxes.
			base.Dispose( disposing );
		}

		#endregion
	}

}
