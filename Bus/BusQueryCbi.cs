using System.Data;
using Communicate;

namespace Bus
{
    /// <summary>
    /// An entry of the bus query's type list: the text shown, the table the grid shows for it and
    /// the query type.
    /// </summary>
    public class BusQueryCbi
    {
        public string Text;
        public DataTable Table;
        public Bus_DBQueryType QueryType;

        public override string ToString()
        {
            return Text;
        }
    }
}
