using System.Data.OleDb;

namespace Galritro.PsdDsTableAdapters {
    public class PsdDs {
        public PsdDs() {
        }
    }
}
