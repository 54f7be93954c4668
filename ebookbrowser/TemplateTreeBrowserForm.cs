/*
 * Shows saved links in a tree inside a side window and turns user actions into public request
 * flags and values for an outside poller to read. Clicking, double-clicking, menu items and
 * closing the form only set fields such as RequestNewWindow with RequestNewURL, DeleteNode with
 * its path and ID, UpdateTreeView, DeleteThisOne and ConvertToTabs. Settings come from
 * AppProperties, which must be assigned before Initialize reads the error log, status bar and
 * background image settings. Assigning HTMLDocItem copies its ID and browser type into the form. A
 * 3-second timer keeps reapplying the dock menu visibility and resets the status text.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using obmeNo;

namespace ebookbrowser
{
  /// <summary>
  /// This is a side window listing saved links as a tree. It never acts on the main window
  /// directly. It only raises public request flags (new window, delete, refresh, close, convert),
  /// and nothing in this class clears them, so the poller must reset them.
  /// </summary>
  public class TemplateTreeBrowserForm : System.Windows.Forms.Form
  {
    #region private variables
      #region private booleans
    /// <summary>
    /// Stays false outside the UpdateFormImages setter, which sets and clears it in one call.
    /// </summary>
    private bool m_UpdateFormImages = false;
    private bool m_ConvertToTabs = false;
    private bool m_DeleteALLButThisOne = false;
    private bool m_DeleteThisOne = false;
    /// <summary>
    /// Set true each time the form gains focus. Nothing here clears it.
    /// </summary>
    private bool m_SetCurrentElement = false;
    /// <summary>
    /// Starts false and flips on each right press that reaches GetRightClick, so real and synthetic
    /// right clicks alternate between its two branches.
    /// </summary>
    private bool bRightClick;
      #endregion private booleans
      #region private strings
    private string StatusBarText = string.Empty;
    private string m_NavigateTo = String.Empty;
    private string m_DeleteNodePath = String.Empty;
    private string m_RequestNewURL = String.Empty;
      #endregion private strings
      #region private integers
    /// <summary>
    /// Holds -1 until the Browse item stores the selected node's number here. A double-click leaves
    /// the stored value as it is.
    /// </summary>
    private int m_RequestNewID = -1;
    private int m_DeleteNodeID = -1;
      #endregion private integers
      #region private TreeNodes
    /// <summary>
    /// Replaced by each node click and read by the Delete item.
    /// </summary>
    private TreeNode currentNode = new TreeNode();
      #endregion private TreeNodes
      #region private obmeNo objects
    private obmeNo.GenericLib gen = new GenericLib();
    private obmeNo.FilesLib FIL = new FilesLib();
    private obmeNo.NameValueCategories Links = new NameValueCategories();
    private obmeNo.NameValueCategories m_AppProperties = new NameValueCategories();
      #endregion private obmeNo objects
    /// <summary>
    /// Used only by GetRightClick to send the synthetic left and right clicks.
    /// </summary>
    MouseEvents mouseEvents = new MouseEvents();
    /// <summary>
    /// Gates every PutStatus call and the status bar move in Initialize. Nothing in this class
    /// changes it from true.
    /// </summary>
    private bool m_StatusBar = true;
    private bool m_DocumentIsComplete = false;
    private bool m_RequestNewWindow = false;
    private bool m_UpdateHTMLDocToDAT = false;
    /// <summary>
    /// Exposed through UseStatusBar, but PutStatus and Initialize read m_StatusBar, not this field.
    /// </summary>
    private bool m_useStatusBar = true;
    private bool m_AddToHistory = false;
    private bool m_DeleteNode = false;
    private bool m_UpdateTreeView = false;
    private bool m_AddProperty = false;
    /// <summary>
    /// A single property handed out through Aproperty, paired with the AddProperty flag.
    /// </summary>
    private obmeNo.NameValueCategory m_Aproperty = new NameValueCategory();
    private HTMLDoc.HTMLDocsTypes m_BrowserType;
    private HTMLDoc m_HTMLDocItem = new HTMLDoc();
    private ImageUtil imu = new ImageUtil();
    /// <summary>
    /// Holds -1 until ID is set or an HTMLDocItem is assigned, which copies the document's ID.
    /// </summary>
    private int m_ID = -1;

    private enum TreeviewTypes
    {
      History = 0,
      Favorites = 1,
      Library = 2,
      Unknown = 3
    }

    private enum contextmenuActionTypes
    {
      Browse = 0,
      DELETE = 1,
      PrintPreview = 2,
      Print = 3,
      ArchiveALL = 4,
      Archive = 5
    }

      #endregion
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.GroupBox groupBox1;
    public System.Windows.Forms.TreeView treeView1;
    private System.Windows.Forms.ContextMenuStrip contextMenuTreeView;
    private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripMenuItem33;
    private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem1;
    private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
    private System.Windows.Forms.ToolStripMenuItem dockThisWindowToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem leftToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem rightToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem bottomToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem uNDockThisWindowToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
    private System.Windows.Forms.ToolStripMenuItem listFunctionsToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem exportALLItemsToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem importItemsToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
    private System.Windows.Forms.ToolStripMenuItem archiveItemsToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem backupItemsToolStripMenuItem;
    private ToolTip toolTip1;
    private StatusStrip statusBar;
    private Timer timer1;
    private ContextMenuStrip contextMenuStrip3;
    private ToolStripMenuItem closeWindowToolStripMenuItem;
    private ToolStripSeparator toolStripMenuItem25;
    private ToolStripMenuItem closeALLButThisOneToolStripMenuItem;
    private ToolStripSeparator toolStripMenuItem26;
    private ToolStripMenuItem convertToTabsToolStripMenuItem;

    public TemplateTreeBrowserForm()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
      // This must follow InitializeComponent, because Name is assigned there.
      this.gen.CallingClassName = this.Name;
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // Disposing the container also disposes the components created with it: the tooltip, the
      // timer and both context menus. After that the timer no longer ticks.
      if( disposing )
      {
        if (components != null) 
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TemplateTreeBrowserForm));
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.treeView1 = new System.Windows.Forms.TreeView();
      this.contextMenuTreeView = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem33 = new System.Windows.Forms.ToolStripSeparator();
      this.deleteToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.dockThisWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.leftToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.rightToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.bottomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.uNDockThisWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
      this.listFunctionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.exportALLItemsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.importItemsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
      this.archiveItemsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.backupItemsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this.statusBar = new System.Windows.Forms.StatusStrip();
      this.timer1 = new System.Windows.Forms.Timer(this.components);
      this.contextMenuStrip3 = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.closeWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem25 = new System.Windows.Forms.ToolStripSeparator();
      this.closeALLButThisOneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem26 = new System.Windows.Forms.ToolStripSeparator();
      this.convertToTabsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.groupBox1.SuspendLayout();
      this.contextMenuTreeView.SuspendLayout();
      this.contextMenuStrip3.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupBox1
      // 
      this.groupBox1.BackColor = System.Drawing.SystemColors.AppWorkspace;
      this.groupBox1.Controls.Add(this.treeView1);
      this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.groupBox1.Location = new System.Drawing.Point(0, 0);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(237, 411);
      this.groupBox1.TabIndex = 0;
      this.groupBox1.TabStop = false;
      // 
      // treeView1
      // 
      this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.treeView1.Location = new System.Drawing.Point(3, 16);
      this.treeView1.Name = "treeView1";
      this.treeView1.Size = new System.Drawing.Size(231, 392);
      this.treeView1.TabIndex = 0;
      this.treeView1.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseDoubleClick);
      this.treeView1.SizeChanged += new System.EventHandler(this.treeView1_SizeChanged);
      this.treeView1.NodeMouseHover += new System.Windows.Forms.TreeNodeMouseHoverEventHandler(this.treeView1_NodeMouseHover);
      this.treeView1.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseClick);
      this.treeView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeView1_MouseDown);
      // 
      // contextMenuTreeView
      // 
      this.contextMenuTreeView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteToolStripMenuItem,
            this.toolStripMenuItem33,
            this.deleteToolStripMenuItem1,
            this.toolStripMenuItem1,
            this.toolStripMenuItem2,
            this.toolStripSeparator1,
            this.toolStripMenuItem3,
            this.toolStripSeparator2,
            this.dockThisWindowToolStripMenuItem,
            this.uNDockThisWindowToolStripMenuItem,
            this.toolStripMenuItem4,
            this.listFunctionsToolStripMenuItem});
      this.contextMenuTreeView.Name = "contextMenuTreeView";
      this.contextMenuTreeView.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
      this.contextMenuTreeView.Size = new System.Drawing.Size(173, 188);
      // 
      // deleteToolStripMenuItem
      // 
      this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
      this.deleteToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
      this.deleteToolStripMenuItem.Text = "&Browse";
      this.deleteToolStripMenuItem.ToolTipText = "Browse to Selected Link";
      this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click_1);
      // 
      // toolStripMenuItem33
      // 
      this.toolStripMenuItem33.Name = "toolStripMenuItem33";
      this.toolStripMenuItem33.Size = new System.Drawing.Size(169, 6);
      // 
      // deleteToolStripMenuItem1
      // 
      this.deleteToolStripMenuItem1.Name = "deleteToolStripMenuItem1";
      this.deleteToolStripMenuItem1.Size = new System.Drawing.Size(172, 22);
      this.deleteToolStripMenuItem1.Text = "&Delete";
      this.deleteToolStripMenuItem1.ToolTipText = "Delete Selected Link";
      this.deleteToolStripMenuItem1.Click += new System.EventHandler(this.deleteToolStripMenuItem1_Click_1);
      // 
      // toolStripMenuItem1
      // 
      this.toolStripMenuItem1.Name = "toolStripMenuItem1";
      this.toolStripMenuItem1.Size = new System.Drawing.Size(169, 6);
      // 
      // toolStripMenuItem2
      // 
      this.toolStripMenuItem2.Name = "toolStripMenuItem2";
      this.toolStripMenuItem2.Size = new System.Drawing.Size(172, 22);
      this.toolStripMenuItem2.Text = "&Refresh";
      this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(169, 6);
      // 
      // toolStripMenuItem3
      // 
      this.toolStripMenuItem3.Name = "toolStripMenuItem3";
      this.toolStripMenuItem3.Size = new System.Drawing.Size(172, 22);
      this.toolStripMenuItem3.Text = "&Copy URL";
      this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size(169, 6);
      // 
      // dockThisWindowToolStripMenuItem
      // 
      this.dockThisWindowToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.leftToolStripMenuItem,
            this.rightToolStripMenuItem,
            this.bottomToolStripMenuItem});
      this.dockThisWindowToolStripMenuItem.Name = "dockThisWindowToolStripMenuItem";
      this.dockThisWindowToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
      this.dockThisWindowToolStripMenuItem.Text = "Dock this Window";
      // 
      // leftToolStripMenuItem
      // 
      this.leftToolStripMenuItem.Name = "leftToolStripMenuItem";
      this.leftToolStripMenuItem.Size = new System.Drawing.Size(108, 22);
      this.leftToolStripMenuItem.Text = "Left";
      this.leftToolStripMenuItem.Click += new System.EventHandler(this.leftToolStripMenuItem_Click);
      // 
      // rightToolStripMenuItem
      // 
      this.rightToolStripMenuItem.Name = "rightToolStripMenuItem";
      this.rightToolStripMenuItem.Size = new System.Drawing.Size(108, 22);
      this.rightToolStripMenuItem.Text = "Right";
      this.rightToolStripMenuItem.Click += new System.EventHandler(this.rightToolStripMenuItem_Click);
      // 
      // bottomToolStripMenuItem
      // 
      this.bottomToolStripMenuItem.Name = "bottomToolStripMenuItem";
      this.bottomToolStripMenuItem.Size = new System.Drawing.Size(108, 22);
      this.bottomToolStripMenuItem.Text = "Bottom";
      this.bottomToolStripMenuItem.Click += new System.EventHandler(this.bottomToolStripMenuItem_Click);
      // 
      // uNDockThisWindowToolStripMenuItem
      // 
      this.uNDockThisWindowToolStripMenuItem.Name = "uNDockThisWindowToolStripMenuItem";
      this.uNDockThisWindowToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
      this.uNDockThisWindowToolStripMenuItem.Text = "UNDock this Window";
      this.uNDockThisWindowToolStripMenuItem.Click += new System.EventHandler(this.uNDockThisWindowToolStripMenuItem_Click);
      // 
      // toolStripMenuItem4
      // 
      this.toolStripMenuItem4.Name = "toolStripMenuItem4";
      this.toolStripMenuItem4.Size = new System.Drawing.Size(169, 6);
      this.toolStripMenuItem4.Visible = false;
      // 
      // listFunctionsToolStripMenuItem
      // 
      this.listFunctionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportALLItemsToolStripMenuItem,
            this.importItemsToolStripMenuItem,
            this.toolStripMenuItem5,
            this.archiveItemsToolStripMenuItem,
            this.backupItemsToolStripMenuItem});
      this.listFunctionsToolStripMenuItem.Name = "listFunctionsToolStripMenuItem";
      this.listFunctionsToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
      this.listFunctionsToolStripMenuItem.Text = "List Functions";
      this.listFunctionsToolStripMenuItem.Visible = false;
      // 
      // exportALLItemsToolStripMenuItem
      // 
      this.exportALLItemsToolStripMenuItem.Name = "exportALLItemsToolStripMenuItem";
      this.exportALLItemsToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
      this.exportALLItemsToolStripMenuItem.Text = "Export ALL Items";
      // 
      // importItemsToolStripMenuItem
      // 
      this.importItemsToolStripMenuItem.Name = "importItemsToolStripMenuItem";
      this.importItemsToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
      this.importItemsToolStripMenuItem.Text = "Import Items";
      // 
      // toolStripMenuItem5
      // 
      this.toolStripMenuItem5.Name = "toolStripMenuItem5";
      this.toolStripMenuItem5.Size = new System.Drawing.Size(153, 6);
      // 
      // archiveItemsToolStripMenuItem
      // 
      this.archiveItemsToolStripMenuItem.Name = "archiveItemsToolStripMenuItem";
      this.archiveItemsToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
      this.archiveItemsToolStripMenuItem.Text = "Archive Items";
      // 
      // backupItemsToolStripMenuItem
      // 
      this.backupItemsToolStripMenuItem.Name = "backupItemsToolStripMenuItem";
      this.backupItemsToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
      this.backupItemsToolStripMenuItem.Text = "Backup Items";
      // 
      // statusBar
      // 
      this.statusBar.Location = new System.Drawing.Point(0, 389);
      this.statusBar.Name = "statusBar";
      this.statusBar.Size = new System.Drawing.Size(237, 22);
      this.statusBar.TabIndex = 1;
      // 
      // timer1
      // 
      this.timer1.Enabled = true;
      this.timer1.Interval = 3000;
      this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
      // 
      // contextMenuStrip3
      // 
      this.contextMenuStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.closeWindowToolStripMenuItem,
            this.toolStripMenuItem25,
            this.closeALLButThisOneToolStripMenuItem,
            this.toolStripMenuItem26,
            this.convertToTabsToolStripMenuItem});
      this.contextMenuStrip3.Name = "contextMenuStrip2";
      this.contextMenuStrip3.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
      this.contextMenuStrip3.Size = new System.Drawing.Size(181, 82);
      // 
      // closeWindowToolStripMenuItem
      // 
      this.closeWindowToolStripMenuItem.Name = "closeWindowToolStripMenuItem";
      this.closeWindowToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
      this.closeWindowToolStripMenuItem.Text = "Close Window";
      this.closeWindowToolStripMenuItem.Click += new System.EventHandler(this.closeWindowToolStripMenuItem_Click);
      // 
      // toolStripMenuItem25
      // 
      this.toolStripMenuItem25.Name = "toolStripMenuItem25";
      this.toolStripMenuItem25.Size = new System.Drawing.Size(177, 6);
      // 
      // closeALLButThisOneToolStripMenuItem
      // 
      this.closeALLButThisOneToolStripMenuItem.Name = "closeALLButThisOneToolStripMenuItem";
      this.closeALLButThisOneToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
      this.closeALLButThisOneToolStripMenuItem.Text = "Close ALL but this one";
      this.closeALLButThisOneToolStripMenuItem.Click += new System.EventHandler(this.closeALLButThisOneToolStripMenuItem_Click);
      // 
      // toolStripMenuItem26
      // 
      this.toolStripMenuItem26.Name = "toolStripMenuItem26";
      this.toolStripMenuItem26.Size = new System.Drawing.Size(177, 6);
      // 
      // convertToTabsToolStripMenuItem
      // 
      this.convertToTabsToolStripMenuItem.Name = "convertToTabsToolStripMenuItem";
      this.convertToTabsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
      this.convertToTabsToolStripMenuItem.Text = "Convert To Tabs";
      this.convertToTabsToolStripMenuItem.Click += new System.EventHandler(this.convertToTabsToolStripMenuItem_Click);
      // 
      // TemplateTreeBrowserForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(237, 411);
      this.Controls.Add(this.statusBar);
      this.Controls.Add(this.groupBox1);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "TemplateTreeBrowserForm";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
      this.Enter += new System.EventHandler(this.TemplateTreeBrowserForm_Enter);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TemplateTreeBrowserForm_FormClosing);
      this.Leave += new System.EventHandler(this.TemplateTreeBrowserForm_Leave);
      this.Load += new System.EventHandler(this.TemplateTreeBrowserForm_Load);
      this.groupBox1.ResumeLayout(false);
      this.contextMenuTreeView.ResumeLayout(false);
      this.contextMenuStrip3.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion

    public bool UpdateFormImages
    {
      get { return m_UpdateFormImages; }
      set 
      {
        // This works as a one-shot trigger. Setting true repaints the background and the flag is
        // reset at once, so the getter always returns false.
        m_UpdateFormImages = value;
        if (value) { PutBackGroundImage(); };
        m_UpdateFormImages = false;
      }
    }

    /// <summary>
    /// Raised by the Convert To Tabs menu item.
    /// </summary>
    public bool ConvertToTabs
    {
        get { return m_ConvertToTabs; }
        set { m_ConvertToTabs = value; }
    }

    /// <summary>
    /// Raised by the Close ALL but this one menu item.
    /// </summary>
    public bool DeleteALLButThisOne
    {
        get { return m_DeleteALLButThisOne; }
        set { m_DeleteALLButThisOne = value; }
    }

    /// <summary>
    /// Raised both by the Close Window item and when the form closes.
    /// </summary>
    public bool DeleteThisOne
    {
        get { return m_DeleteThisOne; }
        set { m_DeleteThisOne = value; }
    }

    public NameValueCategories AppProperties
    {
      get { return m_AppProperties; }
      // Menus refresh only when the whole collection is assigned. Changes made inside it are
      // picked up by the next timer tick.
      set { m_AppProperties = value; UpdateMenus(); }
    }

    public bool UseStatusBar
    {
      get { return m_useStatusBar; }
      set { m_useStatusBar = value; }
    }

    /// <summary>
    /// Raised on the form's Enter event.
    /// </summary>
    public bool SetCurrentElement
    {
        get { return m_SetCurrentElement; }
        set { m_SetCurrentElement = value; }
    }

    public HTMLDoc HTMLDocItem
    {
      get { return this.m_HTMLDocItem; }
      // Assigning a document copies its ID and browser type into this form, stamps the window
      // handle into its properties and flags it for saving.
      set { this.m_HTMLDocItem = value; UpdateHTMLDoc(true); }
    }

    /// <summary>
    /// Overwritten with the document's type whenever HTMLDocItem is assigned.
    /// </summary>
    public HTMLDoc.HTMLDocsTypes BrowserType
    {
      get { return this.m_BrowserType; }
      set { m_BrowserType = value; }
    }

    /// <summary>
    /// Overwritten with the document's ID whenever HTMLDocItem is assigned.
    /// </summary>
    public int ID
    {
      get { return this.m_ID; }
      set { this.m_ID = value; }
    }

    /// <summary>
    /// Cleared by webBrowser1_Navigating. Nothing in this class sets it true.
    /// </summary>
    public bool DocumentIsComplete
    {
      get { return m_DocumentIsComplete; }
      set { m_DocumentIsComplete = value; }
    }

    /// <summary>
    /// Exposes the group box that holds the tree and, after Initialize, the status bar too.
    /// </summary>
    public GroupBox ttbGroupBox
    {
      get { return this.groupBox1; }
    }

    /// <summary>
    /// Raised by the Browse item, by a left double-click and by ProcessURL. The URL travels in
    /// RequestNewURL, and only the Browse item also fills RequestNewID.
    /// </summary>
    public bool RequestNewWindow
    {
      get { return this.m_RequestNewWindow; }
      set { this.m_RequestNewWindow = value; }
    }

    public int RequestNewID
    {
      get { return this.m_RequestNewID; }
      set { this.m_RequestNewID = value; }
    }

    public string RequestNewURL
    {
      get { return this.m_RequestNewURL; }
      set { this.m_RequestNewURL = value; }
    }

    /// <summary>
    /// Raised when a document is assigned and whenever the tree is resized, so that its new
    /// properties can be saved.
    /// </summary>
    public bool UpdateHTMLDocToDAT
    {
      get { return this.m_UpdateHTMLDocToDAT; }
      set { this.m_UpdateHTMLDocToDAT = value; }
    }

    public bool AddToHistory
    {
      get { return this.m_AddToHistory; }
      set { this.m_AddToHistory = value; }
    }

    /// <summary>
    /// Raised by the Delete item together with DeleteNodePath and DeleteNodeID.
    /// </summary>
    public bool DeleteNode
    {
      get { return this.m_DeleteNode; }
      set { this.m_DeleteNode = value; }
    }

    public int DeleteNodeID
    {
      get { return this.m_DeleteNodeID; }
      set { this.m_DeleteNodeID = value; }
    }

    public string DeleteNodePath
    {
      get { return this.m_DeleteNodePath; }
      set { this.m_DeleteNodePath = value; }
    }

    /// <summary>
    /// Raised by the Refresh menu item. The tree itself is not rebuilt in this class.
    /// </summary>
    public bool UpdateTreeView
    {
      get { return m_UpdateTreeView; }
      set { m_UpdateTreeView = value; }
    }

    public NameValueCategory Aproperty
    {
      get { return this.m_Aproperty; }
      set { this.m_Aproperty = value; }
    }

    public bool AddProperty
    {
      get { return this.m_AddProperty; }
      set { this.m_AddProperty = value; }
    }

    private void TemplateTreeBrowserForm_Load(object sender, System.EventArgs e)
    {
    }

    public void Initialize()
    {
      try
      {
        // Initialize reads its settings from AppProperties, so that must be assigned first.
        bool throwErrors = gen.CBool(m_AppProperties.GetItemValueByCategoryName("Application", "ThrowExceptions"));

        // One log file path is shared by gen and FIL.
        string lpLogFile = m_AppProperties.GetItemValueByCategoryName("Application", "ErrorLog");

        gen.ErrorLogFile = lpLogFile;
        gen.ThrowExceptions = throwErrors;
        FIL.ErrorLogFile = lpLogFile;

        statusBar.Visible = m_StatusBar;
        // With m_StatusBar true, the status bar is hidden, moved and shown again. With false, it
        // is only hidden.
        if (m_StatusBar)
        {
          if (m_StatusBar)
          {
            statusBar.Visible = false;
          }
          this.Controls.Remove(statusBar);
          // The status bar is hidden, moved from the form into groupBox1, and only then shown
          // again.
          this.groupBox1.Controls.Add(this.statusBar);
          this.statusBar.Visible = m_StatusBar;
        }
        // Both calls come after the settings are read, because PutBackGroundImage also reads from
        // AppProperties.
        PutBackGroundImage();
        PutStatus();        
       }
       catch (Exception lpErr)
       {
        // The catch passes the error to gen.SetErrors and does not rethrow it itself.
        gen.SetErrors(lpErr, "Initialize", false); 
       }
    }

    /// <summary>
    /// Only third-level nodes (root, child, grandchild) get the context menu, and any whose Tag
    /// contains "[category]" is skipped. A grandchild with a null Tag throws, and the catch ends
    /// the walk for all remaining nodes.
    /// </summary>
    public void PutContextMenuToTreeView()
    {
      try
      {
        // The three nested loops reach exactly the third level. Deeper nodes never get the menu.
        foreach (TreeNode t in treeView1.Nodes)
        {
          foreach (TreeNode st in t.Nodes)
          {
            foreach (TreeNode item in st.Nodes)
            {
              if (!gen.ExistIn(item.Tag.ToString(), "[category]"))
              {
                item.ContextMenuStrip = this.contextMenuTreeView;
              }
            }
          }
        }
      }
      catch (Exception lpErr)
      {
        gen.SetErrors(lpErr, "PutContextMenuToTreeView", false);
      }
    }

    private void UpdateMenus()
    {
      try
      {
        // The separator above the dock items is set only here. The timer later resets the dock and
        // undock items but never this separator, so its visibility lasts until AppProperties is
        // assigned again.
        bool showThisMenu = true;
        string AppMode = m_AppProperties.GetItemValueByCategoryName("Application", "AppMode");
        // The match on "tabs" is left to gen.IsDuplicate.
        if (gen.IsDuplicate(AppMode, "tabs")) { showThisMenu = false; }
        toolStripSeparator2.Visible = showThisMenu;
        dockThisWindowToolStripMenuItem.Visible = showThisMenu;
        uNDockThisWindowToolStripMenuItem.Visible = showThisMenu;
      }
      catch { }
    }

    private void webBrowser1_DocumentCompleted(object sender, System.Windows.Forms.WebBrowserDocumentCompletedEventArgs e)
    {
      this.Text = m_BrowserType.ToString();
      this.Tag = m_BrowserType.ToString();
    }

    private void webBrowser1_Navigating(object sender, System.Windows.Forms.WebBrowserNavigatingEventArgs e)
    {
      DocumentIsComplete = false;
    }
    private void TemplateTreeBrowserForm_Enter(object sender, System.EventArgs e)
    {
      // This raises a flag for the poller whenever the form gains focus.
      m_SetCurrentElement = true;
    }

    private void TemplateTreeBrowserForm_Leave(object sender, System.EventArgs e)
    { }

    private void treeView1_NodeMouseClick(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
    {
      // TreeView does not select a node on a right click by itself. Selecting here lets the
      // context menu items, which read SelectedNode, act on the node under the mouse.
      treeView1.SelectedNode = e.Node;
      // Recorded for the Delete item, which reads currentNode rather than SelectedNode.
      currentNode = e.Node;
      // The node's tooltip text shows in the status bar until the next timer tick puts back the
      // default text.
      PutStatus(e.Node.ToolTipText);
    }

    private void treeView1_NodeMouseHover(object sender, System.Windows.Forms.TreeNodeMouseHoverEventArgs e)
    {
      // Attaches the node's tooltip text to the whole tree control. Empty text leaves the previous
      // tooltip in place.
      this.Balloon(e.Node.ToolTipText, this.treeView1);
    }

    private void groupBox1_Enter(object sender, System.EventArgs e)
    { }

    private void groupBox1_Leave(object sender, System.EventArgs e)
    { }

    private void PutStatus()
    {
      // An empty message makes the overload show its default text.
      PutStatus("");
    }

    private void PutStatus(string Message)
    {
      if (this.m_StatusBar) 
      {
        if (gen.IsEmpty(Message))
        {
          Message = "URL Tracking: Ready";
        }
        Message += "...";
        this.statusBar.Text = Message; 
      }
    }

    private void UpdateHTMLDoc()
    {
      UpdateHTMLDoc(false);
    }

    private void UpdateHTMLDoc(bool Initial)
    {
      // The old "windowhandle" entry is removed before the new one is added, so the document keeps
      // one handle value. Reading this.Handle creates the window handle if the form has none yet.
      m_ID = m_HTMLDocItem.ID;
      m_BrowserType = m_HTMLDocItem.BrowserType;
      // The title and Tag both hold the enum name of the document's browser type.
      this.Text = m_BrowserType.ToString();
      this.Tag = m_BrowserType.ToString();

      // Remove the old handle value
      ArrayList searchTypes = new ArrayList();
      SearchTypes removeThis = new SearchTypes();
      removeThis.SearchType = NameValueCategories.GetItemTypes.byName;
      removeThis.SearchValue = "windowhandle";
      searchTypes.Add(removeThis);
      m_HTMLDocItem.Properties.Remove(searchTypes);

      // The handle is stored as decimal text under the "window" category.
      m_HTMLDocItem.Properties.Add("window", "windowhandle", this.Handle.ToString());

      m_UpdateHTMLDocToDAT = true;

    }

    private void treeView1_SizeChanged(object sender, System.EventArgs e)
    {
      string Key = "treeview" + m_BrowserType.ToString();
      // The width is saved on every resize. Unlike the handle entry, no earlier "width" entry is
      // removed first, so how a repeated name is stored depends on Properties.Add.
      m_HTMLDocItem.Properties.Add("Treeview", "width", treeView1.Width.ToString());
      m_UpdateHTMLDocToDAT = true;
    }

    /// <summary>
    /// This handles the Browse item. If there is no selected node, the exception is swallowed.
    /// </summary>
    private void deleteToolStripMenuItem_Click_1(object sender, System.EventArgs e)
    {
      try
      {
        // A null SelectedNode throws at this line, and the catch below ends the handler before any
        // flag is set.
        m_RequestNewURL = treeView1.SelectedNode.ToolTipText.Trim();
        // A "Shortcut to" link is rewritten into m_RequestNewURL here.
        ProcessURL(m_RequestNewURL);
        // The node's Tag is converted to a number with gen.GetNumber and sent as the ID.
        m_RequestNewID = gen.GetNumber(treeView1.SelectedNode.Tag);
        // The request is raised even when ProcessURL rewrote nothing, so plain links go out as the
        // trimmed tooltip text.
        m_RequestNewWindow = true;
      }
      catch { }
    }

    /// <summary>
    /// The return value is always the trimmed input, whatever branch runs. Only text starting with
    /// "shortcut to" (any case) is rewritten, and that rewrite goes into m_RequestNewURL and
    /// m_RequestNewWindow. Empty or blank input returns empty with no request.
    /// </summary>
    private string ProcessURL(string pURL)
    {
      // This trim runs outside the try, so null input throws to the caller instead of reaching the
      // catch.
      string xURL = pURL.Trim();
      try
      {
        string tURL = pURL.Trim();

        if (!gen.IsEmpty(tURL))
        {
          // The prefix test runs on the untrimmed input, so text with leading spaces is not
          // rewritten.
          if (pURL.ToLower().StartsWith("shortcut to"))
          {
            // LastIndexOf means the last " at " splits the text. If " at " is absent, the result
            // is -1 and the base URL branch is tried.
            int xAt = tURL.ToLower().LastIndexOf(" at ");
            if (xAt > 0)
            {
              string sURL = tURL.Substring(xAt + " at ".Length);
              sURL = FIL.NormalizePath(sURL, true);
              if (!sURL.ToLower().StartsWith("http"))
              {
                sURL = "http://" + sURL;
              }
              sURL = sURL + tURL.Remove(xAt).Replace("Shortcut to ", "");
              m_RequestNewURL = sURL;
              m_RequestNewWindow = true;
            }
            else if (!gen.IsEmpty(m_HTMLDocItem.BaseURL))
            {
              string xBase = m_HTMLDocItem.BaseURL;
              // The lowercase prefix "shortcut to " is replaced by the document's base URL.
              m_RequestNewURL = tURL.Replace("shortcut to ", xBase);
              m_RequestNewWindow = true;
            }
            else
            {
              // No request is raised here, but the Browse handler still raises one afterwards with
              // the unchanged text.
              PutStatus("unable to execute this link");
            }
          }
        }
      }
      catch (Exception lpErr)
      {
        gen.SetErrors(lpErr, "ProcessURL");
      }
      return xURL;
    }

    private void deleteToolStripMenuItem1_Click_1(object sender, System.EventArgs e)
    {
      // This uses currentNode, the node last clicked, not SelectedNode. Before any click it is an
      // empty node, so the path is empty and the ID comes from a null Tag.
      m_DeleteNode = true;
      m_DeleteNodePath = currentNode.ToolTipText;
      m_DeleteNodeID = gen.GetNumber(currentNode.Tag);
    }

    private void leftToolStripMenuItem_Click(object sender, System.EventArgs e)
    {
      // Each dock item only sets the form's own Dock value. The UNDock item sets it back to None.
      this.Dock = System.Windows.Forms.DockStyle.Left;
    }

    private void rightToolStripMenuItem_Click(object sender, System.EventArgs e)
    {
      this.Dock = System.Windows.Forms.DockStyle.Right;
    }

    private void bottomToolStripMenuItem_Click(object sender, System.EventArgs e)
    {
      this.Dock = System.Windows.Forms.DockStyle.Bottom;
    }

    private void uNDockThisWindowToolStripMenuItem_Click(object sender, System.EventArgs e)
    {
      this.Dock = System.Windows.Forms.DockStyle.None;
    }

    private void toolStripMenuItem2_Click(object sender, System.EventArgs e)
    {
      // This only raises a flag for the poller to rebuild the tree.
      m_UpdateTreeView = true;
    }

    private void toolStripMenuItem3_Click(object sender, System.EventArgs e)
    {
      // This needs a selected node with non-empty tooltip text, because Clipboard.SetText rejects
      // null or empty text.
      Clipboard.SetText(treeView1.SelectedNode.ToolTipText);
    }

    private void Balloon(Control ControlName)
    {
      // This overload reads the control's Tag outside any try, so a control with a null Tag throws
      // to the caller.
      string Message = ControlName.Tag.ToString().Trim();
      Balloon(Message, ControlName);
    }

    /// <summary>
    /// AutomaticDelay goes first because setting it also resets AutoPopDelay, InitialDelay and
    /// ReshowDelay. The three lines after it then override those values (5000, 3000 and 1000 ms).
    /// If the order is swapped, those values are lost.
    /// </summary>
    private void Balloon(string Message, Control ControlName)
    {
      try
      {
        toolTip1.AutomaticDelay = 3000;
        toolTip1.IsBalloon = false;
        toolTip1.AutoPopDelay = 5000;
        toolTip1.InitialDelay = 3000;
        toolTip1.ReshowDelay = 1000;
        toolTip1.StripAmpersands = true;
        toolTip1.UseAnimation = false;
        toolTip1.UseFading = true;
        // The tooltip is attached only when there is a message. Otherwise, whatever tooltip the
        // control had stays in place.
        if ((!gen.IsEmpty(Message)) && (!gen.IsEmpty(ControlName))) 
        {
          // ShowAlways lets the tooltip appear even when the form is not the active window.
          toolTip1.ShowAlways = true;
          toolTip1.SetToolTip(ControlName, Message);
        }
      }
      catch { }
    }

    /// <summary>
    /// Only a left double-click raises a request. It sends the raw tooltip text, without ProcessURL
    /// and without an ID, unlike the Browse menu item.
    /// </summary>
    private void treeView1_NodeMouseDoubleClick(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
    {
      switch (e.Button)
      {
        case MouseButtons.Left:
          m_RequestNewWindow = true;
          // RequestNewID is not touched here, so it keeps whatever value the last Browse left in
          // it.
          m_RequestNewURL = e.Node.ToolTipText.ToString();
          break;
        // Right double-clicks, and any other buttons, raise nothing.
        case MouseButtons.Right:
          break;
      }
    }

    /// <summary>
    /// This runs every 3000 ms and reapplies the dock menu visibility from AppMode and
    /// ShowReferences. It overrides whatever UpdateMenus set. "tabs" is matched in any case. In
    /// other modes, a true ShowReferences also hides both dock items.
    /// </summary>
    private void timer1_Tick(object sender, System.EventArgs e)
    {
      string AppMode = m_AppProperties.GetItemValueByCategoryName("Application", "AppMode");
      switch (AppMode.ToLower())
      {
        case "tabs":
          this.dockThisWindowToolStripMenuItem.Visible = false;
          this.uNDockThisWindowToolStripMenuItem.Visible = false;
          break;
        default:
          // Outside "tabs" mode, ShowReferences is read as a boolean through gen.CBool, and it
          // decides the visibility of both dock items together.
          bool useMNU = gen.CBool(m_AppProperties.GetItemValueByCategoryName("Application", "ShowReferences"));
          if (useMNU)
          {
            this.dockThisWindowToolStripMenuItem.Visible = false;
            this.uNDockThisWindowToolStripMenuItem.Visible = false;
          }
          else
          {
            this.dockThisWindowToolStripMenuItem.Visible = true;
            this.uNDockThisWindowToolStripMenuItem.Visible = true;
          }
          break;
      }
      // This resets the status line to the default text on every tick. A URL shown by a node click
      // therefore stays up for at most about 3 seconds.
      PutStatus();
    }

    private void TemplateTreeBrowserForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        // Closing raises the same request as the Close Window item. The close itself is not
        // cancelled.
        m_DeleteThisOne = true;
    }

    private void closeWindowToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // This raises the same flag that FormClosing sets.
      m_DeleteThisOne = true;      
    }

    private void closeALLButThisOneToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // The form only records the request. It closes no other windows itself.
      m_DeleteALLButThisOne = true;
    }

    private void convertToTabsToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // The form only records the request. The conversion is left to the poller.
      m_ConvertToTabs = true;
    }

    private void PutBackGroundImage()
    {
      clsImageSettings img = new clsImageSettings();
      string lpImagesPath = m_AppProperties.GetItemValueByCategoryName("Application", "ToolbarsImagesPath");
      string FileName = m_AppProperties.GetItemValueByCategoryName("Application", "ToolbarsImageFile");
      string layout = m_AppProperties.GetItemValueByCategoryName("Application", "ToolbarsImageFileLayout");
      // The background colour is read as a hex string and converted by ColorFromHexString.
      Color lBColor = img.ColorFromHexString(m_AppProperties.GetItemValueByCategoryName("Application", "ToolbarsBackgroundcolor"));

      // The image file name is used as it stands, and the layout text is mapped to an ImageLayout
      // by imu.GetImageLayout.
      this.PutBackGroundImage(FileName, imu.GetImageLayout(layout), lBColor);
    }

    private void PutBackGroundImage(string ImageFileName)
    {
      // This overload defaults to a stretched layout on a black background.
      this.PutBackGroundImage(ImageFileName, ImageLayout.Stretch, Color.Black);
    }

    /// <summary>
    /// Nothing changes when the file is missing, so the previous look stays. The one image is
    /// applied to the form, the group box, the status bar and both context menus. Image.FromFile
    /// keeps the file open while the image lives.
    /// </summary>
    private void PutBackGroundImage(string ImageFileName, ImageLayout iType, Color bgColor)
    {
      if (FIL.FileExist(ImageFileName))
      {
        // An ImageList would hand back a 16x16 copy, so the image is used as loaded.
        Image myImage = Image.FromFile(ImageFileName);
        this.BackgroundImage = myImage;
        this.BackgroundImageLayout = iType;
        this.BackColor = bgColor;
        // Update forces each control to repaint at once rather than waiting for the next paint
        // cycle.
        this.Update();

        // All five controls share the same Image instance rather than separate copies.
        this.groupBox1.BackgroundImage = myImage;
        this.groupBox1.BackgroundImageLayout = iType;
        this.groupBox1.BackColor = bgColor;
        this.groupBox1.Update();

        this.statusBar.BackgroundImage = myImage;
        this.statusBar.BackgroundImageLayout = iType;
        this.statusBar.BackColor = bgColor;
        this.statusBar.Update();

        this.contextMenuTreeView.BackgroundImage = myImage;
        this.contextMenuTreeView.BackgroundImageLayout = iType;
        this.contextMenuTreeView.BackColor = bgColor;
        this.contextMenuTreeView.Update();

        this.contextMenuStrip3.BackgroundImage = myImage;
        this.contextMenuStrip3.BackgroundImageLayout = iType;
        this.contextMenuStrip3.BackColor = bgColor;
        this.contextMenuStrip3.Update();
      }
    }

    private void treeView1_MouseDown(object sender, MouseEventArgs e)
    {
      // Left and middle presses pass through without any extra handling.
      if (e.Button == MouseButtons.Right)
      {
        GetRightClick(e);
      }
    }

    /// <summary>
    /// The flag makes this a toggle. The first real right press sends a synthetic left click, waits
    /// a quarter second, then sends a synthetic right click. That synthetic right click comes back
    /// through MouseDown and only clears the flag, so it cannot loop. If the flag is removed, every
    /// synthetic right click would start another round.
    /// </summary>
    private void GetRightClick(MouseEventArgs e)
    {
      try
      {
        if (bRightClick == false)
        {
          bRightClick = true;
          System.Drawing.Point xMouse = e.Location;
          mouseEvents.LeftClick();
          // Wait keeps pumping messages between the two synthetic clicks, so the first can be
          // handled before the second is sent.
          Wait(0.25);
          mouseEvents.RightClick();
        }
        else
        {
          bRightClick = false;
        }
      }
      catch (Exception lpErr)
      {
        gen.SetErrors(lpErr, "GetRightClick", false);
      }
    }

    #region Utilities

    /// <summary>
    /// Only waits strictly between 0 and 5000 are run. The loop pumps messages with DoEvents until
    /// the timer expires or reports an error, so other events, including this form's handlers, can
    /// run during the wait.
    /// </summary>
    private void Wait(double waitSeconds)
    {
      // The quarter-second wait used by GetRightClick passes this check. Zero, negative values and
      // values of 5000 or more return at once.
      if ((waitSeconds > 0) && (waitSeconds < 5000))
      {
        SingleTimer sTimer = new SingleTimer();
        try
        {
          // The seconds value goes through gen.GetNumber before it becomes the timer interval.
          sTimer.IntervalToExpire = gen.GetNumber(waitSeconds);
          sTimer.TimerType = SingleTimer.TimerIntervalType.seconds;
          sTimer.Start();

          do
          {
            // The loop ends on whichever comes first, a timer error or its expiry.
            Application.DoEvents();
          } while ((!sTimer.HasError) && (!sTimer.HasExpired));
        }
        catch (Exception lpErr)
        {
          gen.SetErrors(lpErr, "Wait", false);
        }
        // The timer is released whether or not the loop ended with an exception.
        gen.MakeNothing(sTimer);
      }
    }
    #endregion
  }
}
