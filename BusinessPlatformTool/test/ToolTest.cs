/*
 * Tests the structure tool end to end on one order document that has a header table and a lines
 * table. Parse loads the XML, hooks the error event and asserts the return value. The SQL test
 * checks the statement text, and the parser test feeds broken variants. The generation test runs
 * this assembly as a program under mono so the real templates are found. It then compiles the
 * written files and inspects the object and the designer code.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml;
using Microsoft.CSharp;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using BusinessPlatformTool.CodeFiles;
using BusinessPlatformTool.DatabaseSQL;
using BusinessPlatformTool.Parser;

namespace BusinessPlatformTool.Test
{
    /// <summary>
    /// The tool's parser, CreateSQL, CreateCodeFiles and CreateWinFormFiles on a small order structure.
    /// </summary>
    [TestClass]
    public class ToolTest
    {
        /// <summary>
        /// One value list, BOColour. A header of 10 fields and a lines table of 9 fields. Colour's
        /// default ends in a quote to test escaping, and Total has a precision, a scale and a
        /// numeric default.
        /// </summary>
        private const string Structure =
            "<Object ObjectType='Document' ObjectCode='Ord' ObjectName='Order' NameSapace='Gen.Ord' IsLog='true'>" +
            "<ValidDataType DataTypeName='BOColour'><ValidValue ValidName='Red' ValidValue='R' ValidDescription='红' /></ValidDataType>" +
            "<Table Name='Ord' Type='Document' ClassName='Ord' Description='Order' IsPrimary='true'>" +
            "<Field Name='DocEntry' DbType='Int' PropertyName='DocumentEntry' IsPrimaryKey='true' />" +
            "<Field Name='DocNum' DbType='Nvarchar' PSize='20' IsNull='true' PropertyName='DocumentNumber' />" +
            "<Field Name='ObjType' DbType='Nvarchar' PSize='20' IsNull='true' PropertyName='ObjectType' />" +
            "<Field Name='Canceled' DbType='Nvarchar' PSize='1' IsNull='true' PropertyName='Canceled' PropertyType='BOYesOrNo' />" +
            "<Field Name='Closed' DbType='Nvarchar' PSize='1' IsNull='true' PropertyName='Closed' PropertyType='BOYesOrNo' />" +
            "<Field Name='DocStatus' DbType='Nvarchar' PSize='1' IsNull='true' PropertyName='DocumentStatus' PropertyType='BODocStatus' />" +
            "<Field Name='Creator' DbType='Int' IsNull='true' PropertyName='Creator' />" +
            "<Field Name='CreateDate' DbType='Datetime' IsNull='true' PropertyName='CreateDate' Description='Created' />" +
            "<Field Name='Colour' DbType='Nvarchar' PSize='1' IsNull='true' PropertyName='Colour' PropertyType='BOColour' DefaultValue=\"R'\" />" +
            "<Field Name='Total' DbType='Decimal' PSize='19' SSize='6' IsNull='true' PropertyName='Total' DefaultValue='5' /></Table>" +
            "<Table Name='OrdLines' Type='DocumentLine' ClassName='OrdLine' Description='Lines' IsPrimary='false'>" +
            "<Field Name='DocEntry' DbType='Int' PropertyName='DocumentEntry' IsPrimaryKey='true' />" +
            "<Field Name='LineNum' DbType='Int' PropertyName='LineNumber' IsUnionKey='true' Description='Line' />" +
            "<Field Name='VisOrder' DbType='Int' IsNull='true' PropertyName='VisilbeOrder' />" +
            "<Field Name='ObjType' DbType='Nvarchar' PSize='20' IsNull='true' PropertyName='ObjectType' />" +
            "<Field Name='LineStatus' DbType='Nvarchar' PSize='1' IsNull='true' PropertyName='LineStatus' PropertyType='BOLineStatus' />" +
            "<Field Name='Canceled' DbType='Nvarchar' PSize='1' IsNull='true' PropertyName='Canceled' PropertyType='BOYesOrNo' />" +
            "<Field Name='Closed' DbType='Nvarchar' PSize='1' IsNull='true' PropertyName='Closed' PropertyType='BOYesOrNo' />" +
            "<Field Name='Creator' DbType='Int' IsNull='true' PropertyName='Creator' />" +
            "<Field Name='CreateDate' DbType='Datetime' IsNull='true' PropertyName='CreateDate' /></Table></Object>";

        private static DataStructureParser Parse(string xml, Action<string> onError)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            DataStructureParser parser = new DataStructureParser();
            parser.ShowErrorMessageEvent += new ShowErrorMessage(onError);
            // Success is expected exactly for the unchanged Structure (or with no handler), so
            // every altered variant must fail to parse.
            Assert.AreEqual(onError == null || xml == Structure, parser.Parser(doc));
            return parser;
        }

        [TestMethod]
        public void CreateSqlWritesTablesKeysDefaultsAndTheObjectRow()
        {
            // Assert.Fail as the handler turns any parser message into a test failure.
            var sql = CreateSQL.GetQueryString(Parse(Structure, e => Assert.Fail(e)).BO);

            // The five statements are: the header table, its two defaults (Colour, Total), the
            // lines table, and the object row.
            Assert.AreEqual(5, sql.Count);
            StringAssert.StartsWith(sql[0], "CREATE TABLE [dbo].[Ord] (\r\n[DocEntry] [Int] NOT NULL,\r\n[DocNum] [Nvarchar](20) NULL,");
            StringAssert.Contains(sql[0], "[Total] [Decimal](19,6) NULL,\r\nCONSTRAINT [PK_Ord] PRIMARY KEY CLUSTERED ([DocEntry] ASC\r\n)");
            StringAssert.EndsWith(sql[0], "ON [PRIMARY]) ON [PRIMARY]");
            // The trailing quote is doubled, so R' becomes N'R''', and the text default is given
            // an N prefix.
            Assert.AreEqual("ALTER TABLE [dbo].[Ord] ADD  CONSTRAINT [DF_Ord_Colour]  DEFAULT (N'R''') FOR [Colour]", sql[1]);
            // A numeric default is wrapped twice in parentheses, without quotes.
            Assert.AreEqual("ALTER TABLE [dbo].[Ord] ADD  CONSTRAINT [DF_Ord_Total]  DEFAULT ((5)) FOR [Total]", sql[2]);
            // The lines table's key spans DocEntry and the union key LineNum.
            StringAssert.Contains(sql[3], "[PK_OrdLines] PRIMARY KEY CLUSTERED ([DocEntry] ASC,\r\n[LineNum] ASC\r\n)");
            // IsLog='true' is written as N'Y'.
            Assert.AreEqual("INSERT INTO [BusinessObject] (ObjectCode,ObjectName,AutoKey,IsLog,LogInst) VALUES (N'Ord',N'Order',1,N'Y',null)", sql[4]);
        }

        [TestMethod]
        public void ParserReportsWhatTheToolCannotUse()
        {
            string message = null;
            // Only the header's CreateDate has a Description, so only that field gets the bad
            // type, and the message names Ord.CreateDate.
            Parse(Structure.Replace("DbType='Datetime' IsNull='true' PropertyName='CreateDate' Description", "DbType='Datum' IsNull='true' PropertyName='CreateDate' Description"), e => message = e);
            StringAssert.Contains(message, "[Ord.CreateDate]");
            StringAssert.Contains(message, "[Datum]");

            // BOShade is neither a DbType, a value list of the file, nor a platform enum.
            Parse(Structure.Replace("PropertyType='BOColour'", "PropertyType='BOShade'"), e => message = e);
            StringAssert.Contains(message, "[BOShade]");

            // Only the header is marked primary, so after this replacement no table is.
            Parse(Structure.Replace("IsPrimary='true'", "IsPrimary='false'"), e => message = e);
            StringAssert.Contains(message, "IsPrimary");
        }

        /// <summary>
        /// Writes the files of the structure with the tool's own classes. Run as a program, so that
        /// Application.StartupPath is this folder, where the tool's templates are copied.
        /// </summary>
        public static void Main(string[] args)
        {
            DataStructureParser parser = Parse(Structure, e => Assert.Fail(e));
            CreateCodeFiles.CreateEnum(parser.DicValidDataType, args[0]);
            CreateCodeFiles.CreateFiles(parser.BO, args[0]);
            CreateWinFormFiles.CreateFiles(parser.BO, args[0]);
        }

        [TestMethod]
        public void GeneratedObjectAndFormFilesCompileAndTheObjectReadsItsDefault()
        {
            // A unique temp folder per run keeps files from earlier runs out of the comparison.
            string folder = Path.Combine(Path.GetTempPath(), "ToolTest" + Guid.NewGuid().ToString("N"));
            // Runs this same assembly under mono, passing the folder, so that Main executes with
            // this folder as the startup path.
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + typeof(ToolTest).Assembly.Location + "\" \"" + folder + "\"");
            start.UseShellExecute = false;
            using (Process program = Process.Start(start))
            {
                // Waiting ensures every file is written before they are listed; exit code 0 means
                // Main threw nothing.
                program.WaitForExit();
                Assert.AreEqual(0, program.ExitCode);
            }

            // The writers put files under a namespace subfolder, so the search must include all
            // subdirectories.
            string[] files = Directory.GetFiles(folder, "*.cs", SearchOption.AllDirectories);
            // The nine files are: the enum file, the interface and class for each table, the lines
            // collection pair, and the form pair. Order is ignored.
            CollectionAssert.AreEquivalent(new[] { "Enumerator.cs", "IOrd.cs", "Ord.cs", "IOrdLine.cs", "OrdLine.cs", "IOrdLines.cs", "OrdLines.cs", "OrdWinForm.cs", "OrdWinForm.Designer.cs" },
                files.Select(Path.GetFileName).ToArray());
            // Forms and Drawing are referenced for the form, and the platform assembly for its
            // enums and base types.
            CompilerParameters options = new CompilerParameters(new[] { "System.dll", "System.Data.dll", "System.Drawing.dll", "System.Windows.Forms.dll", typeof(BusinessPlatform.Data.Enumerator).Assembly.Location });
            options.OutputAssembly = Path.Combine(folder, "Gen.dll");
            CompilerResults results = new CSharpCodeProvider().CompileAssemblyFromFile(options, files);
            // Warnings are allowed. On failure, the message lists everything the compiler
            // reported.
            Assert.AreEqual(0, results.Errors.Cast<CompilerError>().Count(e => !e.IsWarning), string.Join("\n", results.Errors.Cast<CompilerError>()));

            // The type name joins the NameSapace value Gen.Ord with the header ClassName Ord.
            object order = Activator.CreateInstance(results.CompiledAssembly.GetType("Gen.Ord.Ord"));
            System.Reflection.PropertyInfo total = order.GetType().GetProperty("Total");
            // A new object must already hold the DefaultValue 5 as a decimal.
            Assert.AreEqual(5m, total.GetValue(order));
            // The round trip shows the generated setter stores the new value.
            total.SetValue(order, 4m);
            Assert.AreEqual(4m, total.GetValue(order));

            string designer = File.ReadAllText(files.Single(f => f.EndsWith("OrdWinForm.Designer.cs")));
            // DocumentNumber is a plain Nvarchar, so it gets a TextBox. Colour uses the BOColour
            // value list, so it gets a CheckBox.
            StringAssert.Contains(designer, "private System.Windows.Forms.TextBox DocumentNumber;");
            StringAssert.Contains(designer, "private System.Windows.Forms.CheckBox Colour;");
            // The date field binds its picker's Value, and its label shows the Description
            // "Created".
            StringAssert.Contains(designer, "this.CreateDate.DataBindings.Add(new System.Windows.Forms.Binding(\"Value\", this.bindingSource, \"CreateDate\", true));");
            StringAssert.Contains(designer, "this.lblCreateDate.Text = \"Created\";");
            // The grid's data member is the child class name plus "s". Its column is named with
            // the prefix, and the header text comes from the Description "Line".
            StringAssert.Contains(designer, "this.OrdLineDataGridView.DataMember = \"OrdLines\";");
            StringAssert.Contains(designer, "this.OrdLineLineNumber.DataPropertyName = \"LineNumber\";");
            StringAssert.Contains(designer, "this.OrdLineLineNumber.HeaderText = \"Line\";");
            // Canceled is a BOYesOrNo field, so in the grid it becomes a checkbox column.
            StringAssert.Contains(designer, "private System.Windows.Forms.DataGridViewCheckBoxColumn OrdLineCanceled;");
        }
    }
}
