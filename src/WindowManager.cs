/*
 * Keeps one shared manager that owns the application's standard windows and builds the step
 * wizards. The first CreateInstance call fills a map of four forms keyed by IHForms. It hooks
 * their closing so that a user close only hides them, and it wires their notifications.
 * GetInstance works only after that call. ShowWizard creates a controller, a host dialog and the
 * page forms for the chosen action. It then routes every page's combo-box, visibility and copy
 * events through private handlers, which re-raise them on this object's public events for the main
 * window.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using TORDEREL.Factoring.Interfaces;

namespace TORDEREL.Factoring.FS.ObleZo.Presentation {
	/// <summary>
	/// This class is a creation pattern (see: GoF) that tries to
	/// create a consistent window environment for the factoring app.
	/// It handles all visible presentation forms (e.g. mdi childs) 
	/// and manages their state (visible/not visible/hide or show)
	/// 
	/// This class is responsible to implement the singleton pattern (see: GoF).
	/// </summary>
	internal class WindowManager : IDisposable {
		/// <summary>
		/// Page forms of the most recent wizard. Each field is set only by the ShowWizard branch
		/// that uses it and keeps its value afterwards, which is why Dispose checks each one for
		/// null.
		/// </summary>
		private WzdFormAllOposExport wzdFormAllOposExport;
		private WzdFormSummary wzdFormSummary;
		private WzdFormProtocols wzdFormProtocols;
		private WzdFormDebitorExport wzdFormDebitorExport;
		private WzdFormDebitorFileImport wzdFormDebitorFileImport;

		/// <summary>
		/// Set by the first CreateInstance call and never replaced afterwards.
		/// </summary>
		private static WindowManager m_singleton;

		#region EventHandler
		/// <summary>
		/// The main window subscribes to these events. The bound forms and wizard pages raise their
		/// own events, and the private handlers below pass them on here unchanged.
		/// </summary>
		public event CopyEventHandler CanCopyDataToClipboard;
		public event ChangeComboBoxEventHandler ChangeComboBox;
		public event ChangeVisibilityEventHandler ChangeVisibility;

		/// <summary>
		/// Inform all subscribers that data can be copied or not
		/// </summary>
		private void OnCanCopyDataToClipboard(bool CanCopy) {
			// The null check lets a form report copy availability before anyone has subscribed.
			if (CanCopyDataToClipboard != null)
				CanCopyDataToClipboard(CanCopy);
		}
		#endregion
		#region Properties

		/// <summary>
		/// Gets the WizardController.
		/// </summary>
		public WizardController.WizardController WizardController {
			get { return m_WizardController; }
		}

		#endregion

		/// <summary>
		/// This aggregation contain the mapping IHForms -> form
		/// </summary>
		private Dictionary<IHForms, Form> m_windows;

		/// <summary>
		/// The action of the wizard (offpos export, dispo limit file import, ...)
		/// </summary>
		private WizardAction m_WizardAction;

		/// <summary>
		/// The wizard execution controller
		/// </summary>
		private WizardController.WizardController m_WizardController;

		/// <summary>
		/// The main dialog hosting the wizard pages
		/// </summary>
		private WzdFormMain mDialog;

		#region implement singleton pattern
		/// <summary>
		/// Singleton constructor.
		/// </summary>
		/// <param name="mandant">
		/// The mandant to use.
		/// </param>
		private WindowManager(IMandantInhouse mandant) {
			// initialize the mapping between IHForms and the specific form (e.g. form)
			// fill dictionary with the forms
			this.m_windows = new Dictionary<IHForms, Form>();
			// Only these four keys are added, so GetWindow and BindEventHandlers see exactly
			// Overview, Info, Mandantenoptionen and DispoInfo. The forms are created once here and
			// reused for the life of the manager.
			m_windows.Add(IHForms.Overview, new FormUeberblick(mandant));
			m_windows.Add(IHForms.Info, new FormVersionInfo());
			m_windows.Add(IHForms.Mandantenoptionen, new FormMandantenOptionen(true));
			m_windows.Add(IHForms.DispoInfo, new FormDispoInfo(mandant));

			// This call must follow the dictionary fill, because it only hooks forms that are
			// already present.
			this.BindEventHandlers();
			// NotSet records that no wizard action has been chosen yet.
			this.m_WizardAction = WizardAction.NotSet;
		}

		#endregion implement singleton pattern

		#region EventHandlers
		/// <summary>
		/// Passes a form's visibility change on. The event is invoked without a null check, so the
		/// main window must subscribe to ChangeVisibility before any bound form raises it.
		/// </summary>
		private void SetVisibility(DisplayOptionButtons displayOption, ArrayList stringList, decimal summe) {
			this.ChangeVisibility(displayOption, stringList, summe);
		}

		/// <summary>
		/// Passes a combo-box selection on in the same way, so ChangeComboBox also needs a
		/// subscriber before any bound form raises it.
		/// </summary>
		private void WindowManager_ChangeComboBox(int selection) {
			this.ChangeComboBox(selection);
		}

		private void ActiveMdiCanCopyDataToClipboard(bool CanCopy) {
			OnCanCopyDataToClipboard(CanCopy);
		}

		#endregion

		#region Singleton Pattern
		/// <summary>
		/// Readonly Singleton instance property.
		/// Throws System.ArgumentNullException if instance is not set.
		/// </summary>
		internal static WindowManager GetInstance {
			get {
				// Throws until CreateInstance has run at least once.
				if(m_singleton == null)
					throw new System.ArgumentNullException("Create WindowManager Instance before getting it!");

				return m_singleton;
			}
		}

		/// <summary>
		/// Factory method for a singleton instance of the class.
		/// </summary>
		/// <param name="mandant">
		/// The mandant to operate on.
		/// </param>
		/// <returns>
		/// The WindowManger instance
		/// </returns>
		internal static WindowManager CreateInstance(IMandantInhouse mandant) {
			// Only the first call builds the instance. Later calls return that same instance and
			// ignore their mandant argument.
			if(m_singleton == null)
				m_singleton = new WindowManager(mandant);

			return m_singleton;
		}

		#endregion

		/// <summary>
		/// Get a specific window from the collection.
		/// </summary>
		/// <param name="windowName">
		/// The key for the window.
		/// </param>
		/// <returns>
		/// The window.
		/// </returns>
		internal Form GetWindow(IHForms windowName) {
			// The dictionary indexer throws KeyNotFoundException for any IHForms value other than
			// the four added in the constructor. A returned form may be hidden rather than closed;
			// see FormClosingHandler.
			return m_windows[windowName];
		}

		/// <summary>
		/// Shows the specific wizard.
		/// </summary>
		/// <param name="wAction">
		/// The wizard action.
		/// </param>
		/// <param name="ParentForm">
		/// The parent frame.
		/// </param>
		/// <returns>
		/// The result of the invokation.
		/// </returns>
		internal DialogResult ShowWizard(WizardAction wAction, Form ParentForm) {
			// An open wizard window blocks building a new one. Asking again for the same action
			// brings the open dialog forward. Asking for a different action falls through to the
			// final return OK and changes nothing.
			if(WzdFormMain.DoesWindowExist()) {
				if(wAction == m_WizardAction) {
					mDialog.BringToFront();
					return DialogResult.OK;
				}
			}
			else {
				// The action and a fresh controller are stored before the branch runs, so the
				// WizardAction property already reports the new action while the pages are being
				// built.
				m_WizardAction = wAction;
				// The previous wizard is closed; its controller lets go of its dialog and pages.
				if(null != m_WizardController)
					m_WizardController.Dispose();
				m_WizardController = new TORDEREL.Factoring.WizardController.WizardController();

				// Each branch follows the same order: create the titled host dialog, make it an
				// MDI child of ParentForm, hand it to the controller, then create and add each
				// page. The names passed link the pages: the export page names Summary, the
				// summary names the export page and Protocols, and the protocols page names
				// neither.
				if(WizardAction.OffposExport == wAction) {
					this.mDialog = WzdFormMain.GetWzdFormMain("Offene Posten exportieren");
					this.mDialog.MdiParent = ParentForm;

					this.m_WizardController.SetDialog(this.mDialog);

					this.wzdFormAllOposExport = new WzdFormAllOposExport(
						WizardFormNames.OposExport, null, WizardFormNames.Summary,
						true, false, TORDEREL.Factoring.WizardController.ButtonType.Next, false,
						false, false
					);
					this.m_WizardController.AddControl(wzdFormAllOposExport);

					this.wzdFormSummary = new WzdFormSummary(
						WizardFormNames.Summary, WizardFormNames.OposExport, WizardFormNames.Protocols,
						true, true, TORDEREL.Factoring.WizardController.ButtonType.Previous, false, false
					);
					this.m_WizardController.AddControl(wzdFormSummary);

					this.wzdFormProtocols = new WzdFormProtocols(
						WizardFormNames.Protocols, null, null, true,
						TORDEREL.Factoring.WizardController.ButtonType.Close,
						"&Beenden", true
					);
					this.m_WizardController.AddControl(wzdFormProtocols);
				}
				else if(WizardAction.OffposKomplettExport == wAction) {
					this.mDialog = WzdFormMain.GetWzdFormMain("Offene Posten (Komplettbestand) exportieren");
					this.mDialog.MdiParent = ParentForm;

					this.m_WizardController.SetDialog(this.mDialog);

					// Identical to the open-items branch except for the title and the last
					// constructor argument, which is true here.
					this.wzdFormAllOposExport = new WzdFormAllOposExport(
						WizardFormNames.OposExport, null, WizardFormNames.Summary,
						true, false, TORDEREL.Factoring.WizardController.ButtonType.Next, false,
						false, true
					);
					this.m_WizardController.AddControl(wzdFormAllOposExport);

					this.wzdFormSummary = new WzdFormSummary(
						WizardFormNames.Summary, WizardFormNames.OposExport, WizardFormNames.Protocols,
						true, true, TORDEREL.Factoring.WizardController.ButtonType.Previous, false, false
					);
					this.m_WizardController.AddControl(wzdFormSummary);

					this.wzdFormProtocols = new WzdFormProtocols(
						WizardFormNames.Protocols, null, null, true,
						TORDEREL.Factoring.WizardController.ButtonType.Close,
						"&Beenden", true
					);
					this.m_WizardController.AddControl(wzdFormProtocols);
				}
				else if(WizardAction.DebitorExport == wAction) {
					this.mDialog = WzdFormMain.GetWzdFormMain("Debitoren exportieren");
					this.mDialog.MdiParent = ParentForm;

					this.m_WizardController.SetDialog(this.mDialog);

					this.wzdFormDebitorExport = new WzdFormDebitorExport(
						WizardFormNames.DebitorExport, null, WizardFormNames.Summary,
						true, false, TORDEREL.Factoring.WizardController.ButtonType.Next, false, false
					);
					this.m_WizardController.AddControl(wzdFormDebitorExport);

					this.wzdFormSummary = new WzdFormSummary(
						WizardFormNames.Summary, WizardFormNames.DebitorExport, WizardFormNames.Protocols,
						true, true, TORDEREL.Factoring.WizardController.ButtonType.Previous, false, false
					);
					this.m_WizardController.AddControl(wzdFormSummary);

					this.wzdFormProtocols = new WzdFormProtocols(
						WizardFormNames.Protocols, null, null, true,
						TORDEREL.Factoring.WizardController.ButtonType.Close,
						"&Beenden", true
					);
					this.m_WizardController.AddControl(wzdFormProtocols);
				}
				else if(WizardAction.Sync == wAction) {
					this.mDialog = WzdFormMain.GetWzdFormMain("Rückdateien synchronisieren");
					this.mDialog.MdiParent = ParentForm;

					this.m_WizardController.SetDialog(mDialog);

					// The sync wizard has no summary step. The import page, registered under
					// DispoFileLimitImport, names Protocols directly.
					this.wzdFormDebitorFileImport = new WzdFormDebitorFileImport(
						WizardFormNames.DispoFileLimitImport, null, WizardFormNames.Protocols,
						true, false, TORDEREL.Factoring.WizardController.ButtonType.Next, false, false
					);
					this.m_WizardController.AddControl(wzdFormDebitorFileImport);

					this.wzdFormProtocols = new WzdFormProtocols(
						WizardFormNames.Protocols, null, null, true,
						TORDEREL.Factoring.WizardController.ButtonType.Close,
						"&Beenden", true
					);
					this.m_WizardController.AddControl(wzdFormProtocols);
				}
				else
					throw new ArgumentException("wAction");

				//Bind the ui refresh events
				foreach(IMdiChild wzdconform in m_WizardController.Controls) {
					((IChangeComboBox) wzdconform).ChangeComboBox += new ChangeComboBoxEventHandler(WindowManager_ChangeComboBox);
					((IChangeVisibility) wzdconform).ChangeVisibility += new ChangeVisibilityEventHandler(SetVisibility);
				}

				// Bind the copy availability form events
				this.BindCopyableForm(this.mDialog);
				// The dialog is bound on its own and the pages as a group. Both go through an
				// as-cast, so forms without IGotClipboardData are skipped. The loop above, by
				// contrast, casts directly, so every page must implement IChangeComboBox and
				// IChangeVisibility or an InvalidCastException is thrown.
				this.BindCopyableFormEventHandler(this.m_WizardController.Controls);

				// The wizard starts only after all handlers are attached, so events from the first
				// page already reach the main window.
				this.m_WizardController.StartWizard();
			}

			// Every path that does not throw returns OK; the result says nothing about how the
			// wizard ends.
			return DialogResult.OK;
		}

		/// <summary>
		/// Navigates to wizard to finish or close with forcing it.
		/// </summary>
		/// <param name="ForceExit">
		/// Immediate close?
		/// </param>
		public void NavigateWizardToFinish(bool ForceExit) {
			// Does nothing before the first wizard is built. After that it always acts on the most
			// recently created controller and passes this manager as the sender.
			if(null != m_WizardController) {
				m_WizardController.WizardNavigateFinish(this, new EventArgs(), ForceExit);
			}
		}

		/// <summary>
		/// Binds the FormCollection to the copyable form event handlers.
		/// </summary>
		/// <param name="FormCollection">
		/// A collection containing forms.
		/// </param>
		private void BindCopyableFormEventHandler(System.Collections.Generic.ICollection<Form> FormCollection) {
			// Serves the dictionary's Values; the ArrayList overload below serves the controller's
			// page list.
			foreach(Form form in FormCollection) {
				this.BindCopyableForm(form);
			}
		}

		/// <summary>
		/// Binds the ToBindForm to the copyable form interface, provides
		/// the IGotClipboardData interface.
		/// </summary>
		/// <param name="ToBindForm">
		/// The form to bind.
		/// </param>
		private void BindCopyableForm(Control ToBindForm) {
			// The as-cast yields null for forms that do not offer copying, so binding such a form
			// does nothing.
			IGotClipboardData copyableform = ToBindForm as IGotClipboardData;
			if(null != copyableform) {
				copyableform.CanCopyDataToClipboard += new CopyEventHandler(this.ActiveMdiCanCopyDataToClipboard);
			}
		}

		/// <summary>
		/// Binds the FormCollection to the copyable form event handlers.
		/// </summary>
		/// <param name="FormCollection">
		/// A collection containing controls.
		/// </param>
		private void BindCopyableFormEventHandler(System.Collections.ArrayList FormCollection) {
			// The foreach casts each element to Control, so the list must hold only controls.
			foreach(Control control in FormCollection) {
				this.BindCopyableForm(control);
			}
		}

		/// <summary>
		/// Binds the event handlers for a forms to the internal methods.
		/// </summary>
		private void BindEventHandlers() {
			// Closing is hooked only for the four dictionary forms; wizard forms are not hooked
			// here.
			foreach(Form form in m_windows.Values) {
				form.FormClosing += new FormClosingEventHandler(this.FormClosingHandler);
			}

			// Copy events from the dictionary forms go through the same forwarding path as those
			// from the wizard pages.
			this.BindCopyableFormEventHandler(m_windows.Values);

			//Bind ui refresh
			if(m_windows.ContainsKey(IHForms.Debitorlist)) {
				((IChangeComboBox) (IMdiChild) m_windows[IHForms.Debitorlist]).ChangeComboBox += new ChangeComboBoxEventHandler(WindowManager_ChangeComboBox);
				((IChangeVisibility) (IMdiChild) m_windows[IHForms.Debitorlist]).ChangeVisibility += new ChangeVisibilityEventHandler(SetVisibility);
			}

			// Each present form is cast through IMdiChild to both refresh interfaces, so a mapped
			// form lacking either interface throws InvalidCastException during construction. Keys
			// missing from the dictionary are skipped.
			if(m_windows.ContainsKey(IHForms.OPOSlist)) {
				((IChangeComboBox) (IMdiChild) m_windows[IHForms.OPOSlist]).ChangeComboBox += new ChangeComboBoxEventHandler(WindowManager_ChangeComboBox);
				((IChangeVisibility) (IMdiChild) m_windows[IHForms.OPOSlist]).ChangeVisibility += new ChangeVisibilityEventHandler(SetVisibility);
			}

			if(m_windows.ContainsKey(IHForms.Overview)) {
				((IChangeComboBox) (IMdiChild) m_windows[IHForms.Overview]).ChangeComboBox += new ChangeComboBoxEventHandler(WindowManager_ChangeComboBox);
				((IChangeVisibility) (IMdiChild) m_windows[IHForms.Overview]).ChangeVisibility += new ChangeVisibilityEventHandler(SetVisibility);
			}

			if(m_windows.ContainsKey(IHForms.DispoInfo)) {
				((IChangeComboBox) (IMdiChild) m_windows[IHForms.DispoInfo]).ChangeComboBox += new ChangeComboBoxEventHandler(WindowManager_ChangeComboBox);
				((IChangeVisibility) (IMdiChild) m_windows[IHForms.DispoInfo]).ChangeVisibility += new ChangeVisibilityEventHandler(SetVisibility);
			}

			// The options form is no IChangeVisibility, but it raises ChangeVisibility (Inhouse) like
			// the others; without it the toolbar kept the previous window's buttons, which throw there.
			if(m_windows.ContainsKey(IHForms.Mandantenoptionen)) {
				((FormMandantenOptionen) m_windows[IHForms.Mandantenoptionen]).ChangeVisibility += new ChangeVisibilityEventHandler(SetVisibility);
			}


		}

		/// <summary>
		/// The action of the wizard.
		/// </summary>
		public WizardAction WizardAction {
			get { return m_WizardAction; }
		}

		/// <summary>
		/// Implements behaviour when a form is meant to be closed by the user.
		/// </summary>
		/// <param name="sender">
		/// The object sending the event.
		/// </param>
		/// <param name="e">
		/// The event data.
		/// </param>
		private void FormClosingHandler(object sender, FormClosingEventArgs e) {
			// Only a close started by the user becomes a hide. Closes for any other reason, such
			// as application exit or a Windows shutdown, proceed normally.
			if(CloseReason.UserClosing == e.CloseReason) {
				((Form) sender).Hide();
				// Cancelling keeps the form object alive, so GetWindow can hand out the same
				// instance again with its state intact.
				e.Cancel = true;
				// Form.CloseReason has no public setter, so reflection resets the stored reason to
				// None. This clears the UserClosing value left by the cancelled close, so the
				// hidden form does not carry it into later events. Mono's Form has no such
				// property and keeps no reason to clear.
				PropertyInfo closereasonprop = typeof(Form).GetProperty("CloseReason", BindingFlags.Instance | BindingFlags.NonPublic);
				closereasonprop?.SetValue(sender, CloseReason.None, null);
			}
		}

		#region IDisposable Members

		public void Dispose() {
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing) {
			// Each page field is disposed only if some wizard set it, and the pages go before the
			// controller that holds them. The dictionary forms and the host dialog are not
			// disposed here.
			if(this.wzdFormProtocols != null)
				this.wzdFormProtocols.Dispose();

			if(this.wzdFormDebitorExport != null)
				this.wzdFormDebitorExport.Dispose();

			if(null != this.wzdFormDebitorFileImport)
				this.wzdFormDebitorFileImport.Dispose();

			if(null != this.wzdFormSummary)
				this.wzdFormSummary.Dispose();

			if(null != this.wzdFormAllOposExport)
				this.wzdFormAllOposExport.Dispose();

			if(null != this.m_WizardController)
				this.m_WizardController.Dispose();
		}

		#endregion
	}
}
