/*
 * Windows form for a code-generation tool. The database side creates a database and its system
 * tables from T-SQL script files in the program's T-SQLText folder, then builds business tables
 * from an XML structure file. The other side turns an XML structure file into enum, class and
 * WinForm source files in a chosen folder. All database actions share the one db connection made
 * by Connect, and their group boxes start disabled, so Connect must succeed first. Every XML
 * action runs the same chain: CheckXmlSetting loads and screens the file, then DataStructureParser
 * parses it, and its results feed either SQL generation or file generation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using BusinessPlatform.Core.Database;
using BusinessPlatformTool.CodeFiles;

namespace BusinessPlatformTool
{
    /// <summary>
    /// 从配置文件生成数据库，业务表，对象文件，winForm文件。
    /// </summary>
    public class ConfigureTools : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shared connection for every database handler. It stays null until btnConnect_Click
        /// succeeds, and the group boxes whose handlers use it stay disabled until then.
        /// </summary>
        private IDatabase db;
        private StatusStrip status;
        private ToolStripStatusLabel statusText;
        private GroupBox gpbDatabase;
        private GroupBox gpbSystemTable;
        private Button btnCreateSystemTable;
        private CheckBox chkSystable;
        private GroupBox gpbDatabaseSetting;
        private Button btnCreateDatabase;
        private CheckBox chkSystemTable;
        private Button btnDialag;
        private TextBox txtDatabasePath;
        private Label label2;
        private TextBox txtDatabaseName;
        private Label label1;
        private Button btnConnect;
        private GroupBox gpbBusinessObjectTable;
        private Button btnXmlFileDialog;
        private TextBox txtXmlPath;
        private Label label3;
        private Button btnCreateBusinessTable;
        private GroupBox groupBox1;
        private Button btnCreateBOFiles;
        private Button btnSettingDialog;
        private TextBox txtSettingFile;
        private Label label4;
        private Label label5;
        private Button btnLocationDialog;
        private TextBox txtLocation;
        private CheckBox chbIsBOManager;
        private Button btnCreateWinFormFiles;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ConfigureTools()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        #region database


        private void btnConnect_Click(object sender, EventArgs e)
        {
            try
            {
                db = DatabaseFactory.CreateDatabase();
                // Points the connection at the server's master database, so the creation script
                // does not need the database it is about to create.
                db.DbName = "master";
                // The three database group boxes are enabled only after the factory returns. If
                // the factory throws, they stay disabled and db stays unusable from the UI.
                gpbDatabaseSetting.Enabled = true;
                gpbSystemTable.Enabled = true;
                gpbBusinessObjectTable.Enabled = true;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnDialag_Click(object sender, EventArgs e)
        {
            try
            {
                // The folder picker is refused until a name is typed. The picked folder goes into
                // txtDatabasePath, which is later passed as {1} of the creation script.
                if (string.IsNullOrEmpty(txtDatabaseName.Text))
                {
                    MessageBox.Show("缺少数据库名");
                    return;
                }

                FolderBrowserDialog folderDialog = new FolderBrowserDialog();

                if (folderDialog.ShowDialog() == DialogResult.OK)
                    txtDatabasePath.Text = folderDialog.SelectedPath;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Runs every batch of SystemTable.txt inside one transaction on db, so the system tables
        /// are either all committed or all rolled back. On failure the exception is rethrown for
        /// the caller to display. TextPath must end with a backslash because the file name is
        /// appended directly.
        /// </summary>
        private void CreateSystemTable(string TextPath)
        {
            try
            {
                string filestr = File.ReadAllText(TextPath + "SystemTable.txt");
                db.BeginTransaction();
                // The split is on the case-sensitive substring "go", so separators in the script
                // must be lowercase and that text must not appear elsewhere in it. Empty pieces
                // between adjacent separators are dropped.
                string[] strs = filestr.Split(new string[] { "go" }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string sql in strs)
                {
                    db.ExceuteNonQuery(sql);
                }
                db.EndTranscation(TransactionOptions.Commit);
                // The label is looked up in status.Items by the name "statusText" set in
                // InitializeComponent, so renaming that item breaks this lookup.
                status.Items["statusText"].Text = "创建系统表 Successful！";
            }
            catch (Exception ex)
            {
                db.EndTranscation(TransactionOptions.Rollback);
                throw ex;
            }
        }

        private void btnCreateDatabase_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtDatabaseName.Text))
            {
                MessageBox.Show("缺少数据库名");
                return;
            }
            if (string.IsNullOrEmpty(txtDatabasePath.Text))
            {
                MessageBox.Show("缺少数据库路径");
                return;
            }
            // Name and path are formatted straight into the script text, so quotes, semicolons and
            // brackets are refused first. For example, the name "a;b" gives IndexOfAny 1, so the
            // message shows and nothing runs. The path list blocks ']' but not '['.
            if (txtDatabaseName.Text.IndexOfAny(new char[] { '\'', '"', '[', ']', ';' }) >= 0
                || txtDatabasePath.Text.IndexOfAny(new char[] { '\'', '"', ']', ';' }) >= 0)
            {
                MessageBox.Show("数据库名或路径含有非法字符");
                return;
            }
            try
            {
                // Both scripts live in the T-SQLText folder beside the executable. The trailing
                // backslash lets file names be appended directly, here and in CreateSystemTable.
                string TextPath = Application.StartupPath + "\\T-SQLText\\";
                string filestr = File.ReadAllText(TextPath + "CreateDatabase.txt");
                // CreateDatabase.txt is a format template: {0} takes the database name and {1}
                // takes the path. It is split at its own "go" separators before each batch takes
                // them, so a name or path holding "go" stays whole. Any literal brace in the file
                // must be doubled, or the format call throws.
                string[] strs = filestr.Split(new string[] { "go" }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string sql in strs)
                {
                    // These batches run one by one with no transaction, so a failure in a later
                    // batch leaves the earlier ones applied.
                    db.ExceuteNonQuery(string.Format(sql, txtDatabaseName.Text, txtDatabasePath.Text));
                }
                // Success is shown before system tables are tried. If CreateSystemTable then
                // throws, its rollback covers only the system tables, and the error box appears
                // with this status still set.
                status.Items["statusText"].Text = "数据库创建 Successful！";

                if (chkSystemTable.Checked)
                {
                    CreateSystemTable(TextPath);
                }

                MessageBox.Show("Successful");
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnCreateSystemTable_Click(object sender, EventArgs e)
        {
            try
            {
                CreateSystemTable(Application.StartupPath + "\\T-SQLText\\");
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }



        #endregion
        #region businesstable

        /// <summary>
        /// Returns the chosen XML file's full path, or "" on cancel. Callers write the result
        /// straight into a text box, so cancelling clears the field and the later empty-name checks
        /// stop the create actions.
        /// </summary>
        private string GetDialgPath()
        {
            FileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "xml|*.xml";

            if (openFileDialog.ShowDialog() == DialogResult.OK)
                return openFileDialog.FileName;
            else
                return "";
        }

        private void btnXmlFileDialog_Click(object sender, EventArgs e)
        {
            try
            {
                txtXmlPath.Text = GetDialgPath();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Loads the file and screens it with three XPath queries, showing a message and returning
        /// null at the first match. Callers treat null as a stop. A missing or malformed file makes
        /// Load throw into the caller's catch instead.
        /// </summary>
        private XmlDocument CheckXmlSetting(string XmlPath)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(XmlPath);

            // Each query matches only elements whose three listed attributes are all present and
            // all empty. An element with one empty attribute and the others filled does not match.
            string xpathString = "//Table[@Name=''][@Type=''][@ClassName='']";

            if (xmlDoc.SelectNodes(xpathString).Count > 0)
            {
                MessageBox.Show("数据结构有问题，检查数据表的信息。");
                return null;
            }

            xpathString = "//Field[@Name=''][@DbType=''][@PropertyName='']";

            if (xmlDoc.SelectNodes(xpathString).Count > 0)
            {
                MessageBox.Show("数据结构有问题，检查字段的信息。");
                return null;
            }
            xpathString = "//Object[@ObjectType=''][@ObjectCode=''][@NameSapace='']";

            if (xmlDoc.SelectNodes(xpathString).Count > 0)
            {
                MessageBox.Show("数据结构有问题，检查对象的信息。");
                return null;
            }

            return xmlDoc;
        }

        private void btnCreateBusinessTable_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtXmlPath.Text))
            {
                MessageBox.Show("文件名为空！");
                return;
            }

            try
            {
                XmlDocument xmlDoc = CheckXmlSetting(txtXmlPath.Text);
                if (xmlDoc == null)
                    return;

                Parser.DataStructureParser parser = new Parser.DataStructureParser();
                // Parser errors surface as message boxes through Parser_ShowErrorMessageEvent. A
                // false return from Parser makes the handler stop before touching db.
                parser.ShowErrorMessageEvent += new BusinessPlatformTool.Parser.ShowErrorMessage(Parser_ShowErrorMessageEvent);

                if (!parser.Parser(xmlDoc)) return;
                IList<string> sqls = DatabaseSQL.CreateSQL.GetQueryString(parser.BO);

                // All generated statements run in one transaction, committed only after the last
                // one succeeds. Any exception lands in the catch, which rolls back and shows the
                // message.
                db.BeginTransaction();
                foreach (string sql in sqls)
                {
                    db.ExceuteNonQuery(sql);
                }

                db.EndTranscation(TransactionOptions.Commit);
                status.Items["statusText"].Text = "业务表 Successful！";
            }
            catch (System.Exception ex)
            {
                db.EndTranscation(TransactionOptions.Rollback);
                MessageBox.Show(ex.Message);
            }
        }

        #endregion


        /// <summary>
        /// Shared error sink for the parser instances created by all three XML handlers.
        /// </summary>
        private void Parser_ShowErrorMessageEvent(string ErrorMessage)
        {
            MessageBox.Show(ErrorMessage);
        }


        private void btnSettingDialog_Click(object sender, EventArgs e)
        {
            try
            {
                txtSettingFile.Text = GetDialgPath();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnCreateBOFiles_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtSettingFile.Text))
            {
                MessageBox.Show("文件名为空！");
                return;
            }
            try
            {
                XmlDocument xmlDoc = CheckXmlSetting(txtSettingFile.Text);
                if (xmlDoc == null)
                    return;

                Parser.DataStructureParser parser = new Parser.DataStructureParser();
                parser.ShowErrorMessageEvent += new BusinessPlatformTool.Parser.ShowErrorMessage(Parser_ShowErrorMessageEvent);

                if (!parser.Parser(xmlDoc)) return;

                // Enum files built from the parser's valid data types are written first, then the
                // business-object class files, both under the folder in txtLocation.
                CreateCodeFiles.CreateEnum(parser.DicValidDataType, txtLocation.Text);

                //生成 BO的类文件
                CreateCodeFiles.CreateFiles(parser.BO, txtLocation.Text);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnLocationDialog_Click(object sender, EventArgs e)
        {
            try
            {
                FolderBrowserDialog folderDialog = new FolderBrowserDialog();

                if (folderDialog.ShowDialog() == DialogResult.OK)
                    txtLocation.Text = folderDialog.SelectedPath;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void CreateWinFormFiles_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtSettingFile.Text))
            {
                MessageBox.Show("文件名为空！");
                return;
            }
            try
            {
                // Reads the same right-hand configuration file as btnCreateBOFiles_Click, not
                // txtXmlPath. It repeats the screen-and-parse chain before writing WinForm files
                // to txtLocation.
                XmlDocument xmlDoc = CheckXmlSetting(txtSettingFile.Text);
                if (xmlDoc == null)
                    return;

                Parser.DataStructureParser parser = new Parser.DataStructureParser();
                parser.ShowErrorMessageEvent += new BusinessPlatformTool.Parser.ShowErrorMessage(Parser_ShowErrorMessageEvent);

                if (!parser.Parser(xmlDoc)) return;

                CreateWinFormFiles.CreateFiles(parser.BO, txtLocation.Text);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer-managed components are released only when disposing is true. The base form
            // is disposed in either case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.status = new System.Windows.Forms.StatusStrip();
            this.statusText = new System.Windows.Forms.ToolStripStatusLabel();
            this.gpbDatabase = new System.Windows.Forms.GroupBox();
            this.gpbBusinessObjectTable = new System.Windows.Forms.GroupBox();
            this.chbIsBOManager = new System.Windows.Forms.CheckBox();
            this.btnCreateBusinessTable = new System.Windows.Forms.Button();
            this.btnXmlFileDialog = new System.Windows.Forms.Button();
            this.txtXmlPath = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.gpbSystemTable = new System.Windows.Forms.GroupBox();
            this.btnCreateSystemTable = new System.Windows.Forms.Button();
            this.chkSystable = new System.Windows.Forms.CheckBox();
            this.gpbDatabaseSetting = new System.Windows.Forms.GroupBox();
            this.btnCreateDatabase = new System.Windows.Forms.Button();
            this.chkSystemTable = new System.Windows.Forms.CheckBox();
            this.btnDialag = new System.Windows.Forms.Button();
            this.txtDatabasePath = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtDatabaseName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnConnect = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnCreateWinFormFiles = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.btnLocationDialog = new System.Windows.Forms.Button();
            this.txtLocation = new System.Windows.Forms.TextBox();
            this.btnCreateBOFiles = new System.Windows.Forms.Button();
            this.btnSettingDialog = new System.Windows.Forms.Button();
            this.txtSettingFile = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.status.SuspendLayout();
            this.gpbDatabase.SuspendLayout();
            this.gpbBusinessObjectTable.SuspendLayout();
            this.gpbSystemTable.SuspendLayout();
            this.gpbDatabaseSetting.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // status
            // 
            this.status.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusText});
            this.status.Location = new System.Drawing.Point(0, 465);
            this.status.Name = "status";
            this.status.Size = new System.Drawing.Size(640, 22);
            this.status.TabIndex = 2;
            // 
            // statusText
            // 
            this.statusText.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.statusText.Name = "statusText";
            this.statusText.Size = new System.Drawing.Size(0, 17);
            // 
            // gpbDatabase
            // 
            this.gpbDatabase.Controls.Add(this.gpbBusinessObjectTable);
            this.gpbDatabase.Controls.Add(this.gpbSystemTable);
            this.gpbDatabase.Controls.Add(this.gpbDatabaseSetting);
            this.gpbDatabase.Controls.Add(this.btnConnect);
            this.gpbDatabase.Location = new System.Drawing.Point(12, 12);
            this.gpbDatabase.Name = "gpbDatabase";
            this.gpbDatabase.Size = new System.Drawing.Size(294, 435);
            this.gpbDatabase.TabIndex = 4;
            this.gpbDatabase.TabStop = false;
            this.gpbDatabase.Text = "数据库";
            // 
            // gpbBusinessObjectTable
            // 
            this.gpbBusinessObjectTable.Controls.Add(this.chbIsBOManager);
            this.gpbBusinessObjectTable.Controls.Add(this.btnCreateBusinessTable);
            this.gpbBusinessObjectTable.Controls.Add(this.btnXmlFileDialog);
            this.gpbBusinessObjectTable.Controls.Add(this.txtXmlPath);
            this.gpbBusinessObjectTable.Controls.Add(this.label3);
            this.gpbBusinessObjectTable.Enabled = false;
            this.gpbBusinessObjectTable.Location = new System.Drawing.Point(17, 208);
            this.gpbBusinessObjectTable.Name = "gpbBusinessObjectTable";
            this.gpbBusinessObjectTable.Size = new System.Drawing.Size(260, 120);
            this.gpbBusinessObjectTable.TabIndex = 7;
            this.gpbBusinessObjectTable.TabStop = false;
            this.gpbBusinessObjectTable.Text = "业务表";
            // 
            // chbIsBOManager
            // 
            this.chbIsBOManager.AutoSize = true;
            this.chbIsBOManager.Location = new System.Drawing.Point(15, 57);
            this.chbIsBOManager.Name = "chbIsBOManager";
            this.chbIsBOManager.Size = new System.Drawing.Size(72, 16);
            this.chbIsBOManager.TabIndex = 9;
            this.chbIsBOManager.Text = "对象管理";
            this.chbIsBOManager.UseVisualStyleBackColor = true;
            // 
            // btnCreateBusinessTable
            // 
            this.btnCreateBusinessTable.Location = new System.Drawing.Point(115, 53);
            this.btnCreateBusinessTable.Name = "btnCreateBusinessTable";
            this.btnCreateBusinessTable.Size = new System.Drawing.Size(139, 23);
            this.btnCreateBusinessTable.TabIndex = 8;
            this.btnCreateBusinessTable.Text = "CreateBusinessTable";
            this.btnCreateBusinessTable.UseVisualStyleBackColor = true;
            this.btnCreateBusinessTable.Click += new System.EventHandler(this.btnCreateBusinessTable_Click);
            // 
            // btnXmlFileDialog
            // 
            this.btnXmlFileDialog.Location = new System.Drawing.Point(230, 24);
            this.btnXmlFileDialog.Name = "btnXmlFileDialog";
            this.btnXmlFileDialog.Size = new System.Drawing.Size(24, 23);
            this.btnXmlFileDialog.TabIndex = 2;
            this.btnXmlFileDialog.Text = "……";
            this.btnXmlFileDialog.UseVisualStyleBackColor = true;
            this.btnXmlFileDialog.Click += new System.EventHandler(this.btnXmlFileDialog_Click);
            // 
            // txtXmlPath
            // 
            this.txtXmlPath.Location = new System.Drawing.Point(82, 26);
            this.txtXmlPath.Name = "txtXmlPath";
            this.txtXmlPath.Size = new System.Drawing.Size(144, 21);
            this.txtXmlPath.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 29);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "配置文件";
            // 
            // gpbSystemTable
            // 
            this.gpbSystemTable.Controls.Add(this.btnCreateSystemTable);
            this.gpbSystemTable.Controls.Add(this.chkSystable);
            this.gpbSystemTable.Enabled = false;
            this.gpbSystemTable.Location = new System.Drawing.Point(17, 153);
            this.gpbSystemTable.Name = "gpbSystemTable";
            this.gpbSystemTable.Size = new System.Drawing.Size(260, 49);
            this.gpbSystemTable.TabIndex = 6;
            this.gpbSystemTable.TabStop = false;
            this.gpbSystemTable.Text = "配置系统表";
            // 
            // btnCreateSystemTable
            // 
            this.btnCreateSystemTable.Location = new System.Drawing.Point(115, 16);
            this.btnCreateSystemTable.Name = "btnCreateSystemTable";
            this.btnCreateSystemTable.Size = new System.Drawing.Size(139, 23);
            this.btnCreateSystemTable.TabIndex = 7;
            this.btnCreateSystemTable.Text = "CreateSystemTable";
            this.btnCreateSystemTable.UseVisualStyleBackColor = true;
            this.btnCreateSystemTable.Click += new System.EventHandler(this.btnCreateSystemTable_Click);
            // 
            // chkSystable
            // 
            this.chkSystable.AutoSize = true;
            this.chkSystable.Location = new System.Drawing.Point(15, 20);
            this.chkSystable.Name = "chkSystable";
            this.chkSystable.Size = new System.Drawing.Size(60, 16);
            this.chkSystable.TabIndex = 6;
            this.chkSystable.Text = "系统表";
            this.chkSystable.UseVisualStyleBackColor = true;
            // 
            // gpbDatabaseSetting
            // 
            this.gpbDatabaseSetting.Controls.Add(this.btnCreateDatabase);
            this.gpbDatabaseSetting.Controls.Add(this.chkSystemTable);
            this.gpbDatabaseSetting.Controls.Add(this.btnDialag);
            this.gpbDatabaseSetting.Controls.Add(this.txtDatabasePath);
            this.gpbDatabaseSetting.Controls.Add(this.label2);
            this.gpbDatabaseSetting.Controls.Add(this.txtDatabaseName);
            this.gpbDatabaseSetting.Controls.Add(this.label1);
            this.gpbDatabaseSetting.Enabled = false;
            this.gpbDatabaseSetting.Location = new System.Drawing.Point(17, 51);
            this.gpbDatabaseSetting.Name = "gpbDatabaseSetting";
            this.gpbDatabaseSetting.Size = new System.Drawing.Size(260, 96);
            this.gpbDatabaseSetting.TabIndex = 5;
            this.gpbDatabaseSetting.TabStop = false;
            this.gpbDatabaseSetting.Text = "配置数据库";
            // 
            // btnCreateDatabase
            // 
            this.btnCreateDatabase.Location = new System.Drawing.Point(143, 69);
            this.btnCreateDatabase.Name = "btnCreateDatabase";
            this.btnCreateDatabase.Size = new System.Drawing.Size(111, 23);
            this.btnCreateDatabase.TabIndex = 2;
            this.btnCreateDatabase.Text = "CreateDatabase";
            this.btnCreateDatabase.UseVisualStyleBackColor = true;
            this.btnCreateDatabase.Click += new System.EventHandler(this.btnCreateDatabase_Click);
            // 
            // chkSystemTable
            // 
            this.chkSystemTable.AutoSize = true;
            this.chkSystemTable.Location = new System.Drawing.Point(15, 69);
            this.chkSystemTable.Name = "chkSystemTable";
            this.chkSystemTable.Size = new System.Drawing.Size(60, 16);
            this.chkSystemTable.TabIndex = 5;
            this.chkSystemTable.Text = "系统表";
            this.chkSystemTable.UseVisualStyleBackColor = true;
            // 
            // btnDialag
            // 
            this.btnDialag.Location = new System.Drawing.Point(231, 44);
            this.btnDialag.Name = "btnDialag";
            this.btnDialag.Size = new System.Drawing.Size(23, 23);
            this.btnDialag.TabIndex = 4;
            this.btnDialag.Text = "……";
            this.btnDialag.UseVisualStyleBackColor = true;
            this.btnDialag.Click += new System.EventHandler(this.btnDialag_Click);
            // 
            // txtDatabasePath
            // 
            this.txtDatabasePath.Location = new System.Drawing.Point(82, 44);
            this.txtDatabasePath.Name = "txtDatabasePath";
            this.txtDatabasePath.Size = new System.Drawing.Size(144, 21);
            this.txtDatabasePath.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "数据库路径";
            // 
            // txtDatabaseName
            // 
            this.txtDatabaseName.Location = new System.Drawing.Point(82, 17);
            this.txtDatabaseName.Name = "txtDatabaseName";
            this.txtDatabaseName.Size = new System.Drawing.Size(144, 21);
            this.txtDatabaseName.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "数据库名称";
            // 
            // btnConnect
            // 
            this.btnConnect.Location = new System.Drawing.Point(95, 22);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(75, 23);
            this.btnConnect.TabIndex = 4;
            this.btnConnect.Text = "Connect";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnCreateWinFormFiles);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.btnLocationDialog);
            this.groupBox1.Controls.Add(this.txtLocation);
            this.groupBox1.Controls.Add(this.btnCreateBOFiles);
            this.groupBox1.Controls.Add(this.btnSettingDialog);
            this.groupBox1.Controls.Add(this.txtSettingFile);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Location = new System.Drawing.Point(312, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(316, 435);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "对象文件";
            // 
            // btnCreateWinFormFiles
            // 
            this.btnCreateWinFormFiles.Location = new System.Drawing.Point(171, 107);
            this.btnCreateWinFormFiles.Name = "btnCreateWinFormFiles";
            this.btnCreateWinFormFiles.Size = new System.Drawing.Size(139, 23);
            this.btnCreateWinFormFiles.TabIndex = 16;
            this.btnCreateWinFormFiles.Text = "CreateWinFormFiles";
            this.btnCreateWinFormFiles.UseVisualStyleBackColor = true;
            this.btnCreateWinFormFiles.Click += new System.EventHandler(this.CreateWinFormFiles_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 54);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 15;
            this.label5.Text = "存储位置";
            // 
            // btnLocationDialog
            // 
            this.btnLocationDialog.Location = new System.Drawing.Point(286, 49);
            this.btnLocationDialog.Name = "btnLocationDialog";
            this.btnLocationDialog.Size = new System.Drawing.Size(24, 23);
            this.btnLocationDialog.TabIndex = 14;
            this.btnLocationDialog.Text = "……";
            this.btnLocationDialog.UseVisualStyleBackColor = true;
            this.btnLocationDialog.Click += new System.EventHandler(this.btnLocationDialog_Click);
            // 
            // txtLocation
            // 
            this.txtLocation.Location = new System.Drawing.Point(89, 51);
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.Size = new System.Drawing.Size(191, 21);
            this.txtLocation.TabIndex = 13;
            // 
            // btnCreateBOFiles
            // 
            this.btnCreateBOFiles.Location = new System.Drawing.Point(171, 78);
            this.btnCreateBOFiles.Name = "btnCreateBOFiles";
            this.btnCreateBOFiles.Size = new System.Drawing.Size(139, 23);
            this.btnCreateBOFiles.TabIndex = 12;
            this.btnCreateBOFiles.Text = "CreateBOFiles";
            this.btnCreateBOFiles.UseVisualStyleBackColor = true;
            this.btnCreateBOFiles.Click += new System.EventHandler(this.btnCreateBOFiles_Click);
            // 
            // btnSettingDialog
            // 
            this.btnSettingDialog.Location = new System.Drawing.Point(286, 22);
            this.btnSettingDialog.Name = "btnSettingDialog";
            this.btnSettingDialog.Size = new System.Drawing.Size(24, 23);
            this.btnSettingDialog.TabIndex = 11;
            this.btnSettingDialog.Text = "……";
            this.btnSettingDialog.UseVisualStyleBackColor = true;
            this.btnSettingDialog.Click += new System.EventHandler(this.btnSettingDialog_Click);
            // 
            // txtSettingFile
            // 
            this.txtSettingFile.Location = new System.Drawing.Point(89, 24);
            this.txtSettingFile.Name = "txtSettingFile";
            this.txtSettingFile.Size = new System.Drawing.Size(191, 21);
            this.txtSettingFile.TabIndex = 10;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 27);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 9;
            this.label4.Text = "配置文件";
            // 
            // ConfigureTools
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 487);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gpbDatabase);
            this.Controls.Add(this.status);
            this.Name = "ConfigureTools";
            this.Text = "ConfigureTools";
            this.status.ResumeLayout(false);
            this.status.PerformLayout();
            this.gpbDatabase.ResumeLayout(false);
            this.gpbBusinessObjectTable.ResumeLayout(false);
            this.gpbBusinessObjectTable.PerformLayout();
            this.gpbSystemTable.ResumeLayout(false);
            this.gpbSystemTable.PerformLayout();
            this.gpbDatabaseSetting.ResumeLayout(false);
            this.gpbDatabaseSetting.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
