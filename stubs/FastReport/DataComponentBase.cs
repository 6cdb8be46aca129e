// Stand-in for FastReport's FastReport.Data.DataComponentBase: a data source of a report template.
// Only Enabled is held; Report fills fields from a source only while it is enabled.

namespace FastReport.Data
{
    public class DataComponentBase
    {
        public bool Enabled { get; set; }
    }
}
