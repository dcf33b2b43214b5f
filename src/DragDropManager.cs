/*
 * Turns a form into a drop target for files dragged from the shell. Assigning Parent sets
 * AllowDrop, hooks DragEnter and DragDrop, and binds the form's OpenFiles. The form must implement
 * IDropFileTarget, or the cast throws. DragEnter offers a copy effect only when the data carries a
 * file list. DragDrop reads that list, queues OpenFiles with it, and brings the form to the front.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;


namespace TORDEREL.Factoring.FS.ObleZo.Presentation
{
	/// <summary>
	/// DragDrop-Manager für Drag n Drop der Import Dateien in Steuerungsfenster
	/// </summary>
	public class DragDropManager
	{
		#region CONSTRUCTOR

		public DragDropManager()
		{
		}

		#endregion

		#region DELEGATES

		private delegate void DelegateOpenFiles( Array files );
		
		#endregion

		#region Attributes

		private Form mParent = null;
		private DelegateOpenFiles mDelegateOpenFiles = null;

		#endregion

		#region Properties

		/// <summary>
		/// Parent-Fenster um Drag n Drop freizuschalten
		/// </summary>
		public Form Parent
		{
			set 
			{
				mParent = value;
				mDelegateOpenFiles = new DelegateOpenFiles( ((IDropFileTarget)mParent).OpenFiles );

				// Enable Drag Drop
				mParent.AllowDrop = true;
				mParent.DragEnter += new DragEventHandler(OnDragEnter);
				mParent.DragDrop += new DragEventHandler(OnDragDrop);

			}
		}

		#endregion

		#region Methods

		private void OnDragEnter(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				e.Effect = DragDropEffects.Copy;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}

		private void OnDragDrop(object sender, DragEventArgs e)
		{
			try
			{
				Array filenames = ((Array)e.Data.GetData(DataFormats.FileDrop));

				if( filenames != null )
				{
					// BeginInvoke posts the call to the form's message loop, so this handler
					// returns before OpenFiles runs and the shell's drag operation is not held
					// during the import.
					mParent.BeginInvoke( mDelegateOpenFiles, new object[]{ filenames } );

					mParent.Activate();
					mParent.Focus();
				}
			}
			catch( System.InvalidOperationException err )
			{
				// Only InvalidOperationException is caught. It is traced and the drop is ignored.
				Trace.WriteLine( "Error in DragDropManager.OnDragDrop function: " + err.Message );
			}
		}


		#endregion
	}
}
