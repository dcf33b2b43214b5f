/*
 * Hosts a wizard in one form: the upper panel holds the current step page and the lower panel
 * carries the back, next, post and cancel buttons, which are exposed as plain Controls so a wizard
 * controller can wire them. Only one instance is kept, in a static field that GetWzdFormMain fills
 * on demand and that closing the form (Display = false closes it) clears, so the next request
 * builds a fresh form. List commands that come in through IMdiChild, and LoadView, go to the first
 * control of the wizard controller; clipboard requests go to the first child of the upper panel.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using TORDEREL.Factoring.Interfaces;
using TORDEREL.Factoring.WizardController;

namespace TORDEREL.Factoring.FS.ObleZo.Presentation
{
    public class WzdFormMain : Form, IWizardDialog, IGotClipboardData, IMdiChild, IChangeComboBox, IChangeVisibility, IChangeActivateControls, ITemp
    {
        private Panel topControl;
        private Panel bottomControl;
        private Button nextbutton;
        private Button previousButton;
        private Button finishButton;
        private Button btn_book;

        /// <summary>
        /// Kann eine Methode aufrufen, die den Inhalt der im GUI aktuell
        /// markierten Datensitze im Klartext in die Zwischenablage kopieren kann.
        /// </summary>
        /// <param name="CanCopy"></param>
        public event CopyEventHandler CanCopyDataToClipboard;

        /// <summary>
        /// Haben wir ein gueltiges Event
        /// </summary>
        /// <param name="CanCopy">copy to clipboard</param>
        private void OnCanCopyDataToClipboard(bool CanCopy)
        {
            // Checking for null lets the event be raised when nobody has subscribed, without a
            // NullReferenceException.
            if (CanCopyDataToClipboard != null)
            {
                CanCopyDataToClipboard(CanCopy);
            }
        }

        /// <summary>
        /// The shared instance; null means no wizard window is open, which DoesWindowExist reports
        /// and GetWzdFormMain uses to decide whether to construct a new form.
        /// </summary>
        private static WzdFormMain m_singleton;

        /// <summary>
        /// Initializes the view.
        /// </summary>
        private WzdFormMain(string title)
        {
            InitializeComponent();
            Text = title;
            // Maximizing is applied only at construction; an existing instance returned later
            // keeps whatever state it has.
            WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Factory method
        /// </summary>
        /// <param name="title"></param>
        /// <returns></returns>
        public static WzdFormMain GetWzdFormMain(string title)
        {
            // When an instance already exists, the title argument is ignored: asking for "A" and
            // then "B" returns the same form, still titled "A".
            if (m_singleton == null)
            {
                m_singleton = new WzdFormMain(title);
            }

            return m_singleton;
        }

        /// <summary>
        /// Check ob ein Singleton vorhanden ist.
        /// </summary>
        /// <returns></returns>
        public static bool DoesWindowExist()
        {
            return m_singleton != null;
        }

        /// <summary>
        /// The navigation properties hand out the designer-created button objects themselves, so
        /// handlers or Enabled changes a caller applies act directly on the visible buttons.
        /// </summary>
        public Control NavigatePrevious
        {
            get { return previousButton; }
        }

        public Control NavigateNext
        {
            get { return nextbutton; }
        }

        public Control NavigateFinish
        {
            get { return finishButton; }
        }
        /// <summary>
        /// Post hands out the "&amp;Fertig" button, which InitializeComponent creates disabled, so
        /// it stays inactive until a caller enables it through this property.
        /// </summary>
        public Control Post
        {
            get { return btn_book; }
        }

        /// <summary>
        /// Step pages are placed in this upper panel, and GetClipboardContent reads its first
        /// child.
        /// </summary>
        public Control UIRoot
        {
            get { return topControl; }
        }

        /// <summary>
        /// Show / close the window
        /// </summary>
        public bool Display
        {
            get { return Visible; }
            set
            {
                if (value)
                {
                    Show();
                }
                else
                {
                    // Hiding first tells subscribers that copying is no longer possible, then
                    // closes the form, which disposes it with its pages, then drops the static
                    // reference so that the next GetWzdFormMain call constructs a new form.
                    OnCanCopyDataToClipboard(false);
                    Close();
                    m_singleton = null;
                }
            }
        }

        /// <summary>
        /// Reset the singleton on close.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WzdFormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing clears the reference, whether the user closes the window or Display = false
            // does, so DoesWindowExist then returns false.
            m_singleton = null;
        }

        /// <summary>
        /// gibt die Inhalte der Datensätze zurück, die sich zur Verfügung befinden.
        /// Delegate implementieren in Datentabelle für Rechnung bzw. Lastschrift.
        /// </summary>
        /// <returns></returns>
        public DataObject GetClipboardContent
        {
            get
            {
                IGotClipboardData copyableContent = null;


                // Only the child at index 0 is asked; with an empty panel, or a first child that
                // does not implement IGotClipboardData, the as cast yields null and the property
                // returns null instead of throwing.
                if (UIRoot.Controls.Count > 0)
                {
                    copyableContent = UIRoot.Controls[0] as IGotClipboardData;
                }

                if (copyableContent != null)
                {
                    return copyableContent.GetClipboardContent;
                }
                else
                {
                    return null;
                }

            }
        }

        #region IChangedComboBox Member

        /// <summary>
        /// nicht benötigt
        /// </summary>
        public event ChangeComboBoxEventHandler ChangeComboBox
        {
            // The empty accessors accept handlers and drop them, so no subscriber to this event is
            // ever called.
            add { }
            remove { }
        }

        #endregion IChangedComboBox Member

        #region IMdiChild Member

        public void RefreshAll(int selection)
        {
            // Every forwarder in this region checks the controller's control count and acts on
            // index 0 only; with no page loaded the call does nothing, and the direct cast throws
            // InvalidCastException if that first control does not implement IMdiChild.
            if (WindowManager.GetInstance.WizardController.Controls.Count > 0)
            {
                ((IMdiChild)WindowManager.GetInstance.WizardController.Controls[0]).RefreshAll(selection);
            }
        }

        public void RefreshView()
        {
            if (WindowManager.GetInstance.WizardController.Controls.Count > 0)
            {
                ((IMdiChild)WindowManager.GetInstance.WizardController.Controls[0]).RefreshView();
            }
        }

        public void Beleginformationen()
        {
            if (WindowManager.GetInstance.WizardController.Controls.Count > 0)
            {
                ((IMdiChild)WindowManager.GetInstance.WizardController.Controls[0]).Beleginformationen();
            }
        }

        public void Search()
        {
            if (WindowManager.GetInstance.WizardController.Controls.Count > 0)
            {
                ((IMdiChild)WindowManager.GetInstance.WizardController.Controls[0]).Search();
            }
        }

        public void Focus()
        {
            if (WindowManager.GetInstance.WizardController.Controls.Count > 0)
            {
                ((IMdiChild)WindowManager.GetInstance.WizardController.Controls[0]).Focus();
            }
        }



        public void SelectDebitor()
        {
            if (WindowManager.GetInstance.WizardController.Controls.Count > 0)
            {
                ((IMdiChild)WindowManager.GetInstance.WizardController.Controls[0]).SelectDebitor();
            }
        }

        public void DrawLoader()
        {
            if (WindowManager.GetInstance.WizardController.Controls.Count > 0)
            {
                ((IMdiChild)WindowManager.GetInstance.WizardController.Controls[0]).DrawLoader();
            }
        }

        public void DeSelectDebitor()
        {
            if (WindowManager.GetInstance.WizardController.Controls.Count > 0)
            {
                ((IMdiChild)WindowManager.GetInstance.WizardController.Controls[0]).DeSelectDebitor();
            }
        }

        public void DeSelectAllDebitors()
        {
            if (WindowManager.GetInstance.WizardController.Controls.Count > 0)
            {
                ((IMdiChild)WindowManager.GetInstance.WizardController.Controls[0]).DeSelectAllDebitors();
            }
        }

        public void SelectAllDebitors()
        {
            if (WindowManager.GetInstance.WizardController.Controls.Count > 0)
            {
                ((IMdiChild)WindowManager.GetInstance.WizardController.Controls[0]).SelectAllDebitors();
            }
        }

        public void SetSelection(int selection)
        {
            throw new NotSupportedException("The method or operation is not implemented.");
        }

        #endregion

        #region IChangeVisibility Member

        /// <summary>
        /// wir nicht benötigt
        /// </summary>
        public event ChangeVisibilityEventHandler ChangeVisibility
        {
            // This public event is reached only through the class type; subscribing through an
            // IChangeVisibility reference goes to the explicit implementation further down
            // instead.
            add { ;}
            remove { ;}
        }

        #endregion IMdiChild Member

        #region IChangeActivateControls Member

        public void SetActiveControls(bool activate)
        {
        }

        public event ChangeActivateControlsEventHandler ChangeActiveControls;

        #endregion IChangeActivateControls Member

        #region IChangeVisibility Member

        /// <summary>
        /// nicht benötigt
        /// </summary>
        /// <param name="ToolStripButtonDeMarkAllVisible"></param>
        /// <param name="ToolStripButtonDeMarkVisible"></param>
        /// <param name="ToolStripButtonMarkAllVisible"></param>
        /// <param name="ToolStripButtonMarkVisible"></param>
        /// <param name="ToolStripButtonRefreshVisible"></param>
        /// <param name="ToolStripComboBoxGlobalVisible"></param>
        /// <param name="ToolStripSeparator3Visible"></param>
        /// <param name="ToolStripSeparator6Visible"></param>
        /// <param name="stringList"></param>
        public void ChangeVisibilty(bool ToolStripButtonDeMarkAllVisible, bool ToolStripButtonDeMarkVisible, bool ToolStripButtonMarkAllVisible, bool ToolStripButtonMarkVisible, bool ToolStripButtonRefreshVisible, bool ToolStripComboBoxGlobalVisible, bool ToolStripSeparator3Visible, bool ToolStripSeparator6Visible, ArrayList stringList)
        {
            throw new NotSupportedException("The method or operation is not implemented.");
        }

        /// <summary>
        /// nicht benötigt
        /// </summary>
        event ChangeVisibilityEventHandler IChangeVisibility.ChangeVisibility
        {
            add { throw new NotSupportedException("The method or operation is not implemented."); }
            remove { throw new NotSupportedException("The method or operation is not implemented."); }
        }

        #endregion IChangeVisibility Member

        #region IMdiChild Member

        public int selectedEntry;

        public DisplayOptionButtons displayOption;

        public ArrayList stringList;
        /// <summary>
        /// Lazy creation means StringList never returns null: after SetVisibilty stores null, the
        /// next read creates and keeps a new empty list.
        /// </summary>
        public ArrayList StringList
        {
            get
            {
                if (stringList == null)
                {
                    stringList = new ArrayList();
                }
                return stringList;
            }
        }

        /// <summary>
        /// The caller's list object itself is stored, not a copy, so changes the caller makes to it
        /// later show through StringList.
        /// </summary>
        public void SetVisibilty(DisplayOptionButtons displayOptionValue, ArrayList stringListValue, decimal summe)
        {
            displayOption = displayOptionValue;
            stringList = stringListValue;
        }


        #endregion IMdiChild Member

        #region INavigatableObject Member

        public void LoadView()
        {
            // Unlike the IMdiChild forwarders, this casts the first controller control to
            // IChangeVisibility, so a loaded page must implement that interface or the cast
            // throws.
            if (WindowManager.GetInstance.WizardController.Controls.Count > 0)
            {
                ((IChangeVisibility)WindowManager.GetInstance.WizardController.Controls[0]).LoadView();
            }
        }

        #endregion INavigatableObject Member

        #region ITemp Member
        /// <summary>
        /// Holds one object of any type without checks; the last value set is returned until it is
        /// replaced, and a newly constructed singleton starts with null.
        /// </summary>
        private object tempObject;
        /// <summary>
        /// Übergabe - Objekt - für den Visibilitywizard
        /// </summary>
        public object ObjectTemp
        {
            get { return tempObject; }
            set { tempObject = value; }
        }

        #endregion ITemp Member

        /// <summary>
        /// Builds the layout: the upper panel is anchored on all sides so it grows with the form,
        /// while the button panel is anchored to the bottom, left and right, and its buttons to the
        /// top right, so they keep their distance from the right edge. From right to left the
        /// buttons sit at x 496 (cancel), 412 (post), 328 (next) and 253 (back). The tab order runs
        /// back 0, next 1, cancel 2, post 4. Layout is suspended while controls are added and
        /// resumed at the end. The FormClosed subscription made here is what resets the singleton
        /// when the window closes.
        /// </summary>
        private void InitializeComponent()
        {
            topControl = new Panel();
            bottomControl = new Panel();
            btn_book = new Button();
            finishButton = new Button();
            nextbutton = new Button();
            previousButton = new Button();
            bottomControl.SuspendLayout();
            SuspendLayout();
            // 
            // topControl
            // 
            topControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            topControl.BorderStyle = BorderStyle.FixedSingle;
            topControl.Location = new Point(-1, -1);
            topControl.Name = "topControl";
            topControl.Size = new Size(581, 402);
            topControl.TabIndex = 0;
            // 
            // bottomControl
            // 
            bottomControl.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            bottomControl.Controls.Add(btn_book);
            bottomControl.Controls.Add(finishButton);
            bottomControl.Controls.Add(nextbutton);
            bottomControl.Controls.Add(previousButton);
            bottomControl.Location = new Point(-1, 400);
            bottomControl.Name = "bottomControl";
            bottomControl.Size = new Size(581, 43);
            bottomControl.TabIndex = 1;
            // 
            // btn_book
            // 
            btn_book.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btn_book.Enabled = false;
            btn_book.Location = new Point(412, 11);
            btn_book.Name = "btn_book";
            btn_book.Size = new Size(75, 23);
            btn_book.TabIndex = 4;
            btn_book.Text = "&Fertig";
            btn_book.UseVisualStyleBackColor = true;
            // 
            // finishButton
            // 
            finishButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            finishButton.Location = new Point(496, 11);
            finishButton.Name = "finishButton";
            finishButton.Size = new Size(75, 23);
            finishButton.TabIndex = 2;
            finishButton.Text = "&Abbrechen";
            finishButton.UseVisualStyleBackColor = true;
            // 
            // nextbutton
            // 
            nextbutton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            nextbutton.Location = new Point(328, 11);
            nextbutton.Name = "nextbutton";
            nextbutton.Size = new Size(75, 23);
            nextbutton.TabIndex = 1;
            nextbutton.Text = "&Weiter >";
            nextbutton.UseVisualStyleBackColor = true;
            // 
            // previousButton
            // 
            previousButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            previousButton.Location = new Point(253, 11);
            previousButton.Name = "previousButton";
            previousButton.Size = new Size(75, 23);
            previousButton.TabIndex = 0;
            previousButton.Text = "< &Zurück";
            previousButton.UseVisualStyleBackColor = true;
            // 
            // WzdFormMain
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(578, 443);
            Controls.Add(bottomControl);
            Controls.Add(topControl);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Name = "WzdFormMain";
            ShowIcon = false;
            Text = "Assistent";
            FormClosed += new FormClosedEventHandler(WzdFormMain_FormClosed);
            bottomControl.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
