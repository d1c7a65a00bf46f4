/*
 * Shows a rock list, read from a text file chosen from the rock folder, as a tree; the user can
 * filter the tree, view one entry's formatted properties and copy its name, group and properties
 * into the owning FormRock. Load fills the file combo box and selects the last file used. Each
 * change of selection re-reads that file into RockNode trees and into dictRocks, which maps a
 * lower-case node path to its property lines. Selecting a tree node looks up its path in dictRocks
 * and writes the lines into richTextBox1, which the copy button hands to FormRock. Closing or
 * deactivating the form saves the current file name to Pub's configuration.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BrightIdeasSoftware;

namespace DaltaBex
{
  public class FormRockList : Form
  {
    private FormRock formRock;
    public bool update = true;
    /// <summary>
    /// Key is a node's full path in lower case, such as "rocks;igneous;granite;". Value is that
    /// node's property lines, each followed by "|", such as "4;Hard|5;Uses|".
    /// </summary>
    private Dictionary<string, string> dictRocks = new Dictionary<string, string>();
    /// <summary>
    /// Node to select after loading and to select again when the filter is cleared. It is set by a
    /// name match with AccessibleDescription during parsing and by the selection saved in
    /// textBoxFilterRocks_TextChanged.
    /// </summary>
    private RockNode SelectedNode = null;
    /// <summary>
    /// Tree roots handed to olvRocks. Every level-1 node is attached under element 0, even when the
    /// file has more than one "0;" line.
    /// </summary>
    private List<RockNode> Rock_Nodes;
    private IContainer components = null;
    private Button buttonClose;
    private Label labelLanguage;
    private ComboBox comboBox1;
    public Label labelFilter;
    private TextBox textBoxFilterRocks;
    private Label labelDeleteFilter;
    public DataTreeListView olvRocks;
    private OLVColumn olvColumnRocks;
    private GroupBox groupBox3;
    private Label labelTitle;
    private GroupBox groupBox1;
    private Label labelName;
    private Label labelGroup;
    private TextBox textBoxName;
    private Button buttonCopy;
    private RichTextBox richTextBox1;
    private Label labelProperties;
    private Label labelCopy;
    private TextBox textBoxGroup;

    public FormRockList(FormRock formRock)
    {
      this.InitializeComponent();
      this.formRock = formRock;
    }

    /// <summary>
    /// Disposes the form directly instead of calling Close.
    /// </summary>
    private void buttonClose_Click(object sender, EventArgs e) => this.Dispose();

    private void FormRockList_Load(object sender, EventArgs e)
    {
      this.comboBox1.Items.Clear();
      // The folder setting may contain the placeholder "<AppPath>", matched without regard to
      // case, which is replaced by the executable's directory.
      DirectoryInfo directoryInfo = new DirectoryInfo(Regex.Replace(Pub.RockFolder, "<AppPath>", Path.GetDirectoryName(Application.ExecutablePath), RegexOptions.IgnoreCase));
      string rockFile = Pub.LastRockFile;
      foreach (FileInfo file in directoryInfo.GetFiles("*.txt"))
      {
        this.comboBox1.Items.Add(Path.GetFileNameWithoutExtension(file.Name));
      }
      // Each SelectedIndex assignment raises comboBox1_SelectedIndexChanged, so the tree is
      // rebuilt for each file stepped through. When nothing matches, the last file stays selected.
      // Setting index to 100 ends the loop after a match.
      for (int index = 0; index < this.comboBox1.Items.Count; ++index)
      {
        this.comboBox1.SelectedIndex = index;
        if (Path.GetFileNameWithoutExtension(rockFile).ToLower() == this.comboBox1.SelectedItem.ToString().ToLower())
        {
          this.comboBox1.SelectedIndex = index;
          index = 100;
        }
      }
      // Makes the "X" clear label as tall as the filter box beside it.
      this.labelDeleteFilter.Height = this.textBoxFilterRocks.Height;
      this.SetLanguage();
    }

    /// <summary>
    /// Parses the selected file line by line. Each line is trimmed, and lines starting with "!" are
    /// skipped. Lines "0;" to "3;" create nodes whose path extends the parent's path. For example,
    /// "0;Rocks", then "1;Igneous", then "2;Granite" give the path "Rocks;Igneous;Granite;". Lines
    /// "4;" to "6;" are stored as properties of the current path. A "2;" line adds to the last
    /// level-1 node and a "3;" line to the last level-2 node, so the file must list them in tree
    /// order.
    /// </summary>
    private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
    {
      string name = "";
      string level1Path = "";
      string level2Path = "";
      string level3Path = "";
      string rootPath = "";
      this.Rock_Nodes = new List<RockNode>();
      this.olvRocks.ClearObjects();
      this.dictRocks.Clear();
      string path = Regex.Replace(Pub.RockFolder, "<AppPath>", Path.GetDirectoryName(Application.ExecutablePath), RegexOptions.IgnoreCase) + "\\" + this.comboBox1.Text.ToString() + ".txt";
      Encoding encoding = Pub.DetectEncoding(path);
      StreamReader streamReader = new StreamReader(path, encoding, false);
      string line = null;
      // nodeId numbers nodes in file order and is used only as the node ID. The root keeps the
      // current value, which is 0 for the first root.
      short nodeId = 0;
      while ((line = streamReader.ReadLine()) != null)
      {
        line = line.Trim();
        if (!line.StartsWith("!"))
        {
          // Substring(7) skips the seven characters of "<title>". The prefix is matched without
          // regard to case.
          if (line.ToLower().StartsWith("<title>"))
            this.labelTitle.Text = line.Substring(7).Trim();
          if (line.StartsWith("0;"))
          {
            name = line.ToString().Split(';')[1].ToString();
            rootPath = name + ";";
            RockNode rockNode1 = new RockNode(nodeId.ToString(), name.ToString(), rootPath.ToString(), 0);
            this.Rock_Nodes.Add(rockNode1);
          }
          if (line.StartsWith("1;"))
          {
            ++nodeId;
            name = line.ToString().Split(';')[1].ToString();
            level1Path = rootPath + name + ";";
            level2Path = "";
            level3Path = "";
            RockNode rockNode2 = new RockNode(nodeId.ToString(), name.ToString(), level1Path.ToString(), 1);
            this.Rock_Nodes[0].Children.Add(rockNode2);
            if (!this.dictRocks.ContainsKey(level1Path.ToLower()))
              this.dictRocks.Add(level1Path.ToLower(), "");
          }
          if (line.StartsWith("2;"))
          {
            ++nodeId;
            name = line.ToString().Split(';')[1].ToString();
            level2Path = level1Path + name + ";";
            level3Path = "";
            RockNode rockNode3 = new RockNode(nodeId.ToString(), name.ToString(), level2Path.ToString(), 2);
            // The name is compared with AccessibleDescription without regard to case. If several
            // level-2 or level-3 names match, the last one read is the one selected.
            if (name.ToLower() == this.AccessibleDescription.ToLower())
              this.SelectedNode = rockNode3;
            this.Rock_Nodes[0].Children[this.Rock_Nodes[0].Children.Count - 1].Children.Add(rockNode3);
            if (!this.dictRocks.ContainsKey(level2Path.ToLower()))
              this.dictRocks.Add(level2Path.ToLower(), "");
          }
          if (line.StartsWith("3;"))
          {
            ++nodeId;
            name = line.Split(';')[1];
            level3Path = level2Path + name + ";";
            RockNode rockNode4 = new RockNode(nodeId.ToString(), name, level3Path, 3);
            if (name.ToLower() == this.AccessibleDescription.ToLower())
              this.SelectedNode = rockNode4;
            this.Rock_Nodes[0].Children[this.Rock_Nodes[0].Children.Count - 1].Children[this.Rock_Nodes[0].Children[this.Rock_Nodes[0].Children.Count - 1].Children.Count - 1].Children.Add(rockNode4);
            if (!this.dictRocks.ContainsKey(level3Path.ToLower()))
              this.dictRocks.Add(level3Path.ToLower(), "");
          }
          // Property lines (4, 5, 6) attach to the deepest path seen so far. A "1;" line clears
          // level2Path and level3Path and a "2;" line clears level3Path, so properties after a
          // group line attach to the group and not to an earlier rock.
          if (line.StartsWith("4;") | line.StartsWith("5;") | line.StartsWith("6;"))
          {
            string key;
            if (level3Path != "")
              key = level3Path;
            else if (level2Path != "")
            {
              key = level2Path;
            }
            else
            {
              key = level1Path;
            }
            // Property lines are kept only for paths already registered by a node line. A property
            // line that comes before any "1;" line looks up the key "" and is dropped.
            if (this.dictRocks.TryGetValue(key.ToLower(), out string properties))
              this.dictRocks[key.ToLower()] = properties + line.Trim() + "|";
          }
        }
      }
      streamReader.Close();
      // Tells the tree view how to find and expand each RockNode's children.
      this.olvRocks.CanExpandGetter = x => ((RockNode) x).Children.Count > 0;
      this.olvRocks.ChildrenGetter = x => ((RockNode) x).Children;
      this.olvRocks.Roots = this.Rock_Nodes;
      this.olvRocks.ExpandAll();
      if (this.SelectedNode != null)
      {
        this.olvRocks.Focus();
        this.olvRocks.EnsureModelVisible(this.SelectedNode);
        this.olvRocks.SelectObject(this.SelectedNode);
        // Clears any highlight renderer and filter left from earlier so the chosen node is
        // visible. The filter box text itself is left unchanged.
        this.olvRocks.DefaultRenderer = null;
        if (this.olvRocks.GetColumn(0).Renderer is HighlightTextRenderer renderer)
          renderer.Filter = null;
        this.olvRocks.AdditionalFilter = null;
      }
      this.Enabled = true;
      this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Fills the detail panel for the selected node. Because every path ends with ";", Split gives
    /// one extra empty element. A root "Rocks;" gives 2 parts, a level-1 path 3, a level-2 path 4
    /// and a level-3 path 5. At level 3, the group box shows the level-1 and level-2 names on
    /// separate lines.
    /// </summary>
    private void olvRocks_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (!(this.olvRocks.SelectedObject is RockNode selectedObject))
        return;
      string[] pathParts = selectedObject.RockPath.ToString().Split(';');
      if (pathParts.Length <= 2)
      {
        this.textBoxGroup.Text = "";
        this.textBoxName.Text = "";
      }
      if (pathParts.Length == 3)
      {
        this.textBoxGroup.Text = pathParts[1];
        this.textBoxName.Text = "";
      }
      if (pathParts.Length == 4)
      {
        this.textBoxGroup.Text = pathParts[1];
        this.textBoxName.Text = pathParts[2];
      }
      if (pathParts.Length == 5)
      {
        this.textBoxGroup.Text = pathParts[1] + Environment.NewLine + pathParts[2];
        this.textBoxName.Text = pathParts[3];
      }
      // "|" separators become line breaks. The following split on '\n' with '\r' trimmed therefore
      // yields one property per entry whether NewLine is "\r\n" or "\n". The empty entry after the
      // last separator matches no prefix and is ignored.
      string properties = (this.dictRocks.ContainsKey(selectedObject.RockPath.ToLower()) ? this.dictRocks[selectedObject.RockPath.ToLower()] : "").Replace("|", Environment.NewLine);
      this.richTextBox1.Clear();
      foreach (string rawLine in properties.Split('\n'))
      {
        string line = rawLine.TrimEnd('\r');
        // "4;" lines are plain text, "5;" lines are bold, and "6;" lines are bullets indented by
        // 20. An empty "6;" line adds a blank line without a bullet. Bullet and indent are reset
        // for each line so formatting does not carry over to the next.
        if (line.StartsWith("4;"))
        {
          string text = line.Substring(2).Trim();
          this.richTextBox1.SelectionBullet = false;
          this.richTextBox1.SelectionIndent = 0;
          this.richTextBox1.SelectionFont = new Font(this.richTextBox1.Font, FontStyle.Regular);
          this.richTextBox1.AppendText(text + Environment.NewLine);
        }
        else if (line.StartsWith("5;"))
        {
          string text = line.Substring(2).Trim();
          this.richTextBox1.SelectionBullet = false;
          this.richTextBox1.SelectionIndent = 0;
          this.richTextBox1.SelectionFont = new Font(this.richTextBox1.Font, FontStyle.Bold);
          this.richTextBox1.AppendText(text + Environment.NewLine);
        }
        else if (line.StartsWith("6;"))
        {
          string text = line.Substring(2).Trim();
          if (text != "")
          {
            this.richTextBox1.SelectionFont = new Font(this.richTextBox1.Font, FontStyle.Regular);
            this.richTextBox1.SelectionIndent = 20;
            this.richTextBox1.SelectionBullet = true;
            this.richTextBox1.AppendText(text + Environment.NewLine);
            this.richTextBox1.SelectionBullet = false;
          }
          else
          {
            this.richTextBox1.SelectionFont = new Font(this.richTextBox1.Font, FontStyle.Regular);
            this.richTextBox1.SelectionIndent = 0;
            this.richTextBox1.SelectionBullet = false;
            this.richTextBox1.AppendText(Environment.NewLine);
          }
        }
      }
    }

    /// <summary>
    /// Applies a text-contains filter to the tree and highlights the matches. An empty text sets
    /// the renderer and AdditionalFilter to null, which removes the filter. Every branch is
    /// expanded first.
    /// </summary>
    private void Filter(DataTreeListView olv, string txt)
    {
      TextMatchFilter modelFilter = null;
      olv.ExpandAll();
      if (!string.IsNullOrEmpty(txt))
        modelFilter = TextMatchFilter.Contains(olv, new string[1]
        {
          txt
        });
      if (modelFilter == null)
        olv.DefaultRenderer = null;
      else
        olv.DefaultRenderer = new HighlightTextRenderer(modelFilter);
      if (olv.GetColumn(0).Renderer is HighlightTextRenderer renderer)
        renderer.Filter = modelFilter;
      olv.AdditionalFilter = modelFilter;
    }

    /// <summary>
    /// Saves and clears the current selection before filtering. Once the filter text is blank
    /// again, the saved node is scrolled into view and selected.
    /// </summary>
    private void textBoxFilterRocks_TextChanged(object sender, EventArgs e)
    {
      if (this.olvRocks.SelectedObject != null)
      {
        this.SelectedNode = (RockNode) this.olvRocks.SelectedObject;
        this.olvRocks.SelectedObject = null;
      }
      this.Filter(this.olvRocks, this.textBoxFilterRocks.Text);
      if (!(this.textBoxFilterRocks.Text.Trim() == "") || this.SelectedNode == null)
        return;
      this.olvRocks.Focus();
      this.olvRocks.EnsureModelVisible(this.SelectedNode);
      this.olvRocks.SelectObject(this.SelectedNode);
    }

    /// <summary>
    /// Copying the Rtf, not plain text, keeps the bold and bullet formatting in FormRock's
    /// properties box.
    /// </summary>
    private void buttonCopy_Click(object sender, EventArgs e)
    {
      this.formRock.textBoxName.Text = this.textBoxName.Text;
      this.formRock.textBoxGroup.Text = this.textBoxGroup.Text;
      this.formRock.richTextBoxProperties.Rtf = this.richTextBox1.Rtf;
    }

    /// <summary>
    /// Fills label texts from Pub.lll. Any exception stops the remaining assignments and is
    /// swallowed, so labels not yet reached keep their designer text. The copy label inserts
    /// AccessibleName into the "{0}" of its format string.
    /// </summary>
    private void SetLanguage()
    {
      try
      {
        this.labelLanguage.Text = Pub.lll["main_language"].ToString();
        this.labelFilter.Text = Pub.lll["main_filter"].ToString() + ":";
        this.labelName.Text = Pub.lll["roc_name"].ToString() + ":";
        this.labelGroup.Text = Pub.lll["roc_group"].ToString() + ":";
        this.labelProperties.Text = Pub.lll["roc_properties"].ToString() + ":";
        this.labelCopy.Text = string.Format(Pub.lll["roc_copyrock"].ToString(), this.AccessibleName);
        this.buttonCopy.Text = Pub.lll["generic_copy"].ToString();
        this.buttonClose.Text = Pub.lll["generic_close"].ToString();
      }
      catch
      {
      }
    }

    private void labelDeleteFilter_Click(object sender, EventArgs e)
    {
      this.textBoxFilterRocks.Text = "";
    }

    private void labelDeleteFilter_MouseEnter(object sender, EventArgs e)
    {
      this.labelDeleteFilter.ForeColor = Color.Red;
    }

    private void labelDeleteFilter_MouseLeave_1(object sender, EventArgs e)
    {
      this.labelDeleteFilter.ForeColor = Color.Black;
    }

    private void FormRockList_FormClosing(object sender, FormClosingEventArgs e)
    {
    }

    /// <summary>
    /// The name is saved with ".txt" appended. Load compares it without its extension, so the same
    /// file is selected again next time.
    /// </summary>
    private void FormRockList_FormClosed(object sender, FormClosedEventArgs e)
    {
      Pub.LastRockFile = this.comboBox1.Text.ToString() + ".txt";
      Pub.WriteConfiguration();
    }

    /// <summary>
    /// Saves on deactivation too, so the last file is stored even while the form stays open.
    /// </summary>
    private void FormRockList_Deactivate(object sender, EventArgs e)
    {
      Pub.LastRockFile = this.comboBox1.Text.ToString() + ".txt";
      Pub.WriteConfiguration();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout. olvRocks has UseFiltering enabled, which lets AdditionalFilter hide rows.
    /// Its single column shows the RockName property.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new Container();
      this.buttonClose = new Button();
      this.labelLanguage = new Label();
      this.comboBox1 = new ComboBox();
      this.labelFilter = new Label();
      this.textBoxFilterRocks = new TextBox();
      this.labelDeleteFilter = new Label();
      this.olvRocks = new DataTreeListView();
      this.olvColumnRocks = new OLVColumn();
      this.groupBox3 = new GroupBox();
      this.labelTitle = new Label();
      this.groupBox1 = new GroupBox();
      this.labelCopy = new Label();
      this.textBoxGroup = new TextBox();
      this.textBoxName = new TextBox();
      this.buttonCopy = new Button();
      this.richTextBox1 = new RichTextBox();
      this.labelProperties = new Label();
      this.labelGroup = new Label();
      this.labelName = new Label();
      ((ISupportInitialize) this.olvRocks).BeginInit();
      this.groupBox3.SuspendLayout();
      this.groupBox1.SuspendLayout();
      this.SuspendLayout();
      this.buttonClose.Font = new Font("Microsoft Sans Serif", 10.2f);
      this.buttonClose.Location = new Point(631, 630);
      this.buttonClose.Name = "buttonClose";
      this.buttonClose.Size = new Size(158, 39);
      this.buttonClose.TabIndex = 0;
      this.buttonClose.Text = "Close";
      this.buttonClose.UseVisualStyleBackColor = true;
      this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
      this.labelLanguage.Font = new Font("Microsoft Sans Serif", 10.2f);
      this.labelLanguage.Location = new Point(44, 26);
      this.labelLanguage.Name = "labelLanguage";
      this.labelLanguage.Size = new Size(210, 24);
      this.labelLanguage.TabIndex = 1;
      this.labelLanguage.Text = "Language:";
      this.labelLanguage.TextAlign = ContentAlignment.TopRight;
      this.comboBox1.FormattingEnabled = true;
      this.comboBox1.Location = new Point(260, 23);
      this.comboBox1.Name = "comboBox1";
      this.comboBox1.Size = new Size(183, 26);
      this.comboBox1.TabIndex = 2;
      this.comboBox1.SelectedIndexChanged += new EventHandler(this.comboBox1_SelectedIndexChanged);
      this.labelFilter.Font = new Font("Microsoft Sans Serif", 10.2f);
      this.labelFilter.Location = new Point(44, 54);
      this.labelFilter.Margin = new Padding(4, 0, 4, 0);
      this.labelFilter.Name = "labelFilter";
      this.labelFilter.Size = new Size(210, 23);
      this.labelFilter.TabIndex = 21;
      this.labelFilter.Text = "Filter :";
      this.labelFilter.TextAlign = ContentAlignment.TopRight;
      this.textBoxFilterRocks.BackColor = SystemColors.ScrollBar;
      this.textBoxFilterRocks.BorderStyle = BorderStyle.FixedSingle;
      this.textBoxFilterRocks.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.textBoxFilterRocks.Location = new Point(260, 51);
      this.textBoxFilterRocks.Margin = new Padding(4);
      this.textBoxFilterRocks.Name = "textBoxFilterRocks";
      this.textBoxFilterRocks.Size = new Size(167, 24);
      this.textBoxFilterRocks.TabIndex = 22;
      this.textBoxFilterRocks.TextChanged += new EventHandler(this.textBoxFilterRocks_TextChanged);
      this.labelDeleteFilter.Anchor = AnchorStyles.None;
      this.labelDeleteFilter.BorderStyle = BorderStyle.FixedSingle;
      this.labelDeleteFilter.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.labelDeleteFilter.Location = new Point(426, 51);
      this.labelDeleteFilter.Margin = new Padding(4, 0, 4, 0);
      this.labelDeleteFilter.Name = "labelDeleteFilter";
      this.labelDeleteFilter.Size = new Size(17, 24);
      this.labelDeleteFilter.TabIndex = 23;
      this.labelDeleteFilter.Text = "X";
      this.labelDeleteFilter.Click += new EventHandler(this.labelDeleteFilter_Click);
      this.labelDeleteFilter.MouseEnter += new EventHandler(this.labelDeleteFilter_MouseEnter);
      this.labelDeleteFilter.MouseLeave += new EventHandler(this.labelDeleteFilter_MouseLeave_1);
      this.olvRocks.AllColumns.Add(this.olvColumnRocks);
      this.olvRocks.AlternateRowBackColor = Color.LightGray;
      this.olvRocks.Anchor = AnchorStyles.None;
      this.olvRocks.BackColor = Color.LightGray;
      this.olvRocks.CellEditUseWholeCell = false;
      this.olvRocks.Columns.AddRange(new ColumnHeader[1]
      {
        this.olvColumnRocks
      });
      this.olvRocks.DataSource = null;
      this.olvRocks.EmptyListMsg = "This list is empty.";
      this.olvRocks.Font = new Font("Microsoft Sans Serif", 10.2f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.olvRocks.FullRowSelect = true;
      this.olvRocks.HideSelection = false;
      this.olvRocks.Location = new Point(7, 81);
      this.olvRocks.Margin = new Padding(4);
      this.olvRocks.Name = "olvRocks";
      this.olvRocks.RootKeyValueString = "";
      this.olvRocks.SelectedBackColor = Color.FromArgb(192, byte.MaxValue, byte.MaxValue);
      this.olvRocks.SelectedForeColor = Color.Black;
      this.olvRocks.ShowFilterMenuOnRightClick = false;
      this.olvRocks.ShowGroups = false;
      this.olvRocks.ShowImagesOnSubItems = true;
      this.olvRocks.ShowKeyColumns = false;
      this.olvRocks.Size = new Size(436, 525);
      this.olvRocks.TabIndex = 19;
      this.olvRocks.UseCompatibleStateImageBehavior = false;
      this.olvRocks.UseFilterIndicator = true;
      this.olvRocks.UseFiltering = true;
      this.olvRocks.View = View.Details;
      this.olvRocks.VirtualMode = true;
      this.olvRocks.SelectedIndexChanged += new EventHandler(this.olvRocks_SelectedIndexChanged);
      this.olvColumnRocks.AspectName = "RockName";
      this.olvColumnRocks.Groupable = false;
      this.olvColumnRocks.Text = "Rocks";
      this.olvColumnRocks.Width = 430;
      this.groupBox3.Controls.Add(this.labelLanguage);
      this.groupBox3.Controls.Add(this.labelDeleteFilter);
      this.groupBox3.Controls.Add(this.comboBox1);
      this.groupBox3.Controls.Add(this.textBoxFilterRocks);
      this.groupBox3.Controls.Add(this.labelFilter);
      this.groupBox3.Controls.Add(this.olvRocks);
      this.groupBox3.Location = new Point(12, 63);
      this.groupBox3.Name = "groupBox3";
      this.groupBox3.Size = new Size(457, 615);
      this.groupBox3.TabIndex = 24;
      this.groupBox3.TabStop = false;
      this.labelTitle.BackColor = Color.DarkGray;
      this.labelTitle.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.labelTitle.Location = new Point(0, -3);
      this.labelTitle.Name = "labelTitle";
      this.labelTitle.Size = new Size(945, 63);
      this.labelTitle.TabIndex = 25;
      this.labelTitle.Text = "label1";
      this.labelTitle.TextAlign = ContentAlignment.MiddleCenter;
      this.groupBox1.Controls.Add(this.labelCopy);
      this.groupBox1.Controls.Add(this.textBoxGroup);
      this.groupBox1.Controls.Add(this.textBoxName);
      this.groupBox1.Controls.Add(this.buttonCopy);
      this.groupBox1.Controls.Add(this.richTextBox1);
      this.groupBox1.Controls.Add(this.labelProperties);
      this.groupBox1.Controls.Add(this.labelGroup);
      this.groupBox1.Controls.Add(this.labelName);
      this.groupBox1.Location = new Point(475, 63);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new Size(457, 561);
      this.groupBox1.TabIndex = 26;
      this.groupBox1.TabStop = false;
      this.labelCopy.Location = new Point(17, 456);
      this.labelCopy.Name = "labelCopy";
      this.labelCopy.Size = new Size(422, 49);
      this.labelCopy.TabIndex = 7;
      this.labelCopy.Text = "Copy this information to the rock {0}";
      this.labelCopy.TextAlign = ContentAlignment.MiddleCenter;
      this.textBoxGroup.Enabled = false;
      this.textBoxGroup.Font = new Font("Microsoft Sans Serif", 10.2f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.textBoxGroup.Location = new Point(156, 54);
      this.textBoxGroup.Multiline = true;
      this.textBoxGroup.Name = "textBoxGroup";
      this.textBoxGroup.Size = new Size(283, 46);
      this.textBoxGroup.TabIndex = 6;
      this.textBoxName.Enabled = false;
      this.textBoxName.Font = new Font("Microsoft Sans Serif", 10.2f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.textBoxName.Location = new Point(156, 21);
      this.textBoxName.Name = "textBoxName";
      this.textBoxName.Size = new Size(283, 27);
      this.textBoxName.TabIndex = 5;
      this.buttonCopy.Font = new Font("Microsoft Sans Serif", 10.2f);
      this.buttonCopy.Location = new Point(154, 508);
      this.buttonCopy.Name = "buttonCopy";
      this.buttonCopy.Size = new Size(156, 35);
      this.buttonCopy.TabIndex = 4;
      this.buttonCopy.Text = "Copy";
      this.buttonCopy.UseVisualStyleBackColor = true;
      this.buttonCopy.Click += new EventHandler(this.buttonCopy_Click);
      this.richTextBox1.Font = new Font("Microsoft Sans Serif", 10.2f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.richTextBox1.Location = new Point(14, 137);
      this.richTextBox1.Name = "richTextBox1";
      this.richTextBox1.ReadOnly = true;
      this.richTextBox1.Size = new Size(425, 316);
      this.richTextBox1.TabIndex = 3;
      this.richTextBox1.Text = "";
      this.labelProperties.Location = new Point(17, 115);
      this.labelProperties.Name = "labelProperties";
      this.labelProperties.Size = new Size(279, 29);
      this.labelProperties.TabIndex = 2;
      this.labelProperties.Text = "Properties :";
      this.labelGroup.BackColor = Color.Silver;
      this.labelGroup.Location = new Point(17, 54);
      this.labelGroup.Name = "labelGroup";
      this.labelGroup.Size = new Size(136, 39);
      this.labelGroup.TabIndex = 1;
      this.labelGroup.Text = "Group :";
      this.labelGroup.TextAlign = ContentAlignment.TopRight;
      this.labelName.Location = new Point(17, 28);
      this.labelName.Name = "labelName";
      this.labelName.Size = new Size(133, 22);
      this.labelName.TabIndex = 0;
      this.labelName.Text = "Name :";
      this.labelName.TextAlign = ContentAlignment.TopRight;
      this.AutoScaleMode = AutoScaleMode.None;
      this.BackColor = Color.Silver;
      this.ClientSize = new Size(944, 685);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.labelTitle);
      this.Controls.Add(this.groupBox3);
      this.Controls.Add(this.buttonClose);
      this.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.FormBorderStyle = FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FormRockList";
      this.Text = "Zaltalix";
      this.Deactivate += new EventHandler(this.FormRockList_Deactivate);
      this.FormClosing += new FormClosingEventHandler(this.FormRockList_FormClosing);
      this.FormClosed += new FormClosedEventHandler(this.FormRockList_FormClosed);
      this.Load += new EventHandler(this.FormRockList_Load);
      ((ISupportInitialize) this.olvRocks).EndInit();
      this.groupBox3.ResumeLayout(false);
      this.groupBox3.PerformLayout();
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.ResumeLayout(false);
    }

    /// <summary>
    /// One tree entry. RockPath is the ";"-terminated chain of names from the root, and RockLevel
    /// runs from 0 (root) to 3. The constructor always creates an empty Children list, which the
    /// tree view's expand and children getters read.
    /// </summary>
    private class RockNode
    {
      public string _Id = "";
      public string _RockName = "";
      public string _RockPath = "";
      public short _RockLevel = 0;
      public List<RockNode> _Children = null;

      public string ID
      {
        get => this._Id;
        set => this._Id = value;
      }

      public string RockName
      {
        get => this._RockName;
        set => this._RockName = value;
      }

      public string RockPath
      {
        get => this._RockPath;
        set => this._RockPath = value;
      }

      public short RockLevel
      {
        get => this._RockLevel;
        set => this._RockLevel = value;
      }

      public List<RockNode> Children
      {
        get => this._Children;
        set => this._Children = value;
      }

      public RockNode(string ID, string RockName, string RockPath, short RockLevel)
      {
        this.ID = ID;
        this.RockName = RockName;
        this.RockPath = RockPath;
        this.RockLevel = RockLevel;
        this.Children = new List<RockNode>();
      }
    }
  }
}
