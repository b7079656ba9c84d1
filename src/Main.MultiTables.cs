
/*
 * Gives the multi-table forms their links into Main. Each read of MultiTables wraps Main's comm in
 * a new MultiTableLink, and a table converter carries an attention indicator.
 */
namespace talteTro
{
    public partial class Main
    {
        /// <summary>
        /// The link the multi-table forms send through.
        /// </summary>
        internal class MultiTableLink
        {
            internal Comm_Mix _Comm;
        }

        public class AttentionIndicator
        {
            public void ShowAttention()
            {
            }
        }

        public class TableConverter
        {
            public AttentionIndicator AttentionIndicator = new AttentionIndicator();
        }

        internal MultiTableLink MultiTables
        {
            // Each get builds a new wrapper, so it always sees Main's current comm. A wrapper that
            // is kept holds the Comm_Mix from the moment it was made.
            get { return new MultiTableLink { _Comm = comm }; }
        }
        public TableConverter MnTableConv = new TableConverter();

        public void Received_FormECU(byte[] ReceivedData)
        {
        }

        public float Synchronization_Get_D1OPtion_Cell_FromOutSide(string tname, int cell)
        {
            return 0f;
        }
    }
}
