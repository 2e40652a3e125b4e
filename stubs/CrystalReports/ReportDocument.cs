// Stand-in for Crystal Reports: a report is a text file whose non-empty lines name the tables it reads.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument
    {
        /// <summary>
        /// The report's name (its file name without extension).
        /// </summary>
        public string Name { get; private set; }

        public IList<string> Tables { get; private set; }

        /// <summary>
        /// Reads the report file; a missing file fails.
        /// </summary>
        public void Load(string filename)
        {
            if (!File.Exists(filename))
                throw new FileNotFoundException("Load report failed.", filename);
            Tables = File.ReadAllLines(filename).Select(line => line.Trim()).Where(line => line.Length > 0).ToList();
            Name = Path.GetFileNameWithoutExtension(filename);
        }
    }
}
